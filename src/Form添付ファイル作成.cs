/*
 * Shows a form whose text boxes hold a prefilled mail recipient, subject, body and attachment
 * folder path for the user to copy. The constructor chooses its sources from inp.西新宿対応_FLG, and
 * one button opens the attachment folder.
 */
using System;
using System.Windows.Forms;

namespace 故障処理作業 {
    public class Form添付ファイル作成 : Form {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button bt戻る;
        private System.Windows.Forms.Label タイトル;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tx宛先;
        private System.Windows.Forms.TextBox txタイトル;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tx本文;
        private System.Windows.Forms.Button bt添付ファイル;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tx添付ファイル;
        private System.Windows.Forms.Label label5;
        private string s宛先 = "report.sender@mailhost.example";
        private string s年度 = "";
        private string s出張所 = "";
        private bool 空白;
        private int 最大番号;
        private int col;
        private System.Windows.Forms.DataGridView dgv工事内容;
        public Form添付ファイル作成(C故障処理作業Inp inp) {
            InitializeComponent();
            // The flag picks the year source and the 東京都区呼出 argument. When set, the year comes
            // from App.R年度情報 and the fixed 15 is passed; otherwise the year comes from a new
            // Form入力画面 via 年度設定 and inp.出張所_code is passed. The work number and contractor fields
            // also follow the flag.
            if (inp.西新宿対応_FLG) {
                tx宛先.Text = s宛先;
                C故障処理作業DB db = new C故障処理作業DB();
                s年度 = App.R年度情報;
                db.東京都区呼出(15);
                // The subject reads year, the fixed phrase, region name, a hyphen, then the work
                // number, all comma-separated up to the hyphen.
                txタイトル.Text = s年度 + ",故障処理自動送信," + App.施工地域名称 + "-" + inp.作業番号_西新宿対応;
                tx本文.Text = "サンプル整備連合殿\nご苦労様です。\n[施工会社名]\n" + inp.施工会社_西新宿対応;
                tx添付ファイル.Text = App.保存フォルダパス + "\\添付ファイル";
            } else {
                tx宛先.Text = s宛先;
                Form入力画面 frm = new Form入力画面();
                C故障処理作業DB db = new C故障処理作業DB();
                s年度 = frm.年度設定();
                db.東京都区呼出(inp.出張所_code);
                txタイトル.Text = s年度 + ",故障処理自動送信," + App.施工地域名称 + "-" + inp.作業番号_手入力;
                tx本文.Text = "サンプル整備連合殿\nご苦労様です。\n[施工会社名]\n" + inp.施工会社_手入力;
                tx添付ファイル.Text = App.保存フォルダパス + "\\添付ファイル";
            }
        }
        private void btキャンセル_Click(object sender, EventArgs e) {
            this.Close();
        }
        /// <summary>
        /// The named table in App.dsCombo_故障処理作業 must have CODE and NAME columns; the item whose
        /// CODE equals sel_code is selected.
        /// </summary>
        public void set_lb(ListBox lb, int sel_code, string テーブル名) {
            lb.DataSource = App.dsCombo_故障処理作業.Tables[テーブル名];
            lb.ValueMember = "CODE";
            lb.DisplayMember = "NAME";
            lb.SelectedValue = sel_code;
        }
        private void bt添付ファイル_Click(object sender, EventArgs e) {
            // Passing a folder path to Process.Start opens that folder in the shell.
            System.Diagnostics.Process.Start(App.保存フォルダパス + "\\添付ファイル");
        }
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// bt戻る is wired to btキャンセル_Click, which closes the form.
        /// </summary>
        private void InitializeComponent() {
            this.bt戻る = new System.Windows.Forms.Button();
            this.タイトル = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tx宛先 = new System.Windows.Forms.TextBox();
            this.txタイトル = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tx本文 = new System.Windows.Forms.TextBox();
            this.bt添付ファイル = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tx添付ファイル = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            this.bt戻る.Location = new System.Drawing.Point(665, 136);
            this.bt戻る.Name = "bt戻る";
            this.bt戻る.Size = new System.Drawing.Size(94, 23);
            this.bt戻る.TabIndex = 0;
            this.bt戻る.Text = "戻る";
            this.bt戻る.UseVisualStyleBackColor = true;
            this.bt戻る.Click += new System.EventHandler(this.btキャンセル_Click);
            this.タイトル.AutoSize = true;
            this.タイトル.Location = new System.Drawing.Point(12, 48);
            this.タイトル.Name = "タイトル";
            this.タイトル.Size = new System.Drawing.Size(57, 12);
            this.タイトル.TabIndex = 2;
            this.タイトル.Text = "メール件名";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "メール宛先";
            this.tx宛先.Location = new System.Drawing.Point(115, 16);
            this.tx宛先.Name = "tx宛先";
            this.tx宛先.Size = new System.Drawing.Size(644, 19);
            this.tx宛先.TabIndex = 4;
            this.txタイトル.Location = new System.Drawing.Point(115, 45);
            this.txタイトル.Name = "txタイトル";
            this.txタイトル.Size = new System.Drawing.Size(644, 19);
            this.txタイトル.TabIndex = 5;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 77);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 6;
            this.label2.Text = "本文";
            this.tx本文.Location = new System.Drawing.Point(115, 74);
            this.tx本文.Name = "tx本文";
            this.tx本文.Size = new System.Drawing.Size(644, 19);
            this.tx本文.TabIndex = 7;
            this.bt添付ファイル.Location = new System.Drawing.Point(502, 136);
            this.bt添付ファイル.Name = "bt添付ファイル";
            this.bt添付ファイル.Size = new System.Drawing.Size(144, 23);
            this.bt添付ファイル.TabIndex = 10;
            this.bt添付ファイル.Text = "添付ファイルの場所を開く";
            this.bt添付ファイル.UseVisualStyleBackColor = true;
            this.bt添付ファイル.Click += new System.EventHandler(this.bt添付ファイル_Click);
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(115, 133);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(220, 12);
            this.label3.TabIndex = 11;
            this.label3.Text = "この画面の文字はコピー＆貼付けができます。";
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(115, 149);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(224, 12);
            this.label4.TabIndex = 12;
            this.label4.Text = "メール件名は必ずその機能を使用してください。";
            this.tx添付ファイル.Location = new System.Drawing.Point(115, 101);
            this.tx添付ファイル.Name = "tx添付ファイル";
            this.tx添付ファイル.Size = new System.Drawing.Size(644, 19);
            this.tx添付ファイル.TabIndex = 14;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 104);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(97, 12);
            this.label5.TabIndex = 13;
            this.label5.Text = "添付ファイルの場所";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(771, 178);
            this.Controls.Add(this.tx添付ファイル);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.bt添付ファイル);
            this.Controls.Add(this.tx本文);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txタイトル);
            this.Controls.Add(this.tx宛先);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.タイトル);
            this.Controls.Add(this.bt戻る);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form添付ファイル作成";
            this.Text = "添付ファイル作成";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
