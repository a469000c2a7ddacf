/*
 * Opens and holds the MySQL connection of a MySqlEngine and hands out definition, manipulation and
 * query objects bound to this access. connect must run first: it stores the engine that
 * disconnect, setDB and the products of the factory methods reach through DBEngine. Failures
 * return false and store the exception in the single LastException object, which each later
 * failure overwrites.
 */
using System;
using MySqlConnector;
using talnoza.Data.DataAccess;

namespace talnoza.Data.MySqlAdapter
{
    public class MySqlAccess : Access
    {
        public MySqlEngine DBEngine { get { return pEngine; } }
        public AccessException LastException { get { return pLastException; } }

        private MySqlEngine pEngine = null;
        private AccessException pLastException = new AccessException();

        public bool connect(object engine)
        {
            pEngine = (MySqlEngine)engine;
            // For example, a host of "db1:3307" or "db1,3307" gives server db1 and port 3307,
            // while "db1" leaves the port as set by StringParameters or the default. A port that
            // is not a number makes uint.Parse throw outside the try.
            string[] hostport = pEngine.Host.Split(':', ',');
            // Extra connection settings come from StringParameters; the properties set below
            // replace any matching ones from it.
            MySqlConnectionStringBuilder toCreate = new MySqlConnectionStringBuilder(pEngine.StringParameters ?? "");
            toCreate.Server = hostport[0].Trim();
            if (hostport.Length > 1) toCreate.Port = uint.Parse(hostport[1].Trim());
            toCreate.UserID = pEngine.userName;
            toCreate.Password = pEngine.PWD;
            toCreate.SslMode = MySqlSslMode.None;
            toCreate.AllowPublicKeyRetrieval = true;
            toCreate.GuidFormat = MySqlGuidFormat.None;
            toCreate.Pooling = false;
            // The connection is stored on the engine before Open, so it stays there even when Open
            // fails.
            pEngine.connection = new MySqlConnection(toCreate.ConnectionString);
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
                pEngine.connection.Close();
            }
            catch (Exception e)
            {
                pLastException.Exception = e;
                return false;
            }
            return true;
        }//disconnect

        public bool setDB(string name)
        {
            try
            {
                pEngine.connection.ChangeDatabase(name);
            }
            catch (Exception e)
            {
                pLastException.Exception = e;
                return false;
            }
            return true;
        }//setDB

        #region Metodos del Factory Method
        public object getDataDefinition()
        {
            MySqlDefinition toReturn = new MySqlDefinition();
            // Every product gets this access, so all of them share its engine and its
            // LastException.
            toReturn.ThisAccess = this;
            return toReturn;
        }

        public object getDataManipulation()
        {
            MySqlManipulation toReturn = new MySqlManipulation();
            toReturn.ThisAccess = this;
            return toReturn;
        }

        public object getDataQuery()
        {
            MySqlQuery toReturn = new MySqlQuery();
            toReturn.ThisAccess = this;
            return toReturn;
        }
        #endregion Metodos del Factory Method
    }
}
