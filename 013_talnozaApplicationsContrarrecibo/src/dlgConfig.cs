using System;
using System.Data;
using System.Windows.Forms;
using talnoza.Data.DataAccess;

namespace talnoza.Applications.Contrarrecibos.UInterface
{
    /// <summary>
    /// Elige la serie (block del documento 80), la categoría de egreso y la cuenta bancaria
    /// predeterminadas de los contra recibos, guardadas como CReciboBlock, CReciboCategoria y
    /// CReciboCuenta.
    /// </summary>
    public partial class dlgConfig : Form
    {
        private cMain main = null;

        public dlgConfig()
        {
            InitializeComponent();
        }

        public void SetObjects(cMain oMain)
        {
            main = oMain;
        }

        private void llenar(ComboBox cmb, string id, Parameters p, string display, string value, int seleccion)
        {
            cmb.DisplayMember = display;
            cmb.ValueMember = value;
            cmb.DataSource = ((DataSet)main.driver.Query.dataset(id, p ?? new Parameters())).Tables[0];
            cmb.SelectedValue = seleccion;
        }

        private void dlgConfig_Load(object sender, EventArgs e)
        {
            try
            {
                Parameters p = new Parameters();
                p.add("documento", 80);
                llenar(cmbBlock, "qryCRBlocks", p, "Serie", "sys_pk", main.getBlock);
                llenar(cmbCategoria, "qryCargarCategorias", null, "Descripcion", "Sys_PK", main.getCategoria);
                llenar(cmbCuenta, "qryCargarChequeras", null, "Nombre", "Sys_PK", main.getCuenta);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Error al cargar los datos. " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void guardar(string nombre, object valor)
        {
            Parameters p = new Parameters();
            p.add("Name", nombre);
            p.add("Valor", Convert.ToString(valor));
            if (main.driver.Query.execute("cmdSetVar", p) < 0) throw new Exception("" + main.driver.Access.LastException.Exception);
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            if (cmbBlock.SelectedValue == null || cmbCategoria.SelectedValue == null || cmbCuenta.SelectedValue == null)
            {
                MessageBox.Show(this, "Elija la serie, la categoría y la cuenta.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try
            {
                guardar("CReciboBlock", cmbBlock.SelectedValue);
                guardar("CReciboCategoria", cmbCategoria.SelectedValue);
                guardar("CReciboCuenta", cmbCuenta.SelectedValue);
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Error al guardar la configuración. " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
