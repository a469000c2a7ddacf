// Stand-ins for the COM objects of the host desktop program that the parts reach: its user
// manager (eUISS), its connection holder (EDOFx), its general functions (geLBN), its reader of
// inventory movements files (com_belvavo_mvi.mvi_file: the first line the reference, then one
// code|qty|cost line per item) and its accounting entries (EDOConta). The host program can't be
// had; these answer from the host database through ADODB.
using System;
using ADODB;

namespace eUISS
{
    public class UserInfo
    {
        public int Sys_PK;
        public string UserID;
        public string UserName;
    }

    /// <summary>
    /// The host's user manager: the user of the session and the permissions of that user's
    /// groups (sitem, profile, user_usergroup_ through the view qryUserProfile).
    /// </summary>
    public class UserManagment
    {
        private readonly Connection cnn;
        public UserInfo CurrentUser;

        public UserManagment(Connection cnn, string userID)
        {
            this.cnn = cnn;
            Recordset r = run("SELECT sys_pk, userid, username FROM tuser WHERE userid=?", userID);
            if (r.EOF) throw new ArgumentException("No existe el usuario " + userID + ".");
            CurrentUser = new UserInfo { Sys_PK = Convert.ToInt32(r.Fields["sys_pk"].Value), UserID = r.Fields["userid"].Value.ToString(), UserName = r.Fields["username"].Value.ToString() };
        }

        /// <summary>
        /// Whether the current user holds the permission; askAuth comes back false, since this
        /// stand-in asks nobody else for authorization.
        /// </summary>
        public bool CheckItem(string id, ref bool showUI, ref bool askAuth, string result)
        {
            askAuth = false;
            bool granted = !run("SELECT itemid FROM qryuserprofile WHERE userid=? AND itemid=?", CurrentUser.UserID, id).EOF;
            if (!granted && showUI)
                Console.WriteLine("Permiso negado a " + CurrentUser.UserID + ": " + id + (string.IsNullOrEmpty(result) ? "" : ". " + result));
            return granted;
        }

        private Recordset run(string sql, params object[] values)
        {
            Command cmd = new Command();
            cmd.ActiveConnection = cnn;
            cmd.CommandText = sql;
            foreach (object v in values)
                cmd.Parameters.Append(cmd.CreateParameter("", DataTypeEnum.adVarChar, ParameterDirectionEnum.adParamInput, 0, v));
            object n;
            return cmd.Execute(out n, System.Reflection.Missing.Value, -1);
        }
    }
}

namespace EDOFx
{
    /// <summary>
    /// Holds the host's open ADODB connection.
    /// </summary>
    public class EDO_Fx
    {
        public Connection ADOCnn;
    }
}

namespace geLBN
{
    public class lbnFunctions
    {
        private static readonly Random random = new Random();

        /// <summary>
        /// A random reference of ten letters and digits.
        /// </summary>
        public string ReferenciaAleatoria()
        {
            const string chars = "ABCDEFGHIJKLMNPQRSTUVWXYZ123456789";
            char[] r = new char[10];
            lock (random) for (int i = 0; i < r.Length; i++) r[i] = chars[random.Next(chars.Length)];
            return new string(r);
        }
    }
}

namespace com_belvavo_mvi
{
    /// <summary>
    /// One line of a movement file: a product by its code, with quantity and cost.
    /// </summary>
    public class mvi_partida
    {
        public string Codigo;
        public decimal Cantidad;
        public decimal Costo;
    }

    /// <summary>
    /// The host's movement file (MVI) that it hands to the parts to import: a reference and its
    /// lines. The stand-in reads a text file whose first line is the reference and each other line
    /// is code|quantity|cost.
    /// </summary>
    public class mvi_file
    {
        public string Referencia = "";
        public System.Collections.Generic.List<mvi_partida> Partidas = new System.Collections.Generic.List<mvi_partida>();

        public static mvi_file Cargar(string path)
        {
            mvi_file f = new mvi_file();
            string[] lines = System.IO.File.ReadAllLines(path);
            f.Referencia = lines.Length > 0 ? lines[0].Trim() : "";
            for (int i = 1; i < lines.Length; i++)
            {
                string[] p = lines[i].Split('|');
                if (p.Length < 2) continue;
                f.Partidas.Add(new mvi_partida { Codigo = p[0].Trim(), Cantidad = decimal.Parse(p[1], System.Globalization.CultureInfo.InvariantCulture),
                    Costo = p.Length > 2 ? decimal.Parse(p[2], System.Globalization.CultureInfo.InvariantCulture) : 0 });
            }
            return f;
        }
    }
}

namespace EDOConta
{
    public class CCuenta
    {
        public int Sys_PK;
    }

    /// <summary>
    /// A line of an accounting entry: an account (and its department, if any), debit and credit.
    /// </summary>
    public class CDPoliza
    {
        public CCuenta ICuenta = new CCuenta();
        public int IDepto;
        public string Concepto = "";
        public decimal Debe;
        public decimal Haber;
    }

    public class CDetallePoliza
    {
        private readonly CPoliza poliza;
        public System.Collections.Generic.List<CDPoliza> Elements = new System.Collections.Generic.List<CDPoliza>();

        internal CDetallePoliza(CPoliza poliza) { this.poliza = poliza; }

        /// <summary>
        /// Adds the line and its amounts to the entry's totals.
        /// </summary>
        public void Add(CDPoliza linea)
        {
            Elements.Add(linea);
            poliza.Debe += linea.Debe;
            poliza.Haber += linea.Haber;
        }
    }

    /// <summary>
    /// The host's accounting entry being captured: its period, totals and lines.
    /// </summary>
    public class CPoliza
    {
        public int Periodo;
        public decimal Debe;
        public decimal Haber;
        public CDetallePoliza Detalle;

        public CPoliza() { Detalle = new CDetallePoliza(this); }
    }
}
