/*
 * Drives the form's report path 帳票(kind) on a job filled in by the constructor, then reopens the
 * written workbook with EPPlus to check cells, sheet counts and which drawing shapes remain. The
 * constructor reads the new job database and sets office code 3, job number "4567", dispatch and
 * start dates, and one team-1 row. It replaces the completion list with three rows whose amounts
 * are 1000, 250 and 30, then calls 表示 so the form holds these values. A test that adds data must
 * call 表示 again before 出力.
 */
using System;
using System.ComponentModel;
using System.IO;
using OfficeOpenXml;
using Xunit;

namespace 故障処理作業.Tests
{
    /// <summary>主画面の帳票ボタンが呼ぶ 帳票() で書いたブックを EPPlus で読み戻す。</summary>
    public class 帳票Tests : 工事フォルダTest
    {
        private readonly Form入力画面 画面 = new Form入力画面();

        public 帳票Tests()
        {
            App.dt.ks.inp = new C故障処理作業Inp();
            App.dt.Read(App.m_DB_工事);
            C故障処理作業Inp inp = App.dt.ks.inp;
            inp.出張所_code = 3;
            inp.作業番号_手入力 = "4567";
            inp.作業区分_昼間_FLG = true;
            inp.本管洗浄_FLG = true;
            inp.カメラ実施_手入力 = "有";
            inp.待機班_出動報告時間_時_手入力 = "9";
            inp.待機班_出動指示_年_手入力 = "7";
            inp.待機班_出動指示_月_手入力 = "6";
            inp.待機班_出動指示_日_手入力 = "2";
            inp.待機班_出動指示_時_手入力 = "8";
            inp.待機班_出動指示_分_手入力 = "50";
            inp.出動車両_code = 1;
            inp.着手年月日_年_手入力 = "7";
            inp.着手年月日_月_手入力 = "2";
            inp.着手年月日_日_手入力 = "3";
            inp.竣工年月日_日_手入力 = "4";
            inp.k1.C工事内容_1班list[0].待機状況_code = 2;
            inp.k1.C工事内容_1班list[0].開始時刻_手入力 = "9:00";
            inp.k1.C工事内容_1班list[0].待機場所_手入力 = "港出張所";
            App.dt.ks.ku.C完了届list.Clear();
            string[,] 行 = { { "普通作業員", "昼間", "1000" }, { "ライトバン", "昼間", "250" }, { "交通誘導警備員B", "深夜間", "30" } };
            for (int i = 0; i < 3; i++)
            {
                App.dt.ks.ku.C完了届listAdd();
                C完了届 k = App.dt.ks.ku.C完了届list[i];
                k.名称_手入力 = 行[i, 0];
                k.形状_手入力 = 行[i, 1];
                k.数量_手入力 = "1.5";
                k.単価_手入力 = "100";
                k.金額_手入力 = 行[i, 2];
            }
            画面.表示();
        }

        private ExcelWorkbook 出力(string 種類, string ファイル)
        {
            // Any exception other than Win32Exception fails the test, with the exception text as
            // the message.
            Exception ex = Record.Exception(() => 画面.帳票(種類));
            // 保存の後の Process.Start (デスクトップの関連付け) は Mono では Win32Exception になる。
            Assert.True(ex == null || ex is Win32Exception, ex?.ToString());
            // The workbook is read from the job folder under the expected file name, so the report
            // must already be saved by the time any Win32Exception is raised.
            return new ExcelPackage(new FileInfo(Path.Combine(工事フォルダ, ファイル))).Workbook;
        }

        [Fact]
        public void 作業内訳書は完了届の行と金額の合計を書く()
        {
            // Amounts 1000 + 250 + 30 give the total 1280 in Y29. The first row's name and shape
            // share B7 on two lines, and \r is stripped so only the line break is compared.
            ExcelWorkbook wb = 出力("作業内訳書", "01作業内訳書.xlsx");
            var ws = wb.Worksheets["作業内訳書1"];
            Assert.Equal("普通作業員\n昼間", ws.Cells["B7"].Text.Replace("\r", ""));
            Assert.Equal(1.5, ws.Cells["T8"].Value);
            Assert.Equal(1280.0, ws.Cells["Y29"].Value);
            Assert.Equal("港", ws.Cells["X2"].Value);
            Assert.Null(wb.Worksheets["作業内訳書2"]);
        }

        [Fact]
        public void 作業内訳書は23行ちょうどなら合計を次の頁に書く()
        {
            // Twenty more rows of 10 make exactly 23, filling page 1 so the 23rd row's 10 sits in
            // Y29. The total 1280 + 200 = 1480 moves to page 2.
            for (int i = 3; i < 23; i++)
            {
                App.dt.ks.ku.C完了届listAdd();
                App.dt.ks.ku.C完了届list[i].金額_手入力 = "10";
            }
            画面.表示();
            ExcelWorkbook wb = 出力("作業内訳書", "01作業内訳書.xlsx");
            Assert.Equal(10.0, wb.Worksheets["作業内訳書1"].Cells["Y29"].Value);
            Assert.Equal(1480.0, wb.Worksheets["作業内訳書2"].Cells["Y29"].Value);
            Assert.Null(wb.Worksheets["作業内訳書3"]);

            // 92 行 (4 頁いっぱい) の合計は、ひな形に無い 5 頁目に書く。
            for (int i = 23; i < 92; i++)
            {
                App.dt.ks.ku.C完了届listAdd();
                App.dt.ks.ku.C完了届list[i].金額_手入力 = "10";
            }
            画面.表示();
            wb = 出力("作業内訳書", "01作業内訳書.xlsx");
            Assert.Equal(10.0, wb.Worksheets["作業内訳書4"].Cells["Y29"].Value);
            Assert.Equal(2170.0, wb.Worksheets["作業内訳書5"].Cells["Y29"].Value);
        }

        [Fact]
        public void 処理票は出張所の区名と選んだ項目の楕円だけを残す()
        {
            // 23:00 出動、0:30 到着、2:00 完了: 作業時間は 1:30。
            App.dt.ks.inp.待機班_出動報告時間_時_手入力 = "23";
            App.dt.ks.inp.待機班_現場到着時間_時_手入力 = "0";
            App.dt.ks.inp.待機班_現場到着時間_分_手入力 = "30";
            App.dt.ks.inp.待機班_完了報告時間_時_手入力 = "2";
            画面.表示();
            ExcelWorkbook wb = 出力("処理票", "02故障等処理作業処理票.xlsx");
            var ws = wb.Worksheets["処理票1_1"];
            Assert.Equal("港", ws.Cells["B9"].Value);
            Assert.Equal("中部下水道", ws.Cells["B8"].Value);
            Assert.Equal("4567", ws.Cells["J8"].Value);
            Assert.Equal("8", ws.Cells["R10"].Value);
            Assert.Equal("①", ws.Cells["D14"].Value);
            Assert.Equal("2t高圧洗浄車のみ", ws.Cells["F21"].Value);
            Assert.Equal(new TimeSpan(1, 30, 0), TimeSpan.FromDays((double)ws.Cells["Z24"].Value));
            // 128 is 10% of the 1280 subtotal, and 1408 is their sum.
            Assert.Equal(1280.0, ws.Cells["AD49"].Value);
            Assert.Equal(128.0, ws.Cells["AD50"].Value);
            Assert.Equal(1408.0, ws.Cells["AD51"].Value);
            // Only the shapes for chosen items remain. Sheet 処理票3_1 must keep the same set in the
            // same order, and a single job produces no 処理票1_2.
            Assert.Equal(new[] { "楕円1", "楕円3", "楕円14", "楕円17", "楕円19", "楕円24" }, 楕円(ws));
            Assert.Equal(楕円(ws), 楕円(wb.Worksheets["処理票3_1"]));
            Assert.Null(wb.Worksheets["処理票1_2"]);
        }

        /// <summary>
        /// Collects drawing names in the order EPPlus lists them, so comparisons with this array
        /// are order-sensitive.
        /// </summary>
        private static string[] 楕円(ExcelWorksheet ws)
        {
            var names = new System.Collections.Generic.List<string>();
            foreach (OfficeOpenXml.Drawing.ExcelDrawing d in ws.Drawings) names.Add(d.Name);
            return names.ToArray();
        }

        [Fact]
        public void 時間管理表は各班の工事内容を3行目から書く()
        {
            // Team-1 row 0 fills row 3: "出動" is the combo name for 待機状況 code 2. Row 4 stays empty
            // because only one row was filled, and sheet 5 carries the job number in T1.
            ExcelWorkbook wb = 出力("時間管理表", "07時間管理表.xlsx");
            var ws = wb.Worksheets["時間管理表1"];
            Assert.Equal("出動", ws.Cells["B3"].Value);
            Assert.Equal("9:00", ws.Cells["E3"].Value);
            Assert.Equal("港出張所", ws.Cells["K3"].Value);
            Assert.Null(ws.Cells["B4"].Value);
            Assert.Equal("4567", wb.Worksheets["時間管理表5"].Cells["T1"].Value);
        }

        [Fact]
        public void 写真帳は作業番号と日付を書き_3月までは前の年度にする()
        {
            // The file name joins office name "港" and the job number. The start date is year 7,
            // month 2, which is before April, so P12 holds fiscal year 6.0. The text cells hold
            // the start year and day and the completion day.
            ExcelWorkbook wb = 出力("写真帳", "港4567写真帳.xlsm");
            var ws = wb.Worksheets["写真帳"];
            Assert.Equal("4567", ws.Cells["Z12"].Value);
            Assert.Equal(6.0, ws.Cells["P12"].Value);
            Assert.Equal("7", ws.Cells["V27"].Value);
            Assert.Equal("3", ws.Cells["AB27"].Value);
            Assert.Equal("4", ws.Cells["AB30"].Value);
        }
    }
}
