using System;
using System.Data.OleDb;
using talnoza.Data.DataAccess;

namespace talnoza.Data.MSAccessAdapter
{
    public class MSAccessEngine : Engine
    {
        private const string engineName = "MS_ACCESS";
        internal OleDbTransaction pcurrentTrans;
        internal OleDbConnection connection;

        /// <summary>
        /// Dado un String SQL, obtiene un OleDbCommand configurado, dentro de la transacción en curso
        /// </summary>
        internal OleDbCommand commandFactory(string sql)
        {
            OleDbCommand toReturn = new OleDbCommand();
            if (pcurrentTrans != null) toReturn.Transaction = pcurrentTrans;
            toReturn.Connection = connection;
            toReturn.CommandText = sql;
            return toReturn;
        }

        public MSAccessEngine(string XMLSQLData, int SchemaVersion)
        {
            initEngine(engineName, XMLSQLData, SchemaVersion);
        }

        /// <summary>
        /// Proveedor OLE DB del motor de Access
        /// </summary>
        public string Provider { get; set; } = "Microsoft.ACE.OLEDB.12.0";

        /// <summary>
        /// Archivo de la base de datos
        /// </summary>
        public string DataSource { get; set; }
    }
}
