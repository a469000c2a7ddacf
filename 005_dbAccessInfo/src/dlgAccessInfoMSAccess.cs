using System;
using System.Windows.Forms;

namespace dbAccessInfo
{
    /// <summary>
    /// Captura o edita el registro de conexión a un archivo de Access: el proveedor se guarda como
    /// servidor y la ruta del archivo como usuario.
    /// </summary>
    public partial class dlgAccessInfoMSAccess : Form
    {
        public cMain main;
        private cDBAccessInfo oDBInfo;

        public dlgAccessInfoMSAccess()
        {
            InitializeComponent();
            cmbSeguridad.Items.Add(new cmbBooleano { mostrar = "No", valor = 0 });
            cmbSeguridad.Items.Add(new cmbBooleano { mostrar = "Sí", valor = 1 });
        }

        public void addnew()
        {
            oDBInfo = new cDBAccessInfo();
            txtProveedor.Text = "Microsoft.ACE.OLEDB.12.0";
            cmbSeguridad.SelectedIndex = 0;
        }

        /// <summary>
        /// La contraseña no se muestra: dejarla vacía conserva la guardada.
        /// </summary>
        public void edit(cDBAccessInfo info)
        {
            oDBInfo = info;
            txtID.Text = info.ID;
            txtID.ReadOnly = true;
            txtProveedor.Text = info.Server;
            txtArchivo.Text = info.UserID;
            txtDatabase.Text = info.Database;
            cmbSeguridad.SelectedIndex = info.AuthMode == 1 ? 1 : 0;
        }

        public cDBAccessInfo getDBInfo()
        {
            return oDBInfo;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            if (txtID.Text.Trim() == "" || txtProveedor.Text.Trim() == "" || txtArchivo.Text.Trim() == "")
            {
                MessageBox.Show(this, "Indique la clave, el proveedor y el archivo.", "Conexión", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            oDBInfo.ID = txtID.Text.Trim();
            oDBInfo.Server = txtProveedor.Text.Trim();
            oDBInfo.UserID = txtArchivo.Text.Trim();
            oDBInfo.Database = txtDatabase.Text.Trim();
            oDBInfo.AuthMode = ((cmbBooleano)cmbSeguridad.SelectedItem).valor;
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
