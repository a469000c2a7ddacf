/*
 * Parameter handling modes; Substitution equals Replace, which is the default zero value.
 */
#region


#endregion

namespace talnoza.Data.Commands.Models.Command
{
    public enum eParameterMode
    {
        Replace = 0,
        Send = 1,
        Substitution = Replace
    }
}
