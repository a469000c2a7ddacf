using System;
using System.Windows.Forms;

namespace uiFlujoDocumentos
{
    /// <summary>
    /// Pide las notas de un cambio de status para el historial del documento.
    /// </summary>
    public partial class dlgNotasCambioStastus : Form
    {
        public string stnotas = "";

        public dlgNotasCambioStastus()
        {
            InitializeComponent();
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            stnotas = txtNotas.Text.Trim();
            DialogResult = DialogResult.OK;
        }
    }
}
