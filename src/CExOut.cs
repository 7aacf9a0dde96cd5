/*
 * Fills Excel report templates from the current job's input using EPPlus, saves each one in the
 * data folder and then starts the saved file. Each of the four report methods runs in the same
 * order. It returns early when App.保存フォルダパス is empty or sb.IsFileLocked returns true for the
 * output path. It then loads a template from Def\帳票_base (for the photo book, an earlier output if
 * one exists), writes the cells, locks the workbook structure with a password, saves and starts
 * the file. Every report first calls 東京都区呼出, and 処理票 also calls 地域判別, because those set the region
 * name and district on App that the cells read. Line-item reports walk App.dt.ks.ku.C完了届list in
 * fixed-size pages across numbered template sheets.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using OfficeOpenXml;
using OfficeOpenXml.Drawing.Chart;
using OfficeOpenXml.Table.PivotTable;


/// <summary>
/// Declares no fields of its own. The methods read input from App.dt.ks and write shared values
/// such as App.施工地域名称, App.計, App.消費税 and App.合計. Whatever one report leaves there is what the next
/// report finds until it overwrites it.
/// </summary>
public class CExOut
{
    /// <summary>
    /// Writes 23 line items per sheet on 作業内訳書1 upward, the page number and page count in AF2 and
    /// AG3, and one running total of all amounts in Y29 of the final sheet. Unused template pages
    /// are deleted, the used ones are protected, and the result is saved as 01作業内訳書.xlsx.
    /// </summary>
    public void 内訳書()
    {
        C故障処理作業Inp inp = App.dt.ks.inp;

        // Both file names start with a backslash because they are appended straight onto folder
        // paths that carry no trailing separator.
        string m_Saveuwabarisyo = "\\01作業内訳書.xlsx";
        string uwabarisyo_base_xls = "\\01作業内訳書_base.xlsx";
        string m_SaveXlsUwabarisyo;
        string filenm = App.m_currentDir + @"\Def\帳票_base" + uwabarisyo_base_xls;
        int pctLineNum;

        // The path is built before the empty-folder check, but that check returns before the path
        // is used.
        m_SaveXlsUwabarisyo = App.保存フォルダパス + m_Saveuwabarisyo;

        //出力先フォルダ存在有無確認
        if (App.保存フォルダパス == "")
        {
            // Returning here, before any workbook is loaded, means nothing is written or opened
            // when there is no data folder.
            sb.MsgStop("データフォルダが存在しません。データを開くもしくは保存してから出力してください。", "故障処理作業");
            return;
        }

        //出力対象ファイルが使用中かどうか確認
        if (sb.IsFileLocked(m_SaveXlsUwabarisyo))
        {
            // Like the folder check, this return happens before the template is read, so an
            // existing output file is left as it is.
            sb.MsgStop(m_SaveXlsUwabarisyo + "使用中ではありませんか？", "故障処理作業");
            return;
        }
        // The template is only loaded. The filled copy goes to a different path through SaveAs, so
        // the file under Def is not changed by this method.
        FileInfo fi = new FileInfo(filenm);

        // Becomes true only after SaveAs returns; the saved file is started only then.
        bool BoolSaveStatus = false;
        using (ExcelPackage xl = new ExcelPackage(fi))
        {
            string PctSheetNm = "";

            //施工地域CODE抽出
            東京都区呼出(inp.出張所_code);

            // 合計 is a double so that the division below keeps its fraction: 24 rows give 24 / 23 =
            // 1.04, which Math.Ceiling raises to 2 sheets.
            double 合計 = App.dt.ks.ku.C完了届list.Count();

            double pct = 0;
            //作業内訳書
            int WS数 = System.Convert.ToInt16(Math.Ceiling(合計 / 23));
            // Sheet i holds list indexes (i - 1) * 23 up to (i - 1) * 23 + 22.
            for (int i = 1; i <= WS数; i++)
            {
                // Pages are found by the exact name 作業内訳書 followed by the page number, so the
                // template's sheet names must match.
                PctSheetNm = "作業内訳書" + i.ToString();

                ExcelWorksheet pctSheet = xl.Workbook.Worksheets[PctSheetNm];

                //施工地域名称 
                pctSheet.Cells["X2"].Value = App.施工地域名称;
                pctSheet.Cells["AB3"].Value = inp.作業番号_手入力;
                // AF2 gets this page's number and AG3 the page count before any total-only sheet
                // is counted. A 30-row list prints 1 and 2 on the first sheet.
                pctSheet.Cells["AF2"].Value = i;
                pctSheet.Cells["AG3"].Value = WS数;


                pctLineNum = 0;

                // Stops after 23 rows or at the end of the list. With 30 rows, sheet 1 takes
                // indexes 0 to 22 and sheet 2 takes 23 to 29, since 30 - 23 = 7 rows remain.
                for (pctLineNum = 0; pctLineNum < 23 && pctLineNum < 合計 - (i - 1) * 23; pctLineNum++)
                {

                    // Slots start at sheet row 7, so the 23 slots cover rows 7 to 29. Column B
                    // gets the name and the shape on two lines joined by CR LF.
                    pctSheet.Cells["B" + (pctLineNum + 7)].Value = App.dt.ks.ku.C完了届list[pctLineNum + (i - 1) * 23].名称_手入力 + "\r\n" + App.dt.ks.ku.C完了届list[pctLineNum + (i - 1) * 23].形状_手入力;
                    pctSheet.Cells["R" + (pctLineNum + 7)].Value = App.dt.ks.ku.C完了届list[pctLineNum + (i - 1) * 23].単位_手入力;

                    if (App.dt.ks.ku.C完了届list[pctLineNum + (i - 1) * 23].数量_手入力 != "")
                    {
                        if (App.dt.ks.ku.C完了届list[pctLineNum + (i - 1) * 23].人数_手入力 != "")
                        {
                            pctSheet.Cells["T" + (pctLineNum + 7)].Value = App.dt.ks.ku.C完了届list[pctLineNum + (i - 1) * 23].数量_手入力 + " × " + App.dt.ks.ku.C完了届list[pctLineNum + (i - 1) * 23].人数_手入力;
                        }
                        else
                        {
                            pctSheet.Cells["T" + (pctLineNum + 7)].Value = Convert.ToDouble(App.dt.ks.ku.C完了届list[pctLineNum + (i - 1) * 23].数量_手入力);
                        }
                    }
                    if (App.dt.ks.ku.C完了届list[pctLineNum + (i - 1) * 23].単価_手入力 != "")
                    {
                        pctSheet.Cells["V" + (pctLineNum + 7)].Value = Convert.ToDouble(App.dt.ks.ku.C完了届list[pctLineNum + (i - 1) * 23].単価_手入力);

                    }
                    if (App.dt.ks.ku.C完了届list[pctLineNum + (i - 1) * 23].金額_手入力 != "")
                    {
                        pctSheet.Cells["Y" + (pctLineNum + 7)].Value = Convert.ToDouble(App.dt.ks.ku.C完了届list[pctLineNum + (i - 1) * 23].金額_手入力);
                        // pct is declared outside the sheet loop, so it accumulates across every
                        // page. Y29 therefore receives the grand total of all amounts, not one
                        // page's total.
                        pct += Convert.ToDouble(App.dt.ks.ku.C完了届list[pctLineNum + (i - 1) * 23].金額_手入力);
                    }
                    pctSheet.Cells["AC" + (pctLineNum + 7)].Value = App.dt.ks.ku.C完了届list[pctLineNum + (i - 1) * 23].施工区分_手入力;
                    pctSheet.Cells["AE" + (pctLineNum + 7)].Value = App.dt.ks.ku.C完了届list[pctLineNum + (i - 1) * 23].単価番号_手入力;

                    // Only an item named exactly 常温合材 gets this custom number format on its
                    // quantity cell; other rows keep the template's format.
                    if (App.dt.ks.ku.C完了届list[pctLineNum + (i - 1) * 23].名称_手入力 == "常温合材")
                    {
                        using (var pctNum = pctSheet.Cells["T" + (pctLineNum + 7)])
                        {
                            pctNum.Style.Numberformat.Format = "0.##0";
                        }
                    }
                }
                // The total is placed once, after the final page's rows are written.
                if (WS数 == i)
                {
                    // When the row count is an exact multiple of 23, the total goes in Y29 of the
                    // next numbered sheet, which holds no rows. For 46 rows, sheets 1 and 2 are
                    // full and the total lands on sheet 3. For 92 rows the template has no sheet 5,
                    // so a blank copy of the template's sheet 1 is added for it.
                    if (合計 % 23 == 0)
                    {
                        PctSheetNm = "作業内訳書" + (i + 1).ToString();

                        // When the next sheet is missing, a second ExcelPackage opened on the
                        // template supplies 作業内訳書1 as the copy source. The added sheet therefore
                        // carries the template's blank layout, not the filled sheet 1 of xl.
                        pctSheet = xl.Workbook.Worksheets[PctSheetNm] ?? xl.Workbook.Worksheets.Add(PctSheetNm, new ExcelPackage(fi).Workbook.Worksheets["作業内訳書1"]);
                        // Y29 is also the amount cell of the 23rd slot (row 7 + 22). On a full
                        // final page the total cannot go there without overwriting that row's
                        // amount, which is why it moves to the next sheet.
                        pctSheet.Cells["Y29"].Value = pct;
                    }
                    else
                    {
                        // With a partial final page, for example 30 rows, sheet 2 uses rows 7 to
                        // 13 and Y29 is free for the total.
                        pctSheet.Cells["Y29"].Value = pct;
                    }
                }
            }
            // Counts the total-only sheet so that the protect and delete loops treat it as used:
            // for 46 rows, WS数 goes from 2 to 3.
            if (合計 % 23 == 0)
            {
                WS数++;
            }
            for (int i = 1; i <= WS数; i++)
            {
                PctSheetNm = "作業内訳書" + i.ToString();
                // Each sheet in use gets sheet protection with the same password as the workbook.
                xl.Workbook.Worksheets[PctSheetNm].Protection.SetPassword("SHEET_PASSWORD");
            }


            // Deletes the template pages past WS数 up to 作業内訳書4. For 30 rows, sheets 3 and 4 go;
            // when WS数 is 4 or more, the body never runs.
            for (int i = WS数 + 1; i <= 4; i++)
            {
                PctSheetNm = "作業内訳書" + i.ToString();
                xl.Workbook.Worksheets.Delete(PctSheetNm);
            }

            // Locking the structure stops sheets from being added, deleted or renamed in Excel. It
            // is set after the deletes above, which the package performs itself.
            xl.Workbook.Protection.LockStructure = true;
            xl.Workbook.Protection.SetPassword("SHEET_PASSWORD");
            // Writes the filled package to the output path in the data folder, not back to the
            // template.
            xl.SaveAs(new FileInfo(m_SaveXlsUwabarisyo));
            BoolSaveStatus=true;
        }
        if(BoolSaveStatus)
        {
            // Process.Start with a document path hands it to the shell, so the program registered
            // for .xlsx opens it.
            Process.Start(m_SaveXlsUwabarisyo); //作成したExcelファイルを開く
        }
    }

    /// <summary>
    /// Fills three copies of one form, 処理票1_1 to 処理票3_1, with the same values in one loop. Up to 16
    /// items go on these sheets, and up to 13 more go on the matching 処理票n_2 sheets, which are
    /// deleted when there are 13 items or fewer. The totals block in rows 49 to 51 shares its rows
    /// with item slots 14 to 16, and that decides where the subtotal, tax and total are printed.
    /// </summary>
    public void 処理票()
    {
        C故障処理作業Inp inp = App.dt.ks.inp;
        C故障処理作業InpV inpV = App.dt.ks.inpV;

        string m_SaveXlsShrRep = "\\02故障等処理作業処理票.xlsx";
        string ShrRep_base_xls = "\\02故障等処理作業処理票_base.xlsx";
        string m_SaveXlsShrRepFull = App.保存フォルダパス + m_SaveXlsShrRep;
        string filenm = App.m_currentDir + @"\Def\帳票_base" + ShrRep_base_xls;

        string ShrRepSheetNm;

        string 出動年 = "";
        string 出動月 = "";
        string 出動日 = "";
        DateTime DBday = DateTime.MinValue;
        string day_str = "";
        // dbtm is kept outside the sheet loop because the 処理票n_2 headers reuse the weekday text
        // set on the first pages. If no date parsed, it stays empty.
        string dbtm = "";
        int 完了届数 = 0;

        // Hour and minute parts are refilled on every pass by int.TryParse, which stores 0 when
        // parsing fails. An empty field therefore counts as 0, and no value carries over from the
        // previous copy.
        int 出動指示時 = 0;
        int 出動指示分 = 0;
        int 完了報告時 = 0;
        int 完了報告分 = 0;
        int 現場到着時 = 0;
        int 現場到着分 = 0;
        int 移動時間 = 0;
        int 移動分 = 0;
        //出力先フォルダ存在有無確認
        if (App.保存フォルダパス == "")
        {
            sb.MsgStop("データフォルダが存在しません。データを開くもしくは保存してから出力してください。", "故障処理作業");
            return;
        }

        //出力対象ファイルが使用中かどうか確認
        if (sb.IsFileLocked(m_SaveXlsShrRepFull))
        {
            sb.MsgStop(m_SaveXlsShrRepFull + "使用中ではありませんか？", "故障処理作業");
            return;
        }
        FileInfo fi = new FileInfo(filenm);

        bool BoolSaveStatus = false;

        using (ExcelPackage xl = new ExcelPackage(fi))
        {
            //施工地域名称抽出
            東京都区呼出(inp.出張所_code);
            //施工地域CODE抽出
            地域判別(inp.出張所_code);

            // Both lookups run once before this loop, so B8 and B9 are the same on all three
            // copies. 地域判別 has no default case, so an unknown code leaves App.施工地域広域 as an earlier
            // call set it.
            for (int sheet = 1; sheet <= 3; sheet++)
            {
                // The subtotal restarts at 0 for each copy, so every copy sums the same first-page
                // amounts instead of adding them three times.
                App.計 = 0;
                // The _1 suffix names each copy's first page; the _2 pages are handled after this
                // loop.
                ShrRepSheetNm = "処理票" + sheet.ToString() + "_1";

                string 出動車両名 = "";

                ExcelWorksheet ShrRepSheet = xl.Workbook.Worksheets[ShrRepSheetNm];


                // B8 joins the district name from 地域判別 with 下水道; code 3, for example, gives 中部下水道.
                ShrRepSheet.Cells["B8"].Value = App.施工地域広域 + "下水道";
                ShrRepSheet.Cells["B9"].Value = App.施工地域名称;
                ShrRepSheet.Cells["G9"].Value = inp.作業通報番号_手入力;
                ShrRepSheet.Cells["J8"].Value = inp.作業番号_手入力;

                // A non-empty 待機班_出動報告時間_時_手入力 selects the 待機班 fields here and in the later staff,
                // vehicle and time blocks. An empty one selects the 待機班外 fields throughout.
                if (inp.待機班_出動報告時間_時_手入力 != "")
                {
                    ShrRepSheet.Cells["F10"].Value = inp.待機班_出動指示_年_手入力;
                    ShrRepSheet.Cells["I10"].Value = inp.待機班_出動指示_月_手入力;
                    ShrRepSheet.Cells["L10"].Value = inp.待機班_出動指示_日_手入力;
                    ShrRepSheet.Cells["R10"].Value = Convert.ToString(inpV.待機班_出動指示_時_手入力);
                    // A minute typed as "00" is written as that text. Any other minute is taken
                    // from the inpV counterpart and converted with Convert.ToString.
                    if (inp.待機班_出動指示_分_手入力 == "00")
                    {
                        ShrRepSheet.Cells["W10"].Value = "00";
                    }
                    else
                    {
                        ShrRepSheet.Cells["W10"].Value = Convert.ToString(inpV.待機班_出動指示_分_手入力);
                    }

                    // The date uses the entered year plus 2018, so an entry of 3 becomes 2021 and
                    // the day string reads like 2021/4/5. An empty or non-numeric year makes
                    // Convert.ToInt32 throw here.
                    int 西暦出動年 = Convert.ToInt32(inp.待機班_出動指示_年_手入力) + 2018;
                    出動年 = 西暦出動年.ToString();
                    出動月 = inp.待機班_出動指示_月_手入力;
                    出動日 = inp.待機班_出動指示_日_手入力;

                    day_str = 出動年 + "/" + 出動月 + "/" + 出動日;
                    // TryParse uses the current culture. If the string does not parse, O10 keeps
                    // whatever the template holds.
                    if (DateTime.TryParse(day_str, out DBday))
                    {
                        //曜日を確認する
                        dbtm = DBday.DayOfWeek.ToString("");
                        switch (dbtm)
                        {
                            case "Monday":
                                dbtm = "(月)";
                                break;
                            case "Tuesday":
                                dbtm = "(火)";
                                break;
                            case "Wednesday":
                                dbtm = "(水)";
                                break;
                            case "Thursday":
                                dbtm = "(木)";
                                break;
                            case "Friday":
                                dbtm = "(金)";
                                break;
                            case "Saturday":
                                dbtm = "(土)";
                                break;
                            case "Sunday":
                                dbtm = "(日)";
                                break;
                            default:
                                break;
                        }
                        ShrRepSheet.Cells["O10"].Value = dbtm;
                    }

                }
                else
                {
                    ShrRepSheet.Cells["F10"].Value = inp.待機班外_出動指示_年_手入力;
                    ShrRepSheet.Cells["I10"].Value = inp.待機班外_出動指示_月_手入力;
                    ShrRepSheet.Cells["L10"].Value = inp.待機班外_出動指示_日_手入力;
                    ShrRepSheet.Cells["R10"].Value = Convert.ToString(inpV.待機班外_出動指示_時_手入力);

                    if (inp.待機班外_出動指示_分_手入力 == "00")
                    {
                        ShrRepSheet.Cells["W10"].Value = "00";
                    }
                    else
                    {
                        ShrRepSheet.Cells["W10"].Value = Convert.ToString(inpV.待機班外_出動指示_分_手入力);
                    }


                    // Here the year is checked first. With an empty year, day_str stays "" on
                    // every pass, TryParse fails and O10 is not written.
                    if (inp.待機班外_出動指示_年_手入力 != "")
                    {
                        int 西暦出動年 = Convert.ToInt32(inp.待機班外_出動指示_年_手入力) + 2018;
                        出動年 = 西暦出動年.ToString();
                        出動月 = inp.待機班外_出動指示_月_手入力;
                        出動日 = inp.待機班外_出動指示_日_手入力;

                        day_str = 出動年 + "/" + 出動月 + "/" + 出動日;
                    }
                    if (DateTime.TryParse(day_str, out DBday))
                    {
                        //曜日を確認する
                        dbtm = DBday.DayOfWeek.ToString("");
                        switch (dbtm)
                        {
                            case "Monday":
                                dbtm = "(月)";
                                break;
                            case "Tuesday":
                                dbtm = "(火)";
                                break;
                            case "Wednesday":
                                dbtm = "(水)";
                                break;
                            case "Thursday":
                                dbtm = "(木)";
                                break;
                            case "Friday":
                                dbtm = "(金)";
                                break;
                            case "Saturday":
                                dbtm = "(土)";
                                break;
                            case "Sunday":
                                dbtm = "(日)";
                                break;
                            default:
                                break;
                        }
                        ShrRepSheet.Cells["O10"].Value = dbtm;
                    }
                }
                //依頼者
                ShrRepSheet.Cells["D11"].Value = inp.依頼者1_手入力;
                ShrRepSheet.Cells["D12"].Value = inp.依頼者2_手入力;
                ShrRepSheet.Cells["X11"].Value = inp.依頼者連絡先_手入力;
                ShrRepSheet.Cells["D13"].Value = inp.作業場所_手入力;


                // The three map numbers are joined with hyphens even when a part is empty, so
                // "12", "" and "3" print as 12--3.
                ShrRepSheet.Cells["Z13"].Value = inp.住宅図1_手入力 +"-"+inp.住宅図2_手入力+"-"+inp.住宅図3_手入力;

                // The template carries drawings named 楕円1 and up. Removing each one whose flag is
                // false leaves only the drawings for flags that are set.
                if (inp.作業区分_昼間_FLG == false)
                {
                    ShrRepSheet.Drawings.Remove("楕円1");
                }
                if (inp.作業区分_深夜間_FLG == false)
                {
                    ShrRepSheet.Drawings.Remove("楕円2");
                }
                if (inp.本管洗浄_FLG == false)
                {
                    ShrRepSheet.Drawings.Remove("楕円3");
                }
                if (inp.人孔洗浄_FLG == false)
                {
                    ShrRepSheet.Drawings.Remove("楕円4");
                }

                // A category number is a plain digit when none of its options is set and a circled
                // digit when any option is. With only 人孔洗浄 set, D14 becomes ①.
                if (inp.本管洗浄_FLG == false && inp.人孔洗浄_FLG == false)
                {
                    ShrRepSheet.Cells["D14"].Value = "1";
                }
                else
                {
                    ShrRepSheet.Cells["D14"].Value = "①";
                }

                if (inp.取付管ツマリ_FLG == false)
                {
                    ShrRepSheet.Drawings.Remove("楕円5");
                }
                if (inp.取付管洗浄_FLG == false)
                {
                    ShrRepSheet.Drawings.Remove("楕円6");
                }

                if (inp.取付管ツマリ_FLG == false && inp.取付管洗浄_FLG == false)
                {
                    ShrRepSheet.Cells["L14"].Value = "2";
                }
                else
                {
                    ShrRepSheet.Cells["L14"].Value = "②";
                }

                // Categories with a single flag switch only the digit and remove no drawing.
                if (inp.蓋ガタツキ補修_FLG == false)
                {
                    ShrRepSheet.Cells["W14"].Value = "3";
                }
                else
                {
                    ShrRepSheet.Cells["W14"].Value = "③";
                }

                if (inp.人孔蓋取替_FLG == false)
                {
                    ShrRepSheet.Drawings.Remove("楕円7");
                }
                if (inp.桝蓋取替_FLG == false)
                {
                    ShrRepSheet.Drawings.Remove("楕円8");
                }

                if (inp.人孔蓋取替_FLG == false && inp.桝蓋取替_FLG == false)
                {
                    ShrRepSheet.Cells["D15"].Value = "4";
                }
                else
                {
                    ShrRepSheet.Cells["D15"].Value = "④";
                }

                if (inp.道路陥没仮埋め_FLG == false)
                {
                    ShrRepSheet.Cells["L15"].Value = "5";
                }
                else
                {
                    ShrRepSheet.Cells["L15"].Value = "⑤";
                }

                if (inp.現場保安措置_FLG == false)
                {
                    ShrRepSheet.Cells["S15"].Value = "6";
                }
                else
                {
                    ShrRepSheet.Cells["S15"].Value = "⑥";
                }

                if (inp.臭気_FLG == false)
                {
                    ShrRepSheet.Cells["Z15"].Value = "7";
                }
                else
                {
                    ShrRepSheet.Cells["Z15"].Value = "⑦";
                }

                if (inp.消毒防虫駆除_FLG == false)
                {
                    ShrRepSheet.Cells["D16"].Value = "8";
                }
                else
                {
                    ShrRepSheet.Cells["D16"].Value = "⑧";
                }

                if (inp.特別施設_FLG == false)
                {
                    ShrRepSheet.Cells["L16"].Value = "9";
                }
                else
                {
                    ShrRepSheet.Cells["L16"].Value = "⑨";
                }
                //特別施設名称
                ShrRepSheet.Cells["R16"].Value = inp.特別施設名称_手入力;

                if (inp.現場確認機械_FLG == false)
                {
                    ShrRepSheet.Drawings.Remove("楕円9");
                }
                if (inp.現場確認車上_FLG == false)
                {
                    ShrRepSheet.Drawings.Remove("楕円10");
                }
                if (inp.現場確認分水_FLG == false)
                {
                    ShrRepSheet.Drawings.Remove("楕円11");
                }
                if (inp.現場確認吐水_FLG == false)
                {
                    ShrRepSheet.Drawings.Remove("楕円12");
                }
                if (inp.現場確認集中豪雨_FLG == false)
                {
                    ShrRepSheet.Drawings.Remove("楕円13");
                }

                // Category 10 is circled when any one of the five 現場確認 flags is set.
                if (inp.現場確認機械_FLG == false && inp.現場確認車上_FLG == false && inp.現場確認分水_FLG == false && inp.現場確認吐水_FLG == false && inp.現場確認集中豪雨_FLG == false)
                {
                    ShrRepSheet.Cells["D17"].Value = "10";
                }
                else
                {
                    ShrRepSheet.Cells["D17"].Value = "⑩";
                }

                if (inp.その他_FLG == false)
                {
                    ShrRepSheet.Cells["D18"].Value = "11";
                }
                else
                {
                    ShrRepSheet.Cells["D18"].Value = "⑪";
                }

                ShrRepSheet.Cells["I18"].Value = inp.その他名称_手入力;

                // Each of these three entries keeps exactly one drawing of its pair. An empty
                // entry removes 楕円14 and keeps 楕円15; a non-empty entry removes 楕円15, keeps 楕円14
                // and writes the entry to AE19. The same pattern holds for 16/17 with AE20 and for
                // 18/19 with AE21.
                if (inp.カメラ実施_手入力 == "")
                {
                    ShrRepSheet.Drawings.Remove("楕円14");
                }
                else
                {
                    ShrRepSheet.Drawings.Remove("楕円15");
                    ShrRepSheet.Cells["AE19"].Value = inp.カメラ実施_手入力;
                }

                if (inp.保安要員使用人数_手入力 == "")
                {
                    ShrRepSheet.Drawings.Remove("楕円16");
                }
                else
                {
                    ShrRepSheet.Drawings.Remove("楕円17");
                    ShrRepSheet.Cells["AE20"].Value = inp.保安要員使用人数_手入力;
                }

                if (inp.土砂等_手入力 == "")
                {
                    ShrRepSheet.Drawings.Remove("楕円18");
                }
                else
                {
                    ShrRepSheet.Drawings.Remove("楕円19");
                    ShrRepSheet.Cells["AE21"].Value = inp.土砂等_手入力;
                }

                //土砂等-----------
                if (inp.種類_土砂_FLG == false)
                {
                    ShrRepSheet.Drawings.Remove("楕円20");
                }
                if (inp.種類_ラード等_FLG == false)
                {
                    ShrRepSheet.Drawings.Remove("楕円21");
                }
                if (inp.種類_モルタル等_FLG == false)
                {
                    ShrRepSheet.Drawings.Remove("楕円22");
                }

                //使用材料-----------
                if (inp.材料費_クラッシャランC40_手入力 != "" || inp.材料費_クラッシャランRC40_手入力 != "" || inp.材料費_クレゾール_手入力 != "" || inp.材料費_しゃ断層用砂_手入力 != "" ||
                    inp.材料費_スミチオン乳剤_手入力 != "" || inp.材料費_汚水桝ｺﾝｸﾘ蓋内径50_手入力 != "" || inp.材料費_汚水桝ｺﾝｸﾘ蓋幅30_手入力 != "" || inp.材料費_汚水桝ｺﾝｸﾘ蓋幅35_手入力 != "" ||
                    inp.材料費_汚水桝鉄蓋内径50_手入力 != "" || inp.材料費_苦情事故等の報告_手入力 != "" || inp.材料費_常温合材_手入力 != "" || inp.材料費_人孔ｺﾝｸﾘ蓋内径60_手入力 != "" || inp.材料費_土のう袋_手入力 != "")
                {
                    // Any non-empty quantity among the thirteen material fields removes 楕円24 and
                    // keeps 楕円23. When all thirteen are empty, it is the other way round.
                    ShrRepSheet.Drawings.Remove("楕円24");
                }
                else
                {
                    ShrRepSheet.Drawings.Remove("楕円23");
                }

                // F20 and J20 mark which branch was used: this branch writes ① and 2, the other
                // branch 1 and ②.
                if (inp.待機班_出動報告時間_時_手入力 != "")
                {
                    ShrRepSheet.Cells["F20"].Value = "①";
                    ShrRepSheet.Cells["J20"].Value = "2";
                    ShrRepSheet.Cells["R20"].Value = inp.待機班_人員_手入力;

                    // Codes 0 and 1 have their own text; any other value, negatives included,
                    // prints 2tトラックのみ.
                    if (inp.出動車両_code == 0)
                    {
                        出動車両名 = "2t高圧洗浄車 + 2tトラック";
                    }
                    else if (inp.出動車両_code == 1)
                    {
                        出動車両名 = "2t高圧洗浄車のみ";
                    }
                    else
                    {
                        出動車両名 = "2tトラックのみ";
                    }
                    ShrRepSheet.Cells["F21"].Value = 出動車両名;


                    //"待機班
                    int.TryParse(inp.待機班_出動報告時間_時_手入力, out 出動指示時);
                    int.TryParse(inp.待機班_出動報告時間_分_手入力, out 出動指示分);

                    int.TryParse(inp.待機班_完了報告時間_時_手入力, out 完了報告時);
                    int.TryParse(inp.待機班_完了報告時間_分_手入力, out 完了報告分);

                    int.TryParse(inp.待機班_現場到着時間_時_手入力, out 現場到着時);
                    int.TryParse(inp.待機班_現場到着時間_分_手入力, out 現場到着分);

                    int.TryParse(inp.待機班_移動時間_時間_手入力, out 移動時間);
                    int.TryParse(inp.待機班_移動時間_分_手入力, out 移動分);

                }
                else
                {
                    ShrRepSheet.Cells["F20"].Value = "1";
                    ShrRepSheet.Cells["J20"].Value = "②";
                    ShrRepSheet.Cells["R20"].Value = inp.待機班外_人員_手入力;
                    // The vehicle text here is assembled from the 待機班外 vehicle entries;
                    // 出動体制_車両_待機班外 describes the joined format.
                    出動車両名 = 出動体制_車両_待機班外();
                    ShrRepSheet.Cells["F21"].Value = 出動車両名;

                    int.TryParse(inp.待機班外_出動報告時間_時_手入力, out 出動指示時);
                    int.TryParse(inp.待機班外_出動報告時間_分_手入力, out 出動指示分);

                    int.TryParse(inp.待機班外_完了報告時間_時_手入力, out 完了報告時);
                    int.TryParse(inp.待機班外_完了報告時間_分_手入力, out 完了報告分);

                    int.TryParse(inp.待機班外_現場到着時間_時_手入力, out 現場到着時);
                    int.TryParse(inp.待機班外_現場到着時間_分_手入力, out 現場到着分);

                    int.TryParse(inp.待機班外_移動時間_時間_手入力, out 移動時間);
                    int.TryParse(inp.待機班外_移動時間_分_手入力, out 移動分);

                }

                // new TimeSpan(h, m, 0) accepts values outside clock ranges, so entries such as 25
                // hours or 70 minutes produce spans of that size instead of exceptions.
                TimeSpan 出動指示時間 = new TimeSpan(出動指示時, 出動指示分, 0);
                TimeSpan 完了報告時間 = new TimeSpan(完了報告時, 完了報告分, 0);
                TimeSpan 現場到着時間 = new TimeSpan(現場到着時, 現場到着分, 0);
                TimeSpan 移動所要時間 = new TimeSpan(移動時間, 移動分, 0);

                TimeSpan 作業所要時間 = TimeSpan.MinValue;
                TimeSpan 出動報告から作業完了までの時間 = TimeSpan.MinValue;

                //日またいだら1日追加
                if (出動指示時間 > 完了報告時間)
                {
                    // Crossing midnight: with dispatch at 22:30 and completion at 01:15,
                    // completion becomes 25:15 and the elapsed time is 2:45. Equal times are not
                    // shifted and give 0.
                    完了報告時間 = 完了報告時間 + new TimeSpan(24, 0, 0);
                }
                if (出動指示時間 > 現場到着時間)
                {
                    現場到着時間 = 現場到着時間 + new TimeSpan(24, 0, 0);
                }

                // Work time is measured from arrival; an arrival after midnight is shifted by a
                // day like the completion.
                作業所要時間 = 完了報告時間 - 現場到着時間;
                // Example: dispatch 22:30, arrival 23:10 and completion 01:15 give 作業所要時間 = 25:15
                // - 23:10 = 2:05, and 2:45 from dispatch to completion.
                出動報告から作業完了までの時間 = 完了報告時間 - 出動指示時間;

                ShrRepSheet.Cells["F24"].Value = 出動指示時間;
                ShrRepSheet.Cells["K24"].Value = 現場到着時間;
                ShrRepSheet.Cells["P24"].Value = 完了報告時間;
                // The travel time is written as entered, with no midnight adjustment.
                ShrRepSheet.Cells["U24"].Value = 移動所要時間;
                ShrRepSheet.Cells["Z24"].Value = 作業所要時間;
                ShrRepSheet.Cells["AD24"].Value = 出動報告から作業完了までの時間;

                // The facility and result digits below follow the same plain-or-circled rule as
                // the categories above.
                if (inp.施設名_本管_FLG == false)
                {
                    ShrRepSheet.Cells["F25"].Value = "1";
                }
                else
                {
                    ShrRepSheet.Cells["F25"].Value = "①";
                }
                if (inp.施設名_人孔_FLG == false)
                {
                    ShrRepSheet.Cells["I25"].Value = "2";
                }
                else
                {
                    ShrRepSheet.Cells["I25"].Value = "②";
                }
                if (inp.施設名_桝_FLG == false)
                {
                    ShrRepSheet.Cells["L25"].Value = "3";
                }
                else
                {
                    ShrRepSheet.Cells["L25"].Value = "③";
                }
                if (inp.施設名_取付管_FLG == false)
                {
                    ShrRepSheet.Cells["N25"].Value = "4";
                }
                else
                {
                    ShrRepSheet.Cells["N25"].Value = "④";
                }
                if (inp.施設名_その他_FLG == false)
                {
                    ShrRepSheet.Cells["R25"].Value = "5";
                }
                else
                {
                    ShrRepSheet.Cells["R25"].Value = "⑤";
                }

                ShrRepSheet.Cells["V25"].Value = inp.施設名その他名称_手入力;
                ShrRepSheet.Cells["F26"].Value = inp.対応方法_記事_手入力;
                ShrRepSheet.Cells["H30"].Value = inp.対応方法_内径_手入力;
                ShrRepSheet.Cells["N30"].Value = inp.対応方法_延長_手入力;
                ShrRepSheet.Cells["R30"].Value = inp.対応方法_スパン_手入力;
                ShrRepSheet.Cells["Y30"].Value = inp.対応方法_口径_手入力;
                ShrRepSheet.Cells["AD30"].Value = inp.対応方法_か所_手入力;
                ShrRepSheet.Cells["F31"].Value = inp.状況内容_手入力;
                if (inp.結果_完了_FLG == false)
                {
                    ShrRepSheet.Cells["F34"].Value = "1";
                }
                else
                {
                    ShrRepSheet.Cells["F34"].Value = "①";
                }
                if (inp.結果_処理不能_FLG == false)
                {
                    ShrRepSheet.Cells["I34"].Value = "2";
                }
                else
                {
                    ShrRepSheet.Cells["I34"].Value = "②";
                }
                if (inp.結果_調査必要_FLG == false)
                {
                    ShrRepSheet.Cells["N34"].Value = "3";
                }
                else
                {
                    ShrRepSheet.Cells["N34"].Value = "③";
                }
                ShrRepSheet.Cells["D35"].Value = inp.記事_手入力;

                //ここから明細
                //完了届数
                完了届数 = App.dt.ks.ku.C完了届list.Count;
                // Slots 14 to 16 fall on rows 49 to 51, where the totals block sits. With 14 to 16
                // items, those S cells are cleared first and then refilled by the loop for the
                // items present, so with 14 items S50 and S51 stay empty.
                if (完了届数 > 13 && 完了届数 <= 16)
                {
                    ShrRepSheet.Cells["S49"].Value = "";
                    ShrRepSheet.Cells["S50"].Value = "";
                    ShrRepSheet.Cells["S51"].Value = "";
                }
                //最高16行　次のシートを参照
                for (int j_ken = 0; j_ken < 16 && j_ken < 完了届数; j_ken++)
                {
                    // Item j goes to row 36 + j, so the 16 slots cover rows 36 to 51 and item 15
                    // lands on row 51.
                    ShrRepSheet.Cells["S" + (36 + j_ken)].Value = App.dt.ks.ku.C完了届list[j_ken].単価番号_手入力;

                    if (App.dt.ks.ku.C完了届list[j_ken].単価_手入力 != "")
                    {
                        ShrRepSheet.Cells["W" + (36 + j_ken)].Value = Convert.ToDouble(App.dt.ks.ku.C完了届list[j_ken].単価_手入力);
                    }
                    if (App.dt.ks.ku.C完了届list[j_ken].数量_手入力 != "")
                    {
                        if (App.dt.ks.ku.C完了届list[j_ken].人数_手入力 != "")
                        {
                            ShrRepSheet.Cells["Z" + (36 + j_ken)].Value = App.dt.ks.ku.C完了届list[j_ken].数量_手入力 + " × " + App.dt.ks.ku.C完了届list[j_ken].人数_手入力;
                        }
                        else
                        {
                            ShrRepSheet.Cells["Z" + (36 + j_ken)].Value = Convert.ToDouble(App.dt.ks.ku.C完了届list[j_ken].数量_手入力);
                        }
                        // Because of the &&, the quantity is converted again only for 常温合材 rows.
                        // At 0.05 or less, for example 0.03, the cell gets a custom number format.
                        if (App.dt.ks.ku.C完了届list[j_ken].名称_手入力 == "常温合材" && Convert.ToDouble(App.dt.ks.ku.C完了届list[j_ken].数量_手入力) <= 0.05)
                        {
                            using (var ShrRep = ShrRepSheet.Cells["Z" + (36 + j_ken)])
                            {
                                ShrRep.Style.Numberformat.Format = "0.#0";
                            }
                        }
                    }
                    if (App.dt.ks.ku.C完了届list[j_ken].金額_手入力 != "")
                    {
                        ShrRepSheet.Cells["AD" + (36 + j_ken)].Value = Convert.ToDouble(App.dt.ks.ku.C完了届list[j_ken].金額_手入力);
                        // App.計 adds only the amounts written on this copy's first page; an empty
                        // amount adds nothing.
                        App.計 += Convert.ToDouble(App.dt.ks.ku.C完了届list[j_ken].金額_手入力);
                    }
                }

                //施工会社扱い----------------------
                ShrRepSheet.Cells["E49"].Value = inp.施工会社_手入力;
                ShrRepSheet.Cells["E50"].Value = inp.TEL_手入力;
                ShrRepSheet.Cells["E51"].Value = inp.現場責任者名_手入力;

                // With 13 items or fewer, rows 49 to 51 are free, so the subtotal, tax and total
                // go here. Tax is a tenth of the subtotal rounded down: 12345.6 gives 1234, and
                // the total is floor(12345.6) + 1234 = 13579.
                if (完了届数 <= 13)
                {
                    App.消費税 = Math.Floor(App.計 / 10);
                    App.合計 = System.Math.Floor(App.計) + App.消費税;

                    ShrRepSheet.Cells["AD49"].Value = App.計;
                    ShrRepSheet.Cells["AD50"].Value = App.消費税;
                    ShrRepSheet.Cells["AD51"].Value = App.合計;
                }
            }

            //明細完了届14件以上の記入
            if (完了届数 > 13)
            {
                // After the loop, App.計 holds the last copy's sum. That equals every copy's
                // first-page sum because all copies add the same items, and each second page
                // starts again from it.
                double 計 = App.計;
                // For 20 items, each 処理票n_2 gets items 16 to 19 in rows 36 to 39 plus the totals
                // of all 20. For 14 to 16 items it gets no rows, only the header and the totals
                // that page 1 could not hold.
                for (int sheet = 1; sheet <= 3; sheet++)
                {
                    App.計 = 計;
                    ShrRepSheetNm = "処理票" + sheet.ToString() + "_2";

                    ExcelWorksheet ShrRepSheet = xl.Workbook.Worksheets[ShrRepSheetNm];

                    ShrRepSheet.Cells["B8"].Value = App.施工地域広域 + "下水道";
                    //施工地域名称 
                    ShrRepSheet.Cells["B9"].Value = App.施工地域名称;
                    ShrRepSheet.Cells["G9"].Value = inp.作業通報番号_手入力;
                    ShrRepSheet.Cells["J8"].Value = inp.作業番号_手入力;

                    // The header repeats the first page, except that O10 reuses dbtm from the
                    // first-page pass and R10 and W10 are copied without the "00" branch.
                    if (inp.待機班_出動報告時間_時_手入力 != "")
                    {
                        ShrRepSheet.Cells["F10"].Value = inp.待機班_出動指示_年_手入力;
                        ShrRepSheet.Cells["I10"].Value = inp.待機班_出動指示_月_手入力;
                        ShrRepSheet.Cells["L10"].Value = inp.待機班_出動指示_日_手入力;
                        ShrRepSheet.Cells["R10"].Value = inpV.待機班_出動指示_時_手入力;
                        ShrRepSheet.Cells["W10"].Value = inp.待機班_出動指示_分_手入力;
                        ShrRepSheet.Cells["O10"].Value = dbtm;
                    }
                    else
                    {
                        ShrRepSheet.Cells["F10"].Value = inp.待機班外_出動指示_年_手入力;
                        ShrRepSheet.Cells["I10"].Value = inp.待機班外_出動指示_月_手入力;
                        ShrRepSheet.Cells["L10"].Value = inp.待機班外_出動指示_日_手入力;
                        ShrRepSheet.Cells["R10"].Value = inpV.待機班外_出動指示_時_手入力;
                        ShrRepSheet.Cells["W10"].Value = inpV.待機班外_出動指示_分_手入力;
                        ShrRepSheet.Cells["O10"].Value = dbtm;
                    }
                    //依頼者
                    ShrRepSheet.Cells["D11"].Value = inp.依頼者1_手入力;
                    ShrRepSheet.Cells["D12"].Value = inp.依頼者2_手入力;
                    ShrRepSheet.Cells["X11"].Value = inp.依頼者連絡先_手入力;
                    ShrRepSheet.Cells["D13"].Value = inp.作業場所_手入力;


                    ShrRepSheet.Cells["Z13"].Value = inp.住宅図1_手入力 + "-" + inp.住宅図2_手入力 +"-"+ inp.住宅図3_手入力;
                    // Only 楕円1 and 楕円2 are handled on the second page.
                    if (inp.作業区分_昼間_FLG == false)
                    {
                        ShrRepSheet.Drawings.Remove("楕円1");
                    }
                    if (inp.作業区分_深夜間_FLG == false)
                    {
                        ShrRepSheet.Drawings.Remove("楕円2");
                    }

                    //2枚目分
                    完了届数 = App.dt.ks.ku.C完了届list.Count() - 16;

                    // 完了届数 now counts the items after the first 16. At most 13 of them are
                    // printed, in rows 36 to 48, so rows 49 to 51 stay free for the totals and
                    // items past the 29th are not written.
                    for (int j_ken_2 = 0; j_ken_2 < 13 && j_ken_2 < 完了届数; j_ken_2++)
                    {
                        // The list index is offset by 16, so row 36 shows the 17th item.
                        ShrRepSheet.Cells["S" + (36 + j_ken_2)].Value = App.dt.ks.ku.C完了届list[j_ken_2 + 16].単価番号_手入力;

                        if (App.dt.ks.ku.C完了届list[j_ken_2 + 16].単価_手入力 != "")
                        {
                            ShrRepSheet.Cells["W" + (36 + j_ken_2)].Value = Convert.ToDouble(App.dt.ks.ku.C完了届list[j_ken_2 + 16].単価_手入力);

                        }
                        if (App.dt.ks.ku.C完了届list[j_ken_2 + 16].数量_手入力 != "")
                        {
                            if (App.dt.ks.ku.C完了届list[j_ken_2 + 16].人数_手入力 != "")
                            {
                                ShrRepSheet.Cells["Z" + (36 + j_ken_2)].Value = App.dt.ks.ku.C完了届list[j_ken_2 + 16].数量_手入力 + " × " + App.dt.ks.ku.C完了届list[j_ken_2 + 16].人数_手入力;
                            }
                            else
                            {
                                ShrRepSheet.Cells["Z" + (36 + j_ken_2)].Value = Convert.ToDouble(App.dt.ks.ku.C完了届list[j_ken_2 + 16].数量_手入力);
                            }

                            if (App.dt.ks.ku.C完了届list[j_ken_2 + 16].名称_手入力 == "常温合材" && Convert.ToDouble(App.dt.ks.ku.C完了届list[j_ken_2 + 16].数量_手入力) <= 0.05)
                            {
                                using (var ShrRep = ShrRepSheet.Cells["Z" + (36 + j_ken_2)])
                                {
                                    ShrRep.Style.Numberformat.Format = "0.##";
                                }
                            }
                        }
                        if (App.dt.ks.ku.C完了届list[j_ken_2 + 16].金額_手入力 != "")
                        {
                            ShrRepSheet.Cells["AD" + (36 + j_ken_2)].Value = Convert.ToDouble(App.dt.ks.ku.C完了届list[j_ken_2 + 16].金額_手入力);
                            App.計 += Convert.ToDouble(App.dt.ks.ku.C完了届list[j_ken_2 + 16].金額_手入力);
                        }
                    }

                    // Applies the same tax rule as page 1 to the subtotal of every printed item.
                    App.消費税 = Math.Floor(App.計 / 10);
                    App.合計 = Math.Floor(App.計) + App.消費税;

                    //施工会社扱い----------------------                  
                    ShrRepSheet.Cells["E49"].Value = inp.施工会社_手入力;
                    ShrRepSheet.Cells["E50"].Value = inp.TEL_手入力;
                    ShrRepSheet.Cells["E51"].Value = inp.現場責任者名_手入力;
                    ShrRepSheet.Cells["AD49"].Value = App.計;
                    ShrRepSheet.Cells["AD50"].Value = App.消費税;
                    ShrRepSheet.Cells["AD51"].Value = App.合計;
                }
                // Both pages of each copy get sheet protection.
                for (int sheet = 1; sheet <= 3; sheet++)
                {
                    ShrRepSheetNm = "処理票" + sheet.ToString() + "_1";
                    xl.Workbook.Worksheets[ShrRepSheetNm].Protection.SetPassword("SHEET_PASSWORD");
                    ShrRepSheetNm = "処理票" + sheet.ToString() + "_2";
                    xl.Workbook.Worksheets[ShrRepSheetNm].Protection.SetPassword("SHEET_PASSWORD");
                }
            }
            else
            {
                // With 13 items or fewer, each copy's second page is deleted and only the _1
                // sheets of this set remain.
                for (int sheet = 1; sheet <= 3; sheet++)
                {
                    ShrRepSheetNm = "処理票" + sheet.ToString() + "_1";
                    xl.Workbook.Worksheets[ShrRepSheetNm].Protection.SetPassword("SHEET_PASSWORD");
                    ShrRepSheetNm = "処理票" + sheet.ToString() + "_2";
                    xl.Workbook.Worksheets.Delete(ShrRepSheetNm);

                }
            }
            xl.Workbook.Protection.LockStructure = true;
            xl.Workbook.Protection.SetPassword("SHEET_PASSWORD");
            xl.SaveAs(new FileInfo(m_SaveXlsShrRepFull));
            BoolSaveStatus=true;            
        }
        if (BoolSaveStatus)
        {
            Process.Start(m_SaveXlsShrRepFull); //作成したExcelファイルを開く
        }

    }

    /// <summary>
    /// Copies the time records of five crews, inp.k1 to inp.k5, onto sheets 時間管理表1 to 時間管理表5, with
    /// 100 rows each starting at row 3. Unlike 内訳書 and 処理票, it sets no sheet protection, only the
    /// workbook structure lock.
    /// </summary>
    public void 時間管理表()
    {
        C故障処理作業Inp inp = App.dt.ks.inp;

        // The concatenation yields \07時間管理表.xlsx.
        string m_SaveXlsTimeMan = "\\07" + "時間管理表" + ".xlsx";

        string TimeMan_base_xls = "\\07時間管理表_base.xlsx";

        string m_SaveXlsTimeManFull = App.保存フォルダパス + m_SaveXlsTimeMan;

        string filenm = App.m_currentDir + @"\Def\帳票_base" + TimeMan_base_xls;

        //出力先フォルダ存在有無確認
        if (App.保存フォルダパス == "")
        {
            sb.MsgStop("データフォルダが存在しません。データを開くもしくは保存してから出力してください。", "故障処理作業");
            return;
        }

        //出力対象ファイルが使用中
        if (sb.IsFileLocked(m_SaveXlsTimeManFull))
        {
            sb.MsgStop(m_SaveXlsTimeManFull + "使用中ではありませんか？", "故障処理作業");
            return;
        }


        FileInfo fi = new FileInfo(filenm);

        bool BoolSaveStatus = false;
        using (ExcelPackage xl = new ExcelPackage(fi))
        {
            string TimeManSheetNm;

            //東京都区CODE抽出
            東京都区呼出(inp.出張所_code);
            TimeManSheetNm = "時間管理表1";
            ExcelWorksheet TimeManSheet = xl.Workbook.Worksheets[TimeManSheetNm];

            //施工地域名称 
            TimeManSheet.Cells["P1"].Value = App.施工地域名称;
            TimeManSheet.Cells["T1"].Value = inp.作業番号_手入力;

            for (int Line = 0; Line < 100; Line++)
            {
                // Codes 1, 2 and 3 become 待機, 出動 and 控除. Any other code leaves column B as the
                // template has it, while the other columns are still written.
                if (inp.k1.C工事内容_1班list[Line].待機状況_code == 1)
                {
                    TimeManSheet.Cells["B" + (3 + Line)].Value = "待機";
                }
                else if (inp.k1.C工事内容_1班list[Line].待機状況_code == 2)
                {
                    TimeManSheet.Cells["B" + (3 + Line)].Value = "出動";
                }
                else if (inp.k1.C工事内容_1班list[Line].待機状況_code == 3)
                {
                    TimeManSheet.Cells["B" + (3 + Line)].Value = "控除";
                }
                TimeManSheet.Cells["E" + (3 + Line)].Value = inp.k1.C工事内容_1班list[Line].開始時刻_手入力;
                TimeManSheet.Cells["H" + (3 + Line)].Value = inp.k1.C工事内容_1班list[Line].終了時刻_手入力;
                TimeManSheet.Cells["K" + (3 + Line)].Value = inp.k1.C工事内容_1班list[Line].待機場所_手入力;
                TimeManSheet.Cells["P" + (3 + Line)].Value = inp.k1.C工事内容_1班list[Line].備考1_手入力;
                TimeManSheet.Cells["AA" + (3 + Line)].Value = inp.k1.C工事内容_1班list[Line].備考2_手入力;
            }

            // The four blocks below repeat the first one for crews 2 to 5, so a change to the
            // column layout must be made in all five.
            TimeManSheetNm = "時間管理表2";


            TimeManSheet = xl.Workbook.Worksheets[TimeManSheetNm];

            TimeManSheet.Cells["P1"].Value = App.施工地域名称;
            TimeManSheet.Cells["T1"].Value = inp.作業番号_手入力;

            for (int Line = 0; Line < 100; Line++)
            {
                if (inp.k2.C工事内容_2班list[Line].待機状況_code == 1)
                {
                    TimeManSheet.Cells["B" + (3 + Line)].Value = "待機";
                }
                else if (inp.k2.C工事内容_2班list[Line].待機状況_code == 2)
                {
                    TimeManSheet.Cells["B" + (3 + Line)].Value = "出動";
                }
                else if (inp.k2.C工事内容_2班list[Line].待機状況_code == 3)
                {
                    TimeManSheet.Cells["B" + (3 + Line)].Value = "控除";
                }
                TimeManSheet.Cells["E" + (3 + Line)].Value = inp.k2.C工事内容_2班list[Line].開始時刻_手入力;
                TimeManSheet.Cells["H" + (3 + Line)].Value = inp.k2.C工事内容_2班list[Line].終了時刻_手入力;
                TimeManSheet.Cells["K" + (3 + Line)].Value = inp.k2.C工事内容_2班list[Line].待機場所_手入力;
                TimeManSheet.Cells["P" + (3 + Line)].Value = inp.k2.C工事内容_2班list[Line].備考1_手入力;
                TimeManSheet.Cells["AA" + (3 + Line)].Value = inp.k2.C工事内容_2班list[Line].備考2_手入力;
            }

            TimeManSheetNm = "時間管理表3";


            TimeManSheet = xl.Workbook.Worksheets[TimeManSheetNm];

            TimeManSheet.Cells["P1"].Value = App.施工地域名称;
            TimeManSheet.Cells["T1"].Value = inp.作業番号_手入力;

            for (int Line = 0; Line < 100; Line++)
            {
                if (inp.k3.C工事内容_3班list[Line].待機状況_code == 1)
                {
                    TimeManSheet.Cells["B" + (3 + Line)].Value = "待機";
                }
                else if (inp.k3.C工事内容_3班list[Line].待機状況_code == 2)
                {
                    TimeManSheet.Cells["B" + (3 + Line)].Value = "出動";
                }
                else if (inp.k3.C工事内容_3班list[Line].待機状況_code == 3)
                {
                    TimeManSheet.Cells["B" + (3 + Line)].Value = "控除";
                }
                TimeManSheet.Cells["E" + (3 + Line)].Value = inp.k3.C工事内容_3班list[Line].開始時刻_手入力;
                TimeManSheet.Cells["H" + (3 + Line)].Value = inp.k3.C工事内容_3班list[Line].終了時刻_手入力;
                TimeManSheet.Cells["K" + (3 + Line)].Value = inp.k3.C工事内容_3班list[Line].待機場所_手入力;
                TimeManSheet.Cells["P" + (3 + Line)].Value = inp.k3.C工事内容_3班list[Line].備考1_手入力;
                TimeManSheet.Cells["AA" + (3 + Line)].Value = inp.k3.C工事内容_3班list[Line].備考2_手入力;
            }

            TimeManSheetNm = "時間管理表4";


            TimeManSheet = xl.Workbook.Worksheets[TimeManSheetNm];

            TimeManSheet.Cells["P1"].Value = App.施工地域名称;
            TimeManSheet.Cells["T1"].Value = inp.作業番号_手入力;

            for (int Line = 0; Line < 100; Line++)
            {
                if (inp.k4.C工事内容_4班list[Line].待機状況_code == 1)
                {
                    TimeManSheet.Cells["B" + (3 + Line)].Value = "待機";
                }
                else if (inp.k4.C工事内容_4班list[Line].待機状況_code == 2)
                {
                    TimeManSheet.Cells["B" + (3 + Line)].Value = "出動";
                }
                else if (inp.k4.C工事内容_4班list[Line].待機状況_code == 3)
                {
                    TimeManSheet.Cells["B" + (3 + Line)].Value = "控除";
                }
                TimeManSheet.Cells["E" + (3 + Line)].Value = inp.k4.C工事内容_4班list[Line].開始時刻_手入力;
                TimeManSheet.Cells["H" + (3 + Line)].Value = inp.k4.C工事内容_4班list[Line].終了時刻_手入力;
                TimeManSheet.Cells["K" + (3 + Line)].Value = inp.k4.C工事内容_4班list[Line].待機場所_手入力;
                TimeManSheet.Cells["P" + (3 + Line)].Value = inp.k4.C工事内容_4班list[Line].備考1_手入力;
                TimeManSheet.Cells["AA" + (3 + Line)].Value = inp.k4.C工事内容_4班list[Line].備考2_手入力;
            }

            TimeManSheetNm = "時間管理表5";


            TimeManSheet = xl.Workbook.Worksheets[TimeManSheetNm];

            TimeManSheet.Cells["P1"].Value = App.施工地域名称;
            TimeManSheet.Cells["T1"].Value = inp.作業番号_手入力;

            for (int Line = 0; Line < 100; Line++)
            {
                if (inp.k5.C工事内容_5班list[Line].待機状況_code == 1)
                {
                    TimeManSheet.Cells["B" + (3 + Line)].Value = "待機";
                }
                else if (inp.k5.C工事内容_5班list[Line].待機状況_code == 2)
                {
                    TimeManSheet.Cells["B" + (3 + Line)].Value = "出動";
                }
                else if (inp.k5.C工事内容_5班list[Line].待機状況_code == 3)
                {
                    TimeManSheet.Cells["B" + (3 + Line)].Value = "控除";
                }
                TimeManSheet.Cells["E" + (3 + Line)].Value = inp.k5.C工事内容_5班list[Line].開始時刻_手入力;
                TimeManSheet.Cells["H" + (3 + Line)].Value = inp.k5.C工事内容_5班list[Line].終了時刻_手入力;
                TimeManSheet.Cells["K" + (3 + Line)].Value = inp.k5.C工事内容_5班list[Line].待機場所_手入力;
                TimeManSheet.Cells["P" + (3 + Line)].Value = inp.k5.C工事内容_5班list[Line].備考1_手入力;
                TimeManSheet.Cells["AA" + (3 + Line)].Value = inp.k5.C工事内容_5班list[Line].備考2_手入力;
            }
            // Only the structure is locked here; this method sets no password on the sheets
            // themselves.
            xl.Workbook.Protection.LockStructure = true;
            xl.Workbook.Protection.SetPassword("SHEET_PASSWORD");
            xl.SaveAs(new FileInfo(m_SaveXlsTimeManFull));
            BoolSaveStatus=true;
        }
        if (BoolSaveStatus)
        {
            Process.Start(m_SaveXlsTimeManFull); //作成したExcelファイルを開く
        }
    }

    /// <summary>
    /// Fills the cover sheet 写真帳 of a macro-enabled workbook and saves it as region name + work
    /// number + 写真帳.xlsm in the data folder. If that file already exists, it is reopened instead of
    /// the template, so its other content is kept and only the cover cells are rewritten.
    /// </summary>
    public void 写真帳()
    {

        C故障処理作業Inp inp = App.dt.ks.inp;

        //東京都区CODE→施工地域名称変換
        東京都区呼出(inp.出張所_code);
        string m_SavePhoto = "\\03" + "故障等処理作業写真帳_base.xlsm";
        // The region lookup above runs before the folder check because App.施工地域名称 is part of this
        // name. For code 3 and work number 45, the file is \港45写真帳.xlsm; with an unknown code, the
        // name starts with the work number.
        string m_PhotoOutXls = "\\" + App.施工地域名称 + inp.作業番号_手入力 + "写真帳.xlsm";
        string upload_str = App.保存フォルダパス + m_PhotoOutXls;
        string filenm = App.m_currentDir + @"\Def\帳票_base" + m_SavePhoto;
        string uwabarisyoSheetNm;

        int 着手年月日_年 = 0;
        int 着手年月日_月 = 0;


        //出力先フォルダ存在有無確認
        if (App.保存フォルダパス == "")
        {
            sb.MsgStop("データフォルダが存在しません。データを開くもしくは保存してから出力してください。", "故障処理作業");
            return;
        }

        //出力対象ファイルが使用中
        if (sb.IsFileLocked(upload_str))
        {
            sb.MsgStop(upload_str + "使用中ではありませんか？", "故障処理作業");
            return;
        }

        //使用済み写真帳対応
        if (File.Exists(upload_str))
        {
            // Reopening the existing output lets repeated runs keep updating one file.
            filenm = upload_str;
        }

        bool BoolSaveStatus = false;
        using (ExcelPackage xl = new ExcelPackage(new FileInfo(filenm)))
        {
            uwabarisyoSheetNm = "写真帳";
            ExcelWorksheet Sheet = xl.Workbook.Worksheets[uwabarisyoSheetNm];

            // Both start-date parts must parse as integers. If either fails, the method returns
            // from inside the using block, so the package is disposed without saving and nothing
            // is opened.
            bool Year = int.TryParse(inp.着手年月日_年_手入力, out 着手年月日_年);
            bool Month = int.TryParse(inp.着手年月日_月_手入力, out 着手年月日_月);
            if ((Year == false) || (Month == false))
            {
                return;
            }
            // P12 gets an April-based year: months 1 to 3 count toward the previous year, so year
            // 5 with month 2 gives 4, and year 5 with month 4 gives 5.
            if (Convert.ToInt16(inp.着手年月日_月_手入力) < 4)
            {
                Sheet.Cells["P12"].Value = (着手年月日_年 - 1);
            }
            else
            {
                Sheet.Cells["P12"].Value = 着手年月日_年;
            }
            Sheet.Cells["U12"].Value = App.施工地域名称;
            Sheet.Cells["Z12"].Value = inp.作業番号_手入力;
            Sheet.Cells["N22"].Value = inp.作業場所_手入力;
            // The entered strings, not the parsed numbers, are written to the date cells.
            Sheet.Cells["V27"].Value = inp.着手年月日_年_手入力;
            Sheet.Cells["Y27"].Value = inp.着手年月日_月_手入力;
            Sheet.Cells["AB27"].Value = inp.着手年月日_日_手入力;

            Sheet.Cells["V30"].Value = inp.竣工年月日_年_手入力;
            Sheet.Cells["Y30"].Value = inp.竣工年月日_月_手入力;
            Sheet.Cells["AB30"].Value = inp.竣工年月日_日_手入力;
            Sheet.Cells["W34"].Value = inp.代表理事名_手入力;
            Sheet.Cells["S36"].Value = inp.施工会社_手入力;
            Sheet.Cells["X38"].Value = inp.代表取締役_手入力;

            xl.Workbook.Protection.LockStructure = true;
            xl.Workbook.Protection.SetPassword("SHEET_PASSWORD");
            xl.SaveAs(new FileInfo(upload_str));
            BoolSaveStatus=true;
        }
        if (BoolSaveStatus)
        {
            Process.Start(upload_str); //作成したExcelファイルを開く
        }
    }


    /// <summary>
    /// Sets App.施工地域名称 from the ward code 1 to 23. Any other code clears it.
    /// </summary>
    public void 東京都区呼出(int 東京都区CODE)
    {
        // Case order has no effect in a C# switch, so the leading default still applies only to
        // codes that have no case.
        switch (東京都区CODE)
        {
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
    /// Builds the vehicle text for the 待機班外 branch of 処理票 from the first 30 entries of
    /// inp.ts.C待機班外出動車両list, which must therefore hold at least 30. An entry counts when its
    /// 処理票印刷用_手入力 is non-empty, and entries are joined in index order. Entry 0 = "1" and entry 3 =
    /// "2" give 2T高圧洗浄車･2Tﾄﾗｯｸ×2台.
    /// </summary>
    public string 出動体制_車両_待機班外()
    {
        string 出動車両名 = "";
        string 持出出動車両名称 = "";
        C故障処理作業Inp inp = App.dt.ks.inp;

        for (int i = 0; i < 30; i++)
        {
            // Indexes 15 to 17 are skipped whatever they hold; 出動車両班外名称 has no names for them
            // either.
            if (i != 15 && i != 16 && i != 17)
            {
                if (inp.ts.C待機班外出動車両list[i].処理票印刷用_手入力 != "")
                {
                    持出出動車両名称 = 出動車両班外名称(i);
                    // The separator is added only when text is already present, so none comes
                    // before the first name.
                    if (出動車両名 != "")
                    {
                        出動車両名 += "･";
                    }
                    if (inp.ts.C待機班外出動車両list[i].処理票印刷用_手入力 == "1")
                    {
                        出動車両名 += 持出出動車両名称;
                    }
                    else
                    {
                        // Any count other than "1" is printed as entered between × and 台, so "2"
                        // prints ×2台.
                        出動車両名 = 出動車両名 + 持出出動車両名称 + "×" + inp.ts.C待機班外出動車両list[i].処理票印刷用_手入力 + "台";
                    }
                }
            }
        }
        return 出動車両名;
    }
    /// <summary>
    /// Maps the same ward codes to seven district codes, 0 to 6, and their names in App.施工地域code
    /// and App.施工地域広域. There is no default case, so a code outside 1 to 23 leaves both fields as an
    /// earlier call set them.
    /// </summary>
    private void 地域判別(int 東京都区CODE)
    {

        // Codes are grouped, not ranged: 9 sits with 18 and 19, and 10 with 13 and 14.
        switch (東京都区CODE)
        {
            case 1:
            case 2:
            case 3:
            case 4:
                App.施工地域code = 0;
                App.施工地域広域 = "中部";
                break;
            case 5:
            case 6:
            case 7:
            case 8:
                App.施工地域code = 1;
                App.施工地域広域 = "北部";
                break;
            case 11:
            case 12:
                App.施工地域code = 2;
                App.施工地域広域 = "東部第一";
                break;
            case 10:
            case 13:
            case 14:
                App.施工地域code = 3;
                App.施工地域広域 = "東部第二";
                break;
            case 15:
            case 16:
            case 17:
                App.施工地域code = 4;
                App.施工地域広域 = "西部第一";
                break;
            case 9:
            case 18:
            case 19:
                App.施工地域code = 5;
                App.施工地域広域 = "西部第二";
                break;
            case 20:
            case 21:
            case 22:
            case 23:
                App.施工地域code = 6;
                App.施工地域広域 = "南部";
                break;
        }

    }

    /// <summary>
    /// Maps a vehicle index to the short name used in the printed list. Numbers without a case, 15
    /// to 18 and anything outside 0 to 29, give an empty string.
    /// </summary>
    public string 出動車両班外名称(int 番号)
    {
        string 出動車両班外名称 = "";
        switch (番号)
        {
            case 0:
                出動車両班外名称 = "2T高圧洗浄車";
                break;
            case 1:
                出動車両班外名称 = "4T高圧洗浄車";
                break;
            case 2:
                出動車両班外名称 = "ﾗｲﾄﾊﾞﾝ";
                break;
            case 3:
                出動車両班外名称 = "2Tﾄﾗｯｸ";
                break;
            case 4:
                出動車両班外名称 = "2Tﾄﾗｯｸ(3名)";
                break;
            case 5:
                出動車両班外名称 = "4Tﾄﾗｯｸ";
                break;
            case 6:
                出動車両班外名称 = "2Tﾀﾞﾝﾌﾟ";
                break;
            case 7:
                出動車両班外名称 = "4Tﾀﾞﾝﾌﾟ";
                break;
            case 8:
                出動車両班外名称 = "4T揚泥車";
                break;
            case 9:
                出動車両班外名称 = "4T給水車";
                break;
            case 10:
                出動車両班外名称 = "2Tﾄﾗｯｸ特別施設";
                break;
            case 11:
                出動車両班外名称 = "2Tﾄﾗｯｸ+高圧洗浄車";
                break;
            case 12:
                出動車両班外名称 = "2Tﾄﾗｯｸ+ﾗｲﾄﾊﾞﾝ";
                break;
            case 13:
                出動車両班外名称 = "2Tｸﾚｰﾝ付ﾄﾗｯｸ";
                break;
            case 14:
                出動車両班外名称 = "TVｶﾒﾗ車";
                break;
            case 19:
                出動車両班外名称 = "2T高圧洗浄車(補助)";
                break;
            case 20:
                出動車両班外名称 = "4T高圧洗浄車(補助)";
                break;
            case 21:
                出動車両班外名称 = "ﾗｲﾄﾊﾞﾝ(補助)";
                break;
            case 22:
                出動車両班外名称 = "2Tﾄﾗｯｸ(補助)";
                break;
            case 23:
                出動車両班外名称 = "4Tﾄﾗｯｸ(補助)";
                break;
            case 24:
                出動車両班外名称 = "2Tﾀﾞﾝﾌﾟ(補助)";
                break;
            case 25:
                出動車両班外名称 = "4Tﾀﾞﾝﾌﾟ(補助)";
                break;
            case 26:
                出動車両班外名称 = "4T揚泥車(補助)";
                break;
            case 27:
                出動車両班外名称 = "4T給水車(補助)";
                break;
            case 28:
                出動車両班外名称 = "2Tｸﾚｰﾝ付ﾄﾗｯｸ(補助)";
                break;
            case 29:
                出動車両班外名称 = "4Tｸﾚｰﾝ付ﾄﾗｯｸ(補助)";
                break;
        }
        return 出動車両班外名称;
    }
    /// <summary>
    /// Uses the same numbering as 出動車両班外名称, with each name spelled out in another form. The same
    /// numbers, 15 to 18 and anything outside 0 to 29, give an empty string.
    /// </summary>
    public string 出動車両班外名称_添付(int 番号)
    {
        string 出動車両班外名称_添付 = "";
        switch (番号)
        {
            case 0:
                出動車両班外名称_添付 = "2t 高圧洗浄車";
                break;
            case 1:
                出動車両班外名称_添付 = "4t 高圧洗浄車";
                break;
            case 2:
                出動車両班外名称_添付 = "ライトバン";
                break;
            case 3:
                出動車両班外名称_添付 = "2t トラック";
                break;
            case 4:
                出動車両班外名称_添付 = "2t トラック(3名)";
                break;
            case 5:
                出動車両班外名称_添付 = "4t トラック";
                break;
            case 6:
                出動車両班外名称_添付 = "2t ダンプ";
                break;
            case 7:
                出動車両班外名称_添付 = "4t ダンプ";
                break;
            case 8:
                出動車両班外名称_添付 = "4t 揚泥車";
                break;
            case 9:
                出動車両班外名称_添付 = "4t 給水車";
                break;
            case 10:
                出動車両班外名称_添付 = "2t トラック 特別施設";
                break;
            case 11:
                出動車両班外名称_添付 = "2t トラック+高圧洗浄車";
                break;
            case 12:
                出動車両班外名称_添付 = "2t トラック+ライトバン";
                break;
            case 13:
                出動車両班外名称_添付 = "2t クレーン付トラック";
                break;
            case 14:
                出動車両班外名称_添付 = "ＴＶカメラ車";
                break;
            case 19:
                出動車両班外名称_添付 = "2t 高圧洗浄車(補助)";
                break;
            case 20:
                出動車両班外名称_添付 = "4t 高圧洗浄車(補助)";
                break;
            case 21:
                出動車両班外名称_添付 = "ライトバン(補助)";
                break;
            case 22:
                出動車両班外名称_添付 = "2t トラック(補助)";
                break;
            case 23:
                出動車両班外名称_添付 = "4t トラック(補助)";
                break;
            case 24:
                出動車両班外名称_添付 = "2t ダンプ(補助)";
                break;
            case 25:
                出動車両班外名称_添付 = "4t ダンプ(補助)";
                break;
            case 26:
                出動車両班外名称_添付 = "4t 揚泥車(補助)";
                break;
            case 27:
                出動車両班外名称_添付 = "4t 給水車(補助)";
                break;
            case 28:
                出動車両班外名称_添付 = "2t ｸﾚｰﾝ付ﾄﾗｯｸ(補助)";
                break;
            case 29:
                出動車両班外名称_添付 = "4t ｸﾚｰﾝ付ﾄﾗｯｸ(補助)";
                break;
        }
        return 出動車両班外名称_添付;
    }
}
