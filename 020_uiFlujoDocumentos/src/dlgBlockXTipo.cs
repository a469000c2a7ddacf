/*
 * Links series to a requisition type: the user picks a type, sees a checklist of series and ticks
 * those that belong to it. Loading the form binds the type list, and each selection change calls
 * loadBlockCheck, which lists the series returned for main.cDocumento_IDDoc and the current user
 * and ticks the ones already linked to the type. When focus leaves the checklist, Save replaces
 * the type's links with the ticked set. Before any uncheck takes effect, ItemCheck runs
 * changecheck, which refuses it while requisitions or a user-group assignment still use that type
 * and series. main must be set before the form loads.
 */
using System;
using System.Data;
using System.Windows.Forms;
using talnoza.Data;
using talnoza.Applications.acFlujoDocumentos;
using talnoza.Data.DataAccess;
using talnoza.Applications.acFlujoDocumentos.Data;

namespace uiFlujoDocumentos
{
    public partial class dlgBlockXTipo : Form
    {

        public cMain main = null;

        public dlgBlockXTipo()
        {
            InitializeComponent();
        }

        private void msg(String m, MessageBoxIcon icon)
        {
            MessageBox.Show(m, this.Text, MessageBoxButtons.OK, icon);
        }

        /// <summary>
        /// If the series query fails, the method returns before the second query and leaves the
        /// list unchecked; otherwise each iblock key returned for the type is ticked through
        /// selListValue. For series keys 3 and 5 and one row with iblock 5, the item at index 1 is
        /// checked.
        /// </summary>
        public void loadBlockCheck(int pktipo)
        {
            // SetItemChecked below raises ItemCheck; after this Clear no item is selected, so
            // changecheck lets those checks through.
            clsBlock.Items.Clear();
            Parameters pb = new Parameters();
            DataSet ds = null;

            try
            {
                pb.add("documento",main.cDocumento_IDDoc);
                pb.add("user",main.user.sys_pk);
                ds = (DataSet)main.driver.Query.dataset("qryDocFlujo_LoadBlockXDocumento", pb);

                if (ds == null)
                {
                    msg("Error al cargar blockdocumentos.", MessageBoxIcon.Warning);
                    return;
                }

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    cFieldValue fv = new cFieldValue();
                    fv.sys_pk = Convert.ToInt32(dr["Sys_PK"]);
                    fv.description = dr["Serie"].ToString();
                    clsBlock.Items.Add(fv);
                }

                pb = null;
                ds = null;
            }
            catch (Exception eLoadBlockDocument)
            {
                // Concatenating the exception itself shows its full ToString text, including type
                // and stack trace.
                msg("Error al cargar blockdocumentos. " + eLoadBlockDocument, MessageBoxIcon.Warning);
                pb = null;
                ds = null;
                return;
            }

            Parameters p = new Parameters();
            DataSet ds1 = null;

            try
            {
                p.add("itip", pktipo);
                ds1 = (DataSet)main.driver.Query.dataset("qryDocFlujo_CargarBlockXTipo", p);

                if (ds1==null)
                {
                    msg("Error al consultar block por tipo.", MessageBoxIcon.Warning);
                    return;
                }

                foreach(DataRow dr in ds1.Tables[0].Rows)
                {
                    selListValue(Convert.ToInt32(dr["iblock"]));
                }
                
                ds1 = null;
                p = null;
            }
            catch (Exception eLoadBlock)
            {
                msg("Error al consultar block por tipo. " + eLoadBlock, MessageBoxIcon.Warning);
                ds1 = null;
                p = null;
            }
        }

        /// <summary>
        /// The index is counted by hand because foreach gives none; the first matching key is
        /// checked and the search stops, and a key not in the list changes nothing.
        /// </summary>
        private void selListValue(int pkBlock)
        {
            try
            {
                Int32 indice = 0;
                foreach (cFieldValue cf in clsBlock.Items)
                {
                    if (cf.sys_pk == pkBlock)
                    {
                        clsBlock.SetItemChecked(indice, true);
                        return;
                    }
                    indice++;
                }

            }
            catch (Exception eFind)
            {
                msg("Error " + eFind, MessageBoxIcon.Warning);
                return;
            }
        }

        /// <summary>
        /// Binding the first table and selecting index 0 can raise SelectedIndexChanged, which
        /// loads the checklist for the first type.
        /// </summary>
        public void loadTipos()
        {
            DataSet ds = null;
            Parameters p = new Parameters();
            lsTipo.DataSource = null;

            try
            {
                ds = (DataSet)main.driver.Query.dataset("qryDocFlujo_ListaTipos", p);

                lsTipo.DisplayMember = "Descripcion";
                lsTipo.ValueMember = "sys_pk";
                lsTipo.DataSource = ds.Tables[0];

                if (lsTipo.Items.Count > 0)
                {
                    lsTipo.SelectedIndex = 0;
                }


                ds = null;
                p = null;
            }
            catch (Exception eGetTipo)
            {
                msg("Error " + eGetTipo, MessageBoxIcon.Warning);
                ds = null;
                p = null;
            }

        }

        /// <summary>
        /// A failed Save has already shown its own message, so this one follows as a second
        /// warning.
        /// </summary>
        private void clsBlock_Leave(object sender, EventArgs e)
        {
            if(!Save())
                msg("Error al guardar los datos.",MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Deletes every link of the selected type through cmdDocFlujo_DeleteBXT, then saves one
        /// docf_BlockXTipo per checked series, with its type and series loaded by key. With nothing
        /// checked, the type is left with no series. A failed save returns false at once, leaving
        /// the delete and earlier inserts in place and later items unsaved.
        /// </summary>
        private Boolean Save()
        {
            Parameters p = new Parameters();

            try
            {
                p.add("itip", Convert.ToInt32(lsTipo.SelectedValue));
                Int32 dato = main.driver.Query.execute("cmdDocFlujo_DeleteBXT", p);

                foreach (cFieldValue cf in clsBlock.CheckedItems)
                {
                    docf_BlockXTipo bloc = (docf_BlockXTipo)main.driver.GetEntityObject("docf_BlockXTipo");
                    docf_Tipo Tip = (docf_Tipo)main.driver.GetEntityObject("docf_Tipo");
                    BlockDocumentos Blo = (BlockDocumentos)main.driver.GetEntityObject("BlockDocumentos");
                    

                    main.driver.Manipulation.load(Tip, Convert.ToInt32(lsTipo.SelectedValue));

                    if (Tip == null)
                    {
                        msg("Error al cargar el tipo de documento",MessageBoxIcon.Warning);
                        return false;
                    }

                    main.driver.Manipulation.load(Blo, cf.sys_pk);
                    if (Blo == null)
                    {
                        msg("Error al cargar la serie del documento", MessageBoxIcon.Warning);
                        return false;
                    }

                    bloc.ITipo = Tip;
                    bloc.IBlock = Blo;

                    Boolean save = main.driver.Manipulation.save(bloc);
                    if (!save)
                    {
                        msg("Error al guardar.", MessageBoxIcon.Warning);
                        return false;
                    }
                    
                }
                p = null;
                return true;
            }
            catch (Exception eSaveBlock)
            {
                msg("Error " + eSaveBlock, MessageBoxIcon.Warning);
                p = null;
                return false;
            }
        }

        private void dlgBlockXTipo_Load(object sender, EventArgs e)
        {
            loadTipos();
        }

        /// <summary>
        /// As with the Leave handler, a mouse click has already moved focus and saved, so Save runs
        /// here only while the checklist still has focus; Hide keeps the instance.
        /// </summary>
        private void btnCerrar_Click(object sender, EventArgs e)
        {
            if (clsBlock.Focused && !Save())
                msg("Error al guardar los datos.", MessageBoxIcon.Warning);
            this.Hide();
        }

        private void lsTipo_SelectedIndexChanged(object sender, EventArgs e)
        {
            loadBlockCheck(Convert.ToInt32(lsTipo.SelectedValue));
        }

        /// <summary>
        /// Returns false to veto a change. ItemCheck fires before the state changes, so a true
        /// GetItemChecked means the user is unchecking; checking is always allowed. The item tested
        /// is clsBlock.SelectedItem. Unchecking is refused while qryDocFlujo_ExistDocuments returns
        /// rows for the type and series, or while a docf_BlockXGrupoUsuarios row loads for them; a
        /// null dataset skips both tests and allows it.
        /// </summary>
        private Boolean changecheck()
        {
            if (clsBlock.SelectedItem != null)
            {
                if (clsBlock.GetItemChecked(clsBlock.SelectedIndex))
                {

                    Parameters p = new Parameters();

                    p.add("pktipo", lsTipo.SelectedValue);
                    p.add("pkblock", ((cFieldValue)clsBlock.SelectedItem).sys_pk);

                    DataSet ds = (DataSet)main.driver.Query.dataset("qryDocFlujo_ExistDocuments", p);

                    if (ds != null)
                    {
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            msg("No es posible desasociar, existe una requisicion relacionada a esta serie.", MessageBoxIcon.Warning);
                            return false;
                        }

                        docf_BlockXGrupoUsuarios bl = (docf_BlockXGrupoUsuarios)main.driver.GetEntityObject("docf_BlockXGrupoUsuarios");
                        // A true result from this filtered load means some user group still has
                        // this series for the type.
                        if (main.driver.Manipulation.load(bl, " ITipo = " + Convert.ToInt32(lsTipo.SelectedValue) + " AND IBlock = " + ((cFieldValue)clsBlock.SelectedItem).sys_pk))
                        {
                            msg("No es posible desasociar, existe un grupo de usuarios relacionado a estos datos.", MessageBoxIcon.Warning);
                            bl = null;
                            return false;
                        }
                        bl = null;
                    }
                }
            }
            return true;
        }

        private void clsBlock_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (!changecheck())
            {
                // Setting NewValue back to CurrentValue cancels the toggle, so the box stays
                // checked.
                e.NewValue = e.CurrentValue;
            }
        }



    }
}
