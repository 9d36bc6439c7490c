-- The licence administration database, made when its file does not exist yet.
CREATE TABLE customer (custid TEXT PRIMARY KEY, name TEXT NOT NULL);
CREATE TABLE appcode (appcode TEXT PRIMARY KEY, description TEXT, productcode TEXT, status TEXT);
CREATE TABLE licenseinfo (licenseno TEXT PRIMARY KEY, custid TEXT NOT NULL, appcode TEXT NOT NULL,
    machinecode TEXT, status TEXT NOT NULL, createdate TEXT);
CREATE TABLE activities (licenseno TEXT NOT NULL, machinecode TEXT, activatedate TEXT, method TEXT);
CREATE TABLE resetstatus (licenseno TEXT NOT NULL, machinecode TEXT, resetdate TEXT, reason TEXT, userid TEXT);
CREATE TABLE usergroup (groupid TEXT PRIMARY KEY, description TEXT);
-- A group's rights: the ribbon item Ids (MAINMENUITEM) with the edit modes (EDITMODE) on them.
CREATE TABLE groupright (groupid TEXT NOT NULL, menuid INTEGER NOT NULL, editmode TEXT NOT NULL,
    PRIMARY KEY (groupid, menuid, editmode));
CREATE TABLE userprofile (userid TEXT PRIMARY KEY, username TEXT, password TEXT NOT NULL, groupid TEXT NOT NULL);

-- The administrator group holds every right; its user logs in first, as admin with password admin.
INSERT INTO usergroup (groupid, description) VALUES ('ADMIN', 'Administrators');
INSERT INTO groupright (groupid, menuid, editmode)
    SELECT 'ADMIN', m.column1, e.column1
    FROM (VALUES (0), (1), (2), (3), (4), (5), (6), (7), (8), (9), (10), (11)) m,
         (VALUES ('Add'), ('Edit'), ('Delete'), ('Cancel'), ('View'), ('Confirm'), ('Print'), ('Update')) e;
INSERT INTO userprofile (userid, username, password, groupid) VALUES ('admin', 'Administrator', 'admin', 'ADMIN');
