/*
 * Tests the sales comparison by point of sale over the host's sample sales. Each test gets a new
 * HostDb and disposes of it afterwards. Comparar opens the comparison form through
 * cMain.desplegarBI, selects a month comparison of November 2025 with February 2026, then runs the
 * test's step and closes the form. Fila reads cells as strings, so amounts are compared as text
 * such as "3480.0000".
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace tests
{
    /// <summary>
    /// The sales comparison by point of sale (004) over the host's sample sales of 2025 and 2026.
    /// </summary>
    public class ComVentasBITests : IDisposable
    {
        private readonly HostDb db = new HostDb();

        public void Dispose() { db.Dispose(); }

        /// <summary>
        /// Sets the period type by its index in cmbTipo and both dates before btnComparar_Click.
        /// </summary>
        private static void Por(Form f, int tipo, DateTime anterior, DateTime actual)
        {
            Ui.Get<ComboBox>(f, "cmbTipo").SelectedIndex = tipo;
            Ui.Get<DateTimePicker>(f, "dtpAnterior").Value = anterior;
            Ui.Get<DateTimePicker>(f, "dtpActual").Value = actual;
            Ui.Click(f, "btnComparar_Click");
        }

        private void Comparar(Action<Form> step)
        {
            ComVentasBI.cMain c = new ComVentasBI.cMain();
            c.setObjects(db.Host.FlujoDriver);
            // The module's lastexception is the failure message.
            Assert.True(Ui.Run(() => c.desplegarBI(), f =>
            {
                // November 2025 against February 2026: three months apart.
                Por(f, 2, new DateTime(2025, 11, 15), new DateTime(2026, 2, 15));
                step(f);
                f.Close();
            }), c.lastexception);
        }

        private static object[] Fila(DataGridViewRow r, params string[] columnas)
        {
            // Convert.ToString turns null and DBNull into "". Assert.Equal compares the object
            // arrays element by element.
            return Array.ConvertAll(columnas, c => (object)Convert.ToString(r.Cells[c].Value));
        }

        [Fact]
        public void AMonthComparisonGivesEachPointOfSaleItsAmountsDifferenceAndPlan()
        {
            Comparar(f =>
            {
                DataGridView g = Ui.Get<DataGridView>(f, "dgvPuntosVenta");
                Assert.Equal(2, g.Rows.Count);
                string[] cols = { "Punto de venta", "Importe anterior", "Importe actual", "Importe", "Porcentaje de variación", "Porcentaje planeado" };
                // Tienda centro sells 6 of each product instead of 4; its 12% a year is 3% over three months.
                Assert.Equal(new object[] { "Tienda centro", "3480.0000", "5220.0000", "1740.0000", "50.0", "3.00" }, Fila(g.Rows[0], cols));
                // A planned 6.00 over three months puts Tienda norte's yearly figure at 24%.
                Assert.Equal(new object[] { "Tienda norte", "2610.0000", "2610.0000", "0.0000", "0", "6.00" }, Fila(g.Rows[1], cols));
            });
        }

        [Fact]
        public void AWeekComparisonTakesTheSameWeekOfEachYear()
        {
            Comparar(f =>
            {
                // The step switches the set-up month comparison to type index 1 and week 3 in both
                // years.
                Ui.Get<ComboBox>(f, "cmbTipo").SelectedIndex = 1;
                Ui.Get<NumericUpDown>(f, "numSemanaAnterior").Value = 3;
                Ui.Get<NumericUpDown>(f, "numSemanaActual").Value = 3;
                Ui.Click(f, "btnComparar_Click");
                // Week 3 of 2025 and of 2026 are 15 to 21 January, each with the sales of the 15th.
                DataGridView g = Ui.Get<DataGridView>(f, "dgvPuntosVenta");
                // The planned 12.00 is the whole yearly 12%, since the two weeks are a year apart,
                // against 3.00 for three months.
                Assert.Equal(new object[] { "Tienda centro", "3480.0000", "5220.0000", "12.00" }, Fila(g.Rows[0], "Punto de venta", "Importe anterior", "Importe actual", "Porcentaje planeado"));
            });
        }

        [Fact]
        public void APointOfSaleDrillsDownToItsLinesAndALineToItsProducts()
        {
            Comparar(f =>
            {
                // The arguments are column 0, row 0, so this drills into Tienda centro.
                Ui.Click(f, "dgvPuntosVenta_CellDoubleClick", new DataGridViewCellEventArgs(0, 0));
                DataGridView lineas = Ui.Get<DataGridView>(f, "dgvLineas");
                Assert.Equal(2, lineas.Rows.Count);
                // The two lines add up to the store's totals: 1880 + 1600 = 3480 and 2820 + 2400 =
                // 5220.
                Assert.Equal(new object[] { "Papelería", "1880.0000", "2820.0000" }, Fila(lineas.Rows[0], "Línea", "Importe anterior", "Importe actual"));
                Assert.Equal(new object[] { "Alimentos", "1600.0000", "2400.0000" }, Fila(lineas.Rows[1], "Línea", "Importe anterior", "Importe actual"));
                // Row 1 is Alimentos, whose single product carries the whole 1600.
                Ui.Click(f, "dgvLineas_CellDoubleClick", new DataGridViewCellEventArgs(0, 1));
                DataGridView productos = Ui.Get<DataGridView>(f, "dgvProductos");
                Assert.Equal(new object[] { "Pastel de chocolate", "1600.0000" }, Fila(productos.Rows[0], "Producto", "Importe anterior"));
                Assert.Equal(1, productos.Rows.Count);
            });
        }

        [Fact]
        public void ItemsSoldOnlyInTheCurrentPeriodAreAddedWhenBothPeriodsHaveAsManyRows()
        {
            // A cake at Tienda centro on 2026-12-31, one at Tienda norte on 2027-01-01, and 5 kg of
            // flour instead at Tienda norte on 2027-01-02.
            db.Scalar("INSERT INTO VentasZ (ND_Fecha, ICConsumo, IProducto, Codigo, Descripcion, Unidad, Cantidad, Importe) "
                + "SELECT v.f, c.sys_pk, p.sys_pk, p.Codigo, p.Descripcion, p.Unidad, v.q, v.q * p.Precio1 FROM (SELECT 20261231 f, 'CC1' cc, 'P003' pr, 1 q "
                + "UNION ALL SELECT 20270101, 'CC2', 'P003', 1 UNION ALL SELECT 20270102, 'CC2', 'P004', 5) v "
                + "INNER JOIN CConsumo c ON c.Codigo = v.cc INNER JOIN Producto p ON p.Codigo = v.pr");
            // On 2026-12-31 only Tienda centro sells and on 2027-01-01 only Tienda norte, so each
            // store has sales in just one of the two days.
            Comparar(f =>
            {
                Por(f, 0, new DateTime(2026, 12, 31), new DateTime(2027, 1, 1));
                DataGridView g = Ui.Get<DataGridView>(f, "dgvPuntosVenta");
                Assert.Equal(2, g.Rows.Count);
                // The single cake at Tienda norte gives 400 in the current day and "0" in the
                // earlier one.
                Assert.Equal(new object[] { "Tienda norte", "0", "400.0000" }, Fila(g.Rows[1], "Punto de venta", "Importe anterior", "Importe actual"));

                // Between these two days only Tienda norte sells, so row 0 is that store. Each day
                // has one product row, the cake and then the flour, and both must still be listed.
                Por(f, 0, new DateTime(2027, 1, 1), new DateTime(2027, 1, 2));
                Ui.Click(f, "dgvPuntosVenta_CellDoubleClick", new DataGridViewCellEventArgs(0, 0));
                Ui.Click(f, "dgvLineas_CellDoubleClick", new DataGridViewCellEventArgs(0, 0));
                DataGridView productos = Ui.Get<DataGridView>(f, "dgvProductos");
                Assert.Equal(2, productos.Rows.Count);
                // 150 is 5 kg of flour at 30 each.
                Assert.Equal(new object[] { "Harina de trigo", "0", "150.0000" }, Fila(productos.Rows[1], "Producto", "Importe anterior", "Importe actual"));
            });
        }

        [Fact]
        public void TheExpectedYearlyPercentageIsSaved()
        {
            Comparar(f =>
            {
                DataGridView g = Ui.Get<DataGridView>(f, "dgvPorcentajes");
                // Row 1 of the percentages grid belongs to CC2. The assertions below read the
                // database after the form has closed.
                g.Rows[1].Cells["porcentaje_esperado"].Value = 30m;
                Ui.Click(f, "btnGuardarPorcentajes_Click");
            });
            Assert.Equal(30m, Convert.ToDecimal(db.Scalar("SELECT porcentaje_esperado FROM CConsumo WHERE Codigo = 'CC2'")));
            Assert.Equal(12m, Convert.ToDecimal(db.Scalar("SELECT porcentaje_esperado FROM CConsumo WHERE Codigo = 'CC1'")));
        }
    }
}
