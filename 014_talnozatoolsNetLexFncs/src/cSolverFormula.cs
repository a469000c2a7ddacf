using System;
using System.Collections.Generic;
using talnoza.tools.IdxNetLex;
using talnoza.tools.NetGram;

namespace talnoza.tools.NetLexFncs
{
    [Serializable()]
    ////////////////////////////////////////////////////////////////////////////
    ////////////////////////////        CLASE       ////////////////////////////
    ////////////////////////////////////////////////////////////////////////////
    public class cSolverFormula
    {
        private const string VariablesSistema = ""; //AL DARSE DE ALTA UN NUEVO ATRIBUTO, AGREGAR SU CLAVE EN ESTA CADENA.
        /////////////////////////////////////////////////////////////////////
        /////////////////////          ATRIBUTOS         ////////////////////

        private List<Formulas> lstFormulas;

        private List<String> lstEnEvaluacion = new List<String>();

        public cFunctions functions;

        /////////////////////        DEL CONSTRUCTOR        /////////////////
        public cSolverFormula()
        {
            //Instanciar las funciones desde este constructor
            this.functions = new cFunctions(this);
        }


        /////////////////////          DESCRIPCION       /////////////////////
        public string error_descripcion = "";

        /////////////////////          INSTANCIAS         /////////////////////
        public  eSolver solver = new eSolver();

        private eGrammatic G = new eGrammatic();


        /////////////////////       PROPIEDADES DE LECTURA    ////////////////
        public List<Formulas> getFormulas { get { return this.lstFormulas; } }

        ////////////////////        METODO   ///////////////////////////////
        public void CleanVariablesSistema()
        {
            // With an empty key list, Split yields one empty item, so a single variable with an
            // empty name is set to zero.
            String stringAux = VariablesSistema.Trim();
            String[] arrayAux = stringAux.Split('|');
            foreach (var item in arrayAux)
            {
                // Each listed key is reset to zero on the current solver.
                this.solver.setNumericVar(item, 0);
            }
        }
        /*metodo para cargar un DICCIONARIO con las funciones personlizadas */
        public void LoadDictionary()
        {
            // Any exception during registration is caught and stored in error_descripcion rather
            // than thrown, so the caller must check that field after loading.
            try
            {
                error_descripcion = "";
                
                //Diccionario propio de formulas
                lstFormulas = new List<Formulas>();

                // Each delegate binds a static implementation to the signature the solver expects.
                // The registered name below is what users type, and it can differ from the method
                // name, as with ROUND to fRED, SIN to SEN and QUO to COCIENTE.
                cFunctions.fSQR fSQR = new cFunctions.fSQR(cGeneralFunctions.SQR);	//funcion que comprendera el parser
                cFunctions.fABS fABS = new cFunctions.fABS(cGeneralFunctions.ABS);  //funcion que comprendera el parser
                cFunctions.fRED fRED = new cFunctions.fRED(cGeneralFunctions.ROUND);//funcion que comprendera el parser
                cFunctions.fRND fRND = new cFunctions.fRND(cGeneralFunctions.RND);  //funcion que comprendera el parser
                cFunctions.fEXP fEXP = new cFunctions.fEXP(cGeneralFunctions.EXP);  //funcion que comprendera el parser
                cFunctions.fSEN fSEN = new cFunctions.fSEN(cGeneralFunctions.SEN);  //funcion que comprendera el parser
                cFunctions.fCOS fCOS = new cFunctions.fCOS(cGeneralFunctions.COS);  //funcion que comprendera el parser
                cFunctions.fTAN fTAN = new cFunctions.fTAN(cGeneralFunctions.TAN);  //funcion que comprendera el parser
                cFunctions.fCOCIENTE fCOCIENTE = new cFunctions.fCOCIENTE(cGeneralFunctions.COCIENTE);  //funcion que comprendera el parser
                cFunctions.fMOD fMOD = new cFunctions.fMOD(cGeneralFunctions.MOD);	//funcion que comprendera el parser
                cFunctions.fLOG fLOG = new cFunctions.fLOG(cGeneralFunctions.LOG);  //funcion que comprendera el parser
                cFunctions.fTRUN fTRUN = new cFunctions.fTRUN(cGeneralFunctions.TRUN);//funcion que comprendera el parser
                cFunctions.fDEC fDEC = new cFunctions.fDEC(cGeneralFunctions.DEC);  //funcion que comprendera el parser
                cFunctions.fIF fIF = new cFunctions.fIF(cNomFunctions.IF);  //funcion que comprendera el parser
                cFunctions.fOR fOR = new cFunctions.fOR(cNomFunctions.OR);  //funcion que comprendera el parser
                cFunctions.fAND fAND = new cFunctions.fAND(cNomFunctions.AND);//funcion que comprendera el parser
                cFunctions.fNOT fNOT = new cFunctions.fNOT(cNomFunctions.NOT);//funcion que comprendera el parser
                cFunctions.fSTR fSTR = new cFunctions.fSTR(cGeneralFunctions.STR);  //funcion que comprendera el parser
                cFunctions.fVAL fVAL = new cFunctions.fVAL(cGeneralFunctions.VAL);  //funcion que comprendera el parser
                cFunctions.fSTRTONDT fSTRTONDT = new cFunctions.fSTRTONDT(cGeneralFunctions.STRTONDT);  //funcion que comprendera el parser
                cFunctions.fNDTTOSTR fNDTTOSTR = new cFunctions.fNDTTOSTR(cGeneralFunctions.NDTTOSTR);  //funcion que comprendera el parser
                cFunctions.fDATEDIFT fDATEDIFT = new cFunctions.fDATEDIFT(cGeneralFunctions.DATEDIFT);  //funcion que comprendera el parser
                cFunctions.fDATEADD fDATEADD = new cFunctions.fDATEADD(cGeneralFunctions.DATEADD);	   //funcion que comprendera el parser
                cFunctions.fTIMEADD fTIMEADD = new cFunctions.fTIMEADD(cGeneralFunctions.TIMEADD);     //funcion que comprendera el parser
                cFunctions.fTIMEDIFF fTIMEDIFF = new cFunctions.fTIMEDIFF(cGeneralFunctions.TIMEDIFF);  //funcion que comprendera el parser
                cFunctions.fTODAY fTODAY = new cFunctions.fTODAY(cGeneralFunctions.TODAY);  //funcion que comprendera el parser
                cFunctions.fYEAR fYEAR = new cFunctions.fYEAR(cGeneralFunctions.YEAR);  //funcion que comprendera el parser
                cFunctions.fMonth fMonth = new cFunctions.fMonth(cGeneralFunctions.MONTH);  //funcion que comprendera el parser
                cFunctions.fDAY fDAY = new cFunctions.fDAY(cGeneralFunctions.DAY);  //funcion que comprendera el parser

                /*Aqui se registra lo definido anteriormente en los delegates
                 * la primera String es la firma de la funcion que el usuario ingresara                 
                 */
                solver.RegisterFunction("SQR", fSQR);
                solver.RegisterFunction("ABS", fABS);
                solver.RegisterFunction("ROUND", fRED);
                solver.RegisterFunction("RND", fRND);
                solver.RegisterFunction("EXP", fEXP);
                solver.RegisterFunction("SIN", fSEN);
                solver.RegisterFunction("COS", fCOS);
                solver.RegisterFunction("TAN", fTAN);
                solver.RegisterFunction("QUO", fCOCIENTE);
                solver.RegisterFunction("MOD", fMOD);
                solver.RegisterFunction("LOG", fLOG);
                solver.RegisterFunction("TRUN", fTRUN);
                solver.RegisterFunction("DEC", fDEC);
                solver.RegisterFunction("IF", fIF);
                solver.RegisterFunction("OR", fOR);
                solver.RegisterFunction("AND", fAND);
                solver.RegisterFunction("NOT", fNOT);
                solver.RegisterFunction("STR", fSTR);
                solver.RegisterFunction("VAL", fVAL);
                solver.RegisterFunction("STRTONDT", fSTRTONDT);
                solver.RegisterFunction("NDTTOSTR", fNDTTOSTR);
                solver.RegisterFunction("DATEDIFT", fDATEDIFT);
                solver.RegisterFunction("DATEADD", fDATEADD);
                solver.RegisterFunction("TIMEADD", fTIMEADD);
                solver.RegisterFunction("TIMEDIFF", fTIMEDIFF);
                solver.RegisterFunction("TODAY", fTODAY);
                solver.RegisterFunction("YEAR", fYEAR);
                solver.RegisterFunction("MONTH", fMonth);
                solver.RegisterFunction("DAY", fDAY);                
            }
            catch (Exception ex)
            {
                error_descripcion = ex.Message;
            }
        }

        /* aqui se evalua la cadena el NetEval arrogara error si la cadena es mala */
        public void Evaluar(String Cadena, ref object Result, eSolver solution, String FEvaluar = null)
        {
            try
            {
                // Cleared on entry, so the field describes only the latest call. Nested calls for
                // referenced formulas overwrite it too.
                error_descripcion = "";
                Lexer idxlex = new Lexer(Cadena);
                IList<TokenNode> _IList = idxlex.Tokens();
                // A null token list means lexing failed. The message carries the character index
                // where it stopped.
                if (_IList == null)
                {
                    error_descripcion = idxlex.ErrorMessage + " En índice de expresi ón: " + idxlex.CharIndex.ToString();
                    Result = null;
                    return;
                }

                // From here on, the solver field points to the caller's solver, including for
                // later calls to LoadDictionary.
                solver = solution;
                         
                functions.setSolver(this);                

                // Identifiers that match a named formula are evaluated recursively and their
                // result is stored as a variable of the same name before this expression is
                // parsed. A dependency must therefore resolve before its caller.
                foreach (TokenNode tokenX in _IList)
                {
                    if (tokenX.Type == TypeOfTokens.Identificador)
                    {
                        // FEvaluar is the name of the formula being expanded. Skipping it stops a
                        // formula that names itself from recursing directly. Formulas already being
                        // expanded further up the chain are skipped the same way.
                        if (FEvaluar != tokenX.Token && !lstEnEvaluacion.Contains(tokenX.Token))
                        {
                            foreach (var item in this.lstFormulas)
                            {
                                if (tokenX.Token == item.getName)
                                {
                                    object temporal = null;
                                    // Every occurrence of the name is re-evaluated, so a formula
                                    // used twice is computed twice.
                                    lstEnEvaluacion.Add(tokenX.Token);
                                    try
                                    {
                                        Evaluar(item.getValor, ref temporal, solution, tokenX.Token);
                                    }
                                    finally
                                    {
                                        lstEnEvaluacion.Remove(tokenX.Token);
                                    }
                                    // A failed dependency fails the whole expression.
                                    // error_descripcion keeps the inner message.
                                    if (temporal == null) { Result = null; return; }

                                    // Only decimal and string results are stored. Other result
                                    // types leave the variable unset.
                                    if (temporal is decimal) solution.setNumericVar(item.getName, Convert.ToDecimal(temporal));
                                    if (temporal is string) solution.setStringVar(item.getName, temporal.ToString());
                                    // Only the first formula with a matching name is used.
                                    break;
                                }
                            }
                        }
                    }
                }

                // Parsing happens after the dependencies are stored, so the tree is built from the
                // original token list.
                G.Expression = _IList;
                G.Init();
                IList<ISymbol> _ISymbol = G.Tree();
                if (_ISymbol == null)
                {
                    error_descripcion = G.ErrorMessage + ". En fórmula " + Cadena;
                    Result = null;
                    return;
                }

                solution.Tree = _ISymbol;
                DataItem _Result = solution.Eval();

                // Result is null for errors, arrays and unknown types. Only numeric and string
                // values come back, so callers test Result for null and then read
                // error_descripcion.
                switch (_Result.Type)
                {
                    case DataTypes.Error:
                        error_descripcion = _Result.Message;
                        Result = null;
                        break;
                    case DataTypes.Array:
                        Result = null;
                        break;
                    case DataTypes.Numeric:
                        Result = _Result.NumericValue;
                        break;
                    case DataTypes.String:
                        Result = _Result.StringValue;
                        break;

                    default:
                        Result = null;
                        break;
                }
                return;
            }
            catch (Exception ex)
            {
                // On an exception Result keeps whatever value it had on entry. It is not set to
                // null here.
                error_descripcion = ex.Message;
            }
        }

    }


    [Serializable()]
    public class Formulas
    {
        String Name = String.Empty;
        String Valor = String.Empty;
        public Formulas(String pName, String pValor)
        {
            Name = pName;
            Valor = pValor;
        }

        public String getName { get { return this.Name; } }
        public String getValor { get { return this.Valor; } }
    }

}
