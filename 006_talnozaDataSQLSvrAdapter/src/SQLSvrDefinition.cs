/*
 * Builds and changes SQL Server schema by joining DDL text and running it through the command
 * factory of ThisAccess.DBEngine. createDatabase creates a database, switches to it, then lays
 * down the system tables in dependency order. sys_catalog comes first, because every later
 * creation records its objects there through insertObjectName. sys_lockinfo comes last, because it
 * holds foreign keys to sys_catalog and sys_session. Each public method reports failure by
 * returning false and leaving the caught exception in ThisAccess.LastException; nothing is rolled
 * back, so a failure midway leaves the objects created before it in place.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using talnoza.Data.DataModel;

namespace talnoza.Data.SQLSvrAdapter
{
    /// <summary>
    /// Schema-definition operations, each a single bool-returning call; after a false result,
    /// callers read ThisAccess.LastException to learn why.
    /// </summary>
    public class SQLSvrDefinition : talnoza.Data.DataAccess.Definition
    {
        /// <summary>
        /// Every method dereferences this for its engine and its error slot, so it must be assigned
        /// before any call.
        /// </summary>
        internal SQLSvrAccess ThisAccess;

        /// <summary>
        /// Shorthand for the full overload with all four system-table groups requested.
        /// </summary>
        public bool createDatabase(string name)
        {
            return createDatabase(name,true,true,true,true);
            
        }

        /// <summary>
        /// Creates the database, then each requested group; the first failing step returns false
        /// and the later steps are skipped. A fresh database has no sys_catalog, so turning
        /// createTSysCatalog off while another flag stays on makes that later step fail at its
        /// catalog insert.
        /// </summary>
        public bool createDatabase(string name, bool createTUser, bool createTSysCatalog, bool createTSysSession, bool createTSysLockinfo)
        {

            try
            {
                // The name goes into the statement text as an identifier, with each single quote
                // replaced by three; brackets and other characters pass through unchanged.
                SqlCommand cmd = ThisAccess.DBEngine.commandFactory("CREATE DATABASE " + name.Replace("'", "'''"));
                cmd.ExecuteNonQuery();

            }
            catch(Exception e)
            {
                // The exception is kept in ThisAccess.LastException rather than rethrown, so the
                // false result is the only signal to the caller.
                ThisAccess.LastException.Exception = e;
                return false;
            }
            
            // The CREATE TABLE statements below carry no database prefix, so they land in
            // whichever database setDB selects; a false result stops here and leaves the new
            // database in place.
            if (!ThisAccess.setDB(name)) return false;

            // Created first, because the other groups insert their names into sys_catalog.
            if (createTSysCatalog)
                if (!create_sys_catalog()) return false;

            if (createTUser)
                if (!create_sys_tuser()) return false;

            if (createTSysSession)
                if (!create_sys_session()) return false;

            // Runs last because sys_lockinfo references both sys_catalog and sys_session.
            if (createTSysLockinfo)
                if(!create_sys_lockinfo()) return false;


            return true;
        }

        /// <summary>
        /// Creates the session table with the shared sys_ columns plus iuser and clientinfo, then
        /// records it in sys_catalog, which must already exist.
        /// </summary>
        public bool create_sys_session()
        { 
            try
            {
                SqlCommand cmd = ThisAccess.DBEngine.commandFactory(
                                                    "CREATE TABLE sys_session(\r\n" +
                                                    "\t                                                    [sys_pk] [int] IDENTITY(1,1) NOT NULL CONSTRAINT idx_sys_session_pk PRIMARY KEY,\r\n" +
                                                    "\t                                                    [sys_timestamp] [datetime] NOT NULL,\r\n" +
                                                    "\t                                                    [sys_guid] [varchar](32) NOT NULL UNIQUE,\r\n" +
                                                    "\t                                                    [sys_dtcreated] [datetime] NULL,\r\n" +
                                                    "\t                                                    [sys_user] [varchar](5) NULL,\r\n" +
                                                    "\t                                                    [sys_lastuser] [varchar](5) NULL,\r\n" +
                                                    "\t                                                    [sys_exported] [bit] NULL,\r\n" +
                                                    "\t                                                    [sys_dtexported] [datetime] NULL,\r\n" +
                                                    "\t                                                    [sys_info] [varchar](32) NULL,\r\n" +
                                                    "\t                                                    [sys_recver] [int] NULL,\r\n" +
                                                    "\t                                                    [sys_deleted] [bit] NULL,\r\n" +
                                                    "\t                                                    [sys_lock] [int] NULL,\r\n" +
                                                    "\t                                                    [iuser] [INT] NOT NULL,\r\n" +
                                                    "\t                                                    [clientinfo] [varchar](64) NOT NULL\r\n" +
                                                    "\t                                                    )");
                
                cmd.ExecuteNonQuery();
                // If the catalog insert fails, the table stays created; insertObjectName has
                // already stored its exception, so the false is passed straight up.
                if (!insertObjectName("sys_session", "TABLE", "")) return false;
            }
            catch (Exception e)
            {
                ThisAccess.LastException.Exception = e;
                return false;
            }

            return true;
        }
        /// <summary>
        /// Creates the catalog that insertObjectName writes to, then registers the catalog itself
        /// as its first row; objectname is UNIQUE, so registering the same name a second time
        /// fails.
        /// </summary>
        public bool create_sys_catalog()
        {
            SqlCommand cmd=new SqlCommand();
            try
            {
                cmd = ThisAccess.DBEngine.commandFactory("CREATE TABLE sys_catalog(\r\n" +
                                                    "\t                                                    [sys_pk] [int] IDENTITY(1,1) NOT NULL CONSTRAINT idx_sys_catalog_pk PRIMARY KEY,\r\n" +
                                                    "\t                                                    [sys_timestamp] [datetime] NOT NULL,\r\n" +
                                                    "\t                                                    [sys_guid] [varchar](32) NOT NULL UNIQUE,\r\n" +
                                                    "\t                                                    [sys_dtcreated] [datetime] NULL,\r\n" +
                                                    "\t                                                    [sys_user] [varchar](5) NULL,\r\n" +
                                                    "\t                                                    [sys_lastuser] [varchar](5) NULL,\r\n" +
                                                    "\t                                                    [sys_exported] [bit] NULL,\r\n" +
                                                    "\t                                                    [sys_dtexported] [datetime] NULL,\r\n" +
                                                    "\t                                                    [sys_info] [varchar](32) NULL,\r\n" +
                                                    "\t                                                    [sys_recver] [int] NULL,\r\n" +
                                                    "\t                                                    [sys_deleted] [bit] NULL,\r\n" +
                                                    "\t                                                    [sys_lock] [int] NULL,\r\n" +
                                                    "\t\r\n" +
                                                    "\t                                                    [objectname] [varchar](64) NOT NULL UNIQUE,\r\n" +
                                                    "\t                                                    [objectdescription] [varchar](4096) NULL,\r\n" +
                                                    "\t                                                    [objecttype] [varchar](64) NOT NULL\r\n" +
                                                    "\t                                                    )");

                cmd.ExecuteNonQuery();
                // This insert can only run after the CREATE above, since it targets the table just
                // made.
                if (!insertObjectName("sys_catalog", "TABLE", "")) return false;
            }
            catch (Exception e)
            {
                ThisAccess.LastException.Exception = e;
                return false;
            }
            return true;
        }
        /// <summary>
        /// Creates the lock table, then adds its two foreign keys as separate statements on the
        /// same command object.
        /// </summary>
        public bool create_sys_lockinfo()
        {
            try
            {
                SqlCommand cmd = ThisAccess.DBEngine.commandFactory("CREATE TABLE sys_lockinfo(\r\n" +
                                                    "\t                                                    [sys_pk] [int] IDENTITY(1,1) NOT NULL CONSTRAINT idx_sys_lockinfo_pk PRIMARY KEY,\r\n" +
                                                    "\t                                                    [sys_timestamp] [datetime] NOT NULL,\r\n" +
                                                    "\t                                                    [sys_guid] [varchar](32) NOT NULL UNIQUE,\r\n" +
                                                    "\t                                                    [sys_dtcreated] [datetime] NULL,\r\n" +
                                                    "\t                                                    [sys_user] [varchar](5) NULL,\r\n" +
                                                    "\t                                                    [sys_lastuser] [varchar](5) NULL,\r\n" +
                                                    "\t                                                    [sys_exported] [bit] NULL,\r\n" +
                                                    "\t                                                    [sys_dtexported] [datetime] NULL,\r\n" +
                                                    "\t                                                    [sys_info] [varchar](32) NULL,\r\n" +
                                                    "\t                                                    [sys_recver] [int] NULL,\r\n" +
                                                    "\t                                                    [sys_deleted] [bit] NULL,\r\n" +
                                                    "\t                                                    [sys_lock] [int] NULL,\r\n" +
                                                    "\t\r\n" +
                                                    "\t                                                    [sys_table] [int] NOT NULL,\r\n" +
                                                    "\t                                                    [sys_row] [int] NOT NULL,\r\n" +
                                                    "\t                                                    [sys_token] [int] NOT NULL,\r\n" +
                                                    "\t                                                    [sys_active] [bit] NULL\r\n" +
                                                    "\t                                                    );");

                cmd.ExecuteNonQuery();
                // sys_table must hold a sys_pk from sys_catalog and sys_token one from
                // sys_session; if either table is absent this ALTER throws and the method returns
                // false with sys_lockinfo already created.
                cmd.CommandText = "ALTER TABLE sys_lockinfo ADD CONSTRAINT sys_lockinfo_catalog FOREIGN KEY  (sys_table ) REFERENCES sys_catalog (Sys_PK);";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "ALTER TABLE sys_lockinfo ADD CONSTRAINT sys_lockinfo_session FOREIGN KEY  (sys_token ) REFERENCES sys_session (Sys_PK);";
                cmd.ExecuteNonQuery();
                if (!insertObjectName("sys_lockinfo", "TABLE", "")) return false;
            }
            catch (Exception e)
            {
                ThisAccess.LastException.Exception = e;
                return false;
            }
            return true;
        }
        /// <summary>
        /// Creates the user and permission schema in one sequence on a single command: tables
        /// tuser, profile, sitem, usergroup and the link table user_usergroup_, then their foreign
        /// keys, one seeded user row, three views and eight catalog entries.
        /// </summary>
        public bool create_sys_tuser()
        {
            try
            {
                SqlCommand cmd = ThisAccess.DBEngine.commandFactory(
                                    "CREATE TABLE tuser (sys_pk Int  NOT NULL IDENTITY(1,1) CONSTRAINT IDX_User_PK PRIMARY KEY , \r\n" +
                                    "                                    sys_timestamp Datetime  NOT NULL , sys_guid VARCHAR(32) NOT NULL UNIQUE , sys_dtcreated Datetime , \r\n" +
                                    "                                    sys_user VARCHAR(5), sys_lastuser VARCHAR(5), sys_exported Bit , sys_dtexported Datetime , sys_info VARCHAR(32), \r\n" +
                                    "                                    locked Bit , message VARCHAR(255), notes VARCHAR(MAX) , pwd VARCHAR(32), userid VARCHAR(120) NOT NULL  UNIQUE , username VARCHAR(120) NOT NULL,pwdmd5 VARCHAR(64),\r\n" +
                                    "                                    [sys_recver] [int] NULL,\r\n" +
                                    "\t                                [sys_deleted] [bit] NULL,\r\n" +
                                    "\t                                [sys_lock] [int] NULL);");

                cmd.ExecuteNonQuery();
                
                // A profile row pairs an sitem (item) with a usergroup; the keys that enforce this
                // are added further down.
                cmd.CommandText = "CREATE TABLE profile (sys_pk Int  NOT NULL IDENTITY(1,1) CONSTRAINT IDX_Profile_PK PRIMARY KEY , \r\n" +
                                    "                                    sys_timestamp Datetime  NOT NULL , sys_guid VARCHAR(32) NOT NULL UNIQUE, sys_dtcreated Datetime , sys_user VARCHAR(5), \r\n" +
                                    "                                    sys_lastuser VARCHAR(5), sys_exported Bit , sys_dtexported Datetime , sys_info VARCHAR(32), item Int  NOT NULL , usergroup Int  NOT NULL,\r\n" +
                                    "                                    [sys_recver] [int] NULL,\r\n" +
                                    "\t                                [sys_deleted] [bit] NULL,\r\n" +
                                    "\t                                [sys_lock] [int] NULL);";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "CREATE TABLE sitem (sys_pk Int  NOT NULL IDENTITY(1,1) CONSTRAINT IDX_SItem_PK PRIMARY KEY , sys_timestamp Datetime  NOT NULL , sys_guid VARCHAR(32) NOT NULL UNIQUE,\r\n" +
                                    "                                     sys_dtcreated Datetime , sys_user VARCHAR(5), sys_lastuser VARCHAR(5), sys_exported Bit , sys_dtexported Datetime , sys_info VARCHAR(32), description VARCHAR(250) , \r\n" +
                                    "                                    itemid VARCHAR(32) NOT NULL  UNIQUE , itemparent Int,\r\n" +
                                    "                                    [sys_recver] [int] NULL,\r\n" +
                                    "\t                                [sys_deleted] [bit] NULL,\r\n" +
                                    "\t                                [sys_lock] [int] NULL);";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "CREATE TABLE usergroup (sys_pk Int  NOT NULL IDENTITY(1,1) CONSTRAINT IDX_UserGroup_PK PRIMARY KEY , sys_timestamp Datetime  NOT NULL , sys_guid VARCHAR(32) NOT NULL UNIQUE, \r\n" +
                                "                                sys_dtcreated Datetime , sys_user VARCHAR(5), sys_lastuser VARCHAR(5), sys_exported Bit , sys_dtexported Datetime , sys_info VARCHAR(32), description VARCHAR(80) NOT NULL , \r\n" +
                                "                                groupid VARCHAR(15) NOT NULL  UNIQUE , notes VARCHAR(MAX),uf_hidetoolbar VARCHAR(1),\r\n" +
                                "                                [sys_recver] [int] NULL,\r\n" +
                                "\t                            [sys_deleted] [bit] NULL,\r\n" +
                                "\t                            [sys_lock] [int] NULL);";
                cmd.ExecuteNonQuery();

                // Link table between users and groups: groups holds a usergroup sys_pk and users
                // holds a tuser sys_pk.
                cmd.CommandText = "CREATE TABLE user_usergroup_ (sys_pk Int  NOT NULL IDENTITY(1,1) CONSTRAINT IDX__User_UserGroup__PK PRIMARY KEY , groups Int  NOT NULL , users Int  NOT NULL,\r\n" +
                                    "                                    [sys_timestamp] [datetime] NOT NULL,\r\n" +
                                    "\t                                [sys_guid] [varchar](32) NOT NULL UNIQUE,\r\n" +
                                    "\t                                [sys_dtcreated] [datetime] NULL,\r\n" +
                                    "\t                                [sys_user] [varchar](5) NULL,\r\n" +
                                    "\t                                [sys_lastuser] [varchar](5) NULL,\r\n" +
                                    "\t                                [sys_exported] [bit] NULL,\r\n" +
                                    "\t                                [sys_dtexported] [datetime] NULL,\r\n" +
                                    "\t                                [sys_info] [varchar](32) NULL,\r\n" +
                                    "\t                                [sys_recver] [int] NULL,\r\n" +
                                    "\t                                [sys_deleted] [bit] NULL,\r\n" +
                                    "\t                                [sys_lock] [int] NULL);";
                cmd.ExecuteNonQuery();

                // Foreign keys are added only after all five tables exist, since each one
                // references another table, and sitem references itself through itemparent.
                cmd.CommandText = "ALTER TABLE profile ADD CONSTRAINT RLProfileItem_SItemSys_PK FOREIGN KEY  (item ) REFERENCES sitem(sys_pk);";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "ALTER TABLE profile ADD CONSTRAINT RLProfileUserGroup_UserGroupSys_PK FOREIGN KEY  (usergroup ) REFERENCES usergroup(sys_pk);";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "ALTER TABLE sitem ADD CONSTRAINT RLSItemItemParent_SItemSys_PK FOREIGN KEY  (itemparent ) REFERENCES SItem(sys_pk);";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "ALTER TABLE user_usergroup_ ADD CONSTRAINT RL_User_UserGroup_Groups_UserSys_PK FOREIGN KEY  (groups ) REFERENCES usergroup(sys_pk);";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "ALTER TABLE user_usergroup_ ADD CONSTRAINT RL_User_UserGroup_Users_UserGroupSys_PK FOREIGN KEY  (users ) REFERENCES tuser(sys_pk);";
                cmd.ExecuteNonQuery();

                // Seeds one row in tuser; sys_timestamp and sys_guid are NOT NULL, so both are
                // supplied, and this userid occupies that value for the UNIQUE column.
                cmd.CommandText = "INSERT INTO tuser (sys_timestamp,sys_guid,sys_dtcreated,sys_dtexported,sys_user, notes,pwd,userid,username,locked,pwdmd5) values(GETDATE(), 'DA6A732827E14559BECFDA89938FC5',GETDATE(),GETDATE(),'ADMIN','Administrador del sistema','D41D8CD98F00B204E9800998ECF8427E','ADMIN','ADMINISTRADOR',0,'d41d8cd98f00b204e9800998ecf8427e');";
                cmd.ExecuteNonQuery();

                // The whole view text, identifiers and keywords alike, is lowercased before it is
                // sent.
                cmd.CommandText = "Create view qryGroupProfile AS SELECT Profile.Sys_PK, Profile.Sys_TimeStamp, Profile.Sys_GUID, Profile.Sys_DTCreated, Profile.Sys_User, Profile.Sys_LastUser, Profile.Sys_Exported, Profile.Sys_DTExported, Profile.Sys_Info, Profile.Item, Profile.UserGroup, UserGroup.GroupID, SItem.Description, SItem.ItemID FROM UserGroup INNER JOIN (SItem INNER JOIN Profile ON SItem.Sys_PK = Profile.Item) ON UserGroup.Sys_PK = Profile.UserGroup;".ToLower();
                cmd.ExecuteNonQuery();

                cmd.CommandText = "Create view qryUserProfile AS SELECT TUser.UserID, Profile.Item, SItem.Description, SItem.ItemID FROM SItem INNER JOIN (TUser INNER JOIN (User_UserGroup_ INNER JOIN Profile ON [User_UserGroup_].Groups=Profile.UserGroup) ON TUser.Sys_PK=[User_UserGroup_].Users) ON SItem.Sys_PK=Profile.Item GROUP BY TUser.UserID, Profile.Item, SItem.Description, SItem.ItemID;".ToLower();
                cmd.ExecuteNonQuery();
                
                // Unlike the two views above, this text is sent with its original casing.
                cmd.CommandText = "Create view qryUsersByGroup AS SELECT TUser.UserID, TUser.UserName, TUser.PWD, TUser.[Message], TUser.Locked, TUser.Notes, UserGroup.GroupID FROM TUser INNER JOIN (UserGroup INNER JOIN User_UserGroup_ ON UserGroup.Sys_PK=[User_UserGroup_].Groups) ON TUser.Sys_PK=[User_UserGroup_].Users;";
                cmd.ExecuteNonQuery();

                // Catalog entries are written only after every object exists; a failure here
                // leaves all tables and views created but only some of them registered.
                if (!insertObjectName("tuser", "TABLE", "")) return false;
                if (!insertObjectName("profile", "TABLE", "")) return false;
                if (!insertObjectName("sitem", "TABLE", "")) return false;
                if (!insertObjectName("usergroup", "TABLE", "")) return false;
                if (!insertObjectName("user_usergroup_", "TABLE", "")) return false;
                if (!insertObjectName("qryGroupProfile", "VIEW", "")) return false;
                if (!insertObjectName("qryUserProfile", "VIEW", "")) return false;
                if (!insertObjectName("qryUsersByGroup", "VIEW", "")) return false;
            }
            catch (Exception e)
            {
                ThisAccess.LastException.Exception = e;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Adds sys_recver, sys_deleted and sys_lock to an existing table, then fills sys_recver.
        /// If any of the three columns already exists, the ALTER fails and the UPDATE never runs.
        /// The name is inserted as given, with no quote replacement.
        /// </summary>
        public bool update_table(string name)
        {
            try
            {
                SqlCommand cmd = ThisAccess.DBEngine.commandFactory("ALTER TABLE "
                                                + name
                                                + " ADD [sys_recver][int] NULL,[sys_deleted][bit] NULL,[sys_lock][int] NULL;");
                cmd.ExecuteNonQuery();

                // isnull maps NULL to 0, so both freshly added NULLs and existing zeros match;
                // rows with a nonzero sys_recver are left alone.
                cmd = ThisAccess.DBEngine.commandFactory("UPDATE " + name + " SET sys_recver=0 WHERE isnull(sys_recver,0)=0;");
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
        /// Creates a table with only the shared sys_ columns and registers it in sys_catalog under
        /// the quote-replaced name.
        /// </summary>
        public bool createTable(string name)
        {
            try
            {
               name=name.Replace("'","'''");
                // @tname is plain text substitution, not a SQL parameter, and it renames both the
                // table and its key constraint: for name orders the text reads CREATE TABLE
                // orders( ... CONSTRAINT idx_orders_pk PRIMARY KEY ...
                SqlCommand cmd = ThisAccess.DBEngine.commandFactory(("CREATE TABLE @tname(\r\n" +
                                "\t                                [sys_pk] [int] IDENTITY(1,1) NOT NULL CONSTRAINT idx_@tname_pk PRIMARY KEY,\r\n" +
                                "\t                                [sys_timestamp] [datetime] NOT NULL,\r\n" +
                                "\t                                [sys_guid] [varchar](32) NOT NULL UNIQUE,\r\n" +
                                "\t                                [sys_dtcreated] [datetime] NULL,\r\n" +
                                "\t                                [sys_user] [varchar](5) NULL,\r\n" +
                                "\t                                [sys_lastuser] [varchar](5) NULL,\r\n" +
                                "\t                                [sys_exported] [bit] NULL,\r\n" +
                                "\t                                [sys_dtexported] [datetime] NULL,\r\n" +
                                "\t                                [sys_info] [varchar](32) NULL,\r\n" +
                                "\t                                [sys_recver] [int] NULL,\r\n" +
                                "\t                                [sys_deleted] [bit] NULL,\r\n" +
                                "\t                                [sys_lock] [int] NULL,\r\n" +
                                "\t                                )").Replace("@tname",name));
                cmd.ExecuteNonQuery();

                if (!insertObjectName(name,"TABLE","")) return false;
            }
            catch (Exception e)
            {
                ThisAccess.LastException.Exception = e;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Adds one row to sys_catalog, with timestamps from GETDATE(), sys_recver and sys_deleted
        /// set to 0, and the three values bound as parameters. Building the command can throw into
        /// the caller's try; only the execution is caught here.
        /// </summary>
        private bool insertObjectName(string name,string type,string description)
        {
            SQLSvrEngine srvengine=ThisAccess.DBEngine;

            
            // A new Guid prints as 36 characters with four hyphens; stripping them leaves 32
            // lowercase hex digits, which fits the varchar(32) sys_guid, and Substring(0,32) keeps
            // all of them.
            SqlCommand cmd = srvengine.commandFactory("INSERT INTO sys_catalog\r\n" +
                                                   "                                                   ([sys_timestamp]\r\n" +
                                                   "                                                   ,[sys_guid]\r\n" +
                                                   "                                                   ,[sys_dtcreated]\r\n" +
                                                   "                                                   ,[sys_recver]\r\n" +
                                                   "                                                   ,[sys_deleted]\r\n" +
                                                   "                                                   ,[objectname]\r\n" +
                                                   "                                                   ,[objecttype]\r\n" +
                                                   "                                                   ,[objectdescription])\r\n" +
                                                   "                                             VALUES\r\n" +
                                                   "                                                   (GETDATE(),'"+Guid.NewGuid().ToString().Replace("-","").ToLower().Substring(0,32)+"',GETDATE(),0,0,@objectname,@objecttype,@objectdescription )");
            // Null arguments become empty strings, which satisfies the NOT NULL objectname and
            // objecttype columns; a second empty name still breaks the UNIQUE rule on objectname.
            cmd.Parameters.AddWithValue("@objectname", name ?? "");
            cmd.Parameters.AddWithValue("@objecttype", type ?? "");
            cmd.Parameters.AddWithValue("@objectdescription", description ?? "");

            
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch(Exception e)
            {
                ThisAccess.LastException.Exception = e;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Adds all given fields to the table in one ALTER TABLE ... ADD statement, then runs the
        /// foreign-key statements collected for entity fields. Each element is cast to FieldDef
        /// before its type is checked, so any other object throws InvalidCastException, which is
        /// not caught here.
        /// </summary>
        public bool addFields(string table, List<object> fields)
        {
            // Accumulates the comma-separated column definitions; the empty-string check on the
            // first field decides whether a separator is needed.
            string fld = "";
            // Foreign-key statements are held back until the columns they name exist.
            List<string> constrainst = new List<string>();
            table = table.Replace("'", "'''");
            foreach (object f in fields)
            {
                talnoza.Data.DataModel.FieldDef fd = (FieldDef)f;

                if (fld == "") fld = "[" + fd.field + "]"; else fld = fld + ", [" + fd.field + "]";


                // The SQL type is chosen by the exact runtime class name, in both its Def and
                // plain forms. A class whose name matches none of the checks gets no type keyword,
                // and subclasses with other names do not match.
                if (f.GetType().Name == "entityFieldDef" || f.GetType().Name == "entityField")
                {

                    fld += " INT ";
                    // The constraint name is fk_ plus 32 random hex digits, so repeated calls do
                    // not clash on name; the referenced table and key column come from the entity
                    // field.
                    constrainst.Add("ALTER TABLE " + table + " ADD CONSTRAINT fk_"+Guid.NewGuid().ToString().Replace("-", "").ToLower().Substring(0, 32)
                                            + " FOREIGN KEY  (" + fd.field+ ") REFERENCES " + ((entityFieldDef)f).table + " (" + ((entityFieldDef)f).keyfield + ");");
                }

                if (f.GetType().Name == "boolFieldDef" || f.GetType().Name == "boolField")
                {
                    fld += " BIT ";
                }


                if (f.GetType().Name == "shortFieldDef" || f.GetType().Name == "shortField")
                {
                    fld += " SMALLINT ";
                }


                if (f.GetType().Name == "intFieldDef" || f.GetType().Name == "intField")
                {
                    fld += " INT ";
                }


                if (f.GetType().Name == "longFieldDef" || f.GetType().Name == "longField")
                {
                    fld += " BIGINT ";
                }

                if (f.GetType().Name == "decimalFieldDef" || f.GetType().Name == "decimalField")
                {
                    // For precision 18 and scale 2 this appends DECIMAL(18,2).
                    fld += " DECIMAL(" + ((decimalFieldDef)f).precision.ToString() + "," + ((decimalFieldDef)f).scale.ToString() + ") ";
                }


                if (f.GetType().Name == "stringFieldDef" || f.GetType().Name == "stringField")
                {
                    // Sizes up to 8000 map to a fixed length, so 50 gives VARCHAR (50); anything
                    // larger, such as 10000, becomes VARCHAR (MAX).
                    if (((stringFieldDef)f).size <= 8000) fld = fld +
                        " VARCHAR (" + ((stringFieldDef)f).size.ToString() + ") "; else fld += " VARCHAR (MAX) ";
                }

                if (f.GetType().Name == "binaryFieldDef" || f.GetType().Name == "binaryField")
                {
                    // Uses the same 8000 cut-off as strings: 500 gives VARBINARY (500) and 9000
                    // gives VARBINARY (MAX).
                    if (((binaryFieldDef)f).size <= 8000) fld = fld +
                        " VARBINARY (" + ((binaryFieldDef)f).size.ToString() + ") "; else fld += " VARBINARY (MAX) ";
                }

                if (f.GetType().Name == "datetimeFieldDef" || f.GetType().Name == "datetimeField")
                {
                    fld += " DATETIME ";
                }

                if (f.GetType().Name == "dateFieldDef" || f.GetType().Name == "dateField")
                {
                    fld += " DATE ";
                }

                if (f.GetType().Name == "timeFieldDef" || f.GetType().Name == "timeField")
                {
                    fld += " TIME ";
                }


                // Every column gets an explicit NULL or NOT NULL; for a required, unique string
                // field named code with size 10, the piece reads [code] VARCHAR (10)  NOT NULL
                // UNIQUE.
                if (fd.required) fld += " NOT NULL "; else fld += " NULL ";
                if (fd.unique) fld += " UNIQUE ";


            }


            // An empty list returns false without touching the database and without setting
            // LastException.
            if (fld == "") return false;
            SqlCommand cmd = ThisAccess.DBEngine.commandFactory("ALTER TABLE " + table + " ADD " + fld);

            try
            {
                cmd.ExecuteNonQuery();

                // Constraints run one by one after the ALTER; a failure here leaves the columns
                // added and the earlier constraints in place.
                foreach (string sql in constrainst)
                {
                    cmd.CommandText = sql;
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception exception)
            {
                ThisAccess.LastException.Exception = exception;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Removes one column; both names go into the statement text with each single quote
        /// replaced by three.
        /// </summary>
        public bool dropField(string table, string field)
        {
            SqlCommand cmd = ThisAccess.DBEngine.commandFactory("ALTER TABLE " + table.Replace("'", "'''") + " DROP COLUMN " + field.Replace("'","'''"));

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch(Exception e)
            {
                ThisAccess.LastException.Exception = e;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Creates a plain or unique index, placing fields between parentheses as given. For
        /// example, orders, ix_cust, "customer, date" and unique true give CREATE UNIQUE INDEX
        /// ix_cust ON orders (customer, date).
        /// </summary>
        public bool addIndex(string table, string idxname, string fields, bool unique)
        {
            string cmd;

            if (unique)
            {
                cmd = "CREATE UNIQUE INDEX ";
            }
            else
            {
                cmd = "CREATE INDEX ";
            }
            SqlCommand sql;
            cmd = cmd + idxname.Replace("'", "'''") + " ON " + table.Replace("'", "'''") + " (" + fields.Replace("'", "'''") + ")";
            sql = ThisAccess.DBEngine.commandFactory(cmd);
            try
            {
                sql.ExecuteNonQuery();
            }
            catch (Exception exception)
            {
                ThisAccess.LastException.Exception = exception;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Drops a named index using the DROP INDEX ... ON table form.
        /// </summary>
        public bool dropIndex(string table, string idxname)
        {
            SqlCommand cmd = ThisAccess.DBEngine.commandFactory("DROP INDEX " + idxname.Replace("'","'''")+" ON "+table.Replace("'","'''"));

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
        /// Drops the table only; any sys_catalog row for it is left untouched.
        /// </summary>
        public bool dropTable(string table)
        {
            SqlCommand cmd = ThisAccess.DBEngine.commandFactory("DROP TABLE " + table.Replace("'", "'''"));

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
        /// Drops the named database; like the other methods, it returns false and records the
        /// exception on failure.
        /// </summary>
        public bool dropDatabase(string name)
        {
            SqlCommand cmd = ThisAccess.DBEngine.commandFactory("DROP DATABASE " + name.Replace("'", "'''"));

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
    }
}
