/*
 * Defines a typed value holder exposing its field type and untyped get/set accessors.
 */
#region

using System;
using talnoza.Data.DataModel;

#endregion

namespace talnoza.Data.Commands.Models.Command
{
    public interface IValue
    {
        fieldTypes Type { get; }

        object getValue();
        void setValue(object v);
    }
}
