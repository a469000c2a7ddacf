/*
 * Lets the user pick a requisition type and a user group, lists every series of that type in a
 * checklist, ticks the ones already assigned to the group and writes the ticked set back. main
 * must be set before any load, since every query and save goes through main.driver. LoadTipo and
 * LoadGUsuario bind the two selectors; a change in either, and the form's Load event, call
 * loadBlock, which rebuilds the checklist from the current selections. Saving replaces the whole
 * assignment for the selected group and type: GuardarPermiso deletes it, then inserts one row per
 * checked series.
 */
using System;
using System.Data;
using System.Windows.Forms;
using talnoza.Data;
using talnoza.Applications.acFlujoDocumentos;
using talnoza.Applications.acFlujoDocumentos.Data;
using talnoza.Data.DataAccess;

namespace uiFlujoDocumentos
{
    public partial class dlgBlockXGrupoUsuarios : Form
    {
        //variables
        public cMain main = null;

        public dlgBlockXGrupoUsuarios()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Binds the group list to the first table of qryDocFlujo_LoadUserGroup, showing GroupID
        /// and keeping sys_pk as the value, and returns false after a warning if the query or the
        /// binding throws. Selecting index 0 can raise SelectedIndexChanged, which reloads the
        /// checklist.
        /// </summary>
        public Boolean LoadGUsuario()
        {
            lsGrupoUsuarios.DataSource = null;
            DataSet ds= null;
            Parameters p = new Parameters();

            try
            {
                ds = (DataSet)main.driver.Query.dataset("qryDocFlujo_LoadUserGroup", p);

                lsGrupoUsuarios.DisplayMember = "GroupID";
                lsGrupoUsuarios.ValueMember = "sys_pk";
                lsGrupoUsuarios.DataSource = ds.Tables[0];

                if (lsGrupoUsuarios.Items.Count > 0)
                {
                    lsGrupoUsuarios.SelectedIndex = 0;
                }
                ds = null;
                p = null;
                return true;
            }
            catch (Exception eLoadGrupoUsuario)
            {
                msg("Error" + eLoadGrupoUsuario.Message, MessageBoxIcon.Warning);
                ds = null;
                p = null;
                return false;
            }
        }

        private void msg(String m, MessageBoxIcon icon)
        {
            MessageBox.Show(m, this.Text, MessageBoxButtons.OK, icon);
        }

        /// <summary>
        /// A null dataset returns false with no message and leaves the combo unbound; only an
        /// exception shows a warning.
        /// </summary>
        public Boolean LoadTipo()
        {
            cmbTipo.DataSource = null;
            DataSet ds = null;
            Parameters p = new Parameters();

            try
            {
                ds = (DataSet)main.driver.Query.dataset("qryDocFlujo_ListaTipos", p);
               
                if (!(ds == null))
                {
                    cmbTipo.DisplayMember = "Descripcion";
                    cmbTipo.ValueMember = "sys_pk";
                    cmbTipo.DataSource = ds.Tables[0];

                    if (cmbTipo.Items.Count > 0)
                    {
                        cmbTipo.SelectedIndex = 0;
                    }

                    ds = null;
                    p = null;
                    return true;
                }


                ds = null;
                p = null;
                return false;
            }
            catch (Exception eLoadTipo)
            {
                msg("Error: " + eLoadTipo.Message, MessageBoxIcon.Warning);
                ds = null;
                p = null;
                return false;
            }
        }

        /// <summary>
        /// Fills the checklist in two passes: first every series of the type from
        /// qryDocFlujo_LoadSerieONBlockDocumentos, then the keys assigned to the type and group,
        /// each ticked through MarcarLista. The keys sent to both queries are read from
        /// cmbTipo.SelectedValue and lsGrupoUsuarios.SelectedValue at call time. For series keys 4,
        /// 7 and 9 and one assigned row with key 7, only the item at index 1 ends up checked.
        /// </summary>
        public void loadBlock(int PKTipo, int inPKGrupo)
        {
            DataSet ds = null;
            // Clearing first means a failed query leaves an empty list rather than the previous
            // selection's series.
            clbBlock.Items.Clear();
            Parameters p = new Parameters();
            Parameters pt = new Parameters();
            DataSet ds1 = null;

            try
            {
                p.add("PKTipo", Convert.ToInt32(cmbTipo.SelectedValue));
                ds = (DataSet)main.driver.Query.dataset("qryDocFlujo_LoadSerieONBlockDocumentos", p);

                if (ds == null)
                {
                    msg("Error al cargar los datos", MessageBoxIcon.Warning);
                    return;
                }

                foreach(DataRow dr in ds.Tables[0].Rows)
                {
                    cFieldValue fv = new cFieldValue();
                    fv.sys_pk = Convert.ToInt32(dr["sys_pk"]);
                    fv.description = dr["Serie"].ToString();
                    clbBlock.Items.Add(fv);
                }

                pt.add("PKTipo", Convert.ToInt32(cmbTipo.SelectedValue));
                pt.add("PKGrupo", Convert.ToInt32(lsGrupoUsuarios.SelectedValue));
                ds1 = (DataSet)main.driver.Query.dataset("qryDocFlujo_Load_BlockXGrupoUsuarios", pt);

                // A null second dataset leaves every series unchecked, with no message.
                if(!(ds1==null))
                {
                    foreach (DataRow dt in ds1.Tables[0].Rows)
                    {
                        MarcarLista(Convert.ToInt32(dt["sys_pk"]));
                    }
                }

                p = null;
                pt = null;
                ds = null;
                ds1 = null;
            }
            catch (Exception eLoadBlockGrupo)
            {
                p = null;
                pt = null;
                ds = null;
                ds1 = null;
                msg("Error:" + eLoadBlockGrupo.Message, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Deletes the group's rows for the selected type through cmdDocFlujo_DeleteBlockXGrupo,
        /// then saves one docf_BlockXGrupoUsuarios per checked item, linking it to the group, type
        /// and series loaded by key. If a save fails the method shows the driver's last exception
        /// and returns, so the delete and any rows already saved stay in place while later checked
        /// items are not written.
        /// </summary>
        private void GuardarPermiso()
        {
            Parameters p = new Parameters();
            try
            {
                p.add("PKGrupo", Convert.ToInt32(lsGrupoUsuarios.SelectedValue));
                p.add("PKTipo", Convert.ToInt32(cmbTipo.SelectedValue));

                //borramos lo datos
                Int32 i = main.driver.Query.execute("cmdDocFlujo_DeleteBlockXGrupo", p);

                // With nothing checked, only the delete runs and the group is left with no series
                // of this type.
                foreach (cFieldValue cfv in clbBlock.CheckedItems)
                {
                    //Aqui guardamos los datos.
                    docf_BlockXGrupoUsuarios em = (docf_BlockXGrupoUsuarios)main.driver.GetEntityObject("docf_BlockXGrupoUsuarios");
                    UserGroup ug = (UserGroup)main.driver.GetEntityObject("UserGroup");
                    BlockDocumentos blo = (BlockDocumentos)main.driver.GetEntityObject("BlockDocumentos");
                    docf_Tipo tp = (docf_Tipo)main.driver.GetEntityObject("docf_Tipo");

                    main.driver.Manipulation.load(ug, Convert.ToInt32(lsGrupoUsuarios.SelectedValue));
                    main.driver.Manipulation.load(tp, Convert.ToInt32(cmbTipo.SelectedValue));
                    main.driver.Manipulation.load(blo, cfv.sys_pk);

                    em.IBlock = blo;
                    em.ITipo = tp;
                    em.IGrupo = ug;

                    Boolean b = main.driver.Manipulation.save(em);

                    if (!b)
                    {
                        msg("Error al guardar. " + main.driver.Access.LastException.Exception.ToString(), MessageBoxIcon.Warning);
                        return;
                    }

                    em = null;
                    ug = null;
                    blo = null;
                    tp = null;
                }
                p = null;
            }
            catch (Exception eSaveBlock)
            {
                msg("Error:" + eSaveBlock.Message, MessageBoxIcon.Warning);
                p = null;
            }
        }

        /// <summary>
        /// Checks the first item whose sys_pk matches the series key, then stops. A key with no
        /// match does nothing.
        /// </summary>
        private void MarcarLista(Int32 inPKBlock)
        {
            // pos advances with the foreach, so it equals the item's index for SetItemChecked.
            Int32 pos = 0;
            foreach (cFieldValue c in clbBlock.Items)
            {
                if (c.sys_pk == inPKBlock)
                {
                    clbBlock.SetItemChecked(pos, true);
                    return;
                }

                pos++;
            }


        }

        /// <summary>
        /// Convert.ToInt32 turns a null SelectedValue into 0, so if the selectors were not loaded
        /// before the form is shown, the queries run with key 0.
        /// </summary>
        private void dlgBlockXGrupoUsuarios_Load(object sender, EventArgs e)
        {
            loadBlock(Convert.ToInt32(cmbTipo.SelectedValue), Convert.ToInt32(lsGrupoUsuarios.SelectedValue));
        }

        private void cmbTipo_SelectedIndexChanged(object sender, EventArgs e)
        {
            loadBlock(Convert.ToInt32(cmbTipo.SelectedValue), Convert.ToInt32(lsGrupoUsuarios.SelectedValue));
        }

        private void lsGrupoUsuarios_SelectedIndexChanged(object sender, EventArgs e)
        {
            loadBlock(Convert.ToInt32(cmbTipo.SelectedValue), Convert.ToInt32(lsGrupoUsuarios.SelectedValue));
        }

        /// <summary>
        /// Saving happens when focus leaves the checklist, not on each check, or when the dialog
        /// is closed from the list with Escape.
        /// </summary>
        private void clbBlock_Leave(object sender, EventArgs e)
        {
            GuardarPermiso();
        }

        /// <summary>
        /// A mouse click on the button takes focus from the checklist, so its Leave handler has
        /// already saved; saving here only while the checklist still holds focus covers the other
        /// ways the button is pressed and avoids a second save. Hide keeps the form and its loaded
        /// lists for a later show.
        /// </summary>
        private void btnSalir_Click(object sender, EventArgs e)
        {
            if (clbBlock.Focused)
                GuardarPermiso();
            this.Hide();
        }

    }


}
