-- Stand-in for the host program's own database objects: the tables and views of the host that no
-- entity of this product defines, and a little sample data for a first run. Run by Host.exe after
-- the parts' own schema step; every statement may run again.

CREATE TABLE IF NOT EXISTS ut_DBAccessInfo (
  ID VARCHAR(20) NOT NULL PRIMARY KEY,
  Server VARCHAR(255) NOT NULL,
  DBName VARCHAR(255) NOT NULL,
  UserID VARCHAR(255) NULL,
  Pwd VARCHAR(255) NULL,
  AuthMode INT NOT NULL DEFAULT 0
);

-- Sample users: ADMIN (created with the database) in group ADMIN, which holds the permissions
-- the parts check; CAPTURA, with no password, in group CAPTURA, which holds none, so a denied
-- permission can be tried with ENT_USER=CAPTURA.
INSERT INTO usergroup (sys_timestamp, sys_guid, sys_dtcreated, description, groupid)
  SELECT NOW(), REPLACE(UUID(), '-', ''), NOW(), 'Administradores', 'ADMIN' FROM DUAL
  WHERE NOT EXISTS (SELECT 1 FROM usergroup WHERE groupid = 'ADMIN');
INSERT INTO usergroup (sys_timestamp, sys_guid, sys_dtcreated, description, groupid)
  SELECT NOW(), REPLACE(UUID(), '-', ''), NOW(), 'Captura', 'CAPTURA' FROM DUAL
  WHERE NOT EXISTS (SELECT 1 FROM usergroup WHERE groupid = 'CAPTURA');
INSERT INTO tuser (sys_timestamp, sys_guid, sys_dtcreated, userid, username, locked, pwdmd5)
  SELECT NOW(), REPLACE(UUID(), '-', ''), NOW(), 'CAPTURA', 'CAPTURISTA', 0, 'd41d8cd98f00b204e9800998ecf8427e' FROM DUAL
  WHERE NOT EXISTS (SELECT 1 FROM tuser WHERE userid = 'CAPTURA');
INSERT INTO user_usergroup_ (sys_timestamp, sys_guid, sys_dtcreated, `groups`, users)
  SELECT NOW(), REPLACE(UUID(), '-', ''), NOW(), g.sys_pk, u.sys_pk FROM usergroup g, tuser u
  WHERE (g.groupid, u.userid) IN (('ADMIN', 'ADMIN'), ('CAPTURA', 'CAPTURA'))
    AND NOT EXISTS (SELECT 1 FROM user_usergroup_ x WHERE x.`groups` = g.sys_pk AND x.users = u.sys_pk);
