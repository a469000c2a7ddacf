using System;
using System.Data;
using System.Windows.Forms;

namespace rptSesionesYVentas
{
    /// <summary>
    /// Lists the sales sessions still open among those the report will cover (opened on the date,
    /// within the shift's range of opening times, at the cash register and by the cashier when
    /// chosen, 0 meaning any): their sales may still change. Continue (OK) goes on with the report.
    /// </summary>
    public partial class uiSesionesAbiertas : Form
    {
        private cRpt main;
        private string filtroTurno;
        private int caja, cajero;
        private DateTime fecha;

        public uiSesionesAbiertas(cRpt main, string filtroTurno, int caja, int cajero, DateTime fecha)
        {
            InitializeComponent();
            this.main = main;
            this.filtroTurno = filtroTurno;
            this.caja = caja;
            this.cajero = cajero;
            this.fecha = fecha;
        }

        private void uiSesionesAbiertas_Load(object sender, EventArgs e)
        {
            talnoza.Data.DataAccess.Parameters p = new talnoza.Data.DataAccess.Parameters();
            p.add("turno", filtroTurno);
            p.add("fecha", fecha.Year * 10000 + fecha.Month * 100 + fecha.Day);
            p.add("caja", caja);
            p.add("cajero", cajero);
            DataTable t = (DataTable)main.Driver.Query.datatable("qrySesionesAbiertas", p);
            dgvSesiones.DataSource = t;
            lblMensaje.Text = t.Rows.Count == 0 ? "No hay sesiones abiertas en el periodo elegido." : "Estas sesiones siguen abiertas; sus ventas aún pueden cambiar.";
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }
    }
}
