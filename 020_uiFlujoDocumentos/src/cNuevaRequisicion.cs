using System;
using System.Collections.Generic;
using talnoza.Applications.acFlujoDocumentos.Data;
using talnoza.Data.DataModel;

namespace uiFlujoDocumentos
{
    /// <summary>
    /// Crea una requisición nueva (status Nuevo, folio automático del block de la serie) con el
    /// encabezado de un documento dado y las líneas indicadas; la usan los diálogos que generan
    /// requisiciones a partir de otras o de pedidos.
    /// </summary>
    internal static class cNuevaRequisicion
    {
        public static docf_Documento crear(cMain main, docf_Documento encabezado, docf_Tipo tipo, string serie, string asunto, IDictionary<int, decimal> lineas)
        {
            docf_Documento doc = (docf_Documento)main.driver.GetEntityObject("docf_Documento");
            doc.IUsuario = main.user;
            doc.IDestinatario = encabezado.IDestinatario ?? main.user;
            doc.IAlmacen = encabezado.IAlmacen;
            doc.IAlmacen_Destino = encabezado.IAlmacen_Destino;
            doc.IDivisa = encabezado.IDivisa;
            doc.TCambio = encabezado.TCambio ?? 1;
            doc.ITipo = tipo;
            doc.Asunto = asunto;
            doc.Producido = false;
            doc.Surtido = false;
            doc.Pedido = false;
            doc.IStatus = main.blFlujoDoc.cargarStatus((int)cMain.StatusRequisicion.Nuevo);
            foreach (KeyValuePair<int, decimal> l in lineas)
            {
                if (l.Value <= 0) continue;
                Producto producto = (Producto)main.driver.GetEntityObject("Producto");
                if (!main.driver.Manipulation.load(producto, l.Key)) throw new Exception("No existe el producto " + l.Key + ".");
                docf_DDocumento linea = (docf_DDocumento)doc.Detalle.NewItem();
                linea.IProducto = producto;
                linea.Cantidad = l.Value;
                linea.Ejercido = 0;
                linea.Unidad = producto.Unidad;
                linea.Factor = 1;
                linea.Costo = producto.CostoUltimo ?? 0;
                linea.Precio = producto.Precio1 ?? 0;
                linea.Exist_Almacen = doc.IAlmacen == null ? 0 : main.existenciaAlmacen(producto.sys_pk, doc.IAlmacen.sys_pk);
                linea.Exist_Global = producto.Existencia ?? 0;
                doc.Detalle.add(linea);
            }
            if (doc.Detalle.count == 0) throw new Exception("No hay productos para la requisición.");
            FoliosDocumentos folio = main.blFlujoDoc.nuevoFolio(main.cDocumento_IDDoc, serie);
            if (folio == null) throw new Exception(main.blFlujoDoc.lastErrorDescription);
            main.driver.Manipulation.begin();
            try
            {
                if (!main.blFlujoDoc.fijarFolio(folio, true, false)) throw new Exception("Error al guardar el folio. " + main.blFlujoDoc.lastErrorDescription);
                doc.IFolio = folio;
                if (!main.driver.Manipulation.save(doc, false)) throw new Exception("Error al guardar la requisición. " + main.driver.Access.LastException.Exception);
                main.driver.Manipulation.commit();
            }
            catch (Exception)
            {
                main.driver.Manipulation.rollback();
                throw;
            }
            return doc;
        }

        /// <summary>
        /// Carga un documento con sus líneas y los productos de éstas.
        /// </summary>
        public static docf_Documento cargar(cMain main, int pkDocumento)
        {
            docf_Documento doc = (docf_Documento)main.driver.GetEntityObject("docf_Documento");
            if (!main.driver.Manipulation.load(doc, pkDocumento, loadLevel.Full)) throw new Exception("No se pudo cargar el documento " + pkDocumento + ".");
            return doc;
        }
    }
}
