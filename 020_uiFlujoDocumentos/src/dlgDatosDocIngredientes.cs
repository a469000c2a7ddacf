using System;
using System.Windows.Forms;
using talnoza.Data.DataAccess;

namespace uiFlujoDocumentos
{
    /// <summary>
    /// Tipo, serie y folio (0 automático) de la requisición de ingredientes.
    /// </summary>
    public partial class dlgDatosDocIngredientes : Form
    {
        public cMain main = null;
        public int pkTipo = 0, inFolio = 0;
        public string stSerie = "";

        public dlgDatosDocIngredientes()
        {
            InitializeComponent();
            txtFolio.Text = "<A>";
        }

        private void dlgDatosDocIngredientes_Load(object sender, EventArgs e)
        {
            try
            {
                dlgDocumentoFlujo.llenar(main, cmbTipo, "qryDocFlujo_ListaTipos", null, "Descripcion");
                cmbTipo_SelectedIndexChanged(cmbTipo, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Error al cargar los datos. " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void cmbTipo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (main == null || !(cmbTipo.SelectedValue is int)) return;
            Parameters p = new Parameters();
            p.add("PKTipo", (int)cmbTipo.SelectedValue);
            dlgDocumentoFlujo.llenar(main, cmbSerie, "qryDocFlujo_LoadSerieONBlockDocumentos", p, "Serie");
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            int folio = 0;
            string stFolio = txtFolio.Text.Trim();
            if (cmbTipo.SelectedValue == null || cmbSerie.SelectedValue == null || (stFolio != "<A>" && stFolio != "" && !int.TryParse(stFolio, out folio)))
            {
                MessageBox.Show(this, "Indique el tipo, la serie y un folio válido.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            pkTipo = Convert.ToInt32(cmbTipo.SelectedValue);
            stSerie = cmbSerie.Text;
            inFolio = folio;
            DialogResult = DialogResult.OK;
        }
    }
}
