/*
 * A named result cell holding one decimal, typed DECIMAL and starting at zero. StringValue rounds
 * to 10 places with decimal.Round's default to-even midpoint rule and formats with the invariant
 * culture, so 1.23456789012345 becomes "1.2345678901" with a dot in any culture. SetValue accepts
 * only a boxed decimal.
 */
using System;

using talnoza.Data.DataModel;
using System.Globalization;

namespace talnoza.Data.Commands.Models.ResultSetModel
{
    public class DecimalCell : ICell
    {
        decimal Value = 0;

        string _name;

        public string Name { get { return this._name; } set { this._name = value; } }

        public object GetValue()
        {
            return this.Value;
        }

        public fieldTypes Type { get { return fieldTypes.DECIMAL; } }

        public string StringValue
        {
            get
            {
                return Decimal.Round(this.Value,10).ToString(CultureInfo.InvariantCulture);
            }
        }

        public void SetValue(object value)
        {
            this.Value = (decimal)value;
        }

    }
}
