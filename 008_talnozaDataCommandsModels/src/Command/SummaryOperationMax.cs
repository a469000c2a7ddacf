/*
 * Keeps the largest value assigned since creation or since the last Clean. The Assigned flag lets
 * the first value be taken as is instead of being compared with the initial zero.
 */
#region

using talnoza.Data.DataModel;

#endregion

namespace talnoza.Data.Commands.Models.Command
{
    public class SummaryOperationMax : ISummaryOperation
    {
        #region Constructors

        public SummaryOperationMax()
        {
            output = true;
        }

        #endregion

        #region Struct(s)

        #endregion

        #region Properties

        public SummaryOperationType OperationType
        {
            get { return SummaryOperationType.Max; }
        }

        public fieldTypes type { get; set; }
        public string id { get; set; }
        public string Column { get; set; }
        public string element { get; set; }
        public bool output { get; set; }

        public decimal Value
        {
            get { return _Value; }
            // The first value after a reset is stored unconditionally, so a run of -4 and then -9
            // gives -4 rather than 0. After that a new value is kept only if it is strictly
            // larger; for example, 3, 7 and then 5 leaves 7.
            set
            {
                if (_Assigned)
                {
                    if (value > _Value)
                    {
                        _Value = value;
                    }
                }
                else
                {
                    _Value = value;
                    _Assigned = true;
                }
            }
        }

        public bool Assigned
        {
            get { return _Assigned; }
        }

        #endregion

        #region Method(s)

        /// <summary>
        /// Clearing Assigned makes the next value be taken as is, whatever its sign.
        /// </summary>
        public void Clean()
        {
            _Value = 0;
            _Assigned = false;
        }

        #endregion

        #region Private

        private decimal _Value;
        private bool _Assigned = false;

        #endregion
    }
}
