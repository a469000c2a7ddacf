using System;
using System.Data;
using System.Windows.Forms;
using talnoza.Applications.acFlujoDocumentos.Data;
using talnoza.Data.DataAccess;

namespace uiFlujoDocumentos
{
    /// <summary>
    /// Catálogo de tipos de requisición: clave, descripción y si está activo.
    /// </summary>
    public partial class dlgCatalogo : Form
    {
        public cMain main = null;

        public dlgCatalogo()
        {
            InitializeComponent();
        }

        private void dlgCatalogo_Load(object sender, EventArgs e)
        {
            if (!main.validarPermiso(cLstPermisos.PermitirAccesoTipoReq))
            {
                Close();
                return;
            }
            cargar();
        }

        private void cargar()
        {
            DataSet ds = (DataSet)main.driver.Query.dataset("qryDocFlujo_Tipos", new Parameters());
            if (ds == null) return;
            dgvTipos.DataSource = ds.Tables[0];
            dgvTipos.Columns["sys_pk"].Visible = false;
            dgvTipos.Columns["Descripcion"].Width = 300;
        }

        private void btnNuevo_Click(object sender, EventArgs e)
        {
            if (!main.validarPermiso(cLstPermisos.PermitirAgregarTipoReq)) return;
            DataTable t = (DataTable)dgvTipos.DataSource;
            DataRow r = t.NewRow();
            r["sys_pk"] = 0;
            r["ID"] = t.Rows.Count == 0 ? 1 : Convert.ToInt32(t.Compute("MAX(ID)", "")) + 1;
            r["Descripcion"] = "";
            r["Activo"] = true;
            t.Rows.Add(r);
        }

        /// <summary>
        /// Guarda los tipos nuevos y los modificados; un tipo nuevo toma la divisa predeterminada del primero.
        /// </summary>
        private void btnAceptar_Click(object sender, EventArgs e)
        {
            dgvTipos.EndEdit();
            DataTable t = (DataTable)dgvTipos.DataSource;
            try
            {
                foreach (DataRow r in t.Rows)
                {
                    if (r.RowState == DataRowState.Unchanged) continue;
                    docf_Tipo tipo = (docf_Tipo)main.driver.GetEntityObject("docf_Tipo");
                    int pk = Convert.ToInt32(r["sys_pk"]);
                    if (pk > 0)
                    {
                        if (!main.validarPermiso(cLstPermisos.PermitirEditarTipoReq)) return;
                        main.driver.Manipulation.load(tipo, pk);
                    }
                    else
                    {
                        docf_Tipo primero = (docf_Tipo)main.driver.GetEntityObject("docf_Tipo");
                        if (!main.driver.Manipulation.load(primero, "ID >= 1")) throw new Exception("No hay un tipo del que tomar la divisa.");
                        tipo = (docf_Tipo)primero.clone();
                    }
                    tipo.ID = Convert.ToInt32(r["ID"]);
                    tipo.Descripcion = r["Descripcion"].ToString();
                    tipo.Activo = Convert.ToBoolean(r["Activo"]);
                    if (tipo.Descripcion.Trim() == "") throw new Exception("Indique la descripción del tipo " + tipo.ID + ".");
                    if (!main.driver.Manipulation.save(tipo, false))
                        throw new Exception("No se pudo guardar el tipo " + tipo.ID + ". " + main.driver.Access.LastException.Exception);
                }
                cargar();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
