/*
 * A named result cell holding one string, typed STRING. StringValue passes the value through a
 * StringBuilder, so a null value reads back as an empty string while GetValue still returns null.
 * SetValue accepts null or a string, and any other type throws InvalidCastException.
 */
using System;
using System.Linq;
using System.Text;

using talnoza.Data.DataModel;

namespace talnoza.Data.Commands.Models.ResultSetModel
{
    public class StringCell : ICell
    {
        string Value;
        string _name;

        public string Name { get { return this._name; } set { this._name = value; } }

        public object GetValue()
        {
            return this.Value;
        }

        public fieldTypes Type { get { return fieldTypes.STRING; } }

        public string StringValue
        {
            get
            {
                System.Text.StringBuilder _sb = new System.Text.StringBuilder();

                _sb.Append(this.Value);

                return _sb.ToString();
            }

        }

        public void SetValue(object value)
        {
            this.Value = (string)value;
        }
    }
}
