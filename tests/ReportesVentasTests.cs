using System;
using System.IO;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace tests
{
    /// <summary>
    /// The sales and CRM reports (016) over the host's sample customers, documents and sales.
    /// </summary>
    public class ReportesVentasTests : IDisposable
    {
        private readonly HostDb db = new HostDb();
        private readonly ReportesVentas.rptVentas v = new ReportesVentas.rptVentas();

        public ReportesVentasTests()
        {
            v.setADODBConnection(db.Host.Cnn);
            v.setCOMobjects(db.Host.UM);
        }

        public void Dispose() { db.Dispose(); }

        private int Pk(string tabla, string campo, string valor)
        {
            return Convert.ToInt32(db.Scalar("SELECT Sys_PK FROM " + tabla + " WHERE " + campo + " = ?", valor));
        }

        private static readonly Action<Form> Ok = m => m.DialogResult = DialogResult.OK;

        /// <summary>
        /// A further agent with its commission type: 1 prospector, 2 promoter.
        /// </summary>
        private void Agente(string codigo, string nombre, int tipo)
        {
            db.Scalar("INSERT INTO Agente (Codigo, Nombre) VALUES (?, ?)", codigo, nombre);
            db.Scalar("INSERT INTO CfgTComisionAgente (IAgente, TipoComision) VALUES (?, ?)", Pk("Agente", "Codigo", codigo), tipo);
        }

        [Fact]
        public void AnAgreementIsRecordedOnADocumentAndFulfilledByAReceipt()
        {
            int cliente = Pk("Cliente", "Codigo", "C001");
            DataGridView g = null;
            Assert.True(Ui.Run(() => v.acuerdosPago(cliente), f =>
            {
                g = Ui.Get<DataGridView>(f, "acuerdos");
                // Breached agreements shown too, so the list is the same whatever the day.
                Ui.Get<CheckBox>(f, "omitIncumplidos").Checked = false;
                Assert.Equal(1, g.Rows.Count);
                Ui.Click(f, "button1_Click");
                Assert.Equal(2, g.Rows.Count);
                g.ClearSelection();
                g.Rows[1].Selected = true;
                Ui.Click(f, "button2_Click");
                // Fulfilled agreements are left out of the list.
                Assert.Equal(1, g.Rows.Count);
                f.Close();
            }, f =>
            {
                ComboBox doc = Ui.Get<ComboBox>(f, "cmbDocumento");
                doc.SelectedIndex = doc.FindStringExact("PAG-1001");
                Ui.Text(f, "txtReferencia", "AC-0002");
                Ui.Text(f, "txtResponsable", "Rosa Díaz");
                Ui.Get<NumericUpDown>(f, "numImporte").Value = 1000;
                Ui.Get<DateTimePicker>(f, "dtpFechaPago").Value = new DateTime(2026, 12, 18);
                Ui.Click(f, "btnAceptar_Click");
            }, f =>
            {
                // The receipt of 1500 has all its balance left for the agreement of 1000.
                Assert.Equal("REC-0001", Ui.Get<ComboBox>(f, "cbNCR").Text);
                Assert.Equal(500m.ToString("C"), Ui.Get<Label>(f, "lblSaldoFinalRecibo").Text);
                Ui.Click(f, "btnAceptar_Click");
            }), v.LastError);
            int acuerdo = Pk("ut_CRM_Acuerdos", "Referencia", "AC-0002");
            Assert.Equal(acuerdo, Convert.ToInt32(db.Scalar("SELECT AcuerdoDePago FROM DCxC WHERE Referencia = 'PAG-1001'")));
            Assert.Equal(Pk("DCxC", "Referencia", "REC-0001"), Convert.ToInt32(db.Scalar("SELECT IRecibo FROM ut_CRM_Acuerdos WHERE Cumplido = 1")));
            Assert.Equal(acuerdo, Convert.ToInt32(db.Scalar("SELECT IAcuerdo FROM ut_CRM_Acuerdos_Recibos_")));
            Assert.Contains("\"AC-0002\" al recibo \"REC-0001\"", Convert.ToString(db.Scalar("SELECT Notas FROM ut_CRMNotaCliente WHERE Usuario = 'ADMIN'")));
        }

        [Fact]
        public void TodaysProspectorCaptureIsSavedWithItsInvoicesAndReloaded()
        {
            int laura = Pk("Agente", "Codigo", "A1");
            Assert.True(Ui.Run(() => v.capturaProspectador(), f =>
            {
                // The first row's list opened and closed with nothing chosen; Laura Méndez and her
                // invoices in the new row, refused there a second time; Pedro Ruiz on the first
                // row, whose figures are entered and left empty.
                DataGridView g = Ui.Get<DataGridView>(f, "dataProductividad");
                Assert.Equal(g.GetCellDisplayRectangle(g.CurrentCell.ColumnIndex, g.CurrentCell.RowIndex, false).Location, g.EditingControl.Location);
                Ui.Celda(g, 0, "Prospectador", null);
                Ui.Celda(g, g.NewRowIndex, "Prospectador", "Laura Méndez");
                Ui.Celda(g, 1, "DatosNuevos", "5");
                Ui.Celda(g, 1, "ContactosCanalizados", "3");
                Ui.Celda(g, 1, "ContactosAfiliados", "2");
                Ui.Celda(g, g.NewRowIndex, "Prospectador", "Laura Méndez");
                Ui.Celda(g, 0, "Prospectador", "Pedro Ruiz");
                Ui.Celda(g, 0, "DatosNuevos", "");
                Ui.Click(f, "dataProductividad_CellContentClick", new DataGridViewCellEventArgs(g.Columns["DetFacturas"].Index, 1));
                Ui.Click(f, "button1_Click");
            }, Ok, f =>
            {
                DataGridView g = Ui.Get<DataGridView>(f, "facturasPromotores");
                Assert.Equal(2, g.Rows.Count);
                foreach (DataGridViewRow r in g.Rows)
                    if (Convert.ToString(r.Cells["Referencia"].Value) == "V-2001") r.Cells["Selected"].Value = true;
                Ui.Click(f, "button1_Click");
            }, Ok), v.LastError);
            Assert.Equal("5 3 2", db.Scalar("SELECT CONCAT(DatosNuevos, ' ', Canalizados, ' ', Afiliados) FROM tmktProdProspectador WHERE IProspectador = ? AND DATE(FechaCaptura) = CURDATE()", laura));
            Assert.Equal(2L, Convert.ToInt64(db.Scalar("SELECT COUNT(*) FROM tmktProdProspectador")));
            Assert.Equal(Pk("Venta", "Referencia", "V-2001"), Convert.ToInt32(db.Scalar("SELECT IVenta FROM tmktFactProsp WHERE IProspectador = ? AND IPromotor = ?", laura, Pk("Agente", "Codigo", "A3"))));
            // Reopened the same day: the rows show their prospectors by name, and the first row
            // takes another prospector and the second another figure.
            Agente("A5", "Luis Vega", 1);
            Assert.True(Ui.Run(() => v.capturaProspectador(), f =>
            {
                DataGridView g = Ui.Get<DataGridView>(f, "dataProductividad");
                Assert.Equal("Laura Méndez", g.Rows[1].Cells["Prospectador"].FormattedValue);
                Assert.Equal(5, Convert.ToInt32(g.Rows[1].Cells["DatosNuevos"].Value));
                Ui.Celda(g, 0, "Prospectador", "Luis Vega");
                Ui.Celda(g, 1, "DatosNuevos", "6");
                Ui.Click(f, "button1_Click");
            }, Ok), v.LastError);
            Assert.Equal("A1 6,A5 0", db.Scalar("SELECT GROUP_CONCAT(CONCAT(a.Codigo, ' ', p.DatosNuevos) ORDER BY a.Codigo) FROM tmktProdProspectador p INNER JOIN Agente a ON a.Sys_PK = p.IProspectador"));
        }

        [Fact]
        public void EachRowKeepsItsPromoterAndASecondCaptureOfTheDayReplacesTheFirst()
        {
            Agente("A5", "Rosa Vega", 2);
            foreach (bool primera in new[] { true, false })
                Assert.True(Ui.Run(() => v.capturaPromotor(), f =>
                {
                    // The editor shown at opening stands on the current cell. The first capture
                    // chooses Ana Torres in the new row, opens and closes the empty first row's list
                    // with nothing chosen, then chooses Mario Sosa there; the second shows them by
                    // name, keeps Mario Sosa through his list opened and closed, then gives his row
                    // another promoter and Ana Torres's another figure, keeping her through a list
                    // left by Escape. In both a promoter already chosen is refused in the new row.
                    DataGridView g = Ui.Get<DataGridView>(f, "dataProductividad");
                    Assert.Equal(g.GetCellDisplayRectangle(g.CurrentCell.ColumnIndex, g.CurrentCell.RowIndex, false).Location, g.EditingControl.Location);
                    if (primera)
                    {
                        Ui.Celda(g, g.NewRowIndex, "Promotor", "Ana Torres");
                        Ui.Celda(g, 1, "Afiliados", "5");
                        Ui.Celda(g, 0, "Promotor", null);
                        Assert.Null(g.Rows[0].Cells["Promotor"].Value);
                        Ui.Celda(g, 0, "Promotor", "Mario Sosa");
                        Ui.Celda(g, 0, "Afiliados", "8");
                    }
                    else
                    {
                        Ui.Celda(g, 0, "Promotor", null);
                        Assert.Equal("Mario Sosa", g.Rows[0].Cells["Promotor"].FormattedValue);
                        Ui.Celda(g, 1, "Afiliados", "9");
                        Ui.Celda(g, 0, "Promotor", "Rosa Vega");
                        Ui.Celda(g, 1, "Promotor", "Mario Sosa", true);
                    }
                    int filas = g.Rows.Count;
                    Ui.Celda(g, g.NewRowIndex, "Promotor", primera ? "Mario Sosa" : "Ana Torres");
                    Assert.Equal(filas, g.Rows.Count);
                    Ui.Click(f, "button1_Click");
                }, Ok, Ok), v.LastError);
            Assert.Equal("A4 9,A5 8", Convert.ToString(db.Scalar("SELECT GROUP_CONCAT(CONCAT(a.Codigo, ' ', p.Afiliados) ORDER BY a.Codigo) FROM tmktProdPromotor p INNER JOIN Agente a ON a.Sys_PK = p.IPromotor WHERE DATE(p.FechaCaptura) = CURDATE()")));
        }

        [Fact]
        public void TheWeeksEstimateTotalsByDueDateAndByAgreementAndExportsThem()
        {
            string archivo = Path.Combine(Path.GetTempPath(), "estimacion-" + Guid.NewGuid().ToString("N") + ".xls");
            Func<DataGridViewRow, object[]> total = r => new object[] { r.Cells["totalMartes"].Value, r.Cells["totalJueves"].Value, r.Cells["totalSabado"].Value, r.Cells["TotalGeneral"].Value };
            Assert.True(Ui.Run(() => v.estimacionIngresos(), f =>
            {
                Ui.Get<DateTimePicker>(f, "dtpSemana").Value = new DateTime(2026, 12, 16);
                Ui.Click(f, "btnAceptar_Click");
            }, f =>
            {
                DataGridView t = Ui.Get<DataGridView>(f, "totales");
                // PAG-1001 due on Tuesday and PAG-1003 on Saturday; PAG-1002, overdue, agreed for Thursday.
                Assert.Equal(new object[] { 1000m, 0m, 300m, 1300m }, total(t.Rows[0]));
                Assert.Equal(new object[] { 0m, 500m, 0m, 500m }, total(t.Rows[1]));
                Assert.Equal(new object[] { 1000m, 500m, 300m, 1800m }, total(t.Rows[2]));
                Ui.Click(f, "ExcelExport_Click");
                Ui.Click(f, "Close_Click");
            }, f =>
            {
                // The save dialog: the file name and its Save button.
                foreach (Control c in Todos(f))
                    if (c is ComboBox && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown) c.Text = archivo;
                foreach (Control c in Todos(f))
                    if (c is Button && c.Text.Contains("Save")) { ((Button)c).PerformClick(); break; }
            }, Ok), v.LastError);
            using (FileStream s = File.OpenRead(archivo))
            {
                ISheet hoja = new HSSFWorkbook(s).GetSheetAt(0);
                Assert.Equal("Estimación de ingresos del " + new DateTime(2026, 12, 14).ToShortDateString() + " al " + new DateTime(2026, 12, 19).ToShortDateString(), hoja.GetRow(0).GetCell(0).StringCellValue);
                Assert.Equal("Referencia", hoja.GetRow(1).GetCell(3).StringCellValue);
                Assert.Equal("Totales generales", hoja.GetRow(7).GetCell(0).StringCellValue);
                Assert.Equal(1800, hoja.GetRow(7).GetCell(12).NumericCellValue);
            }
            File.Delete(archivo);
        }

        private static System.Collections.Generic.IEnumerable<Control> Todos(Control c)
        {
            foreach (Control h in c.Controls)
            {
                yield return h;
                foreach (Control n in Todos(h)) yield return n;
            }
        }
    }
}
