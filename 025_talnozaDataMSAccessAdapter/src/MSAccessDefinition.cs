/*
 * Creates the Access schema: system tables, application tables and their columns, each table
 * carrying the same control columns. DDL goes through run, one statement per command, which stops
 * at the first error and records it in ThisAccess.LastException. Each table creation ends with
 * insertObjectName adding a row to sys_catalog, so sys_catalog must exist first. createDatabase
 * builds sys_catalog, then the user tables, sys_session, and last sys_lockinfo, whose foreign keys
 * need sys_catalog and sys_session.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using talnoza.Data.DataModel;

namespace talnoza.Data.MSAccessAdapter
{
    public class MSAccessDefinition : talnoza.Data.DataAccess.Definition
    {
        internal MSAccessAccess ThisAccess;

        /// <summary>
        /// Columnas de control que lleva toda tabla
        /// </summary>
        private const string controlColumns = "sys_pk COUNTER PRIMARY KEY, sys_timestamp DATETIME NOT NULL, "
            + "sys_guid TEXT(32) NOT NULL UNIQUE, sys_dtcreated DATETIME, sys_user TEXT(5), sys_lastuser TEXT(5), "
            + "sys_exported YESNO, sys_dtexported DATETIME, sys_info TEXT(32), sys_recver LONG, sys_deleted YESNO, sys_lock LONG";

        /// <summary>
        /// Ejecuta cada sentencia por separado: Access no admite varias en un comando
        /// </summary>
        private bool run(params string[] sqls)
        {
            // Statements before a failing one stay applied; for example, if the second of three
            // fails, the first has run and the third never does.
            try
            {
                foreach (string sql in sqls) ThisAccess.DBEngine.commandFactory(sql).ExecuteNonQuery();
            }
            catch (Exception e)
            {
                ThisAccess.LastException.Exception = e;
                return false;
            }
            return true;
        }

        /// <summary>
        /// El archivo abierto es la base de datos: crearla es crear en él las tablas del sistema
        /// </summary>
        public bool createDatabase(string name)
        {
            if (!ThisAccess.setDB(name)) return false;
            // && stops at the first failing step, leaving the tables already created in place.
            return create_sys_catalog() && create_sys_tuser() && create_sys_session() && create_sys_lockinfo();
        }

        public bool create_sys_catalog()
        {
            // The catalog lists itself right after it is created.
            return run("CREATE TABLE sys_catalog (" + controlColumns + ", objectname TEXT(64) NOT NULL UNIQUE, "
                    + "objectdescription MEMO, objecttype TEXT(64) NOT NULL)")
                && insertObjectName("sys_catalog", "TABLE", "");
        }

        public bool create_sys_session()
        {
            return run("CREATE TABLE sys_session (" + controlColumns + ", iuser LONG NOT NULL, clientinfo TEXT(64) NOT NULL)")
                && insertObjectName("sys_session", "TABLE", "");
        }

        public bool create_sys_lockinfo()
        {
            // The foreign keys are added by separate ALTER statements once the table exists, since
            // each statement runs alone.
            return run("CREATE TABLE sys_lockinfo (" + controlColumns + ", sys_table LONG NOT NULL, sys_row LONG NOT NULL, "
                    + "sys_token LONG NOT NULL, sys_active YESNO)",
                    "ALTER TABLE sys_lockinfo ADD CONSTRAINT sys_lockinfo_catalog FOREIGN KEY (sys_table) REFERENCES sys_catalog (sys_pk)",
                    "ALTER TABLE sys_lockinfo ADD CONSTRAINT sys_lockinfo_session FOREIGN KEY (sys_token) REFERENCES sys_session (sys_pk)")
                && insertObjectName("sys_lockinfo", "TABLE", "");
        }

        public bool create_sys_tuser()
        {
            // Five tables come first, then their foreign keys, which need every referenced table
            // to exist.
            if (!run("CREATE TABLE tuser (" + controlColumns + ", locked YESNO, message TEXT(255), notes MEMO, pwd TEXT(32), "
                    + "userid TEXT(120) NOT NULL UNIQUE, username TEXT(120) NOT NULL, pwdmd5 TEXT(64))",
                "CREATE TABLE profile (" + controlColumns + ", item LONG NOT NULL, usergroup LONG NOT NULL)",
                "CREATE TABLE sitem (" + controlColumns + ", description TEXT(250), itemid TEXT(32) NOT NULL UNIQUE, itemparent LONG)",
                "CREATE TABLE usergroup (" + controlColumns + ", description TEXT(80) NOT NULL, groupid TEXT(15) NOT NULL UNIQUE, "
                    + "notes MEMO, uf_hidetoolbar TEXT(1))",
                "CREATE TABLE user_usergroup_ (" + controlColumns + ", [groups] LONG NOT NULL, users LONG NOT NULL)",
                "ALTER TABLE profile ADD CONSTRAINT RLProfileItem_SItemSys_PK FOREIGN KEY (item) REFERENCES sitem (sys_pk)",
                "ALTER TABLE profile ADD CONSTRAINT RLProfileUserGroup_UserGroupSys_PK FOREIGN KEY (usergroup) REFERENCES usergroup (sys_pk)",
                "ALTER TABLE sitem ADD CONSTRAINT RLSItemItemParent_SItemSys_PK FOREIGN KEY (itemparent) REFERENCES sitem (sys_pk)",
                "ALTER TABLE user_usergroup_ ADD CONSTRAINT RL_User_UserGroup_Groups_UserSys_PK FOREIGN KEY ([groups]) REFERENCES usergroup (sys_pk)",
                "ALTER TABLE user_usergroup_ ADD CONSTRAINT RL_User_UserGroup_Users_UserGroupSys_PK FOREIGN KEY (users) REFERENCES tuser (sys_pk)"))
                return false;
            try
            {
                // OLE DB placeholders are positional, so values must be added in the order of the
                // ? marks in the column list.
                OleDbCommand cmd = ThisAccess.DBEngine.commandFactory("INSERT INTO tuser (sys_timestamp, sys_guid, sys_dtcreated, sys_dtexported, sys_user, notes, pwd, userid, username, locked, pwdmd5) "
                    + "VALUES (Now(), ?, Now(), Now(), ?, ?, ?, ?, ?, False, ?)");
                foreach (string v in new[] { "DA6A732827E14559BECFDA89938FC5", "ADMIN", "Administrador del sistema", "D41D8CD98F00B204E9800998ECF8427E", "ADMIN", "ADMINISTRADOR", "d41d8cd98f00b204e9800998ecf8427e" })
                    cmd.Parameters.AddWithValue("?", v);
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                ThisAccess.LastException.Exception = e;
                return false;
            }
            // The tables are registered in sys_catalog only after the first user row is in place.
            foreach (string table in new[] { "tuser", "profile", "sitem", "usergroup", "user_usergroup_" })
                if (!insertObjectName(table, "TABLE", "")) return false;
            return true;
        }

        public bool update_table(string name)
        {
            // Adds the version, deletion and lock columns to an existing table, and sets existing
            // rows to version 0 like newly inserted ones.
            return run("ALTER TABLE [" + name + "] ADD COLUMN sys_recver LONG", "ALTER TABLE [" + name + "] ADD COLUMN sys_deleted YESNO",
                "ALTER TABLE [" + name + "] ADD COLUMN sys_lock LONG", "UPDATE [" + name + "] SET sys_recver=0 WHERE sys_recver IS NULL");
        }

        public bool createTable(string name)
        {
            // A new table holds only the control columns; addFields adds the rest.
            return run("CREATE TABLE [" + name + "] (" + controlColumns + ")") && insertObjectName(name, "TABLE", "");
        }

        private bool insertObjectName(string name, string type, string description)
        {
            // Null arguments become empty strings, and each entry gets a fresh Guid in "N" format,
            // 32 hex digits that fit TEXT(32).
            OleDbCommand cmd = ThisAccess.DBEngine.commandFactory("INSERT INTO sys_catalog (sys_timestamp, sys_guid, sys_dtcreated, sys_recver, sys_deleted, objectname, objecttype, objectdescription) "
                + "VALUES (Now(), ?, Now(), 0, False, ?, ?, ?)");
            foreach (string v in new[] { Guid.NewGuid().ToString("N"), name ?? "", type ?? "", description ?? "" })
                cmd.Parameters.AddWithValue("?", v);
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                ThisAccess.LastException.Exception = e;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Agrega una columna por campo; cada referencia lleva su llave foránea a la tabla de la
        /// entidad referida. Un texto de más de 255 caracteres es MEMO.
        /// </summary>
        public bool addFields(string table, List<object> fields)
        {
            // Foreign keys are collected separately and appended after every column statement, so
            // each constraint's column already exists when it runs.
            List<string> sqls = new List<string>();
            List<string> constraints = new List<string>();
            foreach (object f in fields)
            {
                FieldDef fd = (FieldDef)f;
                string col = "ALTER TABLE [" + table + "] ADD COLUMN [" + fd.field + "] ";
                if (f is entityFieldDef)
                {
                    col += "LONG";
                    // A fresh Guid in each constraint name keeps names distinct between calls. The
                    // constraint references the keyfield of the referred table.
                    constraints.Add("ALTER TABLE [" + table + "] ADD CONSTRAINT fk_" + Guid.NewGuid().ToString("N")
                        + " FOREIGN KEY ([" + fd.field + "]) REFERENCES [" + ((entityFieldDef)f).table + "] ([" + ((entityFieldDef)f).keyfield + "])");
                }
                else if (f is boolFieldDef) col += "YESNO";
                else if (f is shortFieldDef) col += "SHORT";
                else if (f is intFieldDef || f is longFieldDef) col += "LONG";
                else if (f is decimalFieldDef) col += "DECIMAL(" + Math.Min((int)((decimalFieldDef)f).precision, 28) + "," + ((decimalFieldDef)f).scale + ")";
                else if (f is stringFieldDef) col += ((stringFieldDef)f).size <= 255 ? "TEXT(" + ((stringFieldDef)f).size + ")" : "MEMO";
                else if (f is binaryFieldDef) col += "LONGBINARY";
                else if (f is datetimeFieldDef || f is dateFieldDef || f is timeFieldDef) col += "DATETIME";
                if (fd.required) col += " NOT NULL";
                if (fd.unique) col += " UNIQUE";
                sqls.Add(col);
            }
            // An empty list returns false without touching the table and records no exception.
            if (sqls.Count == 0) return false;
            sqls.AddRange(constraints);
            return run(sqls.ToArray());
        }
    }
}
