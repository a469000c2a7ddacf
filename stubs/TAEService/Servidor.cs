// Stand-in for the two top-up web services that 011 sells airtime through (outside servers): a
// small SOAP 1.1 service on 127.0.0.1. It serves the other carriers' service at /recargaqui and
// Telcel's at /telcel, from the products and point-of-sale accounts of productos.xml: it gives
// the SKU list and request ids, records each sale, approves it, keeps it in process for the
// product's "demora" seconds, or refuses it by its rules, and answers the transaction checks.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml;

namespace TAEService
{
    public class Servidor : IDisposable
    {
        private const string Ns = "http://tempuri.org/";
        private const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";

        // The services' answer codes.
        private const int OK = 0, ERROR_1 = 1, ERROR_2 = 2, CUENTA_INVALIDA = 3, ID_DE_TRANSACCION_INVALIDO = 4,
            NO_EXISTE_TASOCIADA_A_ID = 5, ID_NO_REGISTRADO = 6, TRANSACCION_EN_PROCESO = 9;

        private class Venta
        {
            public string Servicio, Pos, Sku, Cuenta, Autorizacion = "";
            public long Folio;
            public DateTime Aprobacion;
            public int Codigo;
            public string Texto;
        }

        private readonly XmlDocument datos = new XmlDocument();
        private readonly HttpListener listener = new HttpListener();
        private readonly Dictionary<string, Venta> solicitudes = new Dictionary<string, Venta>();
        private long siguienteFolio = 1000, siguienteAutorizacion = 500000;

        public Servidor(int puerto, string archivoDatos)
        {
            datos.Load(archivoDatos);
            listener.Prefixes.Add("http://127.0.0.1:" + puerto + "/");
        }

        public void Iniciar()
        {
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext c;
                    try { c = listener.GetContext(); }
                    catch (Exception) { return; }
                    lock (this) Atender(c);
                }
            }) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            listener.Close();
        }

        private void Atender(HttpListenerContext c)
        {
            string respuesta;
            int estado = 200;
            try
            {
                string servicio = c.Request.Url.AbsolutePath.Trim('/').ToLowerInvariant();
                if (datos.SelectSingleNode("/servicios/servicio[@id='" + servicio.Replace("'", "") + "']") == null)
                    throw new ArgumentException("No existe el servicio " + servicio + ".");
                XmlDocument peticion = new XmlDocument();
                using (StreamReader r = new StreamReader(c.Request.InputStream, Encoding.UTF8)) peticion.LoadXml(r.ReadToEnd());
                XmlNamespaceManager m = new XmlNamespaceManager(peticion.NameTable);
                m.AddNamespace("s", SoapNs);
                XmlElement metodo = (XmlElement)peticion.SelectSingleNode("/s:Envelope/s:Body/*", m);
                Func<string, string> p = n => { XmlNode x = metodo[n, Ns]; return x == null ? "" : x.InnerText; };
                respuesta = Sobre("<" + metodo.LocalName + "Response xmlns=\"" + Ns + "\"><" + metodo.LocalName + "Result>"
                    + Ejecutar(servicio, metodo.LocalName, p) + "</" + metodo.LocalName + "Result></" + metodo.LocalName + "Response>");
            }
            catch (Exception ex)
            {
                estado = 500;
                respuesta = Sobre("<soap:Fault><faultcode>soap:Client</faultcode><faultstring>" + Esc(ex.Message) + "</faultstring></soap:Fault>");
            }
            byte[] bytes = Encoding.UTF8.GetBytes(respuesta);
            c.Response.StatusCode = estado;
            c.Response.ContentType = "text/xml; charset=utf-8";
            c.Response.OutputStream.Write(bytes, 0, bytes.Length);
            c.Response.Close();
        }

        private static string Sobre(string cuerpo)
        {
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"" + SoapNs + "\"><soap:Body>" + cuerpo + "</soap:Body></soap:Envelope>";
        }

        private static string Esc(string s)
        {
            return System.Security.SecurityElement.Escape(s ?? "");
        }

        private XmlElement Servicio(string id)
        {
            return (XmlElement)datos.SelectSingleNode("/servicios/servicio[@id='" + id + "']");
        }

        private bool Credenciales(string servicio, string pos, string pwd)
        {
            foreach (XmlElement e in Servicio(servicio).SelectNodes("pos"))
                if (e.GetAttribute("id") == pos && e.GetAttribute("pwd") == pwd) return true;
            return false;
        }

        private string Ejecutar(string servicio, string metodo, Func<string, string> p)
        {
            switch (metodo)
            {
                case "GetSkuList":
                    if (!Credenciales(servicio, p("posId"), p("password"))) throw new UnauthorizedAccessException("Punto de venta o contraseña incorrectos.");
                    StringBuilder lista = new StringBuilder("<SKUS>");
                    foreach (XmlElement e in Servicio(servicio).SelectNodes("producto"))
                        lista.Append("<SKU><ID>" + Esc(e.GetAttribute("sku")) + "</ID><NAME>" + Esc(e.GetAttribute("nombre")) + "</NAME><PRICE>" + Esc(e.GetAttribute("precio"))
                            + "</PRICE><INFO>" + Esc(e.GetAttribute("info")) + "</INFO></SKU>");
                    return Esc(lista.Append("</SKUS>").ToString());
                case "GetTRequestID":
                    // Bad credentials get no id.
                    if (!Credenciales(servicio, p("posId"), p("password"))) return "";
                    string id = Guid.NewGuid().ToString("N").ToUpperInvariant();
                    solicitudes[id] = new Venta { Servicio = servicio, Pos = p("posId") };
                    return id;
                case "DoT":
                    return Respuesta(Vender(servicio, p("requestId"), p("posId"), p("sku"), p("account"), p("amount")));
                case "CheckTransaction":
                    Venta v;
                    if (!solicitudes.TryGetValue(p("requestId"), out v) || v.Servicio != servicio || v.Pos != p("posId") || v.Sku == null)
                        return Respuesta(new Venta { Codigo = NO_EXISTE_TASOCIADA_A_ID, Texto = "No hay una venta con ese id." });
                    Aprobar(v);
                    return Respuesta(v);
            }
            throw new NotSupportedException("Operación desconocida: " + metodo + ".");
        }

        /// <summary>
        /// Records a sale of an issued, unused request id: refused for an unknown product, an
        /// amount other than its price or a phone number that is not 10 digits; else approved, or
        /// in process until the product's delay has passed.
        /// </summary>
        private Venta Vender(string servicio, string requestId, string pos, string sku, string cuenta, string importe)
        {
            Venta v;
            if (!solicitudes.TryGetValue(requestId, out v) || v.Servicio != servicio || v.Pos != pos)
                return new Venta { Codigo = ID_NO_REGISTRADO, Texto = "El id de la solicitud no fue emitido para este punto de venta." };
            if (v.Sku != null)
                return new Venta { Codigo = ID_DE_TRANSACCION_INVALIDO, Texto = "El id de la solicitud ya se usó." };
            v.Sku = sku;
            v.Cuenta = cuenta;
            v.Folio = ++siguienteFolio;
            XmlElement producto = (XmlElement)Servicio(servicio).SelectSingleNode("producto[@sku='" + sku.Replace("'", "") + "']");
            decimal monto;
            if (producto == null) { v.Codigo = ERROR_1; v.Texto = "No existe el producto " + sku + "."; }
            else if (!decimal.TryParse(importe, NumberStyles.Float, CultureInfo.InvariantCulture, out monto) || monto != decimal.Parse(producto.GetAttribute("precio"), CultureInfo.InvariantCulture))
            { v.Codigo = ERROR_2; v.Texto = "El importe no es el precio del producto."; }
            else if (!Regex.IsMatch(cuenta ?? "", @"^\d{10}$")) { v.Codigo = CUENTA_INVALIDA; v.Texto = "Número celular inválido: " + cuenta + "."; }
            else
            {
                string demora = producto.GetAttribute("demora");
                v.Aprobacion = DateTime.Now.AddSeconds(demora == "" ? 0 : int.Parse(demora));
                v.Codigo = TRANSACCION_EN_PROCESO;
                v.Texto = "Transacción en proceso.";
                Aprobar(v);
            }
            return v;
        }

        private void Aprobar(Venta v)
        {
            if (v.Codigo != TRANSACCION_EN_PROCESO || DateTime.Now < v.Aprobacion) return;
            v.Codigo = OK;
            v.Texto = "Recarga exitosa.";
            v.Autorizacion = (++siguienteAutorizacion).ToString();
        }

        private static string Respuesta(Venta v)
        {
            return "<rcode>" + v.Codigo + "</rcode><rcode_description>" + Esc(v.Texto) + "</rcode_description><op_account>" + Esc(v.Cuenta)
                + "</op_account><op_authorization>" + Esc(v.Autorizacion) + "</op_authorization><transaction_id>" + v.Folio + "</transaction_id>";
        }
    }

    public static class Program
    {
        /// <summary>TAEService.exe [PUERTO]: serves until stopped; the port comes from ENT_TAE_PORT (8090).</summary>
        public static void Main(string[] args)
        {
            int puerto = int.Parse(args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("ENT_TAE_PORT") ?? "8090");
            Servidor s = new Servidor(puerto, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "productos.xml"));
            s.Iniciar();
            Console.WriteLine("Servicio de recargas en http://127.0.0.1:" + puerto + "/recargaqui y /telcel");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
