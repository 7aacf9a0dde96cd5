/*
 * Reads and writes the fault-handling work tables of an OLE DB database. Whole tables are loaded
 * into DataTables, and the screen input held in a C故障処理作業Inp is written back with one UPDATE per
 * table or per numbered row. The 使用単価 list is rebuilt by deleting its rows and inserting one row
 * per completion entry. Reads through DB取得 open and close their own connection from the dsn field,
 * so each getter sets dsn first. Every write runs on an OleDbConnection and OleDbTransaction
 * passed in by the caller, and no method here commits or rolls back. Text values go through Esc
 * and single quotes, while flag and code values are concatenated bare.
 */
using System;
using System.Data;
using System.Data.OleDb;

/// <summary>
/// Overlapping calls on one instance would overwrite each other's dsn, sql and dt, because every
/// read goes through those fields.
/// </summary>
public class C故障処理作業DB
{
    /// <summary>
    /// ///////////////////////////////////////////////////////////////////////////////////////////////
    /// 受信データ取得
    /// </summary>
    public DataTable Get故障処理作業入力データ(string テーブル名,string dsn引数)
    {
        // DB取得 connects with the dsn field rather than a parameter, so the data source must be
        // stored here before the call. The other getters follow the same rule.
        dsn = dsn引数;
        // Clearing dt first means that if DB取得 throws, the field holds null rather than the table
        // from an earlier read.
        dt = null;
        string where句 = "";

        // The clause begins with a space because DB取得 appends it straight after the table name,
        // giving for example SELECT * FROM T ORDER BY ID.
        where句 = " ORDER BY ID";

        // The same name is passed for the queried table and the DataTable name, so the returned
        // table carries the database table's name.
        dt = DB取得(テーブル名, テーブル名, where句);

        return dt;
    }

    /// <summary>
    /// ///////////////////////////////////////////////////////////////////////////////////////////////
    /// デフォルドデータ取得
    /// </summary>
    public DataTable Get故障処理作業def(string テーブル名)
    {
        // Reads from the data source in App.m_Table_Def. With an empty where clause the query is a
        // plain SELECT * with no filter and no ordering.
        dsn = App.m_Table_Def;
        dt = null;
        string where句 = "";

        dt = DB取得(テーブル名, テーブル名, where句);

        return dt;
    }

    /// <summary>
    /// ///////////////////////////////////////////////////////////////////////////////////////////////
    /// 呼出データ取得
    /// </summary>
    public DataTable Get故障処理作業呼出データ(string テーブル名)
    {
        // Same as the default read, but the data source is App.m_Table_Def_呼出.
        dsn = App.m_Table_Def_呼出;
        dt = null;
        string where句 = "";

        dt = DB取得(テーブル名, テーブル名, where句);

        return dt;
    }

    /// <summary>
    /// ///////////////////////////////////////////////////////////////////////////////////////////////
    /// DBの指定テーブルを取得
    /// </summary>
    public DataTable DB取得(string 検索テーブル名, string 命名テーブル名, string Where句)
    {
        // Each call opens its own connection, runs one SELECT and closes it, so it needs no
        // transaction from the caller. DB取得_con_trn要 instead runs on the caller's connection.
        try
        {
            // 接続
            CMdb.Connect(dsn, -1);

            // Where句 is appended as given, so it must be empty or start with a space. The table
            // name is inserted without brackets or quoting.
            sql = "SELECT * FROM " + 検索テーブル名;
            sql = sql + Where句;

            // The result is stored in the shared dt field before being returned, so the caller and
            // the field refer to the same DataTable.
            dt = CMdb.ExecuteSql(sql, -1);
            // 命名テーブル名 lets the returned DataTable be named differently from the source table, as
            // DB追加 does when it names the 使用単価 rows 使用単価_既存確認.
            dt.TableName = 命名テーブル名;

            // Disconnect runs here on success and in the catch on failure, so the connection is
            // closed either way.
            CMdb.Disconnect();
            return dt;
        }
        catch (Exception ex)
        {
            CMdb.Disconnect();
            // The original exception is kept as InnerException. Callers see only this message at
            // the top level and must look inside for the database error.
            throw new Exception("データの取得に失敗しました。", ex);
        }
    }

    /// <summary>
    /// ///////////////////////////////////////////////////////////////////////////////////////////////
    /// DBの指定テーブルを取得
    /// </summary>
    private DataTable DB取得_con_trn要(string 検索テーブル名, string 命名テーブル名, string Where句, OleDbConnection con, OleDbTransaction trn)
    {
        // Builds the same SELECT as DB取得 but opens and closes nothing: the query runs on the
        // caller's open connection inside the caller's transaction.
        sql = "SELECT * FROM " + 検索テーブル名;
        sql = sql + Where句;

        // As in DB取得, the result also overwrites the shared dt field.
        dt = CMdb.ExecuteSql_con_trn要(sql, -1, con, trn);
        dt.TableName = 命名テーブル名;

        return dt;
    }

    /// <summary>
    /// ///////////////////////////////////////////////////////////////////////////////////////////////
    /// DBの指定テーブルを更新
    /// </summary>
    /// <param name="_con"></param>
    /// <param name="_trn"></param>
    public void DB更新(C故障処理作業Inp inp, OleDbConnection _con, OleDbTransaction _trn)
    {
        dsn = App.m_DB_工事;
        // The 21 updates run in this fixed order on one transaction. If any throws, the later ones
        // are skipped and the exception reaches the caller, which owns _trn and decides whether to
        // roll back.
        UPDATE_SQL_IN00(inp, _con, _trn);
        UPDATE_SQL_IN01(inp, _con, _trn);
        UPDATE_SQL_IN02(inp, _con, _trn);
        UPDATE_SQL_IN03(inp, _con, _trn);
        UPDATE_SQL_IN04(inp, _con, _trn);
        UPDATE_SQL_IN05(inp, _con, _trn);
        UPDATE_SQL_IN06(inp, _con, _trn);
        UPDATE_SQL_IN07A(inp, _con, _trn);
        UPDATE_SQL_IN07B(inp, _con, _trn);
        UPDATE_SQL_IN07C(inp, _con, _trn);
        UPDATE_SQL_IN07D(inp, _con, _trn);
        UPDATE_SQL_IN07E(inp, _con, _trn);
        UPDATE_SQL_IN08A(inp, _con, _trn);
        UPDATE_SQL_IN08B(inp, _con, _trn);
        UPDATE_SQL_IN08C(inp, _con, _trn);
        UPDATE_SQL_IN08D(inp, _con, _trn);
        UPDATE_SQL_IN08E(inp, _con, _trn);
        // IN09 to IN11 write the free-input value tables, then IN12 writes the 西新宿対応 table.
        // UPDATE_SQL_INF1 and UPDATE_SQL_INF2 are not part of this sequence.
        UPDATE_SQL_IN09(inp, _con, _trn);
        UPDATE_SQL_IN10(inp, _con, _trn);
        UPDATE_SQL_IN11(inp, _con, _trn);
        UPDATE_SQL_IN12(inp, _con, _trn);
    }

    /// <summary>
    /// ///////////////////////////////////////////////////////////////////////////////////////////////
    /// DBの指定テーブルを更新
    /// </summary>
    /// <param name="_con"></param>
    /// <param name="_trn"></param>
    public void DB追加(C故障処理作業Inp inp, OleDbConnection _con, OleDbTransaction _trn, bool 西新宿対応 = false)
    {
        string Sql = "";
        string where句 = "";
        string テーブル名 = "使用単価";
        string 命名名称 = "使用単価_既存確認";

        int row = 0;

        dsn = App.m_DB_使用単価;

        // 使用単価データを取得
        dt = DB取得_con_trn要(テーブル名, 命名名称, where句, _con, _trn);

        // Any existing row triggers a delete of the whole table. With zero rows the DELETE is
        // skipped, so the inserts start from an empty table either way.
        if (dt.Rows.Count > 0)
        {
            // 使用単価削除
            Sql = DELETE_SQL_単価00();
            // The delete runs on the caller's transaction, so a rollback there brings the removed
            // rows back.
            CMdb.ExecuteNonQuery_con_trn要(Sql, _con, _trn);

        }
        // The count is read once before the loop. One INSERT is built for each entry of
        // App.dt.ks.ku.C完了届list, in list order.
        row = App.dt.ks.ku.C完了届list.Count;
        // App.施工地域名称 must be set before the loop because INSERT_SQL_単価00 reads it for the 出張所
        // column of every row.
        東京都区呼出(inp.出張所_code);
        // This override has to come after 東京都区呼出, which would otherwise replace it. With the flag
        // set, every inserted row gets 新宿 whatever the 出張所 code was.
        if (西新宿対応)
        {
            App.施工地域名称 = "新宿";
        }

        for (int i = 0; i < row; i++)
        {
            // Each SQL string is built and executed in turn, so a failure on entry i leaves rows 0
            // to i-1 inserted inside the still-open transaction.
            Sql = INSERT_SQL_単価00(App.dt.ks.ku.C完了届list[i], inp, i, _con, _trn);
            CMdb.ExecuteNonQuery_con_trn要(Sql, _con, _trn);

        }

    }

    /// <summary>
    /// ///////////////////////////////////////////////////////////////////////////////////////////////
    /// DBの指定テーブルを更新
    /// </summary>
    /// <param name="_con"></param>
    /// <param name="_trn"></param>
    public void 単価DB(C故障処理作業Inp inp, OleDbConnection _con, OleDbTransaction _trn)
    {
        // Runs only the DB00_デフォルト設定 update, the first step of DB更新, on the caller's transaction.
        dsn = App.m_DB_工事;
        UPDATE_SQL_IN00(inp, _con, _trn);
    }
    /// <summary>
    /// ///////////////////////////////////////////////////////////////////////////////////////////////
    /// 単価DBの指定テーブルを削除
    /// </summary>
    private string DELETE_SQL_単価00()
    {
        string Sql = "";

        // With no WHERE clause the statement removes every row of 使用単価.
        Sql = "DELETE FROM 使用単価 ";

        return Sql;
    }



    /// <summary>
    /// ///////////////////////////////////////////////////////////////////////////////////////////////
    /// SQLの作成
    /// </summary>
    public void UPDATE_SQL_IN00(C故障処理作業Inp inp, OleDbConnection _con, OleDbTransaction _trn)
    {
        // This local sql shadows the class field of the same name, so the field keeps whatever the
        // last read stored.
        string sql = "";

        //SQL作成
        sql = "UPDATE DB00_デフォルト設定 SET ";
        // The statement has no WHERE clause, so every row of DB00_デフォルト設定 receives these values.
        // The 出張所 code and both 作業区分 flags are inserted without quotes and must print as values
        // their columns accept; every text field goes through Esc and single quotes.
        sql = sql + "[出張所_CODE] = " + inp.出張所_code;
        sql = sql + ",[作業番号] = '" + Esc(inp.作業番号_手入力) + "'";
        sql = sql + ",[作業通報番号] = '" + Esc(inp.作業通報番号_手入力) + "'";
        sql = sql + ",[仮番号] = '" + Esc(inp.仮番号_手入力) + "'";
        sql = sql + ",[作業区分_昼間] = " + inp.作業区分_昼間_FLG;
        sql = sql + ",[作業区分_深夜間] = " + inp.作業区分_深夜間_FLG;
        sql = sql + ",[依頼者1] = '" + Esc(inp.依頼者1_手入力) + "'";
        sql = sql + ",[依頼者2] = '" + Esc(inp.依頼者2_手入力) + "'";
        sql = sql + ",[依頼者連絡先] = '" + Esc(inp.依頼者連絡先_手入力) + "'";
        sql = sql + ",[作業場所] = '" + Esc(inp.作業場所_手入力) + "'";
        sql = sql + ",[住宅図1] = '" + Esc(inp.住宅図1_手入力) + "'";
        sql = sql + ",[住宅図2] = '" + Esc(inp.住宅図2_手入力) + "'";
        sql = sql + ",[住宅図3] = '" + Esc(inp.住宅図3_手入力) + "'";
        sql = sql + ",[会社番号] = '" + Esc(inp.会社番号_手入力) + "'";
        sql = sql + ",[施工会社] = '" + Esc(inp.施工会社_手入力) + "'";
        sql = sql + ",[現場責任者名] = '" + Esc(inp.現場責任者名_手入力) + "'";
        sql = sql + ",[代表取締役] = '" + Esc(inp.代表取締役_手入力) + "'";
        sql = sql + ",[TEL] = '" + Esc(inp.TEL_手入力) + "'";
        sql = sql + ",[代表理事名] = '" + Esc(inp.代表理事名_手入力) + "'";
        // The start and completion dates are stored as separate year, month and day text columns,
        // written exactly as typed with no date check.
        sql = sql + ",[着手年月日_年] = '" + Esc(inp.着手年月日_年_手入力) + "'";
        sql = sql + ",[着手年月日_月] = '" + Esc(inp.着手年月日_月_手入力) + "'";
        sql = sql + ",[着手年月日_日] = '" + Esc(inp.着手年月日_日_手入力) + "'";
        sql = sql + ",[竣工年月日_年] = '" + Esc(inp.竣工年月日_年_手入力) + "'";
        sql = sql + ",[竣工年月日_月] = '" + Esc(inp.竣工年月日_月_手入力) + "'";
        sql = sql + ",[竣工年月日_日] = '" + Esc(inp.竣工年月日_日_手入力) + "'";

        // UPDATE実行
        CMdb.ExecuteNonQuery_con_trn要(sql, _con, _trn);
    }

    /// <summary>
    /// ///////////////////////////////////////////////////////////////////////////////////////////////
    /// SQLの作成
    /// </summary>
    public void UPDATE_SQL_IN01(C故障処理作業Inp inp, OleDbConnection _con, OleDbTransaction _trn)
    {
        string Sql = "";

        //SQL作成
        Sql = "UPDATE DB01_工事情報_処理状況 SET ";
        // As with DB00, there is no WHERE clause, so every row is set. The five 施設名 flags and
        // three 結果 flags go in unquoted; the seven text fields are escaped and quoted.
        Sql = Sql + " [施設名_本管_FLG] = " + inp.施設名_本管_FLG;
        Sql = Sql + " ,[施設名_人孔_FLG] = " + inp.施設名_人孔_FLG;
        Sql = Sql + " ,[施設名_桝_FLG] = " + inp.施設名_桝_FLG;
        Sql = Sql + " ,[施設名_取付管_FLG] = " + inp.施設名_取付管_FLG;
        Sql = Sql + " ,[施設名_その他_FLG] = " + inp.施設名_その他_FLG;
        Sql = Sql + " ,[施設名その他名称] = '" + Esc(inp.施設名その他名称_手入力) + "'";
        Sql = Sql + " ,[対応方法_内径] = '" + Esc(inp.対応方法_内径_手入力) + "'";
        Sql = Sql + " ,[対応方法_延長] = '" + Esc(inp.対応方法_延長_手入力) + "'";
        Sql = Sql + " ,[対応方法_スパン] = '" + Esc(inp.対応方法_スパン_手入力) + "'";
        Sql = Sql + " ,[対応方法_口径] = '" + Esc(inp.対応方法_口径_手入力) + "'";
        Sql = Sql + " ,[対応方法_か所] = '" + Esc(inp.対応方法_か所_手入力) + "'";
        Sql = Sql + " ,[対応方法_記事] = '" + Esc(inp.対応方法_記事_手入力) + "'";
        Sql = Sql + " ,[状況内容] = '" + Esc(inp.状況内容_手入力) + "'";
        Sql = Sql + " ,[結果_完了_FLG] = " + inp.結果_完了_FLG;
        Sql = Sql + " ,[結果_処理不能_FLG] = " + inp.結果_処理不能_FLG;
        Sql = Sql + " ,[結果_調査必要_FLG] = " + inp.結果_調査必要_FLG;

        // UPDATE実行
        CMdb.ExecuteNonQuery_con_trn要(Sql, _con, _trn);
    }

    /// <summary>
    /// ///////////////////////////////////////////////////////////////////////////////////////////////
    /// SQLの作成
    /// </summary>
    private void UPDATE_SQL_IN02(C故障処理作業Inp inp, OleDbConnection _con, OleDbTransaction _trn)
    {
        string Sql = "";

        //SQL作成
        Sql = "UPDATE DB02_工事情報_処理内容 SET ";
        // Every _FLG value is written unquoted, and the four text fields (特別施設名称, その他, カメラ実施, 土砂等)
        // are escaped and quoted. With no WHERE clause the values apply to every row.
        Sql = Sql + " [本管洗浄_FLG] = " + inp.本管洗浄_FLG;
        Sql = Sql + " ,[人孔洗浄_FLG] = " + inp.人孔洗浄_FLG;
        Sql = Sql + " ,[取付管ツマリ_FLG] = " + inp.取付管ツマリ_FLG;
        Sql = Sql + " ,[取付管洗浄_FLG] = " + inp.取付管洗浄_FLG;
        Sql = Sql + " ,[蓋ガタツキ補修_FLG] = " + inp.蓋ガタツキ補修_FLG;
        Sql = Sql + " ,[人孔蓋取替_FLG] = " + inp.人孔蓋取替_FLG;
        Sql = Sql + " ,[桝蓋取替_FLG] = " + inp.桝蓋取替_FLG;
        Sql = Sql + " ,[道路陥没仮埋め_FLG] = " + inp.道路陥没仮埋め_FLG;
        Sql = Sql + " ,[現場保安措置_FLG] = " + inp.現場保安措置_FLG;
        Sql = Sql + " ,[臭気_FLG] = " + inp.臭気_FLG;
        Sql = Sql + " ,[消毒防虫駆除_FLG] = " + inp.消毒防虫駆除_FLG;
        Sql = Sql + " ,[特別施設_FLG] = " + inp.特別施設_FLG;
        Sql = Sql + " ,[特別施設名称] = '" + Esc(inp.特別施設名称_手入力) + "'";
        Sql = Sql + " ,[現場確認機械_FLG] = " + inp.現場確認機械_FLG;
        Sql = Sql + " ,[現場確認車上_FLG] = " + inp.現場確認車上_FLG;
        Sql = Sql + " ,[現場確認分水_FLG] = " + inp.現場確認分水_FLG;
        Sql = Sql + " ,[現場確認吐水_FLG] = " + inp.現場確認吐水_FLG;
        Sql = Sql + " ,[現場確認集中豪雨_FLG] = " + inp.現場確認集中豪雨_FLG;
        Sql = Sql + " ,[その他_FLG] = " + inp.その他_FLG;
        Sql = Sql + " ,[その他] = '" + Esc(inp.その他名称_手入力) + "'";
        Sql = Sql + " ,[カメラ実施] = '" + Esc(inp.カメラ実施_手入力) + "'";
        Sql = Sql + " ,[土砂等] = '" + Esc(inp.土砂等_手入力) + "'";
        Sql = Sql + " ,[種類_土砂_FLG] = " + inp.種類_土砂_FLG;
        Sql = Sql + " ,[種類_ラード等_FLG] = " + inp.種類_ラード等_FLG;
        Sql = Sql + " ,[種類_モルタル等_FLG] = " + inp.種類_モルタル等_FLG;

        // UPDATE実行
        CMdb.ExecuteNonQuery_con_trn要(Sql, _con, _trn);
    }

    /// <summary>
    /// ///////////////////////////////////////////////////////////////////////////////////////////////
    /// SQLの作成
    /// </summary>
    private void UPDATE_SQL_IN03(C故障処理作業Inp inp, OleDbConnection _con, OleDbTransaction _trn)
    {
        string Sql = "";

        //SQL作成
        Sql = "UPDATE DB03_出勤情報待機班 SET ";
        // 出動タイプ_code and 出動車両_code are the only unquoted values here. Times are split into hour
        // and minute text columns and written as typed, with no range check.
        Sql = Sql + " [出動タイプ_CODE] = " + inp.出動タイプ_code;
        Sql = Sql + " ,[出動指示_年] = '" + Esc(inp.待機班_出動指示_年_手入力) + "'";
        Sql = Sql + " ,[出動指示_月] = '" + Esc(inp.待機班_出動指示_月_手入力) + "'";
        Sql = Sql + " ,[出動指示_日] = '" + Esc(inp.待機班_出動指示_日_手入力) + "'";
        Sql = Sql + " ,[出動指示_時] = '" + Esc(inp.待機班_出動指示_時_手入力) + "'";
        Sql = Sql + " ,[出動指示_分] = '" + Esc(inp.待機班_出動指示_分_手入力) + "'";
        Sql = Sql + " ,[出動報告時間_時] = '" + Esc(inp.待機班_出動報告時間_時_手入力) + "'";
        Sql = Sql + " ,[出動報告時間_分] = '" + Esc(inp.待機班_出動報告時間_分_手入力) + "'";
        Sql = Sql + " ,[現場到着時間_時] = '" + Esc(inp.待機班_現場到着時間_時_手入力) + "'";
        Sql = Sql + " ,[現場到着時間_分] = '" + Esc(inp.待機班_現場到着時間_分_手入力) + "'";
        Sql = Sql + " ,[完了報告時間_時] = '" + Esc(inp.待機班_完了報告時間_時_手入力) + "'";
        Sql = Sql + " ,[完了報告時間_分] = '" + Esc(inp.待機班_完了報告時間_分_手入力) + "'";
        Sql = Sql + " ,[移動時間_時間] = '" + Esc(inp.待機班_移動時間_時間_手入力) + "'";
        Sql = Sql + " ,[移動時間_分] = '" + Esc(inp.待機班_移動時間_分_手入力) + "'";
        Sql = Sql + " ,[控除時間_時間] = '" + Esc(inp.待機班_控除時間_時間_手入力) + "'";
        Sql = Sql + " ,[控除時間_分] = '" + Esc(inp.待機班_控除時間_分_手入力) + "'";
        Sql = Sql + " ,[超勤控除時間_時間] = '" + Esc(inp.待機班_超勤控除時間_時間_手入力) + "'";
        Sql = Sql + " ,[超勤控除時間_分] = '" + Esc(inp.待機班_超勤控除時間_分_手入力) + "'";
        Sql = Sql + " ,[人員] = '" + Esc(inp.待機班_人員_手入力) + "'";
        Sql = Sql + " ,[出動車両_CODE] = " + inp.出動車両_code;
        Sql = Sql + " ,[汚水ます状況調査工_昼] = '" + Esc(inp.汚水ます状況調査工_昼_手入力) + "'";
        Sql = Sql + " ,[汚水ます状況調査工_夜] = '" + Esc(inp.汚水ます状況調査工_夜_手入力) + "'";
        Sql = Sql + " ,[取付管洗浄工_昼] = '" + Esc(inp.取付管洗浄工_昼_手入力) + "'";
        Sql = Sql + " ,[取付管洗浄工_夜] = '" + Esc(inp.取付管洗浄工_夜_手入力) + "'";

        // UPDATE実行
        CMdb.ExecuteNonQuery_con_trn要(Sql, _con, _trn);
    }

    /// <summary>
    /// ///////////////////////////////////////////////////////////////////////////////////////////////
    /// SQLの作成
    /// </summary>
    private void UPDATE_SQL_IN04(C故障処理作業Inp inp, OleDbConnection _con, OleDbTransaction _trn)
    {
        string Sql = "";

        //SQL作成
        Sql = "UPDATE DB04_出勤情報待機班外 SET ";
        // Mirrors the 待機班 update for the crew outside the standby team, reading the 待機班外_ inputs.
        // All values here are quoted text, and again there is no WHERE clause.
        Sql = Sql + " [出動指示_年] = '" + Esc(inp.待機班外_出動指示_年_手入力) + "'";
        Sql = Sql + " ,[出動指示_月] = '" + Esc(inp.待機班外_出動指示_月_手入力) + "'";
        Sql = Sql + " ,[出動指示_日] = '" + Esc(inp.待機班外_出動指示_日_手入力) + "'";
        Sql = Sql + " ,[出動指示_時] = '" + Esc(inp.待機班外_出動指示_時_手入力) + "'";
        Sql = Sql + " ,[出動指示_分] = '" + Esc(inp.待機班外_出動指示_分_手入力) + "'";
        Sql = Sql + " ,[出動報告時間_時] = '" + Esc(inp.待機班外_出動報告時間_時_手入力) + "'";
        Sql = Sql + " ,[出動報告時間_分] = '" + Esc(inp.待機班外_出動報告時間_分_手入力) + "'";
        Sql = Sql + " ,[現場到着時間_時] = '" + Esc(inp.待機班外_現場到着時間_時_手入力) + "'";
        Sql = Sql + " ,[現場到着時間_分] = '" + Esc(inp.待機班外_現場到着時間_分_手入力) + "'";
        Sql = Sql + " ,[完了報告時間_時] = '" + Esc(inp.待機班外_完了報告時間_時_手入力) + "'";
        Sql = Sql + " ,[完了報告時間_分] = '" + Esc(inp.待機班外_完了報告時間_分_手入力) + "'";
        Sql = Sql + " ,[移動時間_時間] = '" + Esc(inp.待機班外_移動時間_時間_手入力) + "'";
        Sql = Sql + " ,[移動時間_分] = '" + Esc(inp.待機班外_移動時間_分_手入力) + "'";
        Sql = Sql + " ,[控除時間_時間] = '" + Esc(inp.待機班外_控除時間_時間_手入力) + "'";
        Sql = Sql + " ,[控除時間_分] = '" + Esc(inp.待機班外_控除時間_分_手入力) + "'";
        Sql = Sql + " ,[超勤控除時間_時間] = '" + Esc(inp.待機班外_超勤控除時間_時間_手入力) + "'";
        Sql = Sql + " ,[超勤控除時間_分] = '" + Esc(inp.待機班外_超勤控除時間_分_手入力) + "'";
        Sql = Sql + " ,[人員] = '" + Esc(inp.待機班外_人員_手入力) + "'";
        Sql = Sql + " ,[迅速_本管確認_昼] = '" + Esc(inp.迅速_本管確認_昼_手入力) + "'";
        Sql = Sql + " ,[迅速_本管確認_夜] = '" + Esc(inp.迅速_本管確認_夜_手入力) + "'";
        Sql = Sql + " ,[迅速_取付管確認_昼] = '" + Esc(inp.迅速_取付管確認_昼_手入力) + "'";
        Sql = Sql + " ,[迅速_取付管確認_夜] = '" + Esc(inp.迅速_取付管確認_夜_手入力) + "'";
        Sql = Sql + " ,[緊急_本管確認_昼] = '" + Esc(inp.緊急_本管確認_昼_手入力) + "'";
        Sql = Sql + " ,[緊急_本管確認_夜] = '" + Esc(inp.緊急_本管確認_夜_手入力) + "'";
        Sql = Sql + " ,[緊急_取付管確認_昼] = '" + Esc(inp.緊急_取付管確認_昼_手入力) + "'";
        Sql = Sql + " ,[緊急_取付管確認_夜] = '" + Esc(inp.緊急_取付管確認_夜_手入力) + "'";


        // UPDATE実行
        CMdb.ExecuteNonQuery_con_trn要(Sql, _con, _trn);
    }

    /// <summary>
    /// ///////////////////////////////////////////////////////////////////////////////////////////////
    /// SQLの作成
    /// </summary>
    private void UPDATE_SQL_IN05(C故障処理作業Inp inp, OleDbConnection _con, OleDbTransaction _trn)
    {
        string Sql = "";


        // Loops over CODE 0 to 29. Index i is both the list position and the CODE matched in
        // WHERE, so list entry 0 updates the row with CODE 0. C待機班外出動車両list needs at least 30
        // entries or the indexer throws; a CODE with no matching row simply updates nothing.
        for (int i = 0; i < 30; i++)
        {

            //SQL作成
            Sql = "UPDATE DB05_待機班外出動車両 SET ";
            Sql = Sql + " [単価計算用] = '" + Esc(inp.ts.C待機班外出動車両list[i].単価計算用_手入力) + "'";
            Sql = Sql + ",[処理票印刷用] = '" + Esc(inp.ts.C待機班外出動車両list[i].処理票印刷用_手入力) + "'";
            Sql = Sql + " WHERE [CODE] = " + i;

            // UPDATE実行
            CMdb.ExecuteNonQuery_con_trn要(Sql, _con, _trn);
        }
    }

    /// <summary>
    /// ///////////////////////////////////////////////////////////////////////////////////////////////
    /// SQLの作成
    /// </summary>
    private void UPDATE_SQL_IN06(C故障処理作業Inp inp, OleDbConnection _con, OleDbTransaction _trn)
    {
        string Sql = "";

        //SQL作成
        Sql = "UPDATE DB06_交通管理工仮設工材料費 SET ";
        // All 29 values are text, each escaped and quoted, and the update has no WHERE clause.
        Sql = Sql + "  [交通誘導員B_昼数量] = '" + Esc(inp.交通誘導員B_昼数量_手入力) + "'";
        Sql = Sql + " ,[交通誘導員B_昼人数] = '" + Esc(inp.交通誘導員B_昼人数_手入力) + "'";
        Sql = Sql + " ,[交通誘導員B_深夜数量] = '" + Esc(inp.交通誘導員B_深夜数量_手入力) + "'";
        Sql = Sql + " ,[交通誘導員B_深夜人数] = '" + Esc(inp.交通誘導員B_深夜人数_手入力) + "'";
        Sql = Sql + " ,[交通誘導員A_昼数量] = '" + Esc(inp.交通誘導員A_昼数量_手入力) + "'";
        Sql = Sql + " ,[交通誘導員A_昼人数] = '" + Esc(inp.交通誘導員A_昼人数_手入力) + "'";
        Sql = Sql + " ,[交通誘導員A_深夜数量] = '" + Esc(inp.交通誘導員A_深夜数量_手入力) + "'";
        Sql = Sql + " ,[交通誘導員A_深夜人数] = '" + Esc(inp.交通誘導員A_深夜人数_手入力) + "'";
        Sql = Sql + " ,[土のう設置工_昼数量] = '" + Esc(inp.土のう設置工_昼数量_手入力) + "'";
        Sql = Sql + " ,[土のう設置工_深夜数量] = '" + Esc(inp.土のう設置工_深夜数量_手入力) + "'";
        Sql = Sql + " ,[仮締切排水工_昼数量] = '" + Esc(inp.仮締切排水工_昼数量_手入力) + "'";
        Sql = Sql + " ,[仮締切排水工_深夜数量] = '" + Esc(inp.仮締切排水工_深夜数量_手入力) + "'";
        Sql = Sql + " ,[換気設備工_昼数量] = '" + Esc(inp.換気設備工_昼数量_手入力) + "'";
        Sql = Sql + " ,[換気設備工_深夜数量] = '" + Esc(inp.換気設備工_深夜数量_手入力) + "'";
        Sql = Sql + " ,[保安要員使用人数] = '" + Esc(inp.保安要員使用人数_手入力) + "'";
        Sql = Sql + " ,[記事] = '" + Esc(inp.記事_手入力) + "'";
        Sql = Sql + " ,[材料費_汚水桝ｺﾝｸﾘ蓋幅30] = '" + Esc(inp.材料費_汚水桝ｺﾝｸﾘ蓋幅30_手入力) + "'";
        Sql = Sql + " ,[材料費_汚水桝ｺﾝｸﾘ蓋幅35] = '" + Esc(inp.材料費_汚水桝ｺﾝｸﾘ蓋幅35_手入力) + "'";
        Sql = Sql + " ,[材料費_汚水桝ｺﾝｸﾘ蓋内径50] = '" + Esc(inp.材料費_汚水桝ｺﾝｸﾘ蓋内径50_手入力) + "'";
        Sql = Sql + " ,[材料費_汚水桝鉄蓋内径50] = '" + Esc(inp.材料費_汚水桝鉄蓋内径50_手入力) + "'";
        Sql = Sql + " ,[材料費_人孔ｺﾝｸﾘ蓋内径60] = '" + Esc(inp.材料費_人孔ｺﾝｸﾘ蓋内径60_手入力) + "'";
        Sql = Sql + " ,[材料費_クラッシャランC40] = '" + Esc(inp.材料費_クラッシャランC40_手入力) + "'";
        Sql = Sql + " ,[材料費_クラッシャランRC40] = '" + Esc(inp.材料費_クラッシャランRC40_手入力) + "'";
        Sql = Sql + " ,[材料費_しゃ断層用砂] = '" + Esc(inp.材料費_しゃ断層用砂_手入力) + "'";
        Sql = Sql + " ,[材料費_スミチオン乳剤] = '" + Esc(inp.材料費_スミチオン乳剤_手入力) + "'";
        Sql = Sql + " ,[材料費_クレゾール] = '" + Esc(inp.材料費_クレゾール_手入力) + "'";
        Sql = Sql + " ,[材料費_土のう袋] = '" + Esc(inp.材料費_土のう袋_手入力) + "'";
        Sql = Sql + " ,[材料費_常温合材] = '" + Esc(inp.材料費_常温合材_手入力) + "'";
        Sql = Sql + " ,[材料費_苦情事故等の報告] = '" + Esc(inp.材料費_苦情事故等の報告_手入力) + "'";

        // UPDATE実行
        CMdb.ExecuteNonQuery_con_trn要(Sql, _con, _trn);
    }

    /// <summary>
    /// ///////////////////////////////////////////////////////////////////////////////////////////////
    /// SQLの作成
    /// </summary>
    private void UPDATE_SQL_IN07A(C故障処理作業Inp inp, OleDbConnection _con, OleDbTransaction _trn)
    {
        string Sql = "";

        // Writes rows CODE 0 to 98 of the team 1 table, one UPDATE each, taking list entry i for
        // CODE i, so the list must hold at least 99 entries. The B to E methods repeat this shape
        // for teams 2 to 5 with their own lists.
        for (int i = 0; i < 99; i++)
        {

            //SQL作成
            Sql = "UPDATE DB07_A_工事内容_1班 SET ";
            // 待機状況_code is inserted unquoted; the other five columns are escaped text.
            Sql = Sql + "[待機状況_CODE] = " + inp.k1.C工事内容_1班list[i].待機状況_code;
            Sql = Sql + ",[開始時刻] = '" + Esc(inp.k1.C工事内容_1班list[i].開始時刻_手入力) + "'";
            Sql = Sql + ",[終了時刻] = '" + Esc(inp.k1.C工事内容_1班list[i].終了時刻_手入力) + "'";
            Sql = Sql + ",[待機場所] = '" + Esc(inp.k1.C工事内容_1班list[i].待機場所_手入力) + "'";
            Sql = Sql + ",[備考1] = '" + Esc(inp.k1.C工事内容_1班list[i].備考1_手入力) + "'";
            Sql = Sql + ",[備考2] = '" + Esc(inp.k1.C工事内容_1班list[i].備考2_手入力) + "'";
            // CODE comes from the loop index, not from the list entry, so list order alone decides
            // which row each entry lands in.
            Sql = Sql + " WHERE [CODE] = " + i;

            // UPDATE実行
            CMdb.ExecuteNonQuery_con_trn要(Sql, _con, _trn);

        }
    }


    /// <summary>
    /// ///////////////////////////////////////////////////////////////////////////////////////////////
    /// SQLの作成
    /// </summary>
    private void UPDATE_SQL_IN07B(C故障処理作業Inp inp, OleDbConnection _con, OleDbTransaction _trn)
    {
        string Sql = "";


        // Same 99-row pattern as team 1, reading inp.k2.C工事内容_2班list.
        for (int i = 0; i < 99; i++)
        {
            //SQL作成
            Sql = "UPDATE DB07_B_工事内容_2班 SET ";
            Sql = Sql + "[待機状況_CODE] = " + inp.k2.C工事内容_2班list[i].待機状況_code;
            Sql = Sql + ",[開始時刻] = '" + Esc(inp.k2.C工事内容_2班list[i].開始時刻_手入力) + "'";
            Sql = Sql + ",[終了時刻] = '" + Esc(inp.k2.C工事内容_2班list[i].終了時刻_手入力) + "'";
            Sql = Sql + ",[待機場所] = '" + Esc(inp.k2.C工事内容_2班list[i].待機場所_手入力) + "'";
            Sql = Sql + ",[備考1] = '" + Esc(inp.k2.C工事内容_2班list[i].備考1_手入力) + "'";
            Sql = Sql + ",[備考2] = '" + Esc(inp.k2.C工事内容_2班list[i].備考2_手入力) + "'";
            Sql = Sql + " WHERE [CODE] = " + i;

            // UPDATE実行
            CMdb.ExecuteNonQuery_con_trn要(Sql, _con, _trn);

        }
    }

    /// <summary>
    /// ///////////////////////////////////////////////////////////////////////////////////////////////
    /// SQLの作成
    /// </summary>
    private void UPDATE_SQL_IN07C(C故障処理作業Inp inp, OleDbConnection _con, OleDbTransaction _trn)
    {
        string Sql = "";

        // Same 99-row pattern, reading inp.k3.C工事内容_3班list.
        for (int i = 0; i < 99; i++)
        {

            //SQL作成
            Sql = "UPDATE DB07_C_工事内容_3班 SET ";
            Sql = Sql + "[待機状況_CODE] = " + inp.k3.C工事内容_3班list[i].待機状況_code;
            Sql = Sql + ",[開始時刻] = '" + Esc(inp.k3.C工事内容_3班list[i].開始時刻_手入力) + "'";
            Sql = Sql + ",[終了時刻] = '" + Esc(inp.k3.C工事内容_3班list[i].終了時刻_手入力) + "'";
            Sql = Sql + ",[待機場所] = '" + Esc(inp.k3.C工事内容_3班list[i].待機場所_手入力) + "'";
            Sql = Sql + ",[備考1] = '" + Esc(inp.k3.C工事内容_3班list[i].備考1_手入力) + "'";
            Sql = Sql + ",[備考2] = '" + Esc(inp.k3.C工事内容_3班list[i].備考2_手入力) + "'";
            Sql = Sql + " WHERE [CODE] = " + i;

            // UPDATE実行
            CMdb.ExecuteNonQuery_con_trn要(Sql, _con, _trn);

        }
    }

    /// <summary>
    /// ///////////////////////////////////////////////////////////////////////////////////////////////
    /// SQLの作成
    /// </summary>
    private void UPDATE_SQL_IN07D(C故障処理作業Inp inp, OleDbConnection _con, OleDbTransaction _trn)
    {
        string Sql = "";

        // Same 99-row pattern, reading inp.k4.C工事内容_4班list.
        for (int i = 0; i < 99; i++)
        {
            //SQL作成
            Sql = "UPDATE DB07_D_工事内容_4班 SET ";
            Sql = Sql + "[待機状況_CODE] = " + inp.k4.C工事内容_4班list[i].待機状況_code;
            Sql = Sql + ",[開始時刻] = '" + Esc(inp.k4.C工事内容_4班list[i].開始時刻_手入力) + "'";
            Sql = Sql + ",[終了時刻] = '" + Esc(inp.k4.C工事内容_4班list[i].終了時刻_手入力) + "'";
            Sql = Sql + ",[待機場所] = '" + Esc(inp.k4.C工事内容_4班list[i].待機場所_手入力) + "'";
            Sql = Sql + ",[備考1] = '" + Esc(inp.k4.C工事内容_4班list[i].備考1_手入力) + "'";
            Sql = Sql + ",[備考2] = '" + Esc(inp.k4.C工事内容_4班list[i].備考2_手入力) + "'";
            Sql = Sql + " WHERE [CODE] = " + i;

            // UPDATE実行
            CMdb.ExecuteNonQuery_con_trn要(Sql, _con, _trn);

        }
    }
    /// <summary>
    /// ///////////////////////////////////////////////////////////////////////////////////////////////
    /// SQLの作成
    /// </summary>
    private void UPDATE_SQL_IN07E(C故障処理作業Inp inp, OleDbConnection _con, OleDbTransaction _trn)
    {
        string Sql = "";

        // Same 99-row pattern, reading inp.k5.C工事内容_5班list.
        for (int i = 0; i < 99; i++)
        {
            //SQL作成
            Sql = "UPDATE DB07_E_工事内容_5班 SET ";
            Sql = Sql + "[待機状況_CODE] = " + inp.k5.C工事内容_5班list[i].待機状況_code;
            Sql = Sql + ",[開始時刻] = '" + Esc(inp.k5.C工事内容_5班list[i].開始時刻_手入力) + "'";
            Sql = Sql + ",[終了時刻] = '" + Esc(inp.k5.C工事内容_5班list[i].終了時刻_手入力) + "'";
            Sql = Sql + ",[待機場所] = '" + Esc(inp.k5.C工事内容_5班list[i].待機場所_手入力) + "'";
            Sql = Sql + ",[備考1] = '" + Esc(inp.k5.C工事内容_5班list[i].備考1_手入力) + "'";
            Sql = Sql + ",[備考2] = '" + Esc(inp.k5.C工事内容_5班list[i].備考2_手入力) + "'";
            Sql = Sql + " WHERE [CODE] = " + i;

            // UPDATE実行
            CMdb.ExecuteNonQuery_con_trn要(Sql, _con, _trn);

        }
    }



    /// <summary>
    /// ///////////////////////////////////////////////////////////////////////////////////////////////
    /// SQLの作成
    /// </summary>
    private void UPDATE_SQL_IN08A(C故障処理作業Inp inp, OleDbConnection _con, OleDbTransaction _trn)
    {
        string Sql = "";

        // Writes CODE 0 to 29 of the team 1 vehicle table from list entry i, so the list needs at
        // least 30 entries. Only 台数 changes, and it is escaped and stored as quoted text.
        for (int i = 0; i < 30; i++)
        {
            //SQL作成
            Sql = "UPDATE DB08_A_時間管理_待機車両_1班 SET ";
            Sql = Sql + "[台数] = '" + Esc(inp.jt1.C時間管理_待機車両_1班list[i].台数) + "'";
            Sql = Sql + " WHERE [CODE] = " + i;

            // UPDATE実行
            CMdb.ExecuteNonQuery_con_trn要(Sql, _con, _trn);
        }

    }


    /// <summary>
    /// ///////////////////////////////////////////////////////////////////////////////////////////////
    /// SQLの作成
    /// </summary>
    private void UPDATE_SQL_IN08B(C故障処理作業Inp inp, OleDbConnection _con, OleDbTransaction _trn)
    {
        string Sql = "";

        // Same 30-row 台数 update for team 2.
        for (int i = 0; i < 30; i++)
        {

            //SQL作成
            Sql = "UPDATE DB08_B_時間管理_待機車両_2班 SET ";
            Sql = Sql + "[台数] = '" + Esc(inp.jt2.C時間管理_待機車両_2班list[i].台数) + "'";
            Sql = Sql + " WHERE [CODE] = " + i;

            // UPDATE実行
            CMdb.ExecuteNonQuery_con_trn要(Sql, _con, _trn);

        }
    }

    /// <summary>
    /// ///////////////////////////////////////////////////////////////////////////////////////////////
    /// SQLの作成
    /// </summary>
    private void UPDATE_SQL_IN08C(C故障処理作業Inp inp, OleDbConnection _con, OleDbTransaction _trn)
    {
        string Sql = "";

        // Same 30-row 台数 update for team 3.
        for (int i = 0; i < 30; i++)
        {

            //SQL作成
            Sql = "UPDATE DB08_C_時間管理_待機車両_3班 SET ";
            Sql = Sql + "[台数] = '" + Esc(inp.jt3.C時間管理_待機車両_3班list[i].台数) + "'";
            Sql = Sql + " WHERE [CODE] = " + i;

            // UPDATE実行
            CMdb.ExecuteNonQuery_con_trn要(Sql, _con, _trn);

        }
    }
    /// <summary>
    /// ///////////////////////////////////////////////////////////////////////////////////////////////
    /// SQLの作成
    /// </summary>
    private void UPDATE_SQL_IN08D(C故障処理作業Inp inp, OleDbConnection _con, OleDbTransaction _trn)
    {
        string Sql = "";

        // Same 30-row 台数 update for team 4.
        for (int i = 0; i < 30; i++)
        {

            //SQL作成
            Sql = "UPDATE DB08_D_時間管理_待機車両_4班 SET ";
            Sql = Sql + "[台数] = '" + Esc(inp.jt4.C時間管理_待機車両_4班list[i].台数) + "'";
            Sql = Sql + " WHERE [CODE] = " + i;

            // UPDATE実行
            CMdb.ExecuteNonQuery_con_trn要(Sql, _con, _trn);

        }
    }

    /// <summary>
    /// ///////////////////////////////////////////////////////////////////////////////////////////////
    /// SQLの作成
    /// </summary>
    private void UPDATE_SQL_IN08E(C故障処理作業Inp inp, OleDbConnection _con, OleDbTransaction _trn)
    {
        string Sql = "";

        // Same 30-row 台数 update for team 5.
        for (int i = 0; i < 30; i++)
        {

            //SQL作成
            Sql = "UPDATE DB08_E_時間管理_待機車両_5班 SET ";
            Sql = Sql + "[台数] = '" + Esc(inp.jt5.C時間管理_待機車両_5班list[i].台数) + "'";
            Sql = Sql + " WHERE [CODE] = " + i;

            // UPDATE実行
            CMdb.ExecuteNonQuery_con_trn要(Sql, _con, _trn);

        }
    }

    /// <summary>
    /// ///////////////////////////////////////////////////////////////////////////////////////////////
    /// SQLの作成
    /// </summary>
    /// <param name="inp"></param>
    private void UPDATE_SQL_IN09(C故障処理作業Inp inp, OleDbConnection _con, OleDbTransaction _trn)
    {
        string Sql = "";

        // Eleven rows, CODE 0 to 10. The 昼間 and 深夜間 fields of each entry fill the 昼 and 夜 columns,
        // for both 計算値 and 精算値.
        for (int i = 0; i < 11; i++)
        {

            //SQL作成
            Sql = "UPDATE DB09_自由入力_待機班 SET ";
            Sql = Sql + "[昼計算値] = '" + Esc(inp.th.C自由入力待機班list[i].昼間計算値_手入力) + "'";
            Sql = Sql + ",[昼精算値] = '" + Esc(inp.th.C自由入力待機班list[i].昼間精算値_手入力) + "'";
            Sql = Sql + ",[夜計算値] = '" + Esc(inp.th.C自由入力待機班list[i].深夜間計算値_手入力) + "'";
            Sql = Sql + ",[夜精算値] = '" + Esc(inp.th.C自由入力待機班list[i].深夜間精算値_手入力) + "'";
            Sql = Sql + " WHERE [CODE] = " + i;

            // UPDATE実行
            CMdb.ExecuteNonQuery_con_trn要(Sql, _con, _trn);

        }
    }
    /// <summary>
    /// ///////////////////////////////////////////////////////////////////////////////////////////////
    /// SQLの作成
    /// </summary>
    /// <param name="inp"></param>
    private void UPDATE_SQL_IN10(C故障処理作業Inp inp, OleDbConnection _con, OleDbTransaction _trn)
    {
        string Sql = "";

        // 28 rows, CODE 0 to 27, with the same column mapping as the standby-team free input, so
        // the list needs at least 28 entries.
        for (int i = 0; i < 28; i++)
        {

            //SQL作成
            Sql = "UPDATE DB10_自由入力_待機班外出動 SET ";
            Sql = Sql + "[昼計算値] = '" + Esc(inp.tgs.C自由入力待機班外出動list[i].昼間計算値_手入力) + "'";
            Sql = Sql + ",[昼精算値] = '" + Esc(inp.tgs.C自由入力待機班外出動list[i].昼間精算値_手入力) + "'";
            Sql = Sql + ",[夜計算値] = '" + Esc(inp.tgs.C自由入力待機班外出動list[i].深夜間計算値_手入力) + "'";
            Sql = Sql + ",[夜精算値] = '" + Esc(inp.tgs.C自由入力待機班外出動list[i].深夜間精算値_手入力) + "'";
            Sql = Sql + " WHERE [CODE] = " + i;

            // UPDATE実行
            CMdb.ExecuteNonQuery_con_trn要(Sql, _con, _trn);

        }
    }
    /// <summary>
    /// ///////////////////////////////////////////////////////////////////////////////////////////////
    /// SQLの作成
    /// </summary>
    /// <param name="inp"></param>
    private void UPDATE_SQL_IN11(C故障処理作業Inp inp, OleDbConnection _con, OleDbTransaction _trn)
    {
        string Sql = "";

        // 28 rows again, but only the two 精算値 columns are written; the 計算値 columns keep their
        // stored values.
        for (int i = 0; i < 28; i++)
        {

            //SQL作成
            Sql = "UPDATE DB11_自由入力_待機班外待機 SET ";
            Sql = Sql + "[昼精算値] = '" + Esc(inp.tgt.C自由入力待機班外待機list[i].昼間精算値_手入力) + "'";
            Sql = Sql + ",[夜精算値] = '" + Esc(inp.tgt.C自由入力待機班外待機list[i].深夜間精算値_手入力) + "'";
            Sql = Sql + " WHERE [CODE] = " + i;

            // UPDATE実行
            CMdb.ExecuteNonQuery_con_trn要(Sql, _con, _trn);

        }
    }

    /// <summary>
    /// ///////////////////////////////////////////////////////////////////////////////////////////////
    /// SQLの作成
    /// </summary>
    public void UPDATE_SQL_INF1(C故障処理作業Inp inp, OleDbConnection _con, OleDbTransaction _trn)
    {
        string Sql = "";

        //SQL作成
        Sql = "UPDATE DBF1_依頼者 SET ";
        // App.選択row picks both the list entry and the CODE of the row to update: for 選択row 3,
        // entry 3 is written to the row whose CODE is 3. It must be within the list's range or the
        // indexer throws.
        Sql = Sql + " [依頼者1] = '" + Esc(inp.ir.C依頼者list[App.選択row].依頼者1_手入力) + "'";
        Sql = Sql + " ,[依頼者2] = '" + Esc(inp.ir.C依頼者list[App.選択row].依頼者2_手入力) + "'";
        Sql = Sql + " ,[依頼者連絡先] = '" + Esc(inp.ir.C依頼者list[App.選択row].依頼者連絡先_手入力) + "'";
        Sql = Sql + " WHERE [CODE] = " + App.選択row;

        // UPDATE実行
        CMdb.ExecuteNonQuery_con_trn要(Sql, _con, _trn);
    }

    /// <summary>
    /// ///////////////////////////////////////////////////////////////////////////////////////////////
    /// SQLの作成
    /// </summary>
    public void UPDATE_SQL_INF2(C故障処理作業Inp inp, OleDbConnection _con, OleDbTransaction _trn)
    {
        string Sql = "";

        //SQL作成
        Sql = "UPDATE DBF2_現場責任者 SET ";
        // Same selection rule as UPDATE_SQL_INF1: entry App.選択row is written to CODE App.選択row.
        Sql = Sql + " [現場責任者名] = '" + Esc(inp.gbs.C現場責任者list[App.選択row].現場責任者_手入力) + "'";
        Sql = Sql + " WHERE [CODE] = " + App.選択row;

        // UPDATE実行
        CMdb.ExecuteNonQuery_con_trn要(Sql, _con, _trn);
    }

    /// <summary>
    /// Selects every row of 単価_DATA through the caller's connection and transaction.
    /// </summary>
    public void SELECT_SQL_T01(C故障処理作業Inp inp, OleDbConnection _con, OleDbTransaction _trn)
    {
        DataTable dt = new DataTable();
        string Sql = "";

        //SQL作成
        Sql = "SELECT *  FROM 単価_DATA ";

        // SELECT実行
        CMdb.ExecuteSql_con_trn要(Sql, -1, _con, _trn);
    }

    /// <summary>
    /// ///////////////////////////////////////////////////////////////////////////////////////////////
    /// SQLの作成
    /// </summary>
    public string INSERT_SQL_単価00(C完了届 list, C故障処理作業Inp inp, int row, OleDbConnection _con, OleDbTransaction _trn)
    {
        // UPDATEの時間
        System.DateTime t_temp = System.DateTime.Now;
        string Sql = "";
        string nendo = "";

        // 年度設定 reads the globally held App.dt.ks.inp rather than the inp argument, so the year
        // follows the global input.
        nendo = 年度設定();

        //SQL作成
        Sql = "INSERT INTO 使用単価 ( ";
        Sql += "[年度]";
        Sql += ",[出張所]";
        Sql += ",[作業番号]";
        Sql += ",[保存日時]";
        Sql += ",[メンテコード]";
        Sql += ",[単価コード]";
        Sql += ",[単位]";
        Sql += ",[数量]";
        Sql += ",[単価]";
        Sql += ",[金額]";
        Sql += ",[施工区分]";
        Sql += ",[名称]";
        Sql += ",[形状]";
        Sql += ",[数量1]";
        Sql += ",[数量2]";
        Sql += ") VALUES (";
        Sql = Sql + "'" + nendo + "',";
        Sql = Sql + "'" + App.施工地域名称 + "',";
        Sql = Sql + "'" + Esc(inp.作業番号_手入力) + "',";
        // The timestamp becomes text through DateTime's default ToString, so its format follows
        // the current culture. It is stored as a quoted string.
        Sql = Sql + "'" + t_temp + "',";
        Sql = Sql + "'" + Esc(list.メンテコード) + "',";
        Sql = Sql + "'" + Esc(list.単価番号_手入力) + "',";
        Sql = Sql + "'" + Esc(list.単位_手入力) + "',";
        // When a head count is given, 数量 holds the combined text: 数量 2 and 人数 3 give 2 × 3, while
        // 数量1 and 数量2 below keep 2 and 3 apart. With 人数 empty, 数量 and 数量1 both hold 2 and 数量2 is
        // empty.
        if (list.人数_手入力 != "")
        {
            Sql = Sql + "'" + Esc(list.数量_手入力) + " × " + Esc(list.人数_手入力) + "',";
        }
        else
        {
            Sql = Sql + "'" + Esc(list.数量_手入力) + "',";
        }
        Sql = Sql + "'" + Esc(list.単価_手入力) + "',";
        Sql = Sql + "'" + Esc(list.金額_手入力) + "',";
        Sql = Sql + "'" + Esc(list.施工区分_手入力) + "',";
        Sql = Sql + "'" + Esc(list.名称_手入力) + "',";
        Sql = Sql + "'" + Esc(list.形状_手入力) + "',";
        Sql = Sql + "'" + Esc(list.数量_手入力) + "',";
        Sql = Sql + "'" + Esc(list.人数_手入力) + "' )";

        return Sql;
    }

    /// <summary>
    /// ///////////////////////////////////////////////////////////////////////////////////////////////
    /// SQLの作成
    /// </summary>
    public string UPDATE_SQL_単価00(C完了届 list, C故障処理作業Inp inp, OleDbConnection _con, OleDbTransaction _trn)
    {
        // UPDATEの時間
        System.DateTime t_temp = System.DateTime.Now;
        string Sql = "";
        string 年度 = "";

        // Builds the UPDATE counterpart of INSERT_SQL_単価00 with the same values and the same 数量
        // rule.
        年度 = 年度設定();

        //SQL作成
        Sql = "UPDATE 使用単価 SET ";
        // 年度 is quoted as in the INSERT.
        Sql = Sql + "[年度] = '" + 年度 + "'";
        Sql = Sql + ",[出張所] = '" + App.施工地域名称 + "'";
        Sql = Sql + ",[作業番号] = '" + Esc(inp.作業番号_手入力) + "'";
        Sql = Sql + ",[保存日時] = '" + t_temp + "'";
        Sql = Sql + ",[メンテコード] = '" + Esc(list.メンテコード) + "'";
        Sql = Sql + ",[単価コード] = '" + Esc(list.単価番号_手入力) + "'";
        Sql = Sql + ",[単位] = '" + Esc(list.単位_手入力) + "'";
        if (list.人数_手入力 != "")
        {
            Sql = Sql + ",[数量] = '" + Esc(list.数量_手入力) + " × " + Esc(list.人数_手入力) + "'";
        }
        else
        {
            Sql = Sql + ",[数量] = '" + Esc(list.数量_手入力) + "'";
        }
        Sql = Sql + ",[単価] = '" + Esc(list.単価_手入力) + "'";
        Sql = Sql + ",[金額] = '" + Esc(list.金額_手入力) + "'";
        Sql = Sql + ",[施工区分] = '" + Esc(list.施工区分_手入力) + "'";
        Sql = Sql + ",[名称] = '" + Esc(list.名称_手入力) + "'";
        Sql = Sql + ",[形状] = '" + Esc(list.形状_手入力) + "'";
        Sql = Sql + ",[数量1] = '" + Esc(list.数量_手入力) + "'";
        // No WHERE clause is added, so when executed this statement sets the same values on every
        // row of 使用単価.
        Sql = Sql + ",[数量2] = '" + Esc(list.人数_手入力) + "'";

        return Sql;
    }

    /// <summary>
    /// ///////////////////////////////////////////////////////////////////////////////////////////////
    /// 西新宿対応
    /// </summary>
    public void UPDATE_SQL_IN12(C故障処理作業Inp inp, OleDbConnection _con, OleDbTransaction _trn)
    {
        string Sql = "";

        //SQL作成
        Sql = "UPDATE DB12_西新宿対応 SET ";
        // Writes the 西新宿対応 inputs with no WHERE clause. The two 作業区分 flags, 出動形態, the six 警報 flags
        // and 西新宿対応_FLG go in unquoted, everything else through Esc. The spaces padding the column
        // names are only layout inside the SQL text.
        Sql = Sql + " [作業番号]         = '" + Esc(inp.作業番号_西新宿対応) + "'";
        Sql = Sql + ",[作業通報番号]     = '" + Esc(inp.作業通報番号_西新宿対応) + "'";
        Sql = Sql + ",[仮番号]           = '" + Esc(inp.仮番号_西新宿対応) + "'";
        Sql = Sql + ",[作業区分_昼間]    = " + inp.作業区分_昼_西新宿対応;
        Sql = Sql + ",[作業区分_深夜間]  = " + inp.作業区分_夜_西新宿対応;
        Sql = Sql + ",[出動指示_年]      = '" + Esc(inp.出動指示_年_西新宿対応) + "'";
        Sql = Sql + ",[出動指示_月]      = '" + Esc(inp.出動指示_月_西新宿対応) + "'";
        Sql = Sql + ",[出動指示_日]      = '" + Esc(inp.出動指示_日_西新宿対応) + "'";
        Sql = Sql + ",[出動指示_時]      = '" + Esc(inp.出動指示_時_西新宿対応) + "'";
        Sql = Sql + ",[出動指示_分]      = '" + Esc(inp.出動指示_分_西新宿対応) + "'";
        Sql = Sql + ",[完了報告_時]      = '" + Esc(inp.完了報告_時_西新宿対応) + "'";
        Sql = Sql + ",[完了報告_分]      = '" + Esc(inp.完了報告_分_西新宿対応) + "'";
        Sql = Sql + ",[出動形態]         = " + inp.出動形態_西新宿対応;
        Sql = Sql + ",[施工会社]         = '" + Esc(inp.施工会社_西新宿対応) + "'";
        Sql = Sql + ",[現場責任者名]     = '" + Esc(inp.現場責任者名_西新宿対応) + "'";
        Sql = Sql + ",[代表取締役名]         = '" + Esc(inp.代表取締役名_西新宿対応) + "'";
        Sql = Sql + ",[代表理事名]     = '" + Esc(inp.代表理事名_西新宿対応) + "'";
        Sql = Sql + ",[普通作業員]       = '" + Esc(inp.普通作業員_西新宿対応) + "'";
        Sql = Sql + ",[交通誘導員]       = '" + Esc(inp.交通誘導員_西新宿対応) + "'";
        Sql = Sql + ",[ライトバン]       = '" + Esc(inp.ライトバン_西新宿対応) + "'";
        Sql = Sql + ",[警報_大雨_注意報] = " + inp.警報_大雨_注意報_西新宿対応;
        Sql = Sql + ",[警報_大雨_警報]   = " + inp.警報_大雨_警報_西新宿対応;
        Sql = Sql + ",[警報_雷_注意報]   = " + inp.警報_雷_注意報_西新宿対応;
        Sql = Sql + ",[警報_雷_警報]     = " + inp.警報_雷_警報_西新宿対応;
        Sql = Sql + ",[警報_洪水_注意報] = " + inp.警報_洪水_注意報_西新宿対応;
        Sql = Sql + ",[警報_洪水_警報]   = " + inp.警報_洪水_警報_西新宿対応;
        Sql = Sql + ",[対応方法手入力]   = '" + Esc(inp.対応方法手入力_西新宿対応) + "'";
        Sql = Sql + ",[状況]             = '" + Esc(inp.状況_西新宿対応) + "'";
        Sql = Sql + ",[記事]             = '" + Esc(inp.記事_西新宿対応) + "'";
        Sql = Sql + ",[西新宿対応FLG] = " + inp.西新宿対応_FLG;



        // UPDATE実行
        CMdb.ExecuteNonQuery_con_trn要(Sql, _con, _trn);
    }


    /// <summary>
    /// ///////////////////////////////////////////////////////////////////////////////////////////////
    /// 年度算出
    /// </summary>
    public string 年度設定()
    {
        string 年度 = "";
        // Callers must have filled App.dt.ks.inp before this runs, since no argument supplies the
        // dates.
        C故障処理作業Inp inp = App.dt.ks.inp;

        // The 待機班 dispatch date wins. The 待機班外 date is used only when the 待機班 year is empty, and
        // with both years empty the result is an empty string.
        if (inp.待機班_出動指示_年_手入力 != "")
        {
            // A month of 3 or less raises the year by one: year 5 with month 2 gives R6. The month
            // text must parse as a 16-bit integer, or Convert.ToInt16 throws FormatException,
            // which is what an empty month with a non-empty year does.
            if (System.Convert.ToInt16(inp.待機班_出動指示_月_手入力) <= 3)
            {
                年度 = "R" + System.Convert.ToString(System.Convert.ToInt16(inp.待機班_出動指示_年_手入力) + 1);
            }
            else
            {
                // Here the year text is used as typed with no parse, while the +1 branch reformats
                // it: year 05 with month 4 gives R05, but with month 2 gives R6.
                年度 = "R" + inp.待機班_出動指示_年_手入力;
            }
        }
        else if (inp.待機班外_出動指示_年_手入力 != "")
        {
            // Same rule applied to the 待機班外 dispatch date.
            if (System.Convert.ToInt16(inp.待機班外_出動指示_月_手入力) <= 3)
            {
                年度 = "R" + System.Convert.ToString(System.Convert.ToInt16(inp.待機班外_出動指示_年_手入力) + 1);
            }
            else
            {
                年度 = "R" + inp.待機班外_出動指示_年_手入力;
            }
        }

        return 年度;
    }





    /// <summary>
    /// ///////////////////////////////////////////////////////////////////////////////////////////////
    /// 東京都区呼出
    /// </summary>
    public void 東京都区呼出(int 東京都区CODE)
    {
        // Codes 1 to 23 map to ward names. Any other code, including 0, hits default and clears
        // App.施工地域名称, so no name is left from an earlier job.
        switch (東京都区CODE)
        {
            // Putting default first changes nothing in C#: a switch matches case labels regardless
            // of their order, so default runs only for codes without a case.
            default:
                App.施工地域名称 = "";
                break;
            case 1:
                App.施工地域名称 = "千代田";
                break;
            case 2:
                App.施工地域名称 = "中央";
                break;
            case 3:
                App.施工地域名称 = "港";
                break;
            case 4:
                App.施工地域名称 = "渋谷";
                break;
            case 5:
                App.施工地域名称 = "文京";
                break;
            case 6:
                App.施工地域名称 = "台東";
                break;
            case 7:
                App.施工地域名称 = "荒川";
                break;
            case 8:
                App.施工地域名称 = "豊島";
                break;
            case 9:
                App.施工地域名称 = "北";
                break;
            case 10:
                App.施工地域名称 = "足立";
                break;
            case 11:
                App.施工地域名称 = "江東";
                break;
            case 12:
                App.施工地域名称 = "墨田";
                break;
            case 13:
                App.施工地域名称 = "葛飾";
                break;
            case 14:
                App.施工地域名称 = "江戸川";
                break;
            case 15:
                // Code 15 yields 新宿, the same name DB追加 forces when 西新宿対応 is set.
                App.施工地域名称 = "新宿";
                break;
            case 16:
                App.施工地域名称 = "中野";
                break;
            case 17:
                App.施工地域名称 = "杉並";
                break;
            case 18:
                App.施工地域名称 = "板橋";
                break;
            case 19:
                App.施工地域名称 = "練馬";
                break;
            case 20:
                App.施工地域名称 = "品川";
                break;
            case 21:
                App.施工地域名称 = "目黒";
                break;
            case 22:
                App.施工地域名称 = "大田";
                break;
            case 23:
                App.施工地域名称 = "世田谷";
                break;
        }



    }

    /// <summary>
    /// SQL文字列値のエスケープ
    /// </summary>
    private static string Esc(object value)
    {
        // null becomes an empty string. Anything else is turned into text with every single quote
        // doubled, so it's becomes it''s and stays one literal inside the surrounding quotes.
        // Taking object lets numeric fields be passed too.
        return value == null ? "" : value.ToString().Replace("'", "''");
    }

    /// <summary>
    /// Database helper shared by all methods. DB取得 connects and disconnects it for each read; the
    /// others use it only with a caller's connection and transaction.
    /// </summary>
    private ClassMdb CMdb = new ClassMdb();
    /// <summary>
    /// Data source for DB取得. Each getter and each write entry point sets it before use.
    /// </summary>
    private string dsn = "";
    /// <summary>
    /// Written by DB取得 and DB取得_con_trn要; UPDATE_SQL_IN00 uses a local of the same name instead.
    /// </summary>
    private string sql = "";
    /// <summary>
    /// Last table read, shared by every getter. A returned DataTable stays referenced here until
    /// the next read replaces it.
    /// </summary>
    private DataTable dt = new DataTable();
    private DataSet ds = new DataSet();
}
