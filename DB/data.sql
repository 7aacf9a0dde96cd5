-- Readable source of DB/data.mdb, the price tables (an SQLite file under its Access name; see README).
-- Remake it with: sqlite3 DB/data.mdb < DB/data.sql
-- Prices are plain samples, per hour (数量 is hours, times the head count).

CREATE TABLE [単価_西新宿対応] (
    [ID] INTEGER PRIMARY KEY,
    [CIVILコード] TEXT NOT NULL DEFAULT '',
    [名称] TEXT NOT NULL DEFAULT '',
    [形状] TEXT NOT NULL DEFAULT '',
    [単位] TEXT NOT NULL DEFAULT '',
    [単価_昼間] INTEGER NOT NULL DEFAULT 0,
    [単価_深夜間] INTEGER NOT NULL DEFAULT 0,
    [単価コード] TEXT NOT NULL DEFAULT ''
);
INSERT INTO [単価_西新宿対応] ([CIVILコード], [名称], [形状], [単位], [単価_昼間], [単価_深夜間], [単価コード]) VALUES
    ('CIVIL-18-017', '土木一般世話役', '昼間', '人・時', 5200, 6500, '1801701'),
    ('CIVIL-18-018', '普通作業員', '昼間', '人・時', 4000, 5000, '1801801'),
    ('CIVIL-18-019', '交通誘導警備員A', '昼間', '人・時', 3600, 4500, '1801901'),
    ('CIVIL-18-020', '交通誘導警備員B', '昼間', '人・時', 3200, 4000, '1802001'),
    ('CIVIL-18-021', 'ライトバン', '昼間', '台・時', 1000, 1250, '1802101'),
    ('CIVIL-18-022', '土木一般世話役', '深夜間', '人・時', 5200, 6500, '1802201'),
    ('CIVIL-18-023', '普通作業員', '深夜間', '人・時', 4000, 5000, '1802301'),
    ('CIVIL-18-024', '交通誘導警備員A', '深夜間', '人・時', 3600, 4500, '1802401'),
    ('CIVIL-18-025', '交通誘導警備員B', '深夜間', '人・時', 3200, 4000, '1802501'),
    ('CIVIL-18-026', 'ライトバン', '深夜間', '台・時', 1000, 1250, '1802601');

CREATE TABLE [単価_DATA] (
    [ID] INTEGER PRIMARY KEY,
    [CIVILコード] TEXT NOT NULL DEFAULT '',
    [名称] TEXT NOT NULL DEFAULT '',
    [形状] TEXT NOT NULL DEFAULT '',
    [単位] TEXT NOT NULL DEFAULT '',
    [単価_昼間] INTEGER NOT NULL DEFAULT 0,
    [単価_深夜間] INTEGER NOT NULL DEFAULT 0,
    [単価コード] TEXT NOT NULL DEFAULT ''
);
INSERT INTO [単価_DATA] SELECT * FROM [単価_西新宿対応];
