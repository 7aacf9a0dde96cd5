/*
 * Drives the main form through the methods its buttons call: creating a job, saving and reopening,
 * clearing, editing while switching tabs, and the time calculation. Unlike the other test classes
 * it skips the temp job folder: 新規 creates real folders under App.m_dataDir. Each instance
 * therefore prefixes folder names with its own GUID, and Dispose deletes every directory matching
 * that prefix. Values are entered through grid cells, found by item name in dgv入力 column 0 or by
 * grid name in dgvリスト, so the form's write-back path is what gets tested.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace 故障処理作業.Tests
{
    /// <summary>主画面の操作を、画面が呼ぶメソッドで通す (メッセージの出ない道筋)。</summary>
    public class 画面Tests : IDisposable
    {
        /// <summary>
        /// A new GUID per test keeps folder names from colliding with existing job folders and lets
        /// Dispose find only its own.
        /// </summary>
        private readonly string 名前 = "画面test_" + Guid.NewGuid().ToString("N");
        private readonly Form入力画面 画面;

        public 画面Tests()
        {
            App.start();
            App.dt.ks.inp = new C故障処理作業Inp();
            App.dt.ks.ku.C完了届list.Clear();
            画面 = new Form入力画面();
            画面.表示();
        }

        public void Dispose()
        {
            画面.Dispose();
            // The pattern 名前 + "*" also removes the extra "b" folder created in the
            // completion-report test.
            foreach (string dir in Directory.GetDirectories(App.m_dataDir.Replace('\\', '/'), 名前 + "*")) Directory.Delete(dir, true);
        }

        private DataGridViewCell 値(string 項目)
        {
            // First throws if no row carries that item name in column 0; column 1 holds the
            // editable value.
            return 画面.dgv入力.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == 項目).Cells[1];
        }

        private DataGridView 一覧(string name)
        {
            return 画面.dgvリスト.First(d => d.Name == name);
        }

        [Fact]
        public void 新規は工事フォルダを作って開く()
        {
            // 新規 creates the folder with both database files and loads the default company name.
            // The team-1 grid shows 100 rows and dgvts 30.
            Assert.True(画面.新規(名前));

            Assert.True(File.Exists(App.保存フォルダパス + "\\DB_故障処理作業.mdb"));
            Assert.True(File.Exists(App.m_DB_使用単価));
            Assert.Equal(名前, App.工事名);
            Assert.Equal("サンプル管路株式会社", 値("施工会社_手入力").Value);
            Assert.Equal(100, 一覧("dgvk1").Rows.Count);
            Assert.Equal(30, 一覧("dgvts").Rows.Count);
        }

        [Fact]
        public void 使われている名前の工事フォルダは作らない()
        {
            画面.新規(名前);
            // Overwriting the price file with "x" marks it, so the test can tell whether the
            // refused second creation touched it.
            File.WriteAllText(App.m_DB_使用単価, "x");

            // 保存フォルダパス still names the existing folder, so creation is refused with the message
            // below. ErrMessage is reset afterwards because App state is shared between tests.
            sb.工事フォルダ作成();

            Assert.Equal("入力された名前のフォルダは既に存在します。", App.ErrMessage);
            Assert.Equal("x", File.ReadAllText(App.m_DB_使用単価));
            App.ErrMessage = "";
        }

        [Fact]
        public void 入力して保存した内容は開き直すと表示される()
        {
            画面.新規(名前);
            string フォルダ = App.保存フォルダパス;
            値("作業番号_手入力").Value = "A-77";
            値("結果_完了_FLG").Value = true;
            // Code cells are set as text. After reopening, 出動タイプ_code reads back as int 1 and the
            // 待機状況_code cell holds int 3.
            値("出動タイプ_code").Value = "1";
            一覧("dgvk2").Rows[5].Cells["終了時刻_手入力"].Value = "17:30";
            一覧("dgvk2").Rows[5].Cells["待機状況_code"].Value = "3";
            一覧("dgvth").Rows[10].Cells["深夜間精算値_手入力"].Value = "2.0";
            画面.dgv完了届.Rows.Add("普通作業員", "昼間", "人・時", "1.5", "4000", "6000", "");

            画面.保存();

            // Clearing inp and the completion list before opening a second form proves the values
            // come from the saved databases.
            App.dt.ks.inp = new C故障処理作業Inp();
            App.dt.ks.ku.C完了届list.Clear();
            using (Form入力画面 次 = new Form入力画面())
            {
                次.開く(フォルダ);
                DataGridViewCell 作業番号 = 次.dgv入力.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == "作業番号_手入力").Cells[1];
                Assert.Equal("A-77", 作業番号.Value);
                Assert.True(App.dt.ks.inp.結果_完了_FLG);
                Assert.Equal(1, App.dt.ks.inp.出動タイプ_code);
                DataGridView k2 = 次.dgvリスト.First(d => d.Name == "dgvk2");
                Assert.Equal("17:30", k2.Rows[5].Cells["終了時刻_手入力"].Value);
                Assert.Equal(3, k2.Rows[5].Cells["待機状況_code"].Value);
                Assert.Equal("2.0", App.dt.ks.inp.th.C自由入力待機班list[10].深夜間精算値_手入力);
            }
            var rows = 使用単価(フォルダ);
            Assert.Single(rows);
            Assert.Equal("6000", rows[0]["金額"]);
        }

        [Fact]
        public void 完了届は開くと使用単価から読み戻され_新規の工事には残らない()
        {
            画面.新規(名前);
            string フォルダ = App.保存フォルダパス;
            画面.dgv完了届.Rows.Add("Senjo", "D200", "m", "1", "15000", "15000", "");
            // This row also fills 人数 "3", 単価番号 "K-1" and メンテコード "M9" after the amount; the asserts
            // after reopening map them back onto the list item.
            画面.dgv完了届.Rows.Add("Kanro", "A", "人", "2", "15000", "90000", "3", "", "K-1", "M9");
            画面.保存();

            // A second new job must start with no completion rows, and saving it leaves its 使用単価
            // empty.
            画面.新規(名前 + "b");
            Assert.Equal(0, 画面.dgv完了届.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
            画面.保存();
            Assert.Equal(0, 使用単価(App.保存フォルダパス).Count);

            // Reopening reads the completion rows back from 使用単価, and saving rewrites them. 数量
            // with 人数 is stored as "2 × 3", while the grid and list keep 数量 "2".
            画面.開く(フォルダ);
            画面.保存();
            C完了届 k = App.dt.ks.ku.C完了届list[1];
            Assert.Equal(new[] { "Senjo", "Kanro" }, App.dt.ks.ku.C完了届list.Select(l => l.名称_手入力));
            Assert.Equal(new[] { "2", "3", "90000", "K-1", "M9" }, new[] { k.数量_手入力, k.人数_手入力, k.金額_手入力, k.単価番号_手入力, k.メンテコード });
            Assert.Equal("2", 画面.dgv完了届.Rows[1].Cells[3].Value);
            Assert.Equal(new[] { "1", "2 × 3" }, 使用単価(フォルダ).Cast<System.Data.DataRow>().Select(r => r["数量"]));
        }

        /// <summary>
        /// Reads the job's price database directly, ordered by ID so insertion order can be
        /// compared.
        /// </summary>
        private static System.Data.DataRowCollection 使用単価(string フォルダ)
        {
            var db = new ClassMdb();
            db.Connect(フォルダ + "\\DB_故障処理使用単価.mdb", -1);
            var rows = db.ExecuteSql("SELECT * FROM 使用単価 ORDER BY ID", -1).Rows;
            db.Disconnect();
            return rows;
        }

        [Fact]
        public void クリアは入力と工事フォルダを空にし_初期値は既定の会社情報を読む()
        {
            画面.新規(名前);
            値("作業番号_手入力").Value = "A-77";
            値("施工会社_手入力").Value = "別会社";
            一覧("dgvk1").Rows[0].Cells["備考1_手入力"].Value = "メモ";
            画面.dgv完了届.Rows.Add("Senjo", "D200", "m", "1", "15000", "15000", "");
            string[] 西新宿の項目 = { "仮番号_西新宿対応", "代表取締役名_西新宿対応", "代表理事名_西新宿対応" };
            foreach (string 項目 in 西新宿の項目) 値(項目).Value = "前の工事";

            // クリア empties the completion list, the 西新宿 fields, the entered values and list cells,
            // and 保存フォルダパス.
            画面.クリア();

            Assert.Empty(App.dt.ks.ku.C完了届list);
            foreach (string 項目 in 西新宿の項目) Assert.Equal("", 値(項目).Value);

            Assert.Equal("", 値("作業番号_手入力").Value);
            Assert.Equal("", 値("施工会社_手入力").Value);
            Assert.Equal("", 一覧("dgvk1").Rows[0].Cells["備考1_手入力"].Value);
            Assert.Equal("", App.保存フォルダパス);

            値("作業番号_手入力").Value = "B-1";
            // 初期値 reloads the default company name but clears the entered job number.
            画面.初期値();

            Assert.Equal("サンプル管路株式会社", 値("施工会社_手入力").Value);
            Assert.Equal("", 値("作業番号_手入力").Value);
        }

        [Fact]
        public void 完了届の新しい行にいても表示でき_表示し直しても一覧の最初のセルは残る()
        {
            // The form is shown and each tab visited, with DoEvents letting the controls be
            // created. The completion grid is then left editing its new row, where 表示 and 書戻し must
            // neither fail nor add an empty item.
            画面.Show();
            画面.新規(名前);
            TabControl tab = 画面.Controls.Find("tab", true).OfType<TabControl>().Single();
            foreach (string 頁 in new[] { "工事内容1班", "依頼者", "完了届" })
            {
                tab.SelectedTab = tab.TabPages["tp" + 頁];
                Application.DoEvents();
            }
            DataGridView 完了届 = 画面.dgv完了届;
            完了届.CurrentCell = 完了届.Rows[完了届.NewRowIndex].Cells[0];
            完了届.BeginEdit(true);

            画面.表示();
            画面.書戻し();
            画面.表示();

            Assert.Empty(App.dt.ks.ku.C完了届list);

            App.dt.ks.ku.C完了届listAdd();
            App.dt.ks.ku.C完了届list[0].名称_手入力 = "Senjo";
            App.dt.ks.inp.ir.C依頼者list[0].依頼者1_手入力 = "Sato";
            App.dt.ks.inp.k1.C工事内容_1班list[0].待機状況_code = 2;
            // Two full display and write-back rounds check that the first cell of each list
            // survives repeated round trips.
            画面.表示();
            画面.書戻し();
            画面.表示();
            画面.書戻し();
            画面.表示();

            Assert.Equal("Senjo", App.dt.ks.ku.C完了届list[0].名称_手入力);
            Assert.Equal("Sato", App.dt.ks.inp.ir.C依頼者list[0].依頼者1_手入力);
            Assert.Equal(2, App.dt.ks.inp.k1.C工事内容_1班list[0].待機状況_code);
        }

        [Fact]
        public void 時間計算は説明を並べて表示し_出動時刻が空なら何も変えない()
        {
            // Dispatch at 9:00 and completion at 12:15 give 3 h 15 min, shown as "3.5H" in result
            // box 3.
            値("待機班_出動指示_年_手入力").Value = "7";
            値("待機班_出動指示_月_手入力").Value = "6";
            値("待機班_出動指示_日_手入力").Value = "2";
            値("待機班_出動報告時間_時_手入力").Value = "9";
            値("待機班_出動報告時間_分_手入力").Value = "0";
            値("待機班_完了報告時間_時_手入力").Value = "12";
            値("待機班_完了報告時間_分_手入力").Value = "15";

            画面.時間計算();
            TextBox 結果3 = 画面.Controls.Find("tx時間計算結果3", true).OfType<TextBox>().Single();
            Assert.Contains("3.5H", 結果3.Text);

            値("待機班外_出動指示_年_手入力").Value = "7";
            // With the outside-team dispatch hour empty, 時間計算_班外 changes nothing. Box 3 keeps the
            // earlier result, and box 1 still begins with the team heading.
            値("待機班外_出動報告時間_時_手入力").Value = "";
            画面.時間計算_班外();
            Assert.Contains("3.5H", 結果3.Text);
            Assert.StartsWith("待機班【平日 昼】", 画面.Controls.Find("tx時間計算結果1", true).Single().Text);
        }
    }
}
