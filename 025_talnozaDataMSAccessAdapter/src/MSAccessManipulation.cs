/*
 * Reads and writes Entity objects against an Access database through OLE DB, and every command it
 * runs comes from the engine's commandFactory, so it uses the engine's connection and current
 * transaction. A load runs one SELECT for the head row and copies its columns into the entity's
 * fields through loadFromRow. Depending on the load level, it then reloads referenced entities
 * with the level lowered by one and child collections with the level lowered by two. A save works
 * the other way: referenced entities first, then an INSERT or a versioned UPDATE of the dirty
 * fields, then the child collections. Failures return false and leave the cause in
 * ThisAccess.LastException, where a null exception means no row matched rather than an error.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using talnoza.Data.DataAccess;
using talnoza.Data.DataModel;

namespace talnoza.Data.MSAccessAdapter
{
    public class MSAccessManipulation : Manipulation
    {
        /// <summary>
        /// Supplies the engine (connection, transaction, command factory) and the LastException
        /// slot. Every public method dereferences it, so it must be set before any call.
        /// </summary>
        internal MSAccessAccess ThisAccess;

        public bool load(Entity entidad, int sys_pk)
        {
            return load(entidad, sys_pk, loadLevel.HeadAndFisrtLevelFields);
        }
        public bool load(Entity entidad, int sys_pk, loadLevel LoadLevel)
        {
            return load(entidad, sys_pk, LoadLevel, null, "");
        }
        /// <summary>
        /// Used for nested reloads. When parent is given, the entity field named parentFK gets that
        /// parent object instead of a fresh copy.
        /// </summary>
        private bool load(Entity entidad, int sys_pk, loadLevel LoadLevel, Entity parent, string parentFK)
        {
            // OLE DB binds parameters by position, so sys_pk fills the single ? mark whatever name
            // it is added under.
            return doLoad(entidad, LoadLevel, readRows("SELECT TOP 1 * FROM [" + entidad.table + "] WHERE sys_pk=?", sys_pk), parent, parentFK);
        }
        public bool load(Entity entidad, string guid_or_expr)
        {
            return load(entidad, guid_or_expr, loadLevel.HeadAndFisrtLevelFields);
        }
        /// <summary>
        /// Una expresión (texto con "=") se usa como condición; cualquier otro texto es el sys_guid
        /// </summary>
        public bool load(Entity entidad, string guid_or_expr, loadLevel LoadLevel)
        {
            // Any '=' makes the text a condition, and that text is placed into the WHERE clause
            // exactly as written.
            if (guid_or_expr.IndexOf("=") >= 0)
                return doLoad(entidad, LoadLevel, readRows("SELECT TOP 1 * FROM [" + entidad.table + "] WHERE " + guid_or_expr), null, "");
            return doLoad(entidad, LoadLevel, readRows("SELECT TOP 1 * FROM [" + entidad.table + "] WHERE sys_guid=?", guid_or_expr), null, "");
        }

        private bool load(Childs col, loadLevel LoadLevel)
        {
            col.clear();
            // Levels below head fields are raised to it, so children always get their own columns
            // copied.
            if (LoadLevel == loadLevel.Nothing || LoadLevel == loadLevel.ControlFields)
                LoadLevel = loadLevel.HeadAndFisrtLevelFields;
            // The first item is built before the query only to learn the child table's name. It is
            // then reused for the first row, and it is dropped if there are no rows.
            object first = col.NewItem == null ? new Entity(col.childsEntityType) : col.NewItem();
            List<Dictionary<string, object>> rows = readRows("SELECT * FROM [" + ((Entity)first).table + "] WHERE [" + col.childsEntityFKey + "]=?", col.parent.sys_pk);
            // readRows failed and has stored the exception; the collection stays cleared.
            if (rows == null) return false;
            foreach (Dictionary<string, object> row in rows)
            {
                Entity item = (Entity)(first ?? (col.NewItem == null ? new Entity(col.childsEntityType) : col.NewItem()));
                first = null;
                loadFromRow(item, row);
                col.add(item);
            }
            // At head level the rows just read are kept as they are. At deeper levels each child
            // is read again by sys_pk with col.parent passed in, so its foreign-key field points
            // back at that same parent instance.
            if (LoadLevel == loadLevel.HeadAndFisrtLevelFields)
                return true;
            foreach (Entity item in col)
                load(item, item.sys_pk, LoadLevel, col.parent, col.childsEntityFKey);
            return true;
        }

        private bool doLoad(Entity entidad, loadLevel LoadLevel, List<Dictionary<string, object>> rows, Entity parent, string parentFKey)
        {
            // Nothing and ControlFields are raised to head level, so at least the row's columns
            // are copied.
            if (LoadLevel == loadLevel.Nothing || LoadLevel == loadLevel.ControlFields)
                LoadLevel = loadLevel.HeadAndFisrtLevelFields;
            // Null means readRows failed and has already stored the exception.
            if (rows == null) return false;
            // No matching row: the exception is cleared so callers can tell 'not found' from an
            // error.
            if (rows.Count == 0)
            {
                ThisAccess.LastException.Exception = null;
                return false;
            }
            loadFromRow(entidad, rows[0]);
            if (LoadLevel == loadLevel.HeadAndFisrtLevelFields)
                return true;
            // Past head level, each referenced entity, which loadFromRow filled with only its
            // sys_pk, is loaded one level lower, and each child collection two levels lower. For
            // example, a load at level value 4 reads references at 3 and children at 2. The field
            // matching parentFKey gets the parent itself.
            foreach (object oField in entidad)
            {
                if (((IField)oField).type == fieldTypes.EntityField)
                {
                    entityField ef = (entityField)oField;
                    if (ef.field == parentFKey && parent != null)
                        ef.value = parent;
                    else if (ef.value != null)
                        load((Entity)ef.value, ((Entity)ef.value).sys_pk, sumLoadLevel(LoadLevel, -1));
                }
                if (((IField)oField).type == fieldTypes.ChildsField)
                    load((Childs)oField, sumLoadLevel(LoadLevel, -2));
            }
            // The nested loads assign field values, so the dirty flag is cleared last.
            entidad.setIsdirty(false);
            return true;
        }

        private loadLevel sumLoadLevel(loadLevel current, int x)
        {
            // Adds x to the level's numeric value and clamps the result to 0..5. For example,
            // value 1 with x = -2 gives 0, and value 5 with x = -1 gives 4.
            return (loadLevel)Math.Max(0, Math.Min(5, (int)current + x));
        }

        /// <summary>
        /// Lee las filas completas y cierra el lector, para que la conexión quede libre
        /// </summary>
        private List<Dictionary<string, object>> readRows(string sql, params object[] pars)
        {
            OleDbCommand com = ThisAccess.DBEngine.commandFactory(sql);
            foreach (object p in pars) com.Parameters.AddWithValue("?", p);
            List<Dictionary<string, object>> rows = new List<Dictionary<string, object>>();
            try
            {
                using (OleDbDataReader reader = com.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Keys ignore case, so lookups such as row["sys_pk"] match the column in
                        // whatever case the table has.
                        Dictionary<string, object> row = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            // DBNull is turned into null, so the rest of the code tests only for
                            // null.
                            row[reader.GetName(i)] = reader.IsDBNull(i) ? null : reader.GetValue(i);
                            if (!row.ContainsKey("\u0001" + reader.GetName(i))) row["\u0001" + reader.GetName(i)] = reader.GetFieldType(i);
                        }
                        rows.Add(row);
                    }
                }
            }
            catch (Exception ex)
            {
                // Null, rather than an empty list, is what tells callers the read failed.
                ThisAccess.LastException.Exception = ex;
                return null;
            }
            return rows;
        }

        /// <summary>
        /// These columns are not copied as ordinary fields; loadFromRow passes them to
        /// setControlFields.
        /// </summary>
        private static readonly HashSet<string> controlFields = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
            { "sys_pk", "sys_guid", "sys_dtcreated", "sys_timestamp", "sys_recver", "sys_lock", "sys_deleted" };

        private void loadFromRow(Entity entidad, Dictionary<string, object> row)
        {
            entidad.clear();
            foreach (KeyValuePair<string, object> col in row)
            {
                if (col.Key.StartsWith("\u0001") || controlFields.Contains(col.Key)) continue;
                // The column is used as the field name if the field exists; otherwise NameOfField
                // maps it. An empty result means there is no such field, so one is added with the
                // kind kindOf picks, e.g. a Double column becomes a DecimalField.
                string strField = entidad.FieldExists(col.Key) ? col.Key : entidad.NameOfField(col.Key);
                if (strField == "")
                {
                    strField = col.Key;
                    entidad.addField(kindOf((Type)row["\u0001" + col.Key]), strField, false, false);
                }
                object v = col.Value;
                switch (((IField)entidad[strField]).type)
                {
                    case fieldTypes.EntityField:
                        entityField ef = (entityField)entidad[strField];
                        if (v == null) { ef.value = null; break; }
                        // Only the key is read for a reference. An existing referenced object is
                        // reused, otherwise one is made by NewObjectByType or as a plain Entity,
                        // and its level is set to ControlFields.
                        if (ef.value == null) ef.value = entidad.NewObjectByType(ef.entity) ?? new Entity(ef.entity);
                        ((Entity)ef.value).setControlFields(Convert.ToInt32(v), "", DateTime.Now, DateTime.Now, 0, 0, false);
                        ((Entity)ef.value).setLoadLevel(loadLevel.ControlFields);
                        break;
                    case fieldTypes.AnsiStringField: ((stringField)entidad[strField]).value = v == null ? null : Convert.ToString(v); break;
                    case fieldTypes.IntField: ((intField)entidad[strField]).value = v == null ? (int?)null : Convert.ToInt32(v); break;
                    case fieldTypes.ShortField: ((shortField)entidad[strField]).value = v == null ? (short?)null : Convert.ToInt16(v); break;
                    case fieldTypes.LongField: ((longField)entidad[strField]).value = v == null ? (long?)null : Convert.ToInt64(v); break;
                    case fieldTypes.DecimalField: ((decimalField)entidad[strField]).value = v == null ? (decimal?)null : Convert.ToDecimal(v); break;
                    case fieldTypes.BoolField: ((boolField)entidad[strField]).value = v == null ? (bool?)null : Convert.ToBoolean(v); break;
                    case fieldTypes.DateTimeField: ((datetimeField)entidad[strField]).value = v == null ? (DateTime?)null : Convert.ToDateTime(v); break;
                    case fieldTypes.DateField: ((dateField)entidad[strField]).value = v == null ? (DateTime?)null : Convert.ToDateTime(v); break;
                    // Only the time of day is kept, on the date 1753-01-01. save writes times on
                    // 1899-12-30, so a stored 1899-12-30 14:30 loads as 1753-01-01 14:30.
                    case fieldTypes.TimeField: ((timeField)entidad[strField]).value = v == null ? (DateTime?)null : new DateTime(1753, 1, 1) + ((DateTime)v).TimeOfDay; break;
                    case fieldTypes.BinaryField: ((binaryField)entidad[strField]).value = (byte[])v; break;
                }
            }
            // The row must hold every control column, or the dictionary lookup throws, and
            // sys_timestamp must not be null. A null sys_dtcreated becomes the current time, a
            // null sys_recver or sys_lock becomes 0, and a null sys_deleted becomes false.
            entidad.setControlFields(Convert.ToInt32(row["sys_pk"]), Convert.ToString(row["sys_guid"]),
                row["sys_dtcreated"] == null ? DateTime.Now : (DateTime)row["sys_dtcreated"], (DateTime)row["sys_timestamp"],
                row["sys_recver"] == null ? 0 : Convert.ToInt32(row["sys_recver"]), row["sys_lock"] == null ? 0 : Convert.ToInt32(row["sys_lock"]),
                row["sys_deleted"] != null && Convert.ToBoolean(row["sys_deleted"]));
            entidad.setIsdirty(false);
            // From here save treats the entity as existing, because only LoadLevel Nothing counts
            // as new.
            entidad.setLoadLevel(loadLevel.HeadAndFisrtLevelFields);
        }

        private fieldTypes kindOf(Type t)
        {
            // Maps a column's .NET type to a field kind. Double and float go to DecimalField, and
            // any type not listed, such as string, becomes AnsiStringField.
            if (t == typeof(int) || t == typeof(uint) || t == typeof(sbyte) || t == typeof(byte)) return fieldTypes.IntField;
            if (t == typeof(short) || t == typeof(ushort)) return fieldTypes.ShortField;
            if (t == typeof(long) || t == typeof(ulong)) return fieldTypes.LongField;
            if (t == typeof(decimal) || t == typeof(double) || t == typeof(float)) return fieldTypes.DecimalField;
            if (t == typeof(bool)) return fieldTypes.BoolField;
            if (t == typeof(DateTime)) return fieldTypes.DateTimeField;
            if (t == typeof(TimeSpan)) return fieldTypes.TimeField;
            if (t == typeof(byte[])) return fieldTypes.BinaryField;
            return fieldTypes.AnsiStringField;
        }

        public bool save(Entity entidad)
        {
            return save(entidad, true, "");
        }
        public bool save(Entity entidad, bool Recursive)
        {
            return save(entidad, Recursive, "");
        }

        /// <summary>
        /// Borra los elementos quitados de la colección y guarda los modificados
        /// </summary>
        private bool save(Childs col, bool Recursive)
        {
            foreach (Entity item in (List<Entity>)col.getRemovedList())
            {
                // Removed items with sys_pk <= 0 were never inserted, so there is nothing to
                // delete for them.
                if (item.sys_pk <= 0) continue;
                // execute fails on zero affected rows, so a removed row that is already gone from
                // the table stops the save.
                if (!execute("DELETE FROM [" + item.table + "] WHERE sys_pk=?", item.sys_pk)) return false;
            }
            foreach (Entity item in col)
            {
                // The foreign-key name is passed so the child's reference back to its parent is
                // not saved again.
                if (item.isdirty) if (!save(item, Recursive, col.childsEntityFKey)) return false;
            }
            return true;
        }

        /// <summary>
        /// Inserta una entidad nueva o actualiza la cargada, siempre que nadie la haya cambiado
        /// (sys_recver) ni la tenga bloqueada (sys_lock).
        /// </summary>
        private bool save(Entity entidad, bool Recursive, string parentEntityName)
        {
            // A read-only or clean entity counts as saved, and no SQL is run.
            if (entidad.readOnly) return true;
            if (!entidad.isdirty) return true;
            if (Recursive)
            {
                // Referenced entities are saved first so that they have a sys_pk before this row
                // stores it. They go through the public save(Entity), which is recursive and has
                // no parent name.
                foreach (object item in entidad)
                {
                    if (((IField)item).type == fieldTypes.EntityField && parentEntityName.ToLower() != ((IField)item).field.ToLower()
                        && ((entityField)item).value != null)
                        if (!save((Entity)((entityField)item).value)) return false;
                }
            }
            OleDbCommand cmd = ThisAccess.DBEngine.commandFactory("");
            List<string> fields = new List<string>();
            bool isNew = entidad.LoadLevel == loadLevel.Nothing;
            // For an insert the guid is the first parameter, matching the first ? in VALUES.
            if (isNew) cmd.Parameters.AddWithValue("?", entidad.sys_guid);
            foreach (object item in entidad)
            {
                IField f = (IField)item;
                // Only dirty fields are written. On insert the rest are left out of the statement.
                if (!f.isdirty || f.type == fieldTypes.ChildsField) continue;
                object v = f.getValue();
                if (f.type == fieldTypes.EntityField)
                    v = v != null && ((Entity)v).sys_pk > 0 ? (object)((Entity)v).sys_pk : null;
                else if (f.type == fieldTypes.TimeField && v != null)
                    v = new DateTime(1899, 12, 30) + ((DateTime)v).TimeOfDay;
                else if (f.type == fieldTypes.DateField && v != null)
                    v = ((DateTime)v).Date;
                cmd.Parameters.AddWithValue("?", v ?? DBNull.Value);
                fields.Add(f.field);
            }
            if (isNew)
            {
                string names = "sys_guid, sys_dtcreated, sys_timestamp, sys_recver, sys_lock", values = "?, Now(), Now(), 0, NULL";
                // For example, with dirty fields Name and Qty this builds columns sys_guid,
                // sys_dtcreated, sys_timestamp, sys_recver, sys_lock, [Name], [Qty] with values ?,
                // Now(), Now(), 0, NULL, ?, ?, and the parameters are guid, Name, Qty.
                for (int i = 0; i < fields.Count; i++) { names += ", [" + fields[i] + "]"; values += ", ?"; }
                cmd.CommandText = "INSERT INTO [" + entidad.table + "] (" + names + ") VALUES (" + values + ")";
            }
            else
            {
                string set = "sys_timestamp=Now(), sys_recver=sys_recver+1";
                for (int i = 0; i < fields.Count; i++) set += ", [" + fields[i] + "]=?";
                // The version check makes this an optimistic update. With a loaded sys_recver of
                // 3, the row goes to 4 only if it still holds 3 and is not locked, so a second
                // copy still at 3 matches nothing. The parameters follow the text's order: the
                // fields, then recver, pk and guid.
                cmd.CommandText = "UPDATE [" + entidad.table + "] SET " + set + " WHERE sys_recver=? AND (sys_pk=? OR sys_guid=?) AND (sys_lock IS NULL OR sys_lock=0)";
                cmd.Parameters.AddWithValue("?", entidad.sys_recver);
                cmd.Parameters.AddWithValue("?", entidad.sys_pk);
                cmd.Parameters.AddWithValue("?", entidad.sys_guid);
            }
            try
            {
                if (isNew)
                {
                    cmd.ExecuteNonQuery();
                    // @@IDENTITY runs on the same connection and transaction and returns the
                    // autonumber this insert produced; a value below 1 counts as failure.
                    int pk = Convert.ToInt32(ThisAccess.DBEngine.commandFactory("SELECT @@IDENTITY").ExecuteScalar());
                    if (pk < 1)
                    {
                        ThisAccess.LastException.Exception = null;
                        return false;
                    }
                    // The entity keeps its own dtcreated and timestamp, not the Now() values the
                    // database wrote.
                    entidad.setControlFields(pk, entidad.sys_guid, entidad.sys_dtcreated, entidad.sys_timestamp, 0, 0, false);
                    // Raising the level makes the next save an UPDATE instead of a second INSERT.
                    entidad.setLoadLevel(loadLevel.HeadAndFisrtLevelFields);
                }
                else
                {
                    // Zero rows means a changed version, a lock, or a missing row; the exception
                    // is left null.
                    if (cmd.ExecuteNonQuery() == 0)
                    {
                        ThisAccess.LastException.Exception = null;
                        return false;
                    }
                    // Adding 1 to the local recver mirrors the SET clause, so saving again without
                    // reloading still matches the WHERE.
                    entidad.setControlFields(entidad.sys_pk, entidad.sys_guid, entidad.sys_dtcreated, DateTime.Now, entidad.sys_recver + 1, 0, false);
                }
            }
            catch (Exception ex)
            {
                ThisAccess.LastException.Exception = ex;
                return false;
            }
            // Children are saved after this row is written. If a child collection fails, the
            // method returns false with this row kept, and that field and later fields stay dirty.
            // Nothing here undoes earlier writes; wrap the call in begin and rollback for that.
            foreach (object item in entidad)
            {
                if (((IField)item).type == fieldTypes.ChildsField)
                    if (!save((Childs)item, Recursive)) return false;
                ((IField)item).setIsdirty(false);
            }
            entidad.setIsdirty(false);
            return true;
        }

        private bool execute(string sql, params object[] pars)
        {
            OleDbCommand cm = ThisAccess.DBEngine.commandFactory(sql);
            foreach (object p in pars) cm.Parameters.AddWithValue("?", p);
            try
            {
                // Zero affected rows counts as failure, with the exception left null.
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

        public bool delete(string tablename, int sys_pk)
        {
            // This is a soft delete. remove only deletes rows already marked this way, and an
            // unmarked row gives zero rows and false.
            return execute("UPDATE [" + tablename + "] SET sys_deleted=True WHERE sys_pk=?", sys_pk);
        }
        public bool remove(string tablename, int sys_pk)
        {
            return execute("DELETE FROM [" + tablename + "] WHERE sys_deleted<>0 AND sys_pk=?", sys_pk);
        }

        public bool TransactionInProgress()
        {
            return ThisAccess.DBEngine.pcurrentTrans != null;
        }
        public bool begin()
        {
            // An open transaction is reused rather than nested, so one commit or rollback ends all
            // the work.
            if (ThisAccess.DBEngine.pcurrentTrans != null) return true;
            try
            {
                // Commands built by commandFactory after this point are attached to this
                // transaction.
                ThisAccess.DBEngine.pcurrentTrans = ThisAccess.DBEngine.connection.BeginTransaction();
            }
            catch (Exception ex)
            {
                ThisAccess.LastException.Exception = ex;
                return false;
            }
            return true;
        }
        public bool commit()
        {
            return endTransaction(true);
        }
        public bool rollback()
        {
            return endTransaction(false);
        }
        private bool endTransaction(bool commit)
        {
            // With no transaction there is nothing to end, so this returns false with a null
            // exception.
            if (ThisAccess.DBEngine.pcurrentTrans == null)
            {
                ThisAccess.LastException.Exception = null;
                return false;
            }
            try
            {
                if (commit) ThisAccess.DBEngine.pcurrentTrans.Commit(); else ThisAccess.DBEngine.pcurrentTrans.Rollback();
            }
            catch (Exception ex)
            {
                ThisAccess.LastException.Exception = ex;
                return false;
            }
            finally
            {
                // The transaction is cleared even when Commit or Rollback throws, so afterwards
                // none is in progress and begin can start a new one.
                ThisAccess.DBEngine.pcurrentTrans.Dispose();
                ThisAccess.DBEngine.pcurrentTrans = null;
            }
            return true;
        }
    }
}
