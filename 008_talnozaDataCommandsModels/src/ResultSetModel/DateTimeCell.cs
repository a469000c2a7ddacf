/*
 * A named result cell holding one DateTime, typed DATETIME. StringValue uses the sortable "s"
 * pattern yyyy-MM-ddTHH:mm:ss, which drops fractions of a second and any offset. SetValue accepts
 * only a boxed DateTime, and until it is called the value is DateTime.MinValue.
 */
using System;

using talnoza.Data.DataModel;

namespace talnoza.Data.Commands.Models.ResultSetModel
{
    public class DateTimeCell: ICell
    {
        DateTime Value;

        string _name;

        public string Name { get { return this._name; } set { this._name = value; } }


        public object GetValue()
        {
            return this.Value;
        }

        public void SetValue(object value)
        {
            this.Value = (DateTime)value;
        }

        public fieldTypes Type { get { return fieldTypes.DATETIME; } }

        public string StringValue
        {
            get
            {
                return this.Value.ToString("s");
            }
        }
    }
}
