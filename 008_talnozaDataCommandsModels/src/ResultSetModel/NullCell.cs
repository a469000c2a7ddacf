/*
 * Stands for a missing value: GetValue returns DBNull.Value, StringValue returns the fixed marker
 * "@NULL", and Type reports VARIANT. The value cannot be set, because SetValue throws
 * NotSupportedException, so only Name is writable.
 */
using System;

using talnoza.Data.DataModel;

namespace talnoza.Data.Commands.Models.ResultSetModel
{
    public class NullCell : ICell
    {

        string _name;

        public string Name { get { return this._name; } set { this._name = value; } }

        public object GetValue()
        {
            return System.DBNull.Value;
        }

        public void SetValue(object value)
        {
            throw new NotSupportedException();
        }

        public fieldTypes Type { get { return fieldTypes.VARIANT; } }

        public string StringValue
        {
            get
            {
                return "@NULL";
            }

        }
    }
}
