/*
 * Maps Entity and Childs objects to SQL Server rows, using the connection and transaction held by
 * ThisAccess.DBEngine. Loading runs a SELECT through getReader, copies one reader row into an
 * entity with loadFromReader and closes the reader. It then follows entity references and child
 * collections to a depth chosen by loadLevel, reducing the depth at each step. Saving writes
 * referenced entities first, then INSERTs or UPDATEs the row under a sys_recver version check,
 * then saves child collections. Locks are rows in sys_lockinfo whose id is copied into the target
 * row's sys_lock. Failures return false or 0 and leave an exception, or null, in
 * ThisAccess.LastException.
 */
using System;

using System.Collections.Generic;
using System.Text;

using System.Data;
using System.Data.SqlClient;

using talnoza.Data.DataAccess;
using talnoza.Data.DataModel;
namespace talnoza.Data.SQLSvrAdapter
{
    /// <summary>
    /// Every database call goes through ThisAccess, so an instance is only usable once that field
    /// is assigned.
    /// </summary>
    public class SQLSvrManipulation : Manipulation
    {
        /// <summary>
        /// Holds the shared connection, the current transaction, the LastException slot and the
        /// Session token. It is internal and nothing in this class assigns it, so it must be set
        /// before any load, save or lock call.
        /// </summary>
        internal SQLSvrAccess ThisAccess;

        #region public functions
        public int ExecutionTimeout
        {
            get { return psTimeeout; }
            set { psTimeeout = value; }
        }
        private int psTimeeout;

        public SQLSvrManipulation()
        {
            this.ExecutionTimeout = 60;
        }

        /// <summary>
        /// Loads the entity one level deeper than it currently is. ControlFields goes to
        /// HeadAndFisrtLevelFields, HeadAndFisrtLevelFields to FullWithFirstLevelRelations, and so
        /// on up to FullWithThirdLevelRelations. Any other current level, including Nothing and
        /// FullWithThirdLevelRelations, leaves next at ControlFields, which doLoad then raises to
        /// HeadAndFisrtLevelFields.
        /// </summary>
        public bool load(Entity entidad)
        {
            loadLevel next = loadLevel.ControlFields;
            if (entidad.LoadLevel == loadLevel.ControlFields || next == loadLevel.Nothing)
                next = loadLevel.HeadAndFisrtLevelFields;
            if (entidad.LoadLevel == loadLevel.HeadAndFisrtLevelFields)
                next = loadLevel.FullWithFirstLevelRelations;
            if (entidad.LoadLevel == loadLevel.FullWithFirstLevelRelations)
                next = loadLevel.FullWithSecondLevelRelations;
            if (entidad.LoadLevel == loadLevel.FullWithSecondLevelRelations)
                next = loadLevel.FullWithThirdLevelRelations;
            // A sys_pk below 1 means the row has no identity value yet, so the lookup falls back
            // to the entity's sys_guid.
            if (entidad.sys_pk < 1)
                return load(entidad, entidad.sys_guid, next);
            return load(entidad, entidad.sys_pk, next);
        }
        /// <summary>
        /// Reads only the row's own columns. Reference fields get stub entities that carry just
        /// their sys_pk and are not loaded further.
        /// </summary>
        public bool load(Entity entidad, int sys_pk)
        {
            return doLoad(entidad, loadLevel.HeadAndFisrtLevelFields, getReader("SELECT TOP 1 * FROM " + entidad.table + " WHERE sys_pk=" + sys_pk.ToString()));
        }
        public bool load(Entity entidad, int sys_pk, loadLevel LoadLevel)
        {
            return doLoad(entidad, LoadLevel, getReader("SELECT TOP 1 * FROM " + entidad.table + " WHERE sys_pk=" + sys_pk.ToString()));
        }
        /// <summary>
        /// Private variant used when loading collection items. It passes the owning parent and the
        /// foreign-key field name so doLoad can point that field back at the parent object instead
        /// of querying it again.
        /// </summary>
        private bool load(Entity entidad, int sys_pk, loadLevel LoadLevel, Entity parent, string parentFK)
        {
            return doLoad(entidad, LoadLevel, getReader("SELECT TOP 1 * FROM " + entidad.table + " WHERE sys_pk=" + sys_pk.ToString()), parent, parentFK);
        }
        /// <summary>
        /// Any argument containing "=" is used verbatim as the WHERE clause, for example
        /// "code='A1'". Anything else is treated as a guid with single quotes doubled, so abc
        /// becomes sys_guid='abc'.
        /// </summary>
        public bool load(Entity entidad, string guid_or_expr)
        {
            return doLoad(entidad, loadLevel.HeadAndFisrtLevelFields, getReader("SELECT TOP 1 * FROM " + entidad.table + " WHERE " + (guid_or_expr.IndexOf("=") >= 0 ? guid_or_expr : "sys_guid='" + guid_or_expr.Replace("'", "''") + "'")));
        }
        public bool load(Entity entidad, string guid_or_expr, loadLevel LoadLevel)
        {
            return doLoad(entidad, LoadLevel, getReader("SELECT TOP 1 * FROM " + entidad.table + " WHERE " + (guid_or_expr.IndexOf("=") >= 0 ? guid_or_expr : "sys_guid='" + guid_or_expr.Replace("'", "''") + "'")));
        }
        /// <summary>
        /// Applies the same one-step deepening as load(Entity). Nothing and ControlFields go to
        /// HeadAndFisrtLevelFields, FullWithThirdLevelRelations stays at its own level, and any
        /// other value returns false without querying.
        /// </summary>
        public bool load(Childs col)
        {
            if (col.LoadLevel == loadLevel.Nothing || col.LoadLevel == loadLevel.ControlFields)
                return load(col, loadLevel.HeadAndFisrtLevelFields);
            else if (col.LoadLevel == loadLevel.HeadAndFisrtLevelFields)
                return load(col, loadLevel.FullWithFirstLevelRelations);
            else if (col.LoadLevel == loadLevel.FullWithFirstLevelRelations)
                return load(col, loadLevel.FullWithSecondLevelRelations);
            else if (col.LoadLevel == loadLevel.FullWithSecondLevelRelations)
                return load(col, loadLevel.FullWithThirdLevelRelations);
            else if (col.LoadLevel == loadLevel.FullWithThirdLevelRelations)
                return load(col, loadLevel.FullWithThirdLevelRelations);
            else
                return false;
        }
        /// <summary>
        /// Builds a throwaway item through the collection's NewItem delegate only to read its table
        /// name. Any exception, including a null delegate or an item that is not an Entity, yields
        /// an empty string.
        /// </summary>
        private string getTableName(Childs col)
        {
            try
            {
                return ((Entity)col.NewItem()).table;
            }
            catch (Exception)
            {
                return "";
            }
        }
        /// <summary>
        /// Replaces the collection's contents with every row whose foreign-key column equals the
        /// parent's sys_pk. Each row is filled straight from the reader. Levels above
        /// HeadAndFisrtLevelFields then reload each item individually so its own references and
        /// collections are followed.
        /// </summary>
        public bool load(Childs col, loadLevel LoadLevel)
        {
            string strsql = "";
            // Clearing first means a reload replaces the previous items instead of appending
            // duplicates.
            col.clear();
            if (LoadLevel == loadLevel.Nothing || LoadLevel == loadLevel.ControlFields)
                LoadLevel = loadLevel.HeadAndFisrtLevelFields;
            // With childsEntityFKey "order_fk" and a parent sys_pk of 7, the query is SELECT *
            // FROM <child table> WHERE order_fk=7. The parent must therefore already have been
            // saved and have a positive sys_pk.
            strsql = "SELECT * FROM " + getTableName(col) + " WHERE " + col.childsEntityFKey + "=" + col.parent.sys_pk.ToString();
            SqlDataReader reader = getReader(strsql);
            while (reader.Read())
            {
                object item;
                // Without a NewItem delegate, items are generic Entity objects built from
                // childsEntityType rather than instances of a typed subclass.
                if (col.NewItem == null)
                {
                    item = new Entity(col.childsEntityType);
                }
                else
                {
                    item = col.NewItem();
                }
                loadFromReader((Entity)item, reader);
                col.add(item);
            }
            closeReader(reader);
            // At this level the flat rows are the whole result, so no further queries run.
            if (LoadLevel == loadLevel.HeadAndFisrtLevelFields)
                return true;
            // The deeper reloads run in a second pass because the collection reader must be closed
            // before each item opens its own reader on the same connection. Every item costs one
            // extra SELECT plus whatever its references and collections need.
            foreach (Entity item in col)
            {
                load(item, item.sys_pk, LoadLevel, col.parent, col.childsEntityFKey);
            }
            return true;
        }
        /// <summary>
        /// Loads without a parent, so no reference field is treated as a back-pointer.
        /// </summary>
        private bool doLoad(Entity entidad, loadLevel LoadLevel, SqlDataReader reader)
        {
            return doLoad(entidad, LoadLevel, reader, null, "");
        }
        /// <summary>
        /// Fills the entity from the first row of the reader, always closes the reader, and then,
        /// above HeadAndFisrtLevelFields, descends into reference fields and child collections. It
        /// returns false when the reader is null, empty or cannot be copied.
        /// </summary>
        private bool doLoad(Entity entidad, loadLevel LoadLevel, SqlDataReader reader, Entity parent, string parentFKey)
        {
            if (LoadLevel == loadLevel.Nothing || LoadLevel == loadLevel.ControlFields)
                LoadLevel = loadLevel.HeadAndFisrtLevelFields;
            // A null reader means getReader's query threw and ThisAccess.LastException already
            // holds the exception.
            if (reader == null)
                return false;
            if (reader.HasRows)
            {
                // Only the first row is used; the SELECTs built by the load overloads request TOP
                // 1.
                reader.Read();
            }
            else
            {
                closeReader(reader);
                return false;
            }
            if (!loadFromReader(entidad, reader))
            {
                closeReader(reader);
                return false;
            }
            // The reader is closed before the nested loads below, since each of them opens another
            // reader on the same connection.
            closeReader(reader);
            if (LoadLevel == loadLevel.HeadAndFisrtLevelFields)
                return true;
            // Walks the fields that loadFromReader just filled. Reference fields there hold stub
            // entities that carry only their sys_pk.
            foreach (Object oField in entidad)
            {
                if (((IField)oField).type == fieldTypes.EntityField)
                {
                    // The back-pointer to the collection's owner is replaced by the already loaded
                    // parent object. This avoids loading it again and stops parent-child
                    // recursion. The field name is compared case-sensitively.
                    if (((IField)oField).field == parentFKey && parent != null)
                        ((entityField)oField).value = parent;
                    else
                    {
                        // Loads the referenced row by the stub's sys_pk at one level less. For
                        // example, an int level value of 4 loads references at 3.
                        if (((entityField)oField).value != null)
                        load((Entity)((entityField)oField).value, ((Entity)((entityField)oField).value).sys_pk, sumLoadLevel(LoadLevel, -1));
                    }
                }
                if (((IField)oField).type == fieldTypes.ChildsField)
                {
                    // Child collections go two levels deeper down, so a level value of 4 loads
                    // children at 2. sumLoadLevel never goes below 0.
                    load((Childs)oField, sumLoadLevel(LoadLevel, -2));
                }
            }
            return true;

        }
        /// <summary>
        /// Closing errors are swallowed so that cleanup never turns a result into an exception.
        /// </summary>
        private void closeReader(SqlDataReader reader)
        {
            try
            {
                reader.Close();
            }
            catch (Exception){}
        }

        /// <summary>
        /// Shifts a level by x through its integer value and clamps the result to 0..5. A value of
        /// 1 with x=-2 gives -1, which becomes 0. A value of 5 with x=+1 stays 5.
        /// </summary>
        private loadLevel sumLoadLevel(loadLevel current, int x)
        {
            int val = (int)current;
            val += x;
            if (val < 0) val = 0;
            if (val > 5) val = 5;
            return (loadLevel)val;
        }
        
        /// <summary>
        /// Runs the SQL on the shared connection and returns the open reader. The caller owns it
        /// and must close it before any other command on the connection reads data.
        /// </summary>
        private SqlDataReader getReader(string sql)
        {
            SqlDataReader reader;
            SqlCommand com = new SqlCommand();
            com.Connection = ThisAccess.DBEngine.ADONetConnection;
            // When begin has started a transaction, the command has to be enlisted in it.
            // SqlClient rejects commands on a connection that has a pending local transaction
            // unless the command's Transaction is set.
            if (ThisAccess.DBEngine.pcurrentTrans != null) com.Transaction = ThisAccess.DBEngine.pcurrentTrans;
            com.CommandText = sql;
            try
            {
                reader = com.ExecuteReader();
            }
            catch (Exception ex)
            {
                // Errors are not thrown. The exception is parked in LastException and null is
                // returned, which doLoad reports as false.
                ThisAccess.LastException.Exception=ex;
                return null;
            }            

            return reader;
        }
        /// <summary>
        /// Copies the current row of a reader supplied by the caller. The caller must already have
        /// called Read. The argument must be a SqlDataReader, otherwise the cast throws
        /// InvalidCastException.
        /// </summary>
        public bool load(Entity entidad, object reader)
        {
            return loadFromReader(entidad, (SqlDataReader)reader);
        }
        /// <summary>
        /// Rebuilds the entity from the reader's current row, matching each column by its ordinal.
        /// The seven sys_ control columns go into locals. Other columns are written to the field
        /// with the same name, or to the field NameOfField maps them to. A column that matches no
        /// field adds a new field shaped by its SQL type.
        /// </summary>
        private bool loadFromReader(Entity entidad, SqlDataReader reader)
        {
            if (reader == null) return false;
            if (!reader.HasRows) return false;
            DataTable dt;
            // Row i of the schema table describes column i of the reader, so the same index i is
            // used for the schema lookups and for the reader getters.
            dt=reader.GetSchemaTable();
            int sys_pk=0;
            string sys_guid = "";
            // Defaults used when a control column is absent from the result set. They are still
            // passed to setControlFields after the loop.
            DateTime sys_dtcreated = DateTime.Now;
            DateTime sys_timestamp = DateTime.Now;
            int sys_recver = 0;
            int sys_lock = 0;
            bool sys_deleted = false;
            // Counts the control columns found; the load level after the loop depends on whether
            // all seven were present.
            byte UsingSystemsControlValues = 0;

            string strField="";
            object val;
            // The entity is cleared first, so fields that no column matches do not keep values
            // from an earlier load.
            entidad.clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                strField = dt.Rows[i]["ColumnName"].ToString();
                // Control column names are matched case-insensitively via ToLower. Other columns
                // keep their original case for the field lookups.
                switch (strField.ToLower())
                {
                    case "sys_pk":
                        sys_pk = reader.GetInt32(i); UsingSystemsControlValues++;
                        break;
                    case "sys_guid":
                        sys_guid = reader.GetString(i); UsingSystemsControlValues++;
                        break;
                    case "sys_dtcreated":
                        sys_dtcreated = reader.GetDateTime(i); UsingSystemsControlValues++;
                        break;
                    case "sys_timestamp":
                        sys_timestamp = reader.GetDateTime(i); UsingSystemsControlValues++;
                        break;
                    case "sys_recver":
                        // sys_recver, sys_lock and sys_deleted accept NULL and become 0 or false.
                        // The other four control columns are read without a null check.
                        sys_recver = (reader.IsDBNull(i) ? 0 : reader.GetInt32(i)); UsingSystemsControlValues++;
                        break;
                    case "sys_lock":
                        sys_lock = (reader.IsDBNull(i) ? 0 : reader.GetInt32(i)); UsingSystemsControlValues++;
                        break;
                    case "sys_deleted":
                        sys_deleted = (reader.IsDBNull(i) ? false : reader.GetBoolean(i)); UsingSystemsControlValues++;
                        break;
                    default:
                        // When no field carries the column name, NameOfField is asked for a field
                        // mapped to that column. An empty string means nothing matches.
                        if (!entidad.FieldExists(strField))
                        {
                            strField = entidad.NameOfField(strField);

                        }
                        // The unmatched column gets a new, non-key field named after the column.
                        // Its nullability is copied from AllowDBNull and its field type is chosen
                        // from the SQL type name.
                        if (strField == "")
                        {
                            strField = dt.Rows[i]["ColumnName"].ToString();
                            switch (dt.Rows[i]["DataTypeName"].ToString().ToLower())
                            {
                                case "varchar":
                                    // varchar columns also copy ColumnSize as the string field's
                                    // size.
                                    val = entidad.addField(fieldTypes.AnsiStringField, strField, (bool)dt.Rows[i]["AllowDBNull"], false);
                                    ((stringField)val).size = (int)dt.Rows[i]["ColumnSize"];

                                    break;
                                case "varbinary":
                                    val = entidad.addField(fieldTypes.BinaryField, strField, (bool)dt.Rows[i]["AllowDBNull"], false);
                                    ((binaryField)val).size = (int)dt.Rows[i]["ColumnSize"];

                                    break;
                                case "smallint":
                                    val = entidad.addField(fieldTypes.ShortField, strField, (bool)dt.Rows[i]["AllowDBNull"], false);

                                    break;
                                case "int":
                                    val = entidad.addField(fieldTypes.IntField, strField, (bool)dt.Rows[i]["AllowDBNull"], false);
                                    break;
                                case "bigint":
                                    val = entidad.addField(fieldTypes.LongField, strField, (bool)dt.Rows[i]["AllowDBNull"], false);
                                    break;
                                // decimal and numeric carry precision and scale from the schema.
                                // money, smallmoney, float and real also map to DecimalField but
                                // without them.
                                case "decimal":
                                    val = entidad.addField(fieldTypes.DecimalField, strField, (bool)dt.Rows[i]["AllowDBNull"], false);
                                    ((decimalField)val).precision = Convert.ToByte(dt.Rows[i]["NumericPrecision"]);
                                    ((decimalField)val).scale = Convert.ToByte(dt.Rows[i]["NumericScale"]);
                                    break;
                                case "bit":
                                    val = entidad.addField(fieldTypes.BoolField, strField, (bool)dt.Rows[i]["AllowDBNull"], false);
                                    break;
                                case "datetime":
                                    val = entidad.addField(fieldTypes.DateTimeField, strField, (bool)dt.Rows[i]["AllowDBNull"], false);

                                    break;
                                case "date":
                                    val = entidad.addField(fieldTypes.DateField, strField, (bool)dt.Rows[i]["AllowDBNull"], false);
                                    break;
                                case "time":
                                    val = entidad.addField(fieldTypes.TimeField, strField, (bool)dt.Rows[i]["AllowDBNull"], false);
                                    break;
                                case "money":
                                    val = entidad.addField(fieldTypes.DecimalField, strField, (bool)dt.Rows[i]["AllowDBNull"], false);                                    
                                    break;
                                case "smallmoney":
                                    val = entidad.addField(fieldTypes.DecimalField, strField, (bool)dt.Rows[i]["AllowDBNull"], false);                                    

                                    break;
                                case "float":
                                    val = entidad.addField(fieldTypes.DecimalField, strField, (bool)dt.Rows[i]["AllowDBNull"], false);                                    
                                    break;
                                case "real":
                                    val = entidad.addField(fieldTypes.DecimalField, strField, (bool)dt.Rows[i]["AllowDBNull"], false);                                    
                                    break;
                                case "numeric":
                                    val = entidad.addField(fieldTypes.DecimalField, strField, (bool)dt.Rows[i]["AllowDBNull"], false);
                                    ((decimalField)val).precision = (byte)dt.Rows[i]["NumericPrecision"];
                                    ((decimalField)val).scale = (byte)dt.Rows[i]["NumericScale"];

                                    break;
                                case "tinyint":
                                    val = entidad.addField(fieldTypes.ShortField, strField, (bool)dt.Rows[i]["AllowDBNull"], false);

                                    break;
                                // Column types not listed here, such as nvarchar or
                                // uniqueidentifier, add no field.
                                default:
                                    break;
                            }
                            strField = "";
                        }
                        // Reads the column value into the typed field. For each type, DBNull
                        // becomes a null value.
                        if (entidad.FieldExists(strField))
                        {
                            switch (((IField)entidad[strField]).type)
                            {
                                case fieldTypes.BinaryField:
                                    if (reader.IsDBNull(i)) ((binaryField)entidad[strField]).value = null;
                                    else
                                    {
                                        // GetBytes with a null buffer returns the column's total
                                        // length. That length sizes the array, which the second
                                        // call then fills from offset 0.
                                        long len=reader.GetBytes(i, 0, null, 0, 0);
                                        ((binaryField)entidad[strField]).value = new byte[len];
                                        reader.GetBytes(i, 0, (byte[])((binaryField)entidad[strField]).value,0, (int)len);
                                    }
                                    break;
                                case fieldTypes.BoolField:
                                    if (reader.IsDBNull(i)) ((boolField)entidad[strField]).value = null;
                                    else ((boolField)entidad[strField]).value = reader.GetBoolean(i);
                                    break;
                                case fieldTypes.DateField:
                                    if (reader.IsDBNull(i)) ((dateField)entidad[strField]).value = null;
                                    else ((dateField)entidad[strField]).value = reader.GetDateTime(i);
                                    break;
                                case fieldTypes.DateTimeField:
                                    if (reader.IsDBNull(i)) ((datetimeField)entidad[strField]).value = null;
                                    else ((datetimeField)entidad[strField]).value = reader.GetDateTime(i);
                                    break;
                                case fieldTypes.DecimalField:
                                    if (reader.IsDBNull(i)) ((decimalField)entidad[strField]).value = null;
                                    else ((decimalField)entidad[strField]).value = Convert.ToDecimal(reader.GetValue(i));
                                    break;
                                case fieldTypes.EntityField:
                                    // A reference column holds the referenced row's sys_pk. The
                                    // field receives an entity carrying only that key at level
                                    // ControlFields, which doLoad can load fully later.
                                    if (reader.IsDBNull(i))
                                    {
                                        ((entityField)entidad[strField]).value = null;
                                    }
                                    else
                                    {
                                        // An existing referenced object is reused and only its key
                                        // is overwritten. A new object is created through
                                        // NewObjectByType only when the field is empty.
                                        if (((entityField)entidad[strField]).value == null)
                                            ((entityField)entidad[strField]).value = entidad.NewObjectByType(((entityField)entidad[strField]).entity);
                                        ((Entity)((entityField)entidad[strField]).value).setControlFields(reader.GetInt32(i), "", DateTime.Now, DateTime.Now, 0, 0, false);
                                        ((Entity)((entityField)entidad[strField]).value).setLoadLevel(loadLevel.ControlFields);

                                    }
                                    break;
                                case fieldTypes.IntField:
                                    if (reader.IsDBNull(i)) ((intField)entidad[strField]).value = null;
                                    else ((intField)entidad[strField]).value = reader.GetInt32(i);
                                    break;
                                case fieldTypes.LongField:
                                    if (reader.IsDBNull(i)) ((longField)entidad[strField]).value = null;
                                    else ((longField)entidad[strField]).value = reader.GetInt64(i);
                                    break;
                                case fieldTypes.ShortField:
                                    if (reader.IsDBNull(i)) ((shortField)entidad[strField]).value = null;
                                    else ((shortField)entidad[strField]).value = reader.GetInt16(i);
                                    break;
                                case fieldTypes.AnsiStringField:
                                    if (reader.IsDBNull(i)) ((stringField)entidad[strField]).value = null;
                                    else ((stringField)entidad[strField]).value = reader.GetString(i);
                                    break;
                                case fieldTypes.TimeField:
                                    if (reader.IsDBNull(i)) ((timeField)entidad[strField]).value = null;
                                    else ((timeField)entidad[strField]).value = Convert.ToDateTime("1753-01-01 " + reader.GetValue (i));
                                    break;

                            }

                        }
                        break;
  
                }
            }
            entidad.setControlFields((sys_pk), sys_guid, sys_dtcreated, sys_timestamp, (sys_recver), (sys_lock), sys_deleted);
            // Freshly loaded values match the database, so the entity starts out not dirty.
            entidad.setIsdirty(false);
            // All seven control columns give HeadAndFisrtLevelFields. A result set lacking any of
            // them, for example one without sys_lock giving a count of 6, is marked ControlFields.
            if (UsingSystemsControlValues<7)
                entidad.setLoadLevel(loadLevel.ControlFields);
            else
                entidad.setLoadLevel(loadLevel.HeadAndFisrtLevelFields);

            return true;

        }
        /// <summary>
        /// Saves with no lock and recursively, so referenced entities and child collections are
        /// written too.
        /// </summary>
        public bool save(Entity entidad)
        {
            return save(entidad, 0, true);
        }
        /// <summary>
        /// Saves under a lock obtained from lockEntity, without writing referenced entities first.
        /// </summary>
        public bool save(Entity entidad, int lockid)
        {
            return save(entidad, lockid, false);
        }
        public bool save(Entity entidad, bool Recursive)
        {
            return save(entidad, 0, Recursive);
        }
        /// <summary>
        /// Recursive by default; dirty items are saved together with their own references and
        /// collections.
        /// </summary>
        public bool save(Childs col)
        {
            return save(col, true);
        }
        /// <summary>
        /// Deletes removed items first, then saves the dirty items that remain. It stops at the
        /// first failure; statements already run are undone only if the caller rolls back an
        /// enclosing transaction.
        /// </summary>
        public bool save(Childs col, bool Recursive)
        {
            SqlCommand cmd;
            // Removed items are physically deleted with DELETE, not soft-deleted through the
            // delete method's sys_deleted flag.
            List<Entity> removedList = (List<Entity>)col.getRemovedList();
            foreach (Entity item in removedList)
            {
                // Items with no positive sys_pk were never stored, so there is no row to delete.
                if (item.sys_pk <= 0) continue;
                cmd = ThisAccess.DBEngine.commandFactory("DELETE FROM " + item.table + " WHERE sys_pk=" + item.sys_pk.ToString());
                try
                {
                    // Zero affected rows counts as failure with a null LastException, for example
                    // when another session has already deleted the row.
                    if (cmd.ExecuteNonQuery() == 0)
                    {
                        ThisAccess.LastException.Exception = null;
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    ThisAccess.LastException.Exception = ex;
                    return false;
                }
            }
            foreach (Entity item in col)
            {
                // Passing childsEntityFKey stops the recursive save from writing the item's
                // back-reference to the parent, which is already being saved.
                if (item.isdirty) if (!save(item, 0, Recursive, col.childsEntityFKey)) return false;
            }
            return true;
        }
        public bool save(Entity entidad, int lockid, bool Recursive)
        {
            return save(entidad, lockid, Recursive, "");
        }
        /// <summary>
        /// Writes one entity. Referenced entities are saved first when Recursive is set, so their
        /// new sys_pk values exist before this row stores them. Then the row is inserted or
        /// updated, and finally child collections are saved and all dirty flags cleared.
        /// </summary>
        private bool save(Entity entidad, int lockid, bool Recursive, string parentEntityName)
        {
            // Read-only and unchanged entities count as saved. In that case their child
            // collections are not visited either.
            if (entidad.readOnly) return true;
            if (!entidad.isdirty) return true;
            // A positive lockid must belong to an active lock held by the current session on this
            // table, otherwise nothing is written.
            if (lockid>0)
            {
                if (!checkLock(lockid,entidad.table))
                {
                    ThisAccess.LastException.Exception = null;
                    return false;
                }

            }
            if (Recursive)
            {
                foreach (object item in entidad)
                {
                    if (((IField)item).type == fieldTypes.EntityField)
                    {
                        // The parent's foreign-key field is skipped by a case-insensitive name
                        // match.
                        if (parentEntityName.ToLower() != ((IField)item).field.ToLower())
                        {
                            // Referenced entities are saved through save(Entity), which means no
                            // lock and recursive, whatever lockid and Recursive this call
                            // received.
                            if (((entityField)item).value != null)
                                if (!save((Entity)((entityField)item).value)) return false;
                        }

                    }
                }
            }
            // The list builders add VarBinary and VarChar parameters to this same command, so it
            // has to exist before the SQL text is assembled.
            SqlCommand cmd=ThisAccess.DBEngine.commandFactory();
            string strsql;
            // Level Nothing marks an entity that was never loaded or inserted. Only its dirty
            // fields are listed, and SCOPE_IDENTITY returns the new identity in the same batch.
            if (entidad.LoadLevel == loadLevel.Nothing)
                strsql = "INSERT INTO " + entidad.table + "(" + strInsertListFields(entidad) + ") VALUES(" + strInsertListValues(entidad, cmd) + "); SELECT SCOPE_IDENTITY()";
            else
            {
                // Optimistic concurrency: the row is updated only while its sys_recver still
                // equals the loaded value. If another writer has bumped the version, zero rows
                // change and the save fails. The row is matched by sys_pk or by sys_guid.
                strsql = "UPDATE " + entidad.table + " SET " + strUpdateListFieldVale(entidad, cmd) + " WHERE sys_recver=" + entidad.sys_recver.ToString() + " AND (sys_pk=" + entidad.sys_pk.ToString() + " OR sys_guid='" + entidad.sys_guid + "')";
                // With a lock id the row must hold exactly that lock. Without one the row must be
                // unlocked, with sys_lock NULL or 0.
                if (lockid > 0)
                    strsql += " AND sys_lock=" + lockid.ToString();
                else
                    strsql += " AND isnull(sys_lock,0)=0";
            }
            cmd.CommandText = strsql;
            try
            {
                if (entidad.LoadLevel == loadLevel.Nothing)
                {
                    // ExecuteScalar returns the first column of the first row, which here is the
                    // SCOPE_IDENTITY value from the second statement.
                    object r = cmd.ExecuteScalar();
                    if (r == null)
                    {
                        ThisAccess.LastException.Exception = null;
                        return false;
                    }
                    if (Convert.ToInt32(r) < 1)
                    {
                        ThisAccess.LastException.Exception = null;
                        return false;
                    }
                    // After the insert the entity adopts the new sys_pk with version 0. Its level
                    // becomes HeadAndFisrtLevelFields, so the next save issues an UPDATE.
                    entidad.setControlFields(Convert.ToInt32(r), entidad.sys_guid, entidad.sys_dtcreated, entidad.sys_timestamp,0,0,false);
                    entidad.setLoadLevel(loadLevel.HeadAndFisrtLevelFields);
                }
                else
                {
                    // Zero rows covers a stale sys_recver, a wrong or foreign lock, or a missing
                    // row. LastException is left null.
                    if (cmd.ExecuteNonQuery() == 0)
                    {
                        ThisAccess.LastException.Exception = null;
                        return false;
                    }
                    // The local copy is kept in step with the SQL: sys_recver is incremented and
                    // sys_lock becomes the lock used. The timestamp is the client clock, not the
                    // server value written.
                    entidad.setControlFields(entidad.sys_pk, entidad.sys_guid, entidad.sys_dtcreated, DateTime.Now, entidad.sys_recver + 1, lockid, false);
                }
            }
            catch (Exception ex)
            {
                ThisAccess.LastException.Exception = ex;
                return false;
            }
            // Children are written after the row, so a parent inserted here already has its sys_pk
            // when the children store their reference to it.
            foreach (object item in entidad)
            {
                if (((IField)item).type == fieldTypes.ChildsField)
                    if (!save((Childs)item, Recursive)) return false;
                ((IField)item).setIsdirty(false);
            }
            entidad.setIsdirty(false);
            return true;

        }
        /// <summary>
        /// True only when the entity's name equals a non-empty parentEntityName, compared
        /// case-sensitively.
        /// </summary>
        private bool isParentEntityReference(Entity entidad, string parentEntityName)
        {
            if (parentEntityName == null || parentEntityName == "") return false;
            if (entidad.name == parentEntityName)
            {
                return true;
            }
            return false;

        }
        /// <summary>
        /// Confirms that lockid is the active lock that the current session holds on the given
        /// table. The session is matched through sys_session by its guid, Session.Token. Any
        /// failure returns false with a null LastException.
        /// </summary>
        public bool checkLock(int lockid, string table)
        {
            object r;
            SqlCommand cmd = new SqlCommand();
            // Resolves the table name to its sys_catalog id, which sys_lockinfo stores in
            // sys_table.
            cmd = ThisAccess.DBEngine.commandFactory("SELECT sys_pk FROM sys_catalog WHERE objectname=@objectname");
            cmd.Parameters.AddWithValue("@objectname", table ?? "");
            object tableid = cmd.ExecuteScalar ();
            if (tableid == null)
            {
                ThisAccess.LastException.Exception = null;
                return false;
            }
            cmd.Connection = ThisAccess.DBEngine.ADONetConnection;
            // Only locks of a session that is not deleted, and only lock rows still marked active,
            // count.
            cmd.CommandText = "SELECT sys_lockinfo.sys_pk FROM "+
                              " sys_lockinfo INNER JOIN sys_session ON sys_lockinfo.sys_token=sys_session.sys_pk"+
                              " WHERE sys_table="+Convert.ToInt32 (tableid).ToString ()+
                              " AND sys_session.sys_guid=@token"+
                              " AND ISNULL(sys_session.sys_deleted,0)=0 AND ISNULL(sys_lockinfo.sys_active,0)=1";
            
            try
            {
                 cmd.Parameters.AddWithValue("@token", ThisAccess.Session.Token ?? "");
                 r = cmd.ExecuteScalar();
                

                if (r == null)
                {
                    ThisAccess.LastException.Exception = null;
                    return false;
                }
                // Only the first matching sys_lockinfo row returned is compared with lockid.
                if ((int)r != lockid)
                {
                    ThisAccess.LastException.Exception = null;
                    return false;
                }
                return true;
            }
            catch (Exception)
            {
                // Query errors are reported as a failed check, and the exception itself is not
                // kept.
                ThisAccess.LastException.Exception = null;
                return false ;

            }
        }

        /// <summary>
        /// Builds the SET list for UPDATE. It always sets the server timestamp and bumps
        /// sys_recver, then adds every dirty field except child collections. Binary and ANSI string
        /// values travel as parameters on cmd; other values are written as SQL literals.
        /// </summary>
        private string strUpdateListFieldVale(Entity entidad, SqlCommand cmd)
        {
            // Style 120 converts GETDATE to yyyy-mm-dd hh:mi:ss text. Cutting it to 19 characters
            // and converting it back drops the milliseconds.
            string strret = "sys_timestamp= (SELECT Convert(datetime, (CONVERT(VARCHAR(19), GETDATE(), 120)), 120)), sys_recver=sys_recver+1";
            string strRelValue = "";
            foreach (object item in entidad)
            {
                // Clean fields are left out, so with nothing dirty the UPDATE still changes the
                // timestamp and version.
                if (((IField)item).isdirty)
                {
                    if (((IField)item).type == fieldTypes.BinaryField)
                    {
                        // The column comes from the field's field property, the parameter name
                        // from its name property. A null value is sent as DBNull with size 1, and
                        // other values use their actual length as the size.
                        strret += ", " + ((binaryField)item).field + "=@" + ((binaryField)item).name;
                        if (((binaryField)item).value == null)
                            cmd.Parameters.Add("@" + ((binaryField)item).name, System.Data.SqlDbType.VarBinary, 1).Value = System.DBNull.Value;
                        else
                            cmd.Parameters.Add("@" + ((binaryField)item).name, System.Data.SqlDbType.VarBinary, ((binaryField)item).value.Length).Value = ((binaryField)item).value;

                        continue;
                    }
                    else
                        if (((IField)item).type == fieldTypes.AnsiStringField)
                        {
                            strret += ", " + ((stringField)item).field + "=@" + ((stringField)item).name;
                            if (((stringField)item).value == null)
                                cmd.Parameters.Add("@" + ((stringField)item).name, System.Data.SqlDbType.VarChar, 1).Value = System.DBNull.Value;
                            else
                                cmd.Parameters.Add("@" + ((stringField)item).name, System.Data.SqlDbType.VarChar, ((stringField)item).value.Length).Value = ((stringField)item).value;
                            continue;
                        }
                        else
                            if (((IField)item).type == fieldTypes.EntityField)
                            {

                                // A reference is written as the referenced sys_pk. A missing
                                // reference, or one whose sys_pk is not positive, is written as
                                // NULL.
                                strRelValue = "NULL";
                                if (((entityField)item).value != null)
                                {
                                    if (((Entity)((entityField)item).value).sys_pk > 0)
                                        strRelValue = sqlValue(((Entity)((entityField)item).value).sys_pk);

                                }
                                strret += ", " + ((entityField)item).field + "=" + strRelValue;
                                continue;

                            }
                            else if (((IField)item).type != fieldTypes.ChildsField)
                            {
                                // Date fields send only the date part and time fields only the
                                // time part; everything else goes through the general formatting.
                                switch (((IField)item).type)
                                {
                                    case fieldTypes.DateField:
                                        strret += ", " + ((IField)item).field + "=" + sqlValue(((IField)item).getValue(), true, false);
                                        continue;
                                    case fieldTypes.TimeField:
                                        strret += ", " + ((IField)item).field + "=" + sqlValue(((IField)item).getValue(), false, true);
                                        continue;
                                    default:
                                        strret += ", " + ((IField)item).field + "=" + sqlValue(((IField)item).getValue());
                                        break;
                                }
                                continue;

                            }


                }

            }

            return strret;
        }
        private string sqlValue(object v)
        {
            return sqlValue(v, false, false);
        }
        /// <summary>
        /// Turns a value into an SQL literal by its runtime type name. null gives NULL, a boolean
        /// gives 1 or 0, and a string is quoted with inner quotes doubled. A DateTime becomes
        /// 'yyyy-MM-dd', 'HH:mm:ss' or 'yyyy-MM-ddTHH:mm:ss' according to the flags.
        /// </summary>
        private string sqlValue(object v, bool onlyDate, bool onlyTime)
        {

            if (v == null)
                return "NULL";
            string type = v.GetType().Name.ToLower();
            switch (type)
            {
                case "bool":
                case "boolean":
                    if ((bool)v) return "1";
                    return "0";
                case "string":
                    return "'" + v.ToString().Replace("'", "''") + "'";
                case "datetime":
                    if (onlyDate)
                        return "'" + ((DateTime)v).Year.ToString("0000") + "-" + ((DateTime)v).Month.ToString("00") + "-" + ((DateTime)v).Day.ToString("00") + "'";
                    if (onlyTime)
                        return "'" + ((DateTime)v).Hour.ToString("00") + ":" + ((DateTime)v).Minute.ToString("00") + ":" + ((DateTime)v).Second.ToString("00") + "'";
                    return "'" + ((DateTime)v).Year.ToString("0000") + "-" + ((DateTime)v).Month.ToString("00") + "-" + ((DateTime)v).Day.ToString("00") + "T" + ((DateTime)v).Hour.ToString("00") + ":" + ((DateTime)v).Minute.ToString("00") + ":" + ((DateTime)v).Second.ToString("00") + "'";
            }
            // Other values use ToString, with commas turned into dots so a decimal printed as 12,5
            // under a comma-decimal culture becomes 12.5.
            return v.ToString().Replace(",", ".");
        }
        /// <summary>
        /// Builds the VALUES list for INSERT. Its order must match strInsertListFields column by
        /// column.
        /// </summary>
        private string strInsertListValues(Entity entidad, SqlCommand cmd)
        {
            // Supplies the fixed five columns: the entity's guid, the server time twice (with
            // milliseconds dropped), version 0 and a NULL lock. sys_pk is left to the identity
            // column.
            string strret = sqlValue(entidad.sys_guid) + " , (SELECT Convert(datetime, (CONVERT(VARCHAR(19), GETDATE(), 120)), 120)), (SELECT Convert(datetime, (CONVERT(VARCHAR(19), GETDATE(), 120)), 120)), 0, NULL";
            foreach (object item in entidad)
            {
                // Skips exactly the fields that strInsertListFields skips, so values and column
                // names stay aligned.
                if (!((IField)item).isdirty ||
                       ((IField)item).type == fieldTypes.ChildsField) continue;

                if (((IField)item).type == fieldTypes.BinaryField)
                {
                    strret += ", @" + ((binaryField)item).name;
                    if (((binaryField)item).value == null)
                        cmd.Parameters.Add("@" + ((binaryField)item).name, System.Data.SqlDbType.VarBinary, 1).Value = System.DBNull.Value;
                    else
                        cmd.Parameters.Add("@" + ((binaryField)item).name, System.Data.SqlDbType.VarBinary, ((binaryField)item).value.Length).Value = ((binaryField)item).value;
                    continue;
                }
                else
                    if (((IField)item).type == fieldTypes.AnsiStringField)
                    {
                        strret += ", @" + ((stringField)item).name;
                        if (((stringField)item).value == null)
                            cmd.Parameters.Add("@" + ((stringField)item).name, System.Data.SqlDbType.VarChar, 1).Value = System.DBNull.Value;
                        else
                            cmd.Parameters.Add("@" + ((stringField)item).name, System.Data.SqlDbType.VarChar, ((stringField)item).value.Length).Value = ((stringField)item).value;
                        continue;
                    }
                    else
                        if (((IField)item).type == fieldTypes.EntityField)
                        {
                            // An unsaved or missing reference is inserted as NULL. Recursive saves
                            // write referenced entities first so they usually have a key by now.
                            if (((entityField)item).value != null)
                            {
                                if (((Entity)((entityField)item).value).sys_pk > 0)
                                    strret += ", " + sqlValue(((Entity)((entityField)item).value).sys_pk);
                                else
                                    strret += ", NULL";

                            }
                            else
                                strret += ", NULL";
                            continue;

                        }
                        else
                        {
                            switch (((IField)item).type)
                            {
                                case fieldTypes.DateField:
                                    strret += ", " + sqlValue(((IField)item).getValue(), true, false);
                                    continue;
                                case fieldTypes.TimeField:
                                    strret += ", " + sqlValue(((IField)item).getValue(), false, true);
                                    continue;
                                default:
                                    strret += ", " + sqlValue(((IField)item).getValue());
                                    break;
                            }
                            continue;

                        }

            }
            return strret;
        }
        /// <summary>
        /// Column list for INSERT: the five fixed control columns followed by each dirty field that
        /// is not a child collection, in the entity's enumeration order.
        /// </summary>
        private string strInsertListFields(Entity entidad)
        {
            string strret = "sys_guid, sys_dtcreated, sys_timestamp, sys_recver, sys_lock";
            foreach (object item in entidad)
            {
                if (!((IField)item).isdirty ||
                       ((IField)item).type == fieldTypes.ChildsField) continue;
                strret += ", " + ((IField)item).field;
            }
            return strret;
        }
        /// <summary>
        /// Soft delete: only sets sys_deleted=1. Zero affected rows returns false with a null
        /// LastException.
        /// </summary>
        public bool delete(string tablename, int sys_pk)
        {
            SqlCommand cm = ThisAccess.DBEngine.commandFactory("UPDATE " + tablename + " SET sys_deleted=1 WHERE sys_pk=" + sys_pk.ToString());
            try
            {
                if (cm.ExecuteNonQuery() == 0)
                {
                    ThisAccess.LastException.Exception = null;
                    return false;
                }
            }
            catch (Exception ex)
            {
                ThisAccess.LastException.Exception = ex;
                return false;
            }
            return true;
        }
        /// <summary>
        /// Physically deletes the row, but only after delete has flagged it. A row that is not
        /// flagged is left alone and the call returns false.
        /// </summary>
        public bool remove(string tablename, int sys_pk)
        {
            SqlCommand cm = ThisAccess.DBEngine.commandFactory("DELETE FROM " + tablename + " WHERE sys_deleted=1 AND sys_pk=" + sys_pk.ToString());
            try
            {
                if (cm.ExecuteNonQuery() == 0)
                {
                    ThisAccess.LastException.Exception = null;
                    return false;
                }
            }
            catch (Exception ex)
            {
                ThisAccess.LastException.Exception = ex;
                return false;
            }
            return true;
        }


        /// <summary>
        /// A transaction is in progress whenever the engine holds one, whoever started it.
        /// </summary>
        public bool TransactionInProgress()
        {
            bool banderin;
            banderin = (ThisAccess.DBEngine.pcurrentTrans != null);
            return banderin;
        }
        /// <summary>
        /// Transactions do not nest. If one already exists, begin returns true and the caller
        /// shares it, so a commit or rollback from any participant ends it for all.
        /// </summary>
        public bool begin()
        {
            if (ThisAccess.DBEngine.pcurrentTrans != null) return true;
            try
            {
                ThisAccess.DBEngine.pcurrentTrans = ThisAccess.DBEngine.ADONetConnection.BeginTransaction();
            }
            catch (Exception ex)
            {
                ThisAccess.LastException.Exception = ex;
                return false;
            }
            return true;
        }
        /// <summary>
        /// Commits and clears the shared transaction. Without one it returns false with a null
        /// LastException.
        /// </summary>
        public bool commit()
        {
            if (ThisAccess.DBEngine.pcurrentTrans == null)
            {
                ThisAccess.LastException.Exception = null;
                return false;
            }
            try
            {
                ThisAccess.DBEngine.pcurrentTrans.Commit();
                ThisAccess.DBEngine.pcurrentTrans.Dispose();
                ThisAccess.DBEngine.pcurrentTrans = null;
            }
            catch (Exception ex)
            {
                // Even after a failed commit the transaction is disposed and cleared, so a later
                // begin can start a new one.
                ThisAccess.LastException.Exception = ex;
                if (ThisAccess.DBEngine.pcurrentTrans != null) ThisAccess.DBEngine.pcurrentTrans.Dispose();
                ThisAccess.DBEngine.pcurrentTrans = null;
                return false;
            }
            return true;
        }
        /// <summary>
        /// Rolls back and clears the shared transaction, with the same failure handling as commit.
        /// </summary>
        public bool rollback()
        {
            if (ThisAccess.DBEngine.pcurrentTrans == null)
            {
                ThisAccess.LastException.Exception = null;
                return false;
            }
            try
            {
                ThisAccess.DBEngine.pcurrentTrans.Rollback();
                ThisAccess.DBEngine.pcurrentTrans.Dispose();
                ThisAccess.DBEngine.pcurrentTrans = null;
            }
            catch (Exception ex)
            {
                ThisAccess.LastException.Exception = ex;
                if (ThisAccess.DBEngine.pcurrentTrans != null) ThisAccess.DBEngine.pcurrentTrans.Dispose();
                ThisAccess.DBEngine.pcurrentTrans = null;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Locks one row of a table. It inserts an active sys_lockinfo entry for the current
        /// session and stores that entry's id in the row's sys_lock. It returns the lock id, or 0
        /// on any failure.
        /// </summary>
        public int lockEntity(string tablename, int sys_pk)
        {
            string strsql;
            // Removing the four hyphens leaves exactly 32 lowercase hex characters, used as the
            // lock entry's sys_guid.
            string guid = Guid.NewGuid().ToString().Replace("-", "").ToLower().Substring(0, 32);
            // Tracks whether this call opened the transaction. Only then does it commit or roll
            // back itself; otherwise that decision, including undoing the sys_lockinfo insert,
            // rests with the caller.
            bool localTrans=false;
            if (!TransactionInProgress())
            {
                if (!begin()) return 0;
                localTrans = true;
            }

            try
            {
                // The table name is resolved to its sys_catalog id, and an unknown name fails with
                // a null LastException.
                SqlCommand cm = ThisAccess.DBEngine.commandFactory("SELECT sys_pk FROM sys_catalog WHERE objectname=@objectname");
                cm.Parameters.AddWithValue("@objectname", tablename ?? "");
                object tableid = cm.ExecuteScalar();
                if (tableid == null)
                {
                    ThisAccess.LastException.Exception = null;
                    if (localTrans)rollback();
                    return 0;
                }
                // The lock entry records table id, row key and Session.TokenKey as sys_token, and
                // starts out active. SCOPE_IDENTITY returns its new sys_pk.
                strsql = @"INSERT INTO sys_lockinfo (sys_guid,sys_dtcreated,sys_timestamp,sys_recver,sys_deleted,sys_lock,sys_table,sys_row,sys_token,sys_active)
                    VALUES ('" + guid + "',GETDATE(),GETDATE(),0,0,NULL," + Convert.ToInt32(tableid).ToString() + "," + sys_pk.ToString() + "," + ThisAccess.Session.TokenKey.ToString() + @",1); SELECT SCOPE_IDENTITY() ";

                cm = ThisAccess.DBEngine.commandFactory(strsql);
                object lockID = cm.ExecuteScalar();
                if (lockID == null)
                {
                    ThisAccess.LastException.Exception = null;
                    if (localTrans) rollback();
                    return 0;
                }
                // The row is claimed only when its sys_lock is NULL (or holds 1), so a row already
                // locked by another entry is not taken over.
                cm.CommandText = "UPDATE " + tablename + " SET sys_lock=" + Convert.ToInt32(lockID).ToString() + " WHERE ISNULL(sys_lock,1)=1 AND  sys_pk=" + sys_pk.ToString();

                // Anything other than exactly one updated row, for example a missing row or one
                // that is already locked, fails with 0.
                if (cm.ExecuteNonQuery() != 1)
                {
                    if (localTrans) rollback();
                    return 0;
                }
                if (localTrans)
                {
                    if (!commit())
                    {
                        rollback();
                        return 0;
                    }
                }
                // The returned id is what save and checkLock expect as lockid.
                return Convert.ToInt32(lockID);
            }
            catch (Exception ex)
            {
                ThisAccess.LastException.Exception = ex;
                if (localTrans) rollback();
                return 0;
            }
        }

        /// <summary>
        /// Releases a lock taken by this session. It finds the locked table and row through
        /// sys_lockinfo and clears sys_lock only if it still holds this lock id, then marks the
        /// entry inactive.
        /// </summary>
        public bool freeEntity(int lockID)
        {
            string strsql, tablename;
            int row;
            SqlCommand cm;
            // Filtering on Session.TokenKey means a lock id owned by another session finds no row
            // and returns false.
            SqlDataReader r1 = getReader("SELECT sys_catalog.objectname, sys_row FROM sys_lockinfo INNER JOIN sys_catalog ON sys_lockinfo.sys_table=sys_catalog.sys_pk WHERE sys_token=" + ThisAccess.Session.TokenKey.ToString() + " AND sys_lockinfo.sys_pk=" + lockID.ToString());
            if (!r1.HasRows)
            {
                ThisAccess.LastException.Exception = null;
                return false;
            }
            r1.Read();
            tablename = r1.GetString(0);
            row = r1.GetInt32(1);
            r1.Close();
            // The sys_lock condition leaves the row untouched if it no longer carries this lock,
            // and that case returns false.
            strsql = "UPDATE " + tablename + " SET sys_lock=NULL WHERE sys_pk="+row.ToString()+" AND sys_lock="+lockID.ToString ();
            try
            {
                cm = ThisAccess.DBEngine.commandFactory(strsql);
                if (cm.ExecuteNonQuery() != 1)
                {
                    ThisAccess.LastException.Exception = null;
                    return false;
                }

            }
            catch (Exception ex)
            {
                ThisAccess.LastException.Exception = ex;
                return false;
            }
            // Deactivation errors are ignored: once the row is released the call reports success
            // even if the lock entry stays active.
            cm.CommandText = "UPDATE sys_lockinfo SET sys_active=0 WHERE sys_pk=" + lockID.ToString();
            try
            {
                cm.ExecuteNonQuery();
            }
            catch (Exception) { }
            return true;

        }
        #endregion

    }
}
