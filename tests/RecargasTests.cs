/*
 * Checks airtime top-up purchases made through cMain against a local HTTP server,
 * TAEService.Servidor, which each test starts on a free loopback port and disposes afterwards. The
 * UserData holds two accounts on that same server: the POSID/POSPWD pair under /recargaqui and the
 * POSID_T/POSPWD_T pair under /telcel. The tests cover the merged product list and what a wrong
 * password does to it, an approved sale and a refused one, and a pending sale finished by polling.
 * The last test drives the "tae-configurar" job's password prompt and settings form against a
 * HostDb database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using BelvaVo.pos.sa.EM;
using Host;
using Xunit;

namespace tests
{
    /// <summary>
    /// Airtime top-ups (011) against the web services' stand-in, started here on a free port.
    /// </summary>
    public class RecargasTests : IDisposable
    {
        private readonly TAEService.Servidor servidor;
        private readonly UserData datos;

        public RecargasTests()
        {
            // Binding to port 0 makes the system pick a free port. The port is read from
            // LocalEndpoint and reused for the URL and for the server.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)l.LocalEndpoint).Port;
            servidor = new TAEService.Servidor(((IPEndPoint)l.LocalEndpoint).Port, Path.Combine(HostProgram.Root(), "stubs", "TAEService", "productos.xml"));
            // The probe listener is stopped before Iniciar so that the server can bind the same
            // port.
            l.Stop();
            servidor.Iniciar();
            // Both accounts point to the one server on different paths, so each test controls
            // every service it talks to.
            datos = new UserData { POSID = "RA-1001", POSPWD = "ra-clave", urlWSRA = url + "/recargaqui", POSID_T = "PT-2001", POSPWD_T = "pt-clave", urlWSPT = url + "/telcel" };
        }

        /// <summary>
        /// xUnit builds a new instance for each fact, so every test gets its own server, and this
        /// stops it.
        /// </summary>
        public void Dispose() { servidor.Dispose(); }

        /// <summary>
        /// Looks up the row whose ID equals the SKU in the first table of ObtenerSKU. An unknown
        /// SKU throws, because element [0] of an empty Select result is read. PRICE is parsed with
        /// the current culture.
        /// </summary>
        private static Producto Producto(cMain c, string sku)
        {
            DataRow r = c.ObtenerSKU().Tables[0].Select("ID = '" + sku + "'")[0];
            return new Producto { id = sku, descripcion = r["NAME"].ToString(), precio = decimal.Parse(r["PRICE"].ToString()), info = r["INFO"].ToString() };
        }

        [Fact]
        public void TheProductListTakesTelcelOnlyFromItsOwnService()
        {
            DataSet d = new cMain(datos).ObtenerSKU();
            List<string> nombres = new List<string>();
            foreach (DataRow r in d.Tables[0].Rows) nombres.Add(r["NAME"].ToString());
            // The four products of the first service come first, then the two Telcel products from
            // the second service.
            Assert.Equal(new[] { "Movistar 50", "Movistar 100", "Iusacell 100", "Nextel 100", "Telcel 20", "Telcel 50" }, nombres);
            // A wrong password on the Telcel account makes ObtenerSKU return null for the whole
            // list, not just drop those rows.
            datos.POSPWD_T = "otra";
            cMain c = new cMain(datos);
            Assert.Null(c.ObtenerSKU());
            Assert.Contains("contraseña incorrectos", c.ultimoError);
        }

        [Fact]
        public void ASaleIsApprovedAndOneToAnInvalidNumberIsRefused()
        {
            cMain c = new cMain(datos);
            Producto p = Producto(c, "MOV050");
            // ultimoError is passed as the assertion message, so a failure shows the service's
            // reason.
            Assert.True(c.Comprar(p, "5512345678"), c.ultimoError);
            Assert.False(c.Transaction.PendingTransaction);
            Assert.NotEqual("", c.ultimoNumAutorizacion);
            Assert.Equal("Recarga Movistar de 50 pesos aplicada.", c.ultimoMensaje);
            // A five-digit number is refused, and ultimoNumAutorizacion is cleared back to ""
            // rather than keeping the previous sale's value.
            Assert.False(c.Comprar(p, "55123"));
            Assert.Equal("Cuenta inválida. Número celular inválido: 55123.", c.ultimoError);
            Assert.Equal("", c.ultimoNumAutorizacion);
        }

        [Fact]
        public void ASaleInProcessIsCompletedByPolling()
        {
            cMain c = new cMain(datos);
            // TEL050 is accepted but left pending under the Pagatae provider, unlike MOV050, which
            // completes at once.
            Assert.True(c.Comprar(Producto(c, "TEL050"), "5512345678"), c.ultimoError);
            Assert.True(c.Transaction.PendingTransaction);
            Assert.Equal(Provider.Pagatae, c.Transaction.Provider);
            int consultas = 0;
            // isTransactionCompleted is polled every 500 ms. Counting the polls shows that at
            // least one query was needed before completion.
            while (!c.isTransactionCompleted()) { consultas++; Thread.Sleep(500); }
            Assert.True(consultas > 0);
            Assert.False(c.Transaction.Error, c.ultimoError);
            Assert.NotEqual("", c.ultimoNumAutorizacion);
            Assert.Equal("Recarga Telcel de 50 pesos aplicada.", c.ultimoMensaje);
        }

        [Fact]
        public void TheSettingsOpenOnlyWithTheServicesPasswordAndKeepWhatWasAccepted()
        {
            using (HostDb h = new HostDb())
            {
                // Returns POSID and Url joined by a space. A row with no Url gives a trailing
                // space, as in "PT-2001 ".
                Func<string, object> cuenta = s => h.Scalar("SELECT CONCAT(POSID, ' ', COALESCE(Url, '')) FROM ut_TAEConfig WHERE Servicio = ?", s);
                // The password of the other service is given here. The last delegate answers the
                // message box with OK, and the PT row keeps "PT-2001" with no Url.
                Ui.Run(() => Jobs.All["tae-configurar"].Run(h.Host, new[] { "telcel" }), f =>
                {
                    Ui.Text(f, "txt_pwd", "ra-clave");
                    Ui.Click(f, "btnAceptar_Click");
                }, m => m.DialogResult = DialogResult.OK);
                Assert.Equal("PT-2001 ", cuenta("PT"));
                // With the Telcel password, the settings form opens showing the stored POSID.
                // Accepting a new one saves it together with a URL, while the RA row stays
                // unchanged.
                Ui.Run(() => Jobs.All["tae-configurar"].Run(h.Host, new[] { "telcel" }), f =>
                {
                    Ui.Text(f, "txt_pwd", "pt-clave");
                    Ui.Click(f, "btnAceptar_Click");
                }, f =>
                {
                    Assert.Equal("PT-2001", Ui.Get<TextBox>(f, "txtPOSID").Text);
                    Ui.Text(f, "txtPOSID", "PT-2002");
                    Ui.Click(f, "btnAceptar_Click");
                });
                Assert.StartsWith("PT-2002 http://", (string)cuenta("PT"));
                Assert.Equal("RA-1001 ", cuenta("RA"));
            }
        }
    }
}
