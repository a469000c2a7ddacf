/*
 * Runs the document-flow (requisition) operations for a host application. It holds the data
 * driver, the flow business layer and the purchase-process object given to setObjects, plus a
 * late-bound user manager and the current user given to setCOMobjects. Most public methods first
 * pass a permission check through validarPermiso, then open a modal dialog whose main field points
 * back to this instance, and report the outcome through their return value and
 * lastErrorDescription. setObjects must run before setCOMobjects, which loads the user through the
 * driver. setCOMobjects must run before any permission check, because every check calls into the
 * stored user manager. Some operations wrap their deletes or saves in driver.Manipulation
 * transactions and roll back on failure.
 */
using System;
using blFlujoDocumentos;
using ProcesosCompras;
using talnoza.Applications.acFlujoDocumentos.Data;
using com_belvavo_mvi;
using talnoza.Applications.acFlujoDocumentos.Data.AccessDriver;
using System.Windows.Forms;

namespace uiFlujoDocumentos
{
	public class cMain
	{
		/// <summary>
		/// Shared error slot that callers read after a false, -1 or null result. Only some methods
		/// clear it on entry. A denied permission leaves it as it was, because validarPermiso
		/// writes it only when the check throws.
		/// </summary>
		public string lastErrorDescription=string.Empty;
		public blFlujoDocumentos.cMain blFlujoDoc=null;
		public ProcesosCompras.cMain procesosComprasCmain=null;
		public int cDocumento_IDDoc = 70; // 70 es de compras, 71 es de ventas
        /// <summary>
        /// Custom numeric format: 1234.5 gives "$ 1,234.50". With no zero placeholder before the
        /// point, 0.5 gives "$ .50".
        /// </summary>
        public string defaultCurrencyFormat = "$ #,#.00";
        /// <summary>
        /// Same pattern with three decimals: 1234.5 gives "1,234.500".
        /// </summary>
        public string defaultAmountFormat = "#,#.000";
        public talnoza.Applications.acFlujoDocumentos.Data.AccessDriver.Driver driver=null;
        public int ModoEjecucion=0;

        public bool filtrarProductosXGrupo = false;
        public string applicationName = "Belvavo";
        /// <summary>
        /// Opens HKCU\Software\Valretra when the instance is created. If either key is missing,
        /// OpenSubKey returns null and the registry helpers below throw.
        /// </summary>
        public Microsoft.Win32.RegistryKey HK = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software").OpenSubKey("Valretra");
        /// <summary>
        /// Filled by setCOMobjects. It is passed to the business layer as the acting user in
        /// compararcostos, genReqDebMinimo, docApartirdeIngredientes and savechangestatus.
        /// </summary>
        public TUser user = null;
        public docf_Documento requicision = new docf_Documento();

        /// <summary>
        /// Used only through dynamic calls (CurrentUser.Sys_PK, CheckItem). A missing member, or a
        /// null value, fails at run time rather than at compile time.
        /// </summary>
        private object UM = null;
        public bool exportarMVI = false;
        public string referenciaMVI = "";


        /// <summary>
        /// These numbers are matched against the ID column of docf_Status records through filters
        /// such as "ID = 101", not against their primary keys. compararcostos uses the literal
        /// "103", which equals Pedido.
        /// </summary>
        public enum StatusRequisicion
        {
            Nuevo = 101,
            Autorizado = 102,
            Pedido = 103,
            En_Transito = 104,
            Terminado = 105,
            Cancelado = 106,
        }


        /* inicia region de setter COM/silverlight */

        /// <summary>
		/// Función para realizar el seteo del manejador de datos y las librerias de procesos.
		/// </summary>
		/// <param name="oDriver">Manejador de datos</param>
		/// <param name="oblFlujoDoc">Librerias de control para Flujo de Documentos.</param>
		/// <param name="procesosCompras">Librerias de procesos de compras.</param>
		public void setObjects(Driver oDriver, blFlujoDocumentos.cMain oblFlujoDoc, ProcesosCompras.cMain procesosCompras)
        {
            // Nothing here is null-checked. A null driver shows up later as an exception inside
            // whichever method first uses it.
            driver = oDriver;
			blFlujoDoc = oblFlujoDoc;
			procesosComprasCmain = procesosCompras;
        }

        /// <summary>
        /// Función que busca la sesión abierta y la asigna local. (usado para silverlight)
        /// </summary>
        /// <param name="oUserMan">Manejador de usuarios</param>
        /// <returns></returns>
        public bool setCOMobjects(object oUserMan)
        {

            // The result depends on the load. If it fails, user keeps the empty entity object
            // rather than null, so later user != null tests still pass.
            clearLastError();
            UM = oUserMan;
            user = (talnoza.Applications.acFlujoDocumentos.Data.TUser)driver.GetEntityObject("TUser");
            if (driver.Manipulation.load(user, ((dynamic)UM).CurrentUser.Sys_PK))
                return true;
            else
                setLastError("Error al asignar usuario.");
            return false;

        }
        /* termina region de setter COM/silverlight */
        /* Inicia region COM patch */
        public bool validarPermiso(string stIDPermiso)
        {
            // Default form: lets the user manager show its interface and ask for authorization.
            return validarPermiso(stIDPermiso, true, true);

        }
        /// <summary>
        /// CheckItem takes both flags by ref, so local copies are passed. The result string goes by
        /// value and is not read afterwards. Its dynamic return value is converted to bool at run
        /// time.
        /// </summary>
        public bool validarPermiso(string stIDPermiso, bool mostrarInterfaz, bool solicitarAutorizacion)
        {
            clearLastError();
            
            
            try
            {
                bool vmostrarInterfaz = mostrarInterfaz;
                bool vsolicitarAutorizacion = solicitarAutorizacion;
                string vstrResultado = "";
                return ((dynamic)UM).CheckItem(stIDPermiso, ref vmostrarInterfaz, ref vsolicitarAutorizacion, vstrResultado);
            }
            catch (Exception e)
            {
                // Any failure ends up here, including an unset UM or a non-bool result from
                // CheckItem. The check then counts as denied and the message is kept.
                setLastError(e.Message);
                
                return false;
            }
            
        }
        /* Termina region COM patch */

        private void setLastError(string er)
        {
            lastErrorDescription = er;
        }

        private void clearLastError()
        {
            lastErrorDescription = String.Empty;
        }
        /// <summary>
        /// Reads HKCU\Software\Valretra\&lt;application&gt;\&lt;section&gt;. A missing application
        /// or section key makes OpenSubKey return null, and the chained call throws. A missing
        /// value returns valorpredeterminado instead.
        /// </summary>
        public string obtenerValorRegistro(string nombreApplicacion, string seccion, string key, string valorpredeterminado)
        {
            return HK.OpenSubKey(nombreApplicacion).OpenSubKey(seccion).GetValue(key, valorpredeterminado).ToString();
        }
        /// <summary>
        /// Builds its own path from CurrentUser rather than using HK. The value is written as a
        /// string, which obtenerValorRegistro reads back through ToString.
        /// </summary>
        public void guardarValorRegistro(string nombreApplicacion, string seccion, string key, string valor)
        {
            // Opens the section key writable, creating the application and section keys if they
            // are missing.
            using (Microsoft.Win32.RegistryKey k = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\Valretra\\" + nombreApplicacion + "\\" + seccion))
                k.SetValue(key, valor);
        }
        /// <summary>
        /// Shows the form modelessly and returns at once. The form keeps using this instance
        /// through its main field.
        /// </summary>
        public void browserDocumentosFlujo()
        {
            if (!validarPermiso(cLstPermisos.PermitirAccederDocFlujo))
            {
                return;
            }
            frmMain m = new frmMain();
            m.main = this;
            m.Show();
        }
        /// <summary>
        /// Has no permission check. Any exception from the dialog is discarded without setting
        /// lastErrorDescription.
        /// </summary>
        public void addTipo()
        {
            try
            {
                dlgCatalogo m = new dlgCatalogo();
                m.main = this;
                m.ShowDialog();
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// Modal variant of browserDocumentosFlujo. It returns the form's obActioninfo only when
        /// the form closes with OK. Denial, cancel and exceptions all return null, and only an
        /// exception records an error.
        /// </summary>
        public cActionInfo dlgbrowserDocumentosFlujo()
        {
            cActionInfo oActioninfo = null;
            if (!validarPermiso(cLstPermisos.PermitirAccederDocFlujo))
            {
                return null;
            }
            try
            {
                frmMain m = new frmMain();
                m.main = this;

                if (m.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    oActioninfo = new cActionInfo();
                    // The object created on the line above is replaced here by the form's own
                    // result.
                    oActioninfo = m.obActioninfo;
                }
                m.Close();
                m = null;
                return oActioninfo;
            }
            catch (Exception e)
            {
                setLastError(e.Message);
                return null;
            }
        }
        /// <summary>
        /// Permite agregar un nuevo documento.
        /// </summary>
        /// <returns>Documento agregado, vacio cuando no se agrega información.</returns>
        public docf_Documento agregarDocumentoFlujo()
        {
            // Returns null both on denial and on cancel, so a caller cannot tell the two apart
            // from the result alone.
            if (!validarPermiso(cLstPermisos.PermitirAgregarDocFlujo))
            {
                return null;
            }
            docf_Documento oDocumento = null;
            dlgDocumentoFlujo dlg = new dlgDocumentoFlujo();
            dlg.main = this;
            // addNew is called before ShowDialog. loadFromMVI uses the same order after setting
            // its import fields.
            dlg.addNew();
            dlg.ShowDialog();
            if (dlg.DialogResult == DialogResult.OK)
            {
                oDocumento = dlg.obtenerDocumento();
            }
            dlg.Close();
            dlg = null;
            return oDocumento;
        }
        /// <summary>
        /// Returns true only when the edit dialog closes with OK. When it closes any other way and
        /// eliminar is true, the document is deleted. nuevaRequisicionIgual relies on this so that
        /// cancelling the editor discards the copy it just saved. Even a successful deletion
        /// returns false.
        /// </summary>
        public bool editarDocumentoFlujo(int pkDocumento, bool eliminar=false)
        {
            clearLastError();
            if (!validarPermiso(cLstPermisos.PermitirModificarDocFlujo))
            {
                return false;
            }
            docf_Documento oDocumento = (docf_Documento)driver.GetEntityObject("docf_Documento");
            try
            {
                // Loads at loadLevel.Root. editarRequisicion loads the same record with DataOnly.
                if (!driver.Manipulation.load(oDocumento, pkDocumento, talnoza.Data.DataModel.loadLevel.Root))
                {
                    setLastError("Error al cargar documento con clave " + pkDocumento.ToString());
                    oDocumento = null;
                    return false;
                }
                dlgDocumentoFlujo dlg = new dlgDocumentoFlujo();
                dlg.main = this;
                dlg.edit(oDocumento);
                dlg.ShowDialog();
                bool rstVal = false;
                if (dlg.DialogResult == DialogResult.OK)
                {
                    rstVal=true;
                }
                else
                {
                    if(eliminar)
                    {
                        // Detail rows are removed first, then the header, in one transaction. Both
                        // queries take the document key as the parameter named "Documento".
                        driver.Manipulation.begin();
                        int exe = 0;
                        talnoza.Data.DataAccess.Parameters vparamdel = new
                                                                        talnoza.Data.DataAccess.Parameters();
                        vparamdel.add("Documento", oDocumento.sys_pk);
                        exe = driver.Query.execute("qryDocFlujo_DeleteDet", vparamdel);
                        // An execute result of -1 is treated as failure. The transaction is rolled
                        // back and rstVal, still false here, is returned.
                        if (exe == -1)
                        {
                            driver.Manipulation.rollback();
                            setLastError("Error al eliminar detalle de requisición.");
                            return rstVal;
                        }
                        exe = driver.Query.execute("qryDocFlujo_Delete", vparamdel);
                        if (exe == -1)
                        {
                            driver.Manipulation.rollback();
                            setLastError("Error al eliminar requisición.");
                            return rstVal;
                        }
                        driver.Manipulation.commit();
                        vparamdel = null;
                    }
                }
                dlg.Close();
                dlg = null;
                return rstVal;
            }
            catch (Exception e)
            {
                // The transaction is rolled back only if begin was reached, so an exception thrown
                // during loading or by the dialog is not rolled back.
                if (driver.Manipulation.TransactionInProgress())
                    driver.Manipulation.rollback();
                setLastError(e.ToString());
                return false;
            }

        }
        /// <summary>
        /// Returns the same key on OK and -1 otherwise. For example, editarRequisicion(42) gives 42
        /// when the dialog ends with OK and -1 on cancel, on a failed load or on denial. No record
        /// is ever deleted here.
        /// </summary>
        public int editarRequisicion(int pkDocumento)
        {
            clearLastError();
            int pkReq = -1;
            if (!validarPermiso(cLstPermisos.PermitirModificarDocFlujo))
            {
                return -1;
            }
            docf_Documento oDocumento = (docf_Documento)driver.GetEntityObject("docf_Documento");
            try
            {
                if (!driver.Manipulation.load(oDocumento, pkDocumento, talnoza.Data.DataModel.loadLevel.DataOnly))
                {
                    setLastError("Error al cargar documento con clave " + pkDocumento.ToString());
                    oDocumento = null;
                    return -1;
                }
                dlgDocumentoFlujo dlg = new dlgDocumentoFlujo();
                dlg.main = this;
                dlg.edit(oDocumento);
                dlg.ShowDialog();
                bool rstVal = false;
                if (dlg.DialogResult == DialogResult.OK)
                {
                    rstVal = true;
                }
                dlg.Close();
                dlg = null;
                if (rstVal)
                {
                    pkReq = pkDocumento;
                }
                return pkReq;
            }
            catch (Exception e)
            {
                setLastError(e.ToString());
                return -1;
            }
        }
        public void organizarBlockXTipo()
        {
            if (!validarPermiso(cLstPermisos.PermitirConfigBlockXTipoDoc))
            {
                return;
            }
            dlgBlockXTipo m = new dlgBlockXTipo();
            m.main = this;
            m.ShowDialog();
        }
        /// <summary>
        /// Has no permission check. The dialog opens only when LoadProductosDMinimo returns true.
        /// Otherwise nothing is shown and no error is recorded.
        /// </summary>
        public void ShowProductoDBM(int inPK_Almacen)//debajo del minimo(dbm)
        {
            dlgProductosDebajoDelMinimo dlg = new uiFlujoDocumentos.dlgProductosDebajoDelMinimo();
            dlg.main = this;
            if (dlg.LoadProductosDMinimo(inPK_Almacen))
            {

                dlg.ShowDialog();
            }
            else
            {
            }
        }
        public void PermisosXEstatus()
        {
            //Este metodo carga los datos en la interfaz dlgPermisoXEstatus
            if (!validarPermiso(cLstPermisos.PermitirEstablecerPermisosXStatus))
            {
                return;
            }
            dlgPermisoXEstatus perxs = new uiFlujoDocumentos.dlgPermisoXEstatus();
            perxs.main = this;
            perxs.LoadGrupoUsuarios();
            perxs.ShowDialog();

        }
        /// <summary>
        /// Función para eliminar un documento de la base de datos y su trazabilidad.
        /// </summary>
        /// <param name="sys_pk">Clave primaria del documento.</param>
        /// <returns>Indicador de resultado</returns>
        public bool eliminarDocumento(int sys_pk)
        {
            clearLastError();
            if (!validarPermiso(cLstPermisos.PermitirEliminarDocFlujo))
            {
                return false;
            }
            try
            {
                // A false result from delete records an error that ends with the key: for 5 the
                // text is "Error al eliminar documento.5".
                if (driver.Manipulation.delete("docf_Documento", sys_pk))
                {
                    return true;
                }
                setLastError("Error al eliminar documento." + sys_pk);
            }
            catch (Exception e)
            {
                setLastError(e.ToString());
                return false;
            }
            return false;
        }

        /// <summary>
        /// The user passed in goes to the dialog, and loadControls runs before it is shown.
        /// unirRequisiciones passes the field user.
        /// </summary>
        public void unirDocumentos(TUser user)
        {
            if (!validarPermiso(cLstPermisos.PermitirUnirDocFlujo))
            {
                return;
            }
            dlgUnirRequisiciones dlg = new dlgUnirRequisiciones();
            dlg.usuario = user;
            dlg.main = this;
            dlg.loadControls();
            dlg.ShowDialog();
        }

        public void dividirDocumentos(int doc_pk, int inpktipo)
        {
            if (!validarPermiso(cLstPermisos.PermitirDividirDocFlujo))
            {
                return;
            }
            dlgDividirDocumentos dlg = new dlgDividirDocumentos(doc_pk);
            // setMain supplies both this instance and the document type key before the dialog is
            // shown.
            dlg.setMain (this, inpktipo);
            dlg.ShowDialog (); 
        }

        public void BlockXGrupoUsuarios()
        {
            if (!validarPermiso(cLstPermisos.PermitirConfigBlockXGpoUser)) 
            {
                return;
            }
            dlgBlockXGrupoUsuarios dlg = new dlgBlockXGrupoUsuarios();
            dlg.main = this;
            // && short-circuits, so LoadTipo is skipped when LoadGUsuario returns false. The
            // dialog opens only when both return true, and a failure records no error.
            if (dlg.LoadGUsuario () && dlg.LoadTipo ())
            {
                dlg.ShowDialog();
            }
            else {}
        }
        
        /// <summary>
        /// The permission check is inside the outer try. A key of 0 or less returns false with no
        /// error. After the purchase-cost comparison succeeds, the method makes two independent
        /// best-effort updates outside any transaction. Either one can fail silently and the method
        /// still returns true.
        /// </summary>
        public bool compararcostos(int pkdocumento)
        {
            clearLastError();
            try
            {
                if(!validarPermiso(cLstPermisos.PermitirCompararCostos))
                {
                    return false;
                }
                if (pkdocumento > 0)
                {
                    if (!procesosComprasCmain.compararCostos(pkdocumento, user))
                    {
                        setLastError(procesosComprasCmain.lastErrorDescription);
                        return false;
                    }
                    try
                    {
                        talnoza.Data.DataAccess.Parameters ppstatus = new talnoza.Data.DataAccess.Parameters();
                        // Marks the document through qryDocFlujo_UpdateCampo with Campo =
                        // "Pedido".
                        ppstatus.add("Campo", "Pedido");
                        ppstatus.add("PKDocumento", pkdocumento);
                        driver.Query.execute("qryDocFlujo_UpdateCampo", ppstatus);
                        ppstatus = null;
                    }
                    catch (Exception)
                    { }
                    try
                    {
                        talnoza.Data.DataAccess.Parameters vstatus = new talnoza.Data.DataAccess.Parameters();
                        // Finds the status whose ID is 103 (Pedido in StatusRequisicion) and
                        // stores its key on the document. A null lookup throws inside this inner
                        // try and is swallowed, leaving the status unchanged.
                        vstatus.add("ID", "103");
                        object pstatus = driver.Query.scalar("qryDocFlujo_UpdateStatus_subqry", vstatus);
                        if (pstatus == null) { throw new Exception("No se encontro en registro solicitado."); }
                        talnoza.Data.DataAccess.Parameters parameters = new talnoza.Data.DataAccess.Parameters();
                        parameters.add("pstatus", Convert.ToInt32(pstatus));
                        parameters.add("PKDocumento", pkdocumento);
                        driver.Query.execute("qryDocFlujo_UpdateStatus", parameters);
                        vstatus = null;
                        parameters = null;
                    }
                    catch (Exception)
                    { }
                    return true;
                }
                return false;
            }
            catch (Exception e)
            {
                setLastError (e.Message);
                return false;
            }
        }
        /// <summary>
        /// Returns true even when the permission is denied. It returns false only if opening the
        /// dialog throws.
        /// </summary>
        public bool configuracionLocal()
        {
            try
            {
                if (validarPermiso(cLstPermisos.PermitirAccederConfigLocal))
                {
                    dlgValoresPredeterminados dlg = new dlgValoresPredeterminados();
                    dlg.main = this;
                    dlg.ShowDialog();
                    dlg = null;
                }
                return true;
            }
            catch (Exception e)
            {
                setLastError("Error al acceder a la configuración local. " + e.Message);
                return false;
            }
        }
        /// <summary>
        /// unirDocumentos returns nothing, so this returns true whether the permission was granted
        /// or not.
        /// </summary>
        public bool unirRequisiciones()
        {
            try
            { 
                unirDocumentos(user);
                return true;
            }
            catch (Exception e)
            {
                setLastError("Error al unir requisiciones. " + e.Message);
                return false;
            }
        }
        /// <summary>
        /// Collects the recipient, currency, warehouse, document type, folio, series block and
        /// configured quantity from a dialog. It then loads those entities, obtains a folio and
        /// finds the status for the chosen type. It then asks the business layer to build a
        /// below-minimum document and opens it for editing. A cancelled dialog returns true with no
        /// document.
        /// </summary>
        public bool genReqDebMinimo()
        {
            try
            {
                if (!validarPermiso(cLstPermisos.PermitirGenDocProdDBM))
                {
                    return false;
                }
                dlgDatosProdDBM dlgDatosPrDbm = new dlgDatosProdDBM();
                dlgDatosPrDbm.main = this;
                dlgDatosPrDbm.ShowDialog();
                //manejaremos los datos con objetos para garantizar que todos los datos se encuentren
                TUser dlgUscrErro = (TUser)driver.GetEntityObject("TUser");
                Divisa dlgDiviErro = (Divisa)driver.GetEntityObject("Divisa");
                Almacen dlgAlmacErro = (Almacen)driver.GetEntityObject("Almacen");
                docf_Tipo dlgTipoErro = (docf_Tipo)driver.GetEntityObject("docf_Tipo");
                FoliosDocumentos dlgfolioErro = (FoliosDocumentos)driver.GetEntityObject("FoliosDocumentos");
                docf_Status dlgStatusErro =(docf_Status)driver.GetEntityObject("docf_Status");
                int indlgdestinatario = 0,
                    indlgdivisa = 0,
                    indlgalmacen = 0,
                    indlgtipo = 0;
                string stdlgfolio = string.Empty;
                int indlgfolio = 0;
                string stdlgserieblock = string.Empty;
                int cantidad_configurada = 0;
                if (dlgDatosPrDbm.DialogResult == DialogResult.OK)
                {
                    indlgdestinatario = dlgDatosPrDbm.indlgdestinatario;
                    indlgdivisa = dlgDatosPrDbm.indlgdivisa;
                    indlgalmacen = dlgDatosPrDbm.indlgalmacen;
                    indlgtipo = dlgDatosPrDbm.indlgtipo;
                    indlgfolio = dlgDatosPrDbm.indlgfolio;
                    stdlgfolio = dlgDatosPrDbm.stdlgfolio;
                    stdlgserieblock = dlgDatosPrDbm.stdlgserieblock;
                    cantidad_configurada = dlgDatosPrDbm.cantidad_configurada;
                    driver.Manipulation.load(dlgUscrErro, indlgdestinatario);//destinatario requisición
                    if (dlgUscrErro == null)
                    {
                        setLastError("Error al cargar el destinatario.");
                        return false;
                    }
                    driver.Manipulation.load(dlgDiviErro, indlgdivisa);//divisa requisición
                    if (dlgDiviErro == null)
                    {
                        setLastError("Error al cargar la divisa.");
                        return false;
                    }
                    driver.Manipulation.load(dlgAlmacErro, indlgalmacen);//almacen requisición
                    if (dlgAlmacErro == null)
                    {
                        setLastError("Error al cargar el almacén.");
                        return false;
                    }
                    driver.Manipulation.load(dlgTipoErro, indlgtipo);//tipo requisición
                    if (dlgTipoErro == null)
                    {
                        setLastError("Error al cargar el tipo de documento");
                        return false;
                    }

                    // "<A>" (surrounding spaces ignored) requests an automatic folio number. Any
                    // other text is parsed as the folio number. " 15 " parses to 15 because
                    // Convert.ToInt32 accepts surrounding white space. Non-numeric text throws and
                    // lands in the outer catch.
                    if (stdlgfolio.Trim () == "<A>")
                    {
                        dlgfolioErro = blFlujoDoc.nuevoFolio(indlgfolio, stdlgserieblock);

                    }
                    else
                    {

                        dlgfolioErro = blFlujoDoc.nuevoFolio(indlgfolio, stdlgserieblock, Convert.ToInt32(stdlgfolio));//folio requisición
                    
                    }
                    talnoza.Data.DataAccess.Parameters vplong = new talnoza.Data.DataAccess.Parameters();
                    vplong.add("pStatusActual", indlgtipo);
                    // The status query is keyed by the chosen type. An empty result makes Rows[0]
                    // throw, which the outer catch turns into the generic error.
                    System.Data.DataSet ds = (System.Data.DataSet)driver.Query.dataset("qryDocFlujo_CargarStatus", vplong);
                    int PKStatus = Convert.ToInt32(ds.Tables[0].Rows[0]["ID"]);
                    // If any of these tests fails, no document is built and the method still
                    // reaches return true without an error.
                    if (user != null && dlgUscrErro != null && dlgAlmacErro != null && dlgfolioErro !=null && dlgDiviErro !=null && dlgTipoErro !=null && PKStatus>0)
                    {
                        docf_Documento doc_DatosProdDebajoMinimo = blFlujoDoc.documento_atm_prodDebajoDelMinimo(user, dlgUscrErro, dlgAlmacErro, dlgfolioErro, dlgDiviErro, dlgTipoErro, PKStatus, cantidad_configurada);
                        if (doc_DatosProdDebajoMinimo != null)
                        {
                            // Opened with eliminar false, so cancelling the editor keeps the
                            // generated document.
                            this.editarDocumentoFlujo(doc_DatosProdDebajoMinimo.sys_pk,false);
                            doc_DatosProdDebajoMinimo = null;
                            
                        }
                        else
                        {
                            // An empty business-layer error is read as "nothing below minimum".
                            // Any other text is reported as a creation failure.
                            if (blFlujoDoc.lastErrorDescription == "")
                            {
                                setLastError("No se encontraron elementos debajo del mínimo.");
                                return false;
                            }
                            else
                            {
                                setLastError("No se pudo crear el documento." + blFlujoDoc.lastErrorDescription);
                                return false;
                            }
                        }
                    }
                 }
                return true;
            }
            catch (Exception e)
            {
                setLastError("Error al generar requisición de productos debajo del mínimo." + e.Message);
                return false;
            }
        }
        /// <summary>
        /// Maps the new document to its key. It returns -1 when nothing was added or when the
        /// document has no saved key (sys_pk below 1).
        /// </summary>
        public int nuevaRequisicion()
        {
            try
            {
                docf_Documento oDocumento = agregarDocumentoFlujo();
                if (oDocumento == null)
                {
                    return -1;
                }
                if (oDocumento.sys_pk < 1)
                {
                    return -1;
                }
                return oDocumento.sys_pk;
            }
            catch (Exception e)
            {
                setLastError("Error al agregar nueva requisición. " + e.Message);
                return -1;
            }
        }
        /// <summary>
        /// Accepts the requisition only if at least one detail line's product has class SERVICIO or
        /// SERVICIO_TOTAL. The level-1 load makes each line's IProducto available for that test.
        /// The dialog then supplies type, series and folio for the business layer, and the result
        /// is opened for editing. It returns true even when generation fails, with the business
        /// error recorded, and also when the dialog is cancelled.
        /// </summary>
        public bool docApartirdeIngredientes(int pkRequisicion)
        {
            try
            {
                if (!validarPermiso(cLstPermisos.PermitirGenDocAIngredientes))
                {
                    return false;
                }
                docf_Documento oDocumento = (docf_Documento)driver.GetEntityObject("docf_Documento");
                driver.Manipulation.load(oDocumento, pkRequisicion, talnoza.Data.DataModel.loadLevel.DataAndForeingDataLevel1_);
                if (oDocumento == null)
                {
                   setLastError("Error al cargar el documento.");
                   return false;
                }            
                int count=0;
                foreach (docf_DDocumento item in oDocumento.Detalle )
                {
                    if (item.IProducto.IClase == (int)talnoza.Applications.acFlujoDocumentos.cEnum.Clase.SERVICIO || item.IProducto.IClase == (int)talnoza.Applications.acFlujoDocumentos.cEnum.Clase.SERVICIO_TOTAL)
                    {
                        count++;
                    }
                
                }
                oDocumento = null;
                if (count < 1)
                {
                    setLastError("No se encontraron recetas o ensambles en el documento actual.");
                    return false;
                }
                dlgDatosDocIngredientes dlg = new dlgDatosDocIngredientes();
                dlg.main = this;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    docf_Documento destino = blFlujoDoc.generarRequisicionIngredientes(pkRequisicion,dlg.pkTipo,dlg.stSerie,Convert.ToInt32(user.sys_pk),dlg.inFolio);
                    if (destino != null)
                    {
                        editarDocumentoFlujo(destino.sys_pk, false);
                    }
                    else
                    {
                        setLastError("Error. " + blFlujoDoc.lastErrorDescription);
                    }
                }
                dlg.Close();
                dlg = null;
                return true;
            }
            catch (Exception e)
            {
                setLastError("Error. " + e.Message);
                return false;
            }
        }
        /// <summary>
        /// Runs the same permission, load and class-count checks as docApartirdeIngredientes. It
        /// returns true when at least one qualifying line exists and does nothing further.
        /// </summary>
        public bool producirRequisicion(int  PKRequisicion)
        {
            try
            {
                if (!validarPermiso(cLstPermisos.PermitirRealizarProd))
                {
                    return false;
                }
                docf_Documento oDocumento = (docf_Documento)driver.GetEntityObject("docf_Documento");
                driver.Manipulation.load(oDocumento, PKRequisicion, talnoza.Data.DataModel.loadLevel.DataAndForeingDataLevel1_);
                if (oDocumento == null)
                {
                   setLastError("Error al cargar el documento.");
                   return false;
                }            
                int count=0;
                foreach (docf_DDocumento item in oDocumento.Detalle )
                {
                    if (item.IProducto.IClase == (int)talnoza.Applications.acFlujoDocumentos.cEnum.Clase.SERVICIO || item.IProducto.IClase == (int)talnoza.Applications.acFlujoDocumentos.cEnum.Clase.SERVICIO_TOTAL)
                    {
                        count++;
                    }
                
                }
                oDocumento = null;
                if (count < 1)
                {
                    setLastError("No se encontraron recetas o ensambles en el documento actual.");
                    return false;
                }
                
                return true;
            }
            catch (Exception e)
            {
                setLastError("Error. " + e.Message);
                return false;
            }
        }
        /// <summary>
        /// Copies a requisition into a new one with status Nuevo (ID 101) and a fresh folio from
        /// the same document type and series. The copy is saved in one transaction, then opened
        /// with eliminar true, so cancelling the editor deletes it.
        /// </summary>
        public bool nuevaRequisicionIgual(int pkRequisicion)
        {
            if (!validarPermiso(cLstPermisos.PermitirGenReqApartirdeOtra))
            {
                return false;
            }
            docf_Documento vdocumento = null, vdocumentonuevo = null;
            docf_DDocumento vddocumento = null;
            bool transInProc = false;
            int existenciaAlmacenActual=0;
            try
            {
                vdocumentonuevo = (docf_Documento)driver.GetEntityObject("docf_Documento");
                vdocumento = (docf_Documento)driver.GetEntityObject("docf_Documento");
                if (!driver.Manipulation.load(vdocumento, pkRequisicion, talnoza.Data.DataModel.loadLevel.DataAndForeingDataLevel1_))
                {
                    setLastError("Error al cargar requisición, intentelo nuevamente.");
                    return false;
                }
                vdocumentonuevo.IAlmacen = vdocumento.IAlmacen;
                vdocumentonuevo.IAlmacen_Destino = vdocumento.IAlmacen_Destino;
                vdocumentonuevo.ICliente = vdocumento.ICliente;
                vdocumentonuevo.IDestinatario = vdocumento.IDestinatario;
                vdocumentonuevo.IDivisa = vdocumento.IDivisa;
                vdocumentonuevo.IProveedor = vdocumento.IProveedor;
                vdocumentonuevo.IStatus = (docf_Status)driver.GetEntityObject("docf_Status");
                // The status object is created empty and filled by a filter on its ID column. For
                // Nuevo this gives "ID = 101".
                if (!driver.Manipulation.load(vdocumentonuevo.IStatus, "ID = " + Convert.ToInt32(cMain.StatusRequisicion.Nuevo)))//status nuevo
                {
                    setLastError("Error al cargar status Nuevo.");
                    vdocumentonuevo = null;
                    vdocumento = null;
                    return false;
                }
                vdocumentonuevo.ITipo = vdocumento.ITipo;
                vdocumentonuevo.IUsuario = vdocumento.IUsuario;
                vdocumentonuevo.Limite_Dias_EstadoFinal = vdocumento.Limite_Dias_EstadoFinal;
                vdocumentonuevo.TCambio = vdocumento.TCambio;
                vddocumento = (docf_DDocumento)driver.GetEntityObject("docf_DDocumento");
                foreach (docf_DDocumento item in vdocumento.Detalle)
                {
                    vddocumento = (docf_DDocumento)vdocumentonuevo.Detalle.NewItem();
                    vddocumento.Cantidad = item.Cantidad;
                    vddocumento.Costo = item.Costo;
                    // Per line: Ejercido starts at 0, warehouse stock is re-read from the source
                    // warehouse and global stock comes from the product. Precio is taken from the
                    // product's Precio1, not from the source line.
                    vddocumento.Ejercido = 0;
                    existenciaAlmacenActual = existenciaAlmacen(item.IProducto.sys_pk, vdocumento.IAlmacen.sys_pk);
                    vddocumento.Exist_Almacen = existenciaAlmacenActual;
                    vddocumento.Exist_Global = item.IProducto.Existencia;
                    vddocumento.Factor = item.Factor;
                    vddocumento.IDocumento = vdocumentonuevo;
                    vddocumento.IProducto = item.IProducto;
                    vddocumento.Precio = item.IProducto.Precio1;
                    vddocumento.Unidad = item.Unidad;
                    vdocumentonuevo.Detalle.add(vddocumento);
                }
                // The folio is generated before the transaction begins. Only fijarFolio and the
                // save run inside it, so a failure in either rolls back both.
                FoliosDocumentos vfolionuevo = blFlujoDoc.nuevoFolio(vdocumento.IFolio.Block.Documento.Value, vdocumento.IFolio.Block.Serie);
                if (vfolionuevo == null)
                {
                    setLastError("Error al generar folio. ");
                    return false;
                }
                driver.Manipulation.begin();
                transInProc = true;
                if (!blFlujoDoc.fijarFolio(vfolionuevo, true,false))
                {
                    driver.Manipulation.rollback();
                    setLastError("Error al guardar el folio.");
                    return false;
                }
                vdocumentonuevo.IFolio = vfolionuevo;
                if (!driver.Manipulation.save(vdocumentonuevo, false))
                {
                    driver.Manipulation.rollback();
                    setLastError("Error al guardar requisición, intentelo nuevamente.");
                    vdocumentonuevo = null;
                    vdocumento = null;
                    vddocumento = null;
                    return false;
                }
                driver.Manipulation.commit();
                transInProc = false;
                editarDocumentoFlujo(vdocumentonuevo.sys_pk, true);
                vdocumentonuevo = null;
                vdocumento = null;
                vddocumento = null;
                return true;
            }
            catch (Exception)
            {
                // transInProc stays true from begin until commit, so only an exception inside that
                // window triggers a rollback.
                if (transInProc)
                {
                    driver.Manipulation.rollback();
                }
                setLastError("Error al generar nueva requisición.");
                vdocumento = null;
                vdocumentonuevo = null;
                vddocumento = null;
                return false;
            }

        }
        /// <summary>
        /// Returns the stock as an int. A null result converts to 0, and decimal stock is rounded
        /// to even (2.5 gives 2, 3.5 gives 4). Any exception, including a DBNull conversion, also
        /// gives 0. A 0 therefore cannot be told apart from a failure.
        /// </summary>
        public int existenciaAlmacen(int pkproducto, int pkAlmacen)
        {
            talnoza.Data.DataAccess.Parameters vpexist = new 
                                        talnoza.Data.DataAccess.Parameters();
            try
            {
                vpexist.add("PKProducto", pkproducto);
                vpexist.add("PKAlmacen", pkAlmacen);
                return Convert.ToInt32(driver.Query.scalar("qryDocFlujo_ExistenciaProducto", vpexist));
            }
            catch (Exception)
            {
                return 0 ;
            }
        }
        /// <summary>
        /// Same pattern and same 0-on-failure rule as existenciaAlmacen, using the minimum query.
        /// </summary>
        public int obtenerMinimo(int pkproducto, int pkAlmacen)
        {
            talnoza.Data.DataAccess.Parameters vpexist = new 
                                        talnoza.Data.DataAccess.Parameters();
            try
            {
                vpexist.add("PKProducto", pkproducto);
                vpexist.add("PKAlmacen", pkAlmacen);
                return Convert.ToInt32(driver.Query.scalar("qryDocFlujo_ObtenerMinimo", vpexist));
            }
            catch (Exception)
            {
                return 0 ;
            }
        }
        /// <summary>
        /// Returns the dialog's requisition key after opening it in the editor with the default
        /// eliminar false. Denial, cancel and exceptions all return 0 without recording an error.
        /// </summary>
        public int requisicionXFaltantes()
        {
            if (!validarPermiso(cLstPermisos.PermitirGenReqXFaltantes))
            {
                return 0;
            }
            int rstpedido = 0;
            try
            {
                dlgFaltantes dlg = new dlgFaltantes();
                dlg.main = this;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    rstpedido = dlg.pkRequisicion;
                    editarDocumentoFlujo(rstpedido);
                }
                dlg = null;
                return rstpedido;
            }
            catch (Exception)
            {
                return 0;
            }
        }
        /// <summary>
        /// Has no permission check. The import flag and the file are set before addNew, so the
        /// dialog has them when it prepares the new document. It returns true on OK, and the
        /// document it obtains is not returned.
        /// </summary>
        public bool loadFromMVI(mvi_file archivo)
        {
            bool rtsval = false;
            try
            {
                docf_Documento oDocumento = null;
                dlgDocumentoFlujo dlg = new dlgDocumentoFlujo();
                dlg.main = this;
                dlg.importarMovimiento = true;
                dlg.MVIFile = archivo;
                dlg.addNew();
                dlg.ShowDialog();
                if (dlg.DialogResult == DialogResult.OK)
                {
                    oDocumento = dlg.obtenerDocumento();
                    rtsval = true;
                }
                dlg.Close();
                dlg = null;
                return rtsval;

            }
            catch (Exception e)
            {
                setLastError("Error al cargar productos de archivo." + e.Message);
                return false;
            }
        }
        /// <summary>
        /// Sets a requisition to the Cancelado status (ID 106) and records the change in the status
        /// history. It returns true once the document is saved, whether or not the history entry
        /// succeeds.
        /// </summary>
        public bool cancelarrequisicion(int PKRequisicion)
        {
            if (!validarPermiso(cLstPermisos.PermitirCancelarRequisicion))
            {
                return false;
            }
            docf_Documento doc = null;
            int inStatusAnterior = 0, inUsuarioAnterior = 0;
            try
            {
                doc = (docf_Documento)driver.GetEntityObject("docf_Documento");
                if (!driver.Manipulation.load(doc, PKRequisicion, talnoza.Data.DataModel.loadLevel.DataOnly))
                {
                    setLastError("Error al cargar requisición.");
                    doc = null;
                    return false;
                }
                // The previous status key and recipient key are captured first. The next load
                // fills the document's existing IStatus object in place, which overwrites the old
                // key.
                inStatusAnterior = doc.IStatus.sys_pk;
                inUsuarioAnterior = doc.IDestinatario.sys_pk;
                if (!driver.Manipulation.load(doc.IStatus, "ID = " + Convert.ToInt32(cMain.StatusRequisicion.Cancelado)))//status de cancelado
                {
                    setLastError("Error al cargar status cancelado.");
                    doc = null;
                    return false;
                }
                if (!driver.Manipulation.save(doc, false))
                {
                    setLastError("Error al cancelar requisición.");
                    doc = null;
                    return false;
                }
                //se salva el cambio de estatus
                
                 savechangestatus(inStatusAnterior, inUsuarioAnterior, doc, false);
                return true;
            }
            catch (Exception)
            {
                setLastError("Error al cancelar requisición.");
                return false;
            }
        }
        /// <summary>
        /// Writes a status-history entry through the business layer. It uses the document's current
        /// status and IUsuario key together with the previous status and user passed in. Notes come
        /// from a dialog when requested (empty if it is not accepted); otherwise the fixed
        /// cancellation text is used.
        /// </summary>
        public bool savechangestatus(int inStatusAnterior, int inUsuarioAnterior, docf_Documento oDocumento, bool showDlgNotas)
        {
            string stnotas;
            if (showDlgNotas)
            {
                dlgNotasCambioStastus dlg = new dlgNotasCambioStastus();

                dlg.ShowDialog();
                if (dlg.DialogResult == DialogResult.OK)
                {
                    stnotas = dlg.stnotas;
                }
                else
                {
                    stnotas = "";
                }
            }
            else
            {
                stnotas = "Cancelación de requisición.";
            }

            if (!blFlujoDoc.guardarHistorialStatus(oDocumento.sys_pk, oDocumento.IStatus.sys_pk, oDocumento.IUsuario.sys_pk,
                                                 stnotas, inUsuarioAnterior, inStatusAnterior, user))
            {
                // Copies the business-layer error directly, and returns false.
                lastErrorDescription = blFlujoDoc.lastErrorDescription;
                return false;

            }
            else
                return true;
        }

        /// <summary>
        /// Returns true whenever the dialog closes with OK. The result of editarRequisicion is not
        /// checked.
        /// </summary>
        public bool requisicionPedido()
        {
            if (!validarPermiso(cLstPermisos.PermitirGenApartirPedidos))
            {
                return false;
            }
            bool rstF = false;
            try
            {
                dlgRequisicionPedido dlg = new dlgRequisicionPedido();
                dlg.main = this;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    rstF = true;
                    editarRequisicion(dlg.pkRequisicion);
                }
                return rstF;
            }
            catch (Exception e)
            {
                setLastError(e.Message);
                return false;
            }
        }


    }
}
