using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using MySqlConnector;
using talnoza.Data.Commands.Runtime;
using talnoza.Data.MySqlAdapter;
using talnoza.Data.SQLSvrAdapter;

namespace talnoza.Data
{
    /// <summary>
    /// Conexión propia de un Extractor, abierta con los datos del engine que recibe (SQL Server o
    /// MySQL), para leer, obtener escalares y ejecutar SQL con o sin parámetros.
    /// </summary>
    public class ProvidersFactory
    {
        private readonly ConnectionProvider provider;
        private SqlConnection sqlConnection;
        private SqlTransaction sqlTransaction;
        private MySqlConnection mySqlConnection;
        private MySqlTransaction mySqlTransaction;

        public ProvidersFactory(talnoza.Data.DataAccess.Engine engine)
        {
            if (engine is SQLSvrEngine)
            {
                SQLSvrEngine e = (SQLSvrEngine)engine;
                provider = ConnectionProvider.SQLSvr;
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
            else
                throw new ArgumentException("No hay proveedor para el engine " + engine.Name);
        }

        public void BeginTransaction()
        {
            if (provider == ConnectionProvider.SQLSvr) sqlTransaction = sqlConnection.BeginTransaction();
            else mySqlTransaction = mySqlConnection.BeginTransaction();
        }

        public IDataReader GetReader(string sql, talnoza.Data.DataAccess.Parameters parameters = null)
        {
            if (provider == ConnectionProvider.SQLSvr) return sqlCommand(sql, parameters).ExecuteReader();
            return mySqlCommand(sql, parameters).ExecuteReader();
        }

        public object GetScalar(string sql, talnoza.Data.DataAccess.Parameters parameters = null)
        {
            if (provider == ConnectionProvider.SQLSvr) return sqlCommand(sql, parameters).ExecuteScalar();
            return mySqlCommand(sql, parameters).ExecuteScalar();
        }

        public int Execute(string sql, talnoza.Data.DataAccess.Parameters parameters = null)
        {
            if (provider == ConnectionProvider.SQLSvr) return sqlCommand(sql, parameters).ExecuteNonQuery();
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

        private MySqlCommand mySqlCommand(string sql, talnoza.Data.DataAccess.Parameters parameters)
        {
            MySqlCommand cmd = new MySqlCommand(sql, mySqlConnection, mySqlTransaction);
            if (parameters != null)
                foreach (KeyValuePair<string, object> p in parameters) cmd.Parameters.AddWithValue("@" + p.Key.TrimStart('@'), p.Value ?? DBNull.Value);
            return cmd;
        }
    }
}
