/*
 * Manages the lifecycle of "contra recibo" documents in a WinForms host: creating, editing,
 * cancelling and paying them, and reserving document folios. The host must call SetObjects with a
 * permissions object and createDriver with an Access instance before anything else, because every
 * public operation checks a permission through UM and reads or writes through driver. createDriver
 * also loads three configured defaults (series block, expense category, bank account) that the add
 * and payment dialogs start from. Operations report failure through return values and put the
 * reason in LastError. Payment results are kept in ListaMovCuentaInfo for the host to read
 * afterwards by position.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using talnoza.Applications.Contrarrecibos.Data.AccessDriver;
using talnoza.Data.DataAccess;
using talnoza.Data.DataModel;
using talnoza.Applications.Contrarrecibos.Data;
using System.Data.Common;
using talnoza.Applications.Contrarrecibos.Utility;
using talnoza.Applications.Contrarrecibos.Data.Search;
using talnoza.Applications.Contrarrecibos.UInterface;


namespace talnoza.Applications.Contrarrecibos.UInterface
{
    public class cMain
    {
        /// <summary>
        /// Host permissions object set by SetObjects; its CheckItem method is called through
        /// dynamic dispatch, so it is only checked at run time.
        /// </summary>
        private System.Object UM = null;
        /// <summary>
        /// Receipt currently being worked on; it stays set after a successful add so the dialog's
        /// changes stay reachable, and is cleared after edits and failed adds.
        /// </summary>
        private Contrarrecibo cRecibo = null;
        
        public Data.AccessDriver.Driver driver = null;
        
        /// <summary>
        /// Reason for the last failure; most operations clear it at the start, but a plain
        /// permission denial leaves it unchanged.
        /// </summary>
        public string LastError = "";

        /// <summary>
        /// Document type ID passed to the dialog only when a new receipt is created.
        /// </summary>
        int cDocumento_IDDoc = 80;
        //Parametros
        int BlockDoc = 0;
        /// <summary>
        /// Expense category and bank account defaults, loaded in SetDBObjects and given to the
        /// payment dialogs; each stays 0 until createDriver succeeds.
        /// </summary>
        int catPredEgreso = 0;
        int CuentaBanco = 0;

        

        /// <summary>
        /// Results of the last multi-payment run, read by the host through getMovCuentaInfo.
        /// </summary>
        private MovCuentaInfo[] ListaMovCuentaInfo =null;

        //****Public Functions


        //******* UM ***********
        public bool validarPermiso(String stIDPermiso){
            // If UM is null or lacks a matching CheckItem, the dynamic call throws; that is caught
            // here and reported as a denial with the exception message.
            try{
                //Validar Permiso
                bool boTiene = true;
                bool boTieneAdmin = true;
                string error_msg_p = "";
                // The two flags are sent by ref, but only CheckItem's return value decides the
                // result.
                return ((dynamic)UM).CheckItem(stIDPermiso, ref boTiene, ref boTieneAdmin, error_msg_p);
            }
            catch (Exception ex){
                LastError = ex.Message;
                return false;
            }
        }

        //******* DRIVER ***********
        public bool createDriver(Access acc)
        {
            try
            {
                // SetDBObjects runs right after the driver is built, so a failed configuration
                // query also makes createDriver return false.
                driver = new Data.AccessDriver.Driver(acc);
                SetDBObjects();
            }
            catch (Exception ex)
            {
                LastError = "Error al crear Driver: " + ex.Message;
                return false;
            }

            return true;
        }

        

        public int AgregarContrarrecibo()
        {
            try
            {
                if (!validarPermiso(ListaPermisos.Agregar))
                {
                    return 0;
                } 
                LastError = "";

                // Loads the default series block; its Serie is passed to the dialog so the new
                // receipt is numbered in that series.
                BlockDocumentos block = (BlockDocumentos)driver.GetEntityObject("BlockDocumentos");

                if (!driver.Manipulation.load(block, (int)BlockDoc))
                {
                    LastError = "Error al cargar la serie predeterminada.";
                    return 0;
                }

                cRecibo = (Contrarrecibo)driver.GetEntityObject("Contrarrecibo");

                frmcRecibo dlg = new frmcRecibo();
                dlg.SetObjects(cRecibo, driver, this, true, cDocumento_IDDoc, block.Serie ); 
                dlg.Text = "Nuevo contra recibo";

                // The dialog handles filling in and saving the receipt; only an OK result counts
                // as success.
                dlg.ShowDialog();
                if (dlg.DialogResult == DialogResult.OK)
                {
                    dlg = null;
                    // Returns the key the dialog gave the receipt, so 0 means either cancelled or
                    // failed.
                    return cRecibo.sys_pk;
                }
                else
                {
                    dlg = null;
                    cRecibo = null;
                    return 0;
                }
            }
            catch (Exception ex)
            {
                LastError = ex.Message;        
                return 0;
            }
        }

        public bool EditarContrarrecibo(int InPKContrarrecibo)
        {
            try
            {
                if (!validarPermiso(ListaPermisos.Editar))
                {
                    return false;
                } 
                LastError = "";

                // Keys below 1 are rejected before any load is tried.
                if(InPKContrarrecibo < 1){
                    LastError = "Imposible editar el contra recibo";
                    return false;
                }

                cRecibo = (Contrarrecibo)driver.GetEntityObject("Contrarrecibo");

                if (driver.Manipulation.load(cRecibo, InPKContrarrecibo, loadLevel.Full))
                {
                    // Status 2 is treated as paid and status 99 as cancelled, as the messages
                    // show; only receipts in another status can be edited.
                    if (cRecibo.IStatus.ID == 2)
                    {
                        LastError = "No se pueden editar contrar recibos pagados";
                        return false;
                    }

                    if (cRecibo.IStatus.ID == 99)
                    {
                        LastError = "No se pueden editar contra recibos cancelados";
                        return false;
                    }

                    frmcRecibo dlg = new frmcRecibo();
                    // false with folio 0 and an empty series opens the dialog in edit mode, where
                    // no new folio is needed.
                    dlg.SetObjects(cRecibo, driver, this, false, 0, "");
                    dlg.Text = "Editar contra recibo";

                    dlg.ShowDialog();
                    if (dlg.DialogResult == DialogResult.OK)
                    {
                        dlg = null;
                        cRecibo = null;
                        return true;
                    }
                    else
                    {
                        dlg = null;
                        cRecibo = null;
                        return false;
                    }
                }
                else
                {
                    LastError = "Error al cargar contra recibo";
                    cRecibo = null;
                   
                }
                return false;
            }
            catch (Exception ex)
            {
                // Rolls back any transaction the dialog left open so the connection is not left
                // mid-transaction.
                if (driver.Manipulation.TransactionInProgress()) driver.Manipulation.rollback();
                LastError = ex.Message;
                return false;
            }
        }

        public int PagarVariosContrarrecibos()
        {
            // Cleared first, so a cancelled or denied run leaves no results from an earlier run.
            ListaMovCuentaInfo = null;
            if (!validarPermiso(ListaPermisos.Pagar))
            {
                return 0;
            }
            
            dlgSelContrarrecibosPago selContraRecibos = new dlgSelContrarrecibosPago();
            selContraRecibos.driver = driver;
            selContraRecibos.ShowDialog();
            // Only an explicit Cancel stops the flow; any other dialog result goes on to payment.
            if (selContraRecibos.DialogResult == DialogResult.Cancel)
            {
                return 0;
            }

            dlgPagoMultiple dlg = new dlgPagoMultiple();

            dlg.setDBAccess(driver);
            dlg.cuentaPred = CuentaBanco;
            dlg.catPredEgreso = catPredEgreso;
            // The receipts chosen in the first dialog become the list the payment dialog settles.
            dlg.listaContrarrecibos = selContraRecibos.contrarrecibos;
            dlg.ShowDialog();
            if (dlg.DialogResult == DialogResult.Cancel)
            {
                return 0;
            }
            ListaMovCuentaInfo = dlg.MovCuentaInfoList.ToArray();
            // The host reads this many entries with getMovCuentaInfo, using positions 0 through
            // count minus 1.
            return (ListaMovCuentaInfo).Length;
        }
        /// <summary>
        /// Shows the single-payment dialog with the configured defaults; returns the movement data
        /// on OK, otherwise null.
        /// </summary>
        private MovCuentaInfo PagarContrarrecibo(Contrarrecibo c)
        {
            dlgPagoUnico dlg = new dlgPagoUnico(c);
            dlg.setDBAccess(driver);
            dlg.catPredEgreso = catPredEgreso;
            dlg.cuentaPred = CuentaBanco;
            dlg.main = this;
            dlg.ShowDialog();
            if (dlg.DialogResult == DialogResult.OK)
            {
                return dlg.movCtaInfo;
            }
            return null;
        }

        public MovCuentaInfo PagarContrarreciboPK(int Sys_PK)
        {
            // Uses a local receipt that hides the cRecibo field, so paying one receipt does not
            // change the shared receipt.
            Contrarrecibo cRecibo = (Contrarrecibo)driver.GetEntityObject("Contrarrecibo"); 
            try
            {
                if (!validarPermiso(ListaPermisos.Pagar))
                {
                    return null;
                }
                // The load result is not checked here; status is read from whatever the entity
                // holds after the call.
                driver.Manipulation.load(cRecibo, Sys_PK, loadLevel.Full);
                if (cRecibo != null)
                {
                    if (cRecibo.IStatus.ID == 99)
                    {
                        LastError = "No se pueden pagar contra recibos cancelados";
                        return null;
                    }

                    if (cRecibo.IStatus.ID == 2)
                    {
                        LastError = "Este contra recibo ya ha sido pagado";
                        return null;
                    }

                    return PagarContrarrecibo(cRecibo);
                }
            }
            catch (Exception e)
            {
                // Load errors are shown in a message box instead of being written to LastError,
                // and the method returns null.
                Error("Ocurrió un error al intentar cargar el contra recibo: " + e.Message);
            }

            return null;
        }

        public bool CancelarContrarrecibo(int InPKContrarrecibo)
        {
            try
            {
                if (!validarPermiso(ListaPermisos.Cancelar))
                {
                    return false;
                } 
                LastError = "";

                if (InPKContrarrecibo < 1)
                {
                    LastError = "Imposible cancelar el contra recibo";
                    return false;
                }

                cRecibo = (Contrarrecibo)driver.GetEntityObject("Contrarrecibo");

                // A paid receipt cannot be cancelled; the status row with ID 99 is loaded and
                // assigned, then the receipt is saved.
                if (driver.Manipulation.load(cRecibo, InPKContrarrecibo, loadLevel.Full))
                {
                    if (cRecibo.IStatus.ID == 2)
                    {
                        LastError = "No se pueden cancelar contra recibos pagados";
                        return false;
                    }

                    cStatusContrarrecibo cSCR = (cStatusContrarrecibo)driver.GetEntityObject("cStatusContrarrecibo");
                    // The status is loaded as an entity, not set by number, so the status table
                    // must contain a row with ID 99.
                    if(!driver.Manipulation.load(cSCR, "ID=99")){
                        LastError = "Error al cargar status";
                        return false;
                    }

                    cRecibo.IStatus = cSCR;
                    if (driver.Manipulation.save(cRecibo))
                    {
                        return true;
                    }
                    else
                    {
                        LastError = "Error al cancelar contra recibo";
                        return false;
                    }
                }
                else
                {
                    LastError = "Error al cargar contra recibo";
                }
                return false;
            }
            catch (Exception ex)
            {
                LastError = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Returns 2 only when the receipt has status 1 and the user agrees to pay; in every other
        /// case it returns 0, and LastError says why when the receipt is paid, cancelled or cannot
        /// be loaded.
        /// </summary>
        public int ValidaStatus(int PKContrarrecibo)
        {
            LastError = "";
            try
            {
                cRecibo = (Contrarrecibo)driver.GetEntityObject("Contrarrecibo");

                if (driver.Manipulation.load(cRecibo, PKContrarrecibo, loadLevel.Full))
                {
                    if (cRecibo.IStatus.ID == 1)
                    {
                        
                        if (MessageBox.Show("¿Desea pagar el contra recibo?", "Pagar contra recibo", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                        {
                            return 2;
                        }
                    }
                    else
                    {
                        if (cRecibo.IStatus.ID == 2)
                        {
                            LastError = "Contra recibo pagado";
                        }
                        if (cRecibo.IStatus.ID == 99)
                        {
                            LastError = "Contra recibo cancelado";
                        }
                    }
                    return 0;
                }
                else
                {
                    LastError = "No se pudo cargar el contra recibo";
                    return 0;
                }
            }
            catch (Exception ex)
            {
                LastError = ex.Message;
                return 0;
            }
        }

        //******* FUNCIONES ************
        public void SetObjects(Object oUM)
        {
            UM = oUM;
        }

        /// <summary>
        /// Reads three named settings with the same query, clearing the parameters between calls so
        /// each lookup sends only its own Name.
        /// </summary>
        private void SetDBObjects()
        {
            talnoza.Data.DataAccess.Parameters param;
            //Obtener Block Predeterminado
            param = new talnoza.Data.DataAccess.Parameters();
            param.add("Name", "CReciboBlock");
            // Convert.ToInt32 throws on values it cannot convert, such as DBNull, so a missing
            // setting can make createDriver fail.
            BlockDoc = Convert.ToInt32(driver.Query.scalar("qryGetVar", param));
            param.clear();
            //Obtener categoria predeterminada
            param.add("Name", "CReciboCategoria");
            catPredEgreso = Convert.ToInt32(driver.Query.scalar("qryGetVar", param)); ;
            param.clear();
            //Obtener Cuenta predeterminada
            param.add("Name", "CReciboCuenta");
            CuentaBanco = Convert.ToInt32(driver.Query.scalar("qryGetVar", param));  
        }

        /// <summary>
        /// Creates tables for the receipt header, detail and status entities in that order; any
        /// error is shown in a message box and is not returned.
        /// </summary>
        public void createSchema()
        {
            try
            {
               Contrarrecibo obj = (Contrarrecibo)driver.GetEntityObject("Contrarrecibo");
               driver.Struct.CreateTable(obj);

               DContrarrecibo obj2 = (DContrarrecibo)driver.GetEntityObject("DContrarrecibo");
               driver.Struct.CreateTable(obj2);

               cStatusContrarrecibo obj3 = (cStatusContrarrecibo)driver.GetEntityObject("cStatusContrarrecibo");
               driver.Struct.CreateTable(obj3);

            }
            catch (Exception ex)
            {
                Error( ex.Message ); 
            }
        }

           

        public FoliosDocumentos nuevoFolio(int inDocumento, string stSerie)
        {
          // Folio 0 means take the next number after the block's last one.
          return nuevoFolio(inDocumento, stSerie, 0);
        }

        /// <summary>
        /// Builds an unsaved folio for the active block of the given document and series; the
        /// caller must pass it to fijarFolio to store it and advance the block.
        /// </summary>
        public FoliosDocumentos nuevoFolio(int inDocumento, string stSerie, int inFolio)
        {
            LastError = "";
            FoliosDocumentos folio = (FoliosDocumentos)driver.GetEntityObject("FoliosDocumentos");
            

            BlockDocumentos objBlockDoc = (BlockDocumentos)driver.GetEntityObject("BlockDocumentos");

            // The series is quote-escaped before being put into the filter; the document number is
            // an int, so it needs no escaping.
            if (!driver.Manipulation.load(objBlockDoc, "Serie = '" + EscaparSql(stSerie) + "'" + " AND Documento = " + inDocumento + " AND Activo <>0"))
            {
                LastError = "No se pudo cargar el block de documentos: " + inDocumento + " de la serie " + stSerie + ". Asegúrese de que el block se encuentra activo.";
                folio = null;
                return null;
            }
            
            folio.Block = objBlockDoc;
            
            if (inFolio > 0)
            {
                // A requested folio is used only if no folio with that number exists yet in the
                // block.
                if (folioCorrecto(folio.Block.sys_pk, inFolio))
                {
                    folio.Folio = inFolio;
                }
                else {
                    LastError = "El folio " + inFolio + " ya existe.";
                    folio = null;
                    return null;
                }
            }
            else {
                // Example: a block whose FUltimo is 41 gives folio 42.
                folio.Folio = folio.Block.FUltimo + 1;
            }
            folio.Fecha = DateTime.Now;
            folio.Cancelado = false;

            return folio;
        }
        /// <summary>
        /// Returns true when no folio with that number exists in the block, and false when one is
        /// found.
        /// </summary>
        private bool folioCorrecto(int inPKBlock, int inValFolio)
        {
            FoliosDocumentos foliosDoc = (FoliosDocumentos)driver.GetEntityObject("FoliosDocumentos");
            bool boFolioEncontrado = false;

            if (!driver.Manipulation.load(foliosDoc, "Block= " + inPKBlock + " AND Folio = " + inValFolio))
            {
                return true;
            }
            foliosDoc = null;
            return boFolioEncontrado;
        }


        /// <summary>
        /// The load result is ignored, so if no active block matches, the value comes from the
        /// unloaded entity.
        /// </summary>
        public int ultimoFolio(int inDocumento, string stSerie)
        {
            BlockDocumentos objBlockDoc = (BlockDocumentos)driver.GetEntityObject("BlockDocumentos");
            driver.Manipulation.load(objBlockDoc, "Serie = '" + EscaparSql(stSerie) + "'" + " AND Documento = " + inDocumento + " AND Activo <>0");
            return Convert.ToInt32(objBlockDoc.FUltimo);
        }

        /// <summary>
        /// Doubles single quotes for SQL string literals; for example A'B becomes A''B. Null passes
        /// through unchanged.
        /// </summary>
        private static string EscaparSql(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        public bool fijarFolio(FoliosDocumentos f)
        {
            // Default: on a save failure, try the next folio numbers, inside a transaction.
            return fijarFolio(f, true, true);
        }
        /// <summary>
        /// Saves the folio, moving to the next number when a save fails (for example because the
        /// number is taken), then updates the block through a stored command; with boWithTrans both
        /// steps are in one transaction.
        /// </summary>
        public bool fijarFolio(FoliosDocumentos f, bool boIncrementar, bool boWithTrans)
        {
            LastError = "";
            const int inMAX_INTENTOS = 5;
            int inNumIntentos = 1;
            

            try
            {
                if (f == null)
                {
                    return false;
                }
                if (boWithTrans) driver.Manipulation.begin();
                // Trace: starting at folio 10, saves are tried for 10 through 15; if all six fail,
                // the method rolls back and returns false with f.Folio left at 16.
                while (!driver.Manipulation.save(f))
                {
                    if (!boIncrementar)
                    {
                        if (boWithTrans) driver.Manipulation.rollback();
                        return false;
                    }
                    // The folio is increased before the limit check, so on final failure f.Folio
                    // is one past the last number tried.
                    f.Folio = f.Folio + 1;
                    if (inNumIntentos > inMAX_INTENTOS)
                    {
                        if (boWithTrans) driver.Manipulation.rollback();
                        return false;
                    }
                    inNumIntentos++;

                }
                // Sends the saved folio number and the block key so the block's records match the
                // number actually used.
                talnoza.Data.DataAccess.Parameters param = new talnoza.Data.DataAccess.Parameters();
                param.add("Folio", f.Folio);
                param.add("BlockPK", f.Block.sys_pk);
                param.add("FolioF", f.Folio);
                driver.Query.execute("cmdDocFlujo_UpdateBlockDocumentos_bl", param);

                if (boWithTrans) driver.Manipulation.commit();

                return true;
            }
            catch (Exception ex)
            {
                if (boWithTrans) driver.Manipulation.rollback();
                LastError = ex.Message;
                return false;
            }            
        }

        /// <summary>
        /// Positions at or past the end give null; results exist only after a successful
        /// PagarVariosContrarrecibos.
        /// </summary>
        public MovCuentaInfo getMovCuentaInfo(int position)
        {
            if (position >= ListaMovCuentaInfo.Length)
            {
                return null;
            }
            return ListaMovCuentaInfo[position];
        }

        /// <summary>
        /// Returns true once the dialog closes, whatever the user chose; on an exception it returns
        /// false and leaves LastError unchanged.
        /// </summary>
        public bool Configurar()
        {
            try
            {
                if (!validarPermiso(ListaPermisos.Configurar))
                {
                    return false;
                } 
            
                LastError = "";
                dlgConfig dlg = new dlgConfig();
                dlg.SetObjects(this);
                dlg.ShowDialog();
                return true; 
            }
            catch (Exception ex)
            {
                
                
                return false;
            }
        }

        public void Imprimir(string text)
        {
            MessageBox.Show(text, "Contra recibo", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public void Error(string text)
        {
            MessageBox.Show(text, "Error contra recibo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Give the host read-only access to the defaults loaded by SetDBObjects.
        /// </summary>
        public int getBlock { get { return BlockDoc; } }
        public int getCategoria { get { return catPredEgreso; } }
        public int getCuenta { get { return CuentaBanco;} }
    }

    /// <summary>
    /// Data for one bank account movement, produced by the payment dialogs and passed back to the
    /// host through getMovCuentaInfo or PagarContrarreciboPK.
    /// </summary>
    public class MovCuentaInfo
    {
        public int Sys_PK;
        public int Chequera;
        public int ICategoria;
        public string Beneficiario;
        public string Referencia;
        public decimal Importe;
        public int TipoDocumentoEgreso;
        public int Proveedor;
        public DateTime Fecha;
    }


    /// <summary>
    /// Permission IDs passed to validarPermiso; they are static and writable, so a change anywhere
    /// affects every check that uses them.
    /// </summary>
    public class ListaPermisos
    {
        public static string Agregar= "MCR-00-00-001";
        public static string Editar = "MCR-00-00-002";
        public static string Cancelar = "MCR-00-00-003";
        public static string Pagar = "MCR-00-00-004";
        public static string Explorar = "MCR-00-00-005";
        public static string Configurar = "MCR-00-00-006";
        public static string MovimientoFueraDePeriodo = "FX1-72-12-000";
    }
}
