// Stand-in for the ADODB library (ActiveX Data Objects) that the host program hands to the
// parts: the members that 005, 009 and 016 call, over MySqlConnector and MariaDB. Recordsets are
// read whole into memory when opened.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Runtime.InteropServices;
using MySqlConnector;
using Stubs.MariaDb;

namespace ADODB
{
    public enum ObjectStateEnum { adStateClosed = 0, adStateOpen = 1 }
    public enum CommandTypeEnum { adCmdText = 1 }
    public enum DataTypeEnum { adInteger = 3, adDate = 7, adVarChar = 200 }
    public enum ParameterDirectionEnum { adParamInput = 1 }

    /// <summary>
    /// A connection string in ADO's key=value form: Server (or Data Source), Port, Database (or
    /// Initial Catalog), User ID (or Uid), Password (or Pwd); what it lacks comes from the ENT_DB_*
    /// settings.
    /// </summary>
    public class Connection
    {
        internal MySqlConnection inner;
        internal MySqlTransaction transaction;
        public string ConnectionString { get; set; } = "";
        public int CommandTimeout { get; set; } = 30;

        public int State { get { return inner != null && inner.State == System.Data.ConnectionState.Open ? (int)ObjectStateEnum.adStateOpen : (int)ObjectStateEnum.adStateClosed; } }

        public void Open(string ConnectionString = "", string UserID = "", string Password = "", int Options = -1)
        {
            if (ConnectionString != "") this.ConnectionString = ConnectionString;
            DbConnectionStringBuilder b = new DbConnectionStringBuilder { ConnectionString = this.ConnectionString };
            Func<string[], string> get = keys => { object v; foreach (string k in keys) if (b.TryGetValue(k, out v)) return v.ToString(); return null; };
            inner = new MySqlConnection(Server.ConnectionString(get(new[] { "Server", "Data Source" }), get(new[] { "Port" }),
                UserID != "" ? UserID : get(new[] { "User ID", "Uid" }), Password != "" ? Password : get(new[] { "Password", "Pwd" }),
                get(new[] { "Database", "Initial Catalog" })));
            inner.Open();
        }

        public void Close()
        {
            if (inner != null) inner.Close();
        }

        public int BeginTrans()
        {
            // Always returns 1. ADO's BeginTrans returns the nesting level of the new transaction.
            transaction = inner.BeginTransaction();
            return 1;
        }

        public void CommitTrans()
        {
            if (transaction == null) throw new InvalidOperationException("No hay una transacción abierta.");
            transaction.Commit();
            transaction = null;
        }

        public void RollbackTrans()
        {
            if (transaction == null) throw new InvalidOperationException("No hay una transacción abierta.");
            transaction.Rollback();
            transaction = null;
        }

        public Recordset Execute(string CommandText, out object RecordsAffected, int Options = -1)
        {
            Recordset r = new Recordset();
            RecordsAffected = r.Run(this, CommandText, new List<KeyValuePair<string, object>>());
            return r;
        }
    }

    public class Field
    {
        private readonly Recordset owner;
        private readonly int index;
        internal Field(Recordset owner, int index) { this.owner = owner; this.index = index; }
        public string Name { get { return owner.names[index]; } }
        public object Value { get { return owner.Current[index]; } }
    }

    public class Fields
    {
        private readonly Recordset owner;
        internal Fields(Recordset owner) { this.owner = owner; }
        public int Count { get { return owner.names.Count; } }

        /// <summary>
        /// A field by position or by name, the name matched ignoring case.
        /// </summary>
        public Field this[object index]
        {
            get
            {
                if (index is int) return new Field(owner, (int)index);
                int i = owner.names.FindIndex(n => string.Equals(n, index.ToString(), StringComparison.OrdinalIgnoreCase));
                if (i < 0) throw new IndexOutOfRangeException("No existe el campo " + index + ".");
                return new Field(owner, i);
            }
        }
    }

    public class Recordset
    {
        internal List<string> names = new List<string>();
        private List<object[]> rows = new List<object[]>();
        private int position;
        private bool open;

        public Fields Fields { get { return new Fields(this); } }
        public int State { get { return open ? (int)ObjectStateEnum.adStateOpen : (int)ObjectStateEnum.adStateClosed; } }
        public bool EOF { get { Check(); return position >= rows.Count; } }

        internal object[] Current
        {
            get
            {
                Check();
                if (position < 0 || position >= rows.Count) throw new InvalidOperationException("BOF o EOF es verdadero: no hay registro actual.");
                return rows[position];
            }
        }

        private void Check()
        {
            if (!open) throw new InvalidOperationException("La operación no se permite si el objeto está cerrado.");
        }

        /// <summary>
        /// CursorType, LockType and Options are ignored and all rows are read into memory, unlike
        /// ADO, where these arguments choose the cursor and locking.
        /// </summary>
        public void Open(object Source, object ActiveConnection, int CursorType = -1, int LockType = -1, int Options = -1)
        {
            if (open) throw new InvalidOperationException("La operación no se permite si el objeto está abierto.");
            Run((Connection)ActiveConnection, Source.ToString(), new List<KeyValuePair<string, object>>());
        }

        /// <summary>
        /// Runs the SQL; a statement that returns rows leaves them here, open. Gives the number of
        /// records affected.
        /// </summary>
        internal int Run(Connection cnn, string sql, List<KeyValuePair<string, object>> parameters)
        {
            using (MySqlCommand cmd = Server.Command(cnn.inner, cnn.transaction, sql, cnn.CommandTimeout, parameters))
            using (MySqlDataReader r = cmd.ExecuteReader())
            {
                do
                {
                    // Only the first result set that has columns is kept, and later sets are read
                    // past and dropped, whereas ADO exposes them through NextRecordset.
                    if (r.FieldCount == 0 || open) continue;
                    open = true;
                    for (int i = 0; i < r.FieldCount; i++) names.Add(r.GetName(i));
                    while (r.Read())
                    {
                        object[] row = new object[r.FieldCount];
                        r.GetValues(row);
                        rows.Add(row);
                    }
                } while (r.NextResult());
                position = 0;
                return r.RecordsAffected;
            }
        }

        public void MoveNext() { Check(); if (position >= rows.Count) throw new InvalidOperationException("EOF es verdadero."); position++; }

        public void Close()
        {
            Check();
            open = false; names.Clear(); rows.Clear();
        }
    }

    public class Parameter
    {
        public string Name { get; set; }
        public DataTypeEnum Type { get; set; }
        public ParameterDirectionEnum Direction { get; set; }
        public int Size { get; set; }
        public object Value { get; set; }
    }

    public class Parameters
    {
        internal List<Parameter> items = new List<Parameter>();
        public void Append(object Object) { items.Add((Parameter)Object); }
    }

    /// <summary>
    /// Command is an interface with its class, as in the library, so that the optional
    /// Parameters argument of Execute may be passed without ref.
    /// </summary>
    [ComImport, Guid("5B0D7E1A-3C39-4F4C-9B7E-2C56D1A0E4B1"), CoClass(typeof(CommandClass))]
    public interface Command : _Command { }

    [ComImport, Guid("9F6A2C44-0B8E-4E55-8D13-7A3E5C9B2F60"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface _Command
    {
        Connection ActiveConnection { get; set; }
        string CommandText { get; set; }
        CommandTypeEnum CommandType { get; set; }
        int CommandTimeout { get; set; }
        bool Prepared { get; set; }
        Parameters Parameters { get; }
        Parameter CreateParameter(string Name, DataTypeEnum Type, ParameterDirectionEnum Direction, int Size, object Value);
        Recordset Execute(out object RecordsAffected, ref object Parameters, int Options);
    }

    /// <summary>
    /// The ? marks of the text take the parameters by position: those of the Parameters argument
    /// when it is an array, else the appended ones.
    /// </summary>
    public class CommandClass : Command
    {
        public Connection ActiveConnection { get; set; }
        public string CommandText { get; set; }
        public CommandTypeEnum CommandType { get; set; } = CommandTypeEnum.adCmdText;
        public int CommandTimeout { get; set; } = 30;
        public bool Prepared { get; set; }
        public Parameters Parameters { get; } = new Parameters();

        public Parameter CreateParameter(string Name, DataTypeEnum Type, ParameterDirectionEnum Direction, int Size, object Value)
        {
            return new Parameter { Name = Name, Type = Type, Direction = Direction, Size = Size, Value = Value };
        }

        public Recordset Execute(out object RecordsAffected, ref object Parameters, int Options)
        {
            // Options, CommandType, Prepared and each parameter's Type, Size and Direction are
            // ignored, and values bind by position only, whereas ADO applies those settings.
            List<KeyValuePair<string, object>> values = new List<KeyValuePair<string, object>>();
            if (Parameters is object[])
                foreach (object v in (object[])Parameters) values.Add(new KeyValuePair<string, object>(null, v));
            else
                foreach (Parameter p in this.Parameters.items) values.Add(new KeyValuePair<string, object>(null, p.Value));
            Recordset r = new Recordset();
            int saved = ActiveConnection.CommandTimeout;
            ActiveConnection.CommandTimeout = CommandTimeout;
            try { RecordsAffected = r.Run(ActiveConnection, CommandText, values); }
            finally { ActiveConnection.CommandTimeout = saved; }
            return r;
        }
    }
}
