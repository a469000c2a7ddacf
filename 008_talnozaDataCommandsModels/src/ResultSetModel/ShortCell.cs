/*
 * A named result cell holding one short, typed SHORTINTEGER and starting at zero. SetValue
 * unboxes, so a boxed int such as 7 throws InvalidCastException instead of narrowing, and callers
 * must box a short. StringValue uses short.ToString().
 */
using System;

using talnoza.Data.DataModel;

namespace talnoza.Data.Commands.Models.ResultSetModel
{
    /// <summary>Valor corto</summary>
    public class ShortCell : ICell
    {
        short Value = (short)0;

        string _name;

        public string Name { get { return this._name; } set { this._name = value; } }

        public object GetValue()
        {
            return this.Value;
        }
        public void SetValue(object value)
        {
            this.Value = (short)value;
        }

        public fieldTypes Type { get { return fieldTypes.SHORTINTEGER; } }

        public string StringValue
        {
            get
            {
                return this.Value.ToString();
            }
        }
    }


}
