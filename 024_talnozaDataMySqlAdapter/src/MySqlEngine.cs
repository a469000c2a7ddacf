using System;
using MySqlConnector;
using talnoza.Data.DataAccess;

namespace talnoza.Data.MySqlAdapter
{
    public class MySqlEngine : Engine
    {
        private const string engineName = "MYSQL";
        internal MySqlTransaction pcurrentTrans;
        internal MySqlConnection connection;

        /// <summary>
        /// Dado un String SQL, obtiene un MySqlCommand configurado, dentro de la transacción en curso
        /// </summary>
        internal MySqlCommand commandFactory(string sql)
        {
            MySqlCommand toReturn = new MySqlCommand();
            if (pcurrentTrans != null) toReturn.Transaction = pcurrentTrans;
            toReturn.Connection = connection;
            toReturn.CommandText = sql;
            return toReturn;
        }

        public MySqlEngine(string XMLSQLData, int SchemaVersion)
        {
            initEngine(engineName, XMLSQLData, SchemaVersion);
        }

        /// <summary>
        /// Servidor de la base de datos: "host", "host:puerto" o "host,puerto"
        /// </summary>
        public string Host { get; set; } = "localhost";

        /// <summary>
        /// Usuario para acceso a la base de datos. Propiedad requerida
        /// </summary>
        public string userName { get; set; }

        /// <summary>
        /// Password para acceso a la base de datos. Propiedad requerida
        /// </summary>
        public string PWD { get; set; }

        /// <summary>
        /// Parámetros adicionales de la cadena de conexión. Opcional
        /// </summary>
        public string StringParameters { get; set; } = "";
    }
}
