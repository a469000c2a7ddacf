/*
 * Opens and closes an OLE DB connection to an Access file described by an MSAccessEngine. It also
 * hands out definition, manipulation and query objects bound to itself. connect must run first: it
 * stores the engine and builds its connection from Provider and DataSource, which the other
 * members rely on. Failures are reported through LastException and a false result.
 */
using System;
using System.Data.OleDb;
using talnoza.Data.DataAccess;

namespace talnoza.Data.MSAccessAdapter
{
    public class MSAccessAccess : Access
    {
        public MSAccessEngine DBEngine { get { return pEngine; } }
        public AccessException LastException { get { return pLastException; } }

        private MSAccessEngine pEngine = null;
        private AccessException pLastException = new AccessException();

        public bool connect(object engine)
        {
            pEngine = (MSAccessEngine)engine;
            // The connection object is stored on the engine, whose commandFactory then uses it for
            // every command.
            pEngine.connection = new OleDbConnection("Provider=" + pEngine.Provider + ";Data Source=" + pEngine.DataSource);
            try
            {
                pEngine.connection.Open();
            }
            catch (Exception e)
            {
                pLastException.Exception = e;
                return false;
            }
            return true;
        }//connect

        public bool disconnect()
        {
            try
            {
                // Needs a prior connect, since pEngine is only assigned there.
                pEngine.connection.Close();
            }
            catch (Exception e)
            {
                pLastException.Exception = e;
                return false;
            }
            return true;
        }//disconnect

        /// <summary>
        /// El archivo de Access es la base de datos: no hay otra que elegir
        /// </summary>
        public bool setDB(string name)
        {
            // It only checks that a connection object exists, not that it is open.
            return pEngine != null && pEngine.connection != null;
        }//setDB

        #region Metodos del Factory Method
        /// <summary>
        /// Each call returns a new object that shares this access, and with it the engine and
        /// LastException.
        /// </summary>
        public object getDataDefinition()
        {
            MSAccessDefinition toReturn = new MSAccessDefinition();
            toReturn.ThisAccess = this;
            return toReturn;
        }

        public object getDataManipulation()
        {
            MSAccessManipulation toReturn = new MSAccessManipulation();
            toReturn.ThisAccess = this;
            return toReturn;
        }

        public object getDataQuery()
        {
            MSAccessQuery toReturn = new MSAccessQuery();
            toReturn.ThisAccess = this;
            return toReturn;
        }
        #endregion Metodos del Factory Method
    }
}
