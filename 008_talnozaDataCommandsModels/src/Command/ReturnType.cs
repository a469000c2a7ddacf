/*
 * Lists command result kinds; the uppercase names are aliases carrying the same underlying values.
 */
#region

using System;

#endregion

namespace talnoza.Data.Commands.Models.Command
{
    public enum ReturnType
    {
        Rowset,
        Scalar,
        Void,
        ROWSET = Rowset,
        SCALAR = Scalar,
        VOID = Void
    }
}
