-- Readable source of DB/DB_CB_inp.mdb, the combo lists (an SQLite file under its Access name; see README).
-- Remake it with: sqlite3 DB/DB_CB_inp.mdb < DB/DB_CB_inp.sql

CREATE TABLE [M_CB_01_待機状況] (
    [ID] INTEGER PRIMARY KEY,
    [CODE] INTEGER NOT NULL DEFAULT 0,
    [NAME] TEXT NOT NULL DEFAULT ''
);
INSERT INTO [M_CB_01_待機状況] ([CODE], [NAME]) VALUES (0, ''), (1, '待機'), (2, '出動'), (3, '控除');
