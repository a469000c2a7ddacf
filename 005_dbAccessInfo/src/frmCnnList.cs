using System;
using System.Windows.Forms;
using ADODB;

namespace dbAccessInfo
{
    /// <summary>
    /// Lista de registros de conexión, con alta, edición y baja a través de cMain.
    /// </summary>
    public partial class frmCnnList : Form
    {
        public cMain main;

        public frmCnnList()
        {
            InitializeComponent();
        }

        private void frmCnnList_Load(object sender, EventArgs e)
        {
            cargar();
        }

        private void cargar()
        {
            lvConexiones.Items.Clear();
            try
            {
                Recordset r = main.openRecordset("SELECT ID, Server, DBName, UserID FROM ut_DBAccessInfo ORDER BY ID");
                while (!r.EOF)
                {
                    ListViewItem item = new ListViewItem(r.Fields["ID"].Value.ToString());
                    item.SubItems.Add(Convert.ToString(r.Fields["Server"].Value));
                    item.SubItems.Add(Convert.ToString(r.Fields["DBName"].Value));
                    item.SubItems.Add(Convert.ToString(r.Fields["UserID"].Value));
                    lvConexiones.Items.Add(item);
                    r.MoveNext();
                }
                r.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Error al cargar las conexiones. " + ex.Message, "Conexiones", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnAgregar_Click(object sender, EventArgs e)
        {
            if (main.addDBAccessInfo(sender == btnAgregarAccess) != null) cargar();
        }

        private void btnEditar_Click(object sender, EventArgs e)
        {
            if (lvConexiones.SelectedItems.Count == 0) return;
            ListViewItem item = lvConexiones.SelectedItems[0];
            if (main.editDBAccessInfo(item.Text, cDBAccessInfo.esAccess(item.SubItems[1].Text))) cargar();
            else if (main.lastErrorDescription != "")
                MessageBox.Show(this, main.lastErrorDescription, "Conexiones", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void btnBorrar_Click(object sender, EventArgs e)
        {
            if (lvConexiones.SelectedItems.Count == 0) return;
            string id = lvConexiones.SelectedItems[0].Text;
            if (MessageBox.Show(this, "¿Borrar la conexión " + id + "?", "Conexiones", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            if (main.deleteDBAccessInfo(id)) cargar();
            else MessageBox.Show(this, "No se pudo borrar la conexión. " + main.lastErrorDescription, "Conexiones", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
