#region

using talnoza.Data.DataModel;

#endregion

namespace talnoza.Data.Commands.Models.Command
{
    public class SummaryOperationSum : ISummaryOperation
    {
        #region Constructors

        public SummaryOperationSum()
        {
            output = true;
        }

        #endregion

        #region Struct(s)

        #endregion

        #region Properties

        public SummaryOperationType OperationType
        {
            get { return SummaryOperationType.Sum; }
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
                _Value += value;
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
            _Assigned = false;
        }

        #endregion

        #region Private

        private decimal _Value;
        private bool _Assigned = false;

        #endregion
    }
}
