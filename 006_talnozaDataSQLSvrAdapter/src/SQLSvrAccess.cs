/*
 * Connects to SQL Server through an engine object, then checks application users against the tuser
 * table and records each login as a row in sys_session. connect must run first: it builds the
 * connection string from the engine's settings, opens the connection and keeps the engine, whose
 * connection every later query uses. logIn stores a Session holding a fresh token, and logOut and
 * ping find the sys_session row by that token. Failures return false and leave the caught
 * exception, or sometimes null, in one shared AccessException.
 */
using System;
using talnoza.Data.DataAccess;
using System.Data.SqlClient;
using System.Data;
using System.Security.Cryptography;

namespace talnoza.Data.SQLSvrAdapter
{
    public class SQLSvrAccess : Access
    {
        public SQLSvrEngine DBEngine { get { return pEngine; } }
        public AccessException LastException { get { return pLastException; } }

        /// <summary>
        /// Set by connect; disconnect, logIn, setDB and getReader use its connection, so calling
        /// them before connect throws a NullReferenceException.
        /// </summary>
        private SQLSvrEngine pEngine = null;
        /// <summary>
        /// Created once and reused, so each failure overwrites Exception and only the most recent
        /// error is kept.
        /// </summary>
        private AccessException pLastException = null;
        /// <summary>
        /// Non-null only between a successful logIn and the next connect, disconnect, logIn or
        /// logOut.
        /// </summary>
        private Session pSession = null;

        public SQLSvrAccess()
        {
            pLastException = new AccessException();
        }

        public Session Session { get { return pSession; } }


        public bool connect(object engine)
        {
            pSession = null;
            pEngine = (SQLSvrEngine)engine;
            pEngine.connection = new SqlConnection();
            SqlConnectionStringBuilder toCreate;

            // A null or empty StringParameters gives an empty builder; otherwise those extra
            // parameters are parsed first and the four assignments below override any of the same
            // keys. A malformed string throws here, outside the try.
            if (pEngine.StringParameters == "" || pEngine.StringParameters == null)
                toCreate = new SqlConnectionStringBuilder();
            else
                toCreate = new SqlConnectionStringBuilder(pEngine.StringParameters);

            toCreate.IntegratedSecurity = pEngine.WindowsAuthMode;
            toCreate.UserID = pEngine.userName;
            toCreate.Password = pEngine.PWD;
            toCreate.DataSource = pEngine.Host;

            pEngine.connection.ConnectionString = toCreate.ConnectionString;

            try
            {
                // Only errors from opening are caught and turned into false.
                pEngine.connection.Open();
            }catch(Exception e)
            {
                pLastException.Exception = e;
                return false;
            }
            return true;
        }//connect

        public bool disconnect()
        {
            // Only the local session is dropped; the sys_session row is not marked deleted, so
            // logOut must run first to end it on the server.
            pSession = null;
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

        public bool logIn(String userid, String password, String ip)
        {
            int userkey = 0;
            SqlCommand newCommand = new SqlCommand();
            // A GUID without hyphens is exactly 32 hex characters, so Substring keeps all of it.
            String token = Guid.NewGuid().ToString().Replace("-", "").ToLower().Substring(0, 32);
            pSession = null;
            
            // Each single quote becomes three before hashing, so a password "a'b" is hashed as
            // "a'''b" and the stored hash must match that text.
            password = password.Replace("'", "'''");

            // The user id is compared in lower case on both sides, and the stored hash column is
            // lowered so upper-case hex still matches.
            SqlDataReader reader = getReader("SELECT sys_pk FROM tuser WHERE LOWER(userid)=@userid"
                                                + " AND LOWER(pwdmd5)=@pwdmd5",
                                                new SqlParameter("@userid", userid.ToLower()),
                                                new SqlParameter("@pwdmd5", hashMD5(password).ToLower()));
            
            // Null means the query threw; its exception is in LastException.
            if (reader == null)return false;
            
            if( reader.HasRows == false )
            {
                reader.Close();
                return false;
            }//no existe

            // Only the first row is read, so if several users match, the first sys_pk returned is
            // used.
            reader.Read();
            userkey = reader.GetInt32(0);
            reader.Close();

            newCommand.Connection = pEngine.connection;
            // Every live session of this user is marked deleted before the new one is inserted,
            // which makes earlier tokens fail in ping and logOut.
            newCommand.CommandText = "UPDATE sys_session SET sys_deleted=1 "
                + "WHERE iuser=" + userkey.ToString()
                + " AND ISNULL(sys_deleted,0)=0";
            try
            {
                newCommand.ExecuteNonQuery();
            }catch (Exception)
            {
                pLastException.Exception = null;
                return false;
            }//error

            // The same command object is reused; the batch inserts the row and returns its
            // SCOPE_IDENTITY, which becomes TokenKey, and a null or a value below 1 counts as
            // failure.
            newCommand.CommandText = "INSERT INTO sys_session (sys_guid,sys_dtcreated,sys_timestamp,sys_recver,iuser,clientinfo) \r\n"
                + "                                VALUES(@token,GETDATE(),GETDATE(),0," + userkey.ToString() +",@clientinfo); SELECT SCOPE_IDENTITY()";
            newCommand.Parameters.AddWithValue("@token", token);
            newCommand.Parameters.AddWithValue("@clientinfo", ip);
            
            try
            {
                object result = newCommand.ExecuteScalar();
                if (result == null)
                {
                    pLastException.Exception = null;
                    return false;
                }
                if( Convert.ToInt32(result)<1)
                {
                    pLastException.Exception = null;
                    return false;
                }

                pSession = new Session();
                
                pSession.Close = false;
                pSession.LogIn = DateTime.Now;
                pSession.Token = token;
                pSession.TokenKey = Convert.ToInt32(result);
                pSession.LastPing = pSession.LogIn;
                
                
                return true;
            }catch (Exception)
            {
                pLastException.Exception = null;
                return false;
            }//error

        }//login
        private String hashMD5(String v)
        {
            MD5CryptoServiceProvider x = new System.Security.Cryptography.MD5CryptoServiceProvider();
            // Encoding.Default depends on the machine's settings, so non-ASCII passwords can give
            // different bytes elsewhere; BitConverter yields pairs like "AB-CD-...", which become
            // "abcd..." after removing hyphens and lowering.
            return BitConverter.ToString(x.ComputeHash(System.Text.Encoding.Default.GetBytes(v))).Replace("-", "").ToLower();


        }//funcion
        
        
        /// <summary>
        /// The reader stays open on the shared connection, and the caller must Close it before
        /// running another command, as logIn does.
        /// </summary>
        private SqlDataReader getReader(String sql, params SqlParameter[] parameters)
        {
            SqlDataReader toReturn;
            SqlCommand newCommand = new SqlCommand();
            newCommand.Connection = pEngine.connection;
            newCommand.CommandText = sql;
            newCommand.Parameters.AddRange(parameters);

            try
            {
                toReturn = newCommand.ExecuteReader();
            }
            catch (Exception e)
            {
                pLastException.Exception = e;
                return null;
            }//error

            return toReturn;

        }//get reader

        public bool logOut()
        {
            SqlCommand newCommand;

            if (pSession == null)
            {
                pLastException.Exception = null;
                return false;
            }
            // Only a row that is not already deleted matches, so a second logOut for the same
            // token affects no rows.
            newCommand = new SqlCommand("UPDATE sys_session SET sys_deleted=1 "
                                                + "WHERE sys_guid=@token"
                                                + " AND ISNULL(sys_deleted,0)=0"
                                             , pEngine.connection);
            newCommand.Parameters.AddWithValue("@token", pSession.Token);
            // Cleared before executing, so after any failure the local session is gone even if the
            // server row stays live.
            pSession = null;
            try
            {
                // Zero rows means the row was already deleted, for instance by a later logIn of
                // the same user.
                if (newCommand.ExecuteNonQuery() < 1)
                {
                    pLastException.Exception = null;
                    return false;
                }
            }
            catch (Exception)
            {
                pLastException.Exception = null;
                return false;
            }//error
            return true;
        }//logOut


        public bool ping()
        {
            SqlCommand newCommand;

            if (pSession == null)
            {
                pLastException.Exception = null;
                return false;
            }
            // Refreshes sys_timestamp of the live row; zero rows means the session was ended
            // elsewhere and is reported as failure.
            newCommand = new SqlCommand("UPDATE sys_session SET sys_timestamp=GETDATE() "
                                                +"WHERE sys_guid=@token"
                                                +" AND ISNULL(sys_deleted,0)=0"
                                             , pEngine.connection);
            newCommand.Parameters.AddWithValue("@token", pSession.Token);
            try
            {
                if (newCommand.ExecuteNonQuery() < 1)
                {
                    pLastException.Exception = null;
                    return false;
                }
            }
            catch (Exception)
            {
                pLastException.Exception = null;
                return false;
            }//error
            // Updated only after the server confirmed the row was touched.
            pSession.LastPing = DateTime.Now;
            return true;

        }//ping


        public bool setDB(String name)
        {
            try {
                // ChangeDatabase needs an open connection, so this only succeeds after connect
                // opened it.
                pEngine.connection.ChangeDatabase(name);
            }
            catch(Exception e)
            {
                LastException.Exception = e;
                return false;
            }
            return true;
        }//setDB

        #region Metodos del Factory Method
        /// <summary>
        /// Each call returns a new helper whose ThisAccess points back here, so it shares this
        /// instance's engine, connection and session.
        /// </summary>
        public object getDataDefinition()
        {
            SQLSvrDefinition toReturn = new SQLSvrDefinition();
            toReturn.ThisAccess = this;
            return toReturn;
        }

        public object getDataManipulation()
        {
            SQLSvrManipulation toReturn = new SQLSvrManipulation();
            toReturn.ThisAccess = this;
            return toReturn;
        }

        public object getDataQuery()
        {
            SQLSvrQuery toReturn = new SQLSvrQuery();
            toReturn.ThisAccess = this;
            return toReturn;
        }

        /// <summary>
        /// Null until connect has set the engine.
        /// </summary>
        public sqlDictionary SQLDictionary { get { return DBEngine == null?null:DBEngine.SQLdictionary; } }
        #endregion Metodos del Factory Method
    }
}
