/*
 * Business rules of the document flow, built on a Driver that supplies entity creation, named
 * queries and transactional saving. A folio is first prepared in memory by nuevoFolio and then
 * written by fijarFolio, which skips numbers already used and advances the block's last folio. The
 * generating methods build a docf_Documento in memory and add lines filled from each Producto.
 * guardar then writes the folio and the document in one transaction. setObjects must run first,
 * because every path dereferences driver. Failures come back as null or false with text in
 * lastErrorDescription, while cargarStatus and cargar signal them by throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using talnoza.Applications.acFlujoDocumentos.Data;
using talnoza.Applications.acFlujoDocumentos.Data.AccessDriver;
using talnoza.Data.DataAccess;
using talnoza.Data.DataModel;

namespace blFlujoDocumentos
{
    /// <summary>
    /// Reglas de negocio del flujo de documentos: folios de los blocks, historial de cambios de
    /// status y requisiciones generadas (productos debajo del mínimo, ingredientes de recetas).
    /// Los errores se informan en lastErrorDescription.
    /// </summary>
    public class cMain
    {
        /// <summary>
        /// Overwritten by each failing call, and cleared on entry by nuevoFolio, fijarFolio,
        /// guardarHistorialStatus and the two generating methods.
        /// </summary>
        public string lastErrorDescription = "";
        public Driver driver = null;

        /// <summary>
        /// Status de una requisición nueva (docf_Status.ID)
        /// </summary>
        private const int StatusNuevo = 101;

        public void setObjects(Driver oDriver)
        {
            driver = oDriver;
        }

        public FoliosDocumentos nuevoFolio(int inDocumento, string stSerie)
        {
            // A folio number of 0 asks for the number after the block's last one.
            return nuevoFolio(inDocumento, stSerie, 0);
        }

        /// <summary>
        /// Folio del block activo del documento y la serie: el siguiente al último usado, o el dado
        /// cuando es mayor que cero y no existe aún. Se reserva hasta que fijarFolio lo guarda.
        /// </summary>
        public FoliosDocumentos nuevoFolio(int inDocumento, string stSerie, int inFolio)
        {
            lastErrorDescription = "";
            FoliosDocumentos folio = (FoliosDocumentos)driver.GetEntityObject("FoliosDocumentos");
            BlockDocumentos objBlockDoc = (BlockDocumentos)driver.GetEntityObject("BlockDocumentos");
            Parameters p = new Parameters();
            p.add("Serie", stSerie ?? "");
            p.add("Documento", inDocumento);
            // The scalar returns the key of the active block for the series and document kind; if
            // that key cannot be loaded, the method returns null with a message. nuevoFolio has no
            // try of its own, so driver exceptions reach the caller.
            if (!driver.Manipulation.load(objBlockDoc, Convert.ToInt32(driver.Query.scalar("qryDocFlujo_BlockActivo", p))))
            {
                lastErrorDescription = "No se pudo cargar el block de documentos: " + inDocumento + " de la serie " + stSerie + ". Asegúrese de que el block se encuentra activo.";
                return null;
            }
            // The block must be set before folioUsado runs, because that method reads
            // Block.sys_pk.
            folio.Block = objBlockDoc;
            if (inFolio > 0)
            {
                folio.Folio = inFolio;
                // For example, asking for 118 when folio 118 already exists in the block returns
                // null with "El folio 118 ya existe."
                if (folioUsado(folio))
                {
                    lastErrorDescription = "El folio " + inFolio + " ya existe.";
                    return null;
                }
            }
            else
                folio.Folio = (objBlockDoc.FUltimo ?? 0) + 1;
            folio.Fecha = DateTime.Now;
            folio.Cancelado = false;
            return folio;
        }

        /// <summary>
        /// Guarda el folio y actualiza el último folio del block. Con boIncrementar, un folio ya
        /// usado se recorre al siguiente libre; con boWithTrans falso la transacción es del llamador.
        /// </summary>
        public bool fijarFolio(FoliosDocumentos f, bool boIncrementar, bool boWithTrans)
        {
            lastErrorDescription = "";
            // Limits how many times fijarFolio may advance the number before it gives up.
            const int inMAX_INTENTOS = 5;
            if (f == null) return false;
            try
            {
                // guardar passes false here because it has already opened the transaction that
                // this save must join.
                if (boWithTrans) driver.Manipulation.begin();
                // For example, if 42 and 43 are used and 44 is free, the folio is saved as 44.
                // Without boIncrementar, any used number fails at once. With it, the number is
                // advanced five times at most, so the numbers from 42 to 47 are checked before the
                // method fails.
                for (int intento = 0; folioUsado(f); intento++)
                {
                    if (!boIncrementar || intento >= inMAX_INTENTOS)
                    {
                        lastErrorDescription = "El folio " + f.Folio + " ya existe.";
                        if (boWithTrans) driver.Manipulation.rollback();
                        return false;
                    }
                    f.Folio = f.Folio + 1;
                }
                // The folio is saved before the block is updated, so the block receives the final,
                // possibly advanced, number.
                if (!driver.Manipulation.save(f))
                {
                    lastErrorDescription = "Error al guardar el folio.";
                    if (boWithTrans) driver.Manipulation.rollback();
                    return false;
                }
                Parameters param = new Parameters();
                param.add("Folio", f.Folio);
                param.add("BlockPK", f.Block.sys_pk);
                param.add("FolioF", f.Folio);
                // Sends the final number twice, as Folio and FolioF, along with the block key.
                // Only a negative result counts as failure; zero affected rows is accepted.
                if (driver.Query.execute("cmdDocFlujo_UpdateBlockDocumentos_bl", param) < 0)
                {
                    lastErrorDescription = "Error al actualizar el block de documentos.";
                    if (boWithTrans) driver.Manipulation.rollback();
                    return false;
                }
                if (boWithTrans) driver.Manipulation.commit();
                return true;
            }
            catch (Exception ex)
            {
                // Rolls back only a transaction that this call opened; when boWithTrans is false,
                // the caller (guardar) decides.
                if (boWithTrans && driver.Manipulation.TransactionInProgress()) driver.Manipulation.rollback();
                lastErrorDescription = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Passes the block key, the number and the folio's own sys_pk; a count above zero means
        /// the number is taken.
        /// </summary>
        private bool folioUsado(FoliosDocumentos f)
        {
            Parameters p = new Parameters();
            p.add("Block", f.Block.sys_pk);
            p.add("Folio", f.Folio);
            p.add("PK", f.sys_pk);
            return Convert.ToInt32(driver.Query.scalar("qryDocFlujo_FolioUsado", p)) > 0;
        }

        /// <summary>
        /// Throws when the key does not load, so callers must run it inside a try; each caller
        /// shown here does.
        /// </summary>
        private T cargar<T>(string entidad, int pk) where T : Entity
        {
            T e = (T)driver.GetEntityObject(entidad);
            if (!driver.Manipulation.load(e, pk)) throw new Exception("No se encontró " + entidad + " con clave " + pk + ".");
            return e;
        }

        /// <summary>
        /// Registra en el historial el cambio de status y de destinatario de un documento.
        /// </summary>
        public bool guardarHistorialStatus(int inDocumento, int inStatusNuevo, int inUsuarioNuevo, string stNotas,
                                           int inUsuarioAnterior, int inStatusAnterior, TUser usuario)
        {
            lastErrorDescription = "";
            try
            {
                docf_HistorialStatus h = (docf_HistorialStatus)driver.GetEntityObject("docf_HistorialStatus");
                // If any of these five lookups misses, the exception is caught below and the
                // method returns false with the missing entity and key in the message.
                h.IDocumento = cargar<docf_Documento>("docf_Documento", inDocumento);
                h.IStatusnuevo = cargar<docf_Status>("docf_Status", inStatusNuevo);
                h.IUsuarionuevo = cargar<TUser>("TUser", inUsuarioNuevo);
                h.IStatusanterior = cargar<docf_Status>("docf_Status", inStatusAnterior);
                h.IUsuarioanterior = cargar<TUser>("TUser", inUsuarioAnterior);
                h.Usuario = usuario;
                h.Notas = stNotas;
                if (!driver.Manipulation.save(h, false))
                {
                    // On a failed save, the reason is read from the driver's shared access
                    // exception, not from a thrown exception.
                    lastErrorDescription = "Error al guardar el historial de status. " + driver.Access.LastException.Exception;
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                lastErrorDescription = "Error al guardar el historial de status. " + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Requisición con los productos del almacén cuya existencia está debajo del mínimo, por la
        /// cantidad que falta para el mínimo (cantidad 0) o para el máximo (cantidad 1). Sin productos
        /// debajo del mínimo devuelve null con lastErrorDescription vacío.
        /// </summary>
        public docf_Documento documento_atm_prodDebajoDelMinimo(TUser usuario, TUser destinatario, Almacen almacen, FoliosDocumentos folio,
                                                                 Divisa divisa, docf_Tipo tipo, int inStatus, int cantidad)
        {
            lastErrorDescription = "";
            try
            {
                Parameters p = new Parameters();
                p.add("PKAlmacen", almacen.sys_pk);
                DataSet ds = (DataSet)driver.Query.dataset("qryDocFlujo_ProductosDebajoMinimo", p);
                // A null dataset means the query failed, so the driver's last exception text
                // becomes the error.
                if (ds == null) throw new Exception("" + driver.Access.LastException.Exception);
                // Returns null but leaves lastErrorDescription empty, which lets callers tell
                // "nothing below the minimum" apart from a failure.
                if (ds.Tables[0].Rows.Count == 0) return null;
                docf_Documento doc = nuevoDocumento(usuario, destinatario, almacen, divisa, tipo, inStatus);
                doc.Asunto = "Productos debajo del mínimo";
                foreach (DataRow r in ds.Tables[0].Rows)
                {
                    decimal existencia = Convert.ToDecimal(r["Existencia"]);
                    // Any cantidad other than 1 uses Minimo. For example, with Existencia 3,
                    // Minimo 10 and Maximo 25, the line asks for 7 with cantidad 0 and 22 with
                    // cantidad 1; Math.Max keeps the quantity from going negative.
                    decimal tope = Convert.ToDecimal(cantidad == 1 ? r["Maximo"] : r["Minimo"]);
                    agregarLinea(doc, Convert.ToInt32(r["IProducto"]), Math.Max(tope - existencia, 0), existencia);
                }
                return guardar(doc, folio) ? doc : null;
            }
            catch (Exception ex)
            {
                // A transaction is open only if the exception arose after guardar called begin.
                if (driver.Manipulation.TransactionInProgress()) driver.Manipulation.rollback();
                lastErrorDescription = ex.Message;
                return null;
            }
        }

        /// <summary>
        /// Requisición de los ingredientes de las recetas de otra: cada ingrediente por la suma de su
        /// cantidad en la receta por la cantidad pedida de cada producto que lo usa.
        /// </summary>
        public docf_Documento generarRequisicionIngredientes(int inRequisicion, int inTipo, string stSerie, int inUsuario, int inFolio)
        {
            lastErrorDescription = "";
            try
            {
                docf_Documento origen = (docf_Documento)driver.GetEntityObject("docf_Documento");
                if (!driver.Manipulation.load(origen, inRequisicion, loadLevel.Full))
                    throw new Exception("No se pudo cargar la requisición " + inRequisicion + ".");
                Dictionary<int, decimal> ingredientes = new Dictionary<int, decimal>();
                // Detalle is filled because the requisition was loaded with loadLevel.Full.
                foreach (docf_DDocumento linea in origen.Detalle)
                {
                    Parameters p = new Parameters();
                    p.add("PKProducto", linea.IProducto.sys_pk);
                    DataSet ds = (DataSet)driver.Query.dataset("qryDocFlujo_Ingredientes", p);
                    if (ds == null) throw new Exception("" + driver.Access.LastException.Exception);
                    foreach (DataRow r in ds.Tables[0].Rows)
                    {
                        int ingrediente = Convert.ToInt32(r["IIngrediente"]);
                        // For example, a line asking for 4 of a product that uses 0.5 flour, plus
                        // a line asking for 2 of one that uses 1.5 flour, adds up to 2 + 3 = 5
                        // flour. A null line quantity counts as 0.
                        decimal c = Convert.ToDecimal(r["Cantidad"]) * (linea.Cantidad ?? 0);
                        ingredientes[ingrediente] = (ingredientes.ContainsKey(ingrediente) ? ingredientes[ingrediente] : 0) + c;
                    }
                }
                if (ingredientes.Count == 0) throw new Exception("Los productos de la requisición no tienen ingredientes.");
                // Uses the same document kind as the source requisition's block; if no folio can
                // be obtained, nuevoFolio's message is kept and the method returns null.
                FoliosDocumentos folio = nuevoFolio(origen.IFolio.Block.Documento ?? 0, stSerie, inFolio);
                if (folio == null) return null;
                docf_Documento doc = nuevoDocumento(cargar<TUser>("TUser", inUsuario), origen.IDestinatario, origen.IAlmacen, origen.IDivisa,
                                                    cargar<docf_Tipo>("docf_Tipo", inTipo), StatusNuevo);
                // For example, a source folio 120 in series A gives the subject "Ingredientes de
                // la requisición A-120".
                doc.Asunto = "Ingredientes de la requisición " + origen.IFolio.Block.Serie + "-" + origen.IFolio.Folio;
                foreach (KeyValuePair<int, decimal> i in ingredientes)
                {
                    Parameters p = new Parameters();
                    p.add("PKProducto", i.Key);
                    // A document without a warehouse looks up stock with warehouse key 0.
                    p.add("PKAlmacen", doc.IAlmacen == null ? 0 : doc.IAlmacen.sys_pk);
                    agregarLinea(doc, i.Key, i.Value, Convert.ToDecimal(driver.Query.scalar("qryDocFlujo_ExistenciaProducto", p)));
                }
                return guardar(doc, folio) ? doc : null;
            }
            catch (Exception ex)
            {
                if (driver.Manipulation.TransactionInProgress()) driver.Manipulation.rollback();
                lastErrorDescription = ex.Message;
                return null;
            }
        }

        private docf_Documento nuevoDocumento(TUser usuario, TUser destinatario, Almacen almacen, Divisa divisa, docf_Tipo tipo, int inStatus)
        {
            docf_Documento doc = (docf_Documento)driver.GetEntityObject("docf_Documento");
            doc.IUsuario = usuario;
            doc.IDestinatario = destinatario;
            doc.IAlmacen = almacen;
            doc.IDivisa = divisa;
            // Without a currency, the exchange rate is 1.
            doc.TCambio = divisa == null ? 1 : divisa.TCambio;
            doc.ITipo = tipo;
            // cargarStatus throws for an unknown status code, so the callers' catch blocks handle
            // it.
            doc.IStatus = cargarStatus(inStatus);
            doc.Producido = false;
            doc.Surtido = false;
            doc.Pedido = false;
            return doc;
        }

        /// <summary>
        /// El status de documento con el ID dado (docf_Status.ID), cargado por su clave.
        /// </summary>
        public docf_Status cargarStatus(int inStatus)
        {
            Parameters p = new Parameters();
            p.add("ID", inStatus);
            docf_Status status = (docf_Status)driver.GetEntityObject("docf_Status");
            // ID is the status code, not the row key; the scalar turns the code into sys_pk, and
            // the row is then loaded by that key.
            if (!driver.Manipulation.load(status, Convert.ToInt32(driver.Query.scalar("qryDocFlujo_UpdateStatus_subqry", p))))
                throw new Exception("No existe el status " + inStatus + ".");
            return status;
        }

        private void agregarLinea(docf_Documento doc, int inProducto, decimal cantidad, decimal existencia)
        {
            Producto producto = cargar<Producto>("Producto", inProducto);
            // NewItem builds the line from the collection, but the line is appended only by the
            // add call at the end.
            docf_DDocumento linea = (docf_DDocumento)doc.Detalle.NewItem();
            linea.IProducto = producto;
            linea.Cantidad = cantidad;
            linea.Ejercido = 0;
            // Unidad comes from the product and Factor is 1, so the quantity is in the product's
            // own unit.
            linea.Unidad = producto.Unidad;
            linea.Factor = 1;
            // A product with no last cost or price contributes 0.
            linea.Costo = producto.CostoUltimo ?? 0;
            linea.Precio = producto.Precio1 ?? 0;
            linea.Exist_Almacen = existencia;
            linea.Exist_Global = producto.Existencia ?? 0;
            doc.Detalle.add(linea);
        }

        /// <summary>
        /// Fija el folio y guarda el documento con sus líneas en una transacción.
        /// </summary>
        private bool guardar(docf_Documento doc, FoliosDocumentos folio)
        {
            // One transaction covers both the folio and the document, so a failure in either
            // leaves neither written.
            driver.Manipulation.begin();
            if (!fijarFolio(folio, true, false))
            {
                // fijarFolio has already set lastErrorDescription, so only the rollback is needed
                // here.
                driver.Manipulation.rollback();
                return false;
            }
            // Assigned after fijarFolio because that call may have advanced the folio number.
            doc.IFolio = folio;
            if (!driver.Manipulation.save(doc, false))
            {
                driver.Manipulation.rollback();
                lastErrorDescription = "Error al guardar el documento. " + driver.Access.LastException.Exception;
                return false;
            }
            driver.Manipulation.commit();
            return true;
        }
    }
}
