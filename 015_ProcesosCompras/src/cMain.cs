/*
 * Turns an authorized purchase requisition into purchase orders, one per supplier, from the
 * quantity, unit, supplier and price choices a user makes in a cost-comparison dialog. setObjects
 * must run first, because every other method reaches the database through the driver it stores;
 * setCOMobjects then loads the current user through that driver. compararCostos checks the
 * requisition, shows the dialog, and builds each order with its detail lines, taxes and unit
 * factors. It then saves each order with a log record and calls _actualizarCompra to store the due
 * date worked out from the supplier's delivery days. Failure paths return false and leave their
 * reason in lastErrorDescription.
 */
using System;
using System.Data;
using System.Windows.Forms;

using talnoza.Data;
using talnoza.Data.DataAccess;
using talnoza.Data.DataModel;
using talnoza.Applications.acFlujoDocumentos.Data;
using talnoza.Applications.acFlujoDocumentos.Data.AccessDriver;

using geLBN;
using System.Collections.Generic;

namespace ProcesosCompras
{
    /// <summary>
    /// Holds one driver, one user and the last error text across calls; compararCostos and
    /// _actualizarCompra catch their own exceptions and report them through lastErrorDescription
    /// instead of throwing.
    /// </summary>
    public class cMain
    {
        /// <summary>
        /// Reset to empty at the start of setCOMobjects and compararCostos, so after a false return
        /// it describes only the latest failure.
        /// </summary>
        public string lastErrorDescription = "";
        public int cDocumento_IDDoc = 70;

        /// <summary>
        /// Standard .NET custom numeric format: 1234.5 becomes "$ 1,234.50", but because '#'
        /// suppresses a lone zero, 0.5 becomes "$ .50".
        /// </summary>
        public string defaultCurrencyFormat = "$ #,#.00";
        /// <summary>
        /// Same rules with three decimals: 1234.5 becomes "1,234.500".
        /// </summary>
        public string defaultAmountFormat = "#,#.000";

        //------------------------------------
        //        Flujo de documentos
        //------------------------------------
        public Driver driver = null;	
        /// <summary>
        /// Filled by setCOMobjects; compararCostos takes its user as an argument instead and does
        /// not read this field.
        /// </summary>
        public TUser user = null;
        /// <summary>
        /// Typed as Object and read through dynamic, so CurrentUser.Sys_PK is bound only at run
        /// time; a missing member throws there instead of failing to compile.
        /// </summary>
        private Object UM = null;
        public void setObjects(Driver oDriver)
        {
            this.driver = oDriver;           
        }//end setObjects
        
        /// <summary>
        /// Needs setObjects to have run first, since a null driver makes GetEntityObject throw.
        /// Returns true only when the user whose key comes from the passed object's CurrentUser
        /// loads.
        /// </summary>
        public bool setCOMobjects(Object oUserMan)
        {
            this.clearLastError();

            this.UM = oUserMan;

            //	For obtain a User entity instance
            this.user = (TUser)this.driver.GetEntityObject("TUser");
	
            //  For load the current User
            if( this.driver.Manipulation.load(this.user,((dynamic)this.UM).CurrentUser.Sys_PK) )
            {
                return true;
            }
            else
            {
                this.setLastError("Error al asignar usuario.");
                return false;
            }
        }//end setCOMobjects



        //  Función para cambiar los impuestos
        public bool TImpuesto = false;

        //  Libreria de funciones
        private geLBN.lbnFunctions lbn;

        private void setLastError(string er)
        {
            this.lastErrorDescription = er;
        }

        private void clearLastError()
        { 
            this.lastErrorDescription = "";
        }//end clearLastError


        

        //  Función para comparar requisicion con compras existentes
        public bool compararCostos(int PKRequisicion, TUser oTUser = null)
        {
            // A new helper is created on each call and supplies each order's Referencia; it is
            // released only on the success path.
            this.lbn = new lbnFunctions();
            try
            {
                this.clearLastError();
                dlgCompararCostos frmDialog = new dlgCompararCostos();

                string stUserName = "";

                // The dialog receives this object and the requisition key before it is shown;
                // after OK, its lst, fecha and porcImpuesto are read below.
                frmDialog.main = this;
                frmDialog.inpkDocumento = PKRequisicion;

                //********** Objetos y variables necesarios **************
                docf_Documento Documento = (docf_Documento)driver.GetEntityObject("docf_Documento");
                // Loaded at full level because its IStatus, TCambio, IAlmacen and IDivisa feed
                // every order built below.
                if (!driver.Manipulation.load(Documento, PKRequisicion, loadLevel.Full))
                {
                    this.setLastError("No se pudo obtener la requisición");
                    return false;
                }
                docf_Status oStatus = (docf_Status)driver.GetEntityObject("docf_Status");
                if (!driver.Manipulation.load(oStatus, Documento.IStatus.sys_pk))
                {
                    this.setLastError("No se pudo obtener el status de la requisición");
                    return false;
                }
                // Only a status whose ID is 102 passes; any other status stops the process with
                // the authorized-status message.
                if (oStatus.ID != 102)
                {
                    this.setLastError("El documento debe tener status Autorizado. Imposible proceder.");
                    return false;
                }

                // Cancelling the dialog returns false without setting an error, so the caller then
                // sees an empty lastErrorDescription.
                if (frmDialog.ShowDialog() == DialogResult.OK)
                {
                    //** Variables necesarias
                    Compra oCompra;
                    // One detail entity is reused: each row reloads it by requisition and product
                    // only to copy its Unidad into the order line.
                    docf_DDocumento dDocumento = (docf_DDocumento)driver.GetEntityObject("docf_DDocumento");
                    DCompra dCompra;

                    //** Proveedores distintos
                    List<string> lstMeh = new List<string>();

                    // Each lst row is a string array read as [0] product key, [1] quantity, [2]
                    // unit name, [3] supplier key, [4] price. This loop keeps each supplier key
                    // once, in first-seen order, so rows with suppliers 7, 3, 7 give [7, 3] and
                    // two orders.
                    foreach (string[] iVal in frmDialog.lst)
                    {
                        if (lstMeh.Count >= 1)
                        {
                            bool bEx = false;
                            foreach (string iValex in lstMeh)
                            {
                                if (iValex == iVal[3])
                                {
                                    bEx = true;
                                }
                            }
                        
                            if (bEx == false)
                            {
                                lstMeh.Add(iVal[3]);
                            }
                        }
                        else
                        {
                            lstMeh.Add(iVal[3]);
                        }
                    }

                    //**** Acumulacion de importes
                    decimal Acumulado1 = 0;
                    decimal Acumulado2 = 0;
                    decimal Acumulado3 = 0;
                    decimal Acumulado4 = 0;
                    decimal Acumulado5 = 0;

                    // Acumulado1 to Acumulado5 are per-order totals of taxes 1 to 4 and of
                    // quantity times price for this supplier's rows; they are reset at the end of
                    // each pass.
                    foreach (string iMeh in lstMeh)
                    {
                        //** Creaando compra
                        oCompra = (Compra)driver.GetEntityObject("Compra");
                        oCompra.Documento = 2;
                        // The field is added at run time only when the entity lacks it; the check
                        // keeps a second pass from adding it again.
                        if (!oCompra.FieldExists("uf_folio"))
                        {
                            oCompra.addField(fieldTypes.Integer, "uf_folio", false, false);
                        }
                        oCompra.FormaPago = 0;
                        oCompra.Descuento1 = 0;
                        oCompra.Descuento2 = 0;
                        oCompra.Fecha = frmDialog.fecha;
                        oCompra.FEmbarque = frmDialog.fecha;
                        oCompra.FEntrega = frmDialog.fecha;
                        oCompra.FLiquidacion = frmDialog.fecha;
                        oCompra.FUltimoPago = frmDialog.fecha;
                        Parameters parm2 = new Parameters();
                        DataSet oData = new DataSet();
                        oCompra.Referencia = lbn.ReferenciaAleatoria();
                        oCompra.StatusAdministrativo = 2;
                        oCompra.StatusEntrega = 1;
                        oCompra.StatusFacturacion = 0;
                        oCompra.StatusFinanciero = 0;
                        oCompra.TipoCambio = Documento.TCambio;
                        oCompra.IAlmacen = Documento.IAlmacen;
                        oCompra.IDivisa = Documento.IDivisa;
                        oCompra.Descuento1 = 0;
                        oCompra.Descuento2 = 0;
                        oCompra.Directos = 0;
                        oCompra.Indirectos = 0;
                        oCompra.Auditado = false;
                        oCompra.Contabilizado = false;
                        oCompra.uf_IAduana = 0;
                        if (!oCompra.FieldExists("sys_DTExported"))
                        {
                            oCompra.addField(fieldTypes.Datetime, "sys_DTExported", false, false);
                        }
                        ((datetimeField)oCompra["sys_DTExported"]).value = DateTime.Now;

                        Proveedor oProveedor = (Proveedor)driver.GetEntityObject("Proveedor");
                        // The supplier key arrives as dialog text; a non-numeric key makes
                        // Convert.ToInt32 throw into the catch block below.
                        if (!driver.Manipulation.load(oProveedor, Convert.ToInt32(iMeh)))
                        {
                            this.setLastError("No se pudo encontrar el proveedor");
                            driver.Manipulation.rollback();
                            return false;
                        }
                        oCompra.IProveedor = (Proveedor)oProveedor;

                        parm2.add("PKProveedor", oProveedor.sys_pk);
                        // DiasEntrega is read from the first row of this query's first table, so
                        // an empty result throws into the catch block.
                        oData = (DataSet)driver.Query.dataset("qry_DiasEntregaProveedor", parm2);

                        oCompra.Vencimiento = frmDialog.fecha;
                        // Delivery date = dialog date plus the supplier's delivery days; a value
                        // of 5 gives a date five days after fecha. Vencimiento is only borrowed
                        // here to obtain a DateTime and is cleared next; the computed date is
                        // written later by _actualizarCompra.
                        DateTime dFechaEntrega = (((DateTime)oCompra.Vencimiento).AddDays(Convert.ToDouble(oData.Tables[0].Rows[0]["DiasEntrega"])));

                        oCompra.Vencimiento = null;
                        parm2.clear();
                        foreach (string[] iResult in frmDialog.lst)
                        {
                            if (iResult[3] == iMeh)
                            {
                                // The filter string pairs the requisition key with this row's
                                // product key, so only that product's requisition line loads.
                                if (!driver.Manipulation.load(dDocumento, "Idocumento=" + Documento.sys_pk + " and iproducto=" + Convert.ToInt32(iResult[0])))
                                {
                                    this.setLastError("No se pudo encontrar los detalles de la requisición");
                                    driver.Manipulation.rollback();
                                    return false;
                                }

                                dCompra = (DCompra)oCompra.Detalle.NewItem();
                                dCompra.Cantidad = Convert.ToDecimal(iResult[1]);
                                dCompra.XFacturar = dCompra.Cantidad;
                                dCompra.Status = 1;
                                dCompra.TipoCambio = Documento.TCambio;
                                dCompra.Unidad = dDocumento.Unidad;

                                // An empty price cell becomes 0.00 instead of failing the
                                // conversion.
                                dCompra.Precio = (iResult[4] != "") ? Convert.ToDecimal(iResult[4]) : 0.00M;

                                Producto oProducto = (Producto)driver.GetEntityObject("Producto");
                                if (!driver.Manipulation.load(oProducto, Convert.ToInt32(iResult[0])))
                                {
                                    this.setLastError("No se encontro el producto");
                                    driver.Manipulation.rollback();
                                    return false;
                                }
                                dCompra.IProducto = oProducto;

                                decimal? dCant = dCompra.Cantidad;
                                decimal? dPrec = dCompra.Precio;
                                // Lifted nullable arithmetic: if quantity or price were null, the
                                // total and every tax derived from it would be null too.
                                decimal? dTotal = dCant * dPrec;

                                // Turns the percentage strings returned by porcImpuesto into
                                // fractions.
                                decimal dConstanteImpuesto = Convert.ToDecimal(0.01);
                                string[] impuestos;

                                impuestos = frmDialog.porcImpuesto(TImpuesto, oProducto.sys_pk);

                                dCompra.Impuesto1 = Convert.ToDecimal(impuestos[0]) * dTotal * dConstanteImpuesto;
                                dCompra.Impuesto2 = Convert.ToDecimal(impuestos[1]) * dTotal * dConstanteImpuesto;
                                // Taxes 3 and 4 are charged on the total plus taxes 1 and 2. For
                                // example, quantity 2 at price 50 gives total 100; with rates 16,
                                // 0, 5, 0, Impuesto1 = 16, Impuesto2 = 0, Impuesto3 = (100 + 16 +
                                // 0) * 5 * 0.01 = 5.8 and Impuesto4 = 0.
                                dCompra.Impuesto3 = (dTotal + dCompra.Impuesto1 + dCompra.Impuesto2) * Convert.ToDecimal(impuestos[2]) * dConstanteImpuesto;
                                dCompra.Impuesto4 = (dTotal + dCompra.Impuesto1 + dCompra.Impuesto2) * Convert.ToDecimal(impuestos[3]) * dConstanteImpuesto;

                                if (!((Entity)dCompra).FieldExists("sys_DTExported"))
                                {
                                    ((Entity)dCompra).addField(fieldTypes.Datetime, "sys_DTExported", false, false);
                                }
                                ((datetimeField)((Entity)dCompra)["sys_DTExported"]).value = DateTime.Now;

                                Parameters parameters = new Parameters();
                                parameters.add("PKProducto", oProducto.sys_pk);

                                // cmbUnidad returns the product's base unit and up to four
                                // alternate units, UnidadB to UnidadE, each with its factor; only
                                // the first row is used.
                                DataSet dataSet = (DataSet)this.driver.Query.dataset("cmbUnidad", parameters);

                                // The chosen unit name is matched to the base unit (factor 1) or
                                // to one of the alternates. If no name matches, Factor keeps
                                // whatever value the new item started with.
                                if (iResult[2] == dataSet.Tables[0].Rows[0]["Unidad"].ToString())
                                {
                                    dCompra.Factor = Convert.ToDecimal(1);
                                }
                                else if (iResult[2] == dataSet.Tables[0].Rows[0]["UnidadB"].ToString())
                                {
                                    dCompra.Factor = Convert.ToDecimal(dataSet.Tables[0].Rows[0]["factorB"]);
                                }
                                else if (iResult[2] == dataSet.Tables[0].Rows[0]["UnidadC"].ToString())
                                {
                                    dCompra.Factor = Convert.ToDecimal(dataSet.Tables[0].Rows[0]["factorC"]);
                                }
                                else if (iResult[2] == dataSet.Tables[0].Rows[0]["UnidadD"].ToString())
                                {
                                    dCompra.Factor = Convert.ToDecimal(dataSet.Tables[0].Rows[0]["factorD"]);
                                }
                                else if (iResult[2] == dataSet.Tables[0].Rows[0]["UnidadE"].ToString())
                                {
                                    dCompra.Factor = Convert.ToDecimal(dataSet.Tables[0].Rows[0]["factorE"]);
                                }

                                // Convert.ToDecimal turns a null nullable into 0, so a null tax
                                // adds nothing to the order totals.
                                Acumulado1 += Convert.ToDecimal(dCompra.Impuesto1);
                                Acumulado2 += Convert.ToDecimal(dCompra.Impuesto2);
                                Acumulado3 += Convert.ToDecimal(dCompra.Impuesto3);
                                Acumulado4 += Convert.ToDecimal(dCompra.Impuesto4);
                                Acumulado5 += Convert.ToDecimal(dCompra.Cantidad * dCompra.Precio);
                                dCompra.Descuento1 = 0;
                                dCompra.Descuento2 = 0;

                                // With Descuento1 set to 0, this equals the unit price: (100 - 0)
                                // / 2 = 50.
                                dCompra.CostoTotal = (dTotal - dCompra.Descuento1) / dCompra.Cantidad;

                                // The line is linked to its order and also added to the order's
                                // detail collection, so both sides of the relation are set before
                                // the save.
                                dCompra.FK_Compra_Detalle = oCompra;
                                oCompra.Detalle.add(dCompra);
                                // Cleared so that the next matching row starts from a fresh
                                // NewItem.
                                dCompra = null;
                            }
                        }

                        // The order's header taxes and subtotal are the sums of this supplier's
                        // lines only.
                        oCompra.Impuesto1 = Acumulado1;
                        oCompra.Impuesto2 = Acumulado2;
                        oCompra.Impuesto3 = Acumulado3;
                        oCompra.Impuesto4 = Acumulado4;
                        oCompra.Subtotal = Acumulado5;

                        // The transaction opens only after the order is fully built in memory; the
                        // single commit runs after every supplier's order, log record and due date
                        // have been saved.
                        driver.Manipulation.begin();
                        // Guardamos la compra
                        if (!driver.Manipulation.save(oCompra))
                        {
                            this.setLastError("Error al guardar compra. " + driver.Access.LastException.Exception.ToString());
                            driver.Manipulation.rollback();
                            oCompra = null;

                            return false;
                        }

                        //** Guardamos la bitacora de la compra
                        docf_bitcompra oBitCompra = (docf_bitcompra)driver.GetEntityObject("docf_bitcompra");
                        oBitCompra.ICompra = oCompra;
                        oBitCompra.IDocumento = Documento;
                        // The log record ties the saved order back to the requisition it came
                        // from.
                        if (!driver.Manipulation.save(oBitCompra, false))
                        {
                            this.setLastError("Error al actualizar bitácora de compra." + driver.Access.LastException.Exception.ToString());
                            driver.Manipulation.rollback();
                            oCompra = null;
                            oBitCompra = null;

                            return false;
                        }
                        oBitCompra = null;

                        // Without a user argument, the update receives an empty user name.
                        if (oTUser != null)
                        {
                            stUserName = oTUser.UserName;
                        }

                        // The order's sys_pk is read only after the save, and the due-date update
                        // uses that key to find the order.
                        if( !this._actualizarCompra( ((Entity)oCompra).sys_pk, stUserName, dFechaEntrega))
                        {
                            driver.Manipulation.rollback();
                            oCompra = null;

                            return false;
                        }

                        // Totals and query parameters are reset so the next supplier's order
                        // starts from zero.
                        Acumulado1 = 0;
                        Acumulado2 = 0;
                        Acumulado3 = 0;
                        Acumulado4 = 0;
                        Acumulado5 = 0;
                        parm2.clear();
                    }

                    // A single commit for all the orders created from the requisition.
                    driver.Manipulation.commit();
                    frmDialog = null;
                    this.lbn = null;
                    return true;
                }
                frmDialog = null;
                return false;
            }
            catch (Exception ex)
            {
                // An unexpected exception undoes the orders already built in the open transaction.
                if (driver.Manipulation.TransactionInProgress()) driver.Manipulation.rollback();
                this.setLastError(ex.ToString());
                return false;
            }
        }//end compararCostos
        /// <summary>
        /// Runs PCUpdateFVencCompra with the order key, the delivery-based due date and the user
        /// name. It returns true only when at least one row changes, and writes
        /// lastErrorDescription directly on either failure path.
        /// </summary>
        private bool _actualizarCompra(int CompraSysPK, string stUserName, DateTime FechaVencimiento)
        {
            Parameters parameters = new Parameters();
            int iRecordsAffected = 0;

            try
            {
                parameters.add("CompraSysPK", CompraSysPK);
                parameters.add("FechaVenc", FechaVencimiento);
                parameters.add("UserName", stUserName);

                iRecordsAffected = driver.Query.execute("PCUpdateFVencCompra", parameters);

                // Zero affected rows is reported as the order not being found, naming its key in
                // the message.
                if (!(iRecordsAffected > 0))
                {
                    this.lastErrorDescription = "No se pudo actualizar la fecha de vencimiento, compra " + CompraSysPK + " no encontrada.";
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is kept here, whereas compararCostos stores the full
                // exception text.
                this.lastErrorDescription = ex.Message;
                return false;
            }

            return true;
        }
    }// end class
}
