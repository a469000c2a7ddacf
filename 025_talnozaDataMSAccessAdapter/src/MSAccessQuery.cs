/*
 * Runs SQL texts kept by id in the engine's SQL dictionary, binding the caller's values. It
 * returns a scalar, a DataSet, its first table, or an affected-row count. Each public method gets
 * its command from preparecommand, which returns null with LastException cleared when the text is
 * missing or a value's type is unsupported. The callers then return 0, while an error during
 * execution stores the exception and returns null, or -1 for execute.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using System.Data.OleDb;
using talnoza.Data.DataAccess;

namespace talnoza.Data.MSAccessAdapter
{
    public class MSAccessQuery : talnoza.Data.DataAccess.Query
    {
        internal MSAccessAccess ThisAccess;

        public object scalar(string idcmd, Parameters pars)
        {
            OleDbCommand cmd = preparecommand(idcmd, pars);
            if (cmd == null) return 0;
            try
            {
                return cmd.ExecuteScalar();
            }
            catch (Exception e)
            {
                ThisAccess.LastException.Exception = e;
                return null;
            }
        }

        public object dataset(string idcmd, Parameters pars)
        {
            OleDbCommand cmd = preparecommand(idcmd, pars);
            if (cmd == null) return 0;
            try
            {
                DataSet ds = new DataSet();
                new OleDbDataAdapter(cmd).Fill(ds);
                return ds;
            }
            catch (Exception e)
            {
                ThisAccess.LastException.Exception = e;
                return null;
            }
        }

        public object datatable(string idcmd, Parameters pars)
        {
            object ds = dataset(idcmd, pars);
            // A result that is not a DataSet, i.e. 0 or null, is passed through unchanged.
            return ds is DataSet ? ((DataSet)ds).Tables[0] : ds;
        }

        public int execute(string idcmd, Parameters pcol)
        {
            OleDbCommand cmd = preparecommand(idcmd, pcol);
            if (cmd == null) return 0;
            try
            {
                return cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                ThisAccess.LastException.Exception = e;
                return -1;
            }
        }

        /// <summary>
        /// El texto del id en el diccionario; un texto se sustituye en su marca @{nombre} cuando la
        /// tiene, los demás valores van como parámetros: cada @nombre del texto pasa a ser un ? con
        /// su valor, en el orden en que aparecen.
        /// </summary>
        private OleDbCommand preparecommand(string idcmd, Parameters pcol)
        {
            string cmdtxt = ThisAccess.DBEngine.SQLdictionary[idcmd];
            if (cmdtxt == null)
            {
                ThisAccess.LastException.Exception = null;
                return null;
            }
            Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            foreach (KeyValuePair<string, object> p in pcol)
            {
                // The switch is on the runtime type name in lowercase. A type not listed, such as
                // Guid, fails the whole command.
                switch (p.Value.GetType().Name.ToLower())
                {
                    case "string":
                        // Every @{key} marker is replaced by the text itself, e.g. @{tbl} becomes
                        // the given table name. A string with no marker in the text is bound as a
                        // parameter instead.
                        if (cmdtxt.Contains("@{" + p.Key + "}"))
                            cmdtxt = cmdtxt.Replace("@{" + p.Key + "}", p.Value.ToString());
                        else
                            values[p.Key.TrimStart('@')] = p.Value;
                        break;
                    case "int16": case "int32": case "int64": case "byte[]": case "boolean":
                    case "datetime": case "decimal": case "single": case "double":
                        // The leading @ is trimmed, so the keys "@id" and "id" both match @id in
                        // the text.
                        values[p.Key.TrimStart('@')] = p.Value;
                        break;
                    default:
                        ThisAccess.LastException.Exception = null;
                        return null;
                }
            }
            OleDbCommand cmd = ThisAccess.DBEngine.commandFactory("");
            // Each @name that has a value becomes a ? and adds a parameter in match order, which
            // is the order OLE DB binds them. Names without a value stay in the text. For example,
            // "a=@x OR b=@x" with x = 5 gives "a=? OR b=?" and two parameters of 5.
            cmd.CommandText = Regex.Replace(cmdtxt, @"@(\w+)", m =>
            {
                if (!values.ContainsKey(m.Groups[1].Value)) return m.Value;
                cmd.Parameters.AddWithValue(m.Value, values[m.Groups[1].Value]);
                return "?";
            });
            return cmd;
        }
    }
}
