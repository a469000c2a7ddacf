/*
 * Opens a database connection through the talnoza data-access layer, using connection settings
 * loaded from the GECNX01 record and an engine chosen by the motor code (1, 2 or 3). connect reads
 * those settings, builds the matching engine from the XML file's text, decrypts the stored
 * password where one is used, then connects and selects the database. The Access object is
 * published through the access property only after both steps succeed, and Disconect closes it.
 * Failures are reported by returning false, with the reason in LastErrorDescription.
 */
using System;
using System.Text;
using System.IO;
using System.Security.Cryptography;
using talnoza;
using dbAccessInfo;
using talnoza.Data.SQLSvrAdapter;
using talnoza.Data.MySqlAdapter;
using talnoza.Data.MSAccessAdapter;

namespace miteTia
{
    public class getAccess
    {
        /// <summary>
        /// Holds the message from the most recent failure; a later successful call does not clear
        /// it.
        /// </summary>
        public string LastErrorDescription = "";

        /// <summary>
        /// Set only by a fully successful connect, so it stays null until then.
        /// </summary>
        talnoza.Data.DataAccess.Access acc = null;
        bool msaccess = false;

        /// <summary>
        /// Decodes Base64 ciphertext, decrypts it with Rijndael and the given key and IV, and reads
        /// the plaintext back as text through a StreamReader.
        /// </summary>
        private string desencriptarstring(string clavecifrada, byte[] key, byte[] iv)
        {
            Rijndael cryp = Rijndael.Create();
            // With a 256-bit block, Rijndael needs a 32-byte IV, which is why desencriptar sizes
            // the IV to 32.
            cryp.BlockSize = 256;
            Byte[] BufferCifrado = System.Convert.FromBase64String(clavecifrada);
            Byte[] BufferDescifrado = new byte[BufferCifrado.Length];
            MemoryStream ms = new MemoryStream(BufferCifrado);
            CryptoStream cs = new CryptoStream(ms, cryp.CreateDecryptor(key, iv), CryptoStreamMode.Read);
            StreamReader sr = new StreamReader(cs);
            return sr.ReadToEnd();
        }
        /// <summary>
        /// Builds the key and IV from the UTF-8 bytes of fixed strings, then decrypts clave with
        /// them.
        /// </summary>
        private string desencriptar(string clave)
        {
            Byte[] Key = System.Text.Encoding.UTF8.GetBytes("YOUR-ENCRYPTION-KEY");
            Byte[] IV = System.Text.Encoding.UTF8.GetBytes("YOUR-ENCRYPTION-IV");
            // Array.Resize pads shorter arrays with zero bytes and cuts longer ones, so both
            // arrays end up exactly 32 bytes.
            Array.Resize(ref Key, 32);
            Array.Resize(ref IV, 32);
            return desencriptarstring(clave, Key, IV);
        }
        public bool connect(Object oADODBCCnn, string xmlSQL, int motor)
        {
            // This local shadows the field, so a failed attempt never replaces the field's value.
            talnoza.Data.DataAccess.Access acc = null;
            try
            {
                cDBAccessInfo v = new cDBAccessInfo();
                bool r = true;
                // Loads server, user, encrypted password, auth mode and database name for the
                // GECNX01 record through the given ADODB connection.
                r = v.load("GECNX01", oADODBCCnn);
                if (!r)
                {
                    LastErrorDescription = "Error al cargar datos de conexión del registro GECNX01. " + v.lastErrorDescription;
                    return false;
                }

                object oDriver = null;
                // Any motor other than 1, 2 or 3 leaves acc null, so acc.connect throws and the
                // catch below reports the error.
                switch (motor)
                {
                    case 1:
                        acc = new SQLSvrAccess(); //SQLSvrAccess
                        SQLSvrEngine sqlsvrengine = new SQLSvrEngine(System.IO.File.ReadAllText(xmlSQL), 1);
                        sqlsvrengine.Host = v.Server;
                        // An AuthMode of 1 selects Windows authentication. Any other value uses
                        // the user name and password.
                        sqlsvrengine.WindowsAuthMode = (v.AuthMode == 1 ? true : false);
                        sqlsvrengine.userName = v.UserID;
                        sqlsvrengine.PWD = desencriptar(v.pwd);
                        oDriver = sqlsvrengine;
                        break;
                    case 2:
                        acc = new MySqlAccess(); //MySqlAccess
                        MySqlEngine mysqlengine = new MySqlEngine(System.IO.File.ReadAllText(xmlSQL), 1);
                        mysqlengine.Host = v.Server;
                        mysqlengine.userName = v.UserID;
                        mysqlengine.PWD = desencriptar(v.pwd);
                        oDriver = mysqlengine;
                        break;
                    case 3:
                        acc = new MSAccessAccess();
                        MSAccessEngine msaccessengine = new MSAccessEngine(System.IO.File.ReadAllText(xmlSQL), 1);
                        // For Access, the Server field holds the provider and the UserID field
                        // holds the data source, and no password is decrypted.
                        msaccessengine.Provider = v.Server;
                        msaccessengine.DataSource = v.UserID;
                        oDriver = msaccessengine;
                        msaccess = true;
                        break;
                }

                // Both branches connect and then select v.Database. They differ only in their
                // error texts.
                if (msaccess)
                {
                    r = acc.connect(oDriver);
                    if (r)
                    {
                        r = acc.setDB(v.Database);
                        if (r)
                        {
                            // Publishes the connection only after both connect and setDB succeed.
                            this.acc = acc;
                            return true;
                        }
                        else
                        {
                            setLastErrorDescription("Error al conectar con base de datos de access." + acc.LastException.Exception);
                            return false;
                        }
                    }
                    else
                    {
                        setLastErrorDescription("Error al conectar con servidor de access." + acc.LastException.Exception);
                        return false;
                    }
                }
                else {
                    r = acc.connect(oDriver);
                    if (r)
                    {
                        r = acc.setDB(v.Database);
                        if (r)
                        {
                            this.acc = acc;
                            return true;
                        }
                        else
                        {
                            setLastErrorDescription("Error al conectar con base de datos." + acc.LastException.Exception);
                            return false;
                        }
                    }
                    else
                    {
                        setLastErrorDescription("Error al conectar con servidor." + acc.LastException.Exception);
                        return false;
                    }                
                }
            }
            catch (Exception ex)
            {
                setLastErrorDescription("Error al conectar con servidor." + ex.Message);
                return false;
            }
        }
        public void setLastErrorDescription(string sterror)
        {
            LastErrorDescription = sterror;
        }
        public talnoza.Data.DataAccess.Access access { get { return acc; } }
        /// <summary>
        /// Closes the connection and ignores any exception, including the one raised when connect
        /// never succeeded and acc is still null.
        /// </summary>
        public void Disconect()
        {
            try
            {
                acc.disconnect();
            }
            catch (Exception) { }
        }
    }
}
