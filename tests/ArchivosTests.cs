/*
 * Tests the file tools and the FO and PDF rendering over the sample invoice factura.xml and its
 * stylesheet factura-fo.xsl. Each test runs in its own temporary folder, made in the constructor
 * and deleted with everything in it by Dispose. The tests cover FO output with the amount in
 * words, PDF rendering and its failure, a zip round trip with an escaping entry, sorting of
 * strings into file types, and a download from a small local HTTP server.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Host;
using Xunit;

namespace tests
{
    /// <summary>
    /// The file tools (003) and the XML to PDF rendering (021) over the sample invoice.
    /// </summary>
    public class ArchivosTests : IDisposable
    {
        /// <summary>
        /// The "N" format gives 32 hex digits with no hyphens, so each test instance gets a folder
        /// of its own.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "archivos-" + Guid.NewGuid().ToString("N"));
        private readonly adminfilefo.AdminFile admin = new adminfilefo.AdminFile();
        private static readonly string factura = Path.Combine(HostProgram.Root(), "tests", "factura.xml");
        private static readonly string hoja = Path.Combine(HostProgram.Root(), "tests", "factura-fo.xsl");

        public ArchivosTests() { Directory.CreateDirectory(dir); }

        public void Dispose() { Directory.Delete(dir, true); }

        [Fact]
        public void AnInvoiceGivesAnFoWithTheAmountInWordsAndTheLogo()
        {
            string fo = Path.Combine(dir, "factura.fo");
            // LastError is the assertion's message, so a failed conversion shows its reason.
            Assert.True(admin.CreateFileToFo(factura, hoja, fo), admin.LastError);
            string texto = File.ReadAllText(fo);
            Assert.Contains("(MIL CIENTO SESENTA 50/100 MXN)", texto);
            // "/9j/" is how base64 begins the bytes that open every JPEG, so this shows the logo
            // is embedded as a JPEG data URI.
            Assert.Contains("data:image/jpeg;base64,/9j/", texto);
            // The barcode library's licence is not valid, so the QR code is left out.
            Assert.Contains("licencia", admin.LastError);
            // A total with more than two decimals gives its first two as the cents.
            string tres = Path.Combine(dir, "factura3.xml");
            // The copy overwrites the same factura.fo, so the read below sees only the second
            // conversion.
            File.WriteAllText(tres, File.ReadAllText(factura).Replace("total=\"1160.50\"", "total=\"1160.505\""));
            Assert.True(admin.CreateFileToFo(tres, hoja, fo), admin.LastError);
            Assert.Contains("(MIL CIENTO SESENTA 50/100 MXN)", File.ReadAllText(fo));
        }

        [Fact]
        public void APdfIsRenderedFromAnFoAndARendererFailureGivesItsLog()
        {
            // A PDF path with a space in it reaches the renderer whole.
            string fo = Path.Combine(dir, "factura.fo"), pdf = Path.Combine(dir, "mi factura.pdf");
            Assert.True(admin.CreateFileToFo(factura, hoja, fo), admin.LastError);
            new xml_to_pdf.XML_To_PDF().GeneratePDF(fo, pdf, false);
            Assert.Equal("%PDF", Encoding.ASCII.GetString(File.ReadAllBytes(pdf), 0, 4));
            // fo:bloque is no FO element, so the renderer fails on it and its message must name
            // the element.
            File.WriteAllText(fo, "<fo:root xmlns:fo=\"http://www.w3.org/1999/XSL/Format\"><fo:bloque /></fo:root>");
            // Assert.Throws passes only for an exception of exactly type Exception, not a
            // subclass.
            Exception e = Assert.Throws<Exception>(() => new xml_to_pdf.XML_To_PDF().GeneratePDF(fo, Path.Combine(dir, "mal.pdf"), false));
            Assert.Contains("bloque", e.Message);
        }

        [Fact]
        public void AZipRoundTripsAndAnEntryEscapingItsFolderIsRefused()
        {
            string origen = Directory.CreateDirectory(Path.Combine(dir, "origen")).FullName;
            File.WriteAllText(Path.Combine(origen, "a.txt"), "uno");
            File.WriteAllText(Path.Combine(origen, "b.txt"), "dos");
            string zip = Path.Combine(dir, "archivos.zip");
            Assert.True(admin.Comprimir(origen, zip), admin.LastError);
            // The same folder into a .rar path must give false.
            Assert.False(admin.Comprimir(origen, Path.Combine(dir, "archivos.rar")));
            string destino = Path.Combine(dir, "destino") + Path.DirectorySeparatorChar;
            // The destination folder ends in a separator and does not exist beforehand; the call
            // returns one item for each of the two files.
            Assert.Equal(2, admin.Descomprimir(zip, destino).Count);
            Assert.Equal("dos", File.ReadAllText(Path.Combine(destino, "b.txt")));

            string malo = Path.Combine(dir, "malo.zip");
            // The archive is built directly because the name "../fuera.txt" points one folder
            // above wherever it is extracted.
            using (Ionic.Zip.ZipFile z = new Ionic.Zip.ZipFile())
            {
                z.AddEntry("bien.txt", "bien");
                z.AddEntry("../fuera.txt", "fuera");
                z.Save(malo);
            }
            string otro = Path.Combine(dir, "otro") + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(otro);
            // Null, with nothing written at all: bien.txt, which is valid, is also missing
            // afterwards.
            Assert.Null(admin.Descomprimir(malo, otro));
            Assert.Contains("fuera del directorio", admin.LastError);
            // This is where "../fuera.txt" would land if it were extracted into otro.
            Assert.False(File.Exists(Path.Combine(dir, "fuera.txt")));
            Assert.False(File.Exists(Path.Combine(otro, "bien.txt")));
        }

        [Fact]
        public void AnalizeStringTellsXmlXsltAndInvalidText()
        {
            Assert.Equal(adminfilefo.FileType.XML, admin.AnalizeString(File.ReadAllText(factura)));
            // A stylesheet named by a relative path; an absolute one is taken for a URL.
            string relativa = Uri.UnescapeDataString(new Uri(Environment.CurrentDirectory + "/").MakeRelativeUri(new Uri(hoja)).ToString());
            Assert.Equal(adminfilefo.FileType.XSLT, admin.AnalizeString(relativa));
            Assert.Equal(adminfilefo.FileType.InvalidFile, admin.AnalizeString("no es un archivo"));
        }

        [Fact]
        public void AServedXmlIsRecognisedAndDownloaded()
        {
            // Port 0 has the system pick a free port, and the listener is stopped at once so
            // HttpListener can take that port.
            TcpListener libre = new TcpListener(IPAddress.Loopback, 0);
            libre.Start();
            int puerto = ((IPEndPoint)libre.LocalEndpoint).Port;
            libre.Stop();
            string url = "http://127.0.0.1:" + puerto + "/factura.xml";
            using (HttpListener servidor = new HttpListener())
            {
                // An HttpListener prefix must end in "/".
                servidor.Prefixes.Add("http://127.0.0.1:" + puerto + "/");
                servidor.Start();
                // The background thread does not keep the test process alive. It answers every
                // request with the invoice's bytes, whatever the path. GetContext throws once the
                // listener closes at the end of the using block, and the empty catch ends the loop
                // there.
                new Thread(() =>
                {
                    try
                    {
                        while (servidor.IsListening)
                        {
                            HttpListenerContext c = servidor.GetContext();
                            byte[] datos = File.ReadAllBytes(factura);
                            c.Response.OutputStream.Write(datos, 0, datos.Length);
                            c.Response.Close();
                        }
                    }
                    catch (Exception) { }
                }) { IsBackground = true }.Start();
                Assert.Equal(adminfilefo.FileType.XMLToDownload, admin.AnalizeString(url));
                // The host's job, into a folder: the file keeps the URL's name.
                object[] r = Host.Jobs.All["descargar"].Run(null, new[] { url, Path.Combine(dir, "descargas") });
                // The first result is the full path of the saved file.
                Assert.Equal(Path.Combine(dir, "descargas", "factura.xml"), r[0]);
                Assert.Equal(File.ReadAllText(factura), File.ReadAllText((string)r[0]));
            }
        }
    }
}
