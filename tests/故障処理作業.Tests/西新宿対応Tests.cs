/*
 * Tests the 西新宿 handling: splitting work time into day and night half-hours, input validation that
 * reports the first error, and five-row breakdown data priced from 単価_西新宿対応. It also covers the
 * form's 西新宿対応 command, which writes reports and two attachment text files, and the mail form's
 * subject and body. CalculateWorkHours takes a start DateTime and an end time of day, and an end
 * earlier than the start counts as the next day, as the cases crossing midnight show.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OfficeOpenXml;
using Xunit;
using 故障処理作業.Service;

namespace 故障処理作業.Tests
{
    public class 西新宿対応Tests : 工事フォルダTest
    {
        /// <summary>
        /// Each case gives start, end, expected day hours and expected night hours; the trailing
        /// comments name the rule exercised.
        /// </summary>
        [Theory]
        [InlineData(8, 15, 8, 29, 0.0, 0.0)]      // ① 30 分以内: 多い方 (昼) に丸めて 0
        [InlineData(17, 15, 17, 45, 0.0, 0.5)]    // ⑤ 30 分以内: 夜に寄せる
        [InlineData(16, 45, 17, 16, 0.5, 0.0)]    // ⑦ 夜が 15 分未満: 全部昼
        [InlineData(7, 45, 8, 31, 0.0, 1.0)]      // ⑩ 昼が 15 分未満: 全部夜
        [InlineData(12, 0, 8, 0, 5.5, 14.5)]      // ⑭ 切り上げ過ぎた分を多い方から引く
        [InlineData(16, 30, 18, 0, 1.0, 0.5)]     // 昼夜 45 分ずつ: 切り上げ過ぎた分を夜から引く
        [InlineData(0, 0, 23, 59, 9.0, 15.0)]     // ⑰ 早朝・昼・夜を一日で
        [InlineData(17, 14, 13, 30, 5.0, 15.5)]   // [6] 翌日の早朝から昼へ
        public void 作業時間は昼夜に分けて半時間に丸める(int 時, int 分, int 終了時, int 終了分, double 昼, double 夜)
        {
            // The date is fixed, so only time of day varies. In the 16:30–18:00 case, 45 min day
            // and 45 min night each round up to 1.0, giving 2.0 against 1.5 worked, so the extra
            // 0.5 comes off night. The 12:00–8:00 case spans 20 h: 5.5 day plus 14.5 night.
            var r = 西新宿対応Service.CalculateWorkHours(new DateTime(2025, 6, 1, 時, 分, 0), new TimeSpan(終了時, 終了分, 0));
            Assert.Equal(昼, r.day);
            Assert.Equal(夜, r.night);
        }

        [Theory]
        [InlineData("0", "6", "1", "17", "14", "13", "30", 1, "出動指示の「年」は1以上の数値で入力してください。")]
        [InlineData("7", "13", "1", "17", "14", "13", "30", 1, "出動指示の「月」は1～12の範囲で入力してください。")]
        [InlineData("7", "6", "x", "17", "14", "13", "30", 1, "出動指示の「日」が数値ではありません。")]
        [InlineData("7", "2", "30", "17", "14", "13", "30", 1, "出動指示の日付が無効です。")]
        [InlineData("7", "6", "1", "24", "14", "13", "30", 1, "出動指示の「時」は0～23の範囲で入力してください。")]
        [InlineData("7", "6", "1", "17", "60", "13", "30", 1, "出動指示の「分」は0～59の範囲で入力してください。")]
        [InlineData("7", "6", "1", "17", "14", "", "30", 1, "完了報告時間の「時」は0～23の範囲で入力してください。")]
        [InlineData("7", "6", "1", "17", "14", "13", "-1", 1, "完了報告時間の「分」は0～59の範囲で入力してください。")]
        [InlineData("7", "6", "1", "17", "14", "13", "30", 0, "出動形態を選択してください。")]
        public void 入力の誤りは最初の一つを返す(string 年, string 月, string 日, string 時, string 分, string 終了時, string 終了分, int 出動形態, string メッセージ)
        {
            // Each case breaks one field of an otherwise valid set. Checks run in order: year,
            // month, day, date validity (month 2, day 30), hour, minute, end hour (empty
            // included), end minute, then 出動形態 0 as unselected.
            var r = 西新宿対応Service.ValidateDateTime(年, 月, 日, 時, 分, 終了時, 終了分, 出動形態);
            Assert.False(r.isValid);
            Assert.Equal(メッセージ, r.message);
        }

        [Fact]
        public void 内訳書データは昼夜それぞれ5行を単価_西新宿対応で値付けする()
        {
            C故障処理作業Inp inp = new C故障処理作業Inp();
            inp.交通誘導員_西新宿対応 = "3";

            // With 0 day hours and 15.5 night hours the service writes five rows into the shared
            // App.dt.ks.ku.C完了届list. Row 1 gives 77500 / 15.5 = 5000 per hour, and row 3 uses the
            // 3 traffic guards: 15.5 × 3 × 4000 = 186000.
            new 西新宿対応Service().内訳書データ作成((0.0, 15.5), inp);

            var list = App.dt.ks.ku.C完了届list;
            Assert.Equal(5, list.Count);
            Assert.Equal("CIVIL-18-022", list[0].メンテコード);
            Assert.Equal("15.5", list[1].数量_手入力);
            Assert.Equal("1", list[1].人数_手入力);
            Assert.Equal("77500", list[1].金額_手入力);
            Assert.Equal("186000", list[3].金額_手入力);
            Assert.Equal("夜間", list[4].施工区分_手入力);
            Assert.Equal("1802601", list[4].単価番号_手入力);
        }

        [Fact]
        public void 画面の西新宿対応は帳票と添付ファイルを書き_保存で新宿の使用単価になる()
        {
            // Start 6/1 17:14 and end 13:30 fall in the [6] case above (5.0 day, 15.5 night),
            // ending the next day. The command produces ten completion rows.
            App.dt.Read(App.m_DB_工事);
            C故障処理作業Inp inp = App.dt.ks.inp;
            inp.西新宿対応_FLG = true;
            inp.作業番号_西新宿対応 = "123";
            inp.出動指示_年_西新宿対応 = "7";
            inp.出動指示_月_西新宿対応 = "6";
            inp.出動指示_日_西新宿対応 = "1";
            inp.出動指示_時_西新宿対応 = "17";
            inp.出動指示_分_西新宿対応 = "14";
            inp.完了報告_時_西新宿対応 = "13";
            inp.完了報告_分_西新宿対応 = "30";
            inp.出動形態_西新宿対応 = 1;
            inp.作業区分_夜_西新宿対応 = true;
            using (Form入力画面 画面 = new Form入力画面())
            {
                画面.表示();
                // A Win32Exception is tolerated here for the same reason as in 帳票Tests.
                Exception ex = Record.Exception(() => 画面.西新宿対応());
                Assert.True(ex == null || ex is Win32Exception, ex?.ToString());
                Assert.Equal(10, 画面.dgv完了届.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                画面.保存();
            }

            var 処理票 = new ExcelPackage(new FileInfo(Path.Combine(工事フォルダ, "02故障等処理作業処理票.xlsx"))).Workbook.Worksheets["処理票1_1"];
            Assert.Equal("新宿", 処理票.Cells[9, 2].Value);
            // Only the shapes for the chosen items remain.
            Assert.Equal(new[] { "楕円2", "楕円16" }, 処理票.Drawings.Cast<OfficeOpenXml.Drawing.ExcelDrawing>().Select(d => d.Name).ToArray());
            Assert.True(File.Exists(Path.Combine(工事フォルダ, "01作業内訳書.xlsx")));
            var 写真帳 = new ExcelPackage(new FileInfo(Path.Combine(工事フォルダ, "新宿123写真帳.xlsm"))).Workbook.Worksheets["写真帳"];
            Assert.Equal("123", 写真帳.Cells[12, 26].Value);
            Assert.Equal("7", 写真帳.Cells[30, 22].Value);
            Assert.Equal(2.0, 写真帳.Cells[30, 28].Value);

            string[] k = File.ReadAllLines(Path.Combine(工事フォルダ, "添付ファイル", "新宿_000123K.txt"));
            Assert.Equal("[故障処理]", k[0]);
            // The K file's totals must equal 処理票 cells AD51 and AD50, so both outputs come from
            // the same amounts.
            Assert.Contains("[合計金額]\t" + 処理票.Cells[51, 30].Value, k);
            Assert.Contains("[消費税相当額]\t" + 処理票.Cells[50, 30].Value, k);
            Assert.Contains("[施工区分夜]", k);
            Assert.DoesNotContain("[施工区分昼]", k);
            Assert.Contains("[出動人数]\t5", k);
            Assert.Contains("[着手日]\t2025/06/01", k);
            Assert.Contains("[完了日]\t2025/06/02", k);

            string[] t = File.ReadAllLines(Path.Combine(工事フォルダ, "添付ファイル", "新宿_000123T.txt"));
            int 見出し = Array.IndexOf(t, "[単価コード]");
            int 終わり = Array.FindIndex(t, l => l.StartsWith("[単価コードEND]"));
            Assert.Equal(11, 終わり - 見出し - 1);
            Assert.StartsWith("1801701\t人・時\t5.0\t5200\t26000\t\t昼間\t土木一般世話役\t昼間\t5.0\t1", t[見出し + 2]);
            Assert.StartsWith("1802501\t人・時\t15.5×2\t", t[見出し + 10]);

            var m = new ClassMdb();
            m.Connect(App.m_DB_使用単価, -1);
            var rows = m.ExecuteSql("SELECT * FROM 使用単価 WHERE 出張所 = '新宿'", -1).Rows;
            m.Disconnect();
            // Saving writes ten 使用単価 rows under 出張所 "新宿".
            Assert.Equal(10, rows.Count);
        }

        [Fact]
        public void メール画面の件名は年度と新宿と作業番号()
        {
            C故障処理作業Inp inp = new C故障処理作業Inp();
            inp.西新宿対応_FLG = true;
            inp.作業番号_西新宿対応 = "123";
            inp.施工会社_西新宿対応 = "サンプル管路株式会社";

            using (Form添付ファイル作成 frm = new Form添付ファイル作成(inp))
            {
                // The subject joins "R7", the fixed label and "新宿-" with the job number. The body
                // ends with the company, and the attachment path is the job folder's 添付ファイル.
                Assert.Equal("R7,故障処理自動送信,新宿-123", frm.Controls.Find("txタイトル", true).Single().Text);
                Assert.EndsWith("\nサンプル管路株式会社", frm.Controls.Find("tx本文", true).Single().Text);
                Assert.Equal(工事フォルダ + "\\添付ファイル", frm.Controls.Find("tx添付ファイル", true).Single().Text);
            }
        }
    }
}
