/*
 * Main window: a button bar and tabs of grids that edit the shared input in App.dt.ks.inp and the
 * 完了届 list in App.dt.ks.ku. Each button handler goes through 実行, which turns exceptions into
 * messages. Each operation first calls 書戻し to copy grid edits into those objects, then does its
 * work, then calls 表示 to rebuild every grid from them. Grids are built by reflection from the
 * public string, int and bool fields of the row types, and 表示, 書戻し and 列作成 address cells by a
 * field's position in 項目. Database writes go through 書込, with one connection and one transaction
 * per database file.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using 故障処理作業.Service;

namespace 故障処理作業 {
    /// <summary>
    /// 主画面。Class時間計算, Class時間計算_班外, Form添付ファイル作成 は表示せずに作って 時間丸め,
    /// 時間計算結果List初期化, 年度設定 だけを呼ぶので、コンストラクタではデータベースもダイアログも開かない。
    /// 入力は App.dt.ks.inp の公開フィールドを 項目/値 の表に、各リストを一覧表に出し、操作の前に書き戻す。
    /// </summary>
    public class Form入力画面 : Form {
        private System.Windows.Forms.FlowLayoutPanel pnlボタン;
        private System.Windows.Forms.Button bt新規;
        private System.Windows.Forms.Button bt開く;
        private System.Windows.Forms.Button bt保存;
        private System.Windows.Forms.Button btクリア;
        private System.Windows.Forms.Button bt初期値;
        private System.Windows.Forms.Button bt時間計算;
        private System.Windows.Forms.Button bt時間計算_班外;
        private System.Windows.Forms.Button bt作業内訳書;
        private System.Windows.Forms.Button bt処理票;
        private System.Windows.Forms.Button bt時間管理表;
        private System.Windows.Forms.Button bt写真帳;
        private System.Windows.Forms.Button bt西新宿対応;
        private System.Windows.Forms.Button btメール;
        private System.Windows.Forms.Label lb工事名;
        private System.Windows.Forms.TabControl tab;
        private System.Windows.Forms.TabPage tp時間計算結果;
        internal System.Windows.Forms.DataGridView dgv入力;
        internal System.Windows.Forms.DataGridView dgv完了届;
        internal System.Windows.Forms.DataGridView dgv依頼者;
        internal System.Windows.Forms.DataGridView dgv現場責任者;
        private System.Windows.Forms.TextBox tx時間計算結果1;
        private System.Windows.Forms.TextBox tx時間計算結果2;
        private System.Windows.Forms.TextBox tx時間計算結果3;

        /// <summary>一覧表にするリスト: 表題と、App.dt.ks.inp の中のフィールド名。</summary>
        private static readonly string[,] リスト一覧 = {
            { "待機班外出動車両", "ts" },
            { "工事内容1班", "k1" }, { "工事内容2班", "k2" }, { "工事内容3班", "k3" }, { "工事内容4班", "k4" }, { "工事内容5班", "k5" },
            { "時間管理1班", "jt1" }, { "時間管理2班", "jt2" }, { "時間管理3班", "jt3" }, { "時間管理4班", "jt4" }, { "時間管理5班", "jt5" },
            { "自由入力待機班", "th" }, { "自由入力待機班外出動", "tgs" }, { "自由入力待機班外待機", "tgt" },
        };
        /// <summary>
        /// There is one grid per row of リスト一覧, at the same index, so grid i is read and written
        /// through the field named in リスト一覧[i, 1]. The 14 grids are created in InitializeComponent
        /// and get their columns in 一覧表示.
        /// </summary>
        internal System.Windows.Forms.DataGridView[] dgvリスト = new System.Windows.Forms.DataGridView[リスト一覧.GetLength(0)];

        public Form入力画面() {
            InitializeComponent();
        }

        /// <summary>分を 0.5 時間単位の時間にする (西新宿対応Service と同じ規則)。</summary>
        public double 時間丸め(double 分) {
            return 西新宿対応Service.RoundToHalfHour(分);
        }

        /// <summary>計算の前に App.時間計算結果1/2/3 の全スロットを空にする。</summary>
        public void 時間計算結果List初期化() {
            Array.Clear(App.時間計算結果1, 0, App.時間計算結果1.Length);
            Array.Clear(App.時間計算結果2, 0, App.時間計算結果2.Length);
            Array.Clear(App.時間計算結果3, 0, App.時間計算結果3.Length);
        }

        public string 年度設定() {
            return new C故障処理作業DB().年度設定();
        }

        #region 操作

        /// <summary>Data\名前 に工事フォルダを作って開く。名前が使われていればメッセージを出して false。</summary>
        public bool 新規(string 名前) {
            // On success, フォルダ作成 has already set App.保存フォルダパス to m_dataDir\名前, so 開く receives the
            // new folder.
            if (!フォルダ作成(名前)) return false;
            開く(App.保存フォルダパス);
            return true;
        }

        /// <summary>工事フォルダを開く: 古いデータベースを補ってから読み、表に出す。</summary>
        public void 開く(string フォルダ) {
            App.保存フォルダパス = フォルダ;
            App.m_DB_工事 = フォルダ + "\\DB_故障処理作業.mdb";
            App.m_DB_使用単価 = フォルダ + "\\DB_故障処理使用単価.mdb";
            // Trailing separators are cut and '\' is turned into '/' before GetFileName, so
            // C:\Data\工事A\ gives 工事A both on Windows and on Mono, where '\' is not a separator.
            App.工事名 = Path.GetFileName(フォルダ.TrimEnd('\\', '/').Replace('\\', '/'));
            // These run after the paths above are set and before App.dt.Read, so the reads below
            // come only once they are done with the 工事 database.
            new DataPatch().Do();
            new Cbatch().Batch実行(App.m_DB_工事);
            App.dt.Read(App.m_DB_工事);
            App.dt.Read_ir();
            App.dt.Read_gbs();
            完了届読込();
            表示();
        }

        /// <summary>開いた工事の 使用単価 を ID 順に 完了届 に読む。[数量] は表示用 ("2 × 3") なので [数量1] と [数量2] を使う。</summary>
        private void 完了届読込() {
            C内訳書Data ku = App.dt.ks.ku;
            // The list is cleared first so that a project opened after another does not keep the
            // previous rows; an empty 使用単価 table leaves the list empty.
            ku.C完了届list.Clear();
            foreach (System.Data.DataRow r in new C故障処理作業DB().Get故障処理作業入力データ("使用単価", App.m_DB_使用単価).Rows) {
                // Each entry is made by C完了届listAdd, and the entry just made is the last one in
                // the list.
                ku.C完了届listAdd();
                C完了届 k = ku.C完了届list[ku.C完了届list.Count - 1];
                k.名称_手入力 = sb.GetS(r, "名称");
                k.形状_手入力 = sb.GetS(r, "形状");
                k.単位_手入力 = sb.GetS(r, "単位");
                k.数量_手入力 = sb.GetS(r, "数量1");
                k.人数_手入力 = sb.GetS(r, "数量2");
                k.単価_手入力 = sb.GetS(r, "単価");
                k.金額_手入力 = sb.GetS(r, "金額");
                k.施工区分_手入力 = sb.GetS(r, "施工区分");
                k.単価番号_手入力 = sb.GetS(r, "単価コード");
                k.メンテコード = sb.GetS(r, "メンテコード");
            }
        }

        /// <summary>工事フォルダが無ければ (クリアの後) 名前を聞いて作り、工事と使用単価をそれぞれのトランザクションで書く。</summary>
        public void 保存() {
            書戻し();
            // An empty path means no project folder. Cancelling the name dialog, or a name that
            // フォルダ作成 refuses, returns here with the edits kept only in memory.
            if (App.保存フォルダパス == "") {
                string 名前 = 名前入力("保存");
                if (名前 == null || !フォルダ作成(名前)) return;
            }
            C故障処理作業Inp inp = App.dt.ks.inp;
            // Each database file gets its own transaction in 書込. If the 使用単価 write throws, only
            // that write is rolled back, the already committed 工事 update stays, and 表示 is not
            // reached.
            書込(App.m_DB_工事, (con, trn) => App.dt.ks.update(inp, con, trn));
            書込(App.m_DB_使用単価, (con, trn) => App.dt.ks.insert(inp, con, trn, inp.西新宿対応_FLG));
            表示();
        }

        public void クリア() {
            書戻し();
            // Only the input and 完了届 are emptied; App.保存フォルダパス is not touched here.
            App.dt.ks.inp.Clear();
            App.dt.ks.ku.C完了届list.Clear();
            表示();
        }

        public void 初期値() {
            書戻し();
            App.dt.ks.inp.Clearデフォルトデータ参照();
            表示();
        }

        public void 時間計算() {
            書戻し();
            new Class時間計算().時間計算();
            結果表示();
        }

        public void 時間計算_班外() {
            書戻し();
            new Class時間計算_班外().時間計算_班外();
            結果表示();
        }

        /// <summary>帳票を工事フォルダに書く。処理票は印刷する時・分の数値 (inpV) を先に作る。</summary>
        public void 帳票(string 種類) {
            書戻し();
            CExOut ex = new CExOut();
            // 種類 is the caption of the clicked button (see bt帳票_Click), so these labels must match
            // the texts given in InitializeComponent; any other text writes nothing.
            switch (種類) {
                case "作業内訳書": ex.内訳書(); break;
                // inpV is set from inp right before 処理票, so it carries the edits just written
                // back.
                case "処理票": App.dt.ks.inpV.InpSetInpV(App.dt.ks.inp); ex.処理票(); break;
                case "時間管理表": ex.時間管理表(); break;
                case "写真帳": ex.写真帳(); break;
            }
        }

        /// <summary>
        /// 西新宿対応: 入力を調べ、昼夜の時間から 完了届 の行を作り、処理票・作業内訳書・写真帳と
        /// 添付ファイル (K, T) を工事フォルダに書く。入力に誤りがあればそのメッセージだけを出す。
        /// </summary>
        public void 西新宿対応() {
            書戻し();
            C故障処理作業Inp inp = App.dt.ks.inp;
            var 検査 = 西新宿対応Service.ValidateDateTime(inp.出動指示_年_西新宿対応, inp.出動指示_月_西新宿対応, inp.出動指示_日_西新宿対応,
                inp.出動指示_時_西新宿対応, inp.出動指示_分_西新宿対応, inp.完了報告_時_西新宿対応, inp.完了報告_分_西新宿対応, inp.出動形態_西新宿対応);
            // On invalid input, only the message from ValidateDateTime is shown, and nothing in
            // inp or 完了届 has been changed yet.
            if (!検査.isValid) {
                sb.MsgStop(検査.message, "西新宿対応");
                return;
            }
            // The strings are converted only after the check above has passed, so these
            // conversions see values that ValidateDateTime accepted.
            DateTime 開始 = 西新宿対応Service.ConvertFromReiwaStrings(inp.出動指示_年_西新宿対応, inp.出動指示_月_西新宿対応, inp.出動指示_日_西新宿対応,
                inp.出動指示_時_西新宿対応, inp.出動指示_分_西新宿対応);
            TimeSpan 終了 = 西新宿対応Service.ParseToTimeSpan(inp.完了報告_時_西新宿対応, inp.完了報告_分_西新宿対応);
            var 時間 = 西新宿対応Service.CalculateWorkHours(開始, 終了);
            // The 完了届 rows are made and shown before the folder check below. Without a folder they
            // stay in memory and can be saved before running this again.
            new 西新宿対応Service().内訳書データ作成(時間, inp);
            表示();

            if (App.保存フォルダパス == "") {
                sb.MsgStop("データフォルダが存在しません。データを開くもしくは保存してから出力してください。", "故障処理作業");
                return;
            }
            西新宿対応処理表Service 出力 = new 西新宿対応処理表Service();
            // This holds the last Win32Exception from the three exports, so a report that was
            // written but could not be opened does not stop the remaining reports and both
            // attachments. It is rethrown at the end for 実行 to show as a saved-but-not-opened
            // message. Any other exception leaves the loop at once and skips everything after it.
            Win32Exception 開けない = null;
            // Export が App.合計 と App.消費税 を決め、K の添付ファイルがそれを書くので、Export が先。
            foreach (Action 帳票 in new Action[] { () => 出力.Export(時間), () => 出力.Export内訳書(時間), 出力.Export写真帳 }) {
                try {
                    帳票();
                } catch (Win32Exception ex) {
                    開けない = ex;
                }
            }
            // The attachments are written only after all three exports have run.
            出力.Export添付ファイル();
            出力.Export添付ファイルT();
            if (開けない != null) throw 開けない;
        }

        /// <summary>選んだ依頼者を工事の依頼者 1, 2 と連絡先にする。</summary>
        public void 依頼者選択() {
            書戻し();
            // A value of -1 means no row is selected. Grid rows are built in list order from index
            // 0 and users cannot add rows here, so the row index is also the index into C依頼者list.
            int row = sb.SelectRowIndex(dgv依頼者);
            if (row < 0) return;
            C依頼者 c = App.dt.ks.inp.ir.C依頼者list[row];
            App.dt.ks.inp.依頼者1_手入力 = c.依頼者1_手入力;
            App.dt.ks.inp.依頼者2_手入力 = c.依頼者2_手入力;
            App.dt.ks.inp.依頼者連絡先_手入力 = c.依頼者連絡先_手入力;
            表示();
        }

        /// <summary>選んだ現場責任者を工事の現場責任者名にする。</summary>
        public void 現場責任者選択() {
            書戻し();
            int row = sb.SelectRowIndex(dgv現場責任者);
            if (row < 0) return;
            App.dt.ks.inp.現場責任者名_手入力 = App.dt.ks.inp.gbs.C現場責任者list[row].現場責任者_手入力;
            表示();
        }

        /// <summary>選んだ行 (App.選択row = CODE) を 呼出データ に書いて一覧を読み直す。選んでいなければ何もしない。</summary>
        public void 依頼者登録() {
            書戻し();
            // The index is stored in the shared App.選択row before 書込 rather than passed to
            // UPDATE_SQL_INF1; -1 stops before any connection is opened.
            App.選択row = sb.SelectRowIndex(dgv依頼者);
            if (App.選択row < 0) return;
            書込(App.m_Table_Def_呼出, (con, trn) => App.dt.ks.C故障処理作業DB.UPDATE_SQL_INF1(App.dt.ks.inp, con, trn));
            // The list is read again only after the commit, so the grid is rebuilt from the
            // reloaded entries.
            App.dt.Read_ir();
            表示();
        }

        public void 現場責任者登録() {
            書戻し();
            // Same steps as 依頼者登録, using the 現場責任者 grid, UPDATE_SQL_INF2 and Read_gbs.
            App.選択row = sb.SelectRowIndex(dgv現場責任者);
            if (App.選択row < 0) return;
            書込(App.m_Table_Def_呼出, (con, trn) => App.dt.ks.C故障処理作業DB.UPDATE_SQL_INF2(App.dt.ks.inp, con, trn));
            App.dt.Read_gbs();
            表示();
        }

        private bool フォルダ作成(string 名前) {
            // The new path is set before sb.工事フォルダ作成, and the old one is put back when
            // App.ErrMessage comes back non-empty, so a refused name leaves the open project
            // unchanged. ErrMessage is reset to "" so later checks start empty.
            string 開いている工事 = App.保存フォルダパス;
            App.保存フォルダパス = App.m_dataDir + "\\" + 名前;
            sb.工事フォルダ作成();
            if (App.ErrMessage != "") {
                sb.MsgStop(App.ErrMessage, "故障処理作業");
                App.ErrMessage = "";
                App.保存フォルダパス = 開いている工事;
                return false;
            }
            // 工事名 changes only on success.
            App.工事名 = 名前;
            return true;
        }

        private static void 書込(string dsn, Action<OleDbConnection, OleDbTransaction> 処理) {
            // Connect is outside the try, so a failed connect throws straight to the caller. Once
            // inside, any exception from 処理 or the commit rolls back and is rethrown, and the
            // connection is closed in every case.
            ClassMdb CMdb = new ClassMdb();
            CMdb.Connect(dsn, -1);
            try {
                CMdb.BeginTransaction();
                処理(CMdb._con, CMdb._trn);
                CMdb.CommitTransaction();
            } catch {
                CMdb.RollbackTransaction();
                throw;
            } finally {
                CMdb.Disconnect();
            }
        }

        /// <summary>ボタンの操作を実行し、例外はメッセージで見せる。</summary>
        private void 実行(Action 操作) {
            // Win32Exception must be caught before Exception, which it derives from. The second
            // handler adds the inner exception's message on a new line when there is one.
            try {
                操作();
            } catch (Win32Exception ex) {
                // 保存した帳票をデスクトップの関連付け (Excel など) で開く所。ファイルは書けている。
                sb.Msg("ファイルは保存しましたが、開けませんでした。\n" + ex.Message, "故障処理作業");
            } catch (Exception ex) {
                sb.MsgStop(ex.Message + (ex.InnerException != null ? "\n" + ex.InnerException.Message : ""), "故障処理作業");
            }
        }

        private void bt新規_Click(object sender, EventArgs e) {
            実行(() => {
                // The name is asked for before anything is written back; cancelling, or an empty
                // name (null), does nothing.
                string 名前 = 名前入力("新規");
                if (名前 != null) { 書戻し(); 新規(名前); }
            });
        }

        private void bt開く_Click(object sender, EventArgs e) {
            実行(() => {
                using (FolderBrowserDialog dlg = new FolderBrowserDialog()) {
                    dlg.Description = "工事フォルダを選んでください";
                    // m_dataDir is written with '\'; turning it into the platform separator lets
                    // the dialog start in that folder on Mono too.
                    dlg.SelectedPath = App.m_dataDir.Replace('\\', Path.DirectorySeparatorChar);
                    if (dlg.ShowDialog(this) == DialogResult.OK) {
                        App.フォルダダイアログ選択フォルダパス = dlg.SelectedPath;
                        開く(dlg.SelectedPath);
                    }
                }
            });
        }

        /// <summary>工事を開く前も、全リストのある空の入力から始める (保存すれば工事名を聞く)。</summary>
        private void Form入力画面_Load(object sender, EventArgs e) { 実行(クリア); }
        private void bt保存_Click(object sender, EventArgs e) { 実行(保存); }
        private void btクリア_Click(object sender, EventArgs e) { 実行(クリア); }
        private void bt初期値_Click(object sender, EventArgs e) { 実行(初期値); }
        private void bt時間計算_Click(object sender, EventArgs e) { 実行(時間計算); }
        private void bt時間計算_班外_Click(object sender, EventArgs e) { 実行(時間計算_班外); }
        /// <summary>
        /// The button caption is passed as the report kind, so the four report buttons share this
        /// handler.
        /// </summary>
        private void bt帳票_Click(object sender, EventArgs e) { 実行(() => 帳票(((Button)sender).Text)); }
        private void bt西新宿対応_Click(object sender, EventArgs e) { 実行(西新宿対応); }
        private void bt依頼者選択_Click(object sender, EventArgs e) { 実行(依頼者選択); }
        private void bt依頼者登録_Click(object sender, EventArgs e) { 実行(依頼者登録); }
        private void bt現場責任者選択_Click(object sender, EventArgs e) { 実行(現場責任者選択); }
        private void bt現場責任者登録_Click(object sender, EventArgs e) { 実行(現場責任者登録); }

        private void btメール_Click(object sender, EventArgs e) {
            実行(() => {
                書戻し();
                // The dialog receives inp after 書戻し, so it sees the current grid values; using
                // disposes the dialog once it is closed.
                using (Form添付ファイル作成 frm = new Form添付ファイル作成(App.dt.ks.inp)) {
                    frm.ShowDialog(this);
                }
            });
        }

        /// <summary>工事名を聞く。取消なら null。</summary>
        private string 名前入力(string 題) {
            using (Form dlg = new Form())
            using (TextBox tx = new TextBox())
            using (Button ok = new Button())
            using (Button cancel = new Button()) {
                dlg.Text = 題 + " - 工事名";
                dlg.ClientSize = new Size(360, 70);
                dlg.FormBorderStyle = FormBorderStyle.FixedDialog;
                dlg.StartPosition = FormStartPosition.CenterParent;
                tx.SetBounds(12, 12, 336, 19);
                ok.SetBounds(192, 40, 75, 23);
                ok.Text = "OK";
                ok.DialogResult = DialogResult.OK;
                cancel.SetBounds(273, 40, 75, 23);
                cancel.Text = "キャンセル";
                cancel.AutoSize = true;
                cancel.DialogResult = DialogResult.Cancel;
                dlg.Controls.AddRange(new Control[] { tx, ok, cancel });
                dlg.AcceptButton = ok;
                dlg.CancelButton = cancel;
                // The text is trimmed; OK with an empty or blank name gives null, the same as
                // cancel.
                return dlg.ShowDialog(this) == DialogResult.OK && tx.Text.Trim() != "" ? tx.Text.Trim() : null;
            }
        }

        #endregion

        #region 表示と書き戻し

        private static FieldInfo[] 項目(Type t) {
            // Only public instance fields of type string, int or bool are kept; properties and
            // other field types never reach a grid. Columns are made and cells read back by
            // position in this array, so 列作成, 一覧表示 and 一覧書戻し stay aligned only while they use the
            // same type.
            return t.GetFields(BindingFlags.Public | BindingFlags.Instance)
                .Where(f => f.FieldType == typeof(string) || f.FieldType == typeof(int) || f.FieldType == typeof(bool))
                .ToArray();
        }

        /// <summary>リストを持つオブジェクト (C工事内容_1班Data など) の、ただ一つのリスト。</summary>
        private static IList リスト(object data) {
            // The first public field that is an IList is taken; a type without one makes First
            // throw InvalidOperationException.
            return (IList)data.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)
                .First(f => typeof(IList).IsAssignableFrom(f.FieldType)).GetValue(data);
        }

        /// <summary>listAdd が一度に作る件数、つまり read と Clear が使う件数。</summary>
        private static int 件数(object data) {
            // This needs a public parameterless constructor and a parameterless public method
            // whose name ends in listAdd; that method is called once on a fresh instance and the
            // list is counted. If the call adds 5 entries, 件数 is 5 and 一覧表示 shows at most 5 rows.
            object 新 = Activator.CreateInstance(data.GetType());
            新.GetType().GetMethods().First(m => m.Name.EndsWith("listAdd")).Invoke(新, null);
            return リスト(新).Count;
        }

        private static object 値(FieldInfo f, object o) {
            // Null, such as an unset string, is shown as an empty cell.
            return f.GetValue(o) ?? "";
        }

        private static void 設定(FieldInfo f, object o, DataGridViewCell cell) {
            if (f.FieldType == typeof(bool)) f.SetValue(o, sb.GetBool(cell));
            else if (f.FieldType == typeof(int)) f.SetValue(o, sb.GetInt(sb.GetS(cell)));
            else f.SetValue(o, sb.GetS(cell));
        }

        private static void 列作成(DataGridView dgv, Type 型) {
            // Columns are cleared first so that a second call does not double them.
            dgv.Columns.Clear();
            foreach (FieldInfo f in 項目(型)) {
                DataGridViewColumn col = f.FieldType == typeof(bool)
                    ? new DataGridViewCheckBoxColumn()
                    : new DataGridViewTextBoxColumn();
                col.Name = f.Name;
                col.HeaderText = f.Name;
                col.Width = f.FieldType == typeof(bool) ? 60 : 130;
                dgv.Columns.Add(col);
            }
        }

        private static void 一覧表示(DataGridView dgv, IList list, int 行数) {
            // The element type comes from the list's generic argument, so the list must be a
            // generic List<T>; a non-generic IList has no arguments and [0] throws.
            Type 型 = list.GetType().GetGenericArguments()[0];
            // Only the dgvリスト grids have no columns until now; 完了届, 依頼者 and 現場責任者 get theirs in
            // InitializeComponent.
            if (dgv.Columns.Count == 0) 列作成(dgv, 型);
            // 表は表示し直すので編集中の値は捨て、今のセルから離れてから行を消す。新しい行を編集したまま Clear すると、
            // Mono はその中で新しい行を作り、消し残した行の番号が狂って次の Clear で例外になる。
            dgv.CancelEdit();
            dgv.CurrentCell = null;
            dgv.Rows.Clear();
            FieldInfo[] fs = 項目(型);
            // At most 行数 rows are added, and never past the list's end: 3 entries with 行数 5 give 3
            // rows.
            for (int i = 0; i < 行数 && i < list.Count; i++) {
                // 値を入れた行を加える。Mono は最初の行が加わった所でその最初のセルを編集に入れる (EditOnEnter) ので、
                // Rows.Add(values) では値より先にエディタが "" を持ち、次の EndEdit がそれを書き戻す (数値の列では失敗する)。
                DataGridViewRow row = new DataGridViewRow();
                row.CreateCells(dgv, fs.Select(f => 値(f, list[i])).ToArray());
                dgv.Rows.Add(row);
            }
        }

        private static void 一覧書戻し(DataGridView dgv, IList list) {
            FieldInfo[] fs = 項目(list.GetType().GetGenericArguments()[0]);
            // EndEdit first, so a value still in the editor reaches its cell before the cells are
            // read.
            dgv.EndEdit();
            foreach (DataGridViewRow row in dgv.Rows) {
                // The new-row placeholder and any row beyond the list's end are skipped; entries
                // are never added or removed here, only their fields overwritten.
                if (row.IsNewRow || row.Index >= list.Count) continue;
                // Cell c belongs to field c of 項目 because 列作成 built the columns from the same
                // array.
                for (int c = 0; c < fs.Length; c++) 設定(fs[c], list[row.Index], row.Cells[c]);
            }
        }

        /// <summary>App.dt.ks.inp と 完了届 を表に出す。</summary>
        public void 表示() {
            C故障処理作業Inp inp = App.dt.ks.inp;
            // The grid is rebuilt in full each time, with one row per field: column 0 holds the
            // field name and column 1 its value.
            dgv入力.Rows.Clear();
            foreach (FieldInfo f in 項目(typeof(C故障処理作業Inp))) {
                DataGridViewRow row = dgv入力.Rows[dgv入力.Rows.Add(f.Name, null)];
                // A bool field swaps the text cell in the value column for a check-box cell.
                if (f.FieldType == typeof(bool)) row.Cells[1] = new DataGridViewCheckBoxCell();
                row.Cells[1].Value = 値(f, inp);
                // The FieldInfo is kept in Tag so that 書戻し writes the cell back to the same field.
                row.Tag = f;
            }
            for (int i = 0; i < dgvリスト.Length; i++) {
                // The field is looked up by the name in リスト一覧; a name that is not a public field
                // gives null, and GetValue then throws.
                object data = typeof(C故障処理作業Inp).GetField(リスト一覧[i, 1]).GetValue(inp);
                一覧表示(dgvリスト[i], リスト(data), 件数(data));
            }
            // int.MaxValue shows every 完了届 entry, while the other lists are cut to the count their
            // listAdd makes.
            一覧表示(dgv完了届, App.dt.ks.ku.C完了届list, int.MaxValue);
            一覧表示(dgv依頼者, inp.ir.C依頼者list, 件数(inp.ir));
            一覧表示(dgv現場責任者, inp.gbs.C現場責任者list, 件数(inp.gbs));
            lb工事名.Text = App.保存フォルダパス == "" ? "(工事フォルダなし)" : App.工事名 + "  " + App.保存フォルダパス;
        }

        /// <summary>表の内容を App.dt.ks.inp と 完了届 に書き戻す。完了届 は C完了届listAdd で作り直す。</summary>
        public void 書戻し() {
            C故障処理作業Inp inp = App.dt.ks.inp;
            // Only these two grids are ended here; each list grid is ended inside 一覧書戻し.
            dgv入力.EndEdit();
            dgv完了届.EndEdit();
            foreach (DataGridViewRow row in dgv入力.Rows) {
                // Rows without a FieldInfo in Tag are left out.
                if (row.Tag is FieldInfo f) 設定(f, inp, row.Cells[1]);
            }
            for (int i = 0; i < dgvリスト.Length; i++) {
                一覧書戻し(dgvリスト[i], リスト(typeof(C故障処理作業Inp).GetField(リスト一覧[i, 1]).GetValue(inp)));
            }
            C内訳書Data ku = App.dt.ks.ku;
            // 完了届 is rebuilt from the grid because users can add and delete its rows: a row
            // deleted in the grid is gone from the list, and entries come back in grid order.
            ku.C完了届list.Clear();
            FieldInfo[] fs = 項目(typeof(C完了届));
            foreach (DataGridViewRow row in dgv完了届.Rows) {
                // 何も入っていない行 (Mono では新しい行に入っただけでできる) は行にしない。
                if (row.IsNewRow || row.Cells.Cast<DataGridViewCell>().All(c => sb.GetS(c) == "")) continue;
                ku.C完了届listAdd();
                for (int c = 0; c < fs.Length; c++) 設定(fs[c], ku.C完了届list[ku.C完了届list.Count - 1], row.Cells[c]);
            }
            一覧書戻し(dgv依頼者, inp.ir.C依頼者list);
            一覧書戻し(dgv現場責任者, inp.gbs.C現場責任者list);
        }

        private void 結果表示() {
            // string.Concat joins every slot of the array in order, and '\n' becomes
            // Environment.NewLine so the multiline box breaks lines on every platform.
            tx時間計算結果1.Text = string.Concat(App.時間計算結果1).Replace("\n", Environment.NewLine);
            tx時間計算結果2.Text = string.Concat(App.時間計算結果2).Replace("\n", Environment.NewLine);
            tx時間計算結果3.Text = string.Concat(App.時間計算結果3).Replace("\n", Environment.NewLine);
            tab.SelectedTab = tp時間計算結果;
        }

        #endregion

        private static DataGridView 表作成(string name) {
            DataGridView dgv = new DataGridView();
            dgv.Name = name;
            dgv.Dock = DockStyle.Fill;
            // By default rows cannot be added or deleted, which keeps grid rows and list entries
            // index for index; only dgv完了届 turns both on afterwards. EditOnEnter is the mode the
            // Mono notes in 一覧表示 refer to.
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.EditMode = DataGridViewEditMode.EditOnEnter;
            return dgv;
        }

        private static Button ボタン作成(string name, string text, EventHandler click) {
            Button bt = new Button();
            bt.Name = name;
            bt.Text = text;
            bt.AutoSize = true;
            bt.UseVisualStyleBackColor = true;
            bt.Click += click;
            return bt;
        }

        /// <summary>
        /// The dgvリスト grids are created in the loop without columns, which 一覧表示 adds on first show.
        /// The tab, docked Fill, is added before the Top-docked button panel, so the panel docks
        /// first and the tab takes the remaining space.
        /// </summary>
        private void InitializeComponent() {
            this.pnlボタン = new System.Windows.Forms.FlowLayoutPanel();
            this.bt新規 = ボタン作成("bt新規", "新規", this.bt新規_Click);
            this.bt開く = ボタン作成("bt開く", "開く", this.bt開く_Click);
            this.bt保存 = ボタン作成("bt保存", "保存", this.bt保存_Click);
            this.btクリア = ボタン作成("btクリア", "クリア", this.btクリア_Click);
            this.bt初期値 = ボタン作成("bt初期値", "初期値", this.bt初期値_Click);
            this.bt時間計算 = ボタン作成("bt時間計算", "時間計算 (待機班)", this.bt時間計算_Click);
            this.bt時間計算_班外 = ボタン作成("bt時間計算_班外", "時間計算 (班外)", this.bt時間計算_班外_Click);
            this.bt作業内訳書 = ボタン作成("bt作業内訳書", "作業内訳書", this.bt帳票_Click);
            this.bt処理票 = ボタン作成("bt処理票", "処理票", this.bt帳票_Click);
            this.bt時間管理表 = ボタン作成("bt時間管理表", "時間管理表", this.bt帳票_Click);
            this.bt写真帳 = ボタン作成("bt写真帳", "写真帳", this.bt帳票_Click);
            this.bt西新宿対応 = ボタン作成("bt西新宿対応", "西新宿対応", this.bt西新宿対応_Click);
            this.btメール = ボタン作成("btメール", "メール", this.btメール_Click);
            this.lb工事名 = new System.Windows.Forms.Label();
            this.tab = new System.Windows.Forms.TabControl();
            this.tp時間計算結果 = new System.Windows.Forms.TabPage();
            this.dgv入力 = 表作成("dgv入力");
            this.dgv完了届 = 表作成("dgv完了届");
            this.dgv依頼者 = 表作成("dgv依頼者");
            this.dgv現場責任者 = 表作成("dgv現場責任者");
            this.tx時間計算結果1 = new System.Windows.Forms.TextBox();
            this.tx時間計算結果2 = new System.Windows.Forms.TextBox();
            this.tx時間計算結果3 = new System.Windows.Forms.TextBox();
            this.pnlボタン.SuspendLayout();
            this.tab.SuspendLayout();
            this.SuspendLayout();

            this.pnlボタン.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlボタン.AutoSize = true;
            this.pnlボタン.Name = "pnlボタン";
            this.pnlボタン.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.bt新規, this.bt開く, this.bt保存, this.btクリア, this.bt初期値, this.bt時間計算, this.bt時間計算_班外,
                this.bt作業内訳書, this.bt処理票, this.bt時間管理表, this.bt写真帳, this.bt西新宿対応, this.btメール, this.lb工事名 });
            this.lb工事名.AutoSize = true;
            this.lb工事名.Margin = new System.Windows.Forms.Padding(12, 8, 3, 0);
            this.lb工事名.Name = "lb工事名";
            this.lb工事名.Text = "(工事フォルダなし)";

            this.dgv入力.Columns.Add("項目", "項目");
            this.dgv入力.Columns.Add("値", "値");
            this.dgv入力.Columns[0].ReadOnly = true;
            this.dgv入力.Columns[0].Width = 300;
            this.dgv入力.Columns[1].Width = 400;
            this.dgv完了届.AllowUserToAddRows = true;
            this.dgv完了届.AllowUserToDeleteRows = true;
            列作成(this.dgv完了届, typeof(C完了届));
            列作成(this.dgv依頼者, typeof(C依頼者));
            列作成(this.dgv現場責任者, typeof(C現場責任者));

            this.tab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tab.Multiline = true;
            this.tab.Name = "tab";
            this.tab.TabPages.Add(頁("入力", this.dgv入力));
            for (int i = 0; i < this.dgvリスト.Length; i++) {
                this.dgvリスト[i] = 表作成("dgv" + リスト一覧[i, 1]);
                this.tab.TabPages.Add(頁(リスト一覧[i, 0], this.dgvリスト[i]));
            }
            this.tab.TabPages.Add(頁("完了届", this.dgv完了届));
            this.tab.TabPages.Add(呼出頁("依頼者", this.dgv依頼者, this.bt依頼者選択_Click, this.bt依頼者登録_Click));
            this.tab.TabPages.Add(呼出頁("現場責任者", this.dgv現場責任者, this.bt現場責任者選択_Click, this.bt現場責任者登録_Click));

            this.tp時間計算結果.Name = "tp時間計算結果";
            this.tp時間計算結果.Text = "時間計算結果";
            TextBox[] txs = { this.tx時間計算結果1, this.tx時間計算結果2, this.tx時間計算結果3 };
            int[] x = { 6, 412, 748 };
            int[] w = { 400, 330, 200 };
            for (int i = 0; i < txs.Length; i++) {
                txs[i].Name = "tx時間計算結果" + (i + 1);
                txs[i].Multiline = true;
                txs[i].ReadOnly = true;
                txs[i].ScrollBars = System.Windows.Forms.ScrollBars.Both;
                txs[i].WordWrap = false;
                txs[i].Location = new System.Drawing.Point(x[i], 6);
                txs[i].Size = new System.Drawing.Size(w[i], 560);
                this.tp時間計算結果.Controls.Add(txs[i]);
            }
            this.tab.TabPages.Add(this.tp時間計算結果);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.tab);
            this.Controls.Add(this.pnlボタン);
            this.Name = "Form入力画面";
            this.Text = "故障処理作業";
            this.Load += new System.EventHandler(this.Form入力画面_Load);
            this.pnlボタン.ResumeLayout(false);
            this.pnlボタン.PerformLayout();
            this.tab.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>呼出データの一覧に 選択 と 登録 のボタンを付けた頁。</summary>
        private static TabPage 呼出頁(string text, DataGridView dgv, EventHandler 選択, EventHandler 登録) {
            FlowLayoutPanel pnl = new FlowLayoutPanel();
            pnl.Dock = DockStyle.Top;
            pnl.AutoSize = true;
            pnl.Name = "pnl" + text;
            Label lb = new Label();
            lb.AutoSize = true;
            lb.Margin = new Padding(12, 8, 3, 0);
            lb.Text = "行見出しをクリックして行を選んでください";
            pnl.Controls.AddRange(new Control[] { ボタン作成("bt" + text + "選択", "選択", 選択), ボタン作成("bt" + text + "登録", "登録", 登録), lb });
            // 頁 adds the Fill grid first and the Top panel after it, so the panel is docked first
            // and the grid fills the space below it.
            TabPage tp = 頁(text, dgv);
            tp.Controls.Add(pnl);
            return tp;
        }

        private static TabPage 頁(string text, Control c) {
            TabPage tp = new TabPage(text);
            tp.Name = "tp" + text;
            tp.Controls.Add(c);
            return tp;
        }
    }
}
