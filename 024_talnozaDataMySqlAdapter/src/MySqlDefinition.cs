/*
 * Creates the MySQL schema of the data layer: a database, its system tables, entity tables and
 * their columns. Every table gets the same control columns. Each object created is also recorded
 * as a row in sys_catalog, so sys_catalog must exist before anything else, and createDatabase
 * creates it first. Statements go through run, which stops at the first failure and stores the
 * exception in the access's LastException. Statements that already ran are not undone.
 */
using System;
using System.Collections.Generic;
using MySqlConnector;
using talnoza.Data.DataModel;

namespace talnoza.Data.MySqlAdapter
{
    public class MySqlDefinition : talnoza.Data.DataAccess.Definition
    {
        /// <summary>
        /// Set by MySqlAccess.getDataDefinition; every method here dereferences it.
        /// </summary>
        internal MySqlAccess ThisAccess;

        /// <summary>
        /// Columnas de control que lleva toda tabla
        /// </summary>
        private const string controlColumns = "sys_pk INT NOT NULL AUTO_INCREMENT PRIMARY KEY, sys_timestamp DATETIME NOT NULL, "
            + "sys_guid VARCHAR(32) NOT NULL UNIQUE, sys_dtcreated DATETIME NULL, sys_user VARCHAR(5) NULL, sys_lastuser VARCHAR(5) NULL, "
            + "sys_exported TINYINT(1) NULL, sys_dtexported DATETIME NULL, sys_info VARCHAR(32) NULL, sys_recver INT NULL, "
            + "sys_deleted TINYINT(1) NULL, sys_lock INT NULL";

        /// <summary>
        /// Runs the statements in order and returns false at the first exception, so the statements
        /// after it are not executed.
        /// </summary>
        private bool run(params string[] sqls)
        {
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

        public bool createDatabase(string name)
        {
            // Backticks are stripped so that the name stays a single quoted identifier.
            if (!run("CREATE DATABASE `" + name.Replace("`", "") + "`")) return false;
            if (!ThisAccess.setDB(name)) return false;
            // sys_catalog comes first because every creator registers its tables there, and
            // sys_lockinfo comes last because its foreign keys need sys_catalog and sys_session.
            // The && chain stops at the first creator that fails.
            return create_sys_catalog() && create_sys_tuser() && create_sys_session() && create_sys_lockinfo();
        }

        public bool create_sys_catalog()
        {
            // sys_catalog registers itself once its table exists.
            return run("CREATE TABLE sys_catalog(" + controlColumns + ", objectname VARCHAR(64) NOT NULL UNIQUE, "
                    + "objectdescription VARCHAR(4096) NULL, objecttype VARCHAR(64) NOT NULL)")
                && insertObjectName("sys_catalog", "TABLE", "");
        }

        public bool create_sys_session()
        {
            return run("CREATE TABLE sys_session(" + controlColumns + ", iuser INT NOT NULL, clientinfo VARCHAR(64) NOT NULL)")
                && insertObjectName("sys_session", "TABLE", "");
        }

        public bool create_sys_lockinfo()
        {
            // The two foreign keys tie each lock row to a catalog entry and to a session.
            return run("CREATE TABLE sys_lockinfo(" + controlColumns + ", sys_table INT NOT NULL, sys_row INT NOT NULL, "
                    + "sys_token INT NOT NULL, sys_active TINYINT(1) NULL)",
                    "ALTER TABLE sys_lockinfo ADD CONSTRAINT sys_lockinfo_catalog FOREIGN KEY (sys_table) REFERENCES sys_catalog (sys_pk)",
                    "ALTER TABLE sys_lockinfo ADD CONSTRAINT sys_lockinfo_session FOREIGN KEY (sys_token) REFERENCES sys_session (sys_pk)")
                && insertObjectName("sys_lockinfo", "TABLE", "");
        }

        public bool create_sys_tuser()
        {
            // Tables come first, then the constraints between them, then the views that join them,
            // because each step needs the objects made before it.
            if (!run("CREATE TABLE tuser (" + controlColumns + ", locked TINYINT(1), message VARCHAR(255), notes LONGTEXT, pwd VARCHAR(32), "
                    + "userid VARCHAR(120) NOT NULL UNIQUE, username VARCHAR(120) NOT NULL, pwdmd5 VARCHAR(64))",
                "CREATE TABLE profile (" + controlColumns + ", item INT NOT NULL, usergroup INT NOT NULL)",
                "CREATE TABLE sitem (" + controlColumns + ", description VARCHAR(250), itemid VARCHAR(32) NOT NULL UNIQUE, itemparent INT)",
                "CREATE TABLE usergroup (" + controlColumns + ", description VARCHAR(80) NOT NULL, groupid VARCHAR(15) NOT NULL UNIQUE, "
                    + "notes LONGTEXT, uf_hidetoolbar VARCHAR(1))",
                "CREATE TABLE user_usergroup_ (" + controlColumns + ", `groups` INT NOT NULL, users INT NOT NULL)",
                "ALTER TABLE profile ADD CONSTRAINT RLProfileItem_SItemSys_PK FOREIGN KEY (item) REFERENCES sitem(sys_pk)",
                "ALTER TABLE profile ADD CONSTRAINT RLProfileUserGroup_UserGroupSys_PK FOREIGN KEY (usergroup) REFERENCES usergroup(sys_pk)",
                "ALTER TABLE sitem ADD CONSTRAINT RLSItemItemParent_SItemSys_PK FOREIGN KEY (itemparent) REFERENCES sitem(sys_pk)",
                "ALTER TABLE user_usergroup_ ADD CONSTRAINT RL_User_UserGroup_Groups_UserSys_PK FOREIGN KEY (`groups`) REFERENCES usergroup(sys_pk)",
                "ALTER TABLE user_usergroup_ ADD CONSTRAINT RL_User_UserGroup_Users_UserGroupSys_PK FOREIGN KEY (users) REFERENCES tuser(sys_pk)",
                "CREATE VIEW qrygroupprofile AS SELECT profile.sys_pk, profile.sys_timestamp, profile.sys_guid, profile.sys_dtcreated, profile.sys_user, "
                    + "profile.sys_lastuser, profile.sys_exported, profile.sys_dtexported, profile.sys_info, profile.item, profile.usergroup, usergroup.groupid, "
                    + "sitem.description, sitem.itemid FROM usergroup INNER JOIN (sitem INNER JOIN profile ON sitem.sys_pk = profile.item) ON usergroup.sys_pk = profile.usergroup",
                "CREATE VIEW qryuserprofile AS SELECT tuser.userid, profile.item, sitem.description, sitem.itemid FROM sitem INNER JOIN (tuser INNER JOIN "
                    + "(user_usergroup_ INNER JOIN profile ON user_usergroup_.`groups` = profile.usergroup) ON tuser.sys_pk = user_usergroup_.users) "
                    + "ON sitem.sys_pk = profile.item GROUP BY tuser.userid, profile.item, sitem.description, sitem.itemid",
                "CREATE VIEW qryusersbygroup AS SELECT tuser.userid, tuser.username, tuser.pwd, tuser.message, tuser.locked, tuser.notes, usergroup.groupid "
                    + "FROM tuser INNER JOIN (usergroup INNER JOIN user_usergroup_ ON usergroup.sys_pk = user_usergroup_.`groups`) ON tuser.sys_pk = user_usergroup_.users"))
                return false;
            try
            {
                // Seeds a single administrator row, with @user filling both userid and sys_user.
                MySqlCommand cmd = ThisAccess.DBEngine.commandFactory("INSERT INTO tuser (sys_timestamp, sys_guid, sys_dtcreated, sys_dtexported, sys_user, notes, pwd, userid, username, locked, pwdmd5) "
                    + "VALUES (NOW(), @guid, NOW(), NOW(), @user, @notes, @pwd, @user, @username, 0, @pwdmd5)");
                cmd.Parameters.AddWithValue("@guid", "DA6A732827E14559BECFDA89938FC5");
                cmd.Parameters.AddWithValue("@user", "ADMIN");
                cmd.Parameters.AddWithValue("@notes", "Administrador del sistema");
                cmd.Parameters.AddWithValue("@pwd", "D41D8CD98F00B204E9800998ECF8427E");
                cmd.Parameters.AddWithValue("@username", "ADMINISTRADOR");
                cmd.Parameters.AddWithValue("@pwdmd5", "d41d8cd98f00b204e9800998ecf8427e");
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                ThisAccess.LastException.Exception = e;
                return false;
            }
            // Catalog entries are added only after every table, view and the seed row were
            // created; the views are registered under the mixed-case names listed here.
            foreach (string table in new[] { "tuser", "profile", "sitem", "usergroup", "user_usergroup_" })
                if (!insertObjectName(table, "TABLE", "")) return false;
            foreach (string view in new[] { "qryGroupProfile", "qryUserProfile", "qryUsersByGroup" })
                if (!insertObjectName(view, "VIEW", "")) return false;
            return true;
        }

        public bool update_table(string name)
        {
            // Adds the three newer control columns to an existing table and sets sys_recver to 0
            // where it is null or 0. If a column already exists, the ALTER fails and the UPDATE
            // does not run.
            return run("ALTER TABLE `" + name + "` ADD sys_recver INT NULL, ADD sys_deleted TINYINT(1) NULL, ADD sys_lock INT NULL",
                "UPDATE `" + name + "` SET sys_recver=0 WHERE IFNULL(sys_recver,0)=0");
        }

        public bool createTable(string name)
        {
            // Creates only the control columns; entity columns are added afterwards by addFields.
            return run("CREATE TABLE `" + name + "` (" + controlColumns + ")") && insertObjectName(name, "TABLE", "");
        }

        private bool insertObjectName(string name, string type, string description)
        {
            MySqlCommand cmd = ThisAccess.DBEngine.commandFactory("INSERT INTO sys_catalog (sys_timestamp, sys_guid, sys_dtcreated, sys_recver, sys_deleted, objectname, objecttype, objectdescription) "
                + "VALUES (NOW(), @guid, NOW(), 0, 0, @objectname, @objecttype, @objectdescription)");
            // Format "N" gives 32 hex digits without hyphens, which fits sys_guid VARCHAR(32).
            cmd.Parameters.AddWithValue("@guid", Guid.NewGuid().ToString("N"));
            cmd.Parameters.AddWithValue("@objectname", name ?? "");
            cmd.Parameters.AddWithValue("@objecttype", type ?? "");
            cmd.Parameters.AddWithValue("@objectdescription", description ?? "");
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
        /// Agrega las columnas de los campos; cada referencia lleva su llave foránea a la tabla de
        /// la entidad referida.
        /// </summary>
        public bool addFields(string table, List<object> fields)
        {
            // Collects every column clause first and the foreign-key statements separately, so the
            // single ALTER that adds the columns can run before any constraint refers to them.
            List<string> columns = new List<string>();
            List<string> constraints = new List<string>();
            foreach (object f in fields)
            {
                // An element that is not a FieldDef makes this cast throw, and nothing here
                // catches it.
                FieldDef fd = (FieldDef)f;
                string col = "ADD `" + fd.field + "` ";
                if (f is entityFieldDef)
                {
                    col += "INT";
                    // Each call generates a new random constraint name, and the referenced table
                    // is resolved through entityFieldDef.table and its owner's factory.
                    constraints.Add("ALTER TABLE `" + table + "` ADD CONSTRAINT fk_" + Guid.NewGuid().ToString("N")
                        + " FOREIGN KEY (`" + fd.field + "`) REFERENCES `" + ((entityFieldDef)f).table + "` (`" + ((entityFieldDef)f).keyfield + "`)");
                }
                else if (f is boolFieldDef) col += "TINYINT(1)";
                else if (f is shortFieldDef) col += "SMALLINT";
                else if (f is intFieldDef) col += "INT";
                else if (f is longFieldDef) col += "BIGINT";
                else if (f is decimalFieldDef) col += "DECIMAL(" + ((decimalFieldDef)f).precision + "," + ((decimalFieldDef)f).scale + ")";
                else if (f is stringFieldDef) col += ((stringFieldDef)f).size <= 2000 ? "VARCHAR(" + ((stringFieldDef)f).size + ")" : "LONGTEXT";
                else if (f is binaryFieldDef) col += ((binaryFieldDef)f).size <= 8000 ? "VARBINARY(" + ((binaryFieldDef)f).size + ")" : "LONGBLOB";
                else if (f is datetimeFieldDef) col += "DATETIME";
                else if (f is dateFieldDef) col += "DATE";
                else if (f is timeFieldDef) col += "TIME";
                col += fd.required ? " NOT NULL" : " NULL";
                if (fd.unique) col += " UNIQUE";
                columns.Add(col);
            }
            // An empty field list returns false without running anything.
            if (columns.Count == 0) return false;
            // For example, an int field a and a required string field b of size 20 give "ALTER
            // TABLE `t` ADD `a` INT NULL, ADD `b` VARCHAR(20) NOT NULL", followed by any
            // foreign-key statements.
            constraints.Insert(0, "ALTER TABLE `" + table + "` " + string.Join(", ", columns));
            return run(constraints.ToArray());
        }
    }
}
