/*
 * Opens one live connection at construction for whichever engine it receives (SQL Server, MySQL or
 * Access) and keeps it for the object's lifetime. Every later call dispatches on the recorded
 * provider to a private builder that makes a command bound to that connection and to the open
 * transaction, if any. BeginTransaction must come before CommitTransaction, and commands issued
 * between them join the transaction. Parameters are passed by name for SQL Server and MySQL, but
 * by position for OLE DB.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using MySqlConnector;
using talnoza.Data.Commands.Runtime;
using talnoza.Data.MSAccessAdapter;
using talnoza.Data.MySqlAdapter;
using talnoza.Data.SQLSvrAdapter;

namespace talnoza.Data
{
    /// <summary>
    /// Conexión propia de un Extractor, abierta con los datos del engine que recibe (SQL Server,
    /// MySQL o Access), para leer, obtener escalares y ejecutar SQL con o sin parámetros.
    /// </summary>
    public class ProvidersFactory
    {
        /// <summary>
        /// Set once in the constructor. Only the connection field of that provider is ever
        /// assigned; the transaction fields stay null outside a BeginTransaction/CommitTransaction
        /// pair.
        /// </summary>
        private readonly ConnectionProvider provider;
        private SqlConnection sqlConnection;
        private SqlTransaction sqlTransaction;
        private MySqlConnection mySqlConnection;
        private MySqlTransaction mySqlTransaction;
        private OleDbConnection oleDbConnection;
        private OleDbTransaction oleDbTransaction;

        public ProvidersFactory(talnoza.Data.DataAccess.Engine engine)
        {
            if (engine is SQLSvrEngine)
            {
                SQLSvrEngine e = (SQLSvrEngine)engine;
                provider = ConnectionProvider.SQLSvr;
                // An empty StringParameters starts from a blank builder, and the credentials and
                // host below then overwrite whatever the parameters held for those keys.
                SqlConnectionStringBuilder b = string.IsNullOrEmpty(e.StringParameters) ? new SqlConnectionStringBuilder() : new SqlConnectionStringBuilder(e.StringParameters);
                b.IntegratedSecurity = e.WindowsAuthMode;
                b.UserID = e.userName;
                b.Password = e.PWD;
                b.DataSource = e.Host;
                sqlConnection = new SqlConnection(b.ConnectionString);
                sqlConnection.Open();
            }
            else if (engine is MySqlEngine)
            {
                MySqlEngine e = (MySqlEngine)engine;
                provider = ConnectionProvider.My_SQL;
                // Host may carry a port after ':' or ','. For example, "db:3307" gives Server "db"
                // and Port 3307, while a plain "db" keeps the builder's port. A non-numeric port
                // makes uint.Parse throw before any connection is opened.
                string[] hostport = e.Host.Split(':', ',');
                MySqlConnectionStringBuilder b = new MySqlConnectionStringBuilder(e.StringParameters ?? "");
                b.Server = hostport[0].Trim();
                if (hostport.Length > 1) b.Port = uint.Parse(hostport[1].Trim());
                b.UserID = e.userName;
                b.Password = e.PWD;
                b.SslMode = MySqlSslMode.None;
                b.AllowPublicKeyRetrieval = true;
                mySqlConnection = new MySqlConnection(b.ConnectionString);
                mySqlConnection.Open();
            }
            else if (engine is MSAccessEngine)
            {
                MSAccessEngine e = (MSAccessEngine)engine;
                provider = ConnectionProvider.Access;
                // Only the provider and the file go into the string, so the Access connection
                // takes no user or password.
                oleDbConnection = new OleDbConnection("Provider=" + e.Provider + ";Data Source=" + e.DataSource);
                oleDbConnection.Open();
            }
            else
                throw new ArgumentException("No hay proveedor para el engine " + engine.Name);
        }

        public void BeginTransaction()
        {
            // Any provider that is neither SQLSvr nor Access falls to the MySQL branch.
            if (provider == ConnectionProvider.SQLSvr) sqlTransaction = sqlConnection.BeginTransaction();
            else if (provider == ConnectionProvider.Access) oleDbTransaction = oleDbConnection.BeginTransaction();
            else mySqlTransaction = mySqlConnection.BeginTransaction();
        }

        public void CommitTransaction()
        {
            // Clearing the field after Commit makes later commands run outside any transaction.
            if (provider == ConnectionProvider.SQLSvr) { sqlTransaction.Commit(); sqlTransaction = null; }
            else if (provider == ConnectionProvider.Access) { oleDbTransaction.Commit(); oleDbTransaction = null; }
            else { mySqlTransaction.Commit(); mySqlTransaction = null; }
        }

        public IDataReader GetReader(string sql, talnoza.Data.DataAccess.Parameters parameters = null)
        {
            // SQL Server and MySQL return a reader still streaming over the open connection. For
            // Access, the whole result is first copied into a DataSet, and the reader walks its
            // first table in memory.
            if (provider == ConnectionProvider.SQLSvr) return sqlCommand(sql, parameters).ExecuteReader();
            if (provider == ConnectionProvider.Access)
            {
                DataSet ds = new DataSet();
                new OleDbDataAdapter(oleDbCommand(sql, parameters)).Fill(ds);
                return ds.Tables[0].CreateDataReader();
            }
            return mySqlCommand(sql, parameters).ExecuteReader();
        }

        public object GetScalar(string sql, talnoza.Data.DataAccess.Parameters parameters = null)
        {
            if (provider == ConnectionProvider.SQLSvr) return sqlCommand(sql, parameters).ExecuteScalar();
            if (provider == ConnectionProvider.Access) return oleDbCommand(sql, parameters).ExecuteScalar();
            return mySqlCommand(sql, parameters).ExecuteScalar();
        }

        public int Execute(string sql, talnoza.Data.DataAccess.Parameters parameters = null)
        {
            if (provider == ConnectionProvider.SQLSvr) return sqlCommand(sql, parameters).ExecuteNonQuery();
            if (provider == ConnectionProvider.Access) return oleDbCommand(sql, parameters).ExecuteNonQuery();
            return mySqlCommand(sql, parameters).ExecuteNonQuery();
        }

        private SqlCommand sqlCommand(string sql, talnoza.Data.DataAccess.Parameters parameters)
        {
            SqlCommand cmd = new SqlCommand(sql, sqlConnection);
            cmd.Transaction = sqlTransaction;
            if (parameters != null)
                foreach (KeyValuePair<string, object> p in parameters) cmd.Parameters.AddWithValue("@" + p.Key.TrimStart('@'), p.Value ?? DBNull.Value);
            return cmd;
        }

        /// <summary>
        /// OLE DB toma los parámetros por posición: cada @nombre del texto pasa a ser un ? con su valor.
        /// </summary>
        private OleDbCommand oleDbCommand(string sql, talnoza.Data.DataAccess.Parameters parameters)
        {
            OleDbCommand cmd = new OleDbCommand { Connection = oleDbConnection, Transaction = oleDbTransaction };
            // Lookup ignores case, so "@ID" in the text matches a key "id". A later duplicate key
            // overwrites the earlier value.
            Dictionary<string, object> valores = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            if (parameters != null)
                foreach (KeyValuePair<string, object> p in parameters) valores[p.Key.TrimStart('@')] = p.Value ?? DBNull.Value;
            // Each match is handled in text order, so parameters are appended in the order the
            // names appear, and a name used twice is added twice. For example, "a=@x AND b=@y OR
            // c=@x" with x=1 and y=2 becomes "a=? AND b=? OR c=?" with the values 1, 2, 1.
            cmd.CommandText = Regex.Replace(sql, @"@(\w+)", m =>
            {
                // A name with no supplied value is left in the text as written and gets no
                // parameter.
                if (!valores.ContainsKey(m.Groups[1].Value)) return m.Value;
                cmd.Parameters.AddWithValue(m.Value, valores[m.Groups[1].Value]);
                return "?";
            });
            return cmd;
        }

        private MySqlCommand mySqlCommand(string sql, talnoza.Data.DataAccess.Parameters parameters)
        {
            // mySqlTransaction may be null, in which case the command runs outside a transaction.
            MySqlCommand cmd = new MySqlCommand(sql, mySqlConnection, mySqlTransaction);
            if (parameters != null)
                foreach (KeyValuePair<string, object> p in parameters) cmd.Parameters.AddWithValue("@" + p.Key.TrimStart('@'), p.Value ?? DBNull.Value);
            return cmd;
        }
    }
}
