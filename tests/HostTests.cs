using System;
using System.Reflection;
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
        private readonly HostProgram host = new HostProgram("t" + Guid.NewGuid().ToString("N").Substring(0, 12));
        private readonly ADODB.Connection cnn;

        public HostTests()
        {
            Assert.True(host.CreateDatabase(), host.LastError);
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
            Assert.False(Connect(9, out error));
            Assert.StartsWith("Error al conectar con servidor.", error);

            // An Access record opens its file, and only one that exists.
            dbAccessInfo.cDBAccessInfo record = new dbAccessInfo.cDBAccessInfo();
            Assert.True(record.load("GECNX01", cnn));
            string server = record.Server, user = record.UserID;
            record.Server = "Microsoft.ACE.OLEDB.12.0";
            record.UserID = @"C:\datos\" + host.Database + ".accdb";
            Assert.True(record.save(cnn));
            Assert.True(Connect(3, out error), error);
            record.UserID = @"C:\datos\noexiste.accdb";
            Assert.True(record.save(cnn));
            Assert.False(Connect(3, out error));
            Assert.Contains("noexiste.accdb", error);
            record.Server = server;
            record.UserID = user;
            record.pwd = dbAccessInfo.cDBAccessInfo.encriptar("otra");
            Assert.True(record.save(cnn));
            Assert.False(Connect(1, out error));
            Assert.StartsWith("Error al conectar con servidor.", error);

            Assert.True(record.delete(cnn));
            Assert.False(Connect(1, out error));
            Assert.StartsWith("Error al cargar datos de conexión del registro GECNX01.", error);
        }

        [Fact]
        public void AConnectionRecordRoundTripsAndTheDialogSavesANewOne()
        {
            dbAccessInfo.cMain main = new dbAccessInfo.cMain();
            main.setADODBConnection(cnn);
            dbAccessInfo.dlgAccessInfo dlg = new dbAccessInfo.dlgAccessInfo();
            dlg.main = main;
            dlg.addnew();
            foreach (string[] f in new[] { new[] { "txtID", "OTRA" }, new[] { "txtServer", "srv,1433" }, new[] { "txtDatabase", "ventas" }, new[] { "txtUserID", "sa" }, new[] { "txtPwd", "secreta" } })
                ((TextBox)typeof(dbAccessInfo.dlgAccessInfo).GetField(f[0], BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dlg)).Text = f[1];
            typeof(dbAccessInfo.dlgAccessInfo).GetMethod("btnAceptar_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dlg, new object[] { null, EventArgs.Empty });
            Assert.Equal(DialogResult.OK, dlg.DialogResult);
            dlg.Dispose();

            dbAccessInfo.cDBAccessInfo back = new dbAccessInfo.cDBAccessInfo();
            Assert.True(back.load("OTRA", cnn));
            Assert.Equal("srv,1433", back.Server);
            Assert.Equal("ventas", back.Database);
            Assert.Equal(dlg.getDBInfo().pwd, back.pwd);
            Assert.NotEqual("secreta", back.pwd);

            Assert.True(main.deleteDBAccessInfo("OTRA"));
            Assert.False(back.load("OTRA", cnn));
            Assert.False(main.deleteDBAccessInfo("OTRA"));
            Assert.Contains("OTRA", main.lastErrorDescription);
        }
    }
}
