#region

using talnoza.Data.DataModel;

#endregion

namespace talnoza.Data.Commands.Models.Command
{
    public class SummaryOperationAvg : ISummaryOperation
    {
        #region Constructors

        public SummaryOperationAvg()
        {
            output = true;
        }

        #endregion

        #region Struct(s)

        #endregion

        #region Properties

        public SummaryOperationType OperationType
        {
            get { return SummaryOperationType.Avg; }
        }

        public fieldTypes type { get; set; }
        public string id { get; set; }
        public string Column { get; set; }
        public string element { get; set; }
        public bool output { get; set; }

        public decimal Value
        {
            get { return _Value; }
            set
            {
                // Callers add each value to the running total they read, so every assignment is
                // one more value; Calculate divides the total by their count.
                _Value = value;
                _Count++;
                _Assigned = true;
            }
        }

        public bool Assigned
        {
            get { return _Assigned; }
        }

        #endregion

        #region Method(s)

        public void Clean()
        {
            _Value = 0;
            _Count = 0;
            _Assigned = false;
        }

        public void Calculate()
        {
            if (_Count > 0) _Value = _Value / _Count;
            _Count = 0;
        }

        #endregion

        #region Private

        private decimal _Value;
        private int _Count;
        private bool _Assigned = false;

        #endregion
    }
}
