/*
 * Sells prepaid airtime top-ups through two SOAP services: one proxy handles Telcel products and
 * the other handles every other carrier. cMain first logs to a file through the Debug trace
 * listeners. ObtenerSKU merges both services' product lists into one DataSet. Comprar sends a
 * purchase to whichever service matches the product description. When that service answers "in
 * process", the caller keeps calling isTransactionCompleted until it returns true or 60 seconds
 * pass. Each operation clears the shared "last" result fields and the TAE_Transaction record.
 * Callers then read them through the ultimo* properties and Transaction.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Data;

namespace BelvaVo.pos.sa.EM
{
    /// <summary>
    /// Keeps the outcome of only the most recent operation, so read the ultimo* properties before
    /// the next call overwrites or clears them.
    /// </summary>
    public class cMain
    {
        /// <summary>
        /// These Last* strings are read through the ultimo* properties. clearLastDescriptions
        /// resets them to empty at the start of ObtenerSKU and Comprar.
        /// </summary>
        private string LastErrorDescription = "";
        private string LastFolio = "";
        private string LastAutorizacion = "";
        private string LastMensaje = "";
        /// <summary>
        /// Set by Comprar and not cleared by clearLastDescriptions. The OK branches of Comprar and
        /// isTransactionCompleted read its info into LastMensaje.
        /// </summary>
        private Producto LastProducto;
        /// <summary>
        /// Proxy for every product whose description does not contain "telcel". It is called with
        /// the POSID/POSPWD credentials.
        /// </summary>
        private WebReferenceRecargAqui.transact WebServiceTAE = new WebReferenceRecargAqui.transact();
        /// <summary>
        /// Proxy for Telcel products. It is called with the separate POSID_T/POSPWD_T credentials.
        /// </summary>
        private WebReferenceTelcel.transact WebServiceTAE_Telcel = new WebReferenceTelcel.transact();
        public UserData UData;
        /// <summary>
        /// Null until the first ObtenerSKU or Comprar call. It carries the request ID, provider,
        /// start time and the Error/PendingTransaction flags that isTransactionCompleted reads and
        /// updates.
        /// </summary>
        private TAE_Transaction p_Transaction;


        public string ultimoError { get { return LastErrorDescription; } }
        public string ultimoMensaje { get { return LastMensaje; } }
        public string ultimoFolio { get { return LastFolio; } }
        public string ultimoNumAutorizacion { get { return LastAutorizacion; } }
        public Producto ultimoProducto { get { return LastProducto; } }
        /// <summary>
        /// After Comprar or isTransactionCompleted, callers inspect Error and PendingTransaction
        /// here to tell success, failure and still-pending apart.
        /// </summary>
        public TAE_Transaction Transaction { get { return p_Transaction; } }

        /// <summary>
        /// Sets up logging first, then overrides the service URLs only when UserData supplies both.
        /// Otherwise the proxies keep their configured defaults.
        /// </summary>
        public cMain(UserData UD)
        {
            UData = UD;
            // The log goes to RecargasTAE.log in the user's Personal (Documents) folder.
            string fileName = System.IO.Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.Personal), "RecargasTAE.log");
            // Debug.Listeners is process-wide, so each cMain constructed adds one more listener
            // writing to this file. Debug calls only run in builds where DEBUG is defined.
            Debug.Listeners.Add(new System.Diagnostics.TextWriterTraceListener(fileName));
            Debug.AutoFlush = true;
            // Unindent then Indent puts the start-up line at the outer level and every later line
            // one level in.
            Debug.Unindent();
            Debug.WriteLine("Iniciando cMain");
            Debug.Indent();
            // Si se cuentan con las URLs de los web services, entonces se asignan, de otra manera, se tomarán las que están configuradas en el config de este ensamblado
            if (!string.IsNullOrEmpty(UD.urlWSPT) && !string.IsNullOrEmpty(UD.urlWSRA))
            {
                // A failure while setting the URLs is only logged, and construction continues with
                // whatever URLs the proxies already had.
                try
                {
                    WebServiceTAE.Url = UD.urlWSRA;
                    WebServiceTAE_Telcel.Url = UD.urlWSPT;
                }
                catch (Exception ex)
                {
                    Debug.WriteLine("ERROR: " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + ex.Message);
                }
            }
        }

        // Constructor recibiendo la URL de los web services
        public cMain(UserData UData, string UrlOtrosCarriers, string UrlTelcel): this(UData)
        {

            // Runs after the chained constructor, so these arguments replace any URLs taken from
            // UserData. They are assigned with no emptiness check and outside any try.
            WebServiceTAE.Url = UrlOtrosCarriers;
            WebServiceTAE_Telcel.Url = UrlTelcel;
        }

        /// <summary>
        /// Returns one DataSet with the non-Telcel SKUs from the first service plus the Telcel SKUs
        /// from the second, or null with LastErrorDescription set if either call, parse or check
        /// fails.
        /// </summary>
        public DataSet ObtenerSKU()
        {
            // Also replaces p_Transaction, so calling this between Comprar and polling discards
            // the transaction being tracked.
            clearLastDescriptions();
            DataSet d = null;
            DataSet d1 = null;
            try
            {
                Debug.WriteLine("INFO: " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + " Iniciando consulta al WebService 1 (General)");
                string s = WebServiceTAE.GetSkuList(UData.POSID, UData.POSPWD);
                Debug.WriteLine("INFO: " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + " Finalizando consulta al WebService 1 (General)");
                Debug.WriteLine("INFO: " + s);
                DataSet ds = new DataSet();
                // Kept outside the try so the second block can merge the Telcel rows into this
                // first DataSet.
                d1 = ds;
                StringReader sr = new StringReader(s);
                // ReadXml infers the tables from the returned XML. A response with no elements
                // yields zero tables, which the next check turns into a null result.
                ds.ReadXml(sr);
                if (ds.Tables.Count < 1)
                {
                    Debug.Write("ERROR: " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + " El WebService 1 (General) no devolvió datos: ");
                    LastErrorDescription = "No se obtuvo ningún SKU";
                    Debug.WriteLine(LastErrorDescription);
                    return null;
                }
                // LIKE here ignores case by default, so both "Telcel 100" and "TELCEL 100" are
                // dropped from this list. Only the second service's Telcel rows survive in the
                // final result.
                DataRow[] rows = ds.Tables[0].Select("NAME LIKE '%telcel%'");
                // Select returns a separate array, so removing rows from the table inside this
                // loop does not disturb the iteration.
                foreach (DataRow row in rows)
                {
                    ds.Tables[0].Rows.Remove(row);
                }
            }
            catch (Exception ex)
            {
                LastErrorDescription = "Ocurrió un error: " + ex.Message;
                Debug.WriteLine("ERROR: " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + " " + LastErrorDescription);
                return null;
            }
            try
            {
                Debug.WriteLine("INFO: " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + " Iniciando consulta al WebService 2 (Telcel)");
                // Uses the Telcel-specific credentials, not POSID/POSPWD.
                string s = WebServiceTAE_Telcel.GetSkuList(UData.POSID_T, UData.POSPWD_T);
                Debug.WriteLine("INFO: " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + " Finalizando consulta al WebService 2 (Telcel)");
                Debug.Write("INFO: " + s);
                DataSet ds = new DataSet();
                StringReader sr = new StringReader(s);
                ds.ReadXml(sr);
                if (ds.Tables.Count < 1)
                {
                    Debug.Write("ERROR: " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + " El WebService 2 (Telcel) no devolvió datos: ");
                    LastErrorDescription = "No se obtuvo ningún SKU";
                    Debug.WriteLine(LastErrorDescription);
                    return null;
                }
                // The inverse filter: from this list only names containing "telcel" are kept.
                DataRow[] rows = ds.Tables[0].Select("NAME NOT LIKE '%telcel%'");
                foreach (DataRow row in rows)
                {
                    ds.Tables[0].Rows.Remove(row);
                }
                // d is assigned only here, so a non-null result means both services answered with
                // at least one table.
                d = d1;
                // Merge matches tables by name, so the Telcel rows are added to the first
                // service's table when both responses use the same element name.
                d.Merge(ds);
            }
            catch (Exception ex)
            {
                LastErrorDescription = "Ocurrió un error: " + ex.Message;
                Debug.WriteLine("ERROR: " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + " " + LastErrorDescription);
                return null;
            }
            return d;
        }

        /// <summary>
        /// Returns true on a confirmed sale or on "in process". In the in-process case
        /// Transaction.PendingTransaction is set and the caller must poll isTransactionCompleted.
        /// Returns false on any error, unrecognised code, empty request ID or exception.
        /// </summary>
        public bool Comprar(Producto producto, string numeroCelular)
        {
            clearLastDescriptions();
            // Stored before the call so a later isTransactionCompleted can still fill LastMensaje
            // from it.
            LastProducto = producto;
            Debug.WriteLine("INFO: " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + " Iniciando petición de compra : " + producto.descripcion);
            // Start time used by isTransactionCompleted's 60-second limit. For example, a purchase
            // started at 10:00:00 polled at 10:01:01 is reported finished with a timeout error.
            p_Transaction.InicioTransaccion = DateTime.Now;
            string carrier = "";
            // Routing is purely by substring of the description, ignoring case. "Recarga TELCEL
            // $50" goes to the Telcel service, and anything else goes to the first service.
            if (producto.descripcion.ToLower().Contains(("Telcel").ToLower()))
            {
                carrier = "telcel";
                // Pet. Req. ID
                try
                {
                    // Each purchase first obtains a request ID from the service. The same ID is
                    // later passed to CheckTransaction when polling.
                    p_Transaction.RequestID = WebServiceTAE_Telcel.GetTRequestID(UData.POSID_T, UData.POSPWD_T, "");
                    // An empty ID ends the purchase without setting LastErrorDescription or
                    // Provider, so ultimoError stays empty.
                    if (p_Transaction.RequestID == string.Empty)
                    {
                        return false;
                    }
                    // Recording the provider makes isTransactionCompleted query the same service
                    // that received the purchase.
                    p_Transaction.Provider = Provider.Pagatae;
                    
                    // The price is converted to float for the service call, which can round
                    // decimal amounts.
                    WebReferenceTelcel.TResponse t = WebServiceTAE_Telcel.DoT(p_Transaction.RequestID, UData.POSID_T, producto.id, numeroCelular, (float)producto.precio);
                    if (t == null)
                    {
                        Debug.WriteLine("ERROR: " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + "Respuesta inválida");
                        Debug.WriteLine(t);
                        Debug.WriteLine("");
                        return false;
                    }
                    // Response codes not listed below leave the switch and reach the final return
                    // false with no error description set.
                    switch (t.rcode)
                    {
                        // OK
                        case (int)ResponseCodes.OK:
                            LastAutorizacion = t.op_authorization;
                            LastFolio = t.transaction_id.ToString();
                            
                            LastMensaje = LastProducto.info;
                            Debug.WriteLine("INFO: " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + "Petición de compra finalizada");
                            Debug.WriteLine(t);
                            Debug.WriteLine("");
                            return true;
                        // Recarga pendiente
                        case (int)ResponseCodes.RECARGA_PENDIENTE:
                            p_Transaction.Error = true;
                            LastErrorDescription = "FALLIDO. Recarga Pendiente";
                            Debug.WriteLine("ERROR: " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + "Petición de compra finalizada. " + LastErrorDescription);
                            Debug.WriteLine(t);
                            Debug.WriteLine("");
                            return false;
                        // Transaccion en proceso
                        case (int)ResponseCodes.TRANSACCION_EN_PROCESO:
                            p_Transaction.PendingTransaction = true;
                            Debug.WriteLine("INFO: " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + "Transacción en proceso");
                            Debug.WriteLine(t);
                            Debug.WriteLine("");
                            return true;
                        // Error General
                        case (int)ResponseCodes.ERROR_1:
                        case (int)ResponseCodes.ERROR_2:
                            p_Transaction.Error = true;
                            LastErrorDescription = "Error general: " + t.rcode_description;
                            Debug.WriteLine("ERROR: " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + "Petición de compra finalizada. " + LastErrorDescription);
                            Debug.WriteLine(t);
                            Debug.WriteLine("");
                            return false;
                        // Cuenta inválida
                        case (int)ResponseCodes.CUENTA_INVALIDA:
                            p_Transaction.Error = true;
                            LastErrorDescription = "Cuenta inválida. " + t.rcode_description;
                            Debug.WriteLine("ERROR: " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + "Petición de compra finalizada. " + LastErrorDescription);
                            Debug.WriteLine(t);
                            Debug.WriteLine("");
                            return false;
                        // ID de transacción inválido
                        case (int)ResponseCodes.ID_DE_TRANSACCION_INVALIDO:
                            p_Transaction.Error = true;
                            LastErrorDescription = "ID de transacción inválido. " + t.rcode_description;
                            Debug.WriteLine("ERROR: " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + "Petición de compra finalizada. " + LastErrorDescription);
                            Debug.WriteLine(t);
                            Debug.WriteLine("");
                            return false;
                        // No existe la transacción
                        case (int)ResponseCodes.NO_EXISTE_TASOCIADA_A_ID:
                            p_Transaction.Error = true;
                            LastErrorDescription = "No existe una transacción asociada al ID. " + t.rcode_description;
                            Debug.WriteLine("ERROR: " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + "Petición de compra finalizada. " + LastErrorDescription);
                            Debug.WriteLine(t);
                            Debug.WriteLine("");
                            return false;
                        // ID de transacción no registrado
                        case (int)ResponseCodes.ID_NO_REGISTRADO:
                            p_Transaction.Error = true;
                            LastErrorDescription = "ID de transacción no registrado. " + t.rcode_description;
                            Debug.WriteLine("ERROR: " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + "Petición de compra finalizada. " + LastErrorDescription);
                            Debug.WriteLine(t);
                            Debug.WriteLine("");
                            return false;
                        // Error al rutear la transacción
                        case (int)ResponseCodes.ERROR_ROUTING:
                            p_Transaction.Error = true;
                            LastErrorDescription = "Error ruteando transacción." + t.rcode_description;
                            Debug.WriteLine("ERROR: " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + "Petición de compra finalizada. " + LastErrorDescription);
                            Debug.WriteLine(t);
                            Debug.WriteLine("");
                            return false;
                    }
                }
                catch (Exception ex)
                {
                    LastErrorDescription = "No se pudo realizar la compra: " + ex.Message;
                    Debug.WriteLine("ERROR: " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + " " + LastErrorDescription);
                }
                return false;
            }
            else
            {
                // Si el SKU es para un carrier de la web service 1
                if (producto.descripcion.ToLower().Contains(("Movi").ToLower()))
                {
                    carrier = "movi";
                }
                else if (producto.descripcion.ToLower().Contains(("Iusa").ToLower()))
                {
                    carrier = "iusa";
                }
                else if (producto.descripcion.ToLower().Contains(("Une").ToLower()))
                {
                    carrier = "iusa";
                }
                else if (producto.descripcion.ToLower().Contains(("Nextel").ToLower()))
                {
                    carrier = "nextel";
                }
                // Pet. Req. ID
                try
                {
                    // Same flow as the Telcel branch, but against the first service with
                    // POSID/POSPWD and Provider.RecargAqui.
                    p_Transaction.RequestID = WebServiceTAE.GetTRequestID(UData.POSID, UData.POSPWD, "");
                    if (p_Transaction.RequestID == string.Empty)
                    {
                        return false;
                    }
                    p_Transaction.Provider = Provider.RecargAqui;
                    WebReferenceRecargAqui.TResponse t = WebServiceTAE.DoT(p_Transaction.RequestID, UData.POSID, producto.id, numeroCelular, (float)producto.precio);
                    if (t == null)
                    {
                        Debug.WriteLine("ERROR: " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + "Respuesta inválida");
                        Debug.WriteLine(t);
                        Debug.WriteLine("");
                        return false;
                    }
                    switch (t.rcode)
                    {
                        // OK
                        case (int)ResponseCodes.OK: 
                            LastAutorizacion = t.op_authorization;
                            LastFolio = t.transaction_id.ToString();
                            LastMensaje = LastProducto.info;
                            return true;
                        // Recarga pendiente
                        case (int)ResponseCodes.RECARGA_PENDIENTE:
                            p_Transaction.Error = true;
                            LastErrorDescription = "FALLIDO. Recarga Pendiente";
                            Debug.WriteLine("ERROR: " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + "Petición de compra finalizada. " + LastErrorDescription);
                            Debug.WriteLine(t);
                            Debug.WriteLine("");
                            return false;
                        // Transaccion en proceso
                        case (int)ResponseCodes.TRANSACCION_EN_PROCESO:
                            p_Transaction.PendingTransaction = true;
                            return true;
                        // Error General
                        case (int)ResponseCodes.ERROR_1:
                        case (int)ResponseCodes.ERROR_2:
                            p_Transaction.Error = true;
                            LastErrorDescription = "Error general: " + t.rcode_description;
                            Debug.WriteLine("ERROR: " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + "Petición de compra finalizada. " + LastErrorDescription);
                            Debug.WriteLine(t);
                            Debug.WriteLine("");
                            return false;
                        // Cuenta inválida
                        case (int)ResponseCodes.CUENTA_INVALIDA:
                            p_Transaction.Error = true;
                            LastErrorDescription = "Cuenta inválida. " + t.rcode_description;
                            Debug.WriteLine("ERROR: " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + "Petición de compra finalizada. " + LastErrorDescription);
                            Debug.WriteLine(t);
                            Debug.WriteLine("");
                            return false;
                        // ID de transacción inválido
                        case (int)ResponseCodes.ID_DE_TRANSACCION_INVALIDO:
                            p_Transaction.Error = true;
                            LastErrorDescription = "ID de transacción inválido. " + t.rcode_description;
                            Debug.WriteLine("ERROR: " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + "Petición de compra finalizada. " + LastErrorDescription);
                            Debug.WriteLine(t);
                            Debug.WriteLine("");
                            return false;
                        // No existe la transacción
                        case (int)ResponseCodes.NO_EXISTE_TASOCIADA_A_ID:
                            p_Transaction.Error = true;
                            LastErrorDescription = "No existe una transacción asociada al ID. " + t.rcode_description;
                            Debug.WriteLine("ERROR: " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + "Petición de compra finalizada. " + LastErrorDescription);
                            Debug.WriteLine(t);
                            Debug.WriteLine("");
                            return false;
                        // ID de transacción no registrado
                        case (int)ResponseCodes.ID_NO_REGISTRADO:
                            p_Transaction.Error = true;
                            LastErrorDescription = "ID de transacción no registrado. " + t.rcode_description;
                            Debug.WriteLine("ERROR: " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + "Petición de compra finalizada. " + LastErrorDescription);
                            Debug.WriteLine(t);
                            Debug.WriteLine("");
                            return false;
                        // Error al rutear la transacción
                        case (int)ResponseCodes.ERROR_ROUTING:
                            p_Transaction.Error = true;
                            LastErrorDescription = "Error ruteando transacción." + t.rcode_description;
                            Debug.WriteLine("ERROR: " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + "Petición de compra finalizada. " + LastErrorDescription);
                            Debug.WriteLine(t);
                            Debug.WriteLine("");
                            return false;
                    }
                }
                catch (Exception ex)
                {
                    LastErrorDescription = "No se pudo realizar la compra: " + ex.Message;

                    Debug.WriteLine("ERROR: " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + " " + LastErrorDescription);
                }
                return false;
            }
        }
        
        /// <summary>
        /// Polling step after Comprar. True means stop polling: the outcome is then in
        /// Transaction.Error and the Last* values. False means the service still reports the sale
        /// in process or returned an unrecognised code.
        /// </summary>
        public bool isTransactionCompleted()
        {
            // Common shape for both providers' responses, so a single switch below handles either
            // service.
            IResponse r = new IResponse();
            try
            {
                // Null only before the first ObtenerSKU or Comprar, and then treated as nothing to
                // wait for.
                if (p_Transaction == null)
                {
                    return true;
                }
                // The timeout is checked before contacting the service, so once 60 seconds have
                // passed no further CheckTransaction call is made.
                if (DateTime.Now > p_Transaction.InicioTransaccion.AddSeconds(60))
                {
                    p_Transaction.Error = true;
                    LastErrorDescription = "Limite de tiempo superado. FRACASO";
                    return true;
                }
                // Uses the provider Comprar stored. If Comprar never set one, neither case runs
                // and r keeps its initial values.
                switch (p_Transaction.Provider)
                {
                    case Provider.RecargAqui:
                        WebReferenceRecargAqui.TResponse res1 = WebServiceTAE.CheckTransaction(p_Transaction.RequestID, UData.POSID);
                        r.op_account = res1.op_account;
                        r.op_authorization = res1.op_authorization;
                        // The response code is converted to int so it can be compared with
                        // ResponseCodes.
                        r.rcode = (int)res1.rcode;
                        r.rcode_description = res1.rcode_description;
                        r.transactionID = res1.transaction_id;
                        break;
                    case Provider.Pagatae:
                        WebReferenceTelcel.TResponse res2 = WebServiceTAE_Telcel.CheckTransaction(p_Transaction.RequestID, UData.POSID_T);
                        r.op_account = res2.op_account;
                        r.op_authorization = res2.op_authorization;
                        r.rcode = (int)res2.rcode;
                        r.rcode_description = res2.rcode_description;
                        r.transactionID = res2.transaction_id;
                        break;
                }
                // Codes match those in Comprar, but here every final outcome, success or failure,
                // returns true.
                switch (r.rcode)
                {
                    // OK
                    case (int)ResponseCodes.OK:
                        LastAutorizacion = r.op_authorization;
                        LastFolio = r.transactionID.ToString();
                        LastMensaje = LastProducto.info;
                        Debug.WriteLine("INFO: " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + "Petición de compra finalizada");
                        Debug.WriteLine(r);
                        Debug.WriteLine("");
                        return true;
                    // Recarga pendiente
                    case (int)ResponseCodes.RECARGA_PENDIENTE:
                        p_Transaction.Error = true;
                        LastErrorDescription = "FALLIDO. Recarga Pendiente";
                        Debug.WriteLine("ERROR: " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + "Petición de compra finalizada " + LastErrorDescription);
                        Debug.WriteLine(r);
                        Debug.WriteLine("");
                        return true;
                    // Transaccion en proceso
                    case (int)ResponseCodes.TRANSACCION_EN_PROCESO:
                        p_Transaction.PendingTransaction = true;
                        Debug.WriteLine("INFO: " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + "Transacción en proceso");
                        Debug.WriteLine(r);
                        Debug.WriteLine("");
                        return false;
                    // Error General
                    case (int)ResponseCodes.ERROR_1:
                    case (int)ResponseCodes.ERROR_2:
                        p_Transaction.Error = true;
                        LastErrorDescription = "Error general: " + r.rcode_description;
                        Debug.WriteLine("ERROR: " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + "Petición de compra finalizada. " + LastErrorDescription);
                        Debug.WriteLine(r);
                        Debug.WriteLine("");
                        return true;
                    // Cuenta inválida
                    case (int)ResponseCodes.CUENTA_INVALIDA:
                        p_Transaction.Error = true;
                        LastErrorDescription = "Cuenta inválida. " + r.rcode_description;
                        Debug.WriteLine("ERROR: " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + "Petición de compra finalizada. " + LastErrorDescription);
                        Debug.WriteLine(r);
                        Debug.WriteLine("");
                        return true;
                    // ID de transaccion inválido
                    case (int)ResponseCodes.ID_DE_TRANSACCION_INVALIDO:
                        p_Transaction.Error = true;
                        LastErrorDescription = "ID de transacción inválido. " + r.rcode_description;
                        Debug.WriteLine("ERROR: " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + "Petición de compra finalizada. " + LastErrorDescription);
                        Debug.WriteLine(r);
                        Debug.WriteLine("");
                        return true;
                    // No existe la transacción
                    case (int)ResponseCodes.NO_EXISTE_TASOCIADA_A_ID:
                        p_Transaction.Error = true;
                        LastErrorDescription = "No existe una transacción asociada al ID. " + r.rcode_description;
                        Debug.WriteLine("ERROR: " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + "Petición de compra finalizada. " + LastErrorDescription);
                        Debug.WriteLine(r);
                        Debug.WriteLine("");
                        return true;
                    // ID de transacción no registrado
                    case (int)ResponseCodes.ID_NO_REGISTRADO:
                        p_Transaction.Error = true;
                        LastErrorDescription = "ID de transacción no registrado. " + r.rcode_description;
                        Debug.WriteLine("ERROR: " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + "Petición de compra finalizada. " + LastErrorDescription);
                        Debug.WriteLine(r);
                        Debug.WriteLine("");
                        return true;
                    // Error al rutear la transacción
                    case (int)ResponseCodes.ERROR_ROUTING:
                        p_Transaction.Error = true;
                        LastErrorDescription = "Error ruteando transacción." + r.rcode_description;
                        Debug.WriteLine("ERROR: " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + "Petición de compra finalizada. " + LastErrorDescription);
                        Debug.WriteLine(r);
                        Debug.WriteLine("");
                        return true;
                }
            }
            catch (Exception ex)
            {
                p_Transaction.Error = true;
                Debug.WriteLine("ERROR: " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + "Excepción: ");
                Debug.WriteLine(ex.Message);
                Debug.WriteLine("");
                return true;
            }
            // Reached for codes outside the switch. Polling continues until one of the listed
            // codes arrives or the 60-second limit hits.
            return false;
        }

        /// <summary>
        /// Resets the per-operation results and starts a fresh TAE_Transaction. This clears the
        /// request ID, provider, start time and flags that isTransactionCompleted relies on.
        /// </summary>
        private void clearLastDescriptions()
        {
            LastErrorDescription = "";
            LastAutorizacion = "";
            LastFolio = "";
            LastMensaje = "";
            p_Transaction = new TAE_Transaction();
        }

        /// <summary>
        /// Shows a password prompt, then opens the configuration dialog for the Telcel or the other
        /// service's settings only if dlgConfig accepts the password.
        /// </summary>
        public void Configurar(bool Telcel)
        {
            dlgPwd dialog = new dlgPwd();
            dialog.ShowDialog();
            if (dialog.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                // The typed password, the shared UserData and the Telcel flag go to dlgConfig.
                // dlgConfig decides access and may change UData, which the proxies read.
                dlgConfig dlg = new dlgConfig(dialog.txt_pwd.Text, UData, Telcel);
                // When access is refused, both dialogs are disposed without the configuration
                // dialog being shown.
                if (dlg.accesoAutorizado)
                {
                    dlg.ShowDialog();
                }
                else
                {
                    dialog.Dispose();
                    dlg.Dispose();
                }
            }
            else
            {
                dialog.Dispose();
            }
        }
    }
}
