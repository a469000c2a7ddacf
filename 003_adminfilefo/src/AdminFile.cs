using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Net;
using System.Xml;
using Ionic.Zip;
using Vintasoft.Barcode;
using System.Xml.Xsl;

namespace adminfilefo
{
    public class AdminFile
    {
        
        /// <summary>
        /// QRCode Base string
        /// </summary>
        const string QRCodeBase = "?re={0}&rr={1}&tt={2}&id={3}";
        /// <summary>
        /// QRCode instance
        /// </summary>
        BarcodeWriter ICBB;
        /// <summary>
        /// Only failing calls set this; a later success does not clear an older message.
        /// </summary>
        public string LastError
        {
            get
            {
                return stLastError;
            }
        }
        /// <summary>
        /// String that contains the last error occurred
        /// </summary>
        string stLastError = "";
        /// <summary>
        /// Class constructor
        /// </summary>
        public AdminFile()
        {
            //first of all register our barcode writer 
            BarcodeGlobalSettings.RegisterBarcodeWriter("Jane Doe", "licensee@vendor.example", "YOUR_VINTASOFT_LICENSE_KEY");
            ICBB = new BarcodeWriter();
        }
        /// <summary>
        /// This function take the fiscal data and do the file that sat required
        /// </summary>
        /// <param name="rutafilexml">Path of the XML file with the fiscal data</param>
        /// <param name="rutafilexsl">Path of the XSL file used for the transformation</param>
        /// <param name="rutafileout">Path of the output fo file</param>
        /// <returns>returns true when is ok else the result is false</returns>
        public bool CreateFileToFo(string rutafilexml, string rutafilexsl, string rutafileout)
        {
            try 
	        {
                // A null path throws on Trim(). The catch below turns that into a LastError
                // message, so null and empty both return false.
                if (string.IsNullOrEmpty(rutafilexml.Trim()))
                {
                    stLastError = "Exception in function 'CreateFileToFo' - La ruta del archivo XML no debe ser nula o vacia.";
                    return false;
                }

                if (string.IsNullOrEmpty(rutafilexsl.Trim()))
                {
                    stLastError = "Exception in function 'CreateFileToFo' - La ruta del archivo XSL no debe ser nula o vacia.";
                    return false;
                }

                if (string.IsNullOrEmpty(rutafileout.Trim()))
                {
                    stLastError = "Exception in function 'CreateFileToFo' - La ruta de salida del archivo fo no debe ser nula o vacia.";
                    return false;
                }

                // The transform works on a uniquely named copy in the temp folder, so the extra
                // node added below never touches the caller's XML file.
                string atempFileLoc = Path.GetTempPath() + "\\copy" + Guid.NewGuid().ToString().ToUpper().Replace("-","")+ ".xml";
                File.Copy(rutafilexml, atempFileLoc);
                string sstring = File.ReadAllText(atempFileLoc);
                if (IsCFDI(sstring))
                {
                    string QRData;
                    QRData = GetCFDIQRData(sstring);

                    string LogoB64 = "/9j/4AAQSkZJRgABAQEAyADIAAD/4QBaRXhpZgAATU0AKgAAAAgABQMBAAUAAAABAAAASgMDAAEA\r\nAAABAAAAAFEQAAEAAAABAQAAAFERAAQAAAABAAAewlESAAQAAAABAAAewgAAAAAAAYagAACxj//b\r\nAEMAAgEBAgEBAgICAgICAgIDBQMDAwMDBgQEAwUHBgcHBwYHBwgJCwkICAoIBwcKDQoKCwwMDAwH\r\nCQ4PDQwOCwwMDP/bAEMBAgICAwMDBgMDBgwIBwgMDAwMDAwMDAwMDAwMDAwMDAwMDAwMDAwMDAwM\r\nDAwMDAwMDAwMDAwMDAwMDAwMDAwMDP/AABEIAKgA3gMBIgACEQEDEQH/xAAfAAABBQEBAQEBAQAA\r\nAAAAAAAAAQIDBAUGBwgJCgv/xAC1EAACAQMDAgQDBQUEBAAAAX0BAgMABBEFEiExQQYTUWEHInEU\r\nMoGRoQgjQrHBFVLR8CQzYnKCCQoWFxgZGiUmJygpKjQ1Njc4OTpDREVGR0hJSlNUVVZXWFlaY2Rl\r\nZmdoaWpzdHV2d3h5eoOEhYaHiImKkpOUlZaXmJmaoqOkpaanqKmqsrO0tba3uLm6wsPExcbHyMnK\r\n0tPU1dbX2Nna4eLj5OXm5+jp6vHy8/T19vf4+fr/xAAfAQADAQEBAQEBAQEBAAAAAAAAAQIDBAUG\r\nBwgJCgv/xAC1EQACAQIEBAMEBwUEBAABAncAAQIDEQQFITEGEkFRB2FxEyIygQgUQpGhscEJIzNS\r\n8BVictEKFiQ04SXxFxgZGiYnKCkqNTY3ODk6Q0RFRkdISUpTVFVWV1hZWmNkZWZnaGlqc3R1dnd4\r\neXqCg4SFhoeIiYqSk5SVlpeYmZqio6Slpqeoqaqys7S1tre4ubrCw8TFxsfIycrS09TV1tfY2dri\r\n4+Tl5ufo6ery8/T19vf4+fr/2gAMAwEAAhEDEQA/AP38ooooAKKKKACiiigAooooAKKKKACiiigA\r\nooooAKKKKACiiigAooooAKKKKACiiigAooooAKKKKACiiigAooooAKKKKACiiigAooooAKKKKACi\r\niigAooooAKKKKACiiigAooooAKKKKACiiigAooooAKKKKACiiigAooooAKKKKACiiigAooooAKKK\r\nKACiiigAooooAKKKKACiiigAooooAKKKKACiiigAooooAKKKKACiiigAooooAKKKKACiiigAoooo\r\nAKKKKACiiigAooooAKKKKACiiigAooooAKKKKACiiigAooooAKKKKACiiigAooooAKKKKACiiigA\r\nooooAKKKKACiiigAooooAKKKKACiiigAooooAKKKKACiiigAooooAKKKKACiiigAooooAKKKKACi\r\niigAooooAKKKKACiiigAooooAKKKKACiiigAooooAKKKKACiiigAooooAKKKKACiiigAooooAKKK\r\nKACiiigAooooAKKKKACiiigAooooAKKKKACiiigAooooAKKKKACiiigAooooAKKKKACiiigAoooo\r\nAKKKKACiiigAooooAKKKKACiiigAooooAKKKKACiiigAooooAKKKKACiiigAooooAKKKKACiiigA\r\nooooAKKKKACiiigAooooAKKKKACiiigAooooAKKKKACiiigAooooAKKKKACiiigAooooAKKKKACi\r\niigAooooAKKKKACiiigAooooAKKKKACiiigAooooAKKKKACiiigAooooAKKKKACiiigAooooAKKK\r\nKACiiigAooooAKKKKACiiigAooooA//Z\r\n";
                    string rutaLogo = Path.GetDirectoryName(rutafilexsl) + "\\Images\\logo.jpg";
                    string rutaQR = Path.GetDirectoryName(atempFileLoc) + "\\" + Path.GetFileNameWithoutExtension(atempFileLoc) + ".bmp"; 

                    string QRCodeB64 = null;
                    // If the QR text could not be built, the codigoQR attribute gets the built-in
                    // logo image. If building the QR image fails instead, QRCodeB64 stays null and
                    // addAditionalDataNode leaves the codigoQR attribute out.
                    if(QRData == null)
                    {
                        QRCodeB64 = LogoB64;
                    }
                    else
                    {
                        if(CreateQRCode(QRData,rutaQR))
                            QRCodeB64 = GetB64FromFile(rutaQR);
                    }

                    // A logo.jpg in an Images folder next to the stylesheet replaces the built-in
                    // logo. The QR fallback above has already taken the built-in one.
                    if(File.Exists(rutaLogo))
                        LogoB64 = GetB64FromFile(rutaLogo);

                    string writeTempFile = null;

                    // Writes the extended XML back over the temp copy at atempFileLoc. It returns
                    // false instead of throwing when that fails.
                    bool aditionalData = addAditionalDataNode(sstring, LogoB64, QRCodeB64, atempFileLoc);
                    
                    if(!aditionalData)
                        RenameFile(atempFileLoc, Path.GetFileNameWithoutExtension(rutafilexml), out writeTempFile);
                }

                XslCompiledTransform fo = new XslCompiledTransform();
                fo.Load(rutafilexsl);
                // The stylesheet reads the temp copy, so for a CFDI input it sees the added
                // aditionalData node. Any other input is transformed as an unchanged copy.
                fo.Transform(atempFileLoc, rutafileout);

                return true;
            }
            catch (Exception ex)
	        {
                stLastError = "Exception in function 'CreateFileToFo' - " + ex.Message;
                return false;
	        }
        }
        /// <summary>
        /// This function download any file and save it in specific path
        /// </summary>
        /// <param name="URL">File Url</param>
        /// <param name="rutaFileOut">ruta donde se guardara el archivo descargado con su nombre y extensión</param>
        /// <returns>true when is ok else is false</returns>
        public bool DownloadFile(string URL, string rutaFileOut)
        {
            try
            {
                if (string.IsNullOrEmpty(URL.Trim()))
                {
                    stLastError = "Exception in function 'DownloadFile' - La URL de descarga no debe ser nula o vacia.";
                    return false;
                }

                if (string.IsNullOrEmpty(rutaFileOut.Trim()))
                {
                    stLastError = "Exception in function 'DownloadFile' - La ruta de escritura del archivo no puede ser nula o vacia.";
                    return false;
                }

                WebClient o = new WebClient();
                // The target folder is created before the download so DownloadFile has a place to
                // write.
                if (!CreateDirectory(Path.GetDirectoryName(rutaFileOut)))
                {
                    stLastError = "No se pudieron crear algúnos directorios.";
                    return false;
                }
                o.DownloadFile(URL, rutaFileOut);
                o.Dispose();
                return true;
            }
            catch (Exception ex)
            {
                stLastError = "Exception in function 'DownloadFile' - " + ex.Message;
                return false;
            }
        }
        /// <summary>
        /// This function compress all file in file zip
        /// </summary>
        /// <param name="rutafilescontainer">Path of the files that will be compressed in the output zip file.</param>
        /// <param name="rutafileout">Check that the extension of the file must be zip, the path will inserted the file will be outputed there because all it's files will be compressed.</param>
        /// <returns>true when is ok else the result is false, check LastError property.</returns>
        public bool Comprimir(string rutafilescontainer, string rutafileout)
        {
            try
            {
                if (string.IsNullOrEmpty(rutafilescontainer)) { stLastError = "La ruta que contiene los archivos no puede ser nula o vacia."; return false; }

                if (string.IsNullOrEmpty(rutafileout)) { stLastError = "La ruta de salida del archivo no puede ser nula o vacia."; return false; }

                string extension = Path.GetExtension(rutafileout);

                // Only the extension is checked, in any case; ".ZIP" passes.
                if (extension.ToLower() != ".zip") { stLastError = "La extensión del archivo de salida debe ser zip."; return false; }

                // Only files directly in the folder are added; subfolders are not walked.
                List<string> files = Directory.EnumerateFiles(rutafilescontainer).ToList<string>();


                ZipFile zip = new ZipFile();

                string rfilezipname = Path.GetFileName(rutafileout);

                foreach (var item in files)
                {
                    string filename = Path.GetFileName(item);
                    // Skips the output archive itself when it is written into the folder being
                    // compressed, so a rerun does not pack the old zip.
                    if (filename == rfilezipname) continue;
                    string nombre_archivo = Path.GetFileName(item);

                    FileStream stream = File.Open(item, FileMode.Open);
                    byte[] zippeIt = new byte[stream.Length];
                    stream.Read(zippeIt, 0, zippeIt.Length);
                    // The entry name is the bare file name, so the archive is flat.
                    zip.AddEntry(nombre_archivo, zippeIt);
                    stream.Close();
                }

                zip.Save(rutafileout);
                zip.Dispose();
                return true;
            }
            catch (Exception ex)
            {
                stLastError = "Exception in function 'Comprimir' - " + ex.Message;
                return false;
            }

        }
        /// <summary>
        /// Descomprime los archivos dentro de un determinado archivo zip al directorio seleccionado
        /// </summary>
        /// <param name="rutafilein">Ruta del archivo zip con su nombre y extensión .zip</param>
        /// <param name="rutafileout">Ruta donde se almacenarán los archivos extraídos</param>
        /// <returns>Lista de los archivos en el directorio de salida, null si ocurre un error</returns>
        public List<string> Descomprimir(string rutafilein, string rutafileout)
        {
            try
            {
                string extension = Path.GetExtension(rutafilein);

                if (extension.ToLower() != ".zip") { stLastError = "El archivo a descomprimir debe ser de tipo zip."; return null; }

                // Only the directory part of rutafileout is used. "C:\x\y" extracts into "C:\x",
                // so pass a trailing separator or a file name inside the target folder.
                string dirPath = Path.GetDirectoryName(rutafileout);

                ZipFile zip = ZipFile.Read(rutafilein);
                foreach (ZipEntry item in zip.Entries)
                {
                    // Every entry is checked before any is extracted, so a rejected archive writes
                    // no files at all.
                    if (!IsInsideDirectory(dirPath, item.FileName))
                    {
                        stLastError = "El archivo zip contiene una entrada fuera del directorio de salida: " + item.FileName;
                        zip.Dispose();
                        return null;
                    }
                }
                foreach (ZipEntry item in zip.Entries)
                {
                    item.Extract(dirPath, ExtractExistingFileAction.OverwriteSilently);
                }
                zip.Dispose();
                // Lists every file in the folder, including files that were there before
                // extraction.
                return Directory.EnumerateFiles(dirPath).ToList<string>();
            }
            catch (Exception ex)
            {
                stLastError = ex.Message;
                return null;
            }
        }
        /// <summary>
        /// Determina si la ruta de una entrada queda dentro del directorio base
        /// </summary>
        private static bool IsInsideDirectory(string baseDir, string entryName)
        {
            // An empty base directory means the current directory.
            string root = Path.GetFullPath(string.IsNullOrEmpty(baseDir) ? "." : baseDir);
            // The trailing separator makes a plain prefix test exact: with root "C:\out\", the
            // target "C:\outer\a.txt" does not match, while "C:\out\a.txt" does.
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
                root += Path.DirectorySeparatorChar;
            // GetFullPath resolves "..", so an entry such as "..\a.txt" ends up outside root and
            // fails the test. A rooted entry name makes Combine discard root entirely.
            string target = Path.GetFullPath(Path.Combine(root, entryName));
            // The comparison ignores case, matching Windows paths.
            return target.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }
        /// <summary>
        /// Esta funcion analiza un objeto string y determina el tipo de datos que este contiene
        /// </summary>
        /// <param name="Data">Datos del textbox</param>
        /// <returns>Retorna un enumerador FileType</returns>
        public FileType AnalizeString(string Data)
        {
            FileType result = FileType.InvalidFile;
            try
            {

                // IsURL makes a real network request. It also overwrites LastError when Data is
                // plain XML, even though the method still succeeds.
                if (IsURL(Data))
                {
                    // The type comes only from the extension at the end of the URL text. A query
                    // string after the file name gives no match and falls through to InvalidFile.
                    string Extension = Path.GetExtension(Data);
                    if (Extension.ToLower() == ".xml")
                        return FileType.XMLToDownload;
                    else if (Extension.ToLower() == ".zip")
                        return FileType.ZIPToDownload;
                    else if (Extension.ToLower() == ".xslt")
                        return FileType.XSLTtoDownload;
                }
                else
                {
                    // The ZIP and XSLT values are never returned here. A local text is reported as
                    // XML or XSLT only.
                    if (IsXMLFile(Data)) return FileType.XML;
                    else if (IsXSLTFile(Data)) return FileType.XSLT;
                }
                return result;
            }
            catch (Exception ex)
            {
                stLastError = ex.Message;
                result = FileType.InvalidFile;
                return result;
            }
        }
        /// <summary>
        /// Esta función guarda un archivo en la ruta proporcionada con su respectivo nombre
        /// </summary>
        /// <param name="Contet">File Data</param>
        /// <param name="Location">Directory</param>
        /// <returns>True if the operation was ok else returns false</returns>
        public bool GenerateXMLFile(string Contet, string Location)
        {
            try
            {
                // The result is ignored. If the folder could not be made, Save throws and the
                // catch reports that error instead.
                CreateDirectory(Path.GetDirectoryName(Location));
                XmlDocument doc = new XmlDocument();
                // With no resolver, external DTDs and entities referenced by the content are not
                // fetched.
                doc.XmlResolver = null;
                doc.LoadXml(Contet);
                doc.Save(Location);
                return true;
            }
            catch (Exception ex)
            {
                stLastError = ex.Message;
                return false;
            }
        }
        /// <summary>
        /// Esta función recibe un arreglo de bytes se guarda en una ruta especificada.
        /// </summary>
        /// <param name="FileData">Datos binarios de un archivo en la ruta OutputPath</param>
        /// <param name="OutputPath">Ruta donde se guardarán los datos</param>
        /// <returns>True cuando la operación se ha realizado correctamente caso contrario retornará false y obtendrá el error en la propiedad LastError de esta clase.</returns>
        public bool CreateFile(byte[] FileData, string OutputPath)
        {
            try
            {
                if (!CreateDirectory(Path.GetDirectoryName(OutputPath)))
                {
                    stLastError = "No se pudieron crear algúnos directorios.";
                    return false;
                }
                // File.Create overwrites an existing file at OutputPath.
                FileStream fs = File.Create(OutputPath);
                fs.Write(FileData, 0, FileData.Length);
                fs.Close();
                fs.Dispose();
                return true;
            }
            catch (Exception ex)
            {
                stLastError = ex.Message;
                return false;
            }
        }
        /// <summary>
        /// Comprueba si la URL Existe
        /// </summary>
        /// <param name="Data">URL a comprobar</param>
        /// <returns>True si la URL existe y puede ser descargada FALSE SI NO</returns>
        public bool IsURL(string Data)
        {
            try
            {
                // Any URI scheme WebRequest supports counts, including file paths. The result is
                // true only when a response actually arrives.
                WebRequest request = WebRequest.Create(Data);
                WebResponse response = request.GetResponse();
                response.Close();
                return true;
            }
            catch (Exception ex)
            {
                stLastError = ex.Message;
                return false;
            }
        }
        /// <summary>
        /// Renombra un archivo
        /// </summary>
        /// <param name="OldFile">Ruta del archivo a renombrar</param>
        /// <param name="NewFileName">Nuevo nombre del archivo</param>
        /// <param name="OriginaFileName">Obtiene el nombre del archivo viejo</param>
        /// <returns>True si la operacion fue exitosa en caso contrario obtendra False y se obtiene el mensaje de error en la propiedad LastError</returns>
        public bool RenameFile(string OldFile, string NewFileName, out string OriginaFileName)
        {
            // Assigned before the try so the out value is set even when the move fails.
            OriginaFileName = Path.GetFileName(OldFile);
            try
            {

                string Extension = Path.GetExtension(OldFile);
                string Directory = Path.GetDirectoryName(OldFile);
                string newFile = Directory + "\\" + NewFileName + Extension;
                // File.Move throws if newFile already exists, which is reported through LastError.
                File.Move(OldFile, newFile);
                return true;
            }
            catch (Exception ex)
            {
                stLastError = ex.Message;
                return false;
            }
        }
        /// <summary>
        /// Create a Directory in the path if not exist
        /// </summary>
        /// <param name="Path">Path where the directory cat will be created</param>
        /// <returns>True when directory is created, if not exist returns false and obtains the error Message in the LastError property</returns>
        public bool CreateDirectory(string Path)
        {
            try
            {
                if (!Directory.Exists(Path))
                {
                    Directory.CreateDirectory(Path);
                }
                return true;
            }
            catch (Exception ex)
            {
                stLastError = ex.Message;
                return false;
            }
        }
        /// <summary>
        /// Creates the file system to manage the templates, tasks and renders files
        /// </summary>
        /// <param name="BasePath">Base path of the file system</param>
        /// <returns>True when it was been created false if not and the ErrorMessage could be obtained in the LastError Property</returns>
        private bool CreateSystemDirectory(string BasePath)
        {
            try
            {
                // BasePath is joined with no separator, so it must end with one: "C:\data\" gives
                // "C:\data\Templates". The first folder that fails stops the rest.
                bool result = CreateDirectory(BasePath + "Templates");
                if (!result)
                {
                    return false;
                }
                result = CreateDirectory(BasePath + "Tasks");
                if (!result)
                {
                    return false;
                }
                result = CreateDirectory(BasePath + "Renders");
                if (!result)
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                stLastError = ex.Message;
                return false;
            }
        }
        /// <summary>
        /// Creates the QR Code
        /// </summary>
        /// <param name="Code">Data to encode</param>
        /// <param name="Path">Save path</param>
        /// <param name="Height">milimetters</param>
        /// <param name="Width">milimetters</param>
        private bool CreateQRCode(string Code,string Path, float Height = 3.0f, float Width = 3.0f)
        {
            try
            {
                // The code is drawn as a QR code at 200 dpi, 3 mm by 3 mm by default.
                // Resolution is set first so the millimetre sizes convert at that density.
                ICBB.Settings.Barcode = BarcodeType.QR;
                ICBB.Settings.Value = Code;
                ICBB.Settings.Resolution = 200f;
                var uom = UnitOfMeasure.Milimeter;
                ICBB.Settings.SetHeight(Height,uom);
                ICBB.Settings.SetWidth(Width,uom);
                var ima = ICBB.GetBarcodeAsBitmap();
                ima.Save(Path);
                return true;
            }
            catch (Exception ex)
            {
                stLastError = ex.ToString();
                return false;
            }
        }
        /// <summary>
        /// Get the required data to build the QRCode
        /// </summary>
        /// <param name="XMLString">XML Complete data</param>
        private string GetCFDIQRData(string XMLString)
        {
            try
            {
                string data = "";
                XmlDocument xml = new XmlDocument();
                xml.XmlResolver = null;
                xml.LoadXml(XMLString);
                // Elements are found by local name, so the namespace prefix does not matter.
                var tfe = GetElement(xml.DocumentElement, "TimbreFiscalDigital");
                var emi = GetElement(xml.DocumentElement, "Emisor");
                var rec = GetElement(xml.DocumentElement, "Receptor");
                var elemental =  xml.DocumentElement;
                // GetAttribute returns an empty string when the attribute is absent. The names are
                // case-sensitive: "rfc" and "total" here.
                var rfc_emisor = emi.GetAttribute("rfc");
                var rfc_receptor = rec.GetAttribute("rfc");
                var total = elemental.GetAttribute("total");
                var folio = tfe.GetAttribute("UUID");

                // For example rfc values AAA010101AAA and BBB020202BBB, total 1000.00 and a UUID
                // give "?re=AAA010101AAA&rr=BBB020202BBB&tt=1000.00&id=<UUID>".
                data = string.Format(QRCodeBase,rfc_emisor,rfc_receptor,total,folio);
                return data;
            }
            catch (Exception ex)
            {
                stLastError = ex.ToString();
                return null;
            }
        }
        /// <summary>
        /// Obtain the element in a XMLelement that contains all element of the XML object
        /// </summary>
        /// <param name="MainElement">Xml element that contains all elements</param>
        /// <param name="ElementName">Name of the element to search</param>
        /// <returns>The xmlelement if the element was founded else return null</returns>
        private XmlElement GetElement(XmlElement MainElement,string ElementName)
        {
            try
            {
                // This is a depth-first search that returns the first match in document order,
                // checking a child before that child's descendants.
                foreach (XmlElement item in MainElement.ChildNodes)
                {
                    if (item.LocalName == ElementName)
                    {
                        return item;
                    }
                    else {
                        XmlElement ReturnElement = GetElement(item, ElementName);
                        if (ReturnElement != null) return ReturnElement;
                    }
                }
                return null; 
            }
            catch (Exception ex)
            {
                stLastError = ex.ToString();
                return null;
            }
        }
        /// <summary>
        /// Obtain the file list in a location
        /// </summary>
        /// <param name="Location">Path whose directory contains the files</param>
        /// <returns>A list of string containing all file names in the location provided</returns>
        private List<string> ListFile(string Location)
        {
            try
            {
                // Lists the folder that contains Location, not Location itself.
                string dirPath = Path.GetDirectoryName(Location);
                return Directory.EnumerateFiles(dirPath).ToList<string>();
            }
            catch (Exception ex)
            {
                stLastError = ex.Message;
                return null;
            }
        }
        /// <summary>
        /// Obtain the file list in a location
        /// </summary>
        /// <param name="Location">Location that contains the files</param>
        /// <param name="Extension">File extension filter</param>
        /// <returns>A list of string containing all file names in the location provided and the extension filter</returns>
        private List<string> ListFile(string Location, string Extension)
        {
            try
            {
                // "xml" becomes the pattern "*.xml"; a pattern already holding "*." is used as
                // given.
                if (!Extension.Contains("*."))
                    Extension = "*." + Extension;

                return Directory.EnumerateFiles(Location, Extension).ToList<string>();
            }
            catch (Exception ex)
            {
                stLastError = ex.Message;
                return null;
            }
        }
        /// <summary>
        /// Determina si el string que contiene la data del control es un XML
        /// </summary>
        /// <param name="Data">XML String Data</param>
        /// <returns>True si los datos son un string xml, FALSE si no</returns>
        private bool IsXMLFile(string Data)
        {
            try
            {
                XmlDocument xml = new XmlDocument();
                xml.XmlResolver = null;
                xml.LoadXml(Data);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Determina si el string que contiene la data del control es un archivo XSLT
        /// </summary>
        /// <param name="Data">XSLT String Data</param>
        /// <returns>True si los datos son un string XSLT, FALSE si no</returns>
        private bool IsXSLTFile(string Data)
        {
            try
            {
                XslCompiledTransform xs = new XslCompiledTransform();
                // XslCompiledTransform.Load treats the string as a path or URI, so this is true
                // when Data names a loadable stylesheet, not when it holds stylesheet text.
                xs.Load(Data);
                return true;
            }
            catch {
                return false;
            }
        }
        /// <summary>
        /// Return if XMLString is CFDI compilant?
        /// </summary>
        private bool IsCFDI(string XMLString)
        {
            try
            {
                XmlDocument xml = new XmlDocument();
                xml.XmlResolver = null;
                xml.LoadXml(XMLString);
                // Only the root prefix is checked, in any case; the namespace URI is not.
                if (xml.DocumentElement.Prefix.ToLower() == "cfdi") return true;
                return false;
            }
            catch
            {
                return false;
            }
        }
        private string GetB64FromFile(string Path)
        {
            string Data = "";
            FileStream fs = new FileStream(Path, FileMode.Open,FileAccess.Read);
            byte[] FileData = new byte[fs.Length];
            fs.Read(FileData, 0, FileData.Length);
            // Breaks the Base64 text into lines every 76 characters.
            return Convert.ToBase64String(FileData, Base64FormattingOptions.InsertLineBreaks);
        }
        private bool addAditionalDataNode(string XMLString, string B64Logo, string B64QRCode,string OriginalPath)
        {
            try
            {
                string sstring = XMLString;
                XmlDocument xml = new XmlDocument();
                xml.XmlResolver = null;
                xml.LoadXml(XMLString);

                // The new element has no namespace and is appended as the last child of the root.
                XmlElement newElement = xml.CreateElement("aditionalData");

                if (B64Logo != null)
                {
                    XmlAttribute logoAttribute = xml.CreateAttribute("logo");
                    logoAttribute.Value = B64Logo;
                    newElement.Attributes.Append(logoAttribute);
                }

                if (B64QRCode != null)
                {
                    XmlAttribute qrAttribute = xml.CreateAttribute("codigoQR");
                    qrAttribute.Value = B64QRCode;
                    newElement.Attributes.Append(qrAttribute);
                }
                XmlAttribute importeConLetras = xml.CreateAttribute("importeConLetras");
                var total = xml.DocumentElement.Attributes["total"];
                var Moneda = xml.DocumentElement.Attributes["Moneda"];
                // A missing total counts as "0.00" and a missing Moneda as "MXN". The attribute
                // names are case-sensitive.
                importeConLetras.Value = enletras(total == null?"0.00":total.Value, Moneda== null?"MXN":Moneda.Value);
                newElement.Attributes.Append(importeConLetras);


                xml.DocumentElement.AppendChild(newElement);
                xml.Save(OriginalPath);
                return true;
            }
            catch (Exception)
            {
                
                return false;
            }
        }
        /// <summary>
        /// Turns an amount into Spanish words plus cents over 100. For example "1234.5" with MXN
        /// gives "MIL DOSCIENTOS TREINTA Y CUATRO 50/100 MXN", and "-5.25" gives "MENOS CINCO
        /// 25/100 MXN".
        /// </summary>
        private string enletras(string num, string Moneda)
        {
            string res, dec = "";

            res = "";
            long entero;
            double val;
            try
            {
                val = Convert.ToDouble(num);
            }
            catch
            {
                // Text that cannot be parsed as a number yields an empty string rather than an
                // error.
                return "";
            }
            entero = Convert.ToInt64(Math.Truncate(val));
            if (entero < 0)
                res = "MENOS ";
            // The sign is written once as MENOS and the absolute value is spelled.
            res += toText(Convert.ToDecimal(entero < 0 ? (entero * -1) : entero));
            // The cents are copied from the text after the dot, not from the parsed value. A
            // single digit is padded with a zero ("5" becomes "50"), digits past the second are
            // dropped, and no dot gives "00".
            string[] vals = num.Split('.');
            return res + " " + (vals.Length > 1 ? (vals[1].Length > 1 ? vals[1].Substring(0, 2) : vals[1] + "0") : "00") + "/100 " + Moneda;
        }
        private string toText(decimal value)
        {
            string Num2Text = "";
            // Works on the whole part only and recurses on smaller pieces. For example 234 becomes
            // toText(200) + " " + toText(34), giving "DOSCIENTOS TREINTA Y CUATRO".
            value = Math.Truncate(value);
            if (value == 0) Num2Text = "CERO";
            else if (value == 1) Num2Text = "UNO";
            else if (value == 2) Num2Text = "DOS";
            else if (value == 3) Num2Text = "TRES";
            else if (value == 4) Num2Text = "CUATRO";
            else if (value == 5) Num2Text = "CINCO";
            else if (value == 6) Num2Text = "SEIS";
            else if (value == 7) Num2Text = "SIETE";
            else if (value == 8) Num2Text = "OCHO";
            else if (value == 9) Num2Text = "NUEVE";
            else if (value == 10) Num2Text = "DIEZ";
            else if (value == 11) Num2Text = "ONCE";
            else if (value == 12) Num2Text = "DOCE";
            else if (value == 13) Num2Text = "TRECE";
            else if (value == 14) Num2Text = "CATORCE";
            else if (value == 15) Num2Text = "QUINCE";
            else if (value < 20) Num2Text = "DIECI" + toText(value - 10);
            else if (value == 20) Num2Text = "VEINTE";
            else if (value < 30) Num2Text = "VEINTI" + toText(value - 20);
            else if (value == 30) Num2Text = "TREINTA";
            else if (value == 40) Num2Text = "CUARENTA";
            else if (value == 50) Num2Text = "CINCUENTA";
            else if (value == 60) Num2Text = "SESENTA";
            else if (value == 70) Num2Text = "SETENTA";
            else if (value == 80) Num2Text = "OCHENTA";
            else if (value == 90) Num2Text = "NOVENTA";
            else if (value < 100) Num2Text = toText(Math.Truncate(value / 10) * 10) + " Y " + toText(value % 10);
            else if (value == 100) Num2Text = "CIEN";
            else if (value < 200) Num2Text = "CIENTO " + toText(value - 100);
            else if ((value == 200) || (value == 300) || (value == 400) || (value == 600) || (value == 800)) Num2Text = toText(Math.Truncate(value / 100)) + "CIENTOS";
            else if (value == 500) Num2Text = "QUINIENTOS";
            else if (value == 700) Num2Text = "SETECIENTOS";
            else if (value == 900) Num2Text = "NOVECIENTOS";
            else if (value < 1000) Num2Text = toText(Math.Truncate(value / 100) * 100) + " " + toText(value % 100);
            else if (value == 1000) Num2Text = "MIL";
            else if (value < 2000) Num2Text = "MIL " + toText(value % 1000);
            else if (value < 1000000)
            {
                // The thousands count is spelled recursively: 5000 gives "CINCO MIL" and 21000
                // gives "VEINTIUNO MIL". 1000 to 1999 are handled above as plain "MIL".
                Num2Text = toText(Math.Truncate(value / 1000)) + " MIL";
                if ((value % 1000) > 0) Num2Text = Num2Text + " " + toText(value % 1000);
            }
            else if (value == 1000000) Num2Text = "UN MILLON";
            else if (value < 2000000) Num2Text = "UN MILLON " + toText(value % 1000000);
            else if (value < 1000000000000)
            {
                // Millions take the same shape as thousands. Exactly one million and 1,000,001 to
                // 1,999,999 use the singular "UN MILLON" branches above.
                Num2Text = toText(Math.Truncate(value / 1000000)) + " MILLONES ";
                if (value - Math.Truncate(value / 1000000) * 1000000 > 0) Num2Text = Num2Text + " " + toText(value - Math.Truncate(value / 1000000) * 1000000);
            }
            else if (value == 1000000000000) Num2Text = "UN BILLON";
            else if (value < 2000000000000) Num2Text = "UN BILLON " + toText(value - Math.Truncate(value / 1000000000000) * 1000000000000);
            else
            {
                // From two billion (10^12) up, the count of billions is spelled recursively with
                // the rest appended after it.
                Num2Text = toText(Math.Truncate(value / 1000000000000)) + " BILLONES";
                if (value - Math.Truncate(value / 1000000000000) * 1000000000000 > 0) Num2Text = Num2Text + " " + toText(value - Math.Truncate(value / 1000000000000) * 1000000000000);
            }
            return Num2Text;
        }
    }
    /// <summary>
    /// The kinds of input AnalizeString can report; InvalidFile covers anything unrecognised and
    /// any failure.
    /// </summary>
    public enum FileType
    {
        XML, ZIP, XSLT, XMLToDownload, ZIPToDownload, XSLTtoDownload, InvalidFile
    }
}
