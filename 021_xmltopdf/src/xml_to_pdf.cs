using System;
using System.IO;

namespace xml_to_pdf
{
    /// <summary>
    /// Every public method runs the same steps: build GUID temp paths, produce or write the FO, run
    /// the renderer and wait, then check the PDF; only how the FO is obtained differs.
    /// </summary>
    public class XML_To_PDF
    {
        /// <summary>
        /// One AdminFile per instance holds LastError, so calls made at the same time on a shared
        /// instance can read each other's error.
        /// </summary>
        adminfilefo.AdminFile oAdmin = new adminfilefo.AdminFile();

        //*****************************************
        //* Archivo .exe generador de PDF's; la variable de entorno ENT_FO_TO_PDF lo cambia.
        private string ExePath = Environment.GetEnvironmentVariable("ENT_FO_TO_PDF") ?? @"C:\Renders\pdf\fo_to_pdf.exe";

        public XML_To_PDF() { }

        //*****************************************
        //* Realiza el render de un XML a PDF en cualquier 
        //* momento del proceso de renderizado.
        //* Usa los siguientes valores por default:
        //* PDFResultPath = %TEMP%\{Guid}.pdf
        //* ShowResult = false.
        //* 
        //* Ejemplo:
        //* <codigo>
        //*    new XML_To_PDF().GeneratePDF(XMLPath, XSLTPath, PDFResultPath);
        //* </codigo>
        //* 
        //* Argumentos
        //* XMLPath: Ruta del archivo .xml de origen
        //* XSLTPath: Ruta del archivo .xsl de transformación
        //* PDFResultPath: [Opcional, Nothing por default] Ruta del archivo .pdf a generar
        //* ShowResult: [Opcional, False por default] Indica si mostrar el resultado 
        public void GeneratePDF(string XMLPath, string XSLTPath, string PDFResultPath = null, Boolean ShowResult = false)
        {
            try
            {
                
                // A fresh GUID in upper case without hyphens, 32 hex digits, keeps the .fo, .pdf
                // and .log of concurrent calls from sharing names in the temp folder; none of
                // these files is ever deleted.
                string NombreArchivo = System.Guid.NewGuid().ToString().ToUpper().Replace("-", "");

                // Crear el path de los archivos de salida
                // FOPath = $temporal$\p.fo
                // PDFPath = $temporal$\p.pdf
                // LogPath = $temporal$\p.log
                string FOPath = System.IO.Path.GetTempPath() + NombreArchivo + ".fo";
                // A caller's PDFResultPath is used as given; a file already there from an earlier
                // run is removed first, so the Exists check reflects only this render.
                string PDFPath = PDFResultPath == null ? System.IO.Path.GetTempPath() + NombreArchivo + ".pdf" : PDFResultPath;
                if (System.IO.File.Exists(PDFPath)) System.IO.File.Delete(PDFPath);
                string LogPath = System.IO.Path.GetTempPath() + NombreArchivo + ".log";
                string Argumentos = "\"FOPath=" + FOPath + "\" \"PDFPath=" + PDFPath + "\" \"LogPath=" + LogPath + "\"";

                // The renderer only runs once CreateFileToFo reports success, and LastError then
                // becomes the exception message.
                if (oAdmin.CreateFileToFo(XMLPath, XSLTPath, FOPath))
                {
                    ExecProcess(Argumentos);

                    // A missing PDF is the only failure signal from the renderer, and its log
                    // becomes the exception text; if the renderer wrote no log either, ReadAllText
                    // throws FileNotFoundException, which gets wrapped instead.
                    if (System.IO.File.Exists(PDFPath) == false)
                        throw new Exception(System.IO.File.ReadAllText(LogPath));
                    
                    // AbrirDocumento opens the PDF with whatever program the system has associated
                    // with PDFs, and it does not wait for that program.
                    if (ShowResult) AbrirDocumento(PDFPath);
                }
                else
                    throw new Exception(oAdmin.LastError);
            }
            catch (Exception ex)
            {
                // Rewrapping with ex.ToString() puts the inner type, message and stack trace into
                // the new message, so callers get a plain Exception and lose the original type and
                // InnerException.
                throw new Exception(ex.ToString());
            }
        }

        //*****************************************
        //* Realiza el render de un FO a PDF en cualquier 
        //* momento del proceso de renderizado.
        //* Usa los siguientes valores por default:
        //* PDFResultPath = %TEMP%\{Guid}.pdf
        //* ShowResult = false.
        //* 
        //* Ejemplo:
        //* <codigo>
        //*    new XML_To_PDF().GeneratePDF(FOFilePath, PDFResultPath);
        //* </codigo>
        //* 
        //* Argumentos
        //* FOFilePath: Ruta del archivo .fo de origen
        //* PDFResultPath: [Opcional, Nothing por default] Ruta del archivo .pdf a generar
        //* ShowResult: [Opcional, False por default] Indica si mostrar el resultado 
        public void GeneratePDF(string FOFilePath, string PDFResultPath = null, Boolean ShowResult = false)
        {
            try
            {
                string NombreArchivo = System.Guid.NewGuid().ToString().ToUpper().Replace("-", "");
                
                // Crear el path de los archivos de salida
                // FOPath = FOFilePath
                // PDFPath = $temporal$\p.pdf
                // LogPath = $temporal$\p.log
                string FOPath = FOFilePath;
                // Here the FO file is the caller's own and is passed straight to the renderer with
                // no check that it exists; only the PDF and log get GUID names.
                string PDFPath = PDFResultPath == null ? System.IO.Path.GetTempPath() + NombreArchivo + ".pdf" : PDFResultPath;
                if (System.IO.File.Exists(PDFPath)) System.IO.File.Delete(PDFPath);
                string LogPath = System.IO.Path.GetTempPath() + NombreArchivo + ".log";
                string Argumentos = "\"FOPath=" + FOPath + "\" \"PDFPath=" + PDFPath + "\" \"LogPath=" + LogPath + "\"";

                ExecProcess(Argumentos);
                
                if (System.IO.File.Exists(PDFPath) == false)
                    throw new Exception(System.IO.File.ReadAllText(LogPath));

                if (ShowResult) AbrirDocumento(PDFPath);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }

        //*****************************************
        //* Realiza el render de un XML a PDF en cualquier 
        //* momento del proceso de renderizado.
        //* Usa los siguientes valores por default:
        //* PDFResultPath = %TEMP%\{Guid}.pdf
        //* ShowResult = false.
        //* 
        //* Ejemplo:
        //* <codigo>
        //*    new XML_To_PDF().GeneratePDF_From_String(XMLString, XSLTLocation, PDFResultPath);
        //* </codigo>
        //* 
        //* Argumentos
        //* XMLString: XML a ser manipulado
        //* XSLTLocation: Ruta de archivo de transformacion a usar
        //* PDFResultPath: [Opcional, Nothing por default] Ruta del archivo .pdf a generar
        //* ShowResult: [Opcional, False por default] Indica si mostrar el resultado 
        public void GeneratePDF_From_String(string XMLString, string XSLTLocation, string PDFResultPath = null, Boolean ShowResult = false)
        {
            try
            {
                string NombreArchivo = System.Guid.NewGuid().ToString().ToUpper().Replace("-", "");

                // Crear el path de los archivos de salida
                // FOPath = $temporal$\p.fo
                // XMLPath = $temporal$\p.xml
                // PDFPath = $temporal$\p.pdf
                // LogPath = $temporal$\p.log
                string FOPath = System.IO.Path.GetTempPath() + NombreArchivo + ".fo";
                string XSLTFilePath = XSLTLocation;
                string XMLPath = System.IO.Path.GetTempPath() + NombreArchivo + ".XML";
                string PDFPath = PDFResultPath == null ? System.IO.Path.GetTempPath() + NombreArchivo + ".pdf" : PDFResultPath;
                if (System.IO.File.Exists(PDFPath)) System.IO.File.Delete(PDFPath);
                string LogPath = System.IO.Path.GetTempPath() + NombreArchivo + ".log";
                string Argumentos = "\"FOPath=" + FOPath + "\" \"PDFPath=" + PDFPath + "\" \"LogPath=" + LogPath + "\"";

                // Guardar temporalmente el XML para realizar el render a PDF
                System.IO.File.WriteAllText(XMLPath, XMLString);

                if (oAdmin.CreateFileToFo(XMLPath, XSLTFilePath, FOPath))
                {
                    ExecProcess(Argumentos);

                    if (System.IO.File.Exists(PDFPath) == false) 
                        throw new Exception(System.IO.File.ReadAllText(LogPath));
                    
                    if (ShowResult) AbrirDocumento(PDFPath);
                }
                else
                    throw new Exception(oAdmin.LastError);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }

        //*****************************************
        //* Realiza el render de un FO a PDF en cualquier 
        //* momento del proceso de renderizado.
        //* Usa los siguientes valores por default:
        //* PDFResultPath = %TEMP%\{Guid}.pdf
        //* ShowResult = false.
        //* 
        //* Ejemplo:
        //* <codigo>
        //*    new XML_To_PDF().GeneratePDF_From_String(FOFile, PDFResultPath);
        //* </codigo>
        //* 
        //* Argumentos
        //* FOFileString: FO a ser manipulado
        //* PDFResultPath: [Opcional, Nothing por default] Ruta del archivo .pdf a generar
        //* ShowResult: [Opcional, False por default] Indica si mostrar el resultado 
        public void GeneratePDF_From_String(string FOFileString, string PDFResultPath = null, Boolean ShowResult = false)
        {
            try
            {
                string NombreArchivo = System.Guid.NewGuid().ToString().ToUpper().Replace("-", "");

                // Crear el path de los archivos de salida
                // FOPath = $temporal$\p.fo
                // PDFPath = $temporal$\p.pdf
                // LogPath = $temporal$\p.log
                string FOPath = System.IO.Path.GetTempPath() + NombreArchivo + ".fo";
                string PDFPath = PDFResultPath == null ? System.IO.Path.GetTempPath() + NombreArchivo + ".pdf" : PDFResultPath;
                if (System.IO.File.Exists(PDFPath)) System.IO.File.Delete(PDFPath);
                string LogPath = System.IO.Path.GetTempPath() + NombreArchivo + ".log";
                string Argumentos = "\"FOPath=" + FOPath + "\" \"PDFPath=" + PDFPath + "\" \"LogPath=" + LogPath + "\"";

                // Guardar temporalmente el FO para realizar el render a PDF
                System.IO.File.WriteAllText(FOPath, FOFileString);

                ExecProcess(Argumentos);

                if (System.IO.File.Exists(PDFPath) == false) 
                    throw new Exception(System.IO.File.ReadAllText(LogPath));
                
                if (ShowResult) AbrirDocumento(PDFPath);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }

        /// <summary>
        /// Abre un documento con el programa que el sistema le asocia; fuera de Windows se lo da
        /// al abridor del escritorio (xdg-open).
        /// </summary>
        public static void AbrirDocumento(string path)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT) System.Diagnostics.Process.Start(path);
            else System.Diagnostics.Process.Start("xdg-open", "\"" + path + "\"");
        }

        private void ExecProcess(string Argumentos)
        {
            // The renderer gets one argument string of key=value pairs, each in quotes, so a temp
            // folder or PDFResultPath that contains a space stays in its pair.
            var process = System.Diagnostics.Process.Start(ExePath, Argumentos);
            // WaitForExit has no timeout, so a renderer that hangs blocks the caller for good; the
            // exit code is never read, and success is judged only by whether the PDF exists
            // afterwards.
            process.WaitForExit();
        }
    }

}
