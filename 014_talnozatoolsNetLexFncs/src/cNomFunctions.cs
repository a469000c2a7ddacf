/*
 * Provides the logical formula functions IF, OR, AND and NOT, using decimals as truth values: zero
 * is false, any other value is true, and results are 1 or 0. It also keeps the solver passed
 * through cFunctions.setSolver in a static field, so every instance sees the one set last.
 */
using System;

using talnoza.tools.NetGram;
using talnoza.tools.NetLexFncs;



namespace talnoza.tools.NetLexFncs
{
    [Serializable()]
    ////////////////////////////////////////////////////////////////////////////
    ////////////////////////////      FUNCIONES     ////////////////////////////
    ////////////////////////////////////////////////////////////////////////////
    public class cNomFunctions
    {
        private static cSolverFormula solver;
        public void setSolver(cSolverFormula osolver)
        {
            solver = osolver;
        }
        public static string error_description = "";
        /////////////////////////////////////////////////////////////////////
        /////////////////////          ENUMERACIONES     ////////////////////
        private enum eCondificion
        {
            MayorIgualQue = 1,
            MenorIgualQue = 2,
            Igual = 3,
            Diferente = 4,
            Like = 5
        }
        //////////////////////////  FUNCIONES //////////////////////////
        public static decimal IF(object eval, object DoSi, object DoNo)
        {
            // Convert.ToDecimal maps null to 0, so a missing condition selects DoNo. The chosen
            // branch must itself convert to decimal, or the call throws.
            decimal _eval = Convert.ToDecimal(eval);
            if (_eval == 0)
                return Convert.ToDecimal(DoNo);
            else
                return Convert.ToDecimal(DoSi);
        }
        public static decimal OR(object eval1, object eval2)
        {
            // Both operands are converted before the test, so a non-numeric one throws even when
            // the other already decides the result; AND below behaves the same way.
            decimal _eval1 = Convert.ToDecimal(eval1);
            decimal _eval2 = Convert.ToDecimal(eval2);
            if (_eval1 != 0 || _eval2 != 0)
                return 1;
            else
                return 0;
        }
        public static decimal AND(object eval1, object eval2)
        {
            decimal _eval1 = Convert.ToDecimal(eval1);
            decimal _eval2 = Convert.ToDecimal(eval2);
            if (_eval1 != 0 && _eval2 != 0)
                return 1;
            else
                return 0;
        }
        public static decimal NOT(object eval)
        {
            decimal _eval = Convert.ToDecimal(eval);
            // NOT(0) is 1, and any nonzero value, negative ones included, gives 0.
            if (_eval == 0)
                return 1;
            else
                return 0;
        }
       

    }

}
