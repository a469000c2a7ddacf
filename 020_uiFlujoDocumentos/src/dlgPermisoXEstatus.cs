using System;
using System.Data;
using System.Windows.Forms;
using talnoza.Applications.acFlujoDocumentos.Data;
using talnoza.Data.DataAccess;

namespace uiFlujoDocumentos
{
    /// <summary>
    /// Los status que cada grupo de usuarios puede asignar a un documento (docf_Permiso).
    /// </summary>
    public partial class dlgPermisoXEstatus : Form
    {
        public cMain main = null;

        public dlgPermisoXEstatus()
        {
            InitializeComponent();
            lstGrupos.SelectedIndexChanged += lstGrupos_SelectedIndexChanged;
        }

        public void LoadGrupoUsuarios()
        {
            DataSet ds = (DataSet)main.driver.Query.dataset("qryDocFlujo_LoadUserGroup", new Parameters());
            DataSet st = (DataSet)main.driver.Query.dataset("qryDocFlujo_ListaStatus", new Parameters());
            if (ds == null || st == null) return;
            clbStatus.Items.Clear();
            foreach (DataRow r in st.Tables[0].Rows)
                clbStatus.Items.Add(new cFieldValue(Convert.ToInt32(r["sys_pk"]), r["ID"] + " " + r["Descripcion"], null));
            lstGrupos.DisplayMember = "GroupID";
            lstGrupos.ValueMember = "sys_pk";
            lstGrupos.DataSource = ds.Tables[0];
        }

        private void lstGrupos_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!(lstGrupos.SelectedValue is int)) return;
            Parameters p = new Parameters();
            p.add("PKGrupo", (int)lstGrupos.SelectedValue);
            DataSet ds = (DataSet)main.driver.Query.dataset("qryDocFlujo_PermisosGrupo", p);
            for (int i = 0; i < clbStatus.Items.Count; i++)
            {
                bool permitido = false;
                if (ds != null) foreach (DataRow r in ds.Tables[0].Rows) permitido |= Convert.ToInt32(r["IStatus"]) == ((cFieldValue)clbStatus.Items[i]).sys_pk;
                clbStatus.SetItemChecked(i, permitido);
            }
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            if (!(lstGrupos.SelectedValue is int)) return;
            int grupo = (int)lstGrupos.SelectedValue;
            try
            {
                main.driver.Manipulation.begin();
                Parameters p = new Parameters();
                p.add("PKGrupo", grupo);
                if (main.driver.Query.execute("cmdDocFlujo_DeletePermisosGrupo", p) < 0) throw new Exception("" + main.driver.Access.LastException.Exception);
                UserGroup g = (UserGroup)main.driver.GetEntityObject("UserGroup");
                main.driver.Manipulation.load(g, grupo);
                foreach (cFieldValue v in clbStatus.CheckedItems)
                {
                    docf_Permiso permiso = (docf_Permiso)main.driver.GetEntityObject("docf_Permiso");
                    permiso.IUserGroup = g;
                    permiso.IStatus = (docf_Status)main.driver.GetEntityObject("docf_Status");
                    main.driver.Manipulation.load(permiso.IStatus, v.sys_pk);
                    if (!main.driver.Manipulation.save(permiso, false)) throw new Exception("" + main.driver.Access.LastException.Exception);
                }
                main.driver.Manipulation.commit();
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                if (main.driver.Manipulation.TransactionInProgress()) main.driver.Manipulation.rollback();
                MessageBox.Show(this, "Error al guardar los permisos. " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
