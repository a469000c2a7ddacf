using System;
using System.Data;
using System.Windows.Forms;
using talnoza.Data.DataAccess;

namespace talnoza.Application.UserIntefaces.uiCCgestionPoliza
{
    /// <summary>
    /// Elige una cuenta del catálogo (sólo de detalle, salvo que se pida lo contrario); da su
    /// clave, código y descripción.
    /// </summary>
    public partial class dlgCatalogodecuentas : Form
    {
        public cMain main = null;
        public string stTituloCuenta = "Seleccione una cuenta.";
        public bool mostrarSoloDetalle = true;
        public int inPKCuenta = 0;
        public string stCodigo = "";
        public string stDescripcion = "";

        public dlgCatalogodecuentas()
        {
            InitializeComponent();
            dgvCuentas.CellDoubleClick += (s, e) => btnAceptar_Click(s, e);
        }

        private void dlgCatalogodecuentas_Load(object sender, EventArgs e)
        {
            lblTitulo.Text = stTituloCuenta;
            Parameters p = new Parameters();
            p.add("pSoloDetalle", mostrarSoloDetalle ? 1 : 0);
            DataTable t = (DataTable)main.oDriver.Query.datatable("qryCCGCatalogoCuentas", p);
            if (t == null)
            {
                main.Error("No se pudo cargar el catálogo de cuentas.");
                return;
            }
            dgvCuentas.DataSource = t;
            dgvCuentas.Columns["sys_pk"].Visible = false;
            dgvCuentas.Columns["Descripcion"].Width = 300;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            if (dgvCuentas.CurrentRow == null) return;
            inPKCuenta = Convert.ToInt32(dgvCuentas.CurrentRow.Cells["sys_pk"].Value);
            stCodigo = Convert.ToString(dgvCuentas.CurrentRow.Cells["Codigo"].Value);
            stDescripcion = Convert.ToString(dgvCuentas.CurrentRow.Cells["Descripcion"].Value);
            DialogResult = DialogResult.OK;
        }
    }
}
