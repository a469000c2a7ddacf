/*
 * Entry point for the poliza module: it wraps a data access object in a Driver, creates the
 * module's tables inside one transaction, opens modal dialogs that get this instance back through
 * main or SetObjects, and looks up a linked ccontable key from a code. Call setObject first,
 * because createSchema and obtenerCuentaConocida both go through oDriver. Data methods report
 * failure by storing text in lastErrorDescription and returning false or 0. Most dialog methods
 * instead show a message box through Error. InfoProrrateo and InfoDetalleProrrateo carry prorrateo
 * data in memory, and the enums below them label its options.
 */
using System;
using System.Collections.Generic;//notacion para las listas 
using System.Windows.Forms;
using talnoza.Data.DataModel; //referencia del los datos 
using talnoza.Data.DataAccess; //acceso a los datos 
using talnoza.Application.UserIntefaces.util;
using Db = talnoza.Application.CCGestionPoliza.Data;
using edoconta = EDOConta;
using cCCGestionPoliza = talnoza.Application.UserIntefaces.uiCCgestionPoliza;

using talnoza.Data;

namespace talnoza.Application.UserIntefaces.uiCCgestionPoliza
{
    public class cMain
    {

        /// <summary>
        /// Stays null until setObject builds it; if construction throws, setObject only records a
        /// message, so lastErrorDescription is the only sign that the driver is missing.
        /// </summary>
        public Db.AccessDriver.Driver oDriver = null;
        /// <summary>
        /// Only createSchema clears this at its start; other methods overwrite it on failure and
        /// leave it untouched on success, so an older message can still be present.
        /// </summary>
        public string lastErrorDescription = "";
        public InfoProrrateo InfoPManual;
        public void setObject(talnoza.Data.DataAccess.Access acc)
        {
            try{
                oDriver = new Db.AccessDriver.Driver(acc);
            }catch( Exception  ){
                setLatsError("No se pudo crear el Driver de conexión");
            }
        }
        private void setLatsError(string Error)
        {
            lastErrorDescription = Error;
        }
        private void clearLastError()
        {
            lastErrorDescription = "";
        }

        /// <summary>
        /// Filled by createSchema from the driver's data definition and kept after the call
        /// returns.
        /// </summary>
        private  talnoza.Data.DataAccess.Definition definicion = null;
        public bool createSchema()
        {
            clearLastError();
            string error = "";
            // The transaction is opened before the try, so every table created below belongs to it
            // until commit or rollback.
            oDriver.Manipulation.begin();
            try
            {
                definicion = (talnoza.Data.DataAccess.Definition)oDriver.Access.getDataDefinition();

                // A step that returns false does not stop the following steps; the exception text
                // from Access.LastException is appended to error and creation goes on with the
                // next table.
                bool resultado;
                resultado = definicion.create_sys_catalog();
                if (!resultado)
                    error = "\r" + error + oDriver.Access.LastException.Exception.ToString();
                resultado = definicion.create_sys_session();
                if (!resultado)
                    error = "\r" + error + oDriver.Access.LastException.Exception.ToString();
                resultado = definicion.create_sys_lockinfo();
                if (!resultado)
                    error = "\r" + error + oDriver.Access.LastException.Exception.ToString();
                resultado = definicion.create_sys_tuser();
                if (!resultado)
                    error = "\r" + error + oDriver.Access.LastException.Exception.ToString();

                // The module's own tables are created from blank entity instances, which
                // CreateTable uses to describe each table, after the four system tables above.
                Db.ut_PolizaAutomaticaInfo el7 = new talnoza.Application.CCGestionPoliza.Data.ut_PolizaAutomaticaInfo();
                resultado = oDriver.Struct.CreateTable(el7);
                if (!resultado)
                    error = "\r" + error + oDriver.Access.LastException.Exception.ToString();

                Db.ut_cuentas_GrupoProducto el8 = new talnoza.Application.CCGestionPoliza.Data.ut_cuentas_GrupoProducto();
                resultado = oDriver.Struct.CreateTable(el8);
                if( !resultado )
                    error = "\r" + error + oDriver.Access.LastException.Exception.ToString();

                Db.Prorrateo el9 = new Db.Prorrateo();
                resultado = oDriver.Struct.CreateTable(el9);
                if( !resultado )
                    error = "\r" + error + oDriver.Access.LastException.Exception.ToString();

                Db.DProrrateo el10 = new Db.DProrrateo();
                resultado = oDriver.Struct.CreateTable(el10);
                if( !resultado )
                    error = "\r" + error + oDriver.Access.LastException.Exception.ToString();

                oDriver.Manipulation.commit();
                return true;
            }
            catch (Exception)
            {
                // Rolls back the transaction opened by begin, and lastErrorDescription gets
                // whatever failure text was collected before the exception, which is empty if no
                // step had returned false yet.
                oDriver.Manipulation.rollback();
                setLatsError(error);
                return false;
            }
        }
        public void DefinirPolizasConocidas(){
            // The dialog receives this instance through main, and ShowDialog blocks until the user
            // closes it.
            cCCGestionPoliza.dlgCuentasConocidas oDialog = new cCCGestionPoliza.dlgCuentasConocidas();
            oDialog.main = this;
            oDialog.ShowDialog();
        }
        public void CCPolizaIngresoVentas(){
            cCCGestionPoliza.dlgCCPIV oDlg = new cCCGestionPoliza.dlgCCPIV();
            oDlg.main = this;
            oDlg.ShowDialog();
        }
        public void AsignacionAutomaticaDeProductos(){
            // Any exception from building or showing the dialog is swallowed, with no message box
            // and no lastErrorDescription entry.
            try{

                cCCGestionPoliza.dlgGPTaza oDlg = new cCCGestionPoliza.dlgGPTaza();
                oDlg.main = this;
                oDlg.ShowDialog();
            }catch( Exception ){}
        }
        public int obtenerCuentaConocida( string Codigocuenta )
        {
            try
            {
                Db.ut_PolizaAutomaticaInfo oPAInfo = (Db.ut_PolizaAutomaticaInfo)oDriver.GetEntityObject("ut_PolizaAutomaticaInfo");
                // Single quotes in the code are doubled so they stay inside the literal, and null
                // becomes empty; for example A'1 gives the filter Codigo ='A''1'.
                oDriver.Manipulation.load(oPAInfo, "Codigo ='" + (Codigocuenta ?? "").Replace("'", "''") + "'", loadLevel.FR_COMPLETE);
                Db.ccontable oCCont = (Db.ccontable)oDriver.GetEntityObject("ccontable");
                // The relation is null when the loaded record has no related account; 0 is
                // returned as the failure value in that case and on any exception, with the reason
                // in lastErrorDescription.
                if (oPAInfo.FK_CContable != null)
                {
                    // The account is loaded again by the key taken from the relation, and its
                    // sys_pk is returned as an int.
                    int _PK = oPAInfo.FK_CContable.sys_pk;
                    oDriver.Manipulation.load(oCCont, _PK);
                    return Convert.ToInt32( oCCont.sys_pk );
                }
                else {
                    setLatsError("El código que proporcionó no cuenta con una cuenta relacionada o no existe.");
                    return 0;
                }

            }
            catch (Exception exc)
            {
                setLatsError(exc.Message);
                return 0;
            }
        }

        public bool ConfigurarProrrateoCCDepartamental()
        {
            try { 
                cCCGestionPoliza.dlgConfigProrrateoCCDep oDialog = new cCCGestionPoliza.dlgConfigProrrateoCCDep();
                // No existing Prorrateo is passed here, unlike EditarConfiguracionProrrateo; the
                // result is true only when the dialog ends with OK.
                oDialog.SetObjects(this, null);
                oDialog.ShowDialog();
                if (oDialog.DialogResult == DialogResult.OK)
                {
                    oDialog.Close();
                    oDialog = null;
                    return true;
                }
                else
                {
                    oDialog.Close();
                    oDialog = null;
                    return false;
                }
            }
            catch (Exception ex) { Error(ex.Message); return false; }
        }

        public void Imprimir(string message)
        {
            MessageBox.Show(message, "Prorrateo", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public void Error(string message)
        {
            MessageBox.Show(message, "Error en Prorrateo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// Returns the dialog's Poliza only when the user accepts with OK, and null for any other
        /// way of closing.
        /// </summary>
        public edoconta.CPoliza oProrrateoEnPolizaManual(edoconta.CPoliza Poliza)
        {
            edoconta.CPoliza retPoliza = null;
            cCCGestionPoliza.dlgProrrateoPolizaManual oDialog = new cCCGestionPoliza.dlgProrrateoPolizaManual();

            oDialog.setObjects(this);
            
            oDialog.setPoliza(Poliza);
            oDialog.ShowDialog();
            if (oDialog.DialogResult == DialogResult.OK)
            {
                retPoliza = oDialog.Poliza;
                oDialog.Dispose();
            }
            return retPoliza;
        }
        public bool EditarConfiguracionProrrateo(int PK)
        {
            try
            {
                // A key of zero or less counts as no selection, so the user gets an information
                // box rather than an error box.
                if (PK > 0)
                {
                    Db.Prorrateo oProrrateo = (Db.Prorrateo)oDriver.GetEntityObject("Prorrateo");
                    // If the configuration cannot be loaded, the user sees an error box and no
                    // dialog opens.
                    if (!oDriver.Manipulation.load(oProrrateo, PK , loadLevel.FR_FILLCOLLECTION))
                    {
                        Error("No se pudo cargar la configuración del prorrateo.");
                        return false;
                    }
                    cCCGestionPoliza.dlgConfigProrrateoCCDep oDialog = new cCCGestionPoliza.dlgConfigProrrateoCCDep();
                    oDialog.SetObjects(this, oProrrateo);
                    oDialog.ShowDialog();
                    if (oDialog.DialogResult == DialogResult.OK)
                    {
                        oDialog.Close();
                        oDialog = null;
                        return true;
                    }
                    else
                    {
                        oDialog.Close();
                        oDialog = null;
                        return false;
                    }

                }
                else
                {
                    Imprimir("Seleccione una configuración válida");
                    return false;
                }
            }
            catch( Exception ex)
            {
                Error(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Returns true whenever the dialog opens and closes, whatever result it ends with; false
        /// comes only from an exception.
        /// </summary>
        public bool MostrarListaConfigProrrateo()
        {
            try
            {
                cCCGestionPoliza.dlgConfiguraciones oDialog = new cCCGestionPoliza.dlgConfiguraciones();
                oDialog.SetObjects(this);
                oDialog.ShowDialog();
                oDialog.Close();
                oDialog = null;
                return true;
            }
            catch (Exception ex){
                Error(ex.Message);
                return false;
            }
        }
    }
    public class InfoProrrateo
    {
        /// <summary>
        /// This count is kept apart from Detalle, which is null until some caller assigns a list.
        /// </summary>
        public int CantidadDetalle = 0;
        public eOrigenMonto OrigenMonto;
        public eAplicarAl AplicarAl;
        public int Cuenta;
        public decimal monto;
        public List<InfoDetalleProrrateo> Detalle;
    }
    public class InfoDetalleProrrateo
    {
        public int Cuenta;
	public decimal Importe;
    }
    
    /// <summary>
    /// Values are set explicitly, so each member keeps its number even if members are reordered.
    /// </summary>
    public enum eOrigenMonto
    {
        SumaDebe = 0,SumaHaber = 1,DebeCta = 2,HaberCta = 3
    }
    public enum eAplicarAl
    {
        Debe = 0, Haber = 1
    }

    public enum eTipoOrigen
    {
        /// <summary>
        /// Numbering starts at 1, so the default value 0 of this enum is not one of its named
        /// members.
        /// </summary>
        Porcentaje = 1, SaldoAcumulado = 2, SaldoPeriodoAnterior = 3
    }
}
