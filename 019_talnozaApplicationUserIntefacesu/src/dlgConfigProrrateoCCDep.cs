/*
 * Edits a proration setup (a name, a category, and for each chosen accounting account one detail
 * row per department) and saves it through the main driver. The list lst holds every detail row of
 * every account, lstCuentas shows the distinct accounts, and dGrid shows only the rows of the
 * selected account. The radio buttons and cmbImporte write the type and the debit/credit side into
 * all rows of that account. SetObjects must run before the dialog is shown because every handler
 * uses main. Aceptar runs Validar and then Guardar, which rebuilds the entity's detail from lst
 * inside a transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using talnoza.Application.CCGestionPoliza.Data;
using talnoza.Data.DataAccess;
using talnoza.Application;


namespace talnoza.Application.UserIntefaces.uiCCgestionPoliza
{
    public partial class dlgConfigProrrateoCCDep : Form
    {
        #region "Globales"
        public dlgConfigProrrateoCCDep()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Driver and message host passed in by SetObjects; it is cleared when the dialog closes.
        /// </summary>
        private cMain main = null;
        /// <summary>
        /// Working detail rows for all accounts, including departments at 0% that are never saved;
        /// rows are matched by account sys_pk plus department sys_pk.
        /// </summary>
        private List<DProrrateo> lst = new List<DProrrateo>();
        /// <summary>
        /// Entity being edited; it stays null when the dialog creates a new setup, and Guardar then
        /// asks the driver for a fresh one.
        /// </summary>
        private Prorrateo pro = null;
        #endregion
        #region "Eventos"
       
        private void btnAceptar_Click(object sender, EventArgs e)
        {
            // Guardar shows its own messages, so a false result just leaves the dialog open for
            // correction.
            if (Guardar())
            {
                pro = null;
                lst = null;
                main = null;
                // On a modal form, setting DialogResult closes it; the references are dropped
                // first because they are not used after closing.
                this.DialogResult = DialogResult.OK;
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            pro = null;
            lst = null;
            main = null;
            this.DialogResult = DialogResult.Cancel;
        }

        private void dlgConfigProrrateoCCDep_Load(object sender, EventArgs e)
        {
            // Keeps the row header column at a fixed width.
            dGrid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
        }
        #endregion
        #region "Funciones y métodos"
        /// <summary>
        /// Fills the category combo and, when P is given, loads P's detail into lst and lstCuentas.
        /// Returns early without loading P if the category query fails or returns no rows.
        /// </summary>
        public void SetObjects(cMain m, Prorrateo P = null)
        {
            try
            {
                main = m;
                Parameters p = new Parameters();
                // Query results come back as an object and are cast to DataTable; a null result
                // means the query failed.
                DataTable r = (DataTable)main.oDriver.Query.datatable("qryCCGPCategorias", p); if (r == null) { main.Error("No se pudieron cargar las categorías"); return; }
                if (r.Rows.Count < 1) { main.Imprimir("No existen categorías que mostrar"); return; }
                cmbCategoria.DisplayMember = "Descripcion"; cmbCategoria.ValueMember = "Sys_PK"; cmbCategoria.DataSource = r;
                // Index 0 is "Debe", stored as AplicadoA 1; index 1 is "Haber", stored as 2.
                cmbImporte.SelectedIndex = 0;
                
                // Cleared so a second call does not keep rows from an earlier setup.
                lst.Clear();
                btnQuitar.Enabled = false;
                if (P != null)
                {
                    pro = P;
                    cmbCategoria.SelectedValue = P.ICategoria.sys_pk;
                    txtDescripcion.Text = P.Descripcion;
                    bool bError = false;
                    #region "Carga de cuentas"
                    // Only saved rows come in here, which are fixed-type rows with a percentage
                    // above 0 and balance-type rows with a related account; departments missing
                    // from that set are added back below.
                    foreach (DProrrateo o in P.Detalle) lst.Add(o);

                    DataTable dt = new DataTable();
                    dt.Columns.Add("Codigo");
                    dt.Columns.Add("Descripcion");

                    // Builds one list entry per distinct account; for example, three saved rows on
                    // two departments of account 7 and one row on account 9 give two entries.
                    foreach (DProrrateo o in lst)
                    {
                        bError = false;
                        // The table columns have no declared type, so the values are strings and
                        // are converted before comparison.
                        foreach (DataRow d in dt.Rows) if (Convert.ToInt32(d["Codigo"]) == o.ICuenta.sys_pk) bError = true;
                        if (!bError)
                        {
                            dt.Rows.Add();
                            dt.Rows[dt.Rows.Count - 1]["Codigo"] = o.ICuenta.sys_pk;
                            dt.Rows[dt.Rows.Count - 1]["Descripcion"] = o.ICuenta.Codigo + " | " + o.ICuenta.Descripcion;
                        }
                    }
                    lstCuentas.DataSource = null;
                    lstCuentas.ValueMember = "Codigo";
                    lstCuentas.DisplayMember = "Descripcion";
                    lstCuentas.DataSource = dt;
                    // Selecting the last account fills the grid through
                    // lstCuentas_SelectedIndexChanged.
                    lstCuentas.SelectedIndex = lstCuentas.Items.Count - 1;
                    #endregion
                    #region "Carga de departamentos"                    
                    foreach (DataRowView dr in lstCuentas.Items) 
                    {
                        // lst.Count grows as departments are appended. The appended rows carry the
                        // same account, so when the loop reaches them it queries again, finds
                        // every department already present, and adds nothing.
                        for (int i = 0; i < lst.Count; i++)
                        {
                            if (Convert.ToInt32(dr["Codigo"]) == lst[i].ICuenta.sys_pk)
                            {
                                p = new Parameters();
                                p.add("PKCC", lst[i].ICuenta.sys_pk); r = (DataTable)main.oDriver.Query.datatable("qryCCGPDepto", p); if (r == null) { main.Error("Error al cargar los departamentos de la cuenta"); return; }

                                foreach (DataRow d in r.Rows)
                                {
                                    bError = false;
                                    // Skips a department that this account already has in lst, so
                                    // each account/department pair appears at most once.
                                    foreach (DProrrateo o in lst) { if ((int)d["sys_pk"] == o.IDepartamento.sys_pk && o.ICuenta.sys_pk == lst[i].ICuenta.sys_pk) { bError = true;  break; } }                                  
                                    if (!bError)
                                    {
                                        DProrrateo c = (DProrrateo)main.oDriver.GetEntityObject("DProrrateo");
                                        c.ICuenta = lst[i].ICuenta;
                                        cdepartamento ccdep = (cdepartamento)main.oDriver.GetEntityObject("cdepartamento");
                                        if (!main.oDriver.Manipulation.load(ccdep, (int)d["sys_pk"])) { main.Imprimir("No se pudieron obtener todos los departamentos"); return; }
                                        c.IDepartamento = ccdep;
                                        c.Porcentaje = 0;
                                        // Copies the type and side from the saved row, so the
                                        // added department follows the account's current mode with
                                        // a 0% share.
                                        c.Tipo = lst[i].Tipo;
                                        c.AplicadoA = lst[i].AplicadoA;                                       
                                        lst.Add(c);
                                    }
                                }
                            }
                        }
                    }
                    // Rebinding resets the selection, and reselecting the last account makes the
                    // grid show the departments appended above, which did not exist when it was
                    // first filled.
                    lstCuentas.DataSource = null;
                    lstCuentas.ValueMember = "Codigo";
                    lstCuentas.DisplayMember = "Descripcion";
                    lstCuentas.DataSource = dt;
                    lstCuentas.SelectedIndex = lstCuentas.Items.Count - 1;
                    #endregion
                }
            }
            catch (Exception ex) { main.Error(ex.Message); }
        }
        /// <summary>
        /// Adds an account picked in the catalog dialog, with one 0% fixed-type row per department
        /// that the account has. An account already in lst is ignored, and an account with no
        /// departments is refused.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                dlgCatalogodecuentas dlg = new dlgCatalogodecuentas();
                dlg.main = main;
                dlg.stTituloCuenta = "Seleccione una cuenta contable que tenga departamentos";
                dlg.ShowDialog();

                if (dlg.DialogResult == DialogResult.OK)
                {
                    ccontable c = (ccontable)main.oDriver.GetEntityObject("ccontable");
                    if (!main.oDriver.Manipulation.load(c, dlg.inPKCuenta)) { main.Error("Error al agregar la cuenta"); return; }
                    bool bExiste = false;
                    foreach (DProrrateo o in lst) { if (c.sys_pk == o.ICuenta.sys_pk) { bExiste = true; break; } }
                    if (!bExiste)
                    {
                        #region "Recorrido de departamentos. Descartar los que ya se repiten"
                         Parameters p = new Parameters();  
                         p.add("PKCC", c.sys_pk); DataTable r = (DataTable)main.oDriver.Query.datatable("qryCCGPDepto", p); if (r == null) { main.Error("Error al cargar los departamentos de la cuenta"); return; }
                        if (r.Rows.Count < 1) { main.Imprimir("Esta cuenta no contiene departamentos asignados"); return; }
                        DProrrateo o2 = null;
                        foreach (DataRow d in r.Rows)
                        {
                            o2 = (DProrrateo)main.oDriver.GetEntityObject("DProrrateo");
                            o2.ICuenta = c;
                            cdepartamento ccdep = (cdepartamento)main.oDriver.GetEntityObject("cdepartamento");
                            if (!main.oDriver.Manipulation.load(ccdep, (int)d["sys_pk"])) { main.Imprimir("No se pudieron obtener todos los departamentos"); return; }
                            o2.IDepartamento = ccdep;
                            o2.Porcentaje = 0;
                            // New accounts start as fixed percentage.
                            o2.Tipo = 1;
                            // The side comes from the account's own Tipo plus one, using the same
                            // 1/2 coding that cmbImporte maps to Debe/Haber.
                            o2.AplicadoA = o2.ICuenta.Tipo + 1;
                            lst.Add(o2);
                        }
                        DataTable dt = new DataTable();
                        dt.Columns.Add("Codigo");
                        dt.Columns.Add("Descripcion");
                        // Copies the current entries into a new table because lstCuentas is
                        // rebound; the new account is appended last.
                        foreach (DataRowView dr in lstCuentas.Items) { dt.Rows.Add(); dt.Rows[dt.Rows.Count - 1]["Codigo"] = dr["Codigo"]; dt.Rows[dt.Rows.Count - 1]["Descripcion"] = dr["Descripcion"]; }
                        dt.Rows.Add(); dt.Rows[dt.Rows.Count - 1]["Codigo"] = c.sys_pk; dt.Rows[dt.Rows.Count - 1]["Descripcion"] = c.Codigo + " | " + c.Descripcion;
                        lstCuentas.DataSource = null;
                        lstCuentas.ValueMember = "Codigo";
                        lstCuentas.DisplayMember = "Descripcion";
                        lstCuentas.DataSource = dt;
                        // Selecting the new last entry shows its departments in the grid.
                        lstCuentas.SelectedIndex = lstCuentas.Items.Count - 1;
                        #endregion
                    }
                }
                dlg.Close(); dlg = null;
            }
            catch (Exception ex) { main.Error(ex.Message); }
        }

        /// <summary>
        /// After confirmation, removes the selected account from lstCuentas and then deletes all of
        /// its rows from lst.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (lstCuentas.SelectedIndex < 0) return;
                if (MessageBox.Show("¿Está seguro que desea eliminar la cuenta " + lstCuentas.GetItemText(lstCuentas.Items[lstCuentas.SelectedIndex]) + "?", "Prorrateo", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    DataRowView r = (DataRowView)lstCuentas.Items[lstCuentas.SelectedIndex];
                    int i = 0, pk = 0;
                    #region "Remover cuenta de detalle"
                    DataTable dt = new DataTable();
                    dt.Columns.Add("Codigo");
                    dt.Columns.Add("Descripcion");
                    foreach (DataRowView dr in lstCuentas.Items) { dt.Rows.Add(); dt.Rows[dt.Rows.Count - 1]["Codigo"] = dr["Codigo"]; dt.Rows[dt.Rows.Count - 1]["Descripcion"] = dr["Descripcion"]; }

                    // Stops after the first match by pushing i past the end; pk keeps the removed
                    // account's key for the lst pass.
                    while (i < dt.Rows.Count)
                    {
                        if (Convert.ToInt32(r["Codigo"]) == Convert.ToInt32(dt.Rows[i]["Codigo"])) { pk = Convert.ToInt32(r["Codigo"]); dt.Rows.RemoveAt(i); i = dt.Rows.Count; }
                        i++;
                    }

                    // The grid is cleared first because it may be showing the removed account's
                    // rows.
                    dGrid.Rows.Clear();
                    lstCuentas.DataSource = null;
                    lstCuentas.ValueMember = "Codigo";
                    lstCuentas.DisplayMember = "Descripcion";
                    lstCuentas.DataSource = dt;
                    #endregion
                    #region "Remover cuenta de lista"
                    // Removes in place and only advances i when nothing was removed, so
                    // consecutive rows of the same account are all deleted.
                    if (pk > 0) { i = 0; while (i < lst.Count) { if (pk == lst[i].ICuenta.sys_pk) { lst.RemoveAt(i); } else { i++; } } }
                    #endregion
                } 
            }
            catch (Exception ex) { main.Error(ex.Message); }
        }

        /// <summary>
        /// Rebuilds the grid from lst for the selected account and sets the radio buttons and
        /// cmbImporte to match that account's rows.
        /// </summary>
        private void lstCuentas_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstCuentas.SelectedItem != null)
            {
                dGrid.Rows.Clear();
                foreach (DProrrateo o in lst)
                {
                    if (Convert.ToInt32(((DataRowView)lstCuentas.SelectedItem)["Codigo"]) == o.ICuenta.sys_pk)
                    {
                        dGrid.Rows.Add();
                        dGrid.Rows[dGrid.Rows.Count - 1].Cells["Departamento"].Value = o.IDepartamento.Descripcion;
                        if (o.ICuentaRelacionada != null) { dGrid.Rows[dGrid.Rows.Count - 1].Cells["Cuenta"].Value = o.ICuentaRelacionada.Descripcion; }
                        // The hidden key cells are filled before Porcentaje. Writing Porcentaje
                        // fires dGrid_CellValueChanged, which finds the lst row by these keys and
                        // adds up the total for txtTotal.
                        dGrid.Rows[dGrid.Rows.Count - 1].Cells["ICuenta"].Value =  o.ICuenta.sys_pk;
                        dGrid.Rows[dGrid.Rows.Count - 1].Cells["IDepartamento"].Value = o.IDepartamento.sys_pk;

                        dGrid.Rows[dGrid.Rows.Count - 1].Cells["Porcentaje"].Value = o.Porcentaje;
                        // A null or unknown type shows as fixed. Selecting a radio button checks
                        // it, so its CheckedChanged handler applies that mode's column layout.
                        switch (o.Tipo ?? 0)
                        {
                            case 1: rBFijo.Select(); break;
                            case 2: rBAcumulado.Select(); break;
                            case 3: rBAnterior.Select(); break;
                            default: rBFijo.Select(); break;
                        }

                        // AplicadoA 1 or 2 maps to combo index 0 or 1.
                        cmbImporte.SelectedIndex = Convert.ToInt32(o.AplicadoA) - 1;
                    }
                }
            }
        }

        /// <summary>
        /// Column 3 is the button column; the chosen account becomes the related account of the lst
        /// row that this grid row shows.
        /// </summary>
        private void dGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 3)
            {
                dlgCatalogodecuentas dlg = new dlgCatalogodecuentas();
                dlg.main = main;
                // Unlike btnAdd_Click, the catalog here is not limited to detail accounts.
                dlg.mostrarSoloDetalle = false;
                dlg.stTituloCuenta = "Seleccione una cuenta contable.";
                dlg.ShowDialog();

                if (dlg.DialogResult == DialogResult.OK)
                {
                    ccontable c = (ccontable)main.oDriver.GetEntityObject("ccontable");
                    if (!main.oDriver.Manipulation.load(c, dlg.inPKCuenta)) { main.Error("Error al agregar la cuenta"); return; }
                    foreach (DProrrateo d in lst)
                    {
                        // The key cells hold the int sys_pk values written by
                        // lstCuentas_SelectedIndexChanged, so a direct cast is used here.
                        if ((int)dGrid.Rows[e.RowIndex].Cells["ICuenta"].Value == d.ICuenta.sys_pk && (int)dGrid.Rows[e.RowIndex].Cells["IDepartamento"].Value == d.IDepartamento.sys_pk)
                        {
                            d.ICuentaRelacionada = c;
                            dGrid.Rows[e.RowIndex].Cells["Cuenta"].Value = d.ICuentaRelacionada.Descripcion;
                            return;
                        }
                    }
                }
                dlg.Close(); dlg = null;
            }
        }

        /// <summary>
        /// Reacts only to the percentage column. It writes the parsed value back into the matching
        /// lst row and recolors txtTotal from the sum of the visible rows.
        /// </summary>
        private void dGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 1)
            {
                decimal dc = 0;
                // Text that does not convert is replaced by 0; that assignment fires this handler
                // again with a valid value.
                if (dGrid.Rows.Count > 0) { try { dc = Convert.ToDecimal(dGrid.Rows[e.RowIndex].Cells["Porcentaje"].Value); } catch (Exception) { dGrid.Rows[e.RowIndex].Cells["Porcentaje"].Value = 0; } }
                
                decimal dtotal = 0;
                // Rewrites the cell only when the parsed decimal differs from the stored value, so
                // the cell holds a decimal while the nested event this causes stops.
                foreach (DProrrateo o in lst) { if ((Convert.ToInt32(dGrid.Rows[e.RowIndex].Cells["ICuenta"].Value) == o.ICuenta.sys_pk) && (Convert.ToInt32(dGrid.Rows[e.RowIndex].Cells["IDepartamento"].Value) == o.IDepartamento.sys_pk)) { o.Porcentaje = dc; if (!dc.Equals(dGrid.Rows[e.RowIndex].Cells["Porcentaje"].Value)) dGrid.Rows[e.RowIndex].Cells["Porcentaje"].Value = dc; break; } }
                foreach (DataGridViewRow d in dGrid.Rows) { dtotal = dtotal + (d.Cells["Porcentaje"].Value.ToString() == "" ? 0 : Convert.ToDecimal(d.Cells["Porcentaje"].Value)); }
                // Yellow below 100, green at exactly 100, red above; for example, 40 + 50 gives 90
                // and yellow.
                if (dtotal < 100)
                {
                    txtTotal.BackColor = Color.Yellow;
                }
                else if (dtotal == 100)
                {
                    txtTotal.BackColor = Color.Green;
                }
                else
                {
                    txtTotal.BackColor = Color.Red;
                }

                // The percentage total does not apply in the two balance modes, so it is shown
                // black.
                if ((rBAcumulado.Checked == true) || (rBAnterior.Checked == true)) txtTotal.BackColor = Color.Black;

                txtTotal.Text = Convert.ToDecimal(dtotal).ToString(".00");
            }
        }

        /// <summary>
        /// Attaches a key filter to the editing control when the percentage column is being edited.
        /// </summary>
        private void dGrid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                if (((DataGridView)sender).CurrentCell.ColumnIndex == 1)
                {
                    e.Control.KeyPress += new KeyPressEventHandler(Control_KeyPress);
                }
            }
            catch { }
        }

        void Control_KeyPress(object sender, KeyPressEventArgs e)
        {
            bool b = true;
            // Accepts only the digits 0–9, backspace (8) and the period (46); any other key is
            // swallowed by setting Handled.
            if ((e.KeyChar < 48 || e.KeyChar > 57) && e.KeyChar != 8 && e.KeyChar != 46) { b = false; }
            if (b == false) { e.Handled = true; } else { e.Handled = false; }
        }

        /// <summary>
        /// Sets the type on every lst row of the selected account; the loop over the list only acts
        /// at the selected index.
        /// </summary>
        private void CambiarTipo(int Valor)
        {
            int i = 0;
            while (i < lstCuentas.Items.Count)
            {
                if (lstCuentas.SelectedIndex == i)
                {
                    DataRowView r = (DataRowView)lstCuentas.Items[i];
                    foreach (DProrrateo o in lst)
                    {
                        if (Convert.ToInt32(r["Codigo"]) == o.ICuenta.sys_pk)
                        {
                            o.Tipo = Valor;
                        }
                    }
                }
                i++;
            }
        }

        /// <summary>
        /// Fixed percentage mode: shows the percentage column, hides the related account columns,
        /// and enables automatic assignment. CheckedChanged also runs when this button becomes
        /// unchecked.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            CambiarTipo(1);
            dGrid.Columns["btn"].Visible = false; dGrid.Columns["Porcentaje"].Visible = true; dGrid.Columns["Cuenta"].Visible = false;  dGrid.Columns["Departamento"].Width = 350; dGrid.Columns["Porcentaje"].Width = 110;
            
            btn_asignarPorcentaje.Enabled = true;

            // Uses the total text last written by dGrid_CellValueChanged with the same color
            // thresholds.
            if (Convert.ToDecimal(txtTotal.Text) < 100)
            {
                txtTotal.BackColor = Color.Yellow;
            }
            else if (Convert.ToDecimal(txtTotal.Text) == 100)
            {
                txtTotal.BackColor = Color.Green;
            }
            else
            {
                txtTotal.BackColor = Color.Red;
            }
        }

        /// <summary>
        /// Accumulated balance mode: hides percentages and shows the related account column and its
        /// picker button.
        /// </summary>
        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            CambiarTipo(2);
            dGrid.Columns["btn"].Visible = true; dGrid.Columns["Porcentaje"].Visible = false; dGrid.Columns["Cuenta"].Visible = true; dGrid.Columns["Departamento"].Width = 210;
            
            btn_asignarPorcentaje.Enabled = false;

            txtTotal.BackColor = Color.Black;
        }

        /// <summary>
        /// Previous period balance mode; it has the same layout as the accumulated balance mode.
        /// </summary>
        private void rBAnterior_CheckedChanged(object sender, EventArgs e)
        {
            CambiarTipo(3);
            dGrid.Columns["btn"].Visible = true; dGrid.Columns["Porcentaje"].Visible = false; dGrid.Columns["Cuenta"].Visible = true; dGrid.Columns["Departamento"].Width = 210;

            btn_asignarPorcentaje.Enabled = false;

            txtTotal.BackColor = Color.Black;
        }

        /// <summary>
        /// Stores the side (index + 1) on every lst row of the selected account.
        /// </summary>
        private void cmbImporte_SelectedIndexChanged(object sender, EventArgs e)
        {
            int i = 0;
            while (i < lstCuentas.Items.Count)
            {
                if (lstCuentas.SelectedIndex == i)
                {
                    DataRowView r = (DataRowView)lstCuentas.Items[i];
                    foreach (DProrrateo o in lst)
                    {
                        if (Convert.ToInt32(r["Codigo"]) == o.ICuenta.sys_pk)
                        {
                            o.AplicadoA = cmbImporte.SelectedIndex + 1;
                        }
                    }
                }
                i++;
            }
        }

        /// <summary>
        /// Validates, fills the entity, replaces its detail with the rows worth keeping, and saves
        /// in a transaction. Returns true only after a commit.
        /// </summary>
        private bool Guardar()
        {
            try
            {
                if (Validar())
                {
                    Prorrateo pro = (Prorrateo)main.oDriver.GetEntityObject("Prorrateo");
                    // When editing, the entity passed to SetObjects is reused so the save applies
                    // to it.
                    if (this.pro != null) pro = this.pro;
                    pro.Descripcion = txtDescripcion.Text.Trim();
                    Categoria c = (Categoria)main.oDriver.GetEntityObject("Categoria");
                    // SelectedValue is the category's Sys_PK from the bound DataTable.
                    if (!main.oDriver.Manipulation.load(c, (int)cmbCategoria.SelectedValue)) { main.Error("Error al cargar la categoría"); return false; }
                    pro.ICategoria = c;

                    // The detail is rebuilt from scratch, so rows removed in the dialog disappear
                    // from the entity.
                    pro.Detalle.deleteAll();
                    foreach (DataRowView r in lstCuentas.Items)
                    {
                        foreach (DProrrateo o in lst)
                        {
                            // Keeps fixed rows with a share above 0 and balance rows that have a
                            // related account; a 0% department is not stored and is added back by
                            // SetObjects on the next edit.
                            if (Convert.ToInt32(r["Codigo"]) == o.ICuenta.sys_pk && (o.Tipo == 1 && o.Porcentaje > 0 || (o.Tipo == 2 || o.Tipo == 3) && o.ICuentaRelacionada != null))
                            {
                                DProrrateo p_output = (DProrrateo)pro.Detalle.NewItem();

                                p_output.IDepartamento = o.IDepartamento;
                                p_output.ICuenta = o.ICuenta;
                                p_output.AplicadoA = o.AplicadoA;
                                p_output.Tipo = o.Tipo;
                                // Balance rows are stored with Porcentaje 0 and their related
                                // account; fixed rows keep only the percentage.
                                switch (o.Tipo ?? 0)
                                {
                                    case 1:
                                        p_output.Porcentaje = o.Porcentaje;
                                        break;
                                    case 2:
                                        p_output.Porcentaje = 0;
                                        p_output.ICuentaRelacionada = o.ICuentaRelacionada;
                                        break;
                                    case 3:
                                        p_output.Porcentaje = 0;
                                        p_output.ICuentaRelacionada = o.ICuentaRelacionada;
                                        break;
                                    default: main.Error("Error al guardar. Tipo no definido"); return false;
                                }
                                pro.Detalle.add(p_output);
                            }
                        }
                    }

                    try
                    {
                        main.oDriver.Manipulation.begin();
                        // A failed save rolls back the transaction so no partial change is
                        // committed.
                        if (!main.oDriver.Manipulation.save(pro)) { main.oDriver.Manipulation.rollback(); main.Error("Error al guardar el prorrateo. "); return false; }
                        main.oDriver.Manipulation.commit();
                    }
                    catch (Exception ex)
                    {
                        main.oDriver.Manipulation.rollback();
                        main.Error(ex.Message);
                        return false;
                    }

                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex) { main.Error("Error al guardar la configuración. " + ex.Message); return false; }
        }
        
        /// <summary>
        /// Checks the name, the category, that at least one row exists, and then the rule for each
        /// account's mode; it shows a message and returns false on the first failure.
        /// </summary>
        private bool Validar()
        {
            try
            {
                if (txtDescripcion.Text.Trim() == "") { main.Imprimir("Establezca un nombre para la configuración"); txtDescripcion.Focus(); return false; }
                if (cmbCategoria.SelectedIndex < 0) { main.Imprimir("Seleccione una categoría"); cmbCategoria.Focus(); return false; }
                Categoria c = (Categoria)main.oDriver.GetEntityObject("Categoria");
                // Reloads the category to confirm it still exists before the save.
                if (!main.oDriver.Manipulation.load(c, (int)cmbCategoria.SelectedValue)) { main.Imprimir("Seleccione una categoría"); cmbCategoria.Focus(); return false; }
                c = null;
                if (lst.Count < 1) { main.Imprimir("Seleccione mínimo una cuenta para la configuración"); btnAdd.Focus(); return false; }

                foreach (DataRowView r in lstCuentas.Items)
                {
                    decimal d = 0;
                    int iTipo = 0;
                    // Sums percentages for fixed rows and counts related accounts for balance
                    // rows. iTipo ends as the type of the account's last row, and CambiarTipo
                    // keeps all of an account's rows on one type.
                    foreach (DProrrateo o in lst) 
                    {
                        if (Convert.ToInt32(r["Codigo"]) == o.ICuenta.sys_pk)
                        {
                            switch (o.Tipo ?? 0)
                            {
                                case 1: d = d + Convert.ToDecimal(o.Porcentaje); iTipo = 1; break;
                                case 2: iTipo = 2; if (o.ICuentaRelacionada != null) d++; break;
                                case 3: iTipo = 3; if (o.ICuentaRelacionada != null) d++; break;
                                default: main.Imprimir("Seleccione el tipo de aplicar el saldo."); return false;
                            }
                        }
                    }

                    // A fixed account must add up to exactly 100, for example 33.33 + 33.33 +
                    // 33.34.
                    if (iTipo == 1 && (d != 100)) { main.Imprimir("La suma total de porcentajes debe ser 100% en cuentas con porcentaje fijo."); return false; }
                    // Balance modes need at least two departments with a related account.
                    if (iTipo == 2 && (d < 2)) { main.Imprimir("El número de cuentas relacionadas en cuentas departamentales con saldo acumulado debe ser mayor de 1"); return false; }
                    if (iTipo == 3 && (d < 2)) { main.Imprimir("El número de cuentas relacionadas en cuentas departamentales con saldo del periodo anterior debe ser mayor de 1"); return false; }
                }

                return true;
            }
            catch (Exception ex) { main.Error(ex.Message); return false; }
        }

        #endregion

        /// <summary>
        /// Clears the related account of the current grid row and of its lst row.
        /// </summary>
        private void btnQuitar_Click(object sender, EventArgs e)
        {
            try
            {
                if (dGrid.CurrentCell == null) return;
                int i = dGrid.CurrentCell.RowIndex;

                foreach (DProrrateo o in lst)
                {
                    if ((o.ICuenta.sys_pk == Convert.ToInt32(dGrid.Rows[i].Cells["ICuenta"].Value)) && (o.IDepartamento.sys_pk == Convert.ToInt32(dGrid.Rows[i].Cells["IDepartamento"].Value)))
                    {
                        o.ICuentaRelacionada = null;
                        dGrid.Rows[i].Cells["Cuenta"].Value = null;
                        btnQuitar.Enabled = false;
                        break;
                    }

                }
            }
            catch
            {
                btnQuitar.Enabled = false;
            }
        }

        /// <summary>
        /// The remove button is enabled only in the balance modes and only when the entered row has
        /// a related account.
        /// </summary>
        private void dGrid_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if ((rBAcumulado.Checked == true) || (rBAnterior.Checked == true))
                {
                    if (dGrid.Rows[e.RowIndex].Cells["Cuenta"].Value != null)
                    {
                        btnQuitar.Enabled = true;
                        return;
                    }
                }
                btnQuitar.Enabled = false;
            }
            catch { }
        }

        /// <summary>
        /// Applies the same enable rule as dGrid_RowEnter to the current cell's row on a click.
        /// </summary>
        private void dGrid_Click(object sender, EventArgs e)
        {
            try
            {
                if (dGrid.CurrentCell == null) return;
                int i = dGrid.CurrentCell.RowIndex;
                if ((rBAcumulado.Checked == true) || (rBAnterior.Checked == true))
                {
                    if (dGrid.Rows[i].Cells["Cuenta"].Value != null)
                    {
                        btnQuitar.Enabled = true;
                        return;
                    }
                }
                btnQuitar.Enabled = false;
            }
            catch { }

        }

        /// <summary>
        /// Splits 100% evenly over the grid rows, rounded to two decimals, and gives the rounding
        /// leftover to the last row. For example, with 3 rows each gets 33.33, the sum is 99.99,
        /// and the last row gets 33.34. With 6 rows each gets 16.67, the sum is 100.02, and the
        /// last row gets 16.65.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (dGrid.Rows.Count < 1) return;

            decimal dxPocentaje = 100 / Convert.ToDecimal(dGrid.Rows.Count);
            decimal dTotalPocentaje = 0;
            int i = 1;
            foreach (DataGridViewRow r in dGrid.Rows)
            {
                decimal dxPocentajeRedondeado = Math.Round(dxPocentaje, 2);

                // The last row's rounded share is added before the check, so the difference is the
                // full rounding leftover.
                dTotalPocentaje += dxPocentajeRedondeado;

                if (i == dGrid.Rows.Count)
                {
                    if (dTotalPocentaje != 100)
                    {
                        dxPocentajeRedondeado += (100 - dTotalPocentaje);
                    }
                }

                // Each assignment fires dGrid_CellValueChanged, which stores the share in lst and
                // refreshes txtTotal.
                r.Cells[Porcentaje.Name].Value = dxPocentajeRedondeado;

                i++;
            }
        }
    }
}
