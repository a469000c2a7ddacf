/*
 * Numbers summary kinds from 1. Average, Maximum and FormulaFinal share values with Avg, Max and
 * Formula, so they compare equal.
 */
#region


#endregion

namespace talnoza.Data.Commands.Models.Command
{
    public enum SummaryOperationType
    {
        Sum = 1,
        Avg = 2,
        Min = 3,
        Max = 4,
        Count = 5,
        Formula = 6,
        First = 7,
        Last = 8,
        Average = Avg,
        Maximum = Max,
        FormulaFinal = Formula
    }
}
