using System;
using System.Windows.Forms;

namespace BelvaVo.pos.sa.EM
{
    /// <summary>
    /// Asks for the password that opens the top-up configuration; cMain.Configurar reads txt_pwd.
    /// </summary>
    public partial class dlgPwd : Form
    {
        public dlgPwd()
        {
            InitializeComponent();
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }
    }
}
