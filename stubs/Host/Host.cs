// Stand-in for the host desktop program that loads the parts as COM objects and calls each
// part's cMain. It can't be had, so this console program does its plain part: it builds the
// database from the parts' own schema code and host.sql, opens the ADODB connection, gets the
// Access through 007, builds the Drivers and the host's objects, and runs one job of a part.
using System;
using System.Collections.Generic;
using System.IO;
using talnoza.Data.DataAccess;
using talnoza.Data.DataModel;
using talnoza.Data.SQLSvrAdapter;

namespace Host
{
    public class HostProgram
    {
        public static string Env(string name, string def) { return Environment.GetEnvironmentVariable(name) ?? def; }
        public static string DbHost { get { return Env("ENT_DB_HOST", "127.0.0.1"); } }
        public static string DbPort { get { return Env("ENT_DB_PORT", "3306"); } }
        public static string DbUser { get { return Env("ENT_DB_USER", "ent"); } }
        public static string DbPassword { get { return Env("ENT_DB_PASSWORD", "ent"); } }

        public readonly string Database;
        public string LastError = "";
        public ADODB.Connection Cnn;
        public Access Access;
        public talnoza.Applications.acFlujoDocumentos.Data.AccessDriver.Driver FlujoDriver;
        public eUISS.UserManagment UM;
        public EDOFx.EDO_Fx EDO;
        public blFlujoDocumentos.cMain FlujoBL;
        public ProcesosCompras.cMain Compras;
        public uiFlujoDocumentos.cMain Flujo;
        public talnoza.Applications.Contrarrecibos.UInterface.cMain Recibos;
        public talnoza.Application.UserIntefaces.uiCCgestionPoliza.cMain Polizas;

        public HostProgram(string database) { Database = database; }

        /// <summary>
        /// The folder that holds sql/sqlDictionary.xml, where the program runs.
        /// </summary>
        public static string Root()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (dir != null && !File.Exists(Path.Combine(dir, "sql", "sqlDictionary.xml"))) dir = Path.GetDirectoryName(dir);
            if (dir == null) throw new FileNotFoundException("No se encontró sql/sqlDictionary.xml.");
            return dir;
        }

        public static string DictionaryPath { get { return Path.Combine(Root(), "sql", "sqlDictionary.xml"); } }

        /// <summary>
        /// Makes the database when it is missing and every table and column the parts' entities
        /// define, then runs host.sql and writes the connection record GECNX01 for the motor when
        /// it is missing or of the other kind.
        /// </summary>
        public bool CreateDatabase(int motor = 1)
        {
            SQLSvrAccess sa = new SQLSvrAccess();
            SQLSvrEngine engine = new SQLSvrEngine(File.ReadAllText(DictionaryPath), 1) { Host = DbHost + "," + DbPort, userName = DbUser, PWD = DbPassword };
            if (!sa.connect(engine)) return fail("No se pudo conectar con el servidor. " + sa.LastException.Exception);
            try
            {
                IDataAccessDriver[] drivers = {
                    new talnoza.Applications.acFlujoDocumentos.Data.AccessDriver.Driver(sa),
                    new talnoza.Application.CCGestionPoliza.Data.AccessDriver.Driver(sa),
                    new talnoza.Applications.Contrarrecibos.Data.AccessDriver.Driver(sa) };
                if (!sa.setDB(Database) && !drivers[0].Struct.CreateDatabase(Database))
                    return fail("No se pudo crear la base de datos. " + sa.LastException.Exception);
                ADODB.Connection cnn = Open();
                Definition def = (Definition)sa.getDataDefinition();
                foreach (IDataAccessDriver drv in drivers)
                    foreach (EntityInfo info in drv.Struct.getEntitiesInfo().Values)
                    {
                        Entity e = (Entity)drv.GetEntityObject(info.name);
                        List<string> columns = Columns(cnn, e.table);
                        List<object> missing = new List<object>();
                        foreach (IField f in e)
                            if (f.type != fieldTypes.ChildsField && !columns.Contains(f.field.ToLower())) missing.Add(f);
                        bool ok = columns.Count == 0 ? drv.Struct.CreateTable(e) : missing.Count == 0 || def.addFields(e.table, missing);
                        if (!ok) return fail("No se pudo crear la tabla " + e.table + ". " + sa.LastException.Exception);
                    }
                object n;
                cnn.Execute(File.ReadAllText(Path.Combine(Root(), "stubs", "Host", "host.sql")), out n, -1);
                // GECNX01 is kept as stored unless it is missing or of the other kind than the motor
                // (an Access record has its OLE DB provider in Server).
                dbAccessInfo.cDBAccessInfo stored = new dbAccessInfo.cDBAccessInfo();
                if (stored.load("GECNX01", cnn) && dbAccessInfo.cDBAccessInfo.esAccess(stored.Server) == (motor == 3))
                {
                    cnn.Close();
                    return true;
                }
                // A server record, or for Access (motor 3) the provider in Server and the data file,
                // named after the database, in UserID, as 005's Access dialog writes one.
                dbAccessInfo.cDBAccessInfo record = motor == 3
                    ? new dbAccessInfo.cDBAccessInfo { ID = "GECNX01", Server = "Microsoft.ACE.OLEDB.12.0", Database = Database, UserID = Path.Combine(Root(), Database + ".accdb"), pwd = dbAccessInfo.cDBAccessInfo.encriptar("") }
                    : new dbAccessInfo.cDBAccessInfo { ID = "GECNX01", Server = DbHost + "," + DbPort, Database = Database, UserID = DbUser, pwd = dbAccessInfo.cDBAccessInfo.encriptar(DbPassword) };
                if (!record.save(cnn)) return fail(record.lastErrorDescription);
                cnn.Close();
                return true;
            }
            catch (Exception ex)
            {
                return fail("Error al crear la base de datos. " + ex.Message);
            }
            finally
            {
                sa.disconnect();
            }
        }

        private static List<string> Columns(ADODB.Connection cnn, string table)
        {
            List<string> columns = new List<string>();
            ADODB.Command cmd = new ADODB.Command();
            cmd.ActiveConnection = cnn;
            cmd.CommandText = "SELECT LOWER(COLUMN_NAME) FROM information_schema.COLUMNS WHERE TABLE_SCHEMA=DATABASE() AND TABLE_NAME=?";
            cmd.Parameters.Append(cmd.CreateParameter("", ADODB.DataTypeEnum.adVarChar, ADODB.ParameterDirectionEnum.adParamInput, 0, table.ToLower()));
            object n;
            for (ADODB.Recordset r = cmd.Execute(out n, System.Reflection.Missing.Value, -1); !r.EOF; r.MoveNext())
                columns.Add(r.Fields[0].Value.ToString());
            return columns;
        }

        public ADODB.Connection Open()
        {
            ADODB.Connection cnn = new ADODB.Connection();
            cnn.Open("Server=" + DbHost + ";Port=" + DbPort + ";Database=" + Database + ";User ID=" + DbUser + ";Password=" + DbPassword);
            return cnn;
        }

        /// <summary>
        /// The program's start: the database, the ADODB connection, the Access of the motor through
        /// 007, the Drivers and the host's objects for the user.
        /// </summary>
        public bool Start(int motor, string user)
        {
            if (!CreateDatabase(motor)) return false;
            try
            {
                Cnn = Open();
                miteTia.getAccess ga = new miteTia.getAccess();
                if (!ga.connect(Cnn, DictionaryPath, motor)) return fail(ga.LastErrorDescription);
                Access = ga.access;
                FlujoDriver = new talnoza.Applications.acFlujoDocumentos.Data.AccessDriver.Driver(Access);
                UM = new eUISS.UserManagment(Cnn, user);
                EDO = new EDOFx.EDO_Fx { ADOCnn = Cnn };
                // The host's installer leaves this key for the parts' local settings.
                Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\Valretra\Belvavo\FlujoDocumentos").Close();
                FlujoBL = new blFlujoDocumentos.cMain();
                FlujoBL.setObjects(FlujoDriver);
                Compras = new ProcesosCompras.cMain();
                Compras.setObjects(FlujoDriver);
                if (!Compras.setCOMobjects(UM)) return fail(Compras.lastErrorDescription);
                Flujo = new uiFlujoDocumentos.cMain();
                Flujo.setObjects(FlujoDriver, FlujoBL, Compras);
                if (!Flujo.setCOMobjects(UM)) return fail(Flujo.lastErrorDescription);
                Recibos = new talnoza.Applications.Contrarrecibos.UInterface.cMain();
                Recibos.SetObjects(UM);
                if (!Recibos.createDriver(Access)) return fail(Recibos.LastError);
                Recibos.createSchema();
                Polizas = new talnoza.Application.UserIntefaces.uiCCgestionPoliza.cMain();
                Polizas.setObject(Access);
                Polizas.createSchema();
                return true;
            }
            catch (Exception ex)
            {
                return fail("Error al iniciar. " + ex.Message);
            }
        }

        /// <summary>
        /// The engine of the Access, set on the host's database, for the parts that open their own
        /// connections from it (018's ProvidersFactory).
        /// </summary>
        public Engine Engine()
        {
            if (Access is SQLSvrAccess) { ((SQLSvrAccess)Access).DBEngine.StringParameters = "Database=" + Database; return ((SQLSvrAccess)Access).DBEngine; }
            if (Access is talnoza.Data.MySqlAdapter.MySqlAccess) { ((talnoza.Data.MySqlAdapter.MySqlAccess)Access).DBEngine.StringParameters = "Database=" + Database; return ((talnoza.Data.MySqlAdapter.MySqlAccess)Access).DBEngine; }
            if (Access is talnoza.Data.MSAccessAdapter.MSAccessAccess) return ((talnoza.Data.MSAccessAdapter.MSAccessAccess)Access).DBEngine;
            throw new NotSupportedException("El motor de datos no tiene proveedor de comandos.");
        }

        private bool fail(string error)
        {
            LastError = error;
            return false;
        }
    }
}
