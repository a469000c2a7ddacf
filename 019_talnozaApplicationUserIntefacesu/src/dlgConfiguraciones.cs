using System;
using System.Data;
using System.Windows.Forms;
using talnoza.Data.DataAccess;

namespace talnoza.Application.UserIntefaces.uiCCgestionPoliza
{
    /// <summary>
    /// Lista las configuraciones de prorrateo, con alta, edición y baja.
    /// </summary>
    public partial class dlgConfiguraciones : Form
    {
        private cMain main = null;

        public dlgConfiguraciones()
        {
            InitializeComponent();
        }

        public void SetObjects(cMain oMain)
        {
            main = oMain;
        }

        private void dlgConfiguraciones_Load(object sender, EventArgs e)
        {
            cargar();
        }

        private void cargar()
        {
            DataTable t = (DataTable)main.oDriver.Query.datatable("qryCCGListaProrrateos", new Parameters());
            if (t == null) return;
            dgvConfiguraciones.DataSource = t;
            dgvConfiguraciones.Columns["sys_pk"].Visible = false;
            dgvConfiguraciones.Columns["Descripcion"].Width = 300;
        }

        private int seleccionada()
        {
            return dgvConfiguraciones.CurrentRow == null ? 0 : Convert.ToInt32(dgvConfiguraciones.CurrentRow.Cells["sys_pk"].Value);
        }

        private void btnNuevo_Click(object sender, EventArgs e)
        {
            if (main.ConfigurarProrrateoCCDepartamental()) cargar();
        }

        private void btnEditar_Click(object sender, EventArgs e)
        {
            if (main.EditarConfiguracionProrrateo(seleccionada())) cargar();
        }

        private void btnEliminar_Click(object sender, EventArgs e)
        {
            int pk = seleccionada();
            if (pk == 0) return;
            if (MessageBox.Show("¿Eliminar la configuración seleccionada?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            if (!main.oDriver.Manipulation.delete("ut_Prorrateo", pk)) main.Error("No se pudo eliminar la configuración.");
            cargar();
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }
    }
}
