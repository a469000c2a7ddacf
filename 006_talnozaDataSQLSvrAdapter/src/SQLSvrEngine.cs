using System;
using System.Data.SqlClient;
using talnoza.Data.DataAccess;

namespace talnoza.Data.SQLSvrAdapter
{
    /// <summary>
    /// Holds the connection settings plus the live connection and transaction that the adapter
    /// objects share.
    /// </summary>
    public class SQLSvrEngine : Engine
    {
        private const string engineName = "SQL_SERVER";
        private string puserName;
        private string pPWD;
        internal SqlTransaction pcurrentTrans;
        internal SqlConnection connection;

        internal SqlConnection ADONetConnection { get { return connection; } }

        /// <summary>
        /// Obtiene un nuevo SqlCommand ya configurado
        /// </summary>
        internal SqlCommand commandFactory()
        {
            // Empty text means the caller sets CommandText later.
            return commandFactory("");
        }

        /// <summary>
        /// Dado un String SQL, obtiene un SqlCommand configurado
        /// </summary>
        internal SqlCommand commandFactory(string sql)
        {
            SqlCommand toReturn = new SqlCommand();
            // Commands join the current transaction when one is set, because SqlClient rejects
            // commands without it on a connection with a pending transaction.
            if (pcurrentTrans != null) toReturn.Transaction = pcurrentTrans;
            toReturn.Connection = connection;
            toReturn.CommandText = sql;
            return toReturn;
        }

        /// <summary>
        /// Used as DataSource by connect; defaults to a server on the local machine.
        /// </summary>
        private string pHost = "localhost";
        private string pStringParameters = "";
        private Boolean pWindowsAuthMode = false;

        public SQLSvrEngine(
                string XMLSQLData,
                int SchemaVersion)
        {

            // Always registers under the fixed engine name with the supplied XML definition and
            // schema version.
            initEngine(engineName, XMLSQLData, SchemaVersion);
        }//constructor


        #region propiedades
        /// <summary>
        /// Servidor de la base de datos al que vamos a acceder
        /// </summary>
        public string Host
        {
            get { return pHost; }
            set { pHost = value; }
        }//Host

        /// <summary>
        /// Usuario para acceso a la base de datos. Propiedad requerida
        /// </summary>
        public string userName
        {
            get { return puserName; }
            set { puserName = value; }
        }//user

        /// <summary>
        /// Password para acceso a la base de datos. Propiedad requerida
        /// </summary>
        public string PWD
        {
            get { return pPWD; }
            set { pPWD = value; }
        }//pwd

        /// <summary>
        /// Parámetros adicionales de la cadena de conexión. Opcional
        /// </summary>
        public string StringParameters
        {
            get { return pStringParameters; }
            set { pStringParameters = value; }
        }//StringParameters

        /// <summary>
        /// When true, connect turns on integrated security, yet userName and PWD are still written
        /// into the connection string.
        /// </summary>
        public Boolean WindowsAuthMode
        {
            get { return pWindowsAuthMode; }
            set { pWindowsAuthMode = value; }
        }//WindowsAuthMode
        #endregion


    }//SQLSvrEngine
}
