/*
 * Defines the shared contract for summary accumulators: each reports its operation kind, receives
 * values through Value, and is reset with Clean.
 */
#region

using talnoza.Data.DataModel;

#endregion

namespace talnoza.Data.Commands.Models.Command
{
    public interface ISummaryOperation
    {
        SummaryOperationType OperationType { get; }
        fieldTypes type { get; set; }
        string id { get; set; }
        string Column { get; set; }
        string element { get; set; }
        bool output { get; set; }
        decimal Value { get; set; }
        bool Assigned { get; }
        void Clean();
    }
}
