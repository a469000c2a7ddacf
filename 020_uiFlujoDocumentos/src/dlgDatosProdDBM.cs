using System;
using System.Windows.Forms;
using talnoza.Data.DataAccess;

namespace uiFlujoDocumentos
{
    /// <summary>
    /// Datos de la requisición de productos debajo del mínimo: destinatario, divisa, almacén, tipo,
    /// serie y folio ("&lt;A&gt;" automático) y si se pide hasta el mínimo (0) o hasta el máximo (1).
    /// </summary>
    public partial class dlgDatosProdDBM : Form
    {
        public cMain main = null;
        public int indlgdestinatario = 0, indlgdivisa = 0, indlgalmacen = 0, indlgtipo = 0, indlgfolio = 0, cantidad_configurada = 0;
        public string stdlgfolio = "<A>", stdlgserieblock = "";

        public dlgDatosProdDBM()
        {
            InitializeComponent();
            cmbCantidad.Items.Add("Hasta el mínimo");
            cmbCantidad.Items.Add("Hasta el máximo");
            cmbCantidad.SelectedIndex = 0;
            txtFolio.Text = "<A>";
        }

        private void dlgDatosProdDBM_Load(object sender, EventArgs e)
        {
            try
            {
                dlgDocumentoFlujo.llenar(main, cmbDestinatario, "qryDocFlujo_ListaUsuarios", null, "UserName");
                dlgDocumentoFlujo.llenar(main, cmbDivisa, "qryDocFlujo_ListaDivisas", null, "Codigo");
                dlgDocumentoFlujo.llenar(main, cmbAlmacen, "qryDocFlujo_ListaAlmacenes", null, "Descripcion");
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
            if (cmbDestinatario.SelectedValue == null || cmbDivisa.SelectedValue == null || cmbAlmacen.SelectedValue == null
                || cmbTipo.SelectedValue == null || cmbSerie.SelectedValue == null)
            {
                MessageBox.Show(this, "Complete los datos de la requisición.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            indlgdestinatario = Convert.ToInt32(cmbDestinatario.SelectedValue);
            indlgdivisa = Convert.ToInt32(cmbDivisa.SelectedValue);
            indlgalmacen = Convert.ToInt32(cmbAlmacen.SelectedValue);
            indlgtipo = Convert.ToInt32(cmbTipo.SelectedValue);
            indlgfolio = main.cDocumento_IDDoc;
            stdlgserieblock = cmbSerie.Text;
            stdlgfolio = txtFolio.Text.Trim() == "" ? "<A>" : txtFolio.Text.Trim();
            cantidad_configurada = cmbCantidad.SelectedIndex;
            DialogResult = DialogResult.OK;
        }
    }
}
