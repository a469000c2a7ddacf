using System;
using System.IO;
using talnoza.Data.SQLSvrAdapter;

namespace tests
{
    /// <summary>
    /// A database of the test class's own on the MariaDB that .ci/run starts, created through the
    /// parts' own driver and dropped at the end.
    /// </summary>
    public sealed class Db : IDisposable
    {
        public readonly string Name = "t" + Guid.NewGuid().ToString("N").Substring(0, 12);
        public readonly SQLSvrAccess Access = new SQLSvrAccess();

        public static string Env(string name, string def) { return Environment.GetEnvironmentVariable(name) ?? def; }

        public static string Dictionary()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "sql", "sqlDictionary.xml"))) dir = Path.GetDirectoryName(dir);
            return File.ReadAllText(Path.Combine(dir, "sql", "sqlDictionary.xml"));
        }

        public Db()
        {
            SQLSvrEngine engine = new SQLSvrEngine(Dictionary(), 1);
            engine.Host = Env("ENT_DB_HOST", "127.0.0.1") + "," + Env("ENT_DB_PORT", "3306");
            engine.userName = Env("ENT_DB_USER", "ent");
            engine.PWD = Env("ENT_DB_PASSWORD", "ent");
            if (!Access.connect(engine)) throw Access.LastException.Exception;
        }

        public void Dispose()
        {
            ((SQLSvrDefinition)Access.getDataDefinition()).dropDatabase(Name);
            Access.disconnect();
        }
    }
}
