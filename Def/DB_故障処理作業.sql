-- Readable source of Def/DB_故障処理作業.mdb, the job template (an SQLite file under its Access name; see README).
-- Remake it with: sqlite3 Def/DB_故障処理作業.mdb < Def/DB_故障処理作業.sql

-- Every table has ID and CODE; read() takes Rows[0…n-1], the UPDATEs address rows by CODE.
-- Flags are YESNO, codes INTEGER, everything else TEXT.

CREATE TABLE [DB00_デフォルト設定] (
    [ID] INTEGER PRIMARY KEY,
    [CODE] INTEGER NOT NULL DEFAULT 0,
    [出張所_CODE] INTEGER NOT NULL DEFAULT 0,
    [作業番号] TEXT NOT NULL DEFAULT '',
    [作業通報番号] TEXT NOT NULL DEFAULT '',
    [仮番号] TEXT NOT NULL DEFAULT '',
    [作業区分_昼間] YESNO NOT NULL DEFAULT 0,
    [作業区分_深夜間] YESNO NOT NULL DEFAULT 0,
    [依頼者1] TEXT NOT NULL DEFAULT '',
    [依頼者2] TEXT NOT NULL DEFAULT '',
    [依頼者連絡先] TEXT NOT NULL DEFAULT '',
    [作業場所] TEXT NOT NULL DEFAULT '',
    [住宅図1] TEXT NOT NULL DEFAULT '',
    [住宅図2] TEXT NOT NULL DEFAULT '',
    [住宅図3] TEXT NOT NULL DEFAULT '',
    [会社番号] TEXT NOT NULL DEFAULT '',
    [施工会社] TEXT NOT NULL DEFAULT '',
    [現場責任者名] TEXT NOT NULL DEFAULT '',
    [代表取締役] TEXT NOT NULL DEFAULT '',
    [TEL] TEXT NOT NULL DEFAULT '',
    [代表理事名] TEXT NOT NULL DEFAULT '',
    [着手年月日_年] TEXT NOT NULL DEFAULT '',
    [着手年月日_月] TEXT NOT NULL DEFAULT '',
    [着手年月日_日] TEXT NOT NULL DEFAULT '',
    [竣工年月日_年] TEXT NOT NULL DEFAULT '',
    [竣工年月日_月] TEXT NOT NULL DEFAULT '',
    [竣工年月日_日] TEXT NOT NULL DEFAULT ''
);
INSERT INTO [DB00_デフォルト設定] ([CODE]) VALUES (0);

CREATE TABLE [DB01_工事情報_処理状況] (
    [ID] INTEGER PRIMARY KEY,
    [CODE] INTEGER NOT NULL DEFAULT 0,
    [施設名_本管_FLG] YESNO NOT NULL DEFAULT 0,
    [施設名_人孔_FLG] YESNO NOT NULL DEFAULT 0,
    [施設名_桝_FLG] YESNO NOT NULL DEFAULT 0,
    [施設名_取付管_FLG] YESNO NOT NULL DEFAULT 0,
    [施設名_その他_FLG] YESNO NOT NULL DEFAULT 0,
    [施設名その他名称] TEXT NOT NULL DEFAULT '',
    [対応方法_内径] TEXT NOT NULL DEFAULT '',
    [対応方法_延長] TEXT NOT NULL DEFAULT '',
    [対応方法_スパン] TEXT NOT NULL DEFAULT '',
    [対応方法_口径] TEXT NOT NULL DEFAULT '',
    [対応方法_か所] TEXT NOT NULL DEFAULT '',
    [対応方法_記事] TEXT NOT NULL DEFAULT '',
    [結果_完了_FLG] YESNO NOT NULL DEFAULT 0,
    [結果_処理不能_FLG] YESNO NOT NULL DEFAULT 0,
    [結果_調査必要_FLG] YESNO NOT NULL DEFAULT 0,
    [状況内容] TEXT NOT NULL DEFAULT ''
);
INSERT INTO [DB01_工事情報_処理状況] ([CODE]) VALUES (0);

CREATE TABLE [DB02_工事情報_処理内容] (
    [ID] INTEGER PRIMARY KEY,
    [CODE] INTEGER NOT NULL DEFAULT 0,
    [本管洗浄_FLG] YESNO NOT NULL DEFAULT 0,
    [人孔洗浄_FLG] YESNO NOT NULL DEFAULT 0,
    [取付管ツマリ_FLG] YESNO NOT NULL DEFAULT 0,
    [取付管洗浄_FLG] YESNO NOT NULL DEFAULT 0,
    [蓋ガタツキ補修_FLG] YESNO NOT NULL DEFAULT 0,
    [人孔蓋取替_FLG] YESNO NOT NULL DEFAULT 0,
    [桝蓋取替_FLG] YESNO NOT NULL DEFAULT 0,
    [道路陥没仮埋め_FLG] YESNO NOT NULL DEFAULT 0,
    [現場保安措置_FLG] YESNO NOT NULL DEFAULT 0,
    [臭気_FLG] YESNO NOT NULL DEFAULT 0,
    [消毒防虫駆除_FLG] YESNO NOT NULL DEFAULT 0,
    [特別施設_FLG] YESNO NOT NULL DEFAULT 0,
    [特別施設名称] TEXT NOT NULL DEFAULT '',
    [現場確認機械_FLG] YESNO NOT NULL DEFAULT 0,
    [現場確認車上_FLG] YESNO NOT NULL DEFAULT 0,
    [現場確認分水_FLG] YESNO NOT NULL DEFAULT 0,
    [現場確認吐水_FLG] YESNO NOT NULL DEFAULT 0,
    [現場確認集中豪雨_FLG] YESNO NOT NULL DEFAULT 0,
    [その他_FLG] YESNO NOT NULL DEFAULT 0,
    [その他] TEXT NOT NULL DEFAULT '',
    [カメラ実施] TEXT NOT NULL DEFAULT '',
    [土砂等] TEXT NOT NULL DEFAULT '',
    [種類_土砂_FLG] YESNO NOT NULL DEFAULT 0,
    [種類_ラード等_FLG] YESNO NOT NULL DEFAULT 0,
    [種類_モルタル等_FLG] YESNO NOT NULL DEFAULT 0
);
INSERT INTO [DB02_工事情報_処理内容] ([CODE]) VALUES (0);

CREATE TABLE [DB03_出勤情報待機班] (
    [ID] INTEGER PRIMARY KEY,
    [CODE] INTEGER NOT NULL DEFAULT 0,
    [出動タイプ_CODE] INTEGER NOT NULL DEFAULT 0,
    [出動車両_CODE] INTEGER NOT NULL DEFAULT 0,
    [出動指示_年] TEXT NOT NULL DEFAULT '',
    [出動指示_月] TEXT NOT NULL DEFAULT '',
    [出動指示_日] TEXT NOT NULL DEFAULT '',
    [出動指示_時] TEXT NOT NULL DEFAULT '',
    [出動指示_分] TEXT NOT NULL DEFAULT '',
    [出動報告時間_時] TEXT NOT NULL DEFAULT '',
    [出動報告時間_分] TEXT NOT NULL DEFAULT '',
    [現場到着時間_時] TEXT NOT NULL DEFAULT '',
    [現場到着時間_分] TEXT NOT NULL DEFAULT '',
    [完了報告時間_時] TEXT NOT NULL DEFAULT '',
    [完了報告時間_分] TEXT NOT NULL DEFAULT '',
    [移動時間_時間] TEXT NOT NULL DEFAULT '',
    [移動時間_分] TEXT NOT NULL DEFAULT '',
    [控除時間_時間] TEXT NOT NULL DEFAULT '',
    [控除時間_分] TEXT NOT NULL DEFAULT '',
    [超勤控除時間_時間] TEXT NOT NULL DEFAULT '',
    [超勤控除時間_分] TEXT NOT NULL DEFAULT '',
    [人員] TEXT NOT NULL DEFAULT '',
    [汚水ます状況調査工_昼] TEXT NOT NULL DEFAULT '',
    [汚水ます状況調査工_夜] TEXT NOT NULL DEFAULT '',
    [取付管洗浄工_昼] TEXT NOT NULL DEFAULT '',
    [取付管洗浄工_夜] TEXT NOT NULL DEFAULT ''
);
INSERT INTO [DB03_出勤情報待機班] ([CODE]) VALUES (0);

CREATE TABLE [DB04_出勤情報待機班外] (
    [ID] INTEGER PRIMARY KEY,
    [CODE] INTEGER NOT NULL DEFAULT 0,
    [出動指示_年] TEXT NOT NULL DEFAULT '',
    [出動指示_月] TEXT NOT NULL DEFAULT '',
    [出動指示_日] TEXT NOT NULL DEFAULT '',
    [出動指示_時] TEXT NOT NULL DEFAULT '',
    [出動指示_分] TEXT NOT NULL DEFAULT '',
    [出動報告時間_時] TEXT NOT NULL DEFAULT '',
    [出動報告時間_分] TEXT NOT NULL DEFAULT '',
    [現場到着時間_時] TEXT NOT NULL DEFAULT '',
    [現場到着時間_分] TEXT NOT NULL DEFAULT '',
    [完了報告時間_時] TEXT NOT NULL DEFAULT '',
    [完了報告時間_分] TEXT NOT NULL DEFAULT '',
    [移動時間_時間] TEXT NOT NULL DEFAULT '',
    [移動時間_分] TEXT NOT NULL DEFAULT '',
    [控除時間_時間] TEXT NOT NULL DEFAULT '',
    [控除時間_分] TEXT NOT NULL DEFAULT '',
    [超勤控除時間_時間] TEXT NOT NULL DEFAULT '',
    [超勤控除時間_分] TEXT NOT NULL DEFAULT '',
    [人員] TEXT NOT NULL DEFAULT '',
    [迅速_本管確認_昼] TEXT NOT NULL DEFAULT '',
    [迅速_本管確認_夜] TEXT NOT NULL DEFAULT '',
    [迅速_取付管確認_昼] TEXT NOT NULL DEFAULT '',
    [迅速_取付管確認_夜] TEXT NOT NULL DEFAULT '',
    [緊急_本管確認_昼] TEXT NOT NULL DEFAULT '',
    [緊急_本管確認_夜] TEXT NOT NULL DEFAULT '',
    [緊急_取付管確認_昼] TEXT NOT NULL DEFAULT '',
    [緊急_取付管確認_夜] TEXT NOT NULL DEFAULT ''
);
INSERT INTO [DB04_出勤情報待機班外] ([CODE]) VALUES (0);

CREATE TABLE [DB06_交通管理工仮設工材料費] (
    [ID] INTEGER PRIMARY KEY,
    [CODE] INTEGER NOT NULL DEFAULT 0,
    [交通誘導員B_昼数量] TEXT NOT NULL DEFAULT '',
    [交通誘導員B_昼人数] TEXT NOT NULL DEFAULT '',
    [交通誘導員B_深夜数量] TEXT NOT NULL DEFAULT '',
    [交通誘導員B_深夜人数] TEXT NOT NULL DEFAULT '',
    [交通誘導員A_昼数量] TEXT NOT NULL DEFAULT '',
    [交通誘導員A_昼人数] TEXT NOT NULL DEFAULT '',
    [交通誘導員A_深夜数量] TEXT NOT NULL DEFAULT '',
    [交通誘導員A_深夜人数] TEXT NOT NULL DEFAULT '',
    [土のう設置工_昼数量] TEXT NOT NULL DEFAULT '',
    [土のう設置工_深夜数量] TEXT NOT NULL DEFAULT '',
    [仮締切排水工_昼数量] TEXT NOT NULL DEFAULT '',
    [仮締切排水工_深夜数量] TEXT NOT NULL DEFAULT '',
    [換気設備工_昼数量] TEXT NOT NULL DEFAULT '',
    [換気設備工_深夜数量] TEXT NOT NULL DEFAULT '',
    [保安要員使用人数] TEXT NOT NULL DEFAULT '',
    [記事] TEXT NOT NULL DEFAULT '',
    [材料費_汚水桝ｺﾝｸﾘ蓋幅30] TEXT NOT NULL DEFAULT '',
    [材料費_汚水桝ｺﾝｸﾘ蓋幅35] TEXT NOT NULL DEFAULT '',
    [材料費_汚水桝ｺﾝｸﾘ蓋内径50] TEXT NOT NULL DEFAULT '',
    [材料費_汚水桝鉄蓋内径50] TEXT NOT NULL DEFAULT '',
    [材料費_人孔ｺﾝｸﾘ蓋内径60] TEXT NOT NULL DEFAULT '',
    [材料費_クラッシャランC40] TEXT NOT NULL DEFAULT '',
    [材料費_クラッシャランRC40] TEXT NOT NULL DEFAULT '',
    [材料費_しゃ断層用砂] TEXT NOT NULL DEFAULT '',
    [材料費_スミチオン乳剤] TEXT NOT NULL DEFAULT '',
    [材料費_クレゾール] TEXT NOT NULL DEFAULT '',
    [材料費_土のう袋] TEXT NOT NULL DEFAULT '',
    [材料費_常温合材] TEXT NOT NULL DEFAULT '',
    [材料費_苦情事故等の報告] TEXT NOT NULL DEFAULT ''
);
INSERT INTO [DB06_交通管理工仮設工材料費] ([CODE]) VALUES (0);

CREATE TABLE [DB05_待機班外出動車両] (
    [ID] INTEGER PRIMARY KEY,
    [CODE] INTEGER NOT NULL DEFAULT 0,
    [単価計算用] TEXT NOT NULL DEFAULT '',
    [処理票印刷用] TEXT NOT NULL DEFAULT ''
);
WITH RECURSIVE n(i) AS (SELECT 0 UNION ALL SELECT i + 1 FROM n WHERE i < 29)
INSERT INTO [DB05_待機班外出動車両] ([CODE]) SELECT i FROM n;

CREATE TABLE [DB07_A_工事内容_1班] (
    [ID] INTEGER PRIMARY KEY,
    [CODE] INTEGER NOT NULL DEFAULT 0,
    [待機状況_CODE] INTEGER NOT NULL DEFAULT 0,
    [開始時刻] TEXT NOT NULL DEFAULT '',
    [終了時刻] TEXT NOT NULL DEFAULT '',
    [待機場所] TEXT NOT NULL DEFAULT '',
    [備考1] TEXT NOT NULL DEFAULT '',
    [備考2] TEXT NOT NULL DEFAULT ''
);
WITH RECURSIVE n(i) AS (SELECT 0 UNION ALL SELECT i + 1 FROM n WHERE i < 99)
INSERT INTO [DB07_A_工事内容_1班] ([CODE]) SELECT i FROM n;

CREATE TABLE [DB07_B_工事内容_2班] (
    [ID] INTEGER PRIMARY KEY,
    [CODE] INTEGER NOT NULL DEFAULT 0,
    [待機状況_CODE] INTEGER NOT NULL DEFAULT 0,
    [開始時刻] TEXT NOT NULL DEFAULT '',
    [終了時刻] TEXT NOT NULL DEFAULT '',
    [待機場所] TEXT NOT NULL DEFAULT '',
    [備考1] TEXT NOT NULL DEFAULT '',
    [備考2] TEXT NOT NULL DEFAULT ''
);
WITH RECURSIVE n(i) AS (SELECT 0 UNION ALL SELECT i + 1 FROM n WHERE i < 99)
INSERT INTO [DB07_B_工事内容_2班] ([CODE]) SELECT i FROM n;

CREATE TABLE [DB07_C_工事内容_3班] (
    [ID] INTEGER PRIMARY KEY,
    [CODE] INTEGER NOT NULL DEFAULT 0,
    [待機状況_CODE] INTEGER NOT NULL DEFAULT 0,
    [開始時刻] TEXT NOT NULL DEFAULT '',
    [終了時刻] TEXT NOT NULL DEFAULT '',
    [待機場所] TEXT NOT NULL DEFAULT '',
    [備考1] TEXT NOT NULL DEFAULT '',
    [備考2] TEXT NOT NULL DEFAULT ''
);
WITH RECURSIVE n(i) AS (SELECT 0 UNION ALL SELECT i + 1 FROM n WHERE i < 99)
INSERT INTO [DB07_C_工事内容_3班] ([CODE]) SELECT i FROM n;

CREATE TABLE [DB07_D_工事内容_4班] (
    [ID] INTEGER PRIMARY KEY,
    [CODE] INTEGER NOT NULL DEFAULT 0,
    [待機状況_CODE] INTEGER NOT NULL DEFAULT 0,
    [開始時刻] TEXT NOT NULL DEFAULT '',
    [終了時刻] TEXT NOT NULL DEFAULT '',
    [待機場所] TEXT NOT NULL DEFAULT '',
    [備考1] TEXT NOT NULL DEFAULT '',
    [備考2] TEXT NOT NULL DEFAULT ''
);
WITH RECURSIVE n(i) AS (SELECT 0 UNION ALL SELECT i + 1 FROM n WHERE i < 99)
INSERT INTO [DB07_D_工事内容_4班] ([CODE]) SELECT i FROM n;

CREATE TABLE [DB07_E_工事内容_5班] (
    [ID] INTEGER PRIMARY KEY,
    [CODE] INTEGER NOT NULL DEFAULT 0,
    [待機状況_CODE] INTEGER NOT NULL DEFAULT 0,
    [開始時刻] TEXT NOT NULL DEFAULT '',
    [終了時刻] TEXT NOT NULL DEFAULT '',
    [待機場所] TEXT NOT NULL DEFAULT '',
    [備考1] TEXT NOT NULL DEFAULT '',
    [備考2] TEXT NOT NULL DEFAULT ''
);
WITH RECURSIVE n(i) AS (SELECT 0 UNION ALL SELECT i + 1 FROM n WHERE i < 99)
INSERT INTO [DB07_E_工事内容_5班] ([CODE]) SELECT i FROM n;

CREATE TABLE [DB08_A_時間管理_待機車両_1班] (
    [ID] INTEGER PRIMARY KEY,
    [CODE] INTEGER NOT NULL DEFAULT 0,
    [台数] TEXT NOT NULL DEFAULT ''
);
WITH RECURSIVE n(i) AS (SELECT 0 UNION ALL SELECT i + 1 FROM n WHERE i < 29)
INSERT INTO [DB08_A_時間管理_待機車両_1班] ([CODE]) SELECT i FROM n;

CREATE TABLE [DB08_B_時間管理_待機車両_2班] (
    [ID] INTEGER PRIMARY KEY,
    [CODE] INTEGER NOT NULL DEFAULT 0,
    [台数] TEXT NOT NULL DEFAULT ''
);
WITH RECURSIVE n(i) AS (SELECT 0 UNION ALL SELECT i + 1 FROM n WHERE i < 29)
INSERT INTO [DB08_B_時間管理_待機車両_2班] ([CODE]) SELECT i FROM n;

CREATE TABLE [DB08_C_時間管理_待機車両_3班] (
    [ID] INTEGER PRIMARY KEY,
    [CODE] INTEGER NOT NULL DEFAULT 0,
    [台数] TEXT NOT NULL DEFAULT ''
);
WITH RECURSIVE n(i) AS (SELECT 0 UNION ALL SELECT i + 1 FROM n WHERE i < 29)
INSERT INTO [DB08_C_時間管理_待機車両_3班] ([CODE]) SELECT i FROM n;

CREATE TABLE [DB08_D_時間管理_待機車両_4班] (
    [ID] INTEGER PRIMARY KEY,
    [CODE] INTEGER NOT NULL DEFAULT 0,
    [台数] TEXT NOT NULL DEFAULT ''
);
WITH RECURSIVE n(i) AS (SELECT 0 UNION ALL SELECT i + 1 FROM n WHERE i < 29)
INSERT INTO [DB08_D_時間管理_待機車両_4班] ([CODE]) SELECT i FROM n;

CREATE TABLE [DB08_E_時間管理_待機車両_5班] (
    [ID] INTEGER PRIMARY KEY,
    [CODE] INTEGER NOT NULL DEFAULT 0,
    [台数] TEXT NOT NULL DEFAULT ''
);
WITH RECURSIVE n(i) AS (SELECT 0 UNION ALL SELECT i + 1 FROM n WHERE i < 29)
INSERT INTO [DB08_E_時間管理_待機車両_5班] ([CODE]) SELECT i FROM n;

CREATE TABLE [DB09_自由入力_待機班] (
    [ID] INTEGER PRIMARY KEY,
    [CODE] INTEGER NOT NULL DEFAULT 0,
    [昼計算値] TEXT NOT NULL DEFAULT '',
    [昼精算値] TEXT NOT NULL DEFAULT '',
    [夜計算値] TEXT NOT NULL DEFAULT '',
    [夜精算値] TEXT NOT NULL DEFAULT ''
);
WITH RECURSIVE n(i) AS (SELECT 0 UNION ALL SELECT i + 1 FROM n WHERE i < 10)
INSERT INTO [DB09_自由入力_待機班] ([CODE]) SELECT i FROM n;

CREATE TABLE [DB10_自由入力_待機班外出動] (
    [ID] INTEGER PRIMARY KEY,
    [CODE] INTEGER NOT NULL DEFAULT 0,
    [昼計算値] TEXT NOT NULL DEFAULT '',
    [昼精算値] TEXT NOT NULL DEFAULT '',
    [夜計算値] TEXT NOT NULL DEFAULT '',
    [夜精算値] TEXT NOT NULL DEFAULT ''
);
WITH RECURSIVE n(i) AS (SELECT 0 UNION ALL SELECT i + 1 FROM n WHERE i < 27)
INSERT INTO [DB10_自由入力_待機班外出動] ([CODE]) SELECT i FROM n;

CREATE TABLE [DB11_自由入力_待機班外待機] (
    [ID] INTEGER PRIMARY KEY,
    [CODE] INTEGER NOT NULL DEFAULT 0,
    [昼精算値] TEXT NOT NULL DEFAULT '',
    [夜精算値] TEXT NOT NULL DEFAULT ''
);
WITH RECURSIVE n(i) AS (SELECT 0 UNION ALL SELECT i + 1 FROM n WHERE i < 27)
INSERT INTO [DB11_自由入力_待機班外待機] ([CODE]) SELECT i FROM n;

CREATE TABLE [DB12_西新宿対応] (
    [ID] INTEGER PRIMARY KEY,
    [CODE] INTEGER NOT NULL DEFAULT 0,
    [作業番号] TEXT NOT NULL DEFAULT '',
    [作業通報番号] TEXT NOT NULL DEFAULT '',
    [仮番号] TEXT NOT NULL DEFAULT '',
    [作業区分_昼間] YESNO NOT NULL DEFAULT 0,
    [作業区分_深夜間] YESNO NOT NULL DEFAULT 0,
    [出動指示_年] TEXT NOT NULL DEFAULT '',
    [出動指示_月] TEXT NOT NULL DEFAULT '',
    [出動指示_日] TEXT NOT NULL DEFAULT '',
    [出動指示_時] TEXT NOT NULL DEFAULT '',
    [出動指示_分] TEXT NOT NULL DEFAULT '',
    [完了報告_時] TEXT NOT NULL DEFAULT '',
    [完了報告_分] TEXT NOT NULL DEFAULT '',
    [出動形態] INTEGER NOT NULL DEFAULT 0,
    [施工会社] TEXT NOT NULL DEFAULT '',
    [現場責任者名] TEXT NOT NULL DEFAULT '',
    [代表取締役名] TEXT NOT NULL DEFAULT '',
    [代表理事名] TEXT NOT NULL DEFAULT '',
    [普通作業員] TEXT NOT NULL DEFAULT '',
    [交通誘導員] TEXT NOT NULL DEFAULT '',
    [ライトバン] TEXT NOT NULL DEFAULT '',
    [警報_大雨_注意報] YESNO NOT NULL DEFAULT 0,
    [警報_大雨_警報] YESNO NOT NULL DEFAULT 0,
    [警報_雷_注意報] YESNO NOT NULL DEFAULT 0,
    [警報_雷_警報] YESNO NOT NULL DEFAULT 0,
    [警報_洪水_注意報] YESNO NOT NULL DEFAULT 0,
    [警報_洪水_警報] YESNO NOT NULL DEFAULT 0,
    [対応方法手入力] TEXT NOT NULL DEFAULT '',
    [状況] TEXT NOT NULL DEFAULT '',
    [記事] TEXT NOT NULL DEFAULT '',
    [西新宿対応FLG] YESNO NOT NULL DEFAULT 0
);
INSERT INTO [DB12_西新宿対応] ([CODE]) VALUES (0);

-- The defaults that 初期値 (Clearデフォルトデータ参照) loads and a new job starts with.
UPDATE [DB00_デフォルト設定] SET [会社番号] = '0001', [施工会社] = 'サンプル管路株式会社',
    [代表取締役] = '代表取締役 管路太郎', [TEL] = '03-0000-0000', [代表理事名] = '代表理事 下水花子';
-- The counts of the 西新宿対応 block start as C故障処理作業Inp.Clear() sets them.
UPDATE [DB12_西新宿対応] SET [普通作業員] = '1', [交通誘導員] = '2', [ライトバン] = '1';
