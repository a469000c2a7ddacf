// Stand-in for System.Data.SqlClient (SQL Server's client): the members that 006 calls, handing
// on to MariaDB through MySqlConnector, with the T-SQL rewritten by TSqlToMariaDb. Compiled into
// 006 only when not building on Windows, where the real client is used.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using MySqlConnector;
using Stubs.MariaDb;

namespace System.Data.SqlClient
{
    /// <summary>
    /// Data Source is "host" or "host,port", as SQL Server writes it.
    /// </summary>
    public class SqlConnectionStringBuilder
    {
        public string DataSource = "", UserID = "", Password = "", InitialCatalog = "";
        /// <summary>
        /// IntegratedSecurity is never read from the connection string or written to it here, while
        /// the real builder parses and emits Integrated Security.
        /// </summary>
        public bool IntegratedSecurity;

        public SqlConnectionStringBuilder() { }

        public SqlConnectionStringBuilder(string connectionString)
        {
            DbConnectionStringBuilder b = new DbConnectionStringBuilder { ConnectionString = connectionString };
            object v;
            if (b.TryGetValue("Data Source", out v)) DataSource = v.ToString();
            if (b.TryGetValue("User ID", out v)) UserID = v.ToString();
            if (b.TryGetValue("Password", out v)) Password = v.ToString();
            if (b.TryGetValue("Initial Catalog", out v) || b.TryGetValue("Database", out v)) InitialCatalog = v.ToString();
        }

        public string ConnectionString
        {
            get
            {
                DbConnectionStringBuilder b = new DbConnectionStringBuilder();
                // User ID and Password are written even when empty, where the real builder emits
                // only the keywords that were set.
                b["Data Source"] = DataSource; b["User ID"] = UserID; b["Password"] = Password;
                if (InitialCatalog != "") b["Initial Catalog"] = InitialCatalog;
                return b.ConnectionString;
            }
        }
    }

    public class SqlConnection : IDisposable
    {
        internal MySqlConnection inner = new MySqlConnection();
        internal SqlTransaction current;
        public string ConnectionString { get; set; }

        public SqlConnection() { }
        public SqlConnection(string connectionString) { ConnectionString = connectionString; }

        public void Open()
        {
            SqlConnectionStringBuilder sb = new SqlConnectionStringBuilder(ConnectionString);
            string[] hp = sb.DataSource.Split(',');
            inner.ConnectionString = Server.ConnectionString(hp[0].Trim(), hp.Length > 1 ? hp[1].Trim() : null, sb.UserID, sb.Password, sb.InitialCatalog);
            inner.Open();
        }

        public void Close() { inner.Close(); }
        public void Dispose() { inner.Dispose(); }
        public void ChangeDatabase(string name) { inner.ChangeDatabase(name); }
        public string Database { get { return inner.Database; } }

        public SqlTransaction BeginTransaction()
        {
            // A second call while a transaction is pending just replaces current here, where
            // SqlClient throws InvalidOperationException because it does not support parallel
            // transactions.
            current = new SqlTransaction(this, inner.BeginTransaction());
            return current;
        }
    }

    public class SqlTransaction : IDisposable
    {
        private readonly SqlConnection connection;
        internal readonly MySqlTransaction inner;

        internal SqlTransaction(SqlConnection connection, MySqlTransaction inner) { this.connection = connection; this.inner = inner; }

        public void Commit() { inner.Commit(); connection.current = null; }
        public void Rollback() { inner.Rollback(); connection.current = null; }
        public void Dispose() { inner.Dispose(); if (connection.current == this) connection.current = null; }
    }

    public class SqlParameter
    {
        public string ParameterName;
        public object Value;
        public SqlParameter() { }
        public SqlParameter(string name, object value) { ParameterName = name; Value = value; }
    }

    public class SqlParameterCollection : List<SqlParameter>
    {
        public SqlParameter AddWithValue(string name, object value) { SqlParameter p = new SqlParameter(name, value); Add(p); return p; }
        /// <summary>
        /// The type and size are dropped, and the parameter's Value stays null, which goes out as
        /// NULL. SqlClient keeps them and rejects a parameter with a null Value as not supplied.
        /// </summary>
        public SqlParameter Add(string name, SqlDbType type) { return AddWithValue(name, null); }
        public SqlParameter Add(string name, SqlDbType type, int size) { return AddWithValue(name, null); }
    }

    public class SqlCommand : IDisposable
    {
        public SqlConnection Connection { get; set; }
        public SqlTransaction Transaction { get; set; }
        public string CommandText { get; set; }
        public int CommandTimeout { get; set; }
        public SqlParameterCollection Parameters { get; } = new SqlParameterCollection();

        public SqlCommand() { CommandTimeout = 30; }
        public SqlCommand(string text) : this() { CommandText = text; }
        public SqlCommand(string text, SqlConnection connection) : this(text) { Connection = connection; }

        /// <summary>
        /// The connection's open transaction is used whether or not the caller set it, as SQL
        /// Server does for commands on that connection.
        /// </summary>
        internal MySqlCommand Build()
        {
            List<KeyValuePair<string, object>> pars = new List<KeyValuePair<string, object>>();
            foreach (SqlParameter p in Parameters) pars.Add(new KeyValuePair<string, object>(p.ParameterName, p.Value));
            // The command's Transaction property is never read. SqlClient throws
            // InvalidOperationException when the connection has a pending transaction that
            // Transaction does not name.
            return Server.Command(Connection.inner, Connection.current == null ? null : Connection.current.inner, TSqlToMariaDb.Rewrite(CommandText), CommandTimeout, pars);
        }

        public int ExecuteNonQuery() { using (MySqlCommand c = Build()) return c.ExecuteNonQuery(); }
        public object ExecuteScalar() { return Server.Scalar(Build()); }
        public SqlDataReader ExecuteReader() { return new SqlDataReader(Build().ExecuteReader()); }
        public void Dispose() { }
    }

    public class SqlDataReader : DbDataReader
    {
        private readonly MySqlDataReader inner;
        internal SqlDataReader(MySqlDataReader inner) { this.inner = inner; }

        public override bool HasRows { get { return inner.HasRows; } }
        public override int FieldCount { get { return inner.FieldCount; } }
        public override int Depth { get { return inner.Depth; } }
        public override bool IsClosed { get { return inner.IsClosed; } }
        public override int RecordsAffected { get { return inner.RecordsAffected; } }
        public override bool Read() { return inner.Read(); }
        public override bool NextResult() { return inner.NextResult(); }
        public override void Close() { inner.Close(); }
        public override object this[int i] { get { return inner[i]; } }
        public override object this[string name] { get { return inner[name]; } }
        public override string GetName(int i) { return inner.GetName(i); }
        public override int GetOrdinal(string name) { return inner.GetOrdinal(name); }
        public override string GetDataTypeName(int i) { return inner.GetDataTypeName(i); }
        public override Type GetFieldType(int i) { return inner.GetFieldType(i); }
        public override bool IsDBNull(int i) { return inner.IsDBNull(i); }
        public override object GetValue(int i) { return inner.GetValue(i); }
        public override int GetValues(object[] values) { return inner.GetValues(values); }
        /// <summary>
        /// These getters convert whatever the column holds through Convert, where the real reader
        /// throws InvalidCastException unless the column already has that type.
        /// </summary>
        public override int GetInt32(int i) { return Convert.ToInt32(inner.GetValue(i)); }
        public override short GetInt16(int i) { return Convert.ToInt16(inner.GetValue(i)); }
        public override long GetInt64(int i) { return Convert.ToInt64(inner.GetValue(i)); }
        public override bool GetBoolean(int i) { return Convert.ToBoolean(inner.GetValue(i)); }
        public override byte GetByte(int i) { return Convert.ToByte(inner.GetValue(i)); }
        public override char GetChar(int i) { return inner.GetChar(i); }
        /// <summary>
        /// A NULL column gives an empty string, since Convert.ToString turns DBNull into one. The
        /// real reader throws SqlNullValueException.
        /// </summary>
        public override string GetString(int i) { return Convert.ToString(inner.GetValue(i)); }
        public override DateTime GetDateTime(int i) { return inner.GetDateTime(i); }
        public override decimal GetDecimal(int i) { return Convert.ToDecimal(inner.GetValue(i)); }
        public override double GetDouble(int i) { return Convert.ToDouble(inner.GetValue(i)); }
        public override float GetFloat(int i) { return Convert.ToSingle(inner.GetValue(i)); }
        public override Guid GetGuid(int i) { return inner.GetGuid(i); }
        public override long GetBytes(int i, long offset, byte[] buffer, int bufferOffset, int length) { return inner.GetBytes(i, offset, buffer, bufferOffset, length); }
        public override long GetChars(int i, long offset, char[] buffer, int bufferOffset, int length) { return inner.GetChars(i, offset, buffer, bufferOffset, length); }
        public override System.Collections.IEnumerator GetEnumerator() { return ((System.Collections.IEnumerable)inner).GetEnumerator(); }

        /// <summary>
        /// Schema rows with SQL Server's lower-case type names.
        /// </summary>
        public override DataTable GetSchemaTable()
        {
            // Only these seven columns are filled, fewer than the real schema table has.
            DataTable dt = new DataTable("SchemaTable");
            dt.Columns.Add("ColumnName", typeof(string));
            dt.Columns.Add("DataTypeName", typeof(string));
            dt.Columns.Add("AllowDBNull", typeof(bool));
            dt.Columns.Add("ColumnSize", typeof(int));
            dt.Columns.Add("NumericPrecision", typeof(short));
            dt.Columns.Add("NumericScale", typeof(short));
            dt.Columns.Add("DataType", typeof(Type));
            foreach (DbColumn c in inner.GetColumnSchema())
                dt.Rows.Add(c.ColumnName, SqlTypeName(c), c.AllowDBNull ?? true, c.ColumnSize ?? 0, (short)(c.NumericPrecision ?? 0), (short)(c.NumericScale ?? 0), c.DataType);
            return dt;
        }

        internal static string SqlTypeName(DbColumn c)
        {
            switch (((MySqlDbColumn)c).ProviderType)
            {
                case MySqlDbType.Bool: case MySqlDbType.Bit: return "bit";
                case MySqlDbType.Byte: case MySqlDbType.UByte: return "tinyint";
                case MySqlDbType.Int16: case MySqlDbType.UInt16: return "smallint";
                case MySqlDbType.Int24: case MySqlDbType.Int32: case MySqlDbType.UInt24: case MySqlDbType.UInt32: return "int";
                case MySqlDbType.Int64: case MySqlDbType.UInt64: return "bigint";
                case MySqlDbType.Decimal: case MySqlDbType.NewDecimal: return "decimal";
                case MySqlDbType.Double: return "float";
                case MySqlDbType.Float: return "real";
                case MySqlDbType.DateTime: case MySqlDbType.Timestamp: return "datetime";
                case MySqlDbType.Date: return "date";
                case MySqlDbType.Time: return "time";
                case MySqlDbType.Binary: case MySqlDbType.VarBinary: case MySqlDbType.TinyBlob: case MySqlDbType.Blob:
                case MySqlDbType.MediumBlob: case MySqlDbType.LongBlob: return "varbinary";
                default: return "varchar";
            }
        }
    }

    public class SqlDataAdapter
    {
        private readonly SqlCommand command;
        public SqlDataAdapter(SqlCommand command) { this.command = command; }

        public int Fill(DataSet ds) { return Server.Fill(command.Build(), ds); }
    }
}
