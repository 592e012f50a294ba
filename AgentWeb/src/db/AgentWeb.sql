-- The AgentWeb database for the OleDb stand-in (stubs/OleDb): it runs this file once, as one
-- batch, when db/AgentWeb.db does not exist. The key of each table comes first; the columns
-- follow in the order the code reads them. Dates are ISO
-- text (yyyy-MM-dd HH:mm:ss): Renew cuts the first ten characters and splits them on '-'.
CREATE TABLE IF NOT EXISTS Manager (
    adminID INTEGER PRIMARY KEY AUTOINCREMENT,
    chrName TEXT NOT NULL DEFAULT '',
    Pwd TEXT NOT NULL DEFAULT '',
    Flag INT NOT NULL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS Users (
    UserID INTEGER PRIMARY KEY AUTOINCREMENT,
    UserPwd TEXT NOT NULL DEFAULT '',
    spacle TEXT NOT NULL DEFAULT '',
    ContactID INT NOT NULL DEFAULT 0,
    intMoney INT NOT NULL DEFAULT 0,
    userLevel INT NOT NULL DEFAULT 0,
    intActive INT NOT NULL DEFAULT 0,
    createTime TEXT NOT NULL DEFAULT (datetime('now','localtime'))
);
CREATE TABLE IF NOT EXISTS Contact (
    ContactID INTEGER PRIMARY KEY AUTOINCREMENT,
    UserID INT NOT NULL DEFAULT 0,
    name TEXT NOT NULL DEFAULT '', mname TEXT NOT NULL DEFAULT '',
    org TEXT NOT NULL DEFAULT '', morg TEXT NOT NULL DEFAULT '',
    street TEXT NOT NULL DEFAULT '', street1 TEXT NOT NULL DEFAULT '',
    city TEXT NOT NULL DEFAULT '', sp TEXT NOT NULL DEFAULT '', cc TEXT NOT NULL DEFAULT '',
    pc TEXT NOT NULL DEFAULT '', voice TEXT NOT NULL DEFAULT '', fax TEXT NOT NULL DEFAULT '',
    email TEXT NOT NULL DEFAULT ''
);
CREATE TABLE IF NOT EXISTS G_Contact (
    ContactID INTEGER PRIMARY KEY AUTOINCREMENT,
    RemoteID INT NOT NULL DEFAULT 0,
    name TEXT NOT NULL DEFAULT '', mname TEXT NOT NULL DEFAULT '',
    org TEXT NOT NULL DEFAULT '', morg TEXT NOT NULL DEFAULT '',
    street TEXT NOT NULL DEFAULT '', street1 TEXT NOT NULL DEFAULT '',
    city TEXT NOT NULL DEFAULT '', sp TEXT NOT NULL DEFAULT '', cc TEXT NOT NULL DEFAULT '',
    pc TEXT NOT NULL DEFAULT '', voice TEXT NOT NULL DEFAULT '', fax TEXT NOT NULL DEFAULT '',
    email TEXT NOT NULL DEFAULT ''
);
CREATE TABLE IF NOT EXISTS G_register (
    resgisID INTEGER PRIMARY KEY AUTOINCREMENT,
    UserID INT NOT NULL DEFAULT 0,
    chrdomain TEXT NOT NULL DEFAULT '',
    chrNS1 TEXT NOT NULL DEFAULT '',
    chrNS2 TEXT NOT NULL DEFAULT '',
    period INT NOT NULL DEFAULT 1,
    exdate TEXT NOT NULL DEFAULT '',
    state INT NOT NULL DEFAULT 0,
    RegisID INT NOT NULL DEFAULT 0,
    AdminID INT NOT NULL DEFAULT 0,
    dtCreate TEXT NOT NULL DEFAULT (datetime('now','localtime'))
);
CREATE TABLE IF NOT EXISTS Email (
    EmailID INTEGER PRIMARY KEY AUTOINCREMENT,
    UserID INT NOT NULL DEFAULT 0,
    chrDomain TEXT NOT NULL DEFAULT '',
    ProductID INT NOT NULL DEFAULT 0,
    period INT NOT NULL DEFAULT 1,
    Pwd TEXT NOT NULL DEFAULT '',
    IDEmail TEXT NOT NULL DEFAULT '',
    serverName TEXT NOT NULL DEFAULT '',
    exdate TEXT NOT NULL DEFAULT '',
    state INT NOT NULL DEFAULT 0,
    dtCreate TEXT NOT NULL DEFAULT (datetime('now','localtime'))
);
-- GetCategory reads the first three columns by position as number, text and date
CREATE TABLE IF NOT EXISTS Category (
    CategoryID INTEGER PRIMARY KEY,
    chrCategory TEXT NOT NULL DEFAULT '',
    dtCreate TEXT NOT NULL DEFAULT (datetime('now','localtime'))
);
CREATE TABLE IF NOT EXISTS Product (
    ProductID INTEGER PRIMARY KEY,
    intCategory INT NOT NULL DEFAULT 0,
    chrProduct TEXT NOT NULL DEFAULT '',
    chrDesc TEXT NOT NULL DEFAULT '',
    chrPic TEXT NOT NULL DEFAULT '',
    Price INT NOT NULL DEFAULT 0,
    RemotePrice INT NOT NULL DEFAULT 0,
    RemoteID INT NOT NULL DEFAULT 0,
    Discount INT NOT NULL DEFAULT 0,
    Status INT NOT NULL DEFAULT 0,
    intNums INT NOT NULL DEFAULT 0,
    intDBQuota INT NOT NULL DEFAULT 0,
    chrSpace TEXT NOT NULL DEFAULT '',
    chrScript TEXT NOT NULL DEFAULT '',
    EmailTXT TEXT NOT NULL DEFAULT '',
    dtCreate TEXT NOT NULL DEFAULT (datetime('now','localtime'))
);
CREATE TABLE IF NOT EXISTS Account (
    AccountID INTEGER PRIMARY KEY AUTOINCREMENT,
    UserID INT NOT NULL DEFAULT 0,
    intMoney INT NOT NULL DEFAULT 0,
    chrMemo TEXT NOT NULL DEFAULT '',
    dtCreate TEXT NOT NULL DEFAULT (datetime('now','localtime'))
);
-- the first manager (signs in as admin / admin), and the categories the code names:
-- 1 mailboxes (tableEmail.getProEmailInfo), 20 hosts (Product.bindHostList), 22 domains
-- (tableDomain.GetDomainInfo)
INSERT OR IGNORE INTO Manager(adminID, chrName, Pwd, Flag) VALUES (1, 'admin', 'admin', 1);
INSERT OR IGNORE INTO Category(CategoryID, chrCategory) VALUES (1, '邮箱');
INSERT OR IGNORE INTO Category(CategoryID, chrCategory) VALUES (20, '主机');
INSERT OR IGNORE INTO Category(CategoryID, chrCategory) VALUES (22, '域名');
