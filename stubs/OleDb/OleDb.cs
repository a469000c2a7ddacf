// Stand-in for System.Data.OleDb and the Access database engine: the members that 025 calls,
// handing on to MariaDB through MySqlConnector (stubs/MariaDb), one database per data-source file
// (a file that does not exist is a database that does not), with the Access SQL rewritten into
// MariaDB's dialect. Compiled into 025 and 018 only when not building on Windows, where the real
// provider is used.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using MySqlConnector;
using Stubs.MariaDb;

namespace System.Data.OleDb
{
    internal static class AccessSqlToMariaDb
    {
        private static readonly string[] typeNames = { "counter", "text", "memo", "yesno", "long", "short", "double", "datetime", "currency", "longbinary", "decimal", "integer", "byte" };

        public static string Rewrite(string sql)
        {
            return SqlText.OutsideLiterals(sql, s =>
            {
                s = SqlText.Top(SqlText.Brackets(s, typeNames));
                s = Regex.Replace(s, @"#(\d{4}-\d{2}-\d{2}( \d{2}:\d{2}(:\d{2})?)?)#", "'$1'");
                s = Regex.Replace(s, @"\bNz\s*\(", "IFNULL(", SqlText.I);
                s = Regex.Replace(s, @"\bIIf\s*\(", "IF(", SqlText.I);
                s = Regex.Replace(s, @"\bCCur\s*\(", "(0.0000 + ", SqlText.I);
                if (!Regex.IsMatch(s, @"^\s*(CREATE|ALTER)\s+TABLE\b", SqlText.I)) return s;
                s = Regex.Replace(s, @"\bCOUNTER\b", "INT AUTO_INCREMENT", SqlText.I);
                s = Regex.Replace(s, @"\bCONSTRAINT\s+\w+\s+PRIMARY\s+KEY\b(?!\s*\()", "PRIMARY KEY", SqlText.I);
                s = Regex.Replace(s, @"\bTEXT\s*\(\s*(\d+)\s*\)", "VARCHAR($1)", SqlText.I);
                s = Regex.Replace(s, @"\bMEMO\b", "LONGTEXT", SqlText.I);
                s = Regex.Replace(s, @"\bYESNO\b", "TINYINT(1)", SqlText.I);
                s = Regex.Replace(s, @"\bLONG\b", "INT", SqlText.I);
                s = Regex.Replace(s, @"\bSHORT\b", "SMALLINT", SqlText.I);
                s = Regex.Replace(s, @"\bLONGBINARY\b", "LONGBLOB", SqlText.I);
                return Regex.Replace(s, @"\bCURRENCY\b", "DECIMAL(19,4)", SqlText.I);
            });
        }
    }

    public class OleDbConnection : IDisposable
    {
        internal MySqlConnection inner = new MySqlConnection();
        internal OleDbTransaction current;
        public string ConnectionString { get; set; }

        public OleDbConnection() { }
        public OleDbConnection(string connectionString) { ConnectionString = connectionString; }

        /// <summary>
        /// Only the Access engine's providers (ACE, Jet) open, and only a data-source file that
        /// exists: the database its name gives.
        /// </summary>
        public void Open()
        {
            DbConnectionStringBuilder b = new DbConnectionStringBuilder { ConnectionString = ConnectionString };
            object provider, source;
            if (!b.TryGetValue("Provider", out provider) || !Regex.IsMatch(provider.ToString().Trim(), @"^Microsoft\.(ACE|Jet)\.OLEDB\.", SqlText.I))
                throw new InvalidOperationException("El proveedor '" + provider + "' no está registrado en el equipo local.");
            if (!b.TryGetValue("Data Source", out source) || source.ToString().Trim() == "")
                throw new InvalidOperationException("No se indicó el archivo de base de datos (Data Source).");
            string file = source.ToString().Replace('\\', '/');
            string database = Regex.Replace(Path.GetFileNameWithoutExtension(file).ToLower(), "[^a-z0-9_]", "_");
            inner.ConnectionString = Server.ConnectionString(null, null, null, null, null);
            inner.Open();
            try
            {
                inner.ChangeDatabase(database);
            }
            catch (MySqlException)
            {
                inner.Close();
                // A database that cannot be selected, for any reason, comes out here as
                // FileNotFoundException, where the Access provider reports a missing file with
                // OleDbException.
                throw new FileNotFoundException("No se encontró el archivo '" + source + "'.", source.ToString());
            }
        }

        public void Close() { inner.Close(); }
        public void Dispose() { inner.Dispose(); }

        public OleDbTransaction BeginTransaction()
        {
            // A second call while a transaction is pending just replaces current here, where the
            // real OleDbConnection throws InvalidOperationException because it does not support
            // parallel transactions.
            current = new OleDbTransaction(this, inner.BeginTransaction());
            return current;
        }
    }

    public class OleDbTransaction : IDisposable
    {
        private readonly OleDbConnection connection;
        internal readonly MySqlTransaction inner;

        internal OleDbTransaction(OleDbConnection connection, MySqlTransaction inner) { this.connection = connection; this.inner = inner; }

        public void Commit() { inner.Commit(); connection.current = null; }
        public void Rollback() { inner.Rollback(); connection.current = null; }
        public void Dispose() { inner.Dispose(); if (connection.current == this) connection.current = null; }
    }

    /// <summary>
    /// Parameters go by position, as the ? marks in the text.
    /// </summary>
    public class OleDbParameterCollection : List<KeyValuePair<string, object>>
    {
        public void AddWithValue(string name, object value) { Add(new KeyValuePair<string, object>(null, value)); }
    }

    public class OleDbCommand : IDisposable
    {
        public OleDbConnection Connection { get; set; }
        public OleDbTransaction Transaction { get; set; }
        public string CommandText { get; set; }
        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        internal MySqlCommand Build()
        {
            // The command's Transaction property is never read, and the connection's pending
            // transaction is used. The real OleDbCommand throws InvalidOperationException when the
            // connection has a pending transaction and Transaction is not set to it.
            return Server.Command(Connection.inner, Connection.current == null ? null : Connection.current.inner, AccessSqlToMariaDb.Rewrite(CommandText), 30, Parameters);
        }

        public int ExecuteNonQuery() { using (MySqlCommand c = Build()) return c.ExecuteNonQuery(); }
        public object ExecuteScalar() { return Server.Scalar(Build()); }
        public OleDbDataReader ExecuteReader() { return new OleDbDataReader(Build().ExecuteReader()); }
        public void Dispose() { }
    }

    public class OleDbDataReader : IDisposable
    {
        private readonly MySqlDataReader inner;
        internal OleDbDataReader(MySqlDataReader inner) { this.inner = inner; }

        public int FieldCount { get { return inner.FieldCount; } }
        public bool Read() { return inner.Read(); }
        public void Close() { inner.Close(); }
        public void Dispose() { inner.Dispose(); }
        public string GetName(int i) { return inner.GetName(i); }
        public Type GetFieldType(int i) { return inner.GetFieldType(i); }
        public bool IsDBNull(int i) { return inner.IsDBNull(i); }
        public object GetValue(int i) { return inner.GetValue(i); }
    }

    public class OleDbDataAdapter
    {
        private readonly OleDbCommand command;
        public OleDbDataAdapter(OleDbCommand command) { this.command = command; }
        public int Fill(DataSet ds) { return Server.Fill(command.Build(), ds); }
    }
}
