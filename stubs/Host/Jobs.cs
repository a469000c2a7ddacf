using System;
using System.Collections.Generic;
using System.IO;
using talnoza.Data.Commands.Models.Command;
using talnoza.Data.Commands.Models.ResultSetModel;
using talnoza.Data.Commands.Runtime;
using talnoza.tools.NetLexFncs;

namespace Host
{
    /// <summary>
    /// The jobs of the parts that the host calls, by name: each calls the part's public method,
    /// shows its window where it has one, and gives what it returns and the part's last error.
    /// </summary>
    public static class Jobs
    {
        public class Job
        {
            public string Args, Description;
            public Func<HostProgram, string[], object[]> Run;
        }

        public static readonly SortedDictionary<string, Job> All = new SortedDictionary<string, Job>
        {
            { "conexiones", new Job { Args = "", Description = "Lista de conexiones (005 showDBAccessInfo)",
                Run = (h, a) => { dbAccessInfo.cMain m = Db(h); m.showDBAccessInfo(); return new object[] { null, m.lastErrorDescription }; } } },
            { "conexion-agregar", new Job { Args = "[access]", Description = "Agrega un registro de conexión (005 addDBAccessInfo)",
                Run = (h, a) => { dbAccessInfo.cMain m = Db(h); dbAccessInfo.cDBAccessInfo r = m.addDBAccessInfo(a.Length > 0 && a[0] == "access"); return new object[] { r == null ? null : r.ID, m.lastErrorDescription }; } } },
            { "conexion-editar", new Job { Args = "ID [access]", Description = "Edita un registro de conexión (005 editDBAccessInfo)",
                Run = (h, a) => { dbAccessInfo.cMain m = Db(h); return new object[] { m.editDBAccessInfo(a[0], a.Length > 1 && a[1] == "access"), m.lastErrorDescription }; } } },
            { "conexion-borrar", new Job { Args = "ID", Description = "Borra un registro de conexión (005 deleteDBAccessInfo)",
                Run = (h, a) => { dbAccessInfo.cMain m = Db(h); return new object[] { m.deleteDBAccessInfo(a[0]), m.lastErrorDescription }; } } },
            { "conectar", new Job { Args = "MOTOR", Description = "Conecta con el registro GECNX01 (007 getAccess.connect; 1 SQL Server, 2 MySQL, 3 Access)",
                Run = (h, a) => { miteTia.getAccess g = new miteTia.getAccess(); return new object[] { g.connect(h.Cnn, HostProgram.DictionaryPath, int.Parse(a[0])), g.LastErrorDescription }; } } },
            { "formula", new Job { Args = "\"EXPR\"", Description = "Evalúa una fórmula (014 cSolverFormula.Evaluar)",
                Run = (h, a) => { cSolverFormula s = new cSolverFormula(); s.LoadDictionary(); object r = null; s.Evaluar(a[0], ref r, s.solver); return new object[] { r, s.error_descripcion }; } } },
            { "comando", new Job { Args = "ARCHIVO [nombre=valor ...]", Description = "Ejecuta un archivo de comandos y da su XML (018 Extractor)",
                Run = (h, a) => Comando(h, a) } },
        };

        /// <summary>
        /// Runs the command file with the parameters given as text, each converted to the type its
        /// parameter declares.
        /// </summary>
        private static object[] Comando(HostProgram h, string[] a)
        {
            Command command = new Command();
            command.Load(Path.GetFullPath(a[0]));
            Dictionary<string, object> pars = new Dictionary<string, object>();
            for (int i = 1; i < a.Length; i++)
            {
                string[] nv = a[i].Split(new[] { '=' }, 2);
                pars[nv[0]] = ValueTypes.GetValue(nv[1], command.parameters[nv[0]].value.Type);
            }
            Extractor ext = new Extractor();
            int rows = 0;
            ext.RowProcessed += (sender, e) => rows++;
            string xml = ext.ExecuteRS(h.Engine(), command, OutputFormat.XML, pars);
            return new object[] { xml + "\nFilas procesadas: " + rows, "" };
        }

        private static dbAccessInfo.cMain Db(HostProgram h)
        {
            dbAccessInfo.cMain m = new dbAccessInfo.cMain();
            m.setADODBConnection(h.Cnn);
            return m;
        }
    }

    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length == 0 || !Jobs.All.ContainsKey(args[0]))
            {
                Console.WriteLine("Uso: Host.exe <trabajo> [argumentos]. Trabajos:");
                foreach (KeyValuePair<string, Jobs.Job> j in Jobs.All)
                    Console.WriteLine("  " + (j.Key + " " + j.Value.Args).PadRight(34) + j.Value.Description);
                return args.Length == 0 ? 0 : 2;
            }
            HostProgram host = new HostProgram(HostProgram.Env("ENT_DB_NAME", "enterprise"));
            if (!host.Start(int.Parse(HostProgram.Env("ENT_MOTOR", "1")), HostProgram.Env("ENT_USER", "ADMIN")))
            {
                Console.WriteLine("No se pudo iniciar: " + host.LastError);
                return 1;
            }
            string[] rest = new string[args.Length - 1];
            Array.Copy(args, 1, rest, 0, rest.Length);
            object[] result;
            try
            {
                result = Jobs.All[args[0]].Run(host, rest);
            }
            catch (Exception ex)
            {
                result = new object[] { null, ex.Message };
            }
            Console.WriteLine("Resultado: " + (result[0] ?? "(nada)"));
            if (result.Length > 1 && !string.IsNullOrEmpty(result[1] as string)) Console.WriteLine("Último error: " + result[1]);
            return 0;
        }
    }
}
