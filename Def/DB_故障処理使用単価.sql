-- Readable source of Def/DB_故障処理使用単価.mdb, the used-price lines of a job (an SQLite file
-- under its Access name; see README). Remake it with:
-- sqlite3 Def/DB_故障処理使用単価.mdb < Def/DB_故障処理使用単価.sql

CREATE TABLE [使用単価] (
    [ID] INTEGER PRIMARY KEY,
    [年度] TEXT NOT NULL DEFAULT '',
    [出張所] TEXT NOT NULL DEFAULT '',
    [作業番号] TEXT NOT NULL DEFAULT '',
    [保存日時] TEXT NOT NULL DEFAULT '',
    [メンテコード] TEXT NOT NULL DEFAULT '',
    [単価コード] TEXT NOT NULL DEFAULT '',
    [単位] TEXT NOT NULL DEFAULT '',
    [数量] TEXT NOT NULL DEFAULT '',
    [単価] TEXT NOT NULL DEFAULT '',
    [金額] TEXT NOT NULL DEFAULT '',
    [施工区分] TEXT NOT NULL DEFAULT '',
    [名称] TEXT NOT NULL DEFAULT '',
    [形状] TEXT NOT NULL DEFAULT '',
    [数量1] TEXT NOT NULL DEFAULT '',
    [数量2] TEXT NOT NULL DEFAULT ''
);
