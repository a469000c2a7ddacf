using System;
using System.Windows.Forms;
using talnoza.Data.DataAccess;

namespace uiFlujoDocumentos
{
    /// <summary>
    /// Valores predeterminados de esta estación (registro: almacén, divisa y serie) que toma un
    /// documento nuevo.
    /// </summary>
    public partial class dlgValoresPredeterminados : Form
    {
        public const string Seccion = "FlujoDocumentos";
        public cMain main = null;

        public dlgValoresPredeterminados()
        {
            InitializeComponent();
        }

        private string leer(string clave)
        {
            return main.obtenerValorRegistro(main.applicationName, Seccion, clave, "");
        }

        private void dlgValoresPredeterminados_Load(object sender, EventArgs e)
        {
            try
            {
                dlgDocumentoFlujo.llenar(main, cmbAlmacen, "qryDocFlujo_ListaAlmacenes", null, "Descripcion");
                dlgDocumentoFlujo.llenar(main, cmbDivisa, "qryDocFlujo_ListaDivisas", null, "Codigo");
                Parameters p = new Parameters();
                p.add("documento", main.cDocumento_IDDoc);
                p.add("user", main.user.sys_pk);
                cmbSerie.DisplayMember = "Serie";
                cmbSerie.ValueMember = "Sys_PK";
                cmbSerie.DataSource = ((System.Data.DataSet)main.driver.Query.dataset("qryDocFlujo_LoadBlockXDocumento", p)).Tables[0];
                if (leer("Almacen") != "") cmbAlmacen.SelectedValue = Convert.ToInt32(leer("Almacen"));
                if (leer("Divisa") != "") cmbDivisa.SelectedValue = Convert.ToInt32(leer("Divisa"));
                if (leer("Serie") != "") cmbSerie.Text = leer("Serie");
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Error al cargar los valores. " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            try
            {
                main.guardarValorRegistro(main.applicationName, Seccion, "Almacen", Convert.ToString(cmbAlmacen.SelectedValue));
                main.guardarValorRegistro(main.applicationName, Seccion, "Divisa", Convert.ToString(cmbDivisa.SelectedValue));
                main.guardarValorRegistro(main.applicationName, Seccion, "Serie", cmbSerie.Text);
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Error al guardar los valores. " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
