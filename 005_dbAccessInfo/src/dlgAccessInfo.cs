using System;
using System.Windows.Forms;

namespace dbAccessInfo
{
    /// <summary>
    /// Captura o edita el registro de conexión a un servidor de base de datos.
    /// </summary>
    public partial class dlgAccessInfo : Form
    {
        public cMain main;
        private cDBAccessInfo oDBInfo;

        public dlgAccessInfo()
        {
            InitializeComponent();
            cmbAuthMode.Items.Add(new CMBClass { nombre = "Usuario y contraseña del servidor", valor = 0 });
            cmbAuthMode.Items.Add(new CMBClass { nombre = "Autenticación de Windows", valor = 1 });
        }

        public void addnew()
        {
            oDBInfo = new cDBAccessInfo();
            cmbAuthMode.SelectedIndex = 0;
        }

        /// <summary>
        /// La contraseña no se muestra: dejarla vacía conserva la guardada.
        /// </summary>
        public void edit(cDBAccessInfo info)
        {
            oDBInfo = info;
            txtID.Text = info.ID;
            txtID.ReadOnly = true;
            txtServer.Text = info.Server;
            txtDatabase.Text = info.Database;
            txtUserID.Text = info.UserID;
            cmbAuthMode.SelectedIndex = info.AuthMode == 1 ? 1 : 0;
        }

        public cDBAccessInfo getDBInfo()
        {
            return oDBInfo;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            if (txtID.Text.Trim() == "" || txtServer.Text.Trim() == "" || txtDatabase.Text.Trim() == "")
            {
                MessageBox.Show(this, "Indique la clave, el servidor y la base de datos.", "Conexión", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            oDBInfo.ID = txtID.Text.Trim();
            oDBInfo.Server = txtServer.Text.Trim();
            oDBInfo.Database = txtDatabase.Text.Trim();
            oDBInfo.UserID = txtUserID.Text.Trim();
            oDBInfo.AuthMode = ((CMBClass)cmbAuthMode.SelectedItem).valor;
            if (txtPwd.Text != "" || oDBInfo.pwd == "") oDBInfo.pwd = cDBAccessInfo.encriptar(txtPwd.Text);
            if (!oDBInfo.save(main.oADODBConn))
            {
                MessageBox.Show(this, oDBInfo.lastErrorDescription, "Conexión", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
