/*
 * Defines a named result-set cell exposing a typed value, untyped accessors and a string form.
 */
#region

using System;
using talnoza.Data.DataModel;

#endregion

namespace talnoza.Data.Commands.Models.ResultSetModel
{
    public interface ICell
    {
        string Name { get; set; }
        object GetValue();
        void SetValue(object value);
        fieldTypes Type { get; }
        string StringValue { get; }
    }
}
