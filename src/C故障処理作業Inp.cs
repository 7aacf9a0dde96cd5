/*
 * Holds one C故障処理作業Inp record as flat public fields plus several fixed-size sub-lists, and copies
 * it between that in-memory form and the tables of the shared DataSet App.ds工事. read takes the
 * single-record tables DB00 to DB04, DB06 and DB12 at the given row. It reads the list tables DB05
 * and DB07 to DB11 from row 0 upward by fixed counts. read_ir and read_gbs fill the 20-entry ir
 * and gbs lists. Clear empties every field that read fills, while Clearデフォルトデータ参照 first rebuilds
 * the DB00 table and reloads its row 0. Each list is prepared by its listAdd call before a
 * fixed-count loop indexes into it.
 */
using System;
using System.Data;

/// <summary>
/// Every field is public and mutable, so other code reads and writes them directly; this class only
/// copies values in from App.ds工事 and resets them. Fields ending in _手入力 keep the raw text of their
/// DataSet column, so numbers, times and dates stay as strings here. Only the _code fields go
/// through int.Parse and the _FLG fields through bool.Parse.
/// </summary>
public class C故障処理作業Inp
{
    /// <summary>
    /// Filled by int.Parse of the DB00 column 出張所_CODE, so that column must hold integer text in
    /// the row passed to read; Clear sets it back to 0.
    /// </summary>
    public int 出張所_code = 0;

    /// <summary>
    /// These three strings come from DB00 at the given row in read, and from DB00 row 0 in
    /// Clearデフォルトデータ参照. Because they are never parsed, leading zeros or non-digit text pass through
    /// unchanged.
    /// </summary>
    public String 作業番号_手入力 = "";
    public String 作業通報番号_手入力 = "";
    public String 仮番号_手入力 = "";

    /// <summary>
    /// Both flags come from bool.Parse of the DB00 columns 作業区分_昼間 and 作業区分_深夜間. Each is read on
    /// its own, so after a read both can be true or both false; nothing here keeps them exclusive.
    /// </summary>
    public bool 作業区分_昼間_FLG   = false;
    public bool 作業区分_深夜間_FLG = false;

    /// <summary>
    /// These hold only the single current 依頼者 entry from DB00; the 20 stored 依頼者 entries live
    /// separately in ir and are filled only by read_ir.
    /// </summary>
    public String 依頼者1_手入力    = "";
    public String 依頼者2_手入力    = "";
    public String 依頼者連絡先_手入力    = "";
    public String 作業場所_手入力       = "";
    public String 住宅図1_手入力        = "";
    public String 住宅図2_手入力        = "";
    public String 住宅図3_手入力        = "";

    /// <summary>
    /// DB00 fields. 代表取締役_手入力 reads the column 代表取締役, whereas 代表取締役名_西新宿対応 reads a column named
    /// 代表取締役名 from DB12, so the two tables use different column names for this value.
    /// </summary>
    public String 会社番号_手入力     = "";
    public String 施工会社_手入力     = "";
    public String 現場責任者名_手入力 = "";
    public String 代表取締役_手入力    = "";
    public String TEL_手入力          = "";
    public String 代表理事名_手入力     = "";

    /// <summary>
    /// Dates are kept as three separate strings for year, month and day, with no combined date and
    /// no range check. An empty DB00 cell becomes an empty string through ToString, so a month of
    /// "13" or "" is stored as given.
    /// </summary>
    public String 着手年月日_年_手入力 = "";
    public String 着手年月日_月_手入力 = "";
    public String 着手年月日_日_手入力 = "";

    /// <summary>
    /// Same layout as the 着手年月日 group: three text parts copied from DB00 columns of the same names.
    /// </summary>
    public String 竣工年月日_年_手入力 = "";
    public String 竣工年月日_月_手入力 = "";
    public String 竣工年月日_日_手入力 = "";

    /// <summary>
    /// Facility flags come from bool.Parse of the same-named DB01 columns at the given row. More
    /// than one can be true at once.
    /// </summary>
    public bool 施設名_本管_FLG         = false;
    public bool 施設名_人孔_FLG         = false;
    public bool 施設名_桝_FLG           = false;
    public bool 施設名_取付管_FLG       = false;
    public bool 施設名_その他_FLG       = false;
    /// <summary>
    /// 施設名その他名称_手入力 is copied as text whether or not 施設名_その他_FLG is set; nothing links the two.
    /// </summary>
    public String 施設名その他名称_手入力 = "";

    /// <summary>
    /// The 対応方法 values are stored as text even where they look like sizes or counts, so any
    /// arithmetic on them elsewhere must parse them first.
    /// </summary>
    public String 対応方法_内径_手入力    = "";
    public String 対応方法_延長_手入力    = "";
    public String 対応方法_スパン_手入力  = "";
    public String 対応方法_口径_手入力    = "";
    public String 対応方法_か所_手入力    = "";
    public String 対応方法_記事_手入力    = "";

    /// <summary>
    /// Result flags are parsed independently from DB01. No rule here keeps only one of 完了, 処理不能 and
    /// 調査必要 set.
    /// </summary>
    public bool 結果_完了_FLG     = false;
    public bool 結果_処理不能_FLG = false;
    public bool 結果_調査必要_FLG = false;

    /// <summary>
    /// Free text from the DB01 column 状況内容, read right after the three result flags.
    /// </summary>
    public String 状況内容_手入力 = "";

    /// <summary>
    /// Flags from DB02, each read with bool.Parse, which accepts only "True" or "False" in any
    /// letter case. An empty or DBNull cell yields an empty string through ToString and makes the
    /// parse throw.
    /// </summary>
    public bool 本管洗浄_FLG      = false;
    public bool 人孔洗浄_FLG      = false;
    public bool 取付管ツマリ_FLG  = false;
    public bool 取付管洗浄_FLG    = false;
    public bool 蓋ガタツキ補修_FLG   = false;
    public bool 人孔蓋取替_FLG    = false;
    public bool 桝蓋取替_FLG      = false;
    public bool 道路陥没仮埋め_FLG  = false;
    public bool 現場保安措置_FLG    = false;
    public bool 臭気_FLG      = false;
    public bool 消毒防虫駆除_FLG    = false;
    public bool 特別施設_FLG      = false;
    public bool 現場確認機械_FLG    = false;
    public bool 現場確認車上_FLG    = false;
    public bool 現場確認分水_FLG    = false;
    public bool 現場確認吐水_FLG    = false;
    public bool 現場確認集中豪雨_FLG  = false;
    public bool その他_FLG       = false;
    /// <summary>
    /// The three 種類 flags also come from DB02, but read assigns them after the text fields 特別施設名称,
    /// その他, カメラ実施 and 土砂等, so their order in read differs from their order here.
    /// </summary>
    public bool 種類_土砂_FLG         = false;
    public bool 種類_ラード等_FLG       = false;
    public bool 種類_モルタル等_FLG     = false;

    /// <summary>
    /// その他名称_手入力 is filled from the DB02 column named その他, not その他名称; keep that mapping in step if
    /// either side is renamed.
    /// </summary>
    public String 特別施設名称_手入力  = "";
    public String その他名称_手入力    = "";
    public String カメラ実施_手入力       = "";
    public String 土砂等_手入力       = "";

    /// <summary>
    /// 出動タイプ_code and 出動車両_code are int.Parse results from the DB03 columns 出動タイプ_CODE and
    /// 出動車両_CODE, so both need integer text. The time values below are separate hour and minute
    /// strings from the same DB03 row.
    /// </summary>
    public int 出動タイプ_code = 0;
    public String 待機班_出動指示_年_手入力 = "";
    public String 待機班_出動指示_月_手入力 = "";
    public String 待機班_出動指示_日_手入力 = "";
    public String 待機班_出動指示_時_手入力 = "";
    public String 待機班_出動指示_分_手入力 = "";
    /// <summary>
    /// Each time of day is split into an hour string and a minute string, with no check that the
    /// hour is 0 to 23 or the minute 0 to 59.
    /// </summary>
    public String 待機班_出動報告時間_時_手入力 = "";
    public String 待機班_出動報告時間_分_手入力 = "";
    public String 待機班_現場到着時間_時_手入力 = "";
    public String 待機班_現場到着時間_分_手入力 = "";
    public String 待機班_完了報告時間_時_手入力 = "";
    public String 待機班_完了報告時間_分_手入力 = "";
    /// <summary>
    /// Durations are also split into a 時間 string and a 分 string. Nothing here normalises them, so a
    /// minute value of 75 stays as typed instead of becoming 1 and 15.
    /// </summary>
    public String 待機班_移動時間_時間_手入力 = "";
    public String 待機班_移動時間_分_手入力 = "";
    public String 待機班_控除時間_時間_手入力 = "";
    public String 待機班_控除時間_分_手入力 = "";
    public String 待機班_超勤控除時間_時間_手入力 = "";
    public String 待機班_超勤控除時間_分_手入力 = "";
    public String 待機班_人員_手入力 = "";
    /// <summary>
    /// Parsed in read right after 出動タイプ_code, before any DB03 time string, so a bad code stops read
    /// before those strings change.
    /// </summary>
    public int 出動車両_code = 0;

    /// <summary>
    /// These four 昼/夜 pairs sit in the same DB03 row as the 待機班 times and are read as text.
    /// </summary>
    public String 汚水ます状況調査工_昼_手入力   = "";
    public String 汚水ます状況調査工_夜_手入力   = "";
    public String 取付管洗浄工_昼_手入力 = "";
    public String 取付管洗浄工_夜_手入力 = "";

    /// <summary>
    /// The 待機班外 set mirrors the 待機班 set field for field and reads the same column names, but from
    /// DB04 instead of DB03. The field prefix is the only thing that tells the two sets apart.
    /// </summary>
    public String 待機班外_出動指示_年_手入力 = "";
    public String 待機班外_出動指示_月_手入力 = "";
    public String 待機班外_出動指示_日_手入力 = "";
    public String 待機班外_出動指示_時_手入力 = "";
    public String 待機班外_出動指示_分_手入力 = "";
    public String 待機班外_出動報告時間_時_手入力 = "";
    public String 待機班外_出動報告時間_分_手入力 = "";
    public String 待機班外_現場到着時間_時_手入力 = "";
    public String 待機班外_現場到着時間_分_手入力 = "";
    public String 待機班外_完了報告時間_時_手入力 = "";
    public String 待機班外_完了報告時間_分_手入力 = "";
    public String 待機班外_移動時間_時間_手入力 = "";
    public String 待機班外_移動時間_分_手入力 = "";
    public String 待機班外_控除時間_時間_手入力 = "";
    public String 待機班外_控除時間_分_手入力 = "";
    public String 待機班外_超勤控除時間_時間_手入力 = "";
    public String 待機班外_超勤控除時間_分_手入力 = "";
    /// <summary>
    /// Like 待機班_人員_手入力, this headcount is stored as text and read from the 人員 column of its own
    /// table.
    /// </summary>
    public String 待機班外_人員_手入力 = "";

    /// <summary>
    /// 迅速 and 緊急 counts for 昼 and 夜, read as text from DB04 at the given row.
    /// </summary>
    public String 迅速_本管確認_昼_手入力   = "";
    public String 迅速_本管確認_夜_手入力   = "";
    public String 迅速_取付管確認_昼_手入力 = "";
    public String 迅速_取付管確認_夜_手入力 = "";
    public String 緊急_本管確認_昼_手入力   = "";
    public String 緊急_本管確認_夜_手入力   = "";
    public String 緊急_取付管確認_昼_手入力 = "";
    public String 緊急_取付管確認_夜_手入力 = "";

    /// <summary>
    /// Quantities and headcounts from DB06. The A and B groups each have 昼 and 深夜 pairs of 数量 and
    /// 人数, while 土のう設置工, 仮締切排水工 and 換気設備工 have only 数量.
    /// </summary>
    public String 交通誘導員B_昼数量_手入力 = "";
    public String 交通誘導員B_昼人数_手入力   = "";
    public String 交通誘導員B_深夜数量_手入力 = "";
    public String 交通誘導員B_深夜人数_手入力 = "";
    public String 交通誘導員A_昼数量_手入力 = "";
    public String 交通誘導員A_昼人数_手入力   = "";
    public String 交通誘導員A_深夜数量_手入力 = "";
    public String 交通誘導員A_深夜人数_手入力 = "";
    public String 土のう設置工_昼数量_手入力 = "";
    public String 土のう設置工_深夜数量_手入力 = "";
    public String 仮締切排水工_昼数量_手入力       = "";
    public String 仮締切排水工_深夜数量_手入力     = "";
    public String 換気設備工_昼数量_手入力         = "";
    public String 換気設備工_深夜数量_手入力       = "";
    public String 保安要員使用人数_手入力         = "";

    /// <summary>
    /// 記事_手入力 and the 材料費 fields also come from DB06. Names such as 材料費_汚水桝ｺﾝｸﾘ蓋幅30_手入力 use
    /// half-width katakana, and the column keys in read must use exactly the same characters to
    /// match.
    /// </summary>
    public String 記事_手入力 = "";
    public String 材料費_汚水桝ｺﾝｸﾘ蓋幅30_手入力    = "";
    public String 材料費_汚水桝ｺﾝｸﾘ蓋幅35_手入力    = "";
    public String 材料費_汚水桝ｺﾝｸﾘ蓋内径50_手入力   = "";
    public String 材料費_汚水桝鉄蓋内径50_手入力     = "";
    public String 材料費_人孔ｺﾝｸﾘ蓋内径60_手入力    = "";
    public String 材料費_クラッシャランC40_手入力    = "";
    public String 材料費_クラッシャランRC40_手入力   = "";
    public String 材料費_しゃ断層用砂_手入力      = "";
    public String 材料費_スミチオン乳剤_手入力      = "";
    public String 材料費_クレゾール_手入力    = "";
    public String 材料費_土のう袋_手入力     = "";
    public String 材料費_常温合材_手入力     = "";
    public String 材料費_苦情事故等の報告_手入力 = "";

    /// <summary>
    /// ts holds the 30 entries read from DB05 rows 0 to 29, each with two text values.
    /// </summary>
    public C待機班外出動車両Data ts = new C待機班外出動車両Data();

    /// <summary>
    /// k1 to k5 are five parallel lists of 100 entries, one for each table DB07_A to DB07_E. read
    /// and both clear methods handle all five in one loop, so they always cover the same index
    /// range.
    /// </summary>
    public C工事内容_1班Data k1 = new C工事内容_1班Data();
    public C工事内容_2班Data k2 = new C工事内容_2班Data();
    public C工事内容_3班Data k3 = new C工事内容_3班Data();
    public C工事内容_4班Data k4 = new C工事内容_4班Data();
    public C工事内容_5班Data k5 = new C工事内容_5班Data();

    /// <summary>
    /// jt1 to jt5 each hold 30 台数 strings, from DB08_A to DB08_E respectively.
    /// </summary>
    public C時間管理_待機車両_1班Data jt1 = new C時間管理_待機車両_1班Data();
    public C時間管理_待機車両_2班Data jt2 = new C時間管理_待機車両_2班Data();
    public C時間管理_待機車両_3班Data jt3 = new C時間管理_待機車両_3班Data();
    public C時間管理_待機車両_4班Data jt4 = new C時間管理_待機車両_4班Data();
    public C時間管理_待機車両_5班Data jt5 = new C時間管理_待機車両_5班Data();

    /// <summary>
    /// th holds 11 entries, each with 昼 and 深夜 計算値 and 精算値 text from DB09.
    /// </summary>
    public C自由入力待機班Data th = new C自由入力待機班Data();

    /// <summary>
    /// tgs holds 28 entries from DB10 with the same four values per entry as th.
    /// </summary>
    public C自由入力待機班外出動Data tgs = new C自由入力待機班外出動Data();

    /// <summary>
    /// tgt holds 28 entries from DB11, but only the two 精算値 values are read into it.
    /// </summary>
    public C自由入力待機班外待機Data tgt = new C自由入力待機班外待機Data();

    /// <summary>
    /// ir and gbs are filled only by read_ir and read_gbs, not by read, and neither clear method
    /// resets them.
    /// </summary>
    public C依頼者Data ir = new C依頼者Data();

    /// <summary>
    /// Filled by read_gbs with 20 names from DBF2_現場責任者.
    /// </summary>
    public C現場責任者Data gbs = new C現場責任者Data();

    /// <summary>
    /// The 提出日, 処理委託業者名, 担当者, モルタル_電話番号 and 記事_モルタル, 記事_土砂 and 記事_管フサ fields are not read by any
    /// method in this class and are not reset by either clear method. They keep whatever other code
    /// assigns.
    /// </summary>
    public String 提出日_選任届_年_手入力 = "";
    public String 提出日_選任届_月_手入力 = "";
    public String 提出日_選任届_日_手入力 = "";

    public String 処理委託業者名_手入力 = "";
    public String 担当者_手入力 = "";
    public String モルタル_電話番号_手入力 = "";
    public String 記事_モルタル_手入力 = "";

    public String 記事_土砂_手入力 = "";

    public String 記事_管フサ_手入力 = "";

    public String 提出日_異常個所_年_手入力 = "";
    public String 提出日_異常個所_月_手入力 = "";
    public String 提出日_異常個所_日_手入力 = "";

    /// <summary>
    /// The 西新宿対応 group is loaded from DB12 only when that table has rows. Its string fields have no
    /// initializer, so they start as null, unlike the empty-string defaults above. read can also
    /// set them to null, because Field&lt;String&gt; returns null for DBNull.
    /// </summary>
    public bool 西新宿対応_FLG = false;
    public String 作業番号_西新宿対応;
    public String 作業通報番号_西新宿対応;
    public String 仮番号_西新宿対応;
    /// <summary>
    /// Set from the DB12 columns 作業区分_昼間 and 作業区分_深夜間, which share their names with the DB00
    /// columns but feed these separate fields.
    /// </summary>
    public bool 作業区分_昼_西新宿対応 = false;
    public bool 作業区分_夜_西新宿対応 = false;
    public String 出動指示_年_西新宿対応;
    public String 出動指示_月_西新宿対応;
    public String 出動指示_日_西新宿対応;
    public String 出動指示_時_西新宿対応;
    public String 出動指示_分_西新宿対応;
    public String 完了報告_時_西新宿対応;
    public String 完了報告_分_西新宿対応;
    /// <summary>
    /// Read with Field&lt;int&gt;, which unboxes the stored value directly. The DB12 column must
    /// therefore really be typed Int32, and a DBNull there throws instead of giving 0.
    /// </summary>
    public int 出動形態_西新宿対応 = 0;
    public String 施工会社_西新宿対応;
    public String 現場責任者名_西新宿対応;
    public String 代表取締役名_西新宿対応;
    public String 代表理事名_西新宿対応;
    /// <summary>
    /// Clear gives these three strings the non-empty values "1", "2" and "1" instead of empty text.
    /// </summary>
    public String 普通作業員_西新宿対応;
    public String 交通誘導員_西新宿対応;
    public String ライトバン_西新宿対応;
    /// <summary>
    /// Six bool flags read with Field&lt;bool&gt;; a DBNull in any of these DB12 columns throws
    /// InvalidCastException rather than giving false.
    /// </summary>
    public bool 警報_大雨_注意報_西新宿対応 = false;
    public bool 警報_大雨_警報_西新宿対応 = false;
    public bool 警報_雷_注意報_西新宿対応 = false;
    public bool 警報_雷_警報_西新宿対応 = false;
    public bool 警報_洪水_注意報_西新宿対応 = false;
    public bool 警報_洪水_警報_西新宿対応 = false;
    public String 対応方法手入力_西新宿対応;
    public String 状況_西新宿対応;
    public String 記事_西新宿対応;

    #region - データ読込 -
    /// <summary>
    /// Copies one record from App.ds工事 into this object. Tables DB00 to DB04, DB06 and DB12 are
    /// indexed by row, while DB05 and DB07 to DB11 are always read from row 0 upward by fixed
    /// counts. For example, read(2) takes DB00 row 2 but DB05 rows 0 to 29. Every named table must
    /// exist, since Tables[name] gives null for a missing one and the Rows access after it then
    /// throws. A failure partway leaves the fields assigned before it already changed.
    /// </summary>
    public void read(int row)
    {
        // ToString turns a DBNull cell into an empty string, which int.Parse rejects with
        // FormatException, so this column needs integer text in the row being read.
        this.出張所_code                                     = int.Parse(App.ds工事.Tables["DB00_デフォルト設定"].Rows[row]["出張所_CODE"].ToString());
        this.作業番号_手入力                            = App.ds工事.Tables["DB00_デフォルト設定"].Rows[row]["作業番号"].ToString();
        this.作業通報番号_手入力                              = App.ds工事.Tables["DB00_デフォルト設定"].Rows[row]["作業通報番号"].ToString();
        this.仮番号_手入力          = App.ds工事.Tables["DB00_デフォルト設定"].Rows[row]["仮番号"].ToString();
        // bool.Parse accepts the "True" or "False" text that Boolean.ToString produces; an empty
        // cell fails the same way as with int.Parse.
        this.作業区分_昼間_FLG            = bool.Parse(App.ds工事.Tables["DB00_デフォルト設定"].Rows[row]["作業区分_昼間"].ToString());
        this.作業区分_深夜間_FLG          = bool.Parse(App.ds工事.Tables["DB00_デフォルト設定"].Rows[row]["作業区分_深夜間"].ToString());
        this.依頼者1_手入力                             = App.ds工事.Tables["DB00_デフォルト設定"].Rows[row]["依頼者1"].ToString();
        this.依頼者2_手入力                             = App.ds工事.Tables["DB00_デフォルト設定"].Rows[row]["依頼者2"].ToString();
        this.依頼者連絡先_手入力                                     = App.ds工事.Tables["DB00_デフォルト設定"].Rows[row]["依頼者連絡先"].ToString();
        this.作業場所_手入力                                = App.ds工事.Tables["DB00_デフォルト設定"].Rows[row]["作業場所"].ToString();
        this.住宅図1_手入力                                = App.ds工事.Tables["DB00_デフォルト設定"].Rows[row]["住宅図1"].ToString();
        this.住宅図2_手入力                                = App.ds工事.Tables["DB00_デフォルト設定"].Rows[row]["住宅図2"].ToString();
        this.住宅図3_手入力                                = App.ds工事.Tables["DB00_デフォルト設定"].Rows[row]["住宅図3"].ToString();
        this.会社番号_手入力                              = App.ds工事.Tables["DB00_デフォルト設定"].Rows[row]["会社番号"].ToString();
        this.施工会社_手入力                              = App.ds工事.Tables["DB00_デフォルト設定"].Rows[row]["施工会社"].ToString();
        this.現場責任者名_手入力                                  = App.ds工事.Tables["DB00_デフォルト設定"].Rows[row]["現場責任者名"].ToString();
        this.代表取締役_手入力                                     = App.ds工事.Tables["DB00_デフォルト設定"].Rows[row]["代表取締役"].ToString();
        this.TEL_手入力                             = App.ds工事.Tables["DB00_デフォルト設定"].Rows[row]["TEL"].ToString();
        this.代表理事名_手入力                              = App.ds工事.Tables["DB00_デフォルト設定"].Rows[row]["代表理事名"].ToString();
        this.着手年月日_年_手入力                                  = App.ds工事.Tables["DB00_デフォルト設定"].Rows[row]["着手年月日_年"].ToString();
        this.着手年月日_月_手入力                               = App.ds工事.Tables["DB00_デフォルト設定"].Rows[row]["着手年月日_月"].ToString();
        this.着手年月日_日_手入力                                  = App.ds工事.Tables["DB00_デフォルト設定"].Rows[row]["着手年月日_日"].ToString();
        this.竣工年月日_年_手入力                                = App.ds工事.Tables["DB00_デフォルト設定"].Rows[row]["竣工年月日_年"].ToString();
        this.竣工年月日_月_手入力                                = App.ds工事.Tables["DB00_デフォルト設定"].Rows[row]["竣工年月日_月"].ToString();
        this.竣工年月日_日_手入力                                = App.ds工事.Tables["DB00_デフォルト設定"].Rows[row]["竣工年月日_日"].ToString();

        // DB01 is indexed by the same row as DB00, so the two tables must keep their records in
        // matching row order.
        this.施設名_本管_FLG        = bool.Parse(App.ds工事.Tables["DB01_工事情報_処理状況"].Rows[row]["施設名_本管_FLG"].ToString());
        this.施設名_人孔_FLG        = bool.Parse(App.ds工事.Tables["DB01_工事情報_処理状況"].Rows[row]["施設名_人孔_FLG"].ToString());
        this.施設名_桝_FLG          = bool.Parse(App.ds工事.Tables["DB01_工事情報_処理状況"].Rows[row]["施設名_桝_FLG"].ToString());
        this.施設名_取付管_FLG      = bool.Parse(App.ds工事.Tables["DB01_工事情報_処理状況"].Rows[row]["施設名_取付管_FLG"].ToString());
        this.施設名_その他_FLG      = bool.Parse(App.ds工事.Tables["DB01_工事情報_処理状況"].Rows[row]["施設名_その他_FLG"].ToString());
        this.施設名その他名称_手入力                        = App.ds工事.Tables["DB01_工事情報_処理状況"].Rows[row]["施設名その他名称"].ToString();
        this.対応方法_内径_手入力                        = App.ds工事.Tables["DB01_工事情報_処理状況"].Rows[row]["対応方法_内径"].ToString();
        this.対応方法_延長_手入力                        = App.ds工事.Tables["DB01_工事情報_処理状況"].Rows[row]["対応方法_延長"].ToString();
        this.対応方法_スパン_手入力                        = App.ds工事.Tables["DB01_工事情報_処理状況"].Rows[row]["対応方法_スパン"].ToString();
        this.対応方法_口径_手入力                        = App.ds工事.Tables["DB01_工事情報_処理状況"].Rows[row]["対応方法_口径"].ToString();
        this.対応方法_か所_手入力                        = App.ds工事.Tables["DB01_工事情報_処理状況"].Rows[row]["対応方法_か所"].ToString();
        this.対応方法_記事_手入力                        = App.ds工事.Tables["DB01_工事情報_処理状況"].Rows[row]["対応方法_記事"].ToString();

        this.結果_完了_FLG          = bool.Parse(App.ds工事.Tables["DB01_工事情報_処理状況"].Rows[row]["結果_完了_FLG"].ToString());
        this.結果_処理不能_FLG        = bool.Parse(App.ds工事.Tables["DB01_工事情報_処理状況"].Rows[row]["結果_処理不能_FLG"].ToString());
        this.結果_調査必要_FLG        = bool.Parse(App.ds工事.Tables["DB01_工事情報_処理状況"].Rows[row]["結果_調査必要_FLG"].ToString());

        // This one text column sits between the parsed flags of DB01, so it is only assigned if
        // every result flag parsed.
        this.状況内容_手入力 = App.ds工事.Tables["DB01_工事情報_処理状況"].Rows[row]["状況内容"].ToString();

        // DB02 holds flags and text in one row. The flags use bool.Parse and the text uses
        // ToString, so only the flag columns can make this block throw.
        this.本管洗浄_FLG = bool.Parse(App.ds工事.Tables["DB02_工事情報_処理内容"].Rows[row]["本管洗浄_FLG"].ToString());
        this.人孔洗浄_FLG = bool.Parse(App.ds工事.Tables["DB02_工事情報_処理内容"].Rows[row]["人孔洗浄_FLG"].ToString());
        this.取付管ツマリ_FLG = bool.Parse(App.ds工事.Tables["DB02_工事情報_処理内容"].Rows[row]["取付管ツマリ_FLG"].ToString());
        this.取付管洗浄_FLG = bool.Parse(App.ds工事.Tables["DB02_工事情報_処理内容"].Rows[row]["取付管洗浄_FLG"].ToString());
        this.蓋ガタツキ補修_FLG = bool.Parse(App.ds工事.Tables["DB02_工事情報_処理内容"].Rows[row]["蓋ガタツキ補修_FLG"].ToString());
        this.人孔蓋取替_FLG = bool.Parse(App.ds工事.Tables["DB02_工事情報_処理内容"].Rows[row]["人孔蓋取替_FLG"].ToString());
        this.桝蓋取替_FLG = bool.Parse(App.ds工事.Tables["DB02_工事情報_処理内容"].Rows[row]["桝蓋取替_FLG"].ToString());
        this.道路陥没仮埋め_FLG = bool.Parse(App.ds工事.Tables["DB02_工事情報_処理内容"].Rows[row]["道路陥没仮埋め_FLG"].ToString());
        this.現場保安措置_FLG = bool.Parse(App.ds工事.Tables["DB02_工事情報_処理内容"].Rows[row]["現場保安措置_FLG"].ToString());
        this.臭気_FLG = bool.Parse(App.ds工事.Tables["DB02_工事情報_処理内容"].Rows[row]["臭気_FLG"].ToString());
        this.消毒防虫駆除_FLG = bool.Parse(App.ds工事.Tables["DB02_工事情報_処理内容"].Rows[row]["消毒防虫駆除_FLG"].ToString());
        this.特別施設_FLG = bool.Parse(App.ds工事.Tables["DB02_工事情報_処理内容"].Rows[row]["特別施設_FLG"].ToString());
        // The 特別施設名称 text is read next to 特別施設_FLG but is kept whether or not the flag is set.
        this.特別施設名称_手入力 = App.ds工事.Tables["DB02_工事情報_処理内容"].Rows[row]["特別施設名称"].ToString();
        this.現場確認機械_FLG = bool.Parse(App.ds工事.Tables["DB02_工事情報_処理内容"].Rows[row]["現場確認機械_FLG"].ToString());
        this.現場確認車上_FLG = bool.Parse(App.ds工事.Tables["DB02_工事情報_処理内容"].Rows[row]["現場確認車上_FLG"].ToString());
        this.現場確認分水_FLG = bool.Parse(App.ds工事.Tables["DB02_工事情報_処理内容"].Rows[row]["現場確認分水_FLG"].ToString());
        this.現場確認吐水_FLG = bool.Parse(App.ds工事.Tables["DB02_工事情報_処理内容"].Rows[row]["現場確認吐水_FLG"].ToString());
        this.現場確認集中豪雨_FLG = bool.Parse(App.ds工事.Tables["DB02_工事情報_処理内容"].Rows[row]["現場確認集中豪雨_FLG"].ToString());
        this.その他_FLG = bool.Parse(App.ds工事.Tables["DB02_工事情報_処理内容"].Rows[row]["その他_FLG"].ToString());
        this.その他名称_手入力 = App.ds工事.Tables["DB02_工事情報_処理内容"].Rows[row]["その他"].ToString();
        this.カメラ実施_手入力 = App.ds工事.Tables["DB02_工事情報_処理内容"].Rows[row]["カメラ実施"].ToString();
        this.土砂等_手入力 = App.ds工事.Tables["DB02_工事情報_処理内容"].Rows[row]["土砂等"].ToString();
        this.種類_土砂_FLG = bool.Parse(App.ds工事.Tables["DB02_工事情報_処理内容"].Rows[row]["種類_土砂_FLG"].ToString());
        this.種類_ラード等_FLG = bool.Parse(App.ds工事.Tables["DB02_工事情報_処理内容"].Rows[row]["種類_ラード等_FLG"].ToString());
        this.種類_モルタル等_FLG = bool.Parse(App.ds工事.Tables["DB02_工事情報_処理内容"].Rows[row]["種類_モルタル等_FLG"].ToString());

        // The two codes are read before the DB03 time strings; both need integer text, and a
        // failure here leaves every later field unchanged.
        this.出動タイプ_code = int.Parse(App.ds工事.Tables["DB03_出勤情報待機班"].Rows[row]["出動タイプ_CODE"].ToString());
        this.出動車両_code = int.Parse(App.ds工事.Tables["DB03_出勤情報待機班"].Rows[row]["出動車両_CODE"].ToString());
        // DB03 column names carry no 待機班 prefix; the prefix exists only on the field side.
        this.待機班_出動指示_年_手入力               = App.ds工事.Tables["DB03_出勤情報待機班"].Rows[row]["出動指示_年"].ToString();
        this.待機班_出動指示_月_手入力              = App.ds工事.Tables["DB03_出勤情報待機班"].Rows[row]["出動指示_月"].ToString();
        this.待機班_出動指示_日_手入力               = App.ds工事.Tables["DB03_出勤情報待機班"].Rows[row]["出動指示_日"].ToString();
        this.待機班_出動指示_時_手入力               = App.ds工事.Tables["DB03_出勤情報待機班"].Rows[row]["出動指示_時"].ToString();
        this.待機班_出動指示_分_手入力               = App.ds工事.Tables["DB03_出勤情報待機班"].Rows[row]["出動指示_分"].ToString();
        this.待機班_出動報告時間_時_手入力          = App.ds工事.Tables["DB03_出勤情報待機班"].Rows[row]["出動報告時間_時"].ToString();
        this.待機班_出動報告時間_分_手入力           = App.ds工事.Tables["DB03_出勤情報待機班"].Rows[row]["出動報告時間_分"].ToString();
        this.待機班_現場到着時間_時_手入力          = App.ds工事.Tables["DB03_出勤情報待機班"].Rows[row]["現場到着時間_時"].ToString();
        this.待機班_現場到着時間_分_手入力           = App.ds工事.Tables["DB03_出勤情報待機班"].Rows[row]["現場到着時間_分"].ToString();
        this.待機班_完了報告時間_時_手入力          = App.ds工事.Tables["DB03_出勤情報待機班"].Rows[row]["完了報告時間_時"].ToString();
        this.待機班_完了報告時間_分_手入力           = App.ds工事.Tables["DB03_出勤情報待機班"].Rows[row]["完了報告時間_分"].ToString();
        this.待機班_移動時間_時間_手入力               = App.ds工事.Tables["DB03_出勤情報待機班"].Rows[row]["移動時間_時間"].ToString();
        this.待機班_移動時間_分_手入力                = App.ds工事.Tables["DB03_出勤情報待機班"].Rows[row]["移動時間_分"].ToString();
        this.待機班_控除時間_時間_手入力               = App.ds工事.Tables["DB03_出勤情報待機班"].Rows[row]["控除時間_時間"].ToString();
        this.待機班_控除時間_分_手入力                = App.ds工事.Tables["DB03_出勤情報待機班"].Rows[row]["控除時間_分"].ToString();
        this.待機班_超勤控除時間_時間_手入力       = App.ds工事.Tables["DB03_出勤情報待機班"].Rows[row]["超勤控除時間_時間"].ToString();
        this.待機班_超勤控除時間_分_手入力        = App.ds工事.Tables["DB03_出勤情報待機班"].Rows[row]["超勤控除時間_分"].ToString();
        // 人員 is copied as text; no count is parsed from it here.
        this.待機班_人員_手入力                                    = App.ds工事.Tables["DB03_出勤情報待機班"].Rows[row]["人員"].ToString();

        this.汚水ます状況調査工_昼_手入力 = App.ds工事.Tables["DB03_出勤情報待機班"].Rows[row]["汚水ます状況調査工_昼"].ToString();
        this.汚水ます状況調査工_夜_手入力   = App.ds工事.Tables["DB03_出勤情報待機班"].Rows[row]["汚水ます状況調査工_夜"].ToString();
        this.取付管洗浄工_昼_手入力 = App.ds工事.Tables["DB03_出勤情報待機班"].Rows[row]["取付管洗浄工_昼"].ToString();
        this.取付管洗浄工_夜_手入力 = App.ds工事.Tables["DB03_出勤情報待機班"].Rows[row]["取付管洗浄工_夜"].ToString();

        // These lines use the same column names as the DB03 block but read DB04. Copying a line
        // between the two blocks needs both the table name and the field prefix changed.
        this.待機班外_出動指示_年_手入力        = App.ds工事.Tables["DB04_出勤情報待機班外"].Rows[row]["出動指示_年"].ToString();
        this.待機班外_出動指示_月_手入力       = App.ds工事.Tables["DB04_出勤情報待機班外"].Rows[row]["出動指示_月"].ToString();
        this.待機班外_出動指示_日_手入力        = App.ds工事.Tables["DB04_出勤情報待機班外"].Rows[row]["出動指示_日"].ToString();
        this.待機班外_出動指示_時_手入力        = App.ds工事.Tables["DB04_出勤情報待機班外"].Rows[row]["出動指示_時"].ToString();
        this.待機班外_出動指示_分_手入力        = App.ds工事.Tables["DB04_出勤情報待機班外"].Rows[row]["出動指示_分"].ToString();
        this.待機班外_出動報告時間_時_手入力   = App.ds工事.Tables["DB04_出勤情報待機班外"].Rows[row]["出動報告時間_時"].ToString();
        this.待機班外_出動報告時間_分_手入力    = App.ds工事.Tables["DB04_出勤情報待機班外"].Rows[row]["出動報告時間_分"].ToString();
        this.待機班外_現場到着時間_時_手入力   = App.ds工事.Tables["DB04_出勤情報待機班外"].Rows[row]["現場到着時間_時"].ToString();
        this.待機班外_現場到着時間_分_手入力    = App.ds工事.Tables["DB04_出勤情報待機班外"].Rows[row]["現場到着時間_分"].ToString();
        this.待機班外_完了報告時間_時_手入力   = App.ds工事.Tables["DB04_出勤情報待機班外"].Rows[row]["完了報告時間_時"].ToString();
        this.待機班外_完了報告時間_分_手入力    = App.ds工事.Tables["DB04_出勤情報待機班外"].Rows[row]["完了報告時間_分"].ToString();
        this.待機班外_移動時間_時間_手入力        = App.ds工事.Tables["DB04_出勤情報待機班外"].Rows[row]["移動時間_時間"].ToString();
        this.待機班外_移動時間_分_手入力         = App.ds工事.Tables["DB04_出勤情報待機班外"].Rows[row]["移動時間_分"].ToString();
        this.待機班外_控除時間_時間_手入力        = App.ds工事.Tables["DB04_出勤情報待機班外"].Rows[row]["控除時間_時間"].ToString();
        this.待機班外_控除時間_分_手入力         = App.ds工事.Tables["DB04_出勤情報待機班外"].Rows[row]["控除時間_分"].ToString();
        this.待機班外_超勤控除時間_時間_手入力 = App.ds工事.Tables["DB04_出勤情報待機班外"].Rows[row]["超勤控除時間_時間"].ToString();
        this.待機班外_超勤控除時間_分_手入力  = App.ds工事.Tables["DB04_出勤情報待機班外"].Rows[row]["超勤控除時間_分"].ToString();
        this.待機班外_人員_手入力                              = App.ds工事.Tables["DB04_出勤情報待機班外"].Rows[row]["人員"].ToString();

        // DB04 at the same row also supplies the 迅速 and 緊急 counts.
        this.迅速_本管確認_昼_手入力 = App.ds工事.Tables["DB04_出勤情報待機班外"].Rows[row]["迅速_本管確認_昼"].ToString();
        this.迅速_本管確認_夜_手入力 = App.ds工事.Tables["DB04_出勤情報待機班外"].Rows[row]["迅速_本管確認_夜"].ToString();
        this.迅速_取付管確認_昼_手入力 = App.ds工事.Tables["DB04_出勤情報待機班外"].Rows[row]["迅速_取付管確認_昼"].ToString();
        this.迅速_取付管確認_夜_手入力 = App.ds工事.Tables["DB04_出勤情報待機班外"].Rows[row]["迅速_取付管確認_夜"].ToString();
        this.緊急_本管確認_昼_手入力 = App.ds工事.Tables["DB04_出勤情報待機班外"].Rows[row]["緊急_本管確認_昼"].ToString();
        this.緊急_本管確認_夜_手入力 = App.ds工事.Tables["DB04_出勤情報待機班外"].Rows[row]["緊急_本管確認_夜"].ToString();
        this.緊急_取付管確認_昼_手入力 = App.ds工事.Tables["DB04_出勤情報待機班外"].Rows[row]["緊急_取付管確認_昼"].ToString();
        this.緊急_取付管確認_夜_手入力 = App.ds工事.Tables["DB04_出勤情報待機班外"].Rows[row]["緊急_取付管確認_夜"].ToString();

        // DB06 at the given row supplies every quantity, headcount, 記事 and 材料費 value, all kept as
        // text.
        this.交通誘導員B_昼数量_手入力 = App.ds工事.Tables["DB06_交通管理工仮設工材料費"].Rows[row]["交通誘導員B_昼数量"].ToString();
        this.交通誘導員B_昼人数_手入力 = App.ds工事.Tables["DB06_交通管理工仮設工材料費"].Rows[row]["交通誘導員B_昼人数"].ToString();
        this.交通誘導員B_深夜数量_手入力 = App.ds工事.Tables["DB06_交通管理工仮設工材料費"].Rows[row]["交通誘導員B_深夜数量"].ToString();
        this.交通誘導員B_深夜人数_手入力 = App.ds工事.Tables["DB06_交通管理工仮設工材料費"].Rows[row]["交通誘導員B_深夜人数"].ToString();
        this.交通誘導員A_昼数量_手入力 = App.ds工事.Tables["DB06_交通管理工仮設工材料費"].Rows[row]["交通誘導員A_昼数量"].ToString();
        this.交通誘導員A_昼人数_手入力 = App.ds工事.Tables["DB06_交通管理工仮設工材料費"].Rows[row]["交通誘導員A_昼人数"].ToString();
        this.交通誘導員A_深夜数量_手入力 = App.ds工事.Tables["DB06_交通管理工仮設工材料費"].Rows[row]["交通誘導員A_深夜数量"].ToString();
        this.交通誘導員A_深夜人数_手入力 = App.ds工事.Tables["DB06_交通管理工仮設工材料費"].Rows[row]["交通誘導員A_深夜人数"].ToString();
        this.土のう設置工_昼数量_手入力 = App.ds工事.Tables["DB06_交通管理工仮設工材料費"].Rows[row]["土のう設置工_昼数量"].ToString();
        this.土のう設置工_深夜数量_手入力 = App.ds工事.Tables["DB06_交通管理工仮設工材料費"].Rows[row]["土のう設置工_深夜数量"].ToString();
        this.仮締切排水工_昼数量_手入力 = App.ds工事.Tables["DB06_交通管理工仮設工材料費"].Rows[row]["仮締切排水工_昼数量"].ToString();
        this.仮締切排水工_深夜数量_手入力 = App.ds工事.Tables["DB06_交通管理工仮設工材料費"].Rows[row]["仮締切排水工_深夜数量"].ToString();
        this.換気設備工_昼数量_手入力 = App.ds工事.Tables["DB06_交通管理工仮設工材料費"].Rows[row]["換気設備工_昼数量"].ToString();
        this.換気設備工_深夜数量_手入力 = App.ds工事.Tables["DB06_交通管理工仮設工材料費"].Rows[row]["換気設備工_深夜数量"].ToString();
        this.保安要員使用人数_手入力 = App.ds工事.Tables["DB06_交通管理工仮設工材料費"].Rows[row]["保安要員使用人数"].ToString();

        this.記事_手入力 = App.ds工事.Tables["DB06_交通管理工仮設工材料費"].Rows[row]["記事"].ToString();
        // Each 材料費 key here must match the DB06 column name character for character, including the
        // half-width katakana.
        this.材料費_汚水桝ｺﾝｸﾘ蓋幅30_手入力 = App.ds工事.Tables["DB06_交通管理工仮設工材料費"].Rows[row]["材料費_汚水桝ｺﾝｸﾘ蓋幅30"].ToString();
        this.材料費_汚水桝ｺﾝｸﾘ蓋幅35_手入力 = App.ds工事.Tables["DB06_交通管理工仮設工材料費"].Rows[row]["材料費_汚水桝ｺﾝｸﾘ蓋幅35"].ToString();
        this.材料費_汚水桝ｺﾝｸﾘ蓋内径50_手入力 = App.ds工事.Tables["DB06_交通管理工仮設工材料費"].Rows[row]["材料費_汚水桝ｺﾝｸﾘ蓋内径50"].ToString();
        this.材料費_汚水桝鉄蓋内径50_手入力 = App.ds工事.Tables["DB06_交通管理工仮設工材料費"].Rows[row]["材料費_汚水桝鉄蓋内径50"].ToString();
        this.材料費_人孔ｺﾝｸﾘ蓋内径60_手入力 = App.ds工事.Tables["DB06_交通管理工仮設工材料費"].Rows[row]["材料費_人孔ｺﾝｸﾘ蓋内径60"].ToString();
        this.材料費_クラッシャランC40_手入力 = App.ds工事.Tables["DB06_交通管理工仮設工材料費"].Rows[row]["材料費_クラッシャランC40"].ToString();
        this.材料費_クラッシャランRC40_手入力 = App.ds工事.Tables["DB06_交通管理工仮設工材料費"].Rows[row]["材料費_クラッシャランRC40"].ToString();
        this.材料費_しゃ断層用砂_手入力 = App.ds工事.Tables["DB06_交通管理工仮設工材料費"].Rows[row]["材料費_しゃ断層用砂"].ToString();
        this.材料費_スミチオン乳剤_手入力 = App.ds工事.Tables["DB06_交通管理工仮設工材料費"].Rows[row]["材料費_スミチオン乳剤"].ToString();
        this.材料費_クレゾール_手入力 = App.ds工事.Tables["DB06_交通管理工仮設工材料費"].Rows[row]["材料費_クレゾール"].ToString();
        this.材料費_土のう袋_手入力 = App.ds工事.Tables["DB06_交通管理工仮設工材料費"].Rows[row]["材料費_土のう袋"].ToString();
        this.材料費_常温合材_手入力 = App.ds工事.Tables["DB06_交通管理工仮設工材料費"].Rows[row]["材料費_常温合材"].ToString();
        this.材料費_苦情事故等の報告_手入力 = App.ds工事.Tables["DB06_交通管理工仮設工材料費"].Rows[row]["材料費_苦情事故等の報告"].ToString();

        // listAdd runs on every read before any indexing, and it must leave ts.C待機班外出動車両list with
        // at least 30 entries, since the loop indexes 0 to 29.
        ts.C待機班外出動車両listAdd();

        // The DB05 rows are read from index 0 regardless of row, so DB05 must have at least 30
        // rows or Rows[c] throws.
        for (int c = 0; c < 30; c++)
        {
            // Each DB05 row gives two strings, from the columns 単価計算用 and 処理票印刷用.
            ts.C待機班外出動車両list[c].単価計算用_手入力 = App.ds工事.Tables["DB05_待機班外出動車両"].Rows[c]["単価計算用"].ToString();
            ts.C待機班外出動車両list[c].処理票印刷用_手入力 = App.ds工事.Tables["DB05_待機班外出動車両"].Rows[c]["処理票印刷用"].ToString();
        }

        // All five k lists are prepared before the shared loop so that every index 0 to 99 exists
        // in each of them.
        this.k1.C工事内容_1班listAdd();
        this.k2.C工事内容_2班listAdd();
        this.k3.C工事内容_3班listAdd();
        this.k4.C工事内容_4班listAdd();
        this.k5.C工事内容_5班listAdd();

        // One pass over c from 0 to 99 fills entry c in all five lists. Each of the five DB07
        // tables therefore needs at least 100 rows, and the loop performs 100 × 5 × 6 = 3000
        // assignments.
        for (int c = 0; c < 100; c++)
        {
            // 待機状況_CODE is the only parsed column in DB07; a blank cell in any of the 500 rows
            // read throws FormatException.
            this.k1.C工事内容_1班list[c].待機状況_code = int.Parse(App.ds工事.Tables["DB07_A_工事内容_1班"].Rows[c]["待機状況_CODE"].ToString());
            this.k2.C工事内容_2班list[c].待機状況_code = int.Parse(App.ds工事.Tables["DB07_B_工事内容_2班"].Rows[c]["待機状況_CODE"].ToString());
            this.k3.C工事内容_3班list[c].待機状況_code = int.Parse(App.ds工事.Tables["DB07_C_工事内容_3班"].Rows[c]["待機状況_CODE"].ToString());
            this.k4.C工事内容_4班list[c].待機状況_code = int.Parse(App.ds工事.Tables["DB07_D_工事内容_4班"].Rows[c]["待機状況_CODE"].ToString());
            this.k5.C工事内容_5班list[c].待機状況_code = int.Parse(App.ds工事.Tables["DB07_E_工事内容_5班"].Rows[c]["待機状況_CODE"].ToString());

            // 開始時刻 and 終了時刻 are kept as text, so no order between start and end is enforced here.
            this.k1.C工事内容_1班list[c].開始時刻_手入力 = App.ds工事.Tables["DB07_A_工事内容_1班"].Rows[c]["開始時刻"].ToString();
            this.k2.C工事内容_2班list[c].開始時刻_手入力 = App.ds工事.Tables["DB07_B_工事内容_2班"].Rows[c]["開始時刻"].ToString();
            this.k3.C工事内容_3班list[c].開始時刻_手入力 = App.ds工事.Tables["DB07_C_工事内容_3班"].Rows[c]["開始時刻"].ToString();
            this.k4.C工事内容_4班list[c].開始時刻_手入力 = App.ds工事.Tables["DB07_D_工事内容_4班"].Rows[c]["開始時刻"].ToString();
            this.k5.C工事内容_5班list[c].開始時刻_手入力 = App.ds工事.Tables["DB07_E_工事内容_5班"].Rows[c]["開始時刻"].ToString();

            this.k1.C工事内容_1班list[c].終了時刻_手入力 = App.ds工事.Tables["DB07_A_工事内容_1班"].Rows[c]["終了時刻"].ToString();
            this.k2.C工事内容_2班list[c].終了時刻_手入力 = App.ds工事.Tables["DB07_B_工事内容_2班"].Rows[c]["終了時刻"].ToString();
            this.k3.C工事内容_3班list[c].終了時刻_手入力 = App.ds工事.Tables["DB07_C_工事内容_3班"].Rows[c]["終了時刻"].ToString();
            this.k4.C工事内容_4班list[c].終了時刻_手入力 = App.ds工事.Tables["DB07_D_工事内容_4班"].Rows[c]["終了時刻"].ToString();
            this.k5.C工事内容_5班list[c].終了時刻_手入力 = App.ds工事.Tables["DB07_E_工事内容_5班"].Rows[c]["終了時刻"].ToString();

            // 待機場所, 備考1 and 備考2 are copied as text from the same DB07 row c.
            this.k1.C工事内容_1班list[c].待機場所_手入力 = App.ds工事.Tables["DB07_A_工事内容_1班"].Rows[c]["待機場所"].ToString();
            this.k2.C工事内容_2班list[c].待機場所_手入力 = App.ds工事.Tables["DB07_B_工事内容_2班"].Rows[c]["待機場所"].ToString();
            this.k3.C工事内容_3班list[c].待機場所_手入力 = App.ds工事.Tables["DB07_C_工事内容_3班"].Rows[c]["待機場所"].ToString();
            this.k4.C工事内容_4班list[c].待機場所_手入力 = App.ds工事.Tables["DB07_D_工事内容_4班"].Rows[c]["待機場所"].ToString();
            this.k5.C工事内容_5班list[c].待機場所_手入力 = App.ds工事.Tables["DB07_E_工事内容_5班"].Rows[c]["待機場所"].ToString();

            this.k1.C工事内容_1班list[c].備考1_手入力 = App.ds工事.Tables["DB07_A_工事内容_1班"].Rows[c]["備考1"].ToString();
            this.k2.C工事内容_2班list[c].備考1_手入力 = App.ds工事.Tables["DB07_B_工事内容_2班"].Rows[c]["備考1"].ToString();
            this.k3.C工事内容_3班list[c].備考1_手入力 = App.ds工事.Tables["DB07_C_工事内容_3班"].Rows[c]["備考1"].ToString();
            this.k4.C工事内容_4班list[c].備考1_手入力 = App.ds工事.Tables["DB07_D_工事内容_4班"].Rows[c]["備考1"].ToString();
            this.k5.C工事内容_5班list[c].備考1_手入力 = App.ds工事.Tables["DB07_E_工事内容_5班"].Rows[c]["備考1"].ToString();

            this.k1.C工事内容_1班list[c].備考2_手入力 = App.ds工事.Tables["DB07_A_工事内容_1班"].Rows[c]["備考2"].ToString();
            this.k2.C工事内容_2班list[c].備考2_手入力 = App.ds工事.Tables["DB07_B_工事内容_2班"].Rows[c]["備考2"].ToString();
            this.k3.C工事内容_3班list[c].備考2_手入力 = App.ds工事.Tables["DB07_C_工事内容_3班"].Rows[c]["備考2"].ToString();
            this.k4.C工事内容_4班list[c].備考2_手入力 = App.ds工事.Tables["DB07_D_工事内容_4班"].Rows[c]["備考2"].ToString();
            this.k5.C工事内容_5班list[c].備考2_手入力 = App.ds工事.Tables["DB07_E_工事内容_5班"].Rows[c]["備考2"].ToString();
        }

        // Each jt list is prepared before the loop indexes 0 to 29.
        this.jt1.C時間管理_待機車両_1班listAdd();
        this.jt2.C時間管理_待機車両_2班listAdd();
        this.jt3.C時間管理_待機車両_3班listAdd();
        this.jt4.C時間管理_待機車両_4班listAdd();
        this.jt5.C時間管理_待機車両_5班listAdd();

        // Rows 0 to 29 of each DB08 table are read, so each needs at least 30 rows. 台数 stays a
        // string, so a value that is not a number is not rejected here.
        for (int c = 0; c < 30; c++)
        {
            this.jt1.C時間管理_待機車両_1班list[c].台数 = App.ds工事.Tables["DB08_A_時間管理_待機車両_1班"].Rows[c]["台数"].ToString();
            this.jt2.C時間管理_待機車両_2班list[c].台数 = App.ds工事.Tables["DB08_B_時間管理_待機車両_2班"].Rows[c]["台数"].ToString();
            this.jt3.C時間管理_待機車両_3班list[c].台数 = App.ds工事.Tables["DB08_C_時間管理_待機車両_3班"].Rows[c]["台数"].ToString();
            this.jt4.C時間管理_待機車両_4班list[c].台数 = App.ds工事.Tables["DB08_D_時間管理_待機車両_4班"].Rows[c]["台数"].ToString();
            this.jt5.C時間管理_待機車両_5班list[c].台数 = App.ds工事.Tables["DB08_E_時間管理_待機車両_5班"].Rows[c]["台数"].ToString();
        }

        // th receives exactly 11 entries; the same count is used in Clear and Clearデフォルトデータ参照.
        this.th.C自由入力待機班listAdd();

        for (int c = 0; c < 11; c++)
        {
            // The DB09 columns are named 昼計算値, 昼精算値, 夜計算値 and 夜精算値, while the fields use 昼間 and
            // 深夜間. Renaming either side means editing these lines by hand.
            this.th.C自由入力待機班list[c].昼間計算値_手入力 = App.ds工事.Tables["DB09_自由入力_待機班"].Rows[c]["昼計算値"].ToString();
            this.th.C自由入力待機班list[c].昼間精算値_手入力 = App.ds工事.Tables["DB09_自由入力_待機班"].Rows[c]["昼精算値"].ToString();
            this.th.C自由入力待機班list[c].深夜間計算値_手入力 = App.ds工事.Tables["DB09_自由入力_待機班"].Rows[c]["夜計算値"].ToString();
            this.th.C自由入力待機班list[c].深夜間精算値_手入力 = App.ds工事.Tables["DB09_自由入力_待機班"].Rows[c]["夜精算値"].ToString();
        }

        // DB10 is read from rows 0 to 27 with the same column names as DB09, so it needs at least
        // 28 rows.
        this.tgs.C自由入力待機班外出動listAdd();

        for (int c = 0; c < 28; c++)
        {
            this.tgs.C自由入力待機班外出動list[c].昼間計算値_手入力 = App.ds工事.Tables["DB10_自由入力_待機班外出動"].Rows[c]["昼計算値"].ToString();
            this.tgs.C自由入力待機班外出動list[c].昼間精算値_手入力 = App.ds工事.Tables["DB10_自由入力_待機班外出動"].Rows[c]["昼精算値"].ToString();
            this.tgs.C自由入力待機班外出動list[c].深夜間計算値_手入力 = App.ds工事.Tables["DB10_自由入力_待機班外出動"].Rows[c]["夜計算値"].ToString();
            this.tgs.C自由入力待機班外出動list[c].深夜間精算値_手入力 = App.ds工事.Tables["DB10_自由入力_待機班外出動"].Rows[c]["夜精算値"].ToString();
        }

        // DB11 also needs at least 28 rows, read from index 0.
        this.tgt.C自由入力待機班外待機listAdd();

        for (int c = 0; c < 28; c++)
        {
            // Only 昼精算値 and 夜精算値 exist for tgt entries; no 計算値 is assigned to them here.
            this.tgt.C自由入力待機班外待機list[c].昼間精算値_手入力 = App.ds工事.Tables["DB11_自由入力_待機班外待機"].Rows[c]["昼精算値"].ToString();
            this.tgt.C自由入力待機班外待機list[c].深夜間精算値_手入力 = App.ds工事.Tables["DB11_自由入力_待機班外待機"].Rows[c]["夜精算値"].ToString();
        }

        // The guard checks only that DB12 has any rows, so row must still be a valid index; with
        // one DB12 row, read(1) throws. When DB12 is empty, the 西新宿対応 fields keep their previous
        // values rather than being reset.
        if (App.ds工事.Tables["DB12_西新宿対応"].Rows.Count > 0)
        {
            // Field<String> returns null for DBNull instead of the empty string that ToString
            // gives elsewhere, so these string fields can end up null.
            this.作業番号_西新宿対応                      = App.ds工事.Tables["DB12_西新宿対応"].Rows[row].Field<String>("作業番号");
            this.作業通報番号_西新宿対応                      = App.ds工事.Tables["DB12_西新宿対応"].Rows[row].Field<String>("作業通報番号");
            this.仮番号_西新宿対応                            = App.ds工事.Tables["DB12_西新宿対応"].Rows[row].Field<String>("仮番号");
            this.作業区分_昼_西新宿対応                        = App.ds工事.Tables["DB12_西新宿対応"].Rows[row].Field<bool>("作業区分_昼間");
            this.作業区分_夜_西新宿対応                        = App.ds工事.Tables["DB12_西新宿対応"].Rows[row].Field<bool>("作業区分_深夜間");
            this.出動指示_年_西新宿対応                    = App.ds工事.Tables["DB12_西新宿対応"].Rows[row].Field<String>("出動指示_年");
            this.出動指示_月_西新宿対応                    = App.ds工事.Tables["DB12_西新宿対応"].Rows[row].Field<String>("出動指示_月");
            this.出動指示_日_西新宿対応                    = App.ds工事.Tables["DB12_西新宿対応"].Rows[row].Field<String>("出動指示_日");
            this.出動指示_時_西新宿対応                    = App.ds工事.Tables["DB12_西新宿対応"].Rows[row].Field<String>("出動指示_時");
            this.出動指示_分_西新宿対応                    = App.ds工事.Tables["DB12_西新宿対応"].Rows[row].Field<String>("出動指示_分");
            this.完了報告_時_西新宿対応                   = App.ds工事.Tables["DB12_西新宿対応"].Rows[row].Field<String>("完了報告_時");
            this.完了報告_分_西新宿対応                   = App.ds工事.Tables["DB12_西新宿対応"].Rows[row].Field<String>("完了報告_分");
            // Field<int> needs the column's stored type to be Int32 exactly; a value stored as
            // another numeric type throws InvalidCastException.
            this.出動形態_西新宿対応                          = App.ds工事.Tables["DB12_西新宿対応"].Rows[row].Field<int>("出動形態");
            this.施工会社_西新宿対応                          = App.ds工事.Tables["DB12_西新宿対応"].Rows[row].Field<String>("施工会社");
            this.現場責任者名_西新宿対応                          = App.ds工事.Tables["DB12_西新宿対応"].Rows[row].Field<String>("現場責任者名");
            // The DB12 column is 代表取締役名, not the 代表取締役 of DB00.
            this.代表取締役名_西新宿対応                          = App.ds工事.Tables["DB12_西新宿対応"].Rows[row].Field<String>("代表取締役名");
            this.代表理事名_西新宿対応                          = App.ds工事.Tables["DB12_西新宿対応"].Rows[row].Field<String>("代表理事名");
            this.普通作業員_西新宿対応                                  = App.ds工事.Tables["DB12_西新宿対応"].Rows[row].Field<String>("普通作業員");
            this.交通誘導員_西新宿対応                                  = App.ds工事.Tables["DB12_西新宿対応"].Rows[row].Field<String>("交通誘導員");
            this.ライトバン_西新宿対応                                  = App.ds工事.Tables["DB12_西新宿対応"].Rows[row].Field<String>("ライトバン");
            this.警報_大雨_注意報_西新宿対応                              = App.ds工事.Tables["DB12_西新宿対応"].Rows[row].Field<bool>("警報_大雨_注意報");
            this.警報_大雨_警報_西新宿対応                              = App.ds工事.Tables["DB12_西新宿対応"].Rows[row].Field<bool>("警報_大雨_警報");
            this.警報_雷_注意報_西新宿対応                              = App.ds工事.Tables["DB12_西新宿対応"].Rows[row].Field<bool>("警報_雷_注意報");
            this.警報_雷_警報_西新宿対応                              = App.ds工事.Tables["DB12_西新宿対応"].Rows[row].Field<bool>("警報_雷_警報");
            this.警報_洪水_注意報_西新宿対応                              = App.ds工事.Tables["DB12_西新宿対応"].Rows[row].Field<bool>("警報_洪水_注意報");
            this.警報_洪水_警報_西新宿対応                              = App.ds工事.Tables["DB12_西新宿対応"].Rows[row].Field<bool>("警報_洪水_警報");
            this.対応方法手入力_西新宿対応                  = App.ds工事.Tables["DB12_西新宿対応"].Rows[row].Field<String>("対応方法手入力");
            this.状況_西新宿対応                              = App.ds工事.Tables["DB12_西新宿対応"].Rows[row].Field<String>("状況");
            this.記事_西新宿対応                              = App.ds工事.Tables["DB12_西新宿対応"].Rows[row].Field<String>("記事");
            // The column is spelled 西新宿対応FLG, without the underscore in the field name, and it is
            // assigned last, after all the other data of the group.
            this.西新宿対応_FLG                               = App.ds工事.Tables["DB12_西新宿対応"].Rows[row].Field<bool>("西新宿対応FLG");
        }
    }
    #endregion

    #region - 依頼者読込 -
    /// <summary>
    /// Fills ir with rows 0 to 19 of DBF1_依頼者. The body reads fixed rows and does not use row, so
    /// the table must have at least 20 rows.
    /// </summary>
    public void read_ir(int row)
    {
        // Prepares the list so that indexes 0 to 19 exist before the loop writes into them.
        this.ir.C依頼者listAdd();

        for (int c = 0; c < 20; c++)
        {
            // Each entry gets the same three values that the single 依頼者 fields take from DB00,
            // copied here as text from DBF1_依頼者.
            this.ir.C依頼者list[c].依頼者1_手入力 = App.ds工事.Tables["DBF1_依頼者"].Rows[c]["依頼者1"].ToString();
            this.ir.C依頼者list[c].依頼者2_手入力 = App.ds工事.Tables["DBF1_依頼者"].Rows[c]["依頼者2"].ToString();
            this.ir.C依頼者list[c].依頼者連絡先_手入力 = App.ds工事.Tables["DBF1_依頼者"].Rows[c]["依頼者連絡先"].ToString();
        }
    }

    #endregion

    #region - 現場責任者 -
    /// <summary>
    /// Same pattern as read_ir, for DBF2_現場責任者: fixed rows 0 to 19 with one name each, and row
    /// unused.
    /// </summary>
    public void read_gbs(int row)
    {
        this.gbs.C現場責任者listAdd();

        for (int c = 0; c < 20; c++)
        {
            // The column is 現場責任者名, while the field is 現場責任者_手入力.
            this.gbs.C現場責任者list[c].現場責任者_手入力 = App.ds工事.Tables["DBF2_現場責任者"].Rows[c]["現場責任者名"].ToString();
        }
    }
    #endregion

    #region - 全リセット -
    /// <summary>
    /// Resets every field that read fills to an empty value: strings to "", flags to false, codes
    /// to 0, and list entries the same way. It also calls ClassData.RemoveTable and empties
    /// App.保存フォルダパス, so it changes shared application state, not only this object. ir, gbs and the
    /// fields that read never fills are left as they are.
    /// </summary>
    public void Clear()
    {
        // cd is used only to call RemoveTable; what that call removes is decided inside ClassData.
        ClassData cd = new ClassData();

        //======== このクラスが所持している全データの初期化 ========

        C故障処理作業DB dbc = new C故障処理作業DB();
        // RemoveTable runs before any field of this object is reset.
        cd.RemoveTable();

        // Fields are reset in roughly the order read assigns them, so a field added to read can be
        // matched here and in Clearデフォルトデータ参照 at the same position.
        this.出張所_code                          = 0;
        this.作業番号_手入力                 = "";
        this.作業通報番号_手入力                   = "";
        this.仮番号_手入力               = "";
        this.作業区分_昼間_FLG                 = false;
        this.作業区分_深夜間_FLG               = false;
        this.依頼者1_手入力                  = "";
        this.依頼者2_手入力                  = "";
        this.依頼者連絡先_手入力                          = "";
        this.作業場所_手入力                     = "";
        this.住宅図1_手入力                      = "";
        this.住宅図2_手入力                      = "";
        this.住宅図3_手入力                      = "";
        this.会社番号_手入力                   = "";
        this.施工会社_手入力                   = "";
        this.現場責任者名_手入力                       = "";
        this.代表取締役_手入力                          = "";
        this.TEL_手入力                = "";
        this.代表理事名_手入力                   = "";
        this.着手年月日_年_手入力                       = "";
        this.着手年月日_月_手入力                      = "";
        this.着手年月日_日_手入力                       = "";
        this.竣工年月日_年_手入力                      = "";
        this.竣工年月日_月_手入力                      = "";
        this.竣工年月日_日_手入力                      = "";
        this.施設名_本管_FLG               = false;
        this.施設名_人孔_FLG               = false;
        this.施設名_桝_FLG                 = false;
        this.施設名_取付管_FLG              = false;
        this.施設名_その他_FLG              = false;
        this.結果_完了_FLG               = false;
        this.結果_処理不能_FLG             = false;
        this.結果_調査必要_FLG             = false;
        this.施設名その他名称_手入力                   = "";
        this.対応方法_内径_手入力                    = "";
        this.対応方法_延長_手入力                    = "";
        this.対応方法_スパン_手入力                    = "";
        this.対応方法_口径_手入力                    = "";
        this.対応方法_か所_手入力                    = "";
        this.対応方法_記事_手入力                    = "";
        this.状況内容_手入力              = "";
        this.本管洗浄_FLG             = false;
        this.人孔洗浄_FLG             = false;
        this.取付管ツマリ_FLG         = false;
        this.取付管洗浄_FLG           = false;
        this.蓋ガタツキ補修_FLG          = false;
        this.人孔蓋取替_FLG           = false;
        this.桝蓋取替_FLG             = false;
        this.道路陥没仮埋め_FLG         = false;
        this.現場保安措置_FLG           = false;
        this.臭気_FLG             = false;
        this.消毒防虫駆除_FLG           = false;
        this.特別施設_FLG             = false;
        this.現場確認機械_FLG           = false;
        this.現場確認車上_FLG           = false;
        this.現場確認分水_FLG           = false;
        this.現場確認吐水_FLG           = false;
        this.現場確認集中豪雨_FLG         = false;
        this.その他_FLG              = false;
        this.種類_土砂_FLG                = false;
        this.種類_ラード等_FLG              = false;
        this.種類_モルタル等_FLG            = false;
        this.特別施設名称_手入力         = "";
        this.その他名称_手入力           = "";
        this.カメラ実施_手入力              = "";
        this.土砂等_手入力              = "";
        this.出動タイプ_code                              = 0;
        // The 待機班 and 待機班外 fields are assigned without this., but they are the same instance
        // fields as elsewhere.
        待機班_出動指示_年_手入力                      = "";
        待機班_出動指示_月_手入力                      = "";
        待機班_出動指示_日_手入力                      = "";
        待機班_出動指示_時_手入力                      = "";
        待機班_出動指示_分_手入力                      = "";
        待機班_出動報告時間_時_手入力                      = "";
        待機班_出動報告時間_分_手入力                      = "";
        待機班_現場到着時間_時_手入力                      = "";
        待機班_現場到着時間_分_手入力                      = "";
        待機班_完了報告時間_時_手入力                      = "";
        待機班_完了報告時間_分_手入力                      = "";
        待機班_移動時間_時間_手入力                      = "";
        待機班_移動時間_分_手入力                       = "";
        待機班_控除時間_時間_手入力                      = "";
        待機班_控除時間_分_手入力                       = "";
        待機班_超勤控除時間_時間_手入力          = "";
        待機班_超勤控除時間_分_手入力           = "";
        待機班_人員_手入力                                = "";
        this.出動車両_code                                = 0;
        this.汚水ます状況調査工_昼_手入力          = "";
        this.汚水ます状況調査工_夜_手入力          = "";
        this.取付管洗浄工_昼_手入力                      = "";
        this.取付管洗浄工_夜_手入力                      = "";
        待機班外_出動指示_年_手入力             = "";
        待機班外_出動指示_月_手入力             = "";
        待機班外_出動指示_日_手入力             = "";
        待機班外_出動指示_時_手入力             = "";
        待機班外_出動指示_分_手入力             = "";
        待機班外_出動報告時間_時_手入力             = "";
        待機班外_出動報告時間_分_手入力             = "";
        待機班外_現場到着時間_時_手入力             = "";
        待機班外_現場到着時間_分_手入力             = "";
        待機班外_完了報告時間_時_手入力             = "";
        待機班外_完了報告時間_分_手入力             = "";
        待機班外_移動時間_時間_手入力             = "";
        待機班外_移動時間_分_手入力              = "";
        待機班外_控除時間_時間_手入力             = "";
        待機班外_控除時間_分_手入力              = "";
        待機班外_超勤控除時間_時間_手入力   = "";
        待機班外_超勤控除時間_分_手入力    = "";
        待機班外_人員_手入力                       = "";
        this.迅速_本管確認_昼_手入力         = "";
        this.迅速_本管確認_夜_手入力         = "";
        this.迅速_取付管確認_昼_手入力         = "";
        this.迅速_取付管確認_夜_手入力         = "";
        this.緊急_本管確認_昼_手入力         = "";
        this.緊急_本管確認_夜_手入力         = "";
        this.緊急_取付管確認_昼_手入力         = "";
        this.緊急_取付管確認_夜_手入力         = "";
        this.交通誘導員B_昼数量_手入力   = "";
        this.交通誘導員B_昼人数_手入力         = "";
        this.交通誘導員B_深夜数量_手入力   = "";
        this.交通誘導員B_深夜人数_手入力   = "";
        this.交通誘導員A_昼数量_手入力   = "";
        this.交通誘導員A_昼人数_手入力         = "";
        this.交通誘導員A_深夜数量_手入力   = "";
        this.交通誘導員A_深夜人数_手入力   = "";
        this.土のう設置工_昼数量_手入力   = "";
        this.土のう設置工_深夜数量_手入力   = "";
        this.仮締切排水工_昼数量_手入力          = "";
        this.仮締切排水工_深夜数量_手入力        = "";
        this.換気設備工_昼数量_手入力            = "";
        this.換気設備工_深夜数量_手入力          = "";
        this.保安要員使用人数_手入力            = "";
        this.記事_手入力                       = "";
        this.材料費_汚水桝ｺﾝｸﾘ蓋幅30_手入力         = "";
        this.材料費_汚水桝ｺﾝｸﾘ蓋幅35_手入力         = "";
        this.材料費_汚水桝ｺﾝｸﾘ蓋内径50_手入力         = "";
        this.材料費_汚水桝鉄蓋内径50_手入力         = "";
        this.材料費_人孔ｺﾝｸﾘ蓋内径60_手入力         = "";
        this.材料費_クラッシャランC40_手入力         = "";
        this.材料費_クラッシャランRC40_手入力         = "";
        this.材料費_しゃ断層用砂_手入力         = "";
        this.材料費_スミチオン乳剤_手入力         = "";
        this.材料費_クレゾール_手入力         = "";
        this.材料費_土のう袋_手入力              = "";
        this.材料費_常温合材_手入力              = "";
        this.材料費_苦情事故等の報告_手入力     = "";

        // listAdd is called again before the reset loop so that indexes 0 to 29 exist, even if
        // Clear is the first method called on a new instance.
        ts.C待機班外出動車両listAdd();

        // The loop counts here and below, 30, 100, 30, 11, 28 and 28, match those in read;
        // changing a list size means changing all three methods.
        for (int c = 0; c < 30; c++)
        {
            this.ts.C待機班外出動車両list[c].単価計算用_手入力 = "";
            this.ts.C待機班外出動車両list[c].処理票印刷用_手入力 = "";
        }

        // All five k lists are prepared before the combined reset loop, as in read.
        this.k1.C工事内容_1班listAdd();
        this.k2.C工事内容_2班listAdd();
        this.k3.C工事内容_3班listAdd();
        this.k4.C工事内容_4班listAdd();
        this.k5.C工事内容_5班listAdd();

        // Each of the five k lists is reset to code 0 and empty text in entries 0 to 99.
        for (int c = 0; c < 100; c++)
        {
            this.k1.C工事内容_1班list[c].待機状況_code = 0;
            this.k1.C工事内容_1班list[c].開始時刻_手入力 = "";
            this.k1.C工事内容_1班list[c].終了時刻_手入力 = "";
            this.k1.C工事内容_1班list[c].待機場所_手入力 = "";
            this.k1.C工事内容_1班list[c].備考1_手入力 = "";
            this.k1.C工事内容_1班list[c].備考2_手入力 = "";

            this.k2.C工事内容_2班list[c].待機状況_code = 0;
            this.k2.C工事内容_2班list[c].開始時刻_手入力 = "";
            this.k2.C工事内容_2班list[c].終了時刻_手入力 = "";
            this.k2.C工事内容_2班list[c].待機場所_手入力 = "";
            this.k2.C工事内容_2班list[c].備考1_手入力 = "";
            this.k2.C工事内容_2班list[c].備考2_手入力 = "";

            this.k3.C工事内容_3班list[c].待機状況_code = 0;
            this.k3.C工事内容_3班list[c].開始時刻_手入力 = "";
            this.k3.C工事内容_3班list[c].終了時刻_手入力 = "";
            this.k3.C工事内容_3班list[c].待機場所_手入力 = "";
            this.k3.C工事内容_3班list[c].備考1_手入力 = "";
            this.k3.C工事内容_3班list[c].備考2_手入力 = "";

            this.k4.C工事内容_4班list[c].待機状況_code = 0;
            this.k4.C工事内容_4班list[c].開始時刻_手入力 = "";
            this.k4.C工事内容_4班list[c].終了時刻_手入力 = "";
            this.k4.C工事内容_4班list[c].待機場所_手入力 = "";
            this.k4.C工事内容_4班list[c].備考1_手入力 = "";
            this.k4.C工事内容_4班list[c].備考2_手入力 = "";

            this.k5.C工事内容_5班list[c].待機状況_code = 0;
            this.k5.C工事内容_5班list[c].開始時刻_手入力 = "";
            this.k5.C工事内容_5班list[c].終了時刻_手入力 = "";
            this.k5.C工事内容_5班list[c].待機場所_手入力 = "";
            this.k5.C工事内容_5班list[c].備考1_手入力 = "";
            this.k5.C工事内容_5班list[c].備考2_手入力 = "";
        }

        // The jt lists are prepared before their 30-entry reset, in the same way as read.
        this.jt1.C時間管理_待機車両_1班listAdd();
        this.jt2.C時間管理_待機車両_2班listAdd();
        this.jt3.C時間管理_待機車両_3班listAdd();
        this.jt4.C時間管理_待機車両_4班listAdd();
        this.jt5.C時間管理_待機車両_5班listAdd();

        for (int c = 0; c < 30; c++)
        {
            this.jt1.C時間管理_待機車両_1班list[c].台数 = "";
            this.jt2.C時間管理_待機車両_2班list[c].台数 = "";
            this.jt3.C時間管理_待機車両_3班list[c].台数 = "";
            this.jt4.C時間管理_待機車両_4班list[c].台数 = "";
            this.jt5.C時間管理_待機車両_5班list[c].台数 = "";
        }

        // th is reset over the same 11 entries that read fills.
        this.th.C自由入力待機班listAdd();

        for (int c = 0; c < 11; c++)
        {
            this.th.C自由入力待機班list[c].昼間計算値_手入力 = "";
            this.th.C自由入力待機班list[c].昼間精算値_手入力 = "";
            this.th.C自由入力待機班list[c].深夜間計算値_手入力 = "";
            this.th.C自由入力待機班list[c].深夜間精算値_手入力 = "";
        }

        // tgs and tgt each reset 28 entries, matching the DB10 and DB11 loops in read.
        this.tgs.C自由入力待機班外出動listAdd();

        for (int c = 0; c < 28; c++)
        {
            tgs.C自由入力待機班外出動list[c].昼間計算値_手入力 = "";
            tgs.C自由入力待機班外出動list[c].昼間精算値_手入力 = "";
            tgs.C自由入力待機班外出動list[c].深夜間計算値_手入力 = "";
            tgs.C自由入力待機班外出動list[c].深夜間精算値_手入力 = "";
        }

        this.tgt.C自由入力待機班外待機listAdd();

        for (int c = 0; c < 28; c++)
        {
            tgt.C自由入力待機班外待機list[c].昼間精算値_手入力 = "";
            tgt.C自由入力待機班外待機list[c].深夜間精算値_手入力 = "";
        }

        // This method also resets the 西新宿対応 group, setting strings to string.Empty and flags to
        // false, so after Clear these strings are no longer null.
        this.西新宿対応_FLG = false;
        this.作業番号_西新宿対応 = string.Empty;
        this.作業通報番号_西新宿対応 = string.Empty;
        this.仮番号_西新宿対応 = string.Empty;
        this.作業区分_昼_西新宿対応 = false;
        this.作業区分_夜_西新宿対応 = false;
        this.出動指示_年_西新宿対応 = string.Empty;
        this.出動指示_月_西新宿対応 = string.Empty;
        this.出動指示_日_西新宿対応 = string.Empty;
        this.出動指示_時_西新宿対応 = string.Empty;
        this.出動指示_分_西新宿対応 = string.Empty;
        this.完了報告_時_西新宿対応 = string.Empty;
        this.完了報告_分_西新宿対応 = string.Empty;
        this.出動形態_西新宿対応 = 0;
        this.施工会社_西新宿対応 = string.Empty;
        this.現場責任者名_西新宿対応 = string.Empty;
        this.代表取締役名_西新宿対応 = string.Empty;
        this.代表理事名_西新宿対応 = string.Empty;
        // These three take "1", "2" and "1", the only non-empty values Clear assigns to any field.
        this.普通作業員_西新宿対応 = "1";
        this.交通誘導員_西新宿対応 = "2";
        this.ライトバン_西新宿対応 = "1";
        this.警報_大雨_注意報_西新宿対応 = false;
        this.警報_大雨_警報_西新宿対応 = false;
        this.警報_雷_注意報_西新宿対応 = false;
        this.警報_雷_警報_西新宿対応 = false;
        this.警報_洪水_注意報_西新宿対応 = false;
        this.警報_洪水_警報_西新宿対応 = false;
        this.対応方法手入力_西新宿対応 = string.Empty;
        this.状況_西新宿対応 = string.Empty;
        this.記事_西新宿対応 = string.Empty;
        // App.保存フォルダパス is static shared state, so emptying it here affects every user of App, not
        // just this record.
        App.保存フォルダパス = "";
    }

    /// <summary>
    /// Resets the record like Clear, but refills the DB00-backed fields from a newly built default
    /// table. It replaces the DB00_デフォルト設定 table with the one returned by dbc.Get故障処理作業def and
    /// copies its row 0 into the 25 fields that read takes from DB00. Everything from 施設名 onward is
    /// then emptied. The 西新宿対応 fields are not touched and keep their values.
    /// </summary>
    public void Clearデフォルトデータ参照()
    {
        ClassData cd = new ClassData();

        //======== このクラスが所持している全データの初期化 ========

        C故障処理作業DB dbc = new C故障処理作業DB();
        // RemoveTable runs before DB00 is replaced.
        cd.RemoveTable();

        // Tables[name] returns null when the table is absent, and Tables.Remove(string) throws for
        // a missing name, so this check avoids that exception. The removal is needed because
        // Tables.Add throws DuplicateNameException if a table of the same name is already in the
        // DataSet.
        if (App.ds工事.Tables["DB00_デフォルト設定"] != null)
        {
            App.ds工事.Tables.Remove("DB00_デフォルト設定");
        }
        // Get故障処理作業def must return a table named DB00_デフォルト設定 with at least one row, because the
        // lookups below find it by that name and read Rows[0].
        App.ds工事.Tables.Add(dbc.Get故障処理作業def("DB00_デフォルト設定"));

        // Row 0 is read here, whereas read uses its row argument. The same parse rules apply, so
        // 出張所_CODE needs integer text and the two 作業区分 columns need True or False text.
        出張所_code                          = int.Parse(App.ds工事.Tables["DB00_デフォルト設定"].Rows[0]["出張所_CODE"].ToString());
        作業番号_手入力                 = App.ds工事.Tables["DB00_デフォルト設定"].Rows[0]["作業番号"].ToString();
        作業通報番号_手入力               = App.ds工事.Tables["DB00_デフォルト設定"].Rows[0]["作業通報番号"].ToString();
        仮番号_手入力                   = App.ds工事.Tables["DB00_デフォルト設定"].Rows[0]["仮番号"].ToString();
        作業区分_昼間_FLG                 = bool.Parse(App.ds工事.Tables["DB00_デフォルト設定"].Rows[0]["作業区分_昼間"].ToString());
        作業区分_深夜間_FLG               = bool.Parse(App.ds工事.Tables["DB00_デフォルト設定"].Rows[0]["作業区分_深夜間"].ToString());
        依頼者1_手入力                      = App.ds工事.Tables["DB00_デフォルト設定"].Rows[0]["依頼者1"].ToString();
        依頼者2_手入力                     = App.ds工事.Tables["DB00_デフォルト設定"].Rows[0]["依頼者2"].ToString();
        依頼者連絡先_手入力               = App.ds工事.Tables["DB00_デフォルト設定"].Rows[0]["依頼者連絡先"].ToString();
        作業場所_手入力                   = App.ds工事.Tables["DB00_デフォルト設定"].Rows[0]["作業場所"].ToString();
        住宅図1_手入力                     = App.ds工事.Tables["DB00_デフォルト設定"].Rows[0]["住宅図1"].ToString();
        住宅図2_手入力                      = App.ds工事.Tables["DB00_デフォルト設定"].Rows[0]["住宅図2"].ToString();
        住宅図3_手入力                      = App.ds工事.Tables["DB00_デフォルト設定"].Rows[0]["住宅図3"].ToString();
        会社番号_手入力                     = App.ds工事.Tables["DB00_デフォルト設定"].Rows[0]["会社番号"].ToString();
        施工会社_手入力                     = App.ds工事.Tables["DB00_デフォルト設定"].Rows[0]["施工会社"].ToString();
        現場責任者名_手入力       = App.ds工事.Tables["DB00_デフォルト設定"].Rows[0]["現場責任者名"].ToString();
        代表取締役_手入力                    = App.ds工事.Tables["DB00_デフォルト設定"].Rows[0]["代表取締役"].ToString();
        TEL_手入力              = App.ds工事.Tables["DB00_デフォルト設定"].Rows[0]["TEL"].ToString();
        代表理事名_手入力                 = App.ds工事.Tables["DB00_デフォルト設定"].Rows[0]["代表理事名"].ToString();
        着手年月日_年_手入力             = App.ds工事.Tables["DB00_デフォルト設定"].Rows[0]["着手年月日_年"].ToString();
        着手年月日_月_手入力             = App.ds工事.Tables["DB00_デフォルト設定"].Rows[0]["着手年月日_月"].ToString();
        着手年月日_日_手入力             = App.ds工事.Tables["DB00_デフォルト設定"].Rows[0]["着手年月日_日"].ToString();
        竣工年月日_年_手入力             = App.ds工事.Tables["DB00_デフォルト設定"].Rows[0]["竣工年月日_年"].ToString();
        竣工年月日_月_手入力             = App.ds工事.Tables["DB00_デフォルト設定"].Rows[0]["竣工年月日_月"].ToString();
        竣工年月日_日_手入力             = App.ds工事.Tables["DB00_デフォルト設定"].Rows[0]["竣工年月日_日"].ToString();

        // From here the method repeats Clear's reset of every other field that read fills, so the
        // two lists of assignments must be kept in step.
        this.施設名_本管_FLG               = false;
        this.施設名_人孔_FLG               = false;
        this.施設名_桝_FLG                 = false;
        this.施設名_取付管_FLG              = false;
        this.施設名_その他_FLG              = false;
        this.結果_完了_FLG               = false;
        this.結果_処理不能_FLG             = false;
        this.結果_調査必要_FLG             = false;
        this.施設名その他名称_手入力                   = "";
        this.対応方法_内径_手入力                    = "";
        this.対応方法_延長_手入力                    = "";
        this.対応方法_スパン_手入力                    = "";
        this.対応方法_口径_手入力                    = "";
        this.対応方法_か所_手入力                    = "";
        this.対応方法_記事_手入力                    = "";
        this.状況内容_手入力              = "";
        this.本管洗浄_FLG             = false;
        this.人孔洗浄_FLG             = false;
        this.取付管ツマリ_FLG         = false;
        this.取付管洗浄_FLG           = false;
        this.蓋ガタツキ補修_FLG          = false;
        this.人孔蓋取替_FLG           = false;
        this.桝蓋取替_FLG             = false;
        this.道路陥没仮埋め_FLG         = false;
        this.現場保安措置_FLG           = false;
        this.臭気_FLG             = false;
        this.消毒防虫駆除_FLG           = false;
        this.特別施設_FLG             = false;
        this.現場確認機械_FLG           = false;
        this.現場確認車上_FLG           = false;
        this.現場確認分水_FLG           = false;
        this.現場確認吐水_FLG           = false;
        this.現場確認集中豪雨_FLG         = false;
        this.その他_FLG              = false;
        this.種類_土砂_FLG                = false;
        this.種類_ラード等_FLG              = false;
        this.種類_モルタル等_FLG            = false;
        this.特別施設名称_手入力         = "";
        this.その他名称_手入力           = "";
        this.カメラ実施_手入力              = "";
        this.土砂等_手入力              = "";
        this.出動タイプ_code                              = 0;
        待機班_出動指示_年_手入力                      = "";
        待機班_出動指示_月_手入力                      = "";
        待機班_出動指示_日_手入力                      = "";
        待機班_出動指示_時_手入力                      = "";
        待機班_出動指示_分_手入力                      = "";
        待機班_出動報告時間_時_手入力                      = "";
        待機班_出動報告時間_分_手入力                      = "";
        待機班_現場到着時間_時_手入力                      = "";
        待機班_現場到着時間_分_手入力                      = "";
        待機班_完了報告時間_時_手入力                      = "";
        待機班_完了報告時間_分_手入力                      = "";
        待機班_移動時間_時間_手入力                      = "";
        待機班_移動時間_分_手入力                       = "";
        待機班_控除時間_時間_手入力                      = "";
        待機班_控除時間_分_手入力                       = "";
        待機班_超勤控除時間_時間_手入力          = "";
        待機班_超勤控除時間_分_手入力           = "";
        待機班_人員_手入力                                = "";
        this.出動車両_code                                = 0;
        this.汚水ます状況調査工_昼_手入力          = "";
        this.汚水ます状況調査工_夜_手入力          = "";
        this.取付管洗浄工_昼_手入力                      = "";
        this.取付管洗浄工_夜_手入力                      = "";
        待機班外_出動指示_年_手入力             = "";
        待機班外_出動指示_月_手入力             = "";
        待機班外_出動指示_日_手入力             = "";
        待機班外_出動指示_時_手入力             = "";
        待機班外_出動指示_分_手入力             = "";
        待機班外_出動報告時間_時_手入力             = "";
        待機班外_出動報告時間_分_手入力             = "";
        待機班外_現場到着時間_時_手入力             = "";
        待機班外_現場到着時間_分_手入力             = "";
        待機班外_完了報告時間_時_手入力             = "";
        待機班外_完了報告時間_分_手入力             = "";
        待機班外_移動時間_時間_手入力             = "";
        待機班外_移動時間_分_手入力              = "";
        待機班外_控除時間_時間_手入力             = "";
        待機班外_控除時間_分_手入力              = "";
        待機班外_超勤控除時間_時間_手入力   = "";
        待機班外_超勤控除時間_分_手入力    = "";
        待機班外_人員_手入力                       = "";
        this.迅速_本管確認_昼_手入力         = "";
        this.迅速_本管確認_夜_手入力         = "";
        this.迅速_取付管確認_昼_手入力         = "";
        this.迅速_取付管確認_夜_手入力         = "";
        this.緊急_本管確認_昼_手入力         = "";
        this.緊急_本管確認_夜_手入力         = "";
        this.緊急_取付管確認_昼_手入力         = "";
        this.緊急_取付管確認_夜_手入力         = "";
        this.交通誘導員B_昼数量_手入力   = "";
        this.交通誘導員B_昼人数_手入力         = "";
        this.交通誘導員B_深夜数量_手入力   = "";
        this.交通誘導員B_深夜人数_手入力   = "";
        this.交通誘導員A_昼数量_手入力   = "";
        this.交通誘導員A_昼人数_手入力         = "";
        this.交通誘導員A_深夜数量_手入力   = "";
        this.交通誘導員A_深夜人数_手入力   = "";
        this.土のう設置工_昼数量_手入力   = "";
        this.土のう設置工_深夜数量_手入力   = "";
        this.仮締切排水工_昼数量_手入力          = "";
        this.仮締切排水工_深夜数量_手入力        = "";
        this.換気設備工_昼数量_手入力            = "";
        this.換気設備工_深夜数量_手入力          = "";
        this.保安要員使用人数_手入力            = "";
        this.記事_手入力                       = "";
        this.材料費_汚水桝ｺﾝｸﾘ蓋幅30_手入力         = "";
        this.材料費_汚水桝ｺﾝｸﾘ蓋幅35_手入力         = "";
        this.材料費_汚水桝ｺﾝｸﾘ蓋内径50_手入力         = "";
        this.材料費_汚水桝鉄蓋内径50_手入力         = "";
        this.材料費_人孔ｺﾝｸﾘ蓋内径60_手入力         = "";
        this.材料費_クラッシャランC40_手入力         = "";
        this.材料費_クラッシャランRC40_手入力         = "";
        this.材料費_しゃ断層用砂_手入力         = "";
        this.材料費_スミチオン乳剤_手入力         = "";
        this.材料費_クレゾール_手入力         = "";
        this.材料費_土のう袋_手入力              = "";
        this.材料費_常温合材_手入力              = "";
        this.材料費_苦情事故等の報告_手入力     = "";

        // List handling matches Clear: listAdd first, then the entries are emptied over the same
        // fixed counts.
        ts.C待機班外出動車両listAdd();

        for (int c = 0; c < 30; c++)
        {
            this.ts.C待機班外出動車両list[c].単価計算用_手入力 = "";
            this.ts.C待機班外出動車両list[c].処理票印刷用_手入力 = "";
        }

        // The five k lists are prepared and then reset over entries 0 to 99, as in Clear.
        this.k1.C工事内容_1班listAdd();
        this.k2.C工事内容_2班listAdd();
        this.k3.C工事内容_3班listAdd();
        this.k4.C工事内容_4班listAdd();
        this.k5.C工事内容_5班listAdd();

        for (int c = 0; c < 100; c++)
        {
            this.k1.C工事内容_1班list[c].待機状況_code = 0;
            this.k1.C工事内容_1班list[c].開始時刻_手入力 = "";
            this.k1.C工事内容_1班list[c].終了時刻_手入力 = "";
            this.k1.C工事内容_1班list[c].待機場所_手入力 = "";
            this.k1.C工事内容_1班list[c].備考1_手入力 = "";
            this.k1.C工事内容_1班list[c].備考2_手入力 = "";

            this.k2.C工事内容_2班list[c].待機状況_code = 0;
            this.k2.C工事内容_2班list[c].開始時刻_手入力 = "";
            this.k2.C工事内容_2班list[c].終了時刻_手入力 = "";
            this.k2.C工事内容_2班list[c].待機場所_手入力 = "";
            this.k2.C工事内容_2班list[c].備考1_手入力 = "";
            this.k2.C工事内容_2班list[c].備考2_手入力 = "";

            this.k3.C工事内容_3班list[c].待機状況_code = 0;
            this.k3.C工事内容_3班list[c].開始時刻_手入力 = "";
            this.k3.C工事内容_3班list[c].終了時刻_手入力 = "";
            this.k3.C工事内容_3班list[c].待機場所_手入力 = "";
            this.k3.C工事内容_3班list[c].備考1_手入力 = "";
            this.k3.C工事内容_3班list[c].備考2_手入力 = "";

            this.k4.C工事内容_4班list[c].待機状況_code = 0;
            this.k4.C工事内容_4班list[c].開始時刻_手入力 = "";
            this.k4.C工事内容_4班list[c].終了時刻_手入力 = "";
            this.k4.C工事内容_4班list[c].待機場所_手入力 = "";
            this.k4.C工事内容_4班list[c].備考1_手入力 = "";
            this.k4.C工事内容_4班list[c].備考2_手入力 = "";

            this.k5.C工事内容_5班list[c].待機状況_code = 0;
            this.k5.C工事内容_5班list[c].開始時刻_手入力 = "";
            this.k5.C工事内容_5班list[c].終了時刻_手入力 = "";
            this.k5.C工事内容_5班list[c].待機場所_手入力 = "";
            this.k5.C工事内容_5班list[c].備考1_手入力 = "";
            this.k5.C工事内容_5班list[c].備考2_手入力 = "";
        }
        // The jt lists are prepared and their 30 台数 entries emptied.
        this.jt1.C時間管理_待機車両_1班listAdd();
        this.jt2.C時間管理_待機車両_2班listAdd();
        this.jt3.C時間管理_待機車両_3班listAdd();
        this.jt4.C時間管理_待機車両_4班listAdd();
        this.jt5.C時間管理_待機車両_5班listAdd();

        for (int c = 0; c < 30; c++)
        {
            this.jt1.C時間管理_待機車両_1班list[c].台数 = "";
            this.jt2.C時間管理_待機車両_2班list[c].台数 = "";
            this.jt3.C時間管理_待機車両_3班list[c].台数 = "";
            this.jt4.C時間管理_待機車両_4班list[c].台数 = "";
            this.jt5.C時間管理_待機車両_5班list[c].台数 = "";
        }

        // th, tgs and tgt are reset over 11, 28 and 28 entries, the same counts read uses.
        this.th.C自由入力待機班listAdd();

        for (int c = 0; c < 11; c++)
        {
            this.th.C自由入力待機班list[c].昼間計算値_手入力 = "";
            this.th.C自由入力待機班list[c].昼間精算値_手入力 = "";
            this.th.C自由入力待機班list[c].深夜間計算値_手入力 = "";
            this.th.C自由入力待機班list[c].深夜間精算値_手入力 = "";
        }

        this.tgs.C自由入力待機班外出動listAdd();

        for (int c = 0; c < 28; c++)
        {
            tgs.C自由入力待機班外出動list[c].昼間計算値_手入力 = "";
            tgs.C自由入力待機班外出動list[c].昼間精算値_手入力 = "";
            tgs.C自由入力待機班外出動list[c].深夜間計算値_手入力 = "";
            tgs.C自由入力待機班外出動list[c].深夜間精算値_手入力 = "";
        }

        this.tgt.C自由入力待機班外待機listAdd();

        for (int c = 0; c < 28; c++)
        {
            tgt.C自由入力待機班外待機list[c].昼間精算値_手入力 = "";
            tgt.C自由入力待機班外待機list[c].深夜間精算値_手入力 = "";
        }

        // As in Clear, the shared App.保存フォルダパス is emptied at the end.
        App.保存フォルダパス = "";
    }

    #endregion
}
