/*
 * A named result cell holding one bool, typed BOOLEAN. SetValue unboxes, so only a boxed bool is
 * accepted and null or another type throws. StringValue returns bool.ToString(), giving "True" or
 * "False".
 */
using System;

using talnoza.Data.DataModel;

namespace talnoza.Data.Commands.Models.ResultSetModel
{
    public class BoolCell : ICell
    {
        bool Value;

        string _name;

        public string Name { get { return this._name; } set { this._name = value; } }

        public object GetValue()
        {
            return this.Value;
        }

        public fieldTypes Type { get { return fieldTypes.BOOLEAN; } }

        public string StringValue
        {
            get
            {
                return this.Value.ToString();
            }
        }

        public void SetValue(object value)
        {
            this.Value = (bool)value;
        }
    }

}
