/*
 * Runs named SQL commands from the engine's SQLdictionary and returns a scalar, a DataSet, its
 * first table or an affected-row count. preparecommand looks up the text and binds the parameters;
 * each public method stops when it yields null. Errors are stored in ThisAccess.LastException, and
 * commands share the engine's connection and any open transaction through commandFactory.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MySqlConnector;
using talnoza.Data.DataAccess;

namespace talnoza.Data.MySqlAdapter
{
    public class MySqlQuery : talnoza.Data.DataAccess.Query
    {
        internal MySqlAccess ThisAccess;

        public object scalar(string idcmd, Parameters pars)
        {
            MySqlCommand cmd = preparecommand(idcmd, pars);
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
            MySqlCommand cmd = preparecommand(idcmd, pars);
            if (cmd == null) return 0;
            try
            {
                DataSet ds = new DataSet();
                new MySqlDataAdapter(cmd).Fill(ds);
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
            // Returns the first table when a DataSet came back; otherwise it passes dataset's own
            // result through.
            return ds is DataSet ? ((DataSet)ds).Tables[0] : ds;
        }

        public int execute(string idcmd, Parameters pcol)
        {
            MySqlCommand cmd = preparecommand(idcmd, pcol);
            if (cmd == null) return 0;
            try
            {
                return cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                ThisAccess.LastException.Exception = e;
                // -1 marks an error, so it cannot be confused with a statement that affected zero
                // rows.
                return -1;
            }
        }

        /// <summary>
        /// El texto del id en el diccionario; un texto se sustituye en su marca @{nombre} cuando la
        /// tiene, los demás valores van como parámetros @nombre.
        /// </summary>
        private MySqlCommand preparecommand(string idcmd, Parameters pcol)
        {
            string cmdtxt = ThisAccess.DBEngine.SQLdictionary[idcmd];
            // A null text ends preparation with a null exception, and the caller then returns
            // without running anything.
            if (cmdtxt == null)
            {
                ThisAccess.LastException.Exception = null;
                return null;
            }
            MySqlCommand cmd = ThisAccess.DBEngine.commandFactory(cmdtxt);
            foreach (KeyValuePair<string, object> p in pcol)
            {
                // A type is matched by its lowercase name. A string replaces its @{name} marker
                // when present; for example, key tbl with value orders turns @{tbl} into orders.
                // Otherwise the string is bound as a parameter. The other listed types are always
                // bound, and any other type, such as a Guid, stops preparation with null.
                switch (p.Value.GetType().Name.ToLower())
                {
                    case "string":
                        if (cmd.CommandText.Contains("@{" + p.Key + "}"))
                            cmd.CommandText = cmd.CommandText.Replace("@{" + p.Key + "}", p.Value.ToString());
                        else
                            cmd.Parameters.AddWithValue(p.Key, p.Value);
                        break;
                    case "int16": case "int32": case "int64": case "byte[]": case "boolean":
                    case "datetime": case "decimal": case "single": case "double":
                        cmd.Parameters.AddWithValue(p.Key, p.Value);
                        break;
                    default:
                        ThisAccess.LastException.Exception = null;
                        return null;
                }
            }
            return cmd;
        }
    }
}
