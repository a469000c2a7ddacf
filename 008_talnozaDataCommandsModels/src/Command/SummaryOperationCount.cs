/*
 * Counts how many times a value is assigned rather than storing the values themselves, which gives
 * it the same Value-setter interface as the other summaries. Clean returns the count to zero.
 */
#region

using talnoza.Data.DataModel;

#endregion

namespace talnoza.Data.Commands.Models.Command
{
    public class SummaryOperationCount : ISummaryOperation
    {
        #region Constructors

        public SummaryOperationCount()
        {
            output = true;
        }

        #endregion

        #region Struct(s)

        #endregion

        #region Properties

        public SummaryOperationType OperationType
        {
            get { return SummaryOperationType.Count; }
        }

        public fieldTypes type { get; set; }
        public string id { get; set; }
        public string Column { get; set; }
        public string element { get; set; }
        public bool output { get; set; }

        public decimal Value
        {
            get { return _Value; }
            // The incoming value is ignored and the count goes up by one instead; for example,
            // assigning 5, 9 and then 2 leaves Value at 3 and Assigned true.
            set
            {
                _Value++;
                if (!_Assigned)
                    _Assigned = true;
            }
        }

        public bool Assigned
        {
            get { return _Assigned; }
        }

        #endregion

        #region Method(s)

        /// <summary>
        /// Resets both fields so the next assignment starts counting from 1 again.
        /// </summary>
        public void Clean()
        {
            _Value = 0;
            _Assigned = false;
        }

        #endregion

        #region Private

        private decimal _Value = 0;
        private bool _Assigned = false;

        #endregion
    }
}
