-- Readable source of Def/DB_呼出データ.mdb, the requester and site-manager lists (an SQLite file under its Access name; see README).
-- Remake it with: sqlite3 Def/DB_呼出データ.mdb < Def/DB_呼出データ.sql

CREATE TABLE [DBF1_依頼者] (
    [ID] INTEGER PRIMARY KEY,
    [CODE] INTEGER NOT NULL DEFAULT 0,
    [依頼者1] TEXT NOT NULL DEFAULT '',
    [依頼者2] TEXT NOT NULL DEFAULT '',
    [依頼者連絡先] TEXT NOT NULL DEFAULT ''
);
WITH RECURSIVE n(i) AS (SELECT 0 UNION ALL SELECT i + 1 FROM n WHERE i < 19)
INSERT INTO [DBF1_依頼者] ([CODE]) SELECT i FROM n;

CREATE TABLE [DBF2_現場責任者] (
    [ID] INTEGER PRIMARY KEY,
    [CODE] INTEGER NOT NULL DEFAULT 0,
    [現場責任者名] TEXT NOT NULL DEFAULT ''
);
WITH RECURSIVE n(i) AS (SELECT 0 UNION ALL SELECT i + 1 FROM n WHERE i < 19)
INSERT INTO [DBF2_現場責任者] ([CODE]) SELECT i FROM n;
