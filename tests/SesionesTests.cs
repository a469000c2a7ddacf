/*
 * Runs the shift sales-session report through its options window and checks its Excel output for
 * the first shift. It builds the report driver over the host database with the PDF and Excel
 * stylesheets. It then puts a recording xdg-open at the front of PATH and answers, through Ui.Run,
 * the options window and the three windows that follow in the order they appear. The test expects
 * no result for the second shift, a Workbook handed to the opener, and the session count and
 * totals in the result XML.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace tests
{
    /// <summary>
    /// The shift sales-session report (017) over the host's sample sessions of 2026-12-10.
    /// </summary>
    public class SesionesTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test and calls Dispose afterwards, so each test
        /// gets its own host database.
        /// </summary>
        private readonly HostDb db = new HostDb();

        public void Dispose() { db.Dispose(); }

        [Fact]
        public void TheShiftReportListsTheOpenSessionsAndTotalsTheShift()
        {
            rptSesionesYVentas.cRpt r = new rptSesionesYVentas.cRpt();
            string d = AppDomain.CurrentDomain.BaseDirectory;
            // On failure crearDriver returns false and ultimoError becomes the assertion message.
            Assert.True(r.crearDriver(db.Host.Access, db.Host.Database, Path.Combine(d, "rptSesionesPDF.xsl"), Path.Combine(d, "rptSesionesExcel.xsl"), "ADMIN", false), r.ultimoError);
            // The desktop's opener, standing in for xdg-open: it writes down the file it is given.
            string abridor = Path.Combine(Path.GetTempPath(), "abridor-" + Guid.NewGuid().ToString("N")), abiertos = Path.Combine(abridor, "abiertos");
            Directory.CreateDirectory(abridor);
            // Each call appends its first argument as one line to the abiertos file.
            File.WriteAllText(Path.Combine(abridor, "xdg-open"), "#!/bin/sh\necho \"$1\" >> " + abiertos + "\n");
            // The script must be executable before the report can run it, so the test waits for
            // chmod to finish.
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(abridor, "xdg-open")).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            // Putting the directory first makes the PATH lookup find this script before any other
            // xdg-open.
            Environment.SetEnvironmentVariable("PATH", abridor + ":" + path);
            string resultado = null;
            try
            {
                // The steps are used in the order the windows appear: the options window first,
                // then the next three.
                Ui.Run(() => { r.ShowOptions(); return 0; }, f =>
                {
                    Ui.Get<DevExpress.XtraEditors.DateEdit>(f, "dtFechaApertura").DateTime = new DateTime(2026, 12, 10);
                    // The second shift has a session still open: going back leaves no report.
                    Ui.Get<DevExpress.XtraEditors.ComboBoxEdit>(f, "cmbTurno").SelectedIndex = 1;
                    Ui.Click(f, "btnExcel_Click");
                    Assert.Null(((rptSesionesYVentas.uiOptions)f).Result);
                    Ui.Get<DevExpress.XtraEditors.ComboBoxEdit>(f, "cmbTurno").SelectedIndex = 0;
                    Ui.Click(f, "btnExcel_Click");
                    while (!Ui.Get<DevExpress.XtraEditors.SimpleButton>(f, "btnExcel").Enabled) Application.DoEvents();
                    resultado = ((rptSesionesYVentas.uiOptions)f).Result;
                    // Closing the options window lets ShowOptions return.
                    f.Close();
                }, f =>
                {
                    Assert.Equal("Marta Ríos", Convert.ToString(Ui.Get<DataGridView>(f, "dgvSesiones").Rows[0].Cells["Cajero"].Value));
                    f.DialogResult = DialogResult.Cancel;
                }, f => f.DialogResult = DialogResult.OK, f =>
                {
                    Assert.Equal(0, Ui.Get<DataGridView>(f, "dgvSesiones").Rows.Count);
                    Ui.Click(f, "btnAceptar_Click");
                });
            }
            finally { Environment.SetEnvironmentVariable("PATH", path); }
            // The workbook went to the opener, readable in the encoding it declares.
            for (int i = 0; i < 50 && !File.Exists(abiertos); i++) System.Threading.Thread.Sleep(100);
            System.Xml.XmlDocument libro = new System.Xml.XmlDocument();
            // The file holds the workbook's path plus the newline echo adds. Load reads the file
            // itself, so the workbook's declared encoding applies.
            libro.Load(File.ReadAllText(abiertos).Trim());
            Assert.Equal("Workbook", libro.DocumentElement.LocalName);
            // The first shift: two sessions, one 50 over and one 50 short.
            System.Xml.XmlDocument x = new System.Xml.XmlDocument();
            // A leading byte-order mark is removed before the string is parsed.
            x.LoadXml(resultado.TrimStart('\uFEFF'));
            Func<string, string> total = n => x.SelectSingleNode("/reporte/sesiones/" + n).InnerText;
            Assert.Equal("2", total("totalSesiones"));
            // The checks are consistent with each other: 2300 + 200 + 450 + 100 = 3050, the cash
            // total.
            Assert.Equal(new[] { "2300.0000", "200.0000", "450.0000", "100.0000", "3050.0000", "50.0000", "50.0000" },
                new[] { total("totalVentaPropia"), total("totalEstacionamiento"), total("totalTA"), total("totalRecargas"), total("totalEfectivo"), total("totalSobrante"), total("totalFaltante") });
            // Combo index 0 is stored as shift 1.
            Assert.Equal("1", x.SelectSingleNode("/reporte/encabezado/datos/turno").InnerText);
        }
    }
}
