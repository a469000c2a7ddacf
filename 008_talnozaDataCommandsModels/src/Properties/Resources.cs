using System.IO;

namespace talnoza.Data.Commands.Models.Properties
{
    /// <summary>
    /// Recursos del ensamblado: command es el esquema (command.xsd) con que se valida un archivo de
    /// comandos.
    /// </summary>
    internal static class Resources
    {
        internal static string command
        {
            get
            {
                using (Stream s = typeof(Resources).Assembly.GetManifestResourceStream("talnoza.Data.Commands.Models.Properties.command.xsd"))
                using (StreamReader r = new StreamReader(s))
                    return r.ReadToEnd();
            }
        }
    }
}
