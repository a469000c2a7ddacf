/*
 * Reads the server settings from ENT_DB_* variables, with local defaults, and uses them in two
 * places: to build the engine of the chosen adapter, and to open a direct MySqlConnector
 * connection that creates and drops whole databases. The constructor connects once and throws the
 * adapter's stored exception if that fails. Dispose disconnects before it drops the database by
 * Name.
 */
using System;
using System.IO;
using MySqlConnector;
using talnoza.Data.DataAccess;
using talnoza.Data.MSAccessAdapter;
using talnoza.Data.MySqlAdapter;
using talnoza.Data.SQLSvrAdapter;

namespace tests
{
    /// <summary>
    /// A database of the test class's own on the MariaDB that .ci/run starts, reached through one
    /// of the adapters and dropped at the end.
    /// </summary>
    public sealed class Db : IDisposable
    {
        /// <summary>
        /// "t" plus the first 12 hex digits of a new GUID, so each name starts with a letter, holds
        /// only letters and digits, and differs between instances.
        /// </summary>
        public readonly string Name = "t" + Guid.NewGuid().ToString("N").Substring(0, 12);
        public readonly Access Access;

        public static string Env(string name, string def) { return Environment.GetEnvironmentVariable(name) ?? def; }
        public static string Host { get { return Env("ENT_DB_HOST", "127.0.0.1"); } }
        public static string Port { get { return Env("ENT_DB_PORT", "3306"); } }
        public static string User { get { return Env("ENT_DB_USER", "ent"); } }
        public static string Password { get { return Env("ENT_DB_PASSWORD", "ent"); } }

        public static string DictionaryPath()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "sql", "sqlDictionary.xml"))) dir = Path.GetDirectoryName(dir);
            return Path.Combine(dir, "sql", "sqlDictionary.xml");
        }

        public static string Dictionary() { return File.ReadAllText(DictionaryPath()); }

        /// <summary>
        /// Motor as 007 numbers them: 1 SQL Server (006), 2 MySQL (024), 3 Access (025).
        /// </summary>
        public Db(int motor = 1)
        {
            object engine;
            if (motor == 1)
            {
                // SQL Server takes the port after a comma in its host name, while MySQL takes it
                // after a colon.
                SQLSvrEngine e = new SQLSvrEngine(Dictionary(), 1) { Host = Host + "," + Port, userName = User, PWD = Password };
                engine = e; Access = new SQLSvrAccess();
            }
            else if (motor == 3)
            {
                // The Access file, made as Access would make it: the stand-in opens only one that exists.
                Run("CREATE DATABASE `" + Name + "`");
                engine = new MSAccessEngine(Dictionary(), 1) { DataSource = @"C:\datos\" + Name + ".accdb" };
                Access = new MSAccessAccess();
            }
            else
            {
                // Any motor other than 1 or 3 falls through to MySQL.
                engine = new MySqlEngine(Dictionary(), 1) { Host = Host + ":" + Port, userName = User, PWD = Password };
                Access = new MySqlAccess();
            }
            if (!Access.connect(engine)) throw Access.LastException.Exception;
        }

        public void Dispose()
        {
            Access.disconnect();
            // IF EXISTS keeps Dispose from failing when no database of this name was made.
            Run("DROP DATABASE IF EXISTS `" + Name + "`");
        }

        private static void Run(string sql)
        {
            // The connection names no database, so the statements act on the server as a whole.
            using (MySqlConnection c = new MySqlConnection("Server=" + Host + ";Port=" + Port + ";User ID=" + User + ";Password=" + Password + ";SslMode=None;AllowPublicKeyRetrieval=true"))
            {
                c.Open();
                new MySqlCommand(sql, c).ExecuteNonQuery();
            }
        }
    }
}
