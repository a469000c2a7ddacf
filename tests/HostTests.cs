/*
 * Checks the pieces used at program start against a database built by HostProgram: connection
 * records kept in it, their dialogs, and getAccess connecting with a motor number. The constructor
 * creates the database and opens cnn; Dispose drops it, so record edits made by one test do not
 * reach another. Connect wraps getAccess: it connects from the dictionary path, copies the error
 * text, and disconnects at once on success.
 */
using System;
using System.Windows.Forms;
using Host;
using Xunit;

namespace tests
{
    /// <summary>
    /// The program's start: the database built by the host stand-in, the connection records of 005
    /// and 007's connect with each motor.
    /// </summary>
    public class HostTests : IDisposable
    {
        /// <summary>
        /// The database name is "t" followed by 12 characters of a new GUID, so runs do not clash.
        /// </summary>
        private readonly HostProgram host = new HostProgram("t" + Guid.NewGuid().ToString("N").Substring(0, 12));
        private readonly ADODB.Connection cnn;

        public HostTests()
        {
            Assert.True(host.CreateDatabase(), host.LastError);
            cnn = host.Open();
        }

        public void Dispose()
        {
            object n;
            cnn.Execute("DROP DATABASE `" + host.Database + "`", out n, -1);
            cnn.Close();
        }

        private bool Connect(int motor, out string error)
        {
            miteTia.getAccess ga = new miteTia.getAccess();
            bool r = ga.connect(cnn, HostProgram.DictionaryPath, motor);
            error = ga.LastErrorDescription;
            // A successful connection is closed right away and must close cleanly.
            if (r) Assert.True(ga.access.disconnect());
            return r;
        }

        [Fact]
        public void GetAccessConnectsWithEachMotorFromTheRecordAndRefusesTheRest()
        {
            string error;
            Assert.True(Connect(1, out error), error);
            Assert.True(Connect(2, out error), error);
            // A server record names no Access provider nor file.
            Assert.False(Connect(3, out error));
            Assert.StartsWith("Error al conectar con servidor de access.", error);
            // Motor 9 is refused with the generic server error.
            Assert.False(Connect(9, out error));
            Assert.StartsWith("Error al conectar con servidor.", error);

            // An Access record opens its file, and only one that exists.
            dbAccessInfo.cDBAccessInfo record = new dbAccessInfo.cDBAccessInfo();
            Assert.True(record.load("GECNX01", cnn));
            string server = record.Server, user = record.UserID;
            // For an Access record, Server holds the OLE DB provider and UserID holds the file
            // path.
            record.Server = "Microsoft.ACE.OLEDB.12.0";
            record.UserID = @"C:\datos\" + host.Database + ".accdb";
            Assert.True(record.save(cnn));
            Assert.True(Connect(3, out error), error);
            record.UserID = @"C:\datos\noexiste.accdb";
            Assert.True(record.save(cnn));
            Assert.False(Connect(3, out error));
            Assert.Contains("noexiste.accdb", error);
            // Server and user are put back, but the password is replaced with an encrypted wrong
            // one, so motor 1 now fails.
            record.Server = server;
            record.UserID = user;
            record.pwd = dbAccessInfo.cDBAccessInfo.encriptar("otra");
            Assert.True(record.save(cnn));
            Assert.False(Connect(1, out error));
            Assert.StartsWith("Error al conectar con servidor.", error);

            // Without the GECNX01 record, the error names the record that could not be loaded.
            Assert.True(record.delete(cnn));
            Assert.False(Connect(1, out error));
            Assert.StartsWith("Error al cargar datos de conexión del registro GECNX01.", error);
        }

        [Fact]
        public void ConnectionRecordsAreAddedEditedListedAndDeletedThroughTheirDialogs()
        {
            dbAccessInfo.cMain main = new dbAccessInfo.cMain();
            main.setADODBConnection(cnn);
            dbAccessInfo.cDBAccessInfo nuevo = Ui.Run(() => main.addDBAccessInfo(), f =>
            {
                foreach (string[] c in new[] { new[] { "txtID", "OTRA" }, new[] { "txtServer", "srv,1433" }, new[] { "txtDatabase", "ventas" }, new[] { "txtUserID", "sa" }, new[] { "txtPwd", "secreta" } })
                    Ui.Text(f, c[0], c[1]);
                Ui.Click(f, "btnAceptar_Click");
            });
            dbAccessInfo.cDBAccessInfo back = new dbAccessInfo.cDBAccessInfo();
            Assert.True(back.load("OTRA", cnn));
            Assert.Equal("srv,1433", back.Server);
            Assert.Equal("ventas", back.Database);
            // The typed password is stored encrypted, so the saved value matches the returned
            // record's, not the typed text.
            Assert.Equal(nuevo.pwd, back.pwd);
            Assert.NotEqual("secreta", back.pwd);

            // Edited as an Access record, its file; the password stays.
            Assert.True(Ui.Run(() => main.editDBAccessInfo("OTRA", true), f =>
            {
                Ui.Text(f, "txtProveedor", "Microsoft.ACE.OLEDB.12.0");
                Ui.Text(f, "txtArchivo", @"C:\datos\ventas.accdb");
                Ui.Click(f, "btnAceptar_Click");
            }));
            Assert.True(back.load("OTRA", cnn));
            Assert.Equal(@"C:\datos\ventas.accdb", back.UserID);
            Assert.Equal(nuevo.pwd, back.pwd);
            Assert.False(main.editDBAccessInfo("NOEXISTE"));

            int filas = -1;
            Ui.Run(() => { main.showDBAccessInfo(); return 0; }, f => { filas = Ui.Get<ListView>(f, "lvConexiones").Items.Count; f.Close(); });
            // The list shows GECNX01 and the new OTRA.
            Assert.Equal(2, filas);

            Assert.True(main.deleteDBAccessInfo("OTRA"));
            Assert.False(back.load("OTRA", cnn));
            // Deleting a record that is already gone fails, and the error names its ID.
            Assert.False(main.deleteDBAccessInfo("OTRA"));
            Assert.Contains("OTRA", main.lastErrorDescription);
        }

        [Fact]
        public void GECNX01EditedWithAWrongPasswordStopsTheNextStart()
        {
            dbAccessInfo.cMain main = new dbAccessInfo.cMain();
            main.setADODBConnection(cnn);
            Assert.True(Ui.Run(() => main.editDBAccessInfo("GECNX01"), f =>
            {
                Ui.Text(f, "txtPwd", "otra");
                Ui.Click(f, "btnAceptar_Click");
            }));
            HostProgram next = new HostProgram(host.Database);
            // A new program on the same database reads the edited record when it starts.
            bool started = next.Start(1, "ADMIN");
            if (started) next.Access.disconnect();
            // The connection is closed before asserting, so a failing assertion leaves no
            // connection open.
            next.Cnn.Close();
            Assert.False(started);
            Assert.StartsWith("Error al conectar con servidor.", next.LastError);
        }
    }
}
