/*
 * Declares the delegate signatures that formula functions are bound to, and passes a solver
 * reference on to a cNomFunctions helper. LoadDictionary in cSolverFormula wraps static methods of
 * cGeneralFunctions and cNomFunctions in these delegate types and registers each one under the
 * name users type in formulas. Each signature must therefore match its target's parameter count
 * and return type exactly. Arguments arrive as object and each target converts them itself.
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
    public class cFunctions
    {

        /// <summary>
        /// Helper created once per cFunctions and used only to pass the solver along. cNomFunctions
        /// keeps that solver in a static field, so the value it holds is shared by every instance.
        /// </summary>
        private cNomFunctions cNom; 

        //Constructor
        public cFunctions(cSolverFormula osolver )
        {
            // The osolver argument is not stored here. The solver reaches cNomFunctions only
            // through setSolver, which Evaluar calls with itself before each evaluation.
            this.cNom = new cNomFunctions();
        }

        ////////////////////////////////////////////////////////////
        ////////        REGINSTRO DE FUNCIONES DELEGATE    /////////
        ////////////////////////////////////////////////////////////
        /*Tipo de datos que recibira y procesara la funcion, de cualquier forma tiene que 
         * hacer cast para los array,ciones que pueden ser string o numericas*/
        //SQR
        public delegate decimal fSQR(object numero);
        /// <summary>
        /// Because the target field is static, the solver passed here replaces the one any earlier
        /// call set, for all instances.
        /// </summary>
        public void setSolver(cSolverFormula osolver)
        {
            this.cNom.setSolver(osolver);
        }
        //OPERADORES LOGICOS
        public delegate decimal fIF(object expr1, object expr2, object expr3);
        /// <summary>
        /// The logical delegates return decimal. Their cNomFunctions targets treat zero as false
        /// and any other value as true.
        /// </summary>
        public delegate decimal fOR(object expr1, object expr2);
        public delegate decimal fAND(object expr1, object expr2);
        public delegate decimal fNOT(object expr);


        //ABS
        public delegate decimal fABS(object numero);
        //ROUND
        public delegate decimal fRED(object num, object Decimales);
        //RINTERVAL
        public delegate decimal fRND(object numero1, object numero2);
        //FEXP
        public delegate decimal fEXP(object numero, object decimales);

        public delegate decimal fDiasTrabajadosAnio();        

        public delegate decimal fAntiguedad();
        //String contract
        public delegate string fContract(object Field);
        //String employed
        public delegate string fEmployed(object Field);
        //String paysheetField
        public delegate string fPaysheetField(object Field);
        //String paysheetType
        public delegate string fPaysheetType(object Field);


        public delegate decimal fPPA(object periodicidad);
        //Diferencia de fechas
        public delegate decimal fDATEDIFT(object a, object b, object c);
        /// <summary>
        /// The date delegates work on numbers laid out as yyyyMMdd, optionally followed by an
        /// .HHmmss fraction. For DATEADD, TIMEADD and TIMEDIFF the last argument is a unit code
        /// that the target checks.
        /// </summary>
        public delegate decimal fDATEADD(object a, object b, object c);
        public delegate string fNDTTOSTR(object a, object b);
        public delegate decimal fSTRTONDT(object a, object b);
        public delegate decimal fTIMEADD(object a, object b, object c);
        public delegate decimal fTIMEDIFF(object a, object b, object c);
        /// <summary>
        /// fTODAY takes no arguments; its target reads the clock on each call.
        /// </summary>
        public delegate decimal fTODAY();
        public delegate decimal fYEAR(object a);
        public delegate decimal fMonth(object a);
        public delegate decimal fDAY(object a);

        public delegate decimal fEqual(object Tabla, object ValorWhere, object ColumnaWhere, object Columna);
        public delegate decimal fBetween(object Tabla, object LimiteInferior, object LimiteSuperior, object ColumnaWhere, object Columna);
        public delegate decimal fLessThan(object Tabla, object ValorWhere, object ColumnaWhere, object Columna);
        public delegate decimal fMoreThan(object Tabla, object ValorWhere, object ColumnaWhere, object Columna);

        /// <summary>
        /// Their targets interpret the number in radians.
        /// </summary>
        public delegate decimal fSEN(object numero);
        public delegate decimal fCOS(object numero);
        public delegate decimal fTAN(object numero);
        /// <summary>
        /// The formula names QUO and MOD map to these two delegates. Their targets convert both
        /// operands to 64-bit integers.
        /// </summary>
        public delegate decimal fCOCIENTE(object numerador, object denominador);
        public delegate decimal fMOD(object numero, object denominador);
        public delegate decimal fLOG(object numero, object bas);
        public delegate decimal fTRUN(object numero);
        public delegate decimal fDEC(object numero);
        //funcion str
        public delegate string fSTR(object numero);
        /// <summary>
        /// fVAL's target turns its argument into a decimal and yields 0 when conversion fails.
        /// </summary>
        public delegate decimal fVAL(object numero);
    }
}
