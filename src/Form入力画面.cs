using System;
using System.Windows.Forms;
using 故障処理作業.Service;

namespace 故障処理作業 {
    /// <summary>
    /// 主画面。Class時間計算, Class時間計算_班外, Form添付ファイル作成 は表示せずに作って下の三つだけを
    /// 呼ぶので、コンストラクタではデータベースもダイアログも開かない。
    /// </summary>
    public class Form入力画面 : Form {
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

        private void InitializeComponent() {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Name = "Form入力画面";
            this.Text = "故障処理作業";
            this.ResumeLayout(false);
        }
    }
}
