/*
 * Computes a summary by evaluating a formula string with a cSolverFormula. Other summaries'
 * current values are loaded into the solver as numeric variables, either one at a time through
 * AddValue or all together through Calculate(Sumatorias). Evaluation then runs on innerText, and
 * the result is stored through Value. A solver must be supplied through the constructor or
 * SetSolver before AddValue or Calculate is called, because those methods dereference it.
 */
#region

using System;
using System.Collections.Generic;
using talnoza.Data.DataModel;
using talnoza.tools.IdxNetLex;
using talnoza.tools.NetGram;
using talnoza.tools.NetLexFncs;

#endregion

namespace talnoza.Data.Commands.Models.Command
{
    public class SummaryOperationFormula : ISummaryOperation
    {
        #region Constructors

        public SummaryOperationFormula()
        {
            output = true;
        }

        /// <summary>
        /// Uses this constructor when the solver is known at creation time, so Calculate can run
        /// without a later SetSolver call.
        /// </summary>
        public SummaryOperationFormula(cSolverFormula SolverFormula)
        {
            output = true;
            this.SolverFormula = SolverFormula;
        }

        

        #endregion

        #region Struct(s)

        #endregion

        #region Properties

        public SummaryOperationType OperationType
        {
            get { return SummaryOperationType.Formula; }
        }

        public fieldTypes type { get; set; }
        public string id { get; set; }
        public string Column { get; set; }
        public string element { get; set; }
        public bool output { get; set; }

        /// <summary>
        /// Read and written through the private Formula field; this is the expression text that
        /// Calculate evaluates.
        /// </summary>
        public string innerText
        {
            get { return this.Formula; }
            set { this.Formula = value; }
        }

        /// <summary>
        /// Unlike Count or Max, this setter simply overwrites the stored value and marks it
        /// assigned.
        /// </summary>
        public decimal Value
        {
            get { return _Value; }
            set
            {
                _Value = value;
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

        #region Variabels


        private eGrammatic gram;

        public Lexer lexer
        {
            get { return pLexer; }
        }

        private string Formula;
        private IList<TokenNode> TokenList;

        private Lexer pLexer;
        private IList<ISymbol> SymbolList;
        private cSolverFormula SolverFormula;

        #endregion

        #region Methods

        /// <summary>
        /// Registers a named numeric variable in the solver so that the formula can refer to it by
        /// Name.
        /// </summary>
        public void AddValue(string Name, decimal Value)
        {
            SolverFormula.solver.setNumericVar(Name, Value);
        }

        public void AddValue(decimal Value)
        {
                      
        }

        /// <summary>
        /// Passes innerText and an empty result slot to Evaluar, then converts the result with
        /// Convert.ToDecimal, so a null result becomes 0. Storing it through Value sets Assigned.
        /// </summary>
        public void Calculate()
        {
            object result = null;
            SolverFormula.Evaluar(innerText, ref result, SolverFormula.solver);
            Value = Convert.ToDecimal(result);
        }



        /// <summary>
        /// Walks every operation in the nested dictionary and sets a solver variable named after
        /// its element to its current Value before evaluating. If two operations share an element
        /// name, the one enumerated last wins.
        /// </summary>
        public void Calculate(Dictionary<string, Dictionary<SummaryOperationType, ISummaryOperation>> Sumatorias)
        {
            foreach (var pair in Sumatorias)
            {
                foreach (var pair_second in pair.Value)
                {
                    SolverFormula.solver.setNumericVar(pair_second.Value.element, pair_second.Value.Value);
                }
            }
            object result = null;
            SolverFormula.Evaluar(innerText, ref result, SolverFormula.solver);
            Value = Convert.ToDecimal(result);
        }

        /// <summary>
        /// Replaces the solver used by AddValue and Calculate; any variables set on the previous
        /// solver do not carry over.
        /// </summary>
        public void SetSolver(cSolverFormula solver)
        {
            this.SolverFormula = solver;
        }

        #endregion
    }
}
