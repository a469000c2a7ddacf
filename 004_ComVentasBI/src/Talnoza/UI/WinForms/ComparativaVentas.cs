using System;
using System.Data;
using System.Windows.Forms;
using ComVentasBI.Talnoza.BL;
using talnoza.Applications.acFlujoDocumentos.Data.AccessDriver;

namespace ComVentasBI.Talnoza.UI.WinForms
{
    /// <summary>
    /// Compara las ventas de dos periodos (días, semanas, meses o años) por punto de venta, con
    /// el detalle por línea y por producto, y el porcentaje anual esperado de cada punto de venta.
    /// </summary>
    public partial class ComparativaVentas : Form
    {
        private readonly CVentasBLogic bl;

        public ComparativaVentas(Driver oDriver)
        {
            InitializeComponent();
            bl = new CVentasBLogic(oDriver);
            cmbTipo.Items.AddRange(new object[] { "Día", "Semana", "Mes", "Año" });
            cmbTipo.SelectedIndex = 2;
            numSemanaAnterior.Minimum = numSemanaActual.Minimum = 1;
            numSemanaAnterior.Maximum = numSemanaActual.Maximum = 52;
            dgvPuntosVenta.CellDoubleClick += dgvPuntosVenta_CellDoubleClick;
            dgvLineas.CellDoubleClick += dgvLineas_CellDoubleClick;
        }

        private void ComparativaVentas_Load(object sender, EventArgs e)
        {
            foreach (int anio in bl.obtenerAnioInicial())
            {
                cmbAnioAnterior.Items.Add(anio);
                cmbAnioActual.Items.Add(anio);
            }
            if (cmbAnioActual.Items.Count > 0)
            {
                cmbAnioAnterior.SelectedIndex = 0;
                cmbAnioActual.SelectedIndex = cmbAnioActual.Items.Count - 1;
            }
            dtpAnterior.Value = DateTime.Today.AddYears(-1);
            cargarPorcentajes();
        }

        private void error()
        {
            MessageBox.Show(this, bl.lastexception, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void cargarPorcentajes()
        {
            dgvPorcentajes.DataSource = bl.obtenerCConsumo();
            if (dgvPorcentajes.Columns.Contains("sys_pk")) dgvPorcentajes.Columns["sys_pk"].Visible = false;
        }

        private static void mostrar(DataGridView g, DataTable t)
        {
            g.DataSource = t;
            if (t == null) return;
            foreach (string c in new[] { "ICConsumo", "ILinea" })
                if (g.Columns.Contains(c)) g.Columns[c].Visible = false;
        }

        private void btnComparar_Click(object sender, EventArgs e)
        {
            DateTime anterior = dtpAnterior.Value.Date, actual = dtpActual.Value.Date;
            int tipo = cmbTipo.SelectedIndex;
            if (tipo == 1 || tipo == 3)
            {
                if (cmbAnioAnterior.SelectedItem == null || cmbAnioActual.SelectedItem == null) return;
                anterior = new DateTime((int)cmbAnioAnterior.SelectedItem, 1, 1);
                actual = new DateTime((int)cmbAnioActual.SelectedItem, 1, 1);
            }
            if (!bl.obtenerRegistrosVenta(anterior, actual, (int)numSemanaAnterior.Value, (int)numSemanaActual.Value, tipo == 0, tipo == 1, tipo == 2, tipo == 3))
            {
                error();
                return;
            }
            mostrar(dgvPuntosVenta, bl.dtRegistrosComparativa);
            mostrar(dgvLineas, null);
            mostrar(dgvProductos, null);
        }

        private static decimal planeado(DataGridViewRow r)
        {
            decimal d;
            return decimal.TryParse(Convert.ToString(r.Cells["Porcentaje planeado"].Value), out d) ? d : 0;
        }

        private void dgvPuntosVenta_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            DataGridViewRow r = dgvPuntosVenta.Rows[e.RowIndex];
            if (!bl.obtenerDetallePV(Convert.ToInt32(r.Cells["ICConsumo"].Value), planeado(r)))
            {
                error();
                return;
            }
            mostrar(dgvLineas, bl.dtRegistrosCVentaPV);
            mostrar(dgvProductos, null);
        }

        private void dgvLineas_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            DataGridViewRow r = dgvLineas.Rows[e.RowIndex];
            if (!bl.obtenerDetalleLinea(Convert.ToInt32(r.Cells["ILinea"].Value), Convert.ToInt32(r.Cells["ICConsumo"].Value), planeado(r)))
            {
                error();
                return;
            }
            mostrar(dgvProductos, bl.dtRegistrosCVentaLinea);
        }

        private void btnGuardarPorcentajes_Click(object sender, EventArgs e)
        {
            dgvPorcentajes.EndEdit();
            DataTable t = dgvPorcentajes.DataSource as DataTable;
            if (t == null) return;
            foreach (DataRow r in t.Rows)
            {
                if (r.RowState != DataRowState.Modified) continue;
                decimal porcentaje = r["porcentaje_esperado"] is DBNull ? 0 : Convert.ToDecimal(r["porcentaje_esperado"]);
                if (!bl.actualizarPorcentajeRegistro(Convert.ToInt32(r["sys_pk"]), porcentaje))
                {
                    error();
                    return;
                }
            }
            cargarPorcentajes();
        }
    }
}
