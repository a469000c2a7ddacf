using System;
using System.IO;
using System.Security.Cryptography;
using ADODB;

namespace dbAccessInfo
{
    /// <summary>
    /// Registro de datos de conexión (tabla ut_DBAccessInfo de la base de datos del sistema). Para
    /// un archivo de Access, Server guarda el proveedor y UserID la ruta del archivo.
    /// </summary>
    public class cDBAccessInfo
    {
        public string ID = "";
        public string Server = "";
        public string Database = "";
        public string UserID = "";
        /// <summary>
        /// Contraseña cifrada (Rijndael de bloque de 256 bits, en Base64)
        /// </summary>
        public string pwd = "";
        public int AuthMode = 0;
        public string lastErrorDescription = "";

        /// <summary>
        /// Carga el registro con el ID dado; cnn es la conexión ADODB del sistema.
        /// </summary>
        public bool load(string id, object cnn)
        {
            try
            {
                Recordset r = run((Connection)cnn, "SELECT ID, Server, DBName, UserID, Pwd, AuthMode FROM ut_DBAccessInfo WHERE ID=?", id);
                if (r.EOF)
                {
                    lastErrorDescription = "No existe el registro de conexión " + id + ".";
                    return false;
                }
                ID = r.Fields["ID"].Value.ToString();
                Server = Convert.ToString(r.Fields["Server"].Value);
                Database = Convert.ToString(r.Fields["DBName"].Value);
                UserID = Convert.ToString(r.Fields["UserID"].Value);
                pwd = Convert.ToString(r.Fields["Pwd"].Value);
                AuthMode = Convert.ToInt32(r.Fields["AuthMode"].Value);
                return true;
            }
            catch (Exception ex)
            {
                lastErrorDescription = "Error al cargar el registro de conexión. " + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Guarda el registro: lo agrega si su ID no existe, si no lo actualiza.
        /// </summary>
        public bool save(Connection cnn)
        {
            try
            {
                if (run(cnn, "SELECT ID FROM ut_DBAccessInfo WHERE ID=?", ID).EOF)
                    run(cnn, "INSERT INTO ut_DBAccessInfo (Server, DBName, UserID, Pwd, AuthMode, ID) VALUES (?, ?, ?, ?, ?, ?)", Server, Database, UserID, pwd, AuthMode, ID);
                else
                    run(cnn, "UPDATE ut_DBAccessInfo SET Server=?, DBName=?, UserID=?, Pwd=?, AuthMode=? WHERE ID=?", Server, Database, UserID, pwd, AuthMode, ID);
                return true;
            }
            catch (Exception ex)
            {
                lastErrorDescription = "Error al guardar el registro de conexión. " + ex.Message;
                return false;
            }
        }

        public bool delete(Connection cnn)
        {
            try
            {
                object n;
                Command cmd = command(cnn, "DELETE FROM ut_DBAccessInfo WHERE ID=?", ID);
                cmd.Execute(out n, System.Reflection.Missing.Value, -1);
                if (Convert.ToInt32(n) != 1)
                {
                    lastErrorDescription = "No existe el registro de conexión " + ID + ".";
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                lastErrorDescription = "Error al borrar el registro de conexión. " + ex.Message;
                return false;
            }
        }

        private static Command command(Connection cnn, string sql, params object[] values)
        {
            Command cmd = new Command();
            cmd.ActiveConnection = cnn;
            cmd.CommandText = sql;
            cmd.CommandType = CommandTypeEnum.adCmdText;
            foreach (object v in values)
                cmd.Parameters.Append(cmd.CreateParameter("", v is int ? DataTypeEnum.adInteger : DataTypeEnum.adVarChar, ParameterDirectionEnum.adParamInput, 0, v));
            return cmd;
        }

        private static Recordset run(Connection cnn, string sql, params object[] values)
        {
            object n;
            return command(cnn, sql, values).Execute(out n, System.Reflection.Missing.Value, -1);
        }

        /// <summary>
        /// Un registro de Access guarda como servidor el proveedor OLE DB.
        /// </summary>
        public static bool esAccess(string server)
        {
            return server.IndexOf("OLEDB", StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>
        /// Cifra la contraseña como la descifra quien lee el registro (miteTia.getAccess).
        /// </summary>
        public static string encriptar(string clave)
        {
            Byte[] Key = System.Text.Encoding.UTF8.GetBytes("YOUR-ENCRYPTION-KEY");
            Byte[] IV = System.Text.Encoding.UTF8.GetBytes("YOUR-ENCRYPTION-IV");
            Array.Resize(ref Key, 32);
            Array.Resize(ref IV, 32);
            Rijndael cryp = Rijndael.Create();
            cryp.BlockSize = 256;
            MemoryStream ms = new MemoryStream();
            using (CryptoStream cs = new CryptoStream(ms, cryp.CreateEncryptor(Key, IV), CryptoStreamMode.Write))
            using (StreamWriter sw = new StreamWriter(cs))
                sw.Write(clave);
            return System.Convert.ToBase64String(ms.ToArray());
        }
    }
}
