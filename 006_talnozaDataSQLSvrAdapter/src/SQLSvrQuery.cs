/*
 * Runs SQL statements looked up by key in ThisAccess.DBEngine.SQLdictionary, binding the caller's
 * values first. Every public method goes through preparecommand, which returns null when the
 * lookup yields no text or a value has an unhandled type; the callers then return 0. An exception
 * during execution is stored in ThisAccess.LastException and yields null, or -1 from execute.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data;

using talnoza.Data.DataAccess;

namespace talnoza.Data.SQLSvrAdapter
{
    public class SQLSvrQuery : talnoza.Data.DataAccess.Query
    {
        /// <summary>
        /// Copied onto every prepared command; the default 0 means SqlCommand waits without a time
        /// limit.
        /// </summary>
        private int pCommandTimeout = 0;
        public int CommandTimeout {get { return pCommandTimeout; }set { pCommandTimeout = value; } }

        internal SQLSvrAccess ThisAccess;

        /// <summary>
        /// Returns the first column of the first row, or null when the query throws.
        /// </summary>
        public object scalar(string idcmd, Parameters pars)
        {
            SqlCommand cmd=preparecommand(idcmd,pars);
            if (cmd == null) return 0;
            
            try
            {
                return cmd.ExecuteScalar();
            }
            catch(Exception e)
            {
                ThisAccess.LastException.Exception = e;
                return null;
            }
        }

        /// <summary>
        /// Returns an open SqlDataReader typed as object; the caller must read it and close it.
        /// </summary>
        public object rowset(string idcmd, Parameters pars)
        {
            SqlCommand cmd = preparecommand(idcmd, pars);
            if (cmd == null) return 0;

            try
            {
                return cmd.ExecuteReader();
            }
            catch(Exception e)
            {
                ThisAccess.LastException.Exception=e;
                return null;
            }
        }

        /// <summary>
        /// Buffers every result set of the command into a new DataSet.
        /// </summary>
        public object dataset(string idcmd, Parameters pars)
        {
            SqlCommand cmd = preparecommand(idcmd, pars);
            if (cmd == null) return 0;

            try
            {
                SqlDataAdapter ad = new SqlDataAdapter(cmd);
                DataSet ds = new DataSet();
                ad.Fill(ds);
                ad = null;
                cmd = null;
                return ds;
                
            }
            catch(Exception e)
            {
                ThisAccess.LastException.Exception=e;
                return null;
            }
        }

        /// <summary>
        /// Fills a DataSet and returns only its first table; a command that yields no result set
        /// makes Tables[0] throw, which is caught and gives null.
        /// </summary>
        public object datatable(string idcmd, Parameters pars)
        {
            SqlCommand cmd = preparecommand(idcmd, pars);
            if (cmd == null) return 0;

            try
            {
                SqlDataAdapter ad = new SqlDataAdapter(cmd);
                DataSet ds = new DataSet();
                ad.Fill(ds);
                ad = null;
                cmd = null;
                return ds.Tables[0];

            }
            catch (Exception e)
            {
                ThisAccess.LastException.Exception = e;
                return null;
            }
        }

        /// <summary>
        /// Returns the count from ExecuteNonQuery, 0 when the command cannot be prepared, and -1
        /// after an exception.
        /// </summary>
        public int execute(string idcmd, Parameters pcol)
        {
            SqlCommand cmd = preparecommand(idcmd, pcol);
            if (cmd == null) return 0;
            

            try
            {
                return cmd.ExecuteNonQuery();
            }
            catch(Exception e)
            {
                ThisAccess.LastException.Exception = e;
                return -1;
            }
        }

        /// <summary>
        /// Looks up the statement text, applies the timeout, and binds each entry of pcol according
        /// to the runtime type of its value.
        /// </summary>
        private SqlCommand preparecommand(string idcmd, Parameters pcol)
        {
            
            
            string cmdtxt=ThisAccess.DBEngine.SQLdictionary[idcmd];
            if (cmdtxt ==null)
            {
                // LastException is set to null, so a null command comes with no stored exception.
                ThisAccess.LastException.Exception = null;
                return null;
            }

            SqlCommand cmd = ThisAccess.DBEngine.commandFactory(cmdtxt);

            cmd.CommandTimeout = CommandTimeout;

            if (pcol.count > 0)
            {
                foreach (KeyValuePair<string, object> p in pcol)
                {
                    // Type names come from Type.Name, lowercased, so an Int32 value matches int32
                    // and a byte array matches byte[]. A null value has no type, so GetType throws
                    // here.
                    switch (p.Value.GetType().Name.ToLower()  )
                    {
                        case "string":
                            // A key written as @{key} in the text is replaced by the raw string:
                            // with key tbl and value orders, SELECT * FROM @{tbl} becomes SELECT *
                            // FROM orders. Otherwise the value binds as a VarChar parameter sized
                            // to its length.
                            if (cmd.CommandText.Contains("@{" + p.Key + "}"))
                            {
                                string s = p.Value.ToString();
                                cmd.CommandText =cmd.CommandText.Replace("@{"+ p.Key+"}",s);
                            }
                            else
                                cmd.Parameters.Add(p.Key, System.Data.SqlDbType.VarChar, p.Value.ToString().Length).Value = (string)p.Value;
                            
                            break;
                        case "short":
                       case "int16":
                            cmd.Parameters.Add(p.Key, System.Data.SqlDbType.SmallInt).Value=(short)p.Value;
                            break;
                        case "int":
                        case "int32":
                            cmd.Parameters.Add(p.Key, System.Data.SqlDbType.Int).Value =(int) p.Value;
                            break;
                        case "long":
                        case "int64":
                            cmd.Parameters.Add(p.Key, System.Data.SqlDbType.BigInt).Value =(long) p.Value;
                            break;
                        case "byte":
                        case "byte[]":
                            // A single byte also reaches this case but adds no parameter, since
                            // only arrays pass the check.
                            if (p.Value.GetType().IsArray)
                            {
                                cmd.Parameters.Add(p.Key, SqlDbType.VarBinary, ((byte[])p.Value).Length).Value = (byte[])p.Value;
                            }
                            break;
                        case "bool":
                        case "boolean":
                            cmd.Parameters.Add(p.Key, SqlDbType.Bit).Value = (bool)p.Value;
                            break;
                        case "datetime":
                            cmd.Parameters.Add(p.Key, SqlDbType.DateTime).Value = (DateTime)p.Value;
                            break;
                        case "decimal":
                            cmd.Parameters.Add(p.Key, System.Data.SqlDbType.Decimal).Value = (decimal)p.Value;
                            break;
                        case "float":
                        case "single":
                            cmd.Parameters.Add(p.Key, System.Data.SqlDbType.Float).Value = (float)p.Value;
                            break;
                        case "double":
                            cmd.Parameters.Add(p.Key, System.Data.SqlDbType.Float).Value = (double)p.Value;
                            break;
                        // Any other type, such as a Guid, stops preparation and returns a null
                        // command.
                        default:
                            ThisAccess.LastException.Exception = null;
                            return null;


                    }
                }
            }

            return cmd;
        }

    }
}
