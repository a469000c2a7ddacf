/*
 * Lets the user pick, for each consumption center, the income account used in sales income
 * policies, either as one account for the whole center or as one account per product group, each
 * with an optional department. Load and the group checkbox both run CambiodePanel, CargarValores
 * and cargar in that order: they choose the visible panel, fill the combos and list, and then show
 * the stored configuration for the selected center. The selected account keys live in
 * txtCuenta.Tag and txtCuentaGrupo.Tag, and the key of the stored configuration record lives in
 * panelGrupo.Tag. save reads all three, so they must be kept in step with what is shown. The flag
 * field blocks selection handlers until the first load finishes, and flag2 makes the group list
 * handler do nothing.
 */
#region Using directives

using System;
using System.Data;
using System.Windows.Forms;

using DataAccess = talnoza.Data.DataAccess;
using EntityModel = talnoza.Data.DataModel;
using System.Drawing.Printing;
using talnoza.Application.CCGestionPoliza.Data;


#endregion //Using directives

namespace talnoza.Application.UserIntefaces.uiCCgestionPoliza
{
    /// <summary>
    /// </summary>
    public partial class dlgCCPIV : Form
    {
        #region Constructor

        /// <summary>
        /// </summary>
        public dlgCCPIV()
        {
            // Builds the designer controls; main is still null here, so no data is loaded until
            // the Load event.
            this.InitializeComponent();
        }

        #endregion //Constructor
        

        #region Propiedades de la ventana

        /// <summary>
        /// Gives access to the driver (queries, entity loading and transactions); it must be set
        /// before the form is shown, because Load queries through it at once.
        /// </summary>
        public cMain       main            = null;

        #endregion //Propiedades de la ventana

        /// <summary>
        /// flag stays false until the first load ends, so data binding during setup does not start
        /// cargar or the group lookup; flag2, while true, makes the group list selection handler
        /// return without querying.
        /// </summary>
        private bool flag = false, flag2 = false;

        #region Eventos de Controles
        /// <summary>
        /// Runs the same sequence as the checkbox handler, after the stored-record tags are reset
        /// to 0.
        /// </summary>
        private void dlgCCPIV_Load(object sender, EventArgs e)
        {
            // 0 means no configuration record is loaded yet, so save would work on a fresh entity.
            panelGrupo.Tag = 0;
            panelSGrupo.Tag = 0;
            
            CambiodePanel();
            this.CargarValores();
            cargar();
            // Set last, so the SelectedValueChanged events raised while binding combos and the
            // list above do nothing.
            flag = true;
        }

        /// <summary>
        /// Changing mode reloads everything, so the stored account for the new mode replaces what
        /// the other panel showed.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            CambiodePanel();
            this.CargarValores();
            cargar();

            flag = true;
        }

        //Metodo que carga grupo de productos.
        private void CargarGrupo()
        {
            // Detaching first empties the list, so a query that returns no rows leaves it blank
            // rather than showing stale groups.
            lstGrupoProductos.DataSource = null;
            DataAccess.Parameters parameters = new DataAccess.Parameters();            
            DataSet dts = (DataSet)main.oDriver.Query.dataset("qryCCGPLoadGrupoProducto_taza", parameters);
            // A null result leaves the list empty and unbound.
            if (dts == null) return;

            if (dts.Tables[0].Rows.Count > 0)
            {
                // Binding can raise SelectedValueChanged on the list; that handler does nothing
                // until flag is set.
                lstGrupoProductos.DataSource     = dts.Tables[0];
                lstGrupoProductos.DisplayMember = "Nombre";
                lstGrupoProductos.ValueMember   = "sys_pk";
            }
        }
        /// <summary>
        /// Carga el conbobox de cuentas y el de grupo de productos.
        /// <summary/>
        /// <returns><returns/>
        private void CargarValores()
        {
            // Any exception here is swallowed, so the combos may stay empty without a message.
            try
            {
                DataAccess.Parameters parameters = new DataAccess.Parameters();
                DataSet dts = (DataSet)main.oDriver.Query.dataset("qryCCGPLoadCConsumo", parameters);
                DataSet dts1 = (DataSet)main.oDriver.Query.dataset("qryCCGPLoadGrupoProducto", parameters);

                if (dts != null && dts.Tables[0].Rows.Count > 0)
                {
                    // Members are set before DataSource so the first binding already uses sys_pk
                    // as value and Descripcion as text.
                    cmbCConsumo.ValueMember = "sys_pk";
                    cmbCConsumo.DisplayMember = "Descripcion";
                    cmbCConsumo.DataSource = dts.Tables[0];
                }                
                CargarGrupo();


                // Convert.ToInt32 on a null Tag gives 0, so on first load this asks for the
                // departments of account key 0.
                if (!chkGrupo.Checked)
                {
                    CargarDepartamentoCuenta(cmbDepartamento, Convert.ToInt32(txtCuentaGrupo.Tag));
                }
                else
                {
                    CargarDepartamentoCuenta(cmbDepartamentogrupo, Convert.ToInt32(txtCuenta.Tag));                    
                }                            
            }
            catch (Exception ex)
            {
            }
        } //CargarValores

        /// <summary>
        /// Cambia los paneles que se muestran cuando se selecciona la cuenta por gruppo de productos.
        /// <summary/>
        /// <returns><returns/>
        private void CambiodePanel()
        {
            // The two panels overlap on the form, so exactly one is made visible; Validar and save
            // rely on that.
            if (chkGrupo.Checked)
            {
                panelGrupo.Visible = true;
                panelSGrupo.Visible = false;
            }
            else
            {
                panelGrupo.Visible = false;
                panelSGrupo.Visible = true;
            }
        }

        private void btnBusqueda_Click(object sender, EventArgs e)
        {
            busqueda1();
        }

        /// <summary>
        /// Mensaje de tipo pregunta
        /// <summary/>
        /// <returns><returns/>
        private void msgCuestion(string texto, MessageBoxIcon icon)
        {
            // Shows OK and Cancel buttons, but the button the user presses is not returned to the
            // caller.
            MessageBox.Show(texto, Text, MessageBoxButtons.OKCancel, icon);
        } //msgCuestion
        
        /// <summary>
        /// Mensaje de tipo informativo
        /// <summary/>
        /// <returns><returns/>
        private void msg(string texto, MessageBoxIcon icon)
        {
            MessageBox.Show(texto, Text, MessageBoxButtons.OK, icon);
        } //msg

        /// <summary>
        /// Validar los datos antes de guardar.
        /// <summary/>
        /// <returns><returns/>
        private bool Validar()
        {
            // Validar checks whichever panel is visible; a failing Tag conversion ends up in the
            // catch and counts as not valid.
            try
            {                
                if (panelSGrupo.Visible)
                {
                    // The center is checked first, because save converts cmbCConsumo.SelectedValue
                    // for both the delete query and the entity load.
                    if (cmbCConsumo.SelectedItem == null)
                    {
                        msg("Por favor seleccione un centro de consumo", MessageBoxIcon.Asterisk);
                        return false;
                    }
                    // Tag holds the account key from the catalog or from cargar; 0 is the reset
                    // value, so a key of 0 or less means no account was chosen.
                    if (Convert.ToInt32(txtCuenta.Tag.ToString()) <= 0)
                    {
                        msg("Por favor seleccione una cuenta para continuar", MessageBoxIcon.Asterisk);
                        return false;
                    }
                    
                    return true;                
                }
                    
                if (panelGrupo.Visible)
                {
                    if (cmbCConsumo.SelectedItem == null)
                    {
                        msg("Por favor seleccione un centro de consumo", MessageBoxIcon.Asterisk);
                        return false;
                    }
                    if (Convert.ToInt32(txtCuentaGrupo.Tag.ToString()) <= 0)
                    {
                        msg("Por favor seleccione una cuenta para continuar", MessageBoxIcon.Asterisk);
                        return false;
                    }
                    // Setting flag2 here keeps the group list handler from querying while the user
                    // goes to pick a group after this message.
                    if (lstGrupoProductos.SelectedItem == null)
                    {
                        flag2 = true;
                        msg("Por favor seleccione un grupo de producto para continuar", MessageBoxIcon.Asterisk);
                        return false;
                    }
                    
                    return true;                    
                }

                // With neither panel visible nothing is checked and saving goes ahead.
                return true;
            }
            catch (Exception ex)
            {
                msg("Ha ocurrido un error, por favor reinicie el módulo" + ex.Message, MessageBoxIcon.Asterisk);
                return false;
            }
        }
        /// <summary>
        /// Cambia evento para abrir catalogo de cuentas. Para configurar las cuentas.(enter).
        /// <summary/>
        /// <returns><returns/>
        private void txtCuentaGrupo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the read-only account box opens the same account catalog as the search
            // button.
            if(e.KeyChar =='\r')
            busqueda2();
        }

        private void txtCuenta_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                busqueda1();
        }

        /// <summary>
        /// Cargar las cuentas correspondientes al centro de consumo seleccionado.
        /// <summary/>
        /// <returns><returns/>
        private void cargar()
        {
            // cargar shows the stored account for the selected center in the panel for the current
            // mode, or clears both panels when none is stored.
            try
            {
                
                DataSet       dts;
                DataAccess.Parameters parameters = new DataAccess.Parameters();
                // SelectedValue is passed as it is, so before any center is bound it may be null.
                parameters.add("cconsumo", cmbCConsumo.SelectedValue);
                
                    dts = (DataSet)main.oDriver.Query.dataset("qryCCGPcuentasgrupoproducto", parameters);
                    if (dts != null && dts.Tables[0].Rows.Count > 0)
                    {
                        
                        // Example: with rows {group null, account 10} and {group 3, account 20},
                        // the checked mode takes the second row and the unchecked mode takes the
                        // first; only the first match in the row order is used.
                        if (chkGrupo.Checked)
                        {
                            foreach (DataRow r in dts.Tables[0].Rows)
                            {
                                if (r["IGrupoProducto"] != System.DBNull.Value)//Si la cuenta tiene grupo de productos.
                                {
                                    // flag2 is cleared before selecting the group, so when flag is
                                    // already set the list handler also runs for this assignment.
                                    flag2 = false;
                                    ccontable cuentas = (ccontable)main.oDriver.GetEntityObject("ccontable");
                                    main.oDriver.Manipulation.load(cuentas, Convert.ToInt32(r["ICuenta"]));
                                    txtCuentaGrupo.Text   = cuentas.Descripcion;
                                    txtCuentaGrupo.Tag    = r["ICuenta"];
                                    lstGrupoProductos.SelectedValue = r["IGrupoProducto"];
                                    // The record key goes into panelGrupo.Tag, which save loads
                                    // and overwrites instead of creating a new record.
                                    panelGrupo.Tag        = r["Sys_pk"];

                                    // The departments are reloaded before the stored one is
                                    // selected, because the reload leaves the combo with no
                                    // selection.
                                    CargarDepartamentoCuenta(cmbDepartamentogrupo, Convert.ToInt32(txtCuentaGrupo.Tag)); 
                                    cmbDepartamentogrupo.SelectedValue = r["IDepartamento"];
                                    return;
                                }
                            }
                        }
                        else
                        {
                            foreach (DataRow r in dts.Tables[0].Rows)
                            {                                                               
                                if (r["IGrupoProducto"] == System.DBNull.Value)
                                {
                                    ccontable cuentas = (ccontable)main.oDriver.GetEntityObject("ccontable");
                                    main.oDriver.Manipulation.load(cuentas, Convert.ToInt32(r["ICuenta"]));
                                    txtCuenta.Text = cuentas.Descripcion;
                                    txtCuenta.Tag = r["ICuenta"];

                                    CargarDepartamentoCuenta(cmbDepartamento, Convert.ToInt32(txtCuenta.Tag));

                                    // The group side is cleared, so switching modes does not leave
                                    // a group selection behind.
                                    cmbDepartamentogrupo.SelectedItem = null;
                                    lstGrupoProductos.SelectedItem    = null;
                                    // Both modes keep the record key in panelGrupo.Tag; save reads
                                    // it in either branch.
                                    panelGrupo.Tag = r["Sys_pk"];
                                    cmbDepartamento.SelectedValue = r["IDepartamento"];
                                    return;
                                }
                            }
                        }                                               
                    }

                    // Reached when no rows exist or no row fits the mode: every key goes back to 0
                    // and selections are cleared, so the next save works on a fresh record.
                    txtCuenta.Tag           = 0;
                    txtCuenta.Text          = "";
                    txtCuentaGrupo.Tag      = 0;
                    txtCuentaGrupo.Text     = "";
                    panelGrupo.Tag          = 0;
                    panelSGrupo.Tag         = 0;
                    lstGrupoProductos.SelectedItem = null;
                    cmbDepartamento.SelectedItem = null;
                    cmbDepartamentogrupo.SelectedItem = null;
            }
            catch (Exception ex)
            {
                msg("Ha ocurrido un error, por favor Reinicie el módulo" +ex.Message , MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Guardar las configuraciones de las cuentas
        /// <summary/>
        /// <returns><returns/>
        private bool save()
        {
            /**********************Entidades**********************/
            ut_cuentas_GrupoProducto cuenGpro = (ut_cuentas_GrupoProducto)main.oDriver.GetEntityObject("ut_cuentas_GrupoProducto");            
            // Entity objects are taken from the driver before the try block and filled by load
            // inside it.
            CConsumo      consumo = (CConsumo)main.oDriver.GetEntityObject("CConsumo");
            ccontable     cuenta  = (ccontable)main.oDriver.GetEntityObject("ccontable");
            cdepartamento depto   = (cdepartamento)main.oDriver.GetEntityObject("cdepartamento");
            Grupoproductos gpo    = (Grupoproductos)main.oDriver.GetEntityObject("Grupoproductos");
            /****************************************************/
            int sys_pk = 0;
            try
            {
                // Validation runs before begin, so a rejected form never opens a transaction.
                if (!this.Validar()) return false;
                main.oDriver.Manipulation.begin();

                if (chkGrupo.Checked)
                {                    
                    // This text is passed as the pWhere condition of the delete query, adding a
                    // filter on rows with no product group; the other branch passes no extra
                    // condition.
                    String condiciones = " AND IGrupoProducto is null";
                    DataAccess.Parameters parameters = new DataAccess.Parameters();
                    parameters.add("pCConsumo", Convert.ToInt32(cmbCConsumo.SelectedValue));
                    parameters.add("pWhere", condiciones);
                    main.oDriver.Query.execute("qryCCGBorrarConfiguracionPoliza", parameters);
                    
                    // A positive key means cargar or the list handler found a stored record, which
                    // is loaded so the save updates it; 0 leaves the entity as created by the
                    // driver.
                    sys_pk = Convert.ToInt32(panelGrupo.Tag);
                    if (sys_pk > 0)
                    {
                        main.oDriver.Manipulation.load(cuenGpro, sys_pk);
                    }
                    main.oDriver.Manipulation.load(consumo, Convert.ToInt32(cmbCConsumo.SelectedValue));
                    main.oDriver.Manipulation.load(gpo, Convert.ToInt32(lstGrupoProductos.SelectedValue));
                    main.oDriver.Manipulation.load(cuenta, Convert.ToInt32(txtCuentaGrupo.Tag));
                    // When the department load reports failure, as may happen for the placeholder
                    // key 0 or a null selection that converts to 0, the department reference is
                    // cleared.
                    if (main.oDriver.Manipulation.load(depto, Convert.ToInt32(cmbDepartamentogrupo.SelectedValue), EntityModel.loadLevel.LoadObjectReferences))
                        cuenGpro.IDepartamento = depto;
                    else
                        cuenGpro.IDepartamento = null;

                    cuenGpro.ICConsumo     = consumo;
                    cuenGpro.Icuenta       = cuenta;
                    cuenGpro.IGrupoProducto = gpo;
                    // A failed save rolls back the delete above as well, because both run in the
                    // same transaction.
                    if (!main.oDriver.Manipulation.save(cuenGpro))
                    {
                        main.oDriver.Manipulation.rollback();
                        msg("Ha ocurrir un error al Guardar la cuenta.", MessageBoxIcon.Hand);
                        return false;
                    }    
                }
                else
                {
                    // An empty condition passes no extra filter to the delete query for this
                    // center.
                    String condiciones = "";
                    DataAccess.Parameters parameters = new DataAccess.Parameters();
                    parameters.add("pCConsumo", Convert.ToInt32(cmbCConsumo.SelectedValue));
                    parameters.add("pWhere", condiciones);
                    main.oDriver.Query.execute("qryCCGBorrarConfiguracionPoliza", parameters);

                    sys_pk = Convert.ToInt32(panelGrupo.Tag);
                    if (sys_pk > 0)
                        main.oDriver.Manipulation.load(cuenGpro, sys_pk);

                    main.oDriver.Manipulation.load(consumo, Convert.ToInt32(cmbCConsumo.SelectedValue));
                    main.oDriver.Manipulation.load(cuenta, Convert.ToInt32(txtCuenta.Tag));

                    // Same department rule as the group branch: a failed load stores no
                    // department.
                    if (main.oDriver.Manipulation.load(depto, Convert.ToInt32(cmbDepartamento.SelectedValue), EntityModel.loadLevel.LoadObjectReferences) )
                        cuenGpro.IDepartamento = depto;   
                     else
                        cuenGpro.IDepartamento = null;

                    // IGrupoProducto is not assigned here, so a loaded record keeps the group
                    // reference it had.
                    cuenGpro.ICConsumo  = consumo;
                    cuenGpro.Icuenta    = cuenta;
                    
                    if (!main.oDriver.Manipulation.save(cuenGpro)) 
                    {
                        main.oDriver.Manipulation.rollback();
                        msg("Ha ocurrido un error al Guardar la cuenta.", MessageBoxIcon.Hand);
                        return false;
                    }
                }
                
                // The commit only happens after both the delete query and the save have succeeded.
                main.oDriver.Manipulation.commit();
                consumo   = null;
                cuenta    = null;
                depto     = null;
                gpo       = null;
                msg("Los valores se han guardado con exito.", MessageBoxIcon.Asterisk);

                return true;
            }
            catch (Exception ex)
            {
                // Any exception, including one during validation-free conversions of combo values,
                // undoes the whole transaction.
                main.oDriver.Manipulation.rollback();
                msg("Ha ocurrido un error al Guardar la cuenta." + ex.Message, MessageBoxIcon.Hand);
                return false;
            }
        }

        /// <summary>
        /// Abre el catalogo de cuentas. Para configurar las cuentas.
        /// <summary/>
        /// <returns><returns/>
        private void busqueda1()
        {
            // busqueda1 runs the modal account catalog and, on OK, stores the chosen account in
            // the panel without groups.
            try
            {
                dlgCatalogodecuentas frmCatalogodecuentas = new dlgCatalogodecuentas();
                frmCatalogodecuentas.main = main;
                frmCatalogodecuentas.stTituloCuenta = "Seleccione una cuenta para ser incluida.";
                frmCatalogodecuentas.ShowDialog();

                // Cancel leaves the text, Tag and departments unchanged.
                if (frmCatalogodecuentas.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    // The text shows code and description, while cargar shows only the description
                    // loaded from the account entity.
                    txtCuenta.Text = frmCatalogodecuentas.stCodigo + "  " + frmCatalogodecuentas.stDescripcion;
                    txtCuenta.Tag = frmCatalogodecuentas.inPKCuenta;                    
                    // The department list depends on the account, so it is rebuilt for the new key
                    // and ends with no selection.
                    CargarDepartamentoCuenta(cmbDepartamento, Convert.ToInt32(txtCuenta.Tag));
                }
            }
            catch (Exception ex)
            {
            }
        } //busqueda, abrir ventana de busqueda.

        /// <summary>
        /// Fills cmb with the departments of account pkCuenta. The placeholder "Departamento según
        /// el turno." with sys_pk 0 is inserted first, and nothing is left selected. An account
        /// with no departments disables the combo and clears its items. Errors are
        /// silently ignored.
        /// </summary>
        private void CargarDepartamentoCuenta(ComboBox cmb, int pkCuenta)
        {
            // With a null dataset the combo is left exactly as it was.
            try
            {
                DataRow row = null;
                DataAccess.Parameters parameters = new DataAccess.Parameters();
                parameters.add("pCuenta", pkCuenta);
                DataSet dts2 = (DataSet)main.oDriver.Query.dataset("qryCCGCargarDepartamentoCuenta", parameters);

                if (dts2 != null)
                {
                    if (dts2.Tables[0].Rows.Count > 0)
                    {
                        cmb.Enabled = true;
                        cmb.ValueMember = "sys_pk";
                        cmb.DisplayMember = "Descripcion";
                        // The placeholder row is built from the query table's own schema, so the
                        // query must return sys_pk and Descripcion columns.
                        row = dts2.Tables[0].NewRow();
                        row["sys_pk"] = 0;
                        row["Descripcion"] = "Departamento según el turno.";
                        dts2.Tables[0].Rows.InsertAt(row, 0);
                        row = null;                       
                        cmb.DataSource = dts2.Tables[0];
                        // Nothing is selected, so callers that need a department must set
                        // SelectedValue after this call.
                        cmb.SelectedItem = null;
                    }
                    else
                    {
                        cmb.Enabled = false;
                        cmb.DataSource = null;
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Abre el catalogo de cuentas. Para configurar las cuentas.
        /// <summary/>
        /// <returns><returns/>
        private void busqueda2()
        {
            // Same as busqueda1, but writes to the product group panel and its department combo.
            try
            {
                dlgCatalogodecuentas frmCatalogodecuentas = new dlgCatalogodecuentas();
                frmCatalogodecuentas.main = main;
                frmCatalogodecuentas.stTituloCuenta = "Seleccione una cuenta para ser incluida.";
                frmCatalogodecuentas.ShowDialog();

                if (frmCatalogodecuentas.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    txtCuentaGrupo.Text = frmCatalogodecuentas.stCodigo + "  " + frmCatalogodecuentas.stDescripcion;
                    txtCuentaGrupo.Tag = frmCatalogodecuentas.inPKCuenta;
                    
                    CargarDepartamentoCuenta(cmbDepartamentogrupo, Convert.ToInt32(txtCuentaGrupo.Tag));
                }
            }
            catch (Exception ex)
            {
            }
        } 

        private void btnBusqueda2_Click(object sender, EventArgs e)
        {
            busqueda2();
        }

        /// <summary>
        /// Changing the center shows its stored configuration, but only once the first load has
        /// finished.
        /// </summary>
        private void cmbCConsumo_SelectedValueChanged(object sender, EventArgs e)
        {
            if (flag)
            cargar();
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            
            // After a successful save, cargar reloads from the database so the tags hold the saved
            // record's keys.
            if (save())
            {
                flag2 = false;
                cargar();
            }
        }
#endregion

        private void btnSalir_Click(object sender, EventArgs e)
        {
            // Hiding keeps this instance and its state, so whoever holds it can show it again.
            this.Hide();
        }
        
        private void btnAceptar_Click(object sender, EventArgs e)
        {
            try
            {
                // The group dialog gets the driver through main; the list is reloaded whatever the
                // dialog result.
                dlgAgregarGrupo frmAgreraGrupo = new dlgAgregarGrupo();
                frmAgreraGrupo.main = main;
                frmAgreraGrupo.ShowDialog();
                CargarGrupo();
            }
            catch (Exception ex)
            {
            }
        }

        private void btnModificar_Click(object sender, EventArgs e)
        {
            try
            {
                // With an empty list there is no group to edit; when the list has items, the
                // selected value is passed as the group key.
                if (lstGrupoProductos.Items.Count > 0)
                {
                    dlgAgregarGrupo frmAgreraGrupo = new dlgAgregarGrupo();
                    frmAgreraGrupo.main     = main;
                    frmAgreraGrupo.PkGrupo  = Convert.ToInt32(lstGrupoProductos.SelectedValue);
                    // editar with PkGrupo tells the dialog to open the existing group instead of
                    // creating one.
                    frmAgreraGrupo.editar   = true;
                    frmAgreraGrupo.sttitulo = "Modificar grupo de productos";
                    
                    frmAgreraGrupo.ShowDialog();
                    CargarGrupo();
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void btnEliminar_Click(object sender, EventArgs e)
        {
            try
            {
                // The list must have items; the selected group is then loaded by its key.
                if (lstGrupoProductos.Items.Count > 0)
                {
                    Grupoproductos gp = (Grupoproductos)main.oDriver.GetEntityObject("Grupoproductos");
                    DialogResult dialogResult = MessageBox.Show("Realmente desea quitar este grupo de producto ", Text, MessageBoxButtons.YesNo,MessageBoxIcon.Question);
                    if (dialogResult == System.Windows.Forms.DialogResult.Yes)
                    {
                        main.oDriver.Manipulation.begin();
                        main.oDriver.Manipulation.load(gp, Convert.ToInt32(lstGrupoProductos.SelectedValue));
                        // The group is not deleted: its Tasa_iva is cleared and the entity is
                        // saved inside the transaction.
                        gp.Tasa_iva = null;
                        if (!main.oDriver.Manipulation.save(gp))
                        {
                            msg("Ha ocurrido un error al borar el grupo de producto. " + main.oDriver.Access.LastException.Exception.ToString(), MessageBoxIcon.Hand);
                            main.oDriver.Manipulation.rollback();
                            return;
                        }

                        // A nonzero panelGrupo.Tag means an account record is loaded for the group
                        // side; it is deleted and removed, and the transaction commits only when
                        // both calls succeed.
                        if (Convert.ToInt32(panelGrupo.Tag) != 0)
                        {
                            if (main.oDriver.Manipulation.delete("ut_cuentas_GrupoProducto", Convert.ToInt32(panelGrupo.Tag)))
                                if(main.oDriver.Manipulation.remove("ut_cuentas_GrupoProducto", Convert.ToInt32(panelGrupo.Tag)))
                                {
                                    main.oDriver.Manipulation.commit();
                                    CargarGrupo();
                                    return;
                                }
                            main.oDriver.Manipulation.rollback();
                            return;
                        } 
                                             
                        // With no stored account record, only the Tasa_iva change is committed.
                        main.oDriver.Manipulation.commit();
                        CargarGrupo();
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception undoes every change made since begin.
                main.oDriver.Manipulation.rollback();
                msg("Ha ocurrido un error al borar el grupo de producto. " + ex.Message, MessageBoxIcon.Hand);
            }
        }

        private void lstGrupoProductos_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // flag blocks lookups during the first load; flag2 blocks them after validation
                // found no group.
                if (!flag) return;
                if (flag2) return;
                DataAccess.Parameters parameters = new DataAccess.Parameters();
                parameters.add("cconsumo", Convert.ToInt32(cmbCConsumo.SelectedValue));
                // A null SelectedValue converts to 0, so that group key is queried when nothing is
                // selected.
                parameters.add("grupoP", Convert.ToInt32(lstGrupoProductos.SelectedValue));
                DataSet dts = (DataSet)main.oDriver.Query.dataset("qryCCGPcuentasgrupoproducto_2", parameters);

                if (dts != null && dts.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow r in dts.Tables[0].Rows)
                    {
                        // Every row with a group is applied in turn and none stops the loop, so
                        // when several match, the last one stays shown.
                        if (r["IGrupoProducto"] != System.DBNull.Value)
                        {
                            ccontable cuentas = (ccontable)main.oDriver.GetEntityObject("ccontable");
                            main.oDriver.Manipulation.load(cuentas, Convert.ToInt32(r["ICuenta"]));
                            txtCuentaGrupo.Text = cuentas.Descripcion;
                            txtCuentaGrupo.Tag = r["ICuenta"];
                            // The departments are reloaded before the stored one is selected,
                            // because the reload clears the selection.
                            CargarDepartamentoCuenta(cmbDepartamentogrupo, Convert.ToInt32(txtCuentaGrupo.Tag));
                            cmbDepartamentogrupo.SelectedValue = r["IDepartamento"]; 
                            // Storing the record key lets the next save update this
                            // center-and-group record.
                            panelGrupo.Tag = r["Sys_pk"];
                        }
                    }
                }
                else
                {
                    // No stored account for this center and group: the keys are reset so saving
                    // creates a fresh record.
                    txtCuentaGrupo.Tag      = 0;
                    txtCuentaGrupo.Text     = "";
                    panelGrupo.Tag          = 0;
                    cmbDepartamentogrupo.SelectedItem = null;
                }
            }
            catch (Exception ex)
            { }
        }

        private void btnGuardarSG_Click(object sender, EventArgs e)
        {
            
            // Same flow as btnGuardar_Click; save reads the visible panel to pick its branch.
            if (save())
            {
                flag2 = false;
                cargar();
            }
        }

    } //Fin de la Clase dlgCCPIV
} //Fin del Namespace uiCCgestionPoliza
