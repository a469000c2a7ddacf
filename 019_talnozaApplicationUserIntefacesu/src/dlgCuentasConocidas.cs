using System;
using System.Data;
using System.Windows.Forms;
using talnoza.Application.CCGestionPoliza.Data;
using talnoza.Data.DataAccess;

namespace talnoza.Application.UserIntefaces.uiCCgestionPoliza
{
    /// <summary>
    /// Los códigos de pólizas conocidas (ut_PolizaAutomaticaInfo) y la cuenta de cada uno.
    /// </summary>
    public partial class dlgCuentasConocidas : Form
    {
        public cMain main = null;
        private int pkCuenta = 0;

        public dlgCuentasConocidas()
        {
            InitializeComponent();
            dgvCuentas.SelectionChanged += dgvCuentas_SelectionChanged;
        }

        private void dlgCuentasConocidas_Load(object sender, EventArgs e)
        {
            cargar();
        }

        private void cargar()
        {
            DataTable t = (DataTable)main.oDriver.Query.datatable("qryCCGCuentasConocidas", new Parameters());
            if (t == null) return;
            dgvCuentas.DataSource = t;
            dgvCuentas.Columns["sys_pk"].Visible = false;
            dgvCuentas.Columns["FK_CContable"].Visible = false;
        }

        private void dgvCuentas_SelectionChanged(object sender, EventArgs e)
        {
            if (dgvCuentas.CurrentRow == null || dgvCuentas.CurrentRow.Cells["sys_pk"].Value == null) return;
            txtCodigo.Text = Convert.ToString(dgvCuentas.CurrentRow.Cells["codigo"].Value);
            txtDescripcion.Text = Convert.ToString(dgvCuentas.CurrentRow.Cells["descripcion"].Value);
            txtCuenta.Text = Convert.ToString(dgvCuentas.CurrentRow.Cells["Cuenta"].Value);
            pkCuenta = dgvCuentas.CurrentRow.Cells["FK_CContable"].Value is DBNull ? 0 : Convert.ToInt32(dgvCuentas.CurrentRow.Cells["FK_CContable"].Value);
        }

        private void btnCuenta_Click(object sender, EventArgs e)
        {
            dlgCatalogodecuentas dlg = new dlgCatalogodecuentas();
            dlg.main = main;
            dlg.stTituloCuenta = "Seleccione la cuenta del código.";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                pkCuenta = dlg.inPKCuenta;
                txtCuenta.Text = dlg.stCodigo + " " + dlg.stDescripcion;
            }
            dlg.Dispose();
        }

        /// <summary>
        /// Guarda el código con su cuenta: lo agrega, o lo actualiza si ya existe.
        /// </summary>
        private void btnAgregar_Click(object sender, EventArgs e)
        {
            if (txtCodigo.Text.Trim() == "" || pkCuenta == 0)
            {
                main.Imprimir("Indique el código y su cuenta.");
                return;
            }
            ut_PolizaAutomaticaInfo info = (ut_PolizaAutomaticaInfo)main.oDriver.GetEntityObject("ut_PolizaAutomaticaInfo");
            Parameters p = new Parameters();
            p.add("codigo", txtCodigo.Text.Trim());
            main.oDriver.Manipulation.load(info, Convert.ToInt32(main.oDriver.Query.scalar("qryCCGCuentaConocida", p)));
            ccontable cuenta = (ccontable)main.oDriver.GetEntityObject("ccontable");
            main.oDriver.Manipulation.load(cuenta, pkCuenta);
            info.codigo = txtCodigo.Text.Trim();
            info.descripcion = txtDescripcion.Text.Trim() == "" ? info.codigo : txtDescripcion.Text.Trim();
            info.FK_CContable = cuenta;
            if (!main.oDriver.Manipulation.save(info, false))
            {
                main.Error("No se pudo guardar el código. " + main.oDriver.Access.LastException.Exception);
                return;
            }
            cargar();
        }

        private void btnQuitar_Click(object sender, EventArgs e)
        {
            if (dgvCuentas.CurrentRow == null) return;
            int pk = Convert.ToInt32(dgvCuentas.CurrentRow.Cells["sys_pk"].Value);
            if (!main.oDriver.Manipulation.delete("ut_PolizaAutomaticaInfo", pk) || !main.oDriver.Manipulation.remove("ut_PolizaAutomaticaInfo", pk))
                main.Error("No se pudo quitar el código.");
            cargar();
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }
    }
}
