/*
 * A named result cell holding one long, typed LONGINTEGER and starting at zero. SetValue unboxes,
 * so a boxed int such as 5 throws InvalidCastException rather than widening, and callers must box
 * a long. StringValue uses long.ToString().
 */
using System;

using talnoza.Data.DataModel;

namespace talnoza.Data.Commands.Models.ResultSetModel
{
    /// <summary>Valor entero largo</summary>
    public class LongCell : ICell
    {
        long Value = 0;

        string _name;

        public string Name { get { return this._name; } set { this._name = value; } }

        public object GetValue()
        {
            return this.Value;
        }
        public void SetValue(object value)
        {
            this.Value = (long)value;
        }

        public fieldTypes Type { get { return fieldTypes.LONGINTEGER; } }

        public string StringValue
        {
            get
            {
                return this.Value.ToString();
            }
        }
    }

}
