/*
 * A named result cell holding one int, typed INTEGER and starting at zero. SetValue unboxes, so a
 * boxed long, short or decimal throws InvalidCastException even when the number fits, and callers
 * must pass an int. StringValue formats with the current culture.
 */
using System;

using talnoza.Data.DataModel;

namespace talnoza.Data.Commands.Models.ResultSetModel
{
    ///<summary>Valor entero</summary>
    public class IntCell : ICell
    {
        int Value = 0;

        string _name;

        public string Name { get { return this._name; } set { this._name = value; } }

        public object GetValue()
        {
            return this.Value;
        }

        public fieldTypes Type { get { return fieldTypes.INTEGER; } }

        public string StringValue
        {
            get
            {
                return this.Value.ToString();
            }
        }

        public void SetValue(object value)
        {
            this.Value = (int)value;
        }

    }

}
