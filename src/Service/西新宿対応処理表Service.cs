/*
 * Builds report files for one fixed site from shared App state: the input fields in App.dt.ks.inp
 * and the item list App.dt.ks.ku.C完了届list. Export fills three copies of a processing form from a
 * template workbook and leaves the item sum, tax and total in App.計, App.消費税 and App.合計.
 * Export添付ファイル writes those two App values into its text file, so it shows current figures only
 * after Export has run. Export内訳書 spreads the items over sheets of 23 rows, Export写真帳 fills a
 * photo-book workbook, and the two attachment methods write tagged, tab-separated text. The
 * helpers turn hour and minute strings into "HH:mm" text, mostly treating unparsable parts as 0.
 */
using OfficeOpenXml;
using OfficeOpenXml.Style;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace 故障処理作業.Service
{
	public class 西新宿対応処理表Service
	{
		/// <summary>
		/// Fills the sheets named 処理票1_1 to 処理票3_1 from the same input, so all three carry
		/// identical values. It stops with a message before opening any workbook when no save
		/// folder is set or IsFileLocked returns true for the output path. Otherwise it saves a new
		/// workbook at the output path and opens it with Process.Start.
		/// </summary>
		public void Export(ValueTuple<double, double> clacResult)
		{
			var inp = App.dt.ks.inp;

			var outfile = @"\02故障等処理作業処理票.xlsx";
			var templat = @"\02故障等処理作業処理票_base.xlsx";
			var path = App.保存フォルダパス + outfile;
			var path1 = App.m_currentDir + @"\Def\帳票_base" + templat;

			var シート名 = string.Empty;
			var k数 = 0;

			if (App.保存フォルダパス == "")
			{
				sb.MsgStop("データフォルダが存在しません。データを開くもしくは保存してから出力してください。", "故障処理作業");
				return;
			}

			if (sb.IsFileLocked(path))
			{
				sb.MsgStop(path + "使用中ではありませんか？", "故障処理作業");
				return;
			}

			var bFile = false;
			// The package is read from the template path and written with SaveAs to the output
			// path, so each run starts from the unfilled template and the template file itself is
			// not rewritten.
			using (var package = new ExcelPackage(new FileInfo(path1)))
			{
				package.Workbook.Worksheets.Delete(2);
				for (int i = 1; i <= 3; i++)
				{
					// The running sum is reset for each sheet. Every sheet reads the same item
					// list, so the values left in App.計, App.消費税 and App.合計 after the loop come
					// from the last sheet and equal those of the other two.
					App.計 = 0;
					シート名 = "処理票" + i.ToString() + "_1";
					var ws_ = package.Workbook.Worksheets[シート名];
					ws_.Cells[8, 2].Value = "西部第一下水道";
					ws_.Cells[9, 2].Value = "新宿";
					ws_.Cells[9, 7].Value = inp.作業通報番号_西新宿対応;
					ws_.Cells[8, 10].Value = inp.作業番号_西新宿対応;
					ws_.Cells[10, 6].Value = inp.出動指示_年_西新宿対応;
					ws_.Cells[10, 9].Value = inp.出動指示_月_西新宿対応;
					ws_.Cells[10, 12].Value = inp.出動指示_日_西新宿対応;
					ws_.Cells[10, 18].Value = inp.出動指示_時_西新宿対応;
					ws_.Cells[10, 23].Value = inp.出動指示_分_西新宿対応;
					// 曜日の取得 throws ArgumentException for an unparsable or out-of-range year, month
					// or day, and nothing here catches it, so such input leaves Export before
					// anything is saved.
					ws_.Cells[10, 15].Value = 曜日の取得(inp.出動指示_年_西新宿対応, inp.出動指示_月_西新宿対応, inp.出動指示_日_西新宿対応);
					ws_.Cells[11, 4].Value = "西部第一下水道事務所";
					ws_.Cells[12, 4].Value = "お客様サービス課長";
					// Inside the day window the contact text is the day entry and outside it the
					// night entry; it is empty when hour or minute will not parse. Wrap text lets
					// it break within the cell.
					ws_.Cells[11, 24].Value = 西新宿対応_連絡先(inp.出動指示_時_西新宿対応, inp.出動指示_分_西新宿対応);
					ws_.Cells[11, 24].Style.WrapText = true;
					ws_.Cells[11, 24].Calculate();
					ws_.Cells[13, 4].Value = "新宿区　西新宿　1丁目　2番　号先";
					ws_.Cells[13, 26].Value = string.Empty;
					// Drawing 楕円1 stays only when the day flag is set and 楕円2 only when the night
					// flag is set, so both stay when both flags are set and neither stays when
					// neither is. Every other listed shape is removed on every sheet.
					if (inp.作業区分_昼_西新宿対応 == false) { ws_.Drawings.Remove("楕円1"); }
					if (inp.作業区分_夜_西新宿対応 == false) { ws_.Drawings.Remove("楕円2"); }
					ws_.Drawings.Remove("楕円3");
					ws_.Drawings.Remove("楕円4");
					ws_.Drawings.Remove("楕円5");
					ws_.Drawings.Remove("楕円6");
					ws_.Drawings.Remove("楕円7");
					ws_.Drawings.Remove("楕円8");
					ws_.Drawings.Remove("楕円9");
					ws_.Drawings.Remove("楕円10");
					ws_.Drawings.Remove("楕円11");
					ws_.Drawings.Remove("楕円12");
					ws_.Drawings.Remove("楕円13");
					ws_.Drawings.Remove("楕円14");
					ws_.Drawings.Remove("楕円15");
					ws_.Drawings.Remove("楕円17");
					ws_.Drawings.Remove("楕円18");
					ws_.Drawings.Remove("楕円19");
					ws_.Drawings.Remove("楕円20");
					ws_.Drawings.Remove("楕円21");
					ws_.Drawings.Remove("楕円22");
					ws_.Drawings.Remove("楕円23");
					ws_.Drawings.Remove("楕円24");
					ws_.Cells[14, 4].Value = "1";
					ws_.Cells[14, 12].Value = "2";
					ws_.Cells[14, 23].Value = "3";
					ws_.Cells[15, 4].Value = "4";
					ws_.Cells[15, 12].Value = "5";
					ws_.Cells[15, 19].Value = "6";
					ws_.Cells[15, 26].Value = "7";
					ws_.Cells[16, 4].Value = "8";
					ws_.Cells[16, 12].Value = "9";
					ws_.Cells[17, 4].Value = "10";
					ws_.Cells[18, 4].Value = "⑪";
					ws_.Cells[18, 9].Value = "人孔飛散箇所周辺の安全確認";
					ws_.Cells[20, 6].Value = "①";
					ws_.Cells[21, 6].Value = "ライトバン " + inp.ライトバン_西新宿対応 + "台";
					ws_.Cells[25, 6].Value = "1";
					ws_.Cells[25, 9].Value = "2";
					ws_.Cells[25, 12].Value = "3";
					ws_.Cells[25, 14].Value = "4";
					ws_.Cells[25, 18].Value = "5";
					ws_.Cells[34, 6].Value = "①";
					// Each crew cell is the parsed entry plus one, and an unparsable entry counts
					// as zero, so "3" writes 4 and "" writes 1; the next line applies the same
					// rule to the second count.
					ws_.Cells[20, 18].Value = int.TryParse(inp.普通作業員_西新宿対応, out int n) ? n + 1 : 1;
					ws_.Cells[20, 31].Value = int.TryParse(inp.交通誘導員_西新宿対応, out int n1) ? n1 + 1 : 1;
					ws_.Cells[10, 6].Value = inp.出動指示_年_西新宿対応;
					ws_.Cells[10, 9].Value = inp.出動指示_月_西新宿対応;
					ws_.Cells[10, 12].Value = inp.出動指示_日_西新宿対応;
					ws_.Cells[10, 18].Value = inp.出動指示_時_西新宿対応;
					ws_.Cells[10, 23].Value = inp.出動指示_分_西新宿対応;
					// These six cells come from the time helpers below. With 出動形態 1 the arrival is
					// 20 minutes after dispatch and the travel cell reads "00:20"; otherwise
					// arrival equals dispatch.
					ws_.Cells[24, 6].Value = 出動報告時間(inp.出動指示_時_西新宿対応, inp.出動指示_分_西新宿対応);
					ws_.Cells[24, 11].Value = 現場到着時間(inp.出動指示_時_西新宿対応, inp.出動指示_分_西新宿対応, inp.出動形態_西新宿対応);
					ws_.Cells[24, 16].Value = 完了報告時間(inp.完了報告_時_西新宿対応, inp.完了報告_分_西新宿対応);
					ws_.Cells[24, 21].Value = 移動時間(inp.出動形態_西新宿対応);
					ws_.Cells[24, 26].Value = 作業時間(inp.出動指示_時_西新宿対応, inp.出動指示_分_西新宿対応, inp.完了報告_時_西新宿対応, inp.完了報告_分_西新宿対応, inp.出動形態_西新宿対応);
					ws_.Cells[24, 30].Value = 出動時間(inp.出動指示_時_西新宿対応, inp.出動指示_分_西新宿対応, inp.完了報告_時_西新宿対応, inp.完了報告_分_西新宿対応);
					ws_.Cells[26, 6].Value = 対応方法(inp);
					ws_.Cells[31, 6].Value = inp.状況_西新宿対応;
					ws_.Cells[35, 4].Value = inp.記事_西新宿対応;

					k数 = App.dt.ks.ku.C完了届list.Count;
					// Item K goes to row 36 + K, so items 14 to 16 land on rows 49 to 51. With 14
					// to 16 items, column 19 of those rows is blanked first, and any row the loop
					// does not reach stays blank; for example, 14 items leave rows 50 and 51
					// empty.
					if (k数 > 13 && k数 <= 16)
					{
						ws_.Cells[49, 19].Value = "";
						ws_.Cells[50, 19].Value = "";
						ws_.Cells[51, 19].Value = "";
					}
					// At most 16 items fit on the form. Any item after the sixteenth is left off
					// the sheet and out of App.計.
					for (var K = 0; K < 16 && K < k数; K++)
					{
						ws_.Cells[36 + K, 19].Value = App.dt.ks.ku.C完了届list[K].単価番号_手入力;
						if (App.dt.ks.ku.C完了届list[K].単価_手入力 != "")
						{
							ws_.Cells[36 + K, 23].Value = Convert.ToDouble(App.dt.ks.ku.C完了届list[K].単価_手入力);
						}
						if (App.dt.ks.ku.C完了届list[K].数量_手入力 != "")
						{
							if (App.dt.ks.ku.C完了届list[K].人数_手入力 != "")
							{
								// When a head count is given, the quantity cell gets text such as
								// "2 × 3" instead of a number; a quantity alone is written as a
								// number.
								ws_.Cells[36 + K, 26].Value = App.dt.ks.ku.C完了届list[K].数量_手入力 + " × " + App.dt.ks.ku.C完了届list[K].人数_手入力;
							}
							else
							{
								ws_.Cells[36 + K, 26].Value = Convert.ToDouble(App.dt.ks.ku.C完了届list[K].数量_手入力);
							}
						}
						if (App.dt.ks.ku.C完了届list[K].金額_手入力 != "")
						{
							ws_.Cells[36 + K, 30].Value = Convert.ToDouble(App.dt.ks.ku.C完了届list[K].金額_手入力);
							// Only items with a non-empty amount add to the sum. The amount is
							// taken as entered and is not recomputed from price and quantity.
							App.計 += Convert.ToDouble(App.dt.ks.ku.C完了届list[K].金額_手入力);
						}
					}
					ws_.Cells[49, 5].Value = inp.施工会社_西新宿対応;
					ws_.Cells[51, 5].Value = inp.現場責任者名_西新宿対応;
					// Tax is one tenth of the sum, rounded down. For example 12345 gives tax
					// 1234 and a total of 12345 + 1234 = 13579. The K file reads both.
					App.消費税 = Math.Floor(App.計 / 10);
					App.合計 = Math.Floor(App.計) + App.消費税;
					// Totals are written only when there are 13 items or fewer, because with more
					// the items use rows 49 to 51.
					if (k数 <= 13)
					{
						ws_.Cells[49, 30].Value = App.計;
						ws_.Cells[50, 30].Value = App.消費税;
						ws_.Cells[51, 30].Value = App.合計;
					}
				}
				// Every sheet gets the same protection password before the workbook is saved.
				foreach (var worksheet in package.Workbook.Worksheets)
				{
					worksheet.Protection.SetPassword("dgn");
				}
				package.SaveAs(new FileInfo(path));
				bFile = true;
			}
			if (bFile)
			{
				Process.Start(path);
			}
		}
		/// <summary>
		/// Returns the span from dispatch to completion report as "HH:mm", with unparsable parts
		/// counting as 0. A completion earlier than the dispatch is taken as the next day: 22:30 to
		/// 01:15 becomes 25:15 minus 22:30, giving "02:45". Equal times give "00:00".
		/// </summary>
		private object 出動時間(string 出動指示_時_西新宿対応, string 出動指示_分_西新宿対応, string 完了報告_時_西新宿対応, string 完了報告_分_西新宿対応)
		{
			int 出動指示_時_西新宿対応_ = int.TryParse(出動指示_時_西新宿対応, out int result1) ? result1 : 0;
			int 出動指示_分_西新宿対応_ = int.TryParse(出動指示_分_西新宿対応, out int result2) ? result2 : 0;
			int 完了報告_時_西新宿対応_ = int.TryParse(完了報告_時_西新宿対応, out int result3) ? result3 : 0;
			int 完了報告_分_西新宿対応_ = int.TryParse(完了報告_分_西新宿対応, out int result4) ? result4 : 0;
			TimeSpan 出動指示時間 = new TimeSpan(出動指示_時_西新宿対応_, 出動指示_分_西新宿対応_, 0);
			TimeSpan 完了報告時間 = new TimeSpan(完了報告_時_西新宿対応_, 完了報告_分_西新宿対応_, 0);

			if (完了報告時間 < 出動指示時間)
			{
				完了報告時間 = 完了報告時間.Add(TimeSpan.FromDays(1));
			}

			TimeSpan result = 完了報告時間 - 出動指示時間;
			return string.Format("{0:D2}:{1:D2}", (int)(result.TotalHours), result.Minutes);
		}
		/// <summary>
		/// Works like 出動時間, except that with 出動形態 1 the start moves 20 minutes later to match the
		/// arrival time, so travel is left out. For example, dispatch 23:50 becomes 00:10, and
		/// completion 01:00 gives "00:50". Only minute overflow is carried into the hour, and hour
		/// 24 wraps to 0.
		/// </summary>
		private object 作業時間(string 出動指示_時_西新宿対応, string 出動指示_分_西新宿対応, string 完了報告_時_西新宿対応, string 完了報告_分_西新宿対応, int 出動形態_西新宿対応)
		{

			int 出動指示_時_西新宿対応_ = int.TryParse(出動指示_時_西新宿対応, out int result1) ? result1 : 0;
			int 出動指示_分_西新宿対応_ = int.TryParse(出動指示_分_西新宿対応, out int result2) ? result2 : 0;
			int 完了報告_時_西新宿対応_ = int.TryParse(完了報告_時_西新宿対応, out int result3) ? result3 : 0;
			int 完了報告_分_西新宿対応_ = int.TryParse(完了報告_分_西新宿対応, out int result4) ? result4 : 0;

			if (出動形態_西新宿対応 == 1)
			{
				出動指示_分_西新宿対応_ += 20;
				if (出動指示_分_西新宿対応_ >= 60)
				{
					出動指示_分_西新宿対応_ -= 60;
					出動指示_時_西新宿対応_++;
					if (出動指示_時_西新宿対応_ >= 24)
					{
						出動指示_時_西新宿対応_ = 0;
					}
				}
			}

			TimeSpan 出動指示時間 = new TimeSpan(出動指示_時_西新宿対応_, 出動指示_分_西新宿対応_, 0);
			TimeSpan 完了報告時間 = new TimeSpan(完了報告_時_西新宿対応_, 完了報告_分_西新宿対応_, 0);

			if (完了報告時間 < 出動指示時間)
			{
				完了報告時間 = 完了報告時間.Add(TimeSpan.FromDays(1));
			}

			TimeSpan result = 完了報告時間 - 出動指示時間;
			return string.Format("{0:D2}:{1:D2}", (int)(result.TotalHours), result.Minutes);
		}
		/// <summary>
		/// Formats the completion hour and minute as "HH:mm" with no range check, so "7" and "5"
		/// give "07:05", and unparsable parts give "00".
		/// </summary>
		private object 完了報告時間(string 完了報告_時_西新宿対応, string 完了報告_分_西新宿対応)
		{
			int 完了報告時_西新宿対応_ = int.TryParse(完了報告_時_西新宿対応, out int result1) ? result1 : 0;
			int 完了報告分_西新宿対応_ = int.TryParse(完了報告_分_西新宿対応, out int result2) ? result2 : 0;
			return string.Format("{0:D2}:{1:D2}", 完了報告時_西新宿対応_, 完了報告分_西新宿対応_);
		}
		/// <summary>
		/// Returns the dispatch time itself, or 20 minutes later when 出動形態 is 1. For example, 09:50
		/// becomes "10:10" and 23:45 becomes "00:05". The same 20 minutes appear in 移動時間 and 作業時間.
		/// </summary>
		private object 現場到着時間(string 出動指示_時_西新宿対応, string 出動指示_分_西新宿対応,int 出動形態_西新宿対応)
		{
			int 出動指示_時_西新宿対応_ = int.TryParse(出動指示_時_西新宿対応, out int result1) ? result1 : 0;
			int 出動指示_分_西新宿対応_ = int.TryParse(出動指示_分_西新宿対応, out int result2) ? result2 : 0;
			if (出動形態_西新宿対応 == 1)
			{
				出動指示_分_西新宿対応_ += 20;
				if (出動指示_分_西新宿対応_ >= 60)
				{
					出動指示_分_西新宿対応_ -= 60;
					出動指示_時_西新宿対応_++;
					if (出動指示_時_西新宿対応_ >= 24)
					{
						出動指示_時_西新宿対応_ = 0;
					}
				}
			}
			return string.Format("{0:D2}:{1:D2}", 出動指示_時_西新宿対応_, 出動指示_分_西新宿対応_);
		}
		/// <summary>
		/// Writes the dispatch time as "HH:mm"; Export添付ファイル uses it for both the
		/// dispatch-instruction and the dispatch-report tag.
		/// </summary>
		private object 出動報告時間(string 出動指示_時_西新宿対応, string 出動指示_分_西新宿対応)
		{
			int 出動指示_時_西新宿対応_ = int.TryParse(出動指示_時_西新宿対応, out int result1) ? result1 : 0;
			int 出動指示_分_西新宿対応_ = int.TryParse(出動指示_分_西新宿対応, out int result2) ? result2 : 0;
			return string.Format("{0:D2}:{1:D2}", 出動指示_時_西新宿対応_, 出動指示_分_西新宿対応_);
		}
		/// <summary>
		/// Returns the travel time that matches the 20-minute shift in 現場到着時間 and 作業時間; any 出動形態
		/// other than 1 means no travel.
		/// </summary>
		private string 移動時間(int 出動形態_西新宿対応)
		{
			if (出動形態_西新宿対応 == 1)
			{
				return "00:20";
			}
			else
			{
				return "00:00";
			}
		}
		/// <summary>
		/// Manual text wins unless it is null, empty or whitespace. Otherwise each set warning flag
		/// adds its name and a space, in fixed order, ahead of a fixed closing phrase; with the
		/// rain and thunder warnings set, the text starts "大雨警報 雷警報 ". With no flag set, only the
		/// closing phrase remains.
		/// </summary>
		private string 対応方法(C故障処理作業Inp inp)
		{
			if (string.IsNullOrWhiteSpace(inp.対応方法手入力_西新宿対応))
			{
				var sb = new StringBuilder();
				if (inp.警報_大雨_注意報_西新宿対応)
				{
					sb.Append("大雨注意報 ");
				}
				if (inp.警報_大雨_警報_西新宿対応)
				{
					sb.Append("大雨警報 ");
				}
				if (inp.警報_雷_注意報_西新宿対応)
				{
					sb.Append("雷注意報 ");
				}
				if (inp.警報_雷_警報_西新宿対応)
				{
					sb.Append("雷警報 ");
				}
				if (inp.警報_洪水_注意報_西新宿対応)
				{
					sb.Append("洪水注意報 ");
				}
				if (inp.警報_洪水_警報_西新宿対応)
				{
					sb.Append("洪水警報 ");
				}
				return sb.Append("の発令に伴い、当該地の状況確認を実施").ToString();
			}
			else
			{
				return inp.対応方法手入力_西新宿対応;
			}
		}
		/// <summary>
		/// Returns the weekday in parentheses; for example, year 7, month 4, day 1 is 2025-04-01
		/// and gives "(火)". Parts that fail to parse or fall outside 1–12 or 1–31 throw
		/// ArgumentException. A day that passes those checks but does not exist in that month, such
		/// as 2/30, makes the DateTime constructor throw and yields an empty string instead.
		/// </summary>
		private static string 曜日の取得(string reiwaYear, string month, string day)
		{
			// 和暦(令和)から西暦への変換
			if (!int.TryParse(reiwaYear, out int reiwaYearInt) || reiwaYearInt < 1)
				throw new ArgumentException("令和年が無効です");

			if (!int.TryParse(month, out int monthInt) || monthInt < 1 || monthInt > 12)
				throw new ArgumentException("月が無効です");

			if (!int.TryParse(day, out int dayInt) || dayInt < 1 || dayInt > 31)
				throw new ArgumentException("日が無効です");

			// 令和元年 = 2019年
			int westernYear = 2018 + reiwaYearInt;

			// 日付オブジェクト作成
			DateTime? date;
			try
			{
				date = new DateTime(westernYear, monthInt, dayInt);
			}
			catch
			{
				// 無効な日付組み合わせ
				return string.Empty;
			}

			// 曜日取得（日本語）
			string[] weekdayNames = { "日", "月", "火", "水", "木", "金", "土" };
			// DayOfWeek counts from Sunday = 0, which matches the order of the names array.
			return $"({weekdayNames[(int)date.Value.DayOfWeek]})";
		}
		/// <summary>
		/// Picks the day contact when the dispatch time lies from 08:30 through 17:14, both ends
		/// included, and the night contact otherwise, so 17:15 is already night. Returns empty when
		/// either part will not parse.
		/// </summary>
		private string 西新宿対応_連絡先(string 出動指示_時_西新宿対応, string 出動指示_分_西新宿対応)
		{
			if (!int.TryParse(出動指示_時_西新宿対応, out int 時) || !int.TryParse(出動指示_分_西新宿対応, out int 分))
			{
				return string.Empty;
			}
			TimeSpan 指示時刻 = new TimeSpan(時, 分, 0);
			TimeSpan 開始時刻 = new TimeSpan(8, 30, 0);
			TimeSpan 終了時刻 = new TimeSpan(17, 14, 0);
			if (指示時刻 >= 開始時刻 && 指示時刻 <= 終了時刻)
			{
				return "昼：03-1234-5678";
			}
			else
			{
				return "夜：080-1234-5678";
			}
		}
		/// <summary>
		/// Writes the item breakdown, 23 items per sheet on sheets named 作業内訳書1, 作業内訳書2 and so on.
		/// Each sheet gets its page number and the page count, and only the last page gets the
		/// grand total. It uses the same save-folder and IsFileLocked checks as Export.
		/// </summary>
		public void Export内訳書(ValueTuple<double, double> clacResult)
		{
			var inp = App.dt.ks.inp;

			var outfile = @"\01作業内訳書.xlsx";
			var templat = @"\01作業内訳書_base.xlsx";
			var path = App.保存フォルダパス + outfile;
			var path1 = App.m_currentDir + @"\Def\帳票_base" + templat;

			if (App.保存フォルダパス == "")
			{
				sb.MsgStop("データフォルダが存在しません。データを開くもしくは保存してから出力してください。", "故障処理作業");
				return;
			}

			if (sb.IsFileLocked(path))
			{
				sb.MsgStop(path + "使用中ではありませんか？", "故障処理作業");
				return;
			}

			var template = new FileInfo(path1);
			var bFile = false;
			using (var package = new ExcelPackage(new FileInfo(path1)))
			{
				var シート名 = string.Empty;
				// The count is kept as a double so the division below is not integer division.
				double 番号格納 = App.dt.ks.ku.C完了届list.Count;
				double out_valueW = 0;
				// The page count is the item count divided by 23 and rounded up: 30 items give
				// Ceiling(1.30) = 2 pages, 23 give 1, and none give 0.
				int WS数 = Convert.ToInt16(Math.Ceiling(番号格納 / 23));
				for (int j = 1; j <= WS数; j++)
				{
					シート名 = "作業内訳書" + j.ToString();
					var ws_ = package.Workbook.Worksheets[シート名];
					ws_.Cells[2, 24].Value = "新宿区";
					ws_.Cells[3, 28].Value = inp.作業番号_西新宿対応;
					ws_.Cells[2, 32].Value = j;
					ws_.Cells[3, 33].Value = WS数;
					int i = 0;
					// Sheet j takes list indices from (j − 1) × 23 onward, while fewer than 23
					// rows are filled and items remain. With 30 items, sheet 2 gets indices 23 to
					// 29 in rows 7 to 13.
					for (i = 0; i < 23 && i < (番号格納 - (j - 1) * 23); i++)
					{
						// Name and shape share one cell, separated by a line break.
						ws_.Cells[7 + i, 2].Value = App.dt.ks.ku.C完了届list[i + (j - 1) * 23].名称_手入力 + "\r\n" + App.dt.ks.ku.C完了届list[i + (j - 1) * 23].形状_手入力;
						ws_.Cells[7 + i, 18].Value = App.dt.ks.ku.C完了届list[i + (j - 1) * 23].単位_手入力;
						if (App.dt.ks.ku.C完了届list[i + (j - 1) * 23].数量_手入力 != "")
						{
							if (App.dt.ks.ku.C完了届list[i + (j - 1) * 23].人数_手入力 != "")
							{
								ws_.Cells[7 + i, 20].Value = App.dt.ks.ku.C完了届list[i + (j - 1) * 23].数量_手入力　+ " × " + App.dt.ks.ku.C完了届list[i + (j - 1) * 23].人数_手入力;
							}
							else
							{
								ws_.Cells[7 + i, 20].Value = Convert.ToDouble(App.dt.ks.ku.C完了届list[i + (j - 1) * 23].数量_手入力);
							}
						}
						if (App.dt.ks.ku.C完了届list[i + (j - 1) * 23].単価_手入力 != "")
						{
							ws_.Cells[7 + i, 22].Value = Convert.ToDouble(App.dt.ks.ku.C完了届list[i + (j - 1) * 23].単価_手入力);
						}
						if (App.dt.ks.ku.C完了届list[i + (j - 1) * 23].金額_手入力 != "")
						{
							ws_.Cells[7 + i, 25].Value = Convert.ToDouble(App.dt.ks.ku.C完了届list[i + (j - 1) * 23].金額_手入力);
							// out_valueW accumulates across all pages, so the figure written at
							// the end is the total of every non-empty amount, not just the last
							// page's amounts.
							out_valueW += Convert.ToDouble(App.dt.ks.ku.C完了届list[i + (j - 1) * 23].金額_手入力);
						}
						ws_.Cells[7 + i, 29].Value = App.dt.ks.ku.C完了届list[i + (j - 1) * 23].施工区分_手入力;
						ws_.Cells[7 + i, 31].Value = App.dt.ks.ku.C完了届list[i + (j - 1) * 23].単価番号_手入力;
					}
					if (WS数 == j)
					{
						// When the item count is an exact multiple of 23, the last filled sheet is
						// full. The grand total then goes on the next sheet, for example 46 items
						// put the total on sheet 3. For 92 items a blank copy of the template's
						// sheet 1 is added as sheet 5.
						if (番号格納 % 23 == 0)
						{
							シート名 = "作業内訳書" + (j + 1).ToString();
							ws_ = package.Workbook.Worksheets[シート名] ?? package.Workbook.Worksheets.Add(シート名, new ExcelPackage(template).Workbook.Worksheets["作業内訳書1"]);
							ws_.Cells[29, 25].Value = out_valueW;
						}
						else
						{
							ws_.Cells[29, 25].Value = out_valueW;
						}
					}
				}

				// The extra sheet made for an exact multiple of 23 is counted here so that the
				// protection loop covers it and the deletion loop keeps it. With no items, the
				// page loop never ran; this raises the count to 1, sheet 1 stays without items or
				// total, and sheets 2 to 4 are deleted.
				if (番号格納 % 23 == 0)
				{
					WS数++;
				}
				for (int k = 1; k <= WS数; k++)
				{
					シート名 = "作業内訳書" + k.ToString();
					var ws_ = package.Workbook.Worksheets[シート名];
					ws_.Protection.SetPassword("dgn");
				}

				// Sheets numbered after the page count, up to 4, are removed so that only the
				// pages in use remain.
				for (int i = WS数 + 1; i <= 4; i++)
				{
					シート名 = "作業内訳書" + i.ToString();
					package.Workbook.Worksheets.Delete(シート名);
				}

				foreach (var worksheet in package.Workbook.Worksheets)
				{
					worksheet.Protection.SetPassword("dgn");
				}
				package.SaveAs(new FileInfo(path));
				bFile = true;
			}
			if (bFile)
			{
				Process.Start(path);
			}
		}
		/// <summary>
		/// Writes the K text file under the 添付ファイル subfolder and returns its path. It returns an
		/// empty string when IsFileLocked reports the path or when writing raises IOException. The
		/// body is a sequence of bracketed tags, most followed by a tab and a value, with
		/// multi-line blocks closed by END tags.
		/// </summary>
		public string Export添付ファイル()
		{
			var inp = App.dt.ks.inp;
			string outfileNm = "";
			var path = "";

			outfileNm = "新宿_";
			// Work numbers shorter than six characters are left-padded with zeros, so "123" gives
			// 新宿_000123K.txt; longer numbers are used unchanged.
			for (int o = 0; o < (6 - inp.作業番号_西新宿対応.Length); o++)
			{
				outfileNm = outfileNm + "0";
			}
			outfileNm = outfileNm + inp.作業番号_西新宿対応 + "K.txt";

			var path_ = App.保存フォルダパス + @"\添付ファイル";
			path = path_ + "\\" + outfileNm;
			// The local StringBuilder declared below is also named sb, and its scope covers the
			// whole method, so the outer sb is reached through global:: here.
			if (global::sb.IsFileLocked(path))
			{
				global::sb.MsgStop(path + "使用中ではありませんか？", "添付ファイル");
				return "";
			}
			var sb = new StringBuilder("[故障処理]" + "\r\n");
			sb.AppendLine("[送付日付]" + "\t" + DateTime.Now.ToString("yyyy/MM/dd HH:mm"));
			sb.AppendLine("[年度]" + "\t" + App.R年度情報);
			sb.AppendLine("[工事情報]");
			sb.AppendLine("[出張所]" + "\t" + "新宿");
			sb.AppendLine("[作業番号]" + "\t" + inp.作業番号_西新宿対応);
			sb.AppendLine("[作業通報番号]" + "\t" + inp.作業通報番号_西新宿対応);
			sb.AppendLine("[仮番号]" + "\t" + inp.仮番号_西新宿対応);
			sb.AppendLine("[作業場所]" + "\t" + "新宿区　西新宿　1丁目　2番　号先");
			sb.AppendLine("[住宅図番号]" + "\t");

			// The completion date is the dispatch date, or the following day when the completion
			// time is earlier than the dispatch time. For example, dispatch 23:00 and completion
			// 01:30 on 2025/04/01 give 2025/04/02.
			string 出動指示日_ = 出動指示日(inp.出動指示_年_西新宿対応, inp.出動指示_月_西新宿対応, inp.出動指示_日_西新宿対応);
			bool isCross = IsCrossingDay(inp.出動指示_時_西新宿対応, inp.出動指示_分_西新宿対応, inp.完了報告_時_西新宿対応, inp.完了報告_分_西新宿対応);

			sb.AppendLine("[着手日]" + "\t" + 出動指示日_);
			sb.AppendLine("[完了日]" + "\t" + (isCross ? AddOneDay(出動指示日_) : 出動指示日_));
			if (inp.作業区分_昼_西新宿対応) { sb.AppendLine("[施工区分昼]"); }
			if (inp.作業区分_夜_西新宿対応) { sb.AppendLine("[施工区分夜]"); }
			sb.AppendLine("[施工会社名]" + "\t" + inp.施工会社_西新宿対応);
			sb.AppendLine("[会社番号]" + "\t");
			sb.AppendLine("[代表者名]" + "\t");
			sb.AppendLine("[施工会社TEL]" + "\t");
			sb.AppendLine("[現場責任者名]" + "\t" + inp.現場責任者名_西新宿対応);
			sb.AppendLine("[施設名]");
			sb.AppendLine("[施設名END]");
			sb.AppendLine("[対応方法]" + "\t");
			sb.AppendLine("[内径(mm)]" + "\t");
			sb.AppendLine("[総延長(m)]" + "\t");
			sb.AppendLine("[スパン数]" + "\t");
			sb.AppendLine("[口径(cm)]" + "\t");
			sb.AppendLine("[か所]");
			sb.AppendLine("[対応方法コメント]");
			sb.AppendLine(対応方法(inp));
			sb.AppendLine("[対応方法END]");
			sb.AppendLine("[状況内容]");
			sb.AppendLine(inp.状況_西新宿対応);
			sb.AppendLine("[状況内容END]");
			sb.AppendLine("[結果完了]");
			sb.AppendLine("[記事]");
			sb.AppendLine(inp.記事_西新宿対応);
			sb.AppendLine("[記事END]");
			sb.AppendLine("[待機班：出動車両]");
			sb.AppendLine("ライトバン " + inp.ライトバン_西新宿対応 + "台");
			sb.AppendLine("[待機班：出動車両END]");
			sb.AppendLine("[金額]");
			sb.AppendLine($"[合計金額]\t{App.合計}");
			sb.AppendLine($"[消費税相当額]\t{App.消費税}");
			sb.AppendLine("[金額END]");
			sb.AppendLine("[工事情報END]");
			sb.AppendLine("[元ファイル名]" + "\t" + App.工事名);

			sb.AppendLine("[データ]");
			sb.AppendLine("[工事内容①]" + "\t" + "その他");
			sb.AppendLine("[工事内容②]" + "\t");
			sb.AppendLine("[出動体勢1]");
			sb.AppendLine("待機班");
			sb.AppendLine("西新宿対応");
			sb.AppendLine($"[出動人数]\t{出動人数(inp.普通作業員_西新宿対応, inp.交通誘導員_西新宿対応)}");
			sb.AppendLine("[出動指示日]" + "\t" + 出動指示日(inp.出動指示_年_西新宿対応, inp.出動指示_月_西新宿対応, inp.出動指示_日_西新宿対応));
			sb.AppendLine($"[出動指示時間]\t{出動報告時間(inp.出動指示_時_西新宿対応, inp.出動指示_分_西新宿対応)}");
			sb.AppendLine($"[出動報告時間]\t{出動報告時間(inp.出動指示_時_西新宿対応, inp.出動指示_分_西新宿対応)}");
			sb.AppendLine($"[現場到着時間]\t{現場到着時間(inp.出動指示_時_西新宿対応, inp.出動指示_分_西新宿対応, inp.出動形態_西新宿対応)}");
			sb.AppendLine($"[完了報告時間]\t{完了報告時間(inp.完了報告_時_西新宿対応, inp.完了報告_分_西新宿対応)}");
			sb.AppendLine("[移動時間]" + "\t" + 移動時間(inp.出動形態_西新宿対応));
			sb.AppendLine("[控除時間]\t00:00");
			sb.AppendLine("[超勤控除時間]" + "\t" + "00:00");
			sb.AppendLine("[データEND]");

			try
			{
				Encoding enc = Encoding.UTF8;
				// File.Exists is false for a folder, so CreateDirectory runs every time; it leaves
				// an existing folder as it is.
				if (!File.Exists(path_)) Directory.CreateDirectory(path_);
				// Encoding.UTF8 makes StreamWriter write a byte-order mark, and false overwrites
				// any earlier file at the path.
				using (var writer = new StreamWriter(path, false, enc))
				{
					writer.WriteLine(sb.ToString());
				}
			}
			catch (IOException e)
			{
				// Only IOException is caught here. Its message goes to the console and the caller
				// gets an empty string.
				Console.WriteLine(e.Message);
				return "";
			}
			return path;
		}
		/// <summary>
		/// Returns both crew entries, each counting as zero when unparsable, plus two; for example,
		/// "3" and "1" give 6.
		/// </summary>
		private int 出動人数(string 普通作業員_西新宿対応, string 交通誘導員_西新宿対応)
		{
			int 普通作業員 = int.TryParse(普通作業員_西新宿対応,out 普通作業員)?普通作業員 : 0;
			int 交通誘導員 = int.TryParse(交通誘導員_西新宿対応,out 交通誘導員)?交通誘導員 : 0;
			return 普通作業員 + 交通誘導員 + 2;
		}
		/// <summary>
		/// Returns true when the completion time is earlier than the dispatch time, meaning the
		/// work ended on the next day. Equal times count as the same day, and unparsable parts
		/// count as 0.
		/// </summary>
		private bool IsCrossingDay(string 出動指示_時_西新宿対応, string 出動指示_分_西新宿対応, string 完了報告_時_西新宿対応, string 完了報告_分_西新宿対応)
		{
			int 出動指示_時_西新宿対応_ = int.TryParse(出動指示_時_西新宿対応, out int result1) ? result1 : 0;
			int 出動指示_分_西新宿対応_ = int.TryParse(出動指示_分_西新宿対応, out int result2) ? result2 : 0;
			int 完了報告_時_西新宿対応_ = int.TryParse(完了報告_時_西新宿対応, out int result3) ? result3 : 0;
			int 完了報告_分_西新宿対応_ = int.TryParse(完了報告_分_西新宿対応, out int result4) ? result4 : 0;
			TimeSpan 出動指示時間 = new TimeSpan(出動指示_時_西新宿対応_, 出動指示_分_西新宿対応_, 0);
			TimeSpan 完了報告時間 = new TimeSpan(完了報告_時_西新宿対応_, 完了報告_分_西新宿対応_, 0);
			if (完了報告時間 < 出動指示時間)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Takes a Reiwa year (令和元年 = 2019), as 曜日の取得 does. Parts that will not parse become 1. A
		/// date that still will not parse yields "0001/01/01".
		/// </summary>
		private string 出動指示日(string 出動指示_年_西新宿対応, string 出動指示_月_西新宿対応, string 出動指示_日_西新宿対応)
		{
			int 出動指示_年_西新宿対応_ = int.TryParse(出動指示_年_西新宿対応, out int result1) ? result1 : 1;
			int 出動指示_月_西新宿対応_ = int.TryParse(出動指示_月_西新宿対応, out int result2) ? result2 : 1;
			int 出動指示_日_西新宿対応_ = int.TryParse(出動指示_日_西新宿対応, out int result3) ? result3 : 1;
			string dateStr = $"{出動指示_年_西新宿対応_ + 2018}/{出動指示_月_西新宿対応_}/{出動指示_日_西新宿対応_}";
			// Building "year/month/day" and parsing it again checks the combination, so 2/30
			// fails. Both return paths give zero-padded "yyyy/MM/dd", the exact form that
			// AddOneDay and ParseReiwaDate require; for example, "7", "4", "1" gives "2025/04/01".
			if (DateTime.TryParse(dateStr, out var result))
				return result.ToString($"yyyy/MM/dd");
			return $"0001/01/01";
		}
		/// <summary>
		/// Adds one day to a "yyyy/MM/dd" string, carrying into the month and year, so "2025/12/31"
		/// gives "2026/01/01". Text not in that exact form gives "0001/01/01".
		/// </summary>
		public static string AddOneDay(string dateStr)
		{
			if (DateTime.TryParseExact(dateStr, "yyyy/MM/dd", null,
				System.Globalization.DateTimeStyles.None, out var resultDate))
			{
				return resultDate.AddDays(1).ToString("yyyy/MM/dd");
			}
			else
			{
				return $"0001/01/01";
			}
		}
		/// <summary>
		/// Writes the T text file next to the K file, with the same zero-padded name ending in T.
		/// It lists every item of C完了届list as one tab-separated row under a header row. Unlike in
		/// Export添付ファイル, an IOException while writing is rethrown wrapped in a new IOException
		/// rather than turned into an empty path.
		/// </summary>
		public string Export添付ファイルT()
		{
			var inp = App.dt.ks.inp;

			string outfileNm = "";
			var path = "";

			outfileNm = "新宿_";
			for (int o = 0; o < (6 - inp.作業番号_西新宿対応.Length); o++)
			{
				outfileNm = outfileNm + "0";
			}
			outfileNm = outfileNm + inp.作業番号_西新宿対応 + "T.txt";

			var path_ = App.保存フォルダパス + @"\添付ファイル";
			path = path_ + "\\" + outfileNm;
			if (global::sb.IsFileLocked(path))
			{
				global::sb.MsgStop(path + "使用中ではありませんか？", "添付ファイル");
				return "";
			}

			// The header row names eleven columns, and each item row below writes eleven
			// tab-separated fields, with the 単価区分 field always empty.
			var sb = new StringBuilder("[故障処理]" + "\r\n")
			.AppendLine("[年度]" + "\t" + App.R年度情報)
			.AppendLine("[出張所]" + "\t" + "新宿")
			.AppendLine("[作業番号]" + "\t" + inp.作業番号_西新宿対応)
			.AppendLine("[単価コード]")
			.AppendLine("単価コード" + "\t" + "単位" + "\t" + "数量" + "\t" + "単価" + "\t"
					  + "金額" + "\t" + "単価区分" + "\t" + "施工区分" + "\t" + "名称" + "\t"
					  + "形状" + "\t" + "数量1" + "\t" + "数量2");

			foreach (var data in App.dt.ks.ku.C完了届list)
			{
				var inp_ = data;
				var sb2 = $"{inp_.単価番号_手入力}";
				var sb3 = $"{inp_.単位_手入力}";
				var sb11 = $"{inp_.単価_手入力}";
				var sb12 = $"{inp_.金額_手入力}";
				var sb10 = string.Empty;
				var sb9 = $"{inp_.施工区分_手入力}";
				var sb4 = $"{inp_.名称_手入力}";
				var sb5 = $"{inp_.形状_手入力}";
				var sb6 = $"";
				// A single trailing line feed is cut from the quantity, so "5\n" becomes "5" in
				// both the 数量 and 数量1 columns.
				if (inp_.数量_手入力.Length > 0 && inp_.数量_手入力.Substring(inp_.数量_手入力.Length - 1, 1) == "\n")
				{
					sb6 = inp_.数量_手入力.Substring(0, inp_.数量_手入力.Length - 1);
				}
				else
				{
					sb6 = inp_.数量_手入力;
				}
				// The 数量 column shows "quantity×count" only when a count other than "1" is given;
				// for example, "2" and "3" give "2×3". 数量1 and 数量2 keep the two parts apart, and
				// an empty count is written as "1".
				sb.Append(sb2).Append("\t").Append(sb3).Append("\t");
				// 　ここで数量__
				if (inp_.人数_手入力 != "" && inp_.人数_手入力 != "1")
				{
					sb.Append(sb6).Append("×").Append(inp_.人数_手入力).Append("\t");
				}
				else
				{
					sb.Append(sb6).Append("\t");
				}
				sb.Append(sb11).Append("\t").Append(sb12).Append("\t").Append(sb10).Append("\t").Append(sb9).Append(
				"\t").Append(sb4).Append("\t").Append(sb5).Append("\t").Append(sb6).Append("\t");
				if (inp_.人数_手入力 != "")
				{
					sb.Append(inp_.人数_手入力).Append("\r\n");
				}
				else
				{
					sb.Append("1").Append("\r\n");
				}
			}
			// The end tag has no line break of its own; WriteLine adds the final one.
			sb.Append("[単価コードEND]");
			try
			{
				Encoding enc = System.Text.Encoding.UTF8;
				if (!File.Exists(path_)) Directory.CreateDirectory(path_);
				using (StreamWriter writer = new StreamWriter(path, false, enc))
				{
					writer.WriteLine(sb);
				}
			}
			catch (IOException e)
			{
				throw new IOException("ファイルの作成に失敗しました。", e);
			}
			return path;
		}
		/// <summary>
		/// Fills the photo-book macro workbook for this work number. If a photo book for the number
		/// already exists in the save folder, it is reopened and written back, so cells not set
		/// here keep their earlier content; otherwise the base workbook from the Def folder is
		/// used. It also sets App.施工地域名称, which forms part of the file name.
		/// </summary>
		public void Export写真帳()
		{
			 var inp = App.dt.ks.inp;

			App.施工地域名称 = "新宿";
			var シート名 = string.Empty;
			var outfile = @"\03故障等処理作業写真帳_base.xlsm";
			var template = @"\" + App.施工地域名称 + inp.作業番号_西新宿対応 + "写真帳.xlsm";
			var path = App.保存フォルダパス + template;
			var path1 = App.m_currentDir + @"\Def\帳票_base" + outfile;

			string pathToUse = "";

			if (App.保存フォルダパス == "")
			{
				sb.MsgStop("データフォルダが存在しません。データを開くもしくは保存してから出力してください。", "故障処理作業");
				return;
			}

			if (sb.IsFileLocked(path))
			{
				sb.MsgStop(path + "使用中ではありませんか？", "故障処理作業");
				return;
			}
			pathToUse = System.IO.File.Exists(path) ? path : (path1);

			var bFile = false;
			using (var package = new ExcelPackage(new FileInfo(pathToUse)))
			{
				シート名 = "写真帳";
					var ws_ = package.Workbook.Worksheets[シート名];
					// The year cell takes App.R年度情報 without its "R", so "R7" becomes "7".
					ws_.Cells[12, 16].Value = App.R年度情報.Replace("R","");
					ws_.Cells[12, 21].Value = App.施工地域名称;
					ws_.Cells[12, 26].Value = inp.作業番号_西新宿対応;
					ws_.Cells[22, 14].Value = "新宿区　西新宿　1丁目　2番　号先";
					ws_.Cells[27, 22].Value = inp.出動指示_年_西新宿対応;
					ws_.Cells[27, 25].Value = inp.出動指示_月_西新宿対応;
					ws_.Cells[27, 28].Value = inp.出動指示_日_西新宿対応;
					// The completion cells get the dispatch date, or the next day when
					// IsCrossingDay holds, converted back to Reiwa year, month and day. The
					// dispatch cells above hold the input strings as typed.
					var (year, month, day) = ParseReiwaDate(IsCrossingDay(inp.出動指示_時_西新宿対応, inp.出動指示_分_西新宿対応, inp.完了報告_時_西新宿対応, inp.完了報告_分_西新宿対応) ? AddOneDay(出動指示日(inp.出動指示_年_西新宿対応, inp.出動指示_月_西新宿対応, inp.出動指示_日_西新宿対応)) : 出動指示日(inp.出動指示_年_西新宿対応, inp.出動指示_月_西新宿対応, inp.出動指示_日_西新宿対応));
					ws_.Cells[30, 22].Value = year;
					ws_.Cells[30, 25].Value = month;
					ws_.Cells[30, 28].Value = day;
					ws_.Cells[34, 23].Value = inp.代表理事名_西新宿対応;
					ws_.Cells[36, 19].Value = inp.施工会社_西新宿対応;
					ws_.Cells[38, 24].Value = inp.代表取締役名_西新宿対応;

					package.Workbook.Protection.LockStructure = true;
					package.Workbook.Protection.SetPassword("dgn");
					package.SaveAs(new FileInfo(path));

				bFile = true;
			}
			if (bFile)
			{
				Process.Start(path);
			}

		}

		/// <summary>
		/// Splits a "yyyy/MM/dd" date into year text, month and day. From 2019/05/01 on, the year
		/// is the Reiwa year; for example, "2025/04/01" gives ("7", 4, 1).
		/// </summary>
		public static ValueTuple<string, int, int> ParseReiwaDate(string dateStr)
		{
			// 西暦をパース
			if (DateTime.TryParseExact(dateStr, "yyyy/MM/dd", null, System.Globalization.DateTimeStyles.None, out var date))
			{
				int year = date.Year;
				int month = date.Month;
				int day = date.Day;

				if (date >= new DateTime(2019, 5, 1)) // 令和
				{
					int reiwaYear = year - 2018;
					return ($"{reiwaYear}", month, day);
				}
				else // 平成
				{
					return ($"7", month, day);
				}
			}

			// 不正な入力
			return ($"R7", 1, 1);
		}
	}
}
