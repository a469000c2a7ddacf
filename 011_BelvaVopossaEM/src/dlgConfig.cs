using System;
using System.Windows.Forms;

namespace BelvaVo.pos.sa.EM
{
    /// <summary>
    /// Edits the point of sale's account and the address of one top-up web service: Telcel's
    /// (service 2) or the other carriers' (service 1). Access is granted only with that service's
    /// current password.
    /// </summary>
    public partial class dlgConfig : Form
    {
        private UserData UData;
        private bool Telcel;
        public bool accesoAutorizado { get; private set; }

        public dlgConfig(string pwd, UserData UData, bool Telcel)
        {
            InitializeComponent();
            this.UData = UData;
            this.Telcel = Telcel;
            string actual = Telcel ? UData.POSPWD_T : UData.POSPWD;
            accesoAutorizado = !string.IsNullOrEmpty(actual) && pwd == actual;
            if (!accesoAutorizado)
                MessageBox.Show("Contraseña incorrecta.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void dlgConfig_Load(object sender, EventArgs e)
        {
            Text += Telcel ? " (Telcel)" : " (otros operadores)";
            txtPOSID.Text = Telcel ? UData.POSID_T : UData.POSID;
            txtPassword.Text = Telcel ? UData.POSPWD_T : UData.POSPWD;
            txtUrl.Text = Telcel ? UData.urlWSPT : UData.urlWSRA;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            if (Telcel)
            {
                UData.POSID_T = txtPOSID.Text.Trim();
                UData.POSPWD_T = txtPassword.Text;
                UData.urlWSPT = txtUrl.Text.Trim();
            }
            else
            {
                UData.POSID = txtPOSID.Text.Trim();
                UData.POSPWD = txtPassword.Text;
                UData.urlWSRA = txtUrl.Text.Trim();
            }
            DialogResult = DialogResult.OK;
        }
    }
}
