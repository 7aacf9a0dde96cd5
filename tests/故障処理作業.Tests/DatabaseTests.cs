/*
 * Tests the Access database layer against a fresh job folder made by the base class. The checks
 * cover lookup and price data loaded at start, every field of a new job database, a save that is
 * read back, rollback of a failed update, opening a missing file, and the two schema upgrades
 * DataPatch and Cbatch. Select and Execute each open their own ClassMdb connection, run one
 * statement and disconnect, so assertions see what is on disk rather than App's in-memory
 * DataSets. Saves run update or insert inside an explicit transaction, with the ClassMdb
 * connection and transaction passed in.
 */
using System.Data;
using System.Data.OleDb;
using Xunit;

namespace 故障処理作業.Tests
{
    public class DatabaseTests : 工事フォルダTest
    {
        /// <summary>
        /// Opens a connection for a single query and closes it before returning the table, so the
        /// result reflects only committed data.
        /// </summary>
        private static DataTable Select(string dsn, string sql)
        {
            ClassMdb m = new ClassMdb();
            m.Connect(dsn, -1);
            DataTable dt = m.ExecuteSql(sql, -1);
            m.Disconnect();
            return dt;
        }

        /// <summary>
        /// Same one-shot pattern for statements that return no rows, such as the DROP TABLE and
        /// DELETE used to put a database back into an older shape.
        /// </summary>
        private static void Execute(string dsn, string sql)
        {
            ClassMdb m = new ClassMdb();
            m.Connect(dsn, -1);
            m.ExecuteNonQuery(sql);
            m.Disconnect();
        }

        [Fact]
        public void 開始でコンボと単価のデータが読み込まれる()
        {
            // These values come from the data App.start loaded in the base constructor; row index
            // 2 of the combo table is the "出動" entry.
            Assert.Equal(10, App.ds単価DB_西新宿対応.Tables["単価_西新宿対応"].Rows.Count);
            Assert.NotNull(App.ds単価DB.Tables["単価_DATA"]);
            Assert.Equal("出動", App.dsCombo_故障処理作業.Tables["M_CB_01_待機状況_100"].Rows[2]["NAME"]);
        }

        [Fact]
        public void 新しい工事フォルダを開くと全フィールドが読める()
        {
            // Read returns true on success. The asserts check both the mapped inp object and the
            // raw tables, including that DB12 columns come back typed as int and bool.
            Assert.True(App.dt.Read(App.m_DB_工事));

            C故障処理作業Inp inp = App.dt.ks.inp;
            Assert.Equal("サンプル管路株式会社", inp.施工会社_手入力);
            Assert.False(inp.作業区分_昼間_FLG);
            Assert.Equal(0, inp.出動タイプ_code);
            Assert.Equal("", inp.k5.C工事内容_5班list[99].備考2_手入力);
            Assert.Equal("", inp.作業番号_西新宿対応);
            Assert.Equal(20, App.ds工事.Tables["DBF1_依頼者"].Rows.Count);
            Assert.IsType<int>(App.ds工事.Tables["DB12_西新宿対応"].Rows[0]["出動形態"]);
            Assert.IsType<bool>(App.ds工事.Tables["DB12_西新宿対応"].Rows[0]["西新宿対応FLG"]);
        }

        [Fact]
        public void 保存した内容は読み直すと戻る()
        {
            App.dt.Read(App.m_DB_工事);
            C故障処理作業Inp inp = App.dt.ks.inp;
            inp.出張所_code = 3;
            // The single quote checks that a value containing an apostrophe survives the SQL
            // written by update and insert.
            inp.作業番号_手入力 = "O'Brien-1";
            inp.作業区分_深夜間_FLG = true;
            inp.出動タイプ_code = 2;
            inp.待機班_出動指示_年_手入力 = "6";
            inp.待機班_出動指示_月_手入力 = "2";
            inp.ts.C待機班外出動車両list[29].単価計算用_手入力 = "2T";
            inp.k1.C工事内容_1班list[4].待機状況_code = 2;
            inp.k1.C工事内容_1班list[4].開始時刻_手入力 = "9:00";
            inp.jt5.C時間管理_待機車両_5班list[29].台数 = "3";
            inp.tgt.C自由入力待機班外待機list[27].深夜間精算値_手入力 = "1.5";
            inp.出動形態_西新宿対応 = 1;
            inp.西新宿対応_FLG = true;
            App.dt.ks.ku.C完了届list.Clear();
            App.dt.ks.ku.C完了届listAdd();
            App.dt.ks.ku.C完了届list[0].名称_手入力 = "普通作業員";
            App.dt.ks.ku.C完了届list[0].数量_手入力 = "2.5";
            App.dt.ks.ku.C完了届list[0].人数_手入力 = "3";

            // The job database and the used-price database are separate files, so each is written
            // in its own connection and transaction. update stores inp in the job database, and
            // insert stores the completion rows in 使用単価.
            ClassMdb m = new ClassMdb();
            m.Connect(App.m_DB_工事, -1);
            m.BeginTransaction();
            App.dt.ks.update(inp, m._con, m._trn);
            m.CommitTransaction();
            m.Disconnect();
            m.Connect(App.m_DB_使用単価, -1);
            m.BeginTransaction();
            App.dt.ks.insert(inp, m._con, m._trn, inp.西新宿対応_FLG);
            m.CommitTransaction();
            m.Disconnect();

            // Replacing inp before Read ensures the later asserts see values read from disk, not
            // ones left in memory.
            App.dt.ks.inp = new C故障処理作業Inp();
            App.dt.Read(App.m_DB_工事);
            inp = App.dt.ks.inp;
            Assert.Equal(3, inp.出張所_code);
            Assert.Equal("O'Brien-1", inp.作業番号_手入力);
            Assert.True(inp.作業区分_深夜間_FLG);
            Assert.Equal(2, inp.出動タイプ_code);
            Assert.Equal("2T", inp.ts.C待機班外出動車両list[29].単価計算用_手入力);
            Assert.Equal(2, inp.k1.C工事内容_1班list[4].待機状況_code);
            Assert.Equal("9:00", inp.k1.C工事内容_1班list[4].開始時刻_手入力);
            Assert.Equal("3", inp.jt5.C時間管理_待機車両_5班list[29].台数);
            Assert.Equal("1.5", inp.tgt.C自由入力待機班外待機list[27].深夜間精算値_手入力);
            Assert.Equal(1, inp.出動形態_西新宿対応);
            Assert.True(inp.西新宿対応_FLG);

            // One completion row gives exactly one 使用単価 row. Office code 3 is stored as "新宿", and
            // 数量 "2.5" with 人数 "3" becomes "2.5 × 3".
            DataTable 使用単価 = Select(App.m_DB_使用単価, "SELECT * FROM 使用単価");
            Assert.Single(使用単価.Rows);
            Assert.Equal("新宿", 使用単価.Rows[0]["出張所"]);
            Assert.Equal("2.5 × 3", 使用単価.Rows[0]["数量"]);
            Assert.Equal("O'Brien-1", 使用単価.Rows[0]["作業番号"]);
            Assert.Equal("R7", 使用単価.Rows[0]["年度"]);
        }

        [Fact]
        public void 失敗した保存はロールバックされる()
        {
            App.dt.Read(App.m_DB_工事);
            App.dt.ks.inp.作業番号_手入力 = "未保存";
            // An empty team-3 list makes update throw. After rollback, 作業番号 on disk must still be
            // empty, so writes made earlier in the same transaction were undone.
            App.dt.ks.inp.k3.C工事内容_3班list.Clear();

            ClassMdb m = new ClassMdb();
            m.Connect(App.m_DB_工事, -1);
            m.BeginTransaction();
            Assert.ThrowsAny<System.Exception>(() => App.dt.ks.update(App.dt.ks.inp, m._con, m._trn));
            m.RollbackTransaction();
            m.Disconnect();

            Assert.Equal("", Select(App.m_DB_工事, "SELECT * FROM DB00_デフォルト設定").Rows[0]["作業番号"]);
        }

        [Fact]
        public void 存在しないデータベースは開けない()
        {
            // Assert.Throws demands exactly System.Exception, not a subclass; the second assert
            // checks that Connect did not create the file.
            Assert.Throws<System.Exception>(() => new ClassMdb().Connect(工事フォルダ + "\\無い.mdb", -1));
            Assert.False(System.IO.File.Exists(工事フォルダ + "/無い.mdb"));
        }

        [Fact]
        public void DataPatchは西新宿対応の表が無いときだけ足す()
        {
            // Dropping DB12 recreates an older database. Running DataPatch twice checks it adds
            // the table only when missing, leaving one row with typed columns that Read accepts.
            Execute(App.m_DB_工事, "DROP TABLE DB12_西新宿対応");

            new DataPatch().Do();
            new DataPatch().Do();

            DataTable db12 = Select(App.m_DB_工事, "SELECT * FROM DB12_西新宿対応");
            Assert.Single(db12.Rows);
            Assert.IsType<bool>(db12.Rows[0]["警報_雷_警報"]);
            Assert.IsType<int>(db12.Rows[0]["出動形態"]);
            Assert.True(App.dt.Read(App.m_DB_工事));
        }

        [Fact]
        public void Cbatchは25行の待機班外出動車両を30行にして読めるようにする()
        {
            // Removing codes 25 and up leaves the 25-row layout. Batch実行 must restore 30 rows, the
            // last with CODE 29 and an empty 処理票印刷用.
            Execute(App.m_DB_工事, "DELETE FROM DB05_待機班外出動車両 WHERE CODE >= 25");

            new Cbatch().Batch実行(App.m_DB_工事);

            DataTable db05 = Select(App.m_DB_工事, "SELECT * FROM DB05_待機班外出動車両 ORDER BY ID");
            Assert.Equal(30, db05.Rows.Count);
            Assert.Equal(29, db05.Rows[29]["CODE"]);
            Assert.Equal("", db05.Rows[29]["処理票印刷用"]);
            Assert.True(App.dt.Read(App.m_DB_工事));
        }
    }
}
