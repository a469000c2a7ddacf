/*
 * Runs a loaded command definition against a database engine and builds an SRow tree from the
 * results. A public Execute or ExecuteRS call stores the engine and a new ProvidersFactory in
 * fields. ProcessCommand then applies the caller's parameters, loads the command vars into the
 * shared formula solver, evaluates the command-level formulas and dispatches each execute by its
 * return type. ROWSET executes are read through GetRowsetFromReader, which types each column into
 * a cell, feeds summaries and row formulas, optionally folds rows into groups and raises
 * RowProcessed. Nested executes then run once per returned row, with values bound from that row,
 * and the result is returned as an SRow or serialized, JSON by default.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml.Schema;
using System.Dynamic;
using talnoza.Data.Commands.Models.Command;
using System.IO;
using talnoza.tools.NetLexFncs;
using talnoza.tools.NetGram;
using talnoza.Data.Commands.Models.ResultSetModel;
using talnoza.Data.DataModel;
using talnoza.Data;
using System.Diagnostics;

namespace talnoza.Data.Commands.Runtime
{
    public class Extractor
    {

        eSolver Solver = new eSolver();
        /// <summary>
        /// One solver instance serves the whole run. Command vars, row columns and summary formulas
        /// all write into SolverFormula.solver, and nothing in this class clears its variables
        /// between rows or executes. So a variable set while reading one rowset stays set until it
        /// is overwritten, including for formulas of nested executes.
        /// </summary>
        cSolverFormula SolverFormula = new cSolverFormula();
        /// <summary>
        /// A single event-args object is reused for every RowProcessed raise. Its RowNumer is only
        /// ever incremented, so it keeps counting across all rowsets and all public calls made on
        /// the same Extractor.
        /// </summary>
        RowProcessedEventArgs args= new RowProcessedEventArgs();

        /*
         * Define el evento y el delegado que estará disponible para
         *VB.net, C# o Powder
         */
        public event RowProcessedHandler RowProcessed;
        /*
         * Lanza el evento RowProcessed, de modo que los clientes que lo hallan
         * llamado puedan hacer algo con cada registro procesado
         * */
        protected virtual void OnRowProcessedEvent(RowProcessedEventArgs e)
        {
            // Raising is skipped when there are no subscribers, since invoking a null delegate
            // would throw.
            if (RowProcessed != null)
                RowProcessed(this, e);
        }


        /// <summary>
        /// Set by every public Execute or ExecuteRS before ProcessCommand runs. The private
        /// executors read these fields rather than arguments, so they must be assigned first.
        /// </summary>
        private ProvidersFactory factory;
        private talnoza.Data.DataAccess.Engine engine;

        /// <summary>
        /// Builds the root SRow for one command run. Caller parameters are written before vars are
        /// pushed to the solver, and command formulas are evaluated before any execute, so their
        /// output cells sit on the root row. Executes then run in dictionary enumeration order,
        /// with each result attached according to its return type.
        /// </summary>
        private talnoza.Data.Commands.Models.ResultSetModel.SRow ProcessCommand(talnoza.Data.Commands.Models.Command.Command command, ProvidersFactory factory, IDictionary<string, object> Parameters = null)
        {
            SolverFormula.LoadDictionary();
            SRow responseObj = null;
            SRow rootRow = new SRow();
            rootRow.Element = command.Element;
            if (Parameters != null)
            {
                // Only names declared in command.parameters are looked up, so extra keys in the
                // caller's dictionary are ignored and never reach the SQL.
                foreach (KeyValuePair<string, talnoza.Data.Commands.Models.Command.Parameter> par in command.parameters)
                {
                    if (Parameters.ContainsKey(par.Key))
                    {
                        if (Parameters[par.Key] == null)
                            continue; // si se pasó un null, damos por sentado que 
                        /* el programador se impone los valores que ya vienen 
                         * en los attendos de los parameters */
                        ((Var)(par.Value)).value.setValue(Parameters[par.Key]);
                    }
                }
            }
            // softvalue is shared across the formula loop and passed by ref, so each Evaluar call
            // receives the previous formula's result as its starting value.
            object softvalue = null;
            // Every command var is pushed into the solver as a number. Convert.ToDecimal turns a
            // null value into 0 and throws on text that is not numeric, so a bad var fails here
            // before any SQL runs.
            foreach (KeyValuePair<string, talnoza.Data.Commands.Models.Command.Var> var in command.vars)
            {
                SolverFormula.solver.setNumericVar(var.Key, Convert.ToDecimal(var.Value.value.getValue()));
            }

            if (command.formulas != null)
            {
                foreach (KeyValuePair<string, talnoza.Data.Commands.Models.Command.Formula> f in command.formulas)
                {
                    SolverFormula.Evaluar(f.Value.innerText, ref softvalue, SolverFormula.solver, null);
                    // A formula that yields null is skipped silently here, whereas row formulas in
                    // GetRowsetFromReader throw in that case.
                    if (softvalue != null)
                    {
                        // Only formulas flagged output become cells on the root row; the others
                        // are evaluated, but their result is not stored.
                        if (f.Value.output)
                        {
                            ICell cell = null;
                            // Int, Long, Smallint and Char/Varchar get matching cells; every other
                            // type, Bit and Date included, falls to default and is stored as a
                            // DecimalCell. For example, type Int with a result of 3.6 becomes an
                            // IntCell holding 4, because Convert.ToInt32 rounds to the nearest
                            // integer.
                            switch (f.Value.type)
                            {
                                case fieldTypes.Bit:
                                case fieldTypes.Binary:
                                case fieldTypes.Date:
                                case fieldTypes.DateTime:
                                case fieldTypes.Decimal:
                                case fieldTypes.Blob:
                                case fieldTypes.Time:
                                default:
                                    cell = new DecimalCell();
                                    cell.SetValue((System.Convert.ToDecimal(softvalue)));
                                    break;
                                case fieldTypes.Int:
                                    cell = new IntCell();
                                    cell.SetValue((System.Convert.ToInt32(softvalue)));
                                    break;
                                case fieldTypes.Long:
                                    cell = new LongCell();
                                    cell.SetValue((System.Convert.ToInt64(softvalue)));
                                    break;
                                case fieldTypes.Smallint:
                                    cell = new ShortCell();
                                    cell.SetValue((System.Convert.ToInt16(softvalue)));
                                    break;
                                case fieldTypes.Char:
                                case fieldTypes.Varchar:
                                    cell = new StringCell();
                                    cell.SetValue(softvalue.ToString());
                                    break;
                            }
                            cell.Name = f.Value.Element;
                            // Indexer assignment, so a later formula with the same Element
                            // replaces the earlier cell.
                            rootRow.Cells[cell.Name] = cell;
                        }
                    }
                }
            }

            // Each top-level execute is validated first, so a missing engine implementation or
            // query key fails with a descriptive message before anything runs for that execute.
            foreach (KeyValuePair<string, Execute> exe in command.executes)
            {
                Debug.WriteLine(exe.Key);
                String EngineName = this.engine.Name;
                String Query = exe.Value.sql;
                ValidateExecute(command, EngineName, Query);

                // ROWSET results become child rows of the root, SCALAR results become a root cell
                // named by the execute's Element, and VOID runs but adds nothing to the result.
                switch (exe.Value.Return)
                {
                    case talnoza.Data.Commands.Models.Command.ReturnType.ROWSET:
                        responseObj = CommandExecute(command, exe.Value);
                        rootRow.Rows.Add(responseObj);
                        break;
                    case talnoza.Data.Commands.Models.Command.ReturnType.SCALAR:
                        ICell cell = GetCellFromScalar(command, exe.Value);
                        rootRow.Cells.Add(exe.Value.Element, cell);
                        break;
                    case talnoza.Data.Commands.Models.Command.ReturnType.VOID:
                        CommandExecute(command, exe.Value);
                        break;
                }
            }
            return rootRow;
        }

        /// <summary>
        /// Guards the two dictionary lookups that the executors make: the engine name must be a key
        /// of command.implementations, and that engine's map must contain the execute's sql key.
        /// Otherwise it throws a plain Exception.
        /// </summary>
        private static void ValidateExecute(Command command, string EngineName, string Query)
        {
            if (!command.implementations.ContainsKey(EngineName))
                throw new Exception("No existen implementations del engine solicitado");
            if (!command.implementations[EngineName].ContainsKey(Query))
                throw new Exception(string.Format("Ningún implementation del engine solicitado contiene la consulta {0}", Query));
        }

        /// <summary>
        /// Runs one execute and returns its rowset; it returns null for VOID and SCALAR. parameters
        /// carries the Binds filled from a parent row when this is a nested execute; top-level
        /// calls pass none.
        /// </summary>
        private SRow CommandExecute(talnoza.Data.Commands.Models.Command.Command command, talnoza.Data.Commands.Models.Command.Execute execute, List<Bind> parameters = null)
        {
            Boolean committransaction = false;
            // execute.sql is a key into the engine's implementations, not SQL text; the text comes
            // from the matched implementation's Sql.
            String theSQL = command.implementations[this.engine.Name][execute.sql].Sql;
            talnoza.Data.DataAccess.Parameters paramsToPass = new talnoza.Data.DataAccess.Parameters();
            // In Substitution mode each command parameter is spliced into the SQL text by plain
            // string replacement. For example, Sql "where id=@id" with parameter id = 5 becomes
            // "where id=5". In the other mode values are collected into paramsToPass and the text
            // is left untouched, with null values sent as DBNull.Value.
            foreach (KeyValuePair<string, talnoza.Data.Commands.Models.Command.Parameter> par in command.parameters)
            {
                if (command.implementations[this.engine.Name][execute.sql].ParameterMode == eParameterMode.Substitution)
                {
                    theSQL = theSQL.Replace("@" + par.Key, ((Var)par.Value).value.getValue().ToString());
                }
                else
                    paramsToPass.add(par.Key,
                     ((Var)par.Value).value.getValue() == null ? DBNull.Value : ((Var)par.Value).value.getValue());
            }

            // Values bound from the parent row are applied after the command parameters. So in
            // Substitution mode, a placeholder already replaced by a command parameter of the same
            // name is no longer in the text for the bind.
            if (parameters != null)
            {
                foreach (Bind bind in parameters)
                {
                    if (command.implementations[this.engine.Name][execute.sql].ParameterMode == eParameterMode.Substitution)
                    {
                        theSQL = theSQL.Replace("@" + ((Var)bind.Parameter).id, ((Var)bind.Parameter).value.getValue().ToString());
                    }
                    else
                        paramsToPass.add(((Var)bind.Parameter).id,
                                      ((Var)bind.Parameter).value.getValue());
                }
            }

            // A transaction opened here is committed only after the whole result has been
            // produced, nested executes included. The commit happens at the end of the ROWSET
            // branch, or after the switch for the other return types.
            if (execute.Transaction)
            {
                factory.BeginTransaction();
                committransaction = true;
            }
            switch (execute.Return)
            {
                case talnoza.Data.Commands.Models.Command.ReturnType.ROWSET:
                    IDataReader reader = null;
                    if (command.implementations[this.engine.Name][execute.sql].ParameterMode == eParameterMode.Substitution)
                    {
                        reader = factory.GetReader(theSQL);
                    }
                    else
                        reader = factory.GetReader(theSQL, paramsToPass);
                    // The reader is drained and closed inside GetRowsetFromReader, so the nested
                    // executes below never run while this reader is still open.
                    SRow r = GetRowsetFromReader(reader, execute, command);
                    // Nested executes run once per row of r. With grouping active, r is the first
                    // group's Rows as returned by GetRowsetFromReader, so those are the rows
                    // iterated.
                    if (execute.Executes != null && execute.Executes.Count > 0)
                    {
                        foreach (SRow row in r.Rows)
                        {
                            // B is rebuilt for each row but holds the same Bind instances each
                            // time. Their values are overwritten for every row, which works
                            // because all nested executes for one row finish before the next row
                            // rebinds them.
                            List<Bind> B = new List<Bind>();
                            // Each Bind takes its value from the current row by Colname. row.Cells
                            // is keyed by the element name after Cols renaming, so Colname must
                            // use the renamed name; a missing column throws with the column and
                            // the sql key. The parameter's value holder is recreated from the
                            // cell's Type before the value is copied in.
                            foreach (Bind bind in execute.Binds)
                            {
                                ICell cell = null;
                                if (row.Cells.ContainsKey(bind.Colname))
                                {
                                    cell = row.Cells[bind.Colname];
                                }
                                else
                                    throw new Exception(string.Format("Columna {0} no encontrada. SQL: {1}", bind.Colname, execute.sql));
                                ((Var)bind.Parameter).value = talnoza.Data.Commands.Models.Command.ValueTypes.GetIValue(cell.Type);
                                ((Var)bind.Parameter).value.setValue(cell.GetValue());
                                B.Add(bind);
                            }
                            // Children are dispatched like top-level executes but attach to the
                            // current row, and they receive B so that their SQL sees the parent
                            // row's values. A ROWSET child recurses into CommandExecute, so
                            // nesting can go to any depth.
                            foreach (Execute exe in execute.Executes)
                            {
                                switch (exe.Return)
                                {
                                    case talnoza.Data.Commands.Models.Command.ReturnType.ROWSET:
                                        SRow responseObj = CommandExecute(command, exe, B);
                                        row.Rows.Add(responseObj);
                                        break;
                                    case talnoza.Data.Commands.Models.Command.ReturnType.SCALAR:
                                        ICell cell = GetCellFromScalar(command, exe, B);
                                        row.Cells.Add(exe.Element, cell);
                                        break;
                                    case talnoza.Data.Commands.Models.Command.ReturnType.VOID:
                                        CommandExecute(command, exe, B);
                                        break;
                                }
                            }
                        }
                    }
                    // The ROWSET case returns from inside the switch, so its commit must happen
                    // here; the commit after the switch is never reached on this path.
                    if (committransaction) factory.CommitTransaction();
                    return r;
                case talnoza.Data.Commands.Models.Command.ReturnType.SCALAR:
                    ICell cell1 = GetCellFromScalar(command, execute);
                    break;
                case talnoza.Data.Commands.Models.Command.ReturnType.VOID:
                    if (command.implementations[this.engine.Name][execute.sql].ParameterMode == eParameterMode.Substitution)
                    {
                        factory.Execute(theSQL);
                    }
                    else
                        factory.Execute(theSQL, paramsToPass);
                    break;
            }
            if (committransaction) factory.CommitTransaction();
            return null;
        }

        /// <summary>
        /// Runs an execute as a scalar query and wraps the single value in a cell named by Element.
        /// Unlike CommandExecute, it validates the engine and sql key itself. It builds parameters
        /// the same way, including the binds passed down from a parent row.
        /// </summary>
        private ICell GetCellFromScalar(talnoza.Data.Commands.Models.Command.Command command, talnoza.Data.Commands.Models.Command.Execute execute, List<Bind> parameters = null)
        {

            Boolean committransaction = false;
            String EngineName = this.engine.Name;
            String Query = execute.sql;
            ValidateExecute(command, EngineName, Query);

            String theSQL = command.implementations[this.engine.Name][execute.sql].Sql;
            talnoza.Data.DataAccess.Parameters paramsToPass = new talnoza.Data.DataAccess.Parameters();
            foreach (KeyValuePair<string, talnoza.Data.Commands.Models.Command.Parameter> par in command.parameters)
            {
                if (command.implementations[this.engine.Name][execute.sql].ParameterMode == eParameterMode.Substitution)
                {
                    theSQL = theSQL.Replace("@" + par.Key, ((Var)par.Value).value.getValue().ToString());
                }
                else

                    paramsToPass.add(par.Key,
                        ((Var)par.Value).value.getValue() == null ? DBNull.Value : ((Var)par.Value).value.getValue());
            }
            if (parameters != null)
            {
                foreach (Bind bind in parameters)
                {
                    if (command.implementations[this.engine.Name][execute.sql].ParameterMode == eParameterMode.Substitution)
                    {
                        theSQL = theSQL.Replace("@" + ((Var)bind.Parameter).id, ((Var)bind.Parameter).value.getValue().ToString());
                    }
                    else
                        paramsToPass.add(((Var)bind.Parameter).id,
                                  ((Var)bind.Parameter).value.getValue());
                }
            }


            // The transaction is committed as soon as the scalar is read, before the value is
            // typed. So an unsupported typeOfScalar throws after the query has already been
            // committed.
            if (execute.Transaction)
            {
                factory.BeginTransaction();
                committransaction = true;
            }

            object val = null;
            if (command.implementations[this.engine.Name][execute.sql].ParameterMode == eParameterMode.Substitution)
            {
                val = factory.GetScalar(theSQL);
            }
            else
                val = factory.GetScalar(theSQL, paramsToPass);
            if (committransaction) factory.CommitTransaction();

            ICell cell = null;
            // The cell class is chosen by the declared typeOfScalar, not by the returned value.
            // Char, Binary, Blob and any other unlisted type reach default and throw
            // ArgumentException.
            switch (execute.typeOfScalar)
            {
                case fieldTypes.Bit:
                    cell = new BoolCell();
                    
                    break;
                case fieldTypes.Date:
                    cell = new DateTimeCell();
                    
                    break;
                case fieldTypes.DateTime:
                    cell = new DateTimeCell();
                    
                    break;
                case fieldTypes.Time:
                    cell = new DateTimeCell();
                    
                    break;
                case fieldTypes.Decimal:
                    cell = new DecimalCell();
                    
                    break;
                case fieldTypes.Int:
                    cell = new IntCell();
                    
                    break;
                case fieldTypes.Long:
                    cell = new IntCell();
                    
                    break;
                case fieldTypes.Smallint:
                    cell = new IntCell();
                    
                    break;
                case fieldTypes.Varchar:
                    cell = new StringCell();
                    
                    break;
                default:
                    throw new ArgumentException("El atributo 'typeOfScalar' no es válido");
            }
            cell.Name = execute.Element;
            // SetValue receives the raw object from GetScalar, with no conversion in this method.
            cell.SetValue(val);
            if (execute.Executes != null && execute.Executes.Count > 0)
                throw new Exception("Un execute con return ROWSET no puede contener executes anidados");
            return cell;
        }


        #region metodos publicos

        /// <summary>
        /// Every public entry point assigns engine and a new ProvidersFactory before
        /// ProcessCommand, because the private executors read those fields. Each call works through
        /// a new factory object.
        /// </summary>
        public string Execute(talnoza.Data.DataAccess.Engine engine, string CommandPath, IDictionary<string, object> Parameters = null)
        {
            Command command = new Command();
            command.Load(CommandPath);
            this.engine = engine;
            factory = new ProvidersFactory(engine);
            SRow r = ProcessCommand(command, factory, Parameters);
            // result could be or not jSon, AXD, DiffGram
            String responseObj = r.Serialize(OutputFormat.JSON);
            return responseObj;
        }

        /// <summary>
        /// Same flow as Execute, but returns the SRow tree unserialized for callers that walk the
        /// result themselves.
        /// </summary>
        public SRow ExecuteRS(talnoza.Data.DataAccess.Engine engine, string CommandPath, IDictionary<string, object> Parameters = null)
        {
            Command command = new Command();
            command.Load(CommandPath);
            this.engine = engine;
            factory = new ProvidersFactory(engine);
            SRow r = ProcessCommand(command, factory, Parameters);
            return r;
        }
        /// <summary>
        /// Serializes with the caller's chosen format instead of the JSON default.
        /// </summary>
        public String Execute(talnoza.Data.DataAccess.Engine engine, string CommandPath, OutputFormat outputFormat, IDictionary<string, object> Parameters = null)
        {
            Command command = new Command();
            command.Load(CommandPath);
            this.engine = engine;
            factory = new ProvidersFactory(engine);
            SRow r = ProcessCommand(command, factory, Parameters);
            // result could be or not jSon, AXD, DiffGram
            String responseObj = r.Serialize(outputFormat);
            return responseObj;
        }


        /// <summary>
        /// Takes an already built Command and skips Load. Parameters passed in are written into the
        /// command's Var objects, so a value from one call stays in the Command for the next call
        /// unless it is replaced.
        /// </summary>
        public String Execute(talnoza.Data.DataAccess.Engine engine, Command command, IDictionary<string, object> Parameters = null)
        {
            this.engine = engine;
            factory = new ProvidersFactory(engine);
            SRow r = ProcessCommand(command, factory, Parameters);
            // result could be or not jSon, AXD, DiffGram
            String responseObj = r.Serialize(OutputFormat.JSON);
            String s = r.XSD;
            return responseObj;
        }

        /// <summary>
        /// Runs a prebuilt Command and hands back the SRow tree without serializing it.
        /// </summary>
        public SRow ExecuteRS(talnoza.Data.DataAccess.Engine engine, Command command, IDictionary<string, object> Parameters = null)
        {
            this.engine = engine;
            factory = new ProvidersFactory(engine);
            SRow r = ProcessCommand(command, factory, Parameters);
            return r;
        }

        /// <summary>
        /// Runs a prebuilt Command and serializes the result in the requested format.
        /// </summary>
        public String ExecuteRS(talnoza.Data.DataAccess.Engine engine, Command command, OutputFormat outputFormat, IDictionary<string, object> Parameters = null)
        {
            this.engine = engine;
            factory = new ProvidersFactory(engine);
            SRow r = ProcessCommand(command, factory, Parameters);
            // result could be or not jSon, AXD, DiffGram
            String responseObj = r.Serialize(outputFormat);
            return responseObj;
        }

        /// <summary>
        /// Writes the serialized result to TargetFilePath with File.WriteAllText, which replaces
        /// any existing file. Nothing is written if the command throws.
        /// </summary>
        public void Execute(talnoza.Data.DataAccess.Engine engine, String PathXMLCommand, String TargetFilePath, OutputFormat format, IDictionary<string, object> Parameters = null)
        {
            Command command = new Command();
            command.Load(PathXMLCommand);
            this.engine = engine;
            factory = new ProvidersFactory(engine);
            SRow Robj = ProcessCommand(command, factory, Parameters);
            String responseObj = Robj.Serialize(format);
            File.WriteAllText(TargetFilePath, responseObj);
        }

        /// <summary>
        /// As the previous overload, with JSON as the fixed format.
        /// </summary>
        public void Execute(talnoza.Data.DataAccess.Engine engine, String PathXMLCommand, String TargetFilePath, IDictionary<string, object> Parameters = null)
        {
            Command command = new Command();
            command.Load(PathXMLCommand);
            this.engine = engine;
            factory = new ProvidersFactory(engine);
            SRow Robj = ProcessCommand(command, factory, Parameters);

            String responseObj = Robj.Serialize(OutputFormat.JSON);
            File.WriteAllText(TargetFilePath, responseObj);
        }

        #endregion metodos publicos



        /// <summary>
        /// Turns one reader into an SRow. For each row it builds typed cells from the schema table,
        /// feeds numeric values to column summaries, loads the row into the solver and evaluates
        /// row formulas. It then either appends the row or hands it to the grouping container;
        /// after the last row it finishes grouping and adds summary cells.
        /// </summary>
        private SRow GetRowsetFromReader(IDataReader reader, talnoza.Data.Commands.Models.Command.Execute execute, talnoza.Data.Commands.Models.Command.Command command)
        {
            SRow r = new SRow();
            // GetSchemaTable yields one DataRow per column in ordinal order. x below walks the
            // same order, so each schema row stays aligned with its reader ordinal.
            DataTable table = reader.GetSchemaTable();
            // Summaries are indexed by column name, case-insensitively, then by operation type. A
            // column can carry several operations, but only one of each type.
            Dictionary<string, Dictionary<SummaryOperationType, ISummaryOperation>> dicSummaries = new Dictionary<string, Dictionary<SummaryOperationType, ISummaryOperation>>(StringComparer.OrdinalIgnoreCase);
            if (execute.Summaries != null)
            {
                foreach (ISummaryOperation oper in execute.Summaries.Operations)
                {
                    if (!dicSummaries.ContainsKey(oper.Column))
                    {
                        dicSummaries[oper.Column] = new Dictionary<SummaryOperationType, ISummaryOperation>();
                    }
                    dicSummaries[oper.Column][oper.OperationType] = oper;
                }
            }

            string columnName = string.Empty;

            // firstPass makes the grouping keys get set from the first row before the first key
            // check.
            bool firstPass = true;

            /* De existir los groups remover la lista de group, ordenando la lista de padres hacia el último hijo */
            List<Group> GroupsList = new List<Group>();
            // ListarGroups always appends a terminating null PIVOTE group, so the list has one
            // entry when execute.Group is null and at least two when grouping is defined. For
            // example, Group A containing B gives [A, B, PIVOTE], Count 3, which is why grouping
            // is tested with Count > 1.
            ListarGroups(execute.Group, GroupsList,SolverFormula);

            /* La agrupanción es el contenedor de la hoja, que va a ir acumulando el arbol jerarquico */
            Agrupacion Agrup = new Agrupacion(SolverFormula);
            Agrup.ListaGroups = GroupsList;

            int i = -1;

            /* Asiga las variables locales del comando, para ser utilizadas en formulas de PIVOTE en este caso*/
            foreach (KeyValuePair<string, talnoza.Data.Commands.Models.Command.Var> var in command.vars)
            {
                // The unboxing cast requires each var value to be a boxed decimal, and any other
                // boxed type, int included, throws InvalidCastException here. ProcessCommand, by
                // contrast, converts with Convert.ToDecimal.
                SolverFormula.solver.setNumericVar(var.Key, (decimal)var.Value.value.getValue());
            }

            while (reader.Read())
            {
                int x = 0;
                ICell cell = null;
                // dicitems is keyed by raw reader column names plus output formula elements, and
                // it is what the grouping container receives. row.Cells uses the renamed element
                // names.
                Dictionary<string, ICell> dicitems = new Dictionary<string, ICell>
                                                        (StringComparer.OrdinalIgnoreCase);
                SRow row = new SRow();
                row.Element = execute.ItemName;

                foreach (DataRow tableHEader in table.Rows)
                {
                    columnName = (string)tableHEader["columnName"];

                    // NULL values become a NullCell and skip the type switch, so they are never
                    // fed to summaries.
                    if (reader.IsDBNull(x))
                    {
                        cell = new NullCell();
                    }
                    else
                    {

                        // The .NET type reported by the schema picks the cell class, and only
                        // Double, Decimal, Int16, Int32 and Int64 columns feed summaries. Int16 is
                        // widened into an IntCell and Double into a DecimalCell; unlisted types,
                        // such as Guid or Byte, are stored in their string form.
                        switch (Type.GetTypeCode((Type)tableHEader["DataType"]))
                        {
                            case TypeCode.Double:
                                cell = new DecimalCell();
                                cell.SetValue(Convert.ToDecimal(reader.GetDouble(x)));
                                // Summaries are looked up by the raw column name, before any
                                // renaming from execute.Cols.
                                GetSummaries(dicSummaries, (decimal)cell.GetValue(), columnName);
                                break;
                            case TypeCode.Decimal:
                                cell = new DecimalCell();
                                cell.SetValue(reader.GetDecimal(x));
                                GetSummaries(dicSummaries, (decimal)cell.GetValue(), columnName);
                                break;
                            case TypeCode.Int16:
                            case TypeCode.Int32:
                                cell = new IntCell();
                                cell.SetValue(Convert.ToInt32(reader.GetValue(x)));
                                GetSummaries(dicSummaries, Convert.ToDecimal(cell.GetValue()), columnName);
                                break;
                            case TypeCode.DateTime:
                                cell = new DateTimeCell();
                                cell.SetValue(reader.GetDateTime(x));
                                break;
                            case TypeCode.String:
                                cell = new StringCell();
                                cell.SetValue(reader.GetString(x));
                                break;
                            case TypeCode.Boolean:
                                cell = new BoolCell();
                                cell.SetValue(reader.GetBoolean(x));
                                break;
                            case TypeCode.Char:
                                cell = new StringCell();
                                cell.SetValue(reader.GetChar(x));
                                break;
                            case TypeCode.Int64:
                                cell = new LongCell();
                                cell.SetValue(reader.GetInt64(x));
                                GetSummaries(dicSummaries, Convert.ToDecimal(cell.GetValue()), columnName);
                                break;
                            default:
                                cell = new StringCell();
                                cell.SetValue(Convert.ToString(reader.GetValue(x)));
                                break;
                        }
                    }
                    cell.Name = columnName;

                    dicitems[columnName] = cell;

                    // Cols can rename a column for output. The cell keeps its reader name in Name
                    // and in dicitems, but it is stored in row.Cells under the Element name.
                    if (execute.Cols.ContainsKey(columnName))
                    {
                        columnName = execute.Cols[columnName].Element;
                    }
                    row.Cells[columnName] = cell;

                    // x advances here, before the formula loop, since that loop works on cell
                    // rather than on the ordinal.
                    x++;
                    // The current column is loaded into the solver once per formula, so with no
                    // formulas nothing is set. Variables are named by the raw column name, and
                    // only numeric and Varchar cells are set; date and boolean cells are not.
                    foreach (Formula f in execute.Formulas)
                    {
                        switch (cell.Type)
                        {
                            case fieldTypes.Date:
                            case fieldTypes.DateTime:
                            case fieldTypes.Time:
                                break;
                            case fieldTypes.Int:
                            case fieldTypes.Long:
                            case fieldTypes.Smallint:
                            case fieldTypes.Decimal:
                                SolverFormula.solver.setNumericVar(cell.Name, Convert.ToDecimal(cell.GetValue()));
                                break;
                            case fieldTypes.Varchar:
                                SolverFormula.solver.setStringVar(cell.Name, (String)cell.GetValue());
                                break;
                        }
                    }

                }
                // Row formulas run after every column of the row is in the solver, so they can
                // reference any of them. A null result throws with the solver's error description.
                foreach (Formula f in execute.Formulas)
                {
                    Object softvalue = null;
                    SolverFormula.Evaluar(f.innerText, ref softvalue, SolverFormula.solver, null);
                    if (softvalue == null)
                    {
                        throw new Exception(SolverFormula.error_descripcion);
                    }
                    if (f.output)
                    {
                        cell = null;
                        // Same type mapping as the command formulas: Int, Long, Smallint and
                        // Char/Varchar get matching cells, and all other types become a
                        // DecimalCell.
                        switch (f.type)
                        {
                            case fieldTypes.Bit:
                            case fieldTypes.Binary:
                            case fieldTypes.Date:
                            case fieldTypes.DateTime:
                            case fieldTypes.Decimal:
                            case fieldTypes.Blob:
                            case fieldTypes.Time:
                            default:
                                cell = new DecimalCell();
                                cell.SetValue((System.Convert.ToDecimal(softvalue)));
                                break;
                            case fieldTypes.Int:
                                cell = new IntCell();
                                cell.SetValue((System.Convert.ToInt32(softvalue)));
                                break;
                            case fieldTypes.Long:
                                cell = new LongCell();
                                cell.SetValue((System.Convert.ToInt64(softvalue)));
                                break;
                            case fieldTypes.Smallint:
                                cell = new ShortCell();
                                cell.SetValue((System.Convert.ToInt16(softvalue)));
                                break;
                            case fieldTypes.Char:
                            case fieldTypes.Varchar:
                                cell = new StringCell();
                                cell.SetValue(softvalue.ToString());
                                break;
                        }
                        cell.Name = f.Element;
                        // Output formulas go into both dicitems and row.Cells, so the grouping
                        // container sees them too.
                        dicitems[cell.Name] = cell;
                        row.Cells[cell.Name] = cell;
                    }
                }

                try
                {
                    // Without grouping, the row is appended directly to r. With grouping, the
                    // first row sets the keys and VerificarCambioClave is called for every row. A
                    // non-negative i triggers PropagarHasta(i) and new keys from this row, and
                    // then the row is added to the container.
                    if (GroupsList.Count > 1)
                    {
                        if (firstPass)
                        {
                            Agrup.FijarClaves(dicitems);
                            firstPass = false;
                        }
                        i = Agrup.VerificarCambioClave(dicitems);
                        if (i >= 0)
                        {
                            Agrup.PropagarHasta(i);
                            Agrup.FijarClaves(dicitems);
                        }
                        Agrup.AgregarFila(dicitems); /* todas las operaciones de agragación se realizaron dentro de AgregarFila() */
                    }
                    else r.Rows.Add(row);
                }
                catch (Exception e)
                {
                    // The message is printed and the exception is rethrown with throw, which keeps
                    // its stack trace.
                    Console.WriteLine(e.Message);
                    throw;
                }
                // Only executes with Nivel 0 raise RowProcessed, once per reader row, whether or
                // not the row ended up grouped.
                if(execute.Nivel == 0)
                {
                    args.RowNumer = args.RowNumer + 1;
                    // lanza el evento y aumenta la cantidad de registros procesados
                    // de modo que el cliente pueda hacer algo con cada uno
                    // en este emento.
                    OnRowProcessedEvent(args);
                }

            }
            reader.Close();

            // With grouping, PropagarHasta(0) is called once more after the last row, and the
            // result becomes the first group's Rows in place of r. execute.Element is assigned
            // only on the ungrouped path.
            if (GroupsList.Count > 1)
            {
                Agrup.PropagarHasta(0);
                r = Agrup.ListaGroups.First().Rows;
            }
            else
            {
                r.Element = execute.Element;
            }

            // Summaries are finalized after all rows: Average operations get Calculate(), and
            // Formula operations get the solver and the whole column map, so they can use other
            // operations' values. Operations not flagged output are still calculated but add no
            // cell.
            if (execute.Summaries != null)
            {
                foreach (ISummaryOperation oper in execute.Summaries.Operations)
                {
                    if (oper.OperationType == SummaryOperationType.Average)
                    {
                        ((SummaryOperationAvg)oper).Calculate();
                    }
                    if (oper.OperationType == SummaryOperationType.Formula)
                    {
                        ((SummaryOperationFormula)oper).SetSolver(SolverFormula);
                        ((SummaryOperationFormula)oper).Calculate(dicSummaries);
                    }
                    if (oper.output == false) continue;
                    ICell cell = null;
                    // Long and Smallint are converted to their width and Varchar stores Value as
                    // is; every other type, Int and Bit included, becomes a DecimalCell.
                    switch (oper.type)
                    {
                        case fieldTypes.Bit:
                        case fieldTypes.Decimal:
                        default:
                            cell = new DecimalCell();
                            cell.SetValue(oper.Value);
                            break;
                        case fieldTypes.Int:
                            cell = new DecimalCell();
                            cell.SetValue(oper.Value);
                            break;
                        case fieldTypes.Long:
                            cell = new LongCell();
                            cell.SetValue(Convert.ToInt64(oper.Value));
                            break;
                        case fieldTypes.Smallint:
                            cell = new ShortCell();
                            cell.SetValue(Convert.ToInt16(oper.Value));
                            break;
                        case fieldTypes.Varchar:
                            cell = new StringCell();
                            cell.SetValue(oper.Value);
                            break;
                    }
                    cell.Name = oper.element;
                    r.Cells.Add(cell.Name, cell);
                }
                // A nested execute runs once per parent row: each run starts its summaries anew.
                foreach (ISummaryOperation oper in execute.Summaries.Operations) oper.Clean();
            }
            return r;
        }

        /// <summary>
        /// Flattens the nested Group chain into GroupsList, outermost first, by following _Group,
        /// and ends with a NullGroup whose by is PIVOTE. For each real group it builds Sumatorias
        /// the same way as the rowset's summary map and gives Formula operations the shared solver.
        /// </summary>
        private void ListarGroups(talnoza.Data.Commands.Models.Command.Group group,
                                                        List<talnoza.Data.Commands.Models.Command.Group> GroupsList,
                                                        cSolverFormula Solver)
        {

            if (group == null)
            {
                Group nullGroup = talnoza.Data.Commands.Models.Command.Group.NullGroup();
                nullGroup.by = "PIVOTE";
                GroupsList.Add(nullGroup);
                return;
            }

            if (group.Summaries != null)
            {
                group.Sumatorias = new Dictionary<string, Dictionary<SummaryOperationType, ISummaryOperation>>(StringComparer.OrdinalIgnoreCase);
                foreach (ISummaryOperation oper in group.Summaries.Operations)
                {
                    if (!group.Sumatorias.ContainsKey(oper.Column))
                    {
                        group.Sumatorias[oper.Column] = new Dictionary<SummaryOperationType, ISummaryOperation>();
                    }
                    group.Sumatorias[oper.Column][oper.OperationType] = oper;
                    if (oper.OperationType == SummaryOperationType.Formula)
                    {
                        ((SummaryOperationFormula)oper).SetSolver(Solver);
                    }
                }
            }

            GroupsList.Add(group);
            ListarGroups(group._Group, GroupsList, Solver);
        }

        /// <summary>
        /// Routes one numeric value to the operations registered for its column; columns without
        /// summaries are ignored. Average adds the value onto its running Value, Count adds one per
        /// call, and each other operation present has the value assigned directly.
        /// </summary>
        private void GetSummaries(Dictionary<string, Dictionary<SummaryOperationType, ISummaryOperation>> Sumatorias,
            decimal Valor, String columnName)
        {
            if (Sumatorias.ContainsKey(columnName))
            {
                if (Sumatorias[columnName].ContainsKey(SummaryOperationType.Maximum))
                {
                    Sumatorias[columnName][SummaryOperationType.Maximum].Value = Valor;
                }
                if (Sumatorias[columnName].ContainsKey(SummaryOperationType.Average))
                {
                    Sumatorias[columnName][SummaryOperationType.Average].Value += Valor;
                }
                if (Sumatorias[columnName].ContainsKey(SummaryOperationType.Last))
                {
                    Sumatorias[columnName][SummaryOperationType.Last].Value = Valor;
                }
                if (Sumatorias[columnName].ContainsKey(SummaryOperationType.First))
                {
                    Sumatorias[columnName][SummaryOperationType.First].Value = Valor;
                }
                if (Sumatorias[columnName].ContainsKey(SummaryOperationType.Count))
                {
                    Sumatorias[columnName][SummaryOperationType.Count].Value++;
                }
                if (Sumatorias[columnName].ContainsKey(SummaryOperationType.Sum))
                {
                    Sumatorias[columnName][SummaryOperationType.Sum].Value = Valor;
                }
                if (Sumatorias[columnName].ContainsKey(SummaryOperationType.Min))
                {
                    Sumatorias[columnName][SummaryOperationType.Min].Value = Valor;
                }
            }
        }

    }
}
