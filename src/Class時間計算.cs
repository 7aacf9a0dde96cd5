/*
 * Splits a standby crew's call-out, from the dispatch report time to the completion report time,
 * into day, night and overtime shares. It uses 8:30 and 17:15 as boundaries and adds a fixed
 * 30-minute travel allowance in the overtime branches. The single method reads the typed-in fields
 * of App.dt.ks.inp and rejects unparseable or out-of-range times. It then picks a day or night
 * window from the dispatch type code and the dispatch time, and runs at most one calculation
 * branch. Each branch writes formula text, substituted values and rounded hours into App.時間計算結果1,
 * 2 and 3 at matching FLAG indexes, and stores the quantities in this object's public fields.
 * Fields are not cleared on entry, so a field that a branch does not write keeps its value from an
 * earlier call.
 */
using System;
using System.Windows.Forms;

namespace 故障処理作業
{
    /// <summary>
    /// Holds the output of one 時間計算 call as up to three records. Each record has a day/night flag
    /// (0 day, 1 night), an overtime flag (0 ordinary, 1 overtime) and a rounded quantity. Two
    /// traffic-guide quantities sit alongside the records.
    /// </summary>
    class Class時間計算
    {
        /// <summary>
        /// First record's day/night flag, copied from 昼夜計算フラグ or set as a constant, depending on
        /// the branch.
        /// </summary>
        public int 昼夜1;
        /// <summary>
        /// Every branch that writes this sets it to 0, so the first record is never marked as
        /// overtime.
        /// </summary>
        public int 超勤1;
        /// <summary>
        /// Rounded hours of the first share. In the split branches a nonzero rounding adjustment
        /// may already be added in.
        /// </summary>
        public double 数量1;
        /// <summary>
        /// Traffic-guide daytime quantity. It is built from elapsed time with no travel allowance,
        /// and the deductions are either added back or never subtracted.
        /// </summary>
        public double 数量_交通誘導員1;
        /// <summary>
        /// Second record's day/night flag. The holiday day branches set it to 1 directly, because
        /// their second share is night work.
        /// </summary>
        public int 昼夜2;
        /// <summary>
        /// 1 marks the second share as overtime in the weekday and holiday-night branches. The
        /// holiday day branches set 0 because their night share counts as ordinary work.
        /// </summary>
        public int 超勤2;
        public double 数量2;
        /// <summary>
        /// Only the holiday branch for a job running into the next morning writes this third
        /// record, as night (1) and overtime (1).
        /// </summary>
        public int 昼夜3;
        public int 超勤3;
        public double 数量3;
        /// <summary>
        /// Traffic-guide night-time counterpart of 数量_交通誘導員1.
        /// </summary>
        public double 数量_交通誘導員2;

        /// <summary>
        /// Takes no parameters and returns nothing. All input comes from App.dt.ks.inp and all
        /// output goes to App's result arrays and this object's fields, so the input fields must be
        /// set before the call and the results read after it.
        /// </summary>
        public void 時間計算()
        {

            // From this object only the string fields ending in 手入力 and 出動タイプ_code are read.
            C故障処理作業Inp inp = App.dt.ks.inp;


            // A new form object is made on each call. It is used only for 時間計算結果List初期化 and the
            // 時間丸め rounding helper.
            Form入力画面 画面 = new Form入力画面();

            // Placeholders; both boundaries are reassigned below before any comparison.
            DateTime 区切時刻1 = DateTime.MinValue;
            DateTime 区切時刻2 = DateTime.MinValue;
            // MinValue placeholders. The branches that read 補正時間2 and 補正時間3 assign them first.
            TimeSpan 補正時間2 = TimeSpan.MinValue;
            TimeSpan 補正時間3 = TimeSpan.MinValue;

            TimeSpan 昼間時間_timeSpan = TimeSpan.MinValue;
            TimeSpan 夜間時間_timeSpan = TimeSpan.MinValue;
            TimeSpan 移動控除時間_timeSpan = TimeSpan.MinValue;
            TimeSpan 出動時間_timeSpan = TimeSpan.MinValue;
            TimeSpan 超勤時間_timeSpan = TimeSpan.MinValue;
            TimeSpan 総合時間_timeSpan = TimeSpan.MinValue; ;

            // Rounded hour values from 時間丸め. 調整時間_double holds the difference between the rounded
            // total and the sum of the rounded shares.
            double 出動時間_double = 0;
            double 超勤時間_double = 0;
            double 総合時間_double = 0;
            double 調整時間_double = 0;
            double 移動控除時間_double = 0;

            // 出動報告時間_年 receives the entered year as an offset that is later added to 2018, so an
            // entry n means year 2018 + n.
            int 出動報告時間_年 = 0;
            int 出動報告時間_月 = 0;
            int 出動報告時間_日 = 0;
            int 出動報告時間_時 = 0;
            int 出動報告時間_分 = 0;
            int 完了報告時間_時 = 0;
            int 完了報告時間_分 = 0;

            // Deduction for the ordinary or day share.
            int 控除時間_時間 = 0;
            int 控除時間_分 = 0;

            // Deduction for the overtime or night share.
            int 超勤控除時間_時間 = 0;
            int 超勤控除時間_分 = 0;

            // 0 selects the day window and 1 the night window. It also becomes the day/night flag
            // of the stored records in most branches.
            int 昼夜計算フラグ = 0;

            // Set only for holiday dispatches, to label the formula text with 昼 or 夜. It stays
            // empty for the weekday types.
            string 昼夜計算文字列 = "";

            //入力チェック
            bool flg_出動報告時間_時 = int.TryParse(inp.待機班_出動報告時間_時_手入力, out 出動報告時間_時);
            // Each flag records whether its text parsed. The time and date flags feed the range
            // check below.
            bool flg_出動報告時間_分 = int.TryParse(inp.待機班_出動報告時間_分_手入力, out 出動報告時間_分);
            bool flg_完了報告時間_時 = int.TryParse(inp.待機班_完了報告時間_時_手入力, out 完了報告時間_時);
            bool flg_完了報告時間_分 = int.TryParse(inp.待機班_完了報告時間_分_手入力, out 完了報告時間_分);
            // int.TryParse leaves the out value at 0 when parsing fails. The four deduction flags
            // are never tested, so an empty or unparseable deduction counts as zero minutes.
            bool flg_控除時間_時間 = int.TryParse(inp.待機班_控除時間_時間_手入力, out 控除時間_時間);
            bool flg_控除時間_分 = int.TryParse(inp.待機班_控除時間_分_手入力, out 控除時間_分);
            bool flg_超勤控除時間_時間 = int.TryParse(inp.待機班_超勤控除時間_時間_手入力, out 超勤控除時間_時間);
            bool flg_超勤控除時間_分 = int.TryParse(inp.待機班_超勤控除時間_分_手入力, out 超勤控除時間_分);
            // The year, month and day come from the dispatch-instruction fields and serve as the
            // date of both the dispatch and the completion time.
            bool flg_出動指示_年 = int.TryParse(inp.待機班_出動指示_年_手入力, out 出動報告時間_年);
            bool flg_出動指示_月 = int.TryParse(inp.待機班_出動指示_月_手入力, out 出動報告時間_月);
            bool flg_出動指示_日 = int.TryParse(inp.待機班_出動指示_日_手入力, out 出動報告時間_日);


            // The hours, minutes and the date are range-checked here. A dispatch and completion time
            // on the same date is assumed, and the roll-over to the next day is handled further down.
            if (flg_出動報告時間_時 == false || flg_出動報告時間_分 == false || flg_完了報告時間_時 == false || flg_完了報告時間_分 == false 
                || flg_出動指示_年 == false || flg_出動指示_月 == false || flg_出動指示_日 == false
                || 出動報告時間_時 > 23 || 完了報告時間_時 > 23 || 出動報告時間_時 < 0 || 完了報告時間_時 < 0
                || 出動報告時間_分 < 0 || 出動報告時間_分 > 59 || 完了報告時間_分 < 0 || 完了報告時間_分 > 59
                || 出動報告時間_月 < 1 || 出動報告時間_月 > 12 || 出動報告時間_日 < 1 || 出動報告時間_日 > DateTime.DaysInMonth(出動報告時間_年 + 2018, 出動報告時間_月))
            {
                // Invalid input returns before the result lists are reset and before any field is
                // written. The month tests sit ahead of DaysInMonth in the condition, so
                // short-circuiting keeps it from being called with a month outside 1 to 12.
                return;
            }

            ////4桁に整形
            出動報告時間_年 = 出動報告時間_年 + 2018;

            //入力された値を変数に格納
            DateTime 出動報告時間 = new DateTime(出動報告時間_年, 出動報告時間_月, 出動報告時間_日, 出動報告時間_時, 出動報告時間_分, 0);
            DateTime 完了報告時間 = new DateTime(出動報告時間_年, 出動報告時間_月, 出動報告時間_日, 完了報告時間_時, 完了報告時間_分, 0);
            // new TimeSpan(h, m, 0) carries surplus minutes into hours, so 0 h 90 m becomes 1:30.
            TimeSpan 控除時間 = new TimeSpan(控除時間_時間, 控除時間_分, 0);
            TimeSpan 超勤控除時間 = new TimeSpan(超勤控除時間_時間, 超勤控除時間_分, 0);
            // Travel allowance added to overtime and total time. The display strings print it as a
            // literal 00:30, so they must change together with this value.
            TimeSpan 移動時間 = new TimeSpan(0, 30, 0);


            // Runs only after validation has passed, and before any result line is written.
            画面.時間計算結果List初期化();

            /*-------------------------------------------------------
            　時間計算　表示文格納
            -------------------------------------------------------*/

            区切時刻1 = new DateTime(出動報告時間_年, 出動報告時間_月, 出動報告時間_日, 8, 30, 0);
            // Default day window, 8:30 to 17:15 of the dispatch date. The night cases below
            // replace it.
            区切時刻2 = new DateTime(出動報告時間_年, 出動報告時間_月, 出動報告時間_日, 17, 15, 0);

            // Type 0 is weekday day and 1 is weekday night. Any other code is treated as a
            // holiday, whose window is chosen from the dispatch time itself.
            if (inp.出動タイプ_code == 0)
            {
                // Num0 of the first array is the heading line; the formula lines start at Num1.
                App.時間計算結果1[(int)App.結果表示FLAG.Num0] = "待機班【平日 昼】" + "\n";
                昼夜計算フラグ = 0;
            }
            else if (inp.出動タイプ_code == 1)
            {
                // The night window runs from 17:15 on the dispatch date to 8:30 the next day,
                // which is 15 h 15 min long.
                区切時刻1 = new DateTime(出動報告時間_年, 出動報告時間_月, 出動報告時間_日, 17, 15, 0);
                区切時刻2 = new DateTime(出動報告時間_年, 出動報告時間_月, 出動報告時間_日, 8, 30, 0).AddDays(1);

                App.時間計算結果1[(int)App.結果表示FLAG.Num0] = "待機班【平日 夜】" + "\n";

                昼夜計算フラグ = 1;

            }
            else
            {
                // A holiday dispatch at or after 8:30 and before 17:15 uses the day window.
                // Anything else, including times after midnight such as 02:00, uses the night
                // window.
                if (出動報告時間 >= 区切時刻1 && 出動報告時間 < 区切時刻2)
                {
                    App.時間計算結果1[(int)App.結果表示FLAG.Num0] = "待機班【休日 昼】" + "\n";

                    昼夜計算フラグ = 0;

                    昼夜計算文字列 = "昼";

                }
                else
                {
                    // Same 17:15 to next-day 8:30 night window as the weekday night type.
                    区切時刻1 = new DateTime(出動報告時間_年, 出動報告時間_月, 出動報告時間_日, 17, 15, 0);
                    区切時刻2 = new DateTime(出動報告時間_年, 出動報告時間_月, 出動報告時間_日, 8, 30, 0).AddDays(1);

                    App.時間計算結果1[(int)App.結果表示FLAG.Num0] = "待機班【休日 夜】" + "\n";

                    昼夜計算フラグ = 1;

                    昼夜計算文字列 = "夜";
                }
            }



            //時刻のシフト　24時超え時間入力に対応
            if (出動報告時間.TimeOfDay < new TimeSpan(8, 30, 0)) { 区切時刻1 = 区切時刻1.AddDays(-1); 区切時刻2 = 区切時刻2.AddDays(-1); }
            // A completion at or before the dispatch is taken as the next day, so 22:00 to 01:30
            // gives 3 h 30 min. Equal times count as a full 24 hours, which the Hours and Minutes
            // display shows as 0時間0分.
            if (完了報告時間 <= 出動報告時間) { 完了報告時間 = 完了報告時間.AddDays(1); }



            //区切時刻エラー
            if (inp.出動タイプ_code == 0)
            {
                // A weekday-day dispatch outside 8:30 to 17:15 is rejected. Only this message line
                // is written, and every field keeps its previous value.
                if (出動報告時間 >= 区切時刻2 || 出動報告時間 < 区切時刻1)
                {
                    App.時間計算結果1[(int)App.結果表示FLAG.Num1] = "平日夜に切り替えてください" + "\n";
                    return;
                }
            }
            // The weekday-night check rejects a dispatch that is both before 17:15 and at or after
            // 8:30 of the dispatch day, which is a daytime start.
            if (inp.出動タイプ_code == 1 && (出動報告時間 < 区切時刻1 && 出動報告時間 >= 区切時刻2.AddDays(-1)))
            {
                // As with the check above, returning here leaves all fields unchanged.
                App.時間計算結果1[(int)App.結果表示FLAG.Num1] = "平日昼に切り替えてください" + "\n";
                return;
            }

            //平日昼
            if ( 昼夜計算フラグ == 0 && (完了報告時間 <= 区切時刻2) && (完了報告時間 >= 区切時刻1))
            {
                出動時間_timeSpan = 完了報告時間 - 出動報告時間 - 控除時間;

                // Rounding happens before the sign test; the rounded value is stored only if the
                // net time is not negative.
                出動時間_double = 画面.時間丸め(出動時間_timeSpan.TotalMinutes);


                // A negative net time swaps the formula text for a message and writes no quantity.
                if (出動時間_timeSpan.TotalMinutes >= 0)
                {
                    ////出動時間計算文字列
                    if (inp.出動タイプ_code == 2)
                    {
                        App.時間計算結果1[(int)App.結果表示FLAG.Num1] = "出動時間(" + 昼夜計算文字列 + ") = 完了報告時間 - 出動報告時間 - 控除時間" + "\n";
                    }
                    else
                    {
                        App.時間計算結果1[(int)App.結果表示FLAG.Num1] = "出動時間 = 完了報告時間 - 出動報告時間 - 控除時間" + "\n";
                    }

                    App.時間計算結果2[(int)App.結果表示FLAG.Num0] = "\n";
                    // ToShortTimeString uses the current culture's short time pattern. In hh\\:mm,
                    // the doubled backslash yields an escaped colon, which the TimeSpan custom
                    // format requires, and hh shows only the hour component.
                    App.時間計算結果2[(int)App.結果表示FLAG.Num1] =
                    " = " + $"{完了報告時間.ToShortTimeString()}" + " - " + $"{出動報告時間.ToShortTimeString()}" + " - " + $"{控除時間:hh\\:mm}" + " = " + $"{出動時間_timeSpan.Hours}時間" + $"{出動時間_timeSpan.Minutes}分\n";

                    // A blank line at Num0 of the second and third arrays matches the heading row
                    // of the first array.
                    App.時間計算結果3[(int)App.結果表示FLAG.Num0] = "\n";
                    App.時間計算結果3[(int)App.結果表示FLAG.Num1] =
                    " = " + $"{出動時間_double:F1}" + "H\n";
                }
                else
                {
                    App.時間計算結果1[(int)App.結果表示FLAG.Num1] = "出動時間がマイナスです。入力を見直してください";
                    return;
                }

                昼夜1 = 0;
                超勤1 = 0;
                数量1 = 出動時間_double;
                // Adding the deduction back gives the rounded elapsed time, 165 minutes in the
                // 9:00 to 11:45 example.
                数量_交通誘導員1 = 画面.時間丸め(出動時間_timeSpan.TotalMinutes + 控除時間.TotalMinutes);
                
                // Returns so the boundary-crossing branches below do not also run.
                return;
            }


            //平日夜
            if (昼夜計算フラグ == 1 && 昼夜計算フラグ == 1 && (完了報告時間 <= 区切時刻2) && (完了報告時間 >= 区切時刻1))
            {
                出動時間_timeSpan = 完了報告時間 - 出動報告時間 - 控除時間;

                出動時間_double = 画面.時間丸め(出動時間_timeSpan.TotalMinutes);

                if (出動時間_timeSpan.TotalMinutes >= 0)
                {

                    ////出動時間計算文字列
                    if(inp.出動タイプ_code == 2)
                    {
                        App.時間計算結果1[(int)App.結果表示FLAG.Num1] = "出動時間(" + 昼夜計算文字列 + ") = 完了報告時間 - 出動報告時間 - 控除時間" + "\n";
                    }
                    else
                    {
                        App.時間計算結果1[(int)App.結果表示FLAG.Num1] = "出動時間 = 完了報告時間 - 出動報告時間 - 控除時間" + "\n";
                    }

                    App.時間計算結果2[(int)App.結果表示FLAG.Num0] = "\n";
                    App.時間計算結果2[(int)App.結果表示FLAG.Num1] =
                    " = " + $"{完了報告時間.ToShortTimeString()}" + " - " + $"{出動報告時間.ToShortTimeString()}" + " - " + $"{控除時間:hh\\:mm}" + " = " + $"{出動時間_timeSpan.Hours}時間" + $"{出動時間_timeSpan.Minutes}分\n";

                    App.時間計算結果3[(int)App.結果表示FLAG.Num0] = "\n";
                    App.時間計算結果3[(int)App.結果表示FLAG.Num1] =
                    " = " + $"{出動時間_double:F1}" + "H\n";
                }
                else
                {
                    App.時間計算結果1[(int)App.結果表示FLAG.Num1] = "出動時間がマイナスです。入力を見直してください";
                    return;
                }

                // The first record is marked night (1) but not overtime.
                昼夜1 = 1;
                超勤1 = 0;
                数量1 = 出動時間_double;
                // The elapsed time goes to 数量_交通誘導員2 here, and 数量_交通誘導員1 is not written.
                数量_交通誘導員2 = 画面.時間丸め(出動時間_timeSpan.TotalMinutes + 控除時間.TotalMinutes);

                return;
            }

            // Reaching this point means the job ran past 区切時刻2, because the checks above put the
            // dispatch inside the window. Codes other than 2 split the job into an ordinary share
            // up to the boundary and an overtime share after it. Type 2 takes the else branch,
            // where the rules differ.
            if (inp.出動タイプ_code != 2)
            {
                // Ordinary share: from dispatch to the boundary, less the normal deduction.
                出動時間_timeSpan = 区切時刻2 - 出動報告時間 - 控除時間;

                出動時間_double = 画面.時間丸め(出動時間_timeSpan.TotalMinutes);

                // Overtime share: from the boundary to completion, less the overtime deduction,
                // plus the 30-minute allowance.
                超勤時間_timeSpan = 完了報告時間 - 区切時刻2 - 超勤控除時間 + 移動時間;

                超勤時間_double = 画面.時間丸め(超勤時間_timeSpan.TotalMinutes);

                // In unrounded minutes the total equals the two shares added together, so any
                // nonzero adjustment comes only from rounding each part separately.
                総合時間_timeSpan = 完了報告時間 - 出動報告時間 - 控除時間 - 超勤控除時間 + 移動時間;
                総合時間_double = 画面.時間丸め(総合時間_timeSpan.TotalMinutes);

                // Example: if the rounded total, ordinary and overtime values were 2.8, 1.3 and
                // 1.6, the adjustment would be 2.8 - 1.3 - 1.6 = -0.1.
                調整時間_double = 総合時間_double - 出動時間_double - 超勤時間_double;

                // All three must be non-negative. Otherwise the else-if chain below reports the
                // first negative one, in the order ordinary, overtime, total.
                if (出動時間_timeSpan.TotalMinutes >= 0 && 超勤時間_timeSpan.TotalMinutes >= 0 && 総合時間_timeSpan.TotalMinutes >= 0)
                {

                    ////出動時間計算文字列
                    App.時間計算結果1[(int)App.結果表示FLAG.Num1] =
                    "出動時間 = " + $"{区切時刻2.ToShortTimeString()}" + " - 出動報告時間 - 控除時間" + "\n";
                    App.時間計算結果1[(int)App.結果表示FLAG.Num2] =
                    "超勤時間 = " + "完了報告時間 - " + $"{区切時刻2.ToShortTimeString()}" + " - 超勤控除時間 + 移動時間" + "\n";
                    App.時間計算結果1[(int)App.結果表示FLAG.Num3] =
                    "総合時間 = 完了報告時間 - 出動報告時間 - 控除時間 - 超勤控除時間 + 移動時間" + "\n";
                    App.時間計算結果1[(int)App.結果表示FLAG.Num4] =
                    "調整時間 = 総合時間 - 出動時間 - 超勤時間" + "\n";
                    App.時間計算結果1[(int)App.結果表示FLAG.Num5] =
                    "---------------------------------------\n";
                    App.時間計算結果1[(int)App.結果表示FLAG.Num6] =
                    "出動時間 = " + $"{出動時間_double:F1}" + "H" + "\n";
                    App.時間計算結果1[(int)App.結果表示FLAG.Num7] =
                    "超勤時間 = " + $"{超勤時間_double:F1}" + "H" + "\n";
                    // A nonzero adjustment is folded into the larger rounded share, so the two
                    // stored quantities add up to the rounded total. Because the test is strict, a
                    // tie sends it to the overtime share. With 1.3 and 1.6 the overtime becomes
                    // 1.5 H.
                    if (調整時間_double != 0)
                    {
                        if (出動時間_double > 超勤時間_double)
                        {
                            // A negative adjustment follows a bare space because the F1 format
                            // already carries the minus sign, as in 1.6H -0.1H = 1.5H.
                            if (調整時間_double < 0)
                            {
                                App.時間計算結果1[(int)App.結果表示FLAG.Num6] =
                                "出動時間 = 出動時間 - 調整時間 = " + $"{出動時間_double:F1}" + "H " + $"{調整時間_double:F1}" + "H = "
                                + $"{出動時間_double + 調整時間_double:F1}" + "H" + "\n";
                            }
                            else
                            {
                                App.時間計算結果1[(int)App.結果表示FLAG.Num6] =
                                "出動時間 = 出動時間 + 調整時間 = " + $"{出動時間_double:F1}" + "H + " + $"{調整時間_double:F1}" + "H = "
                                + $"{出動時間_double + 調整時間_double:F1}" + "H" + "\n";
                            }


                            //時間記録
                            昼夜1 = 昼夜計算フラグ;
                            超勤1 = 0;
                            数量1 = 出動時間_double + 調整時間_double;

                            昼夜2 = 昼夜計算フラグ;
                            超勤2 = 1;
                            数量2 = 超勤時間_double;
                        }
                        else
                        {
                            if (調整時間_double < 0)
                            {
                                App.時間計算結果1[(int)App.結果表示FLAG.Num7] =
                                "超勤時間 = 超勤時間 - 調整時間 = " + $"{超勤時間_double:F1}" + "H " + $"{調整時間_double:F1}" + "H = "
                                + $"{超勤時間_double + 調整時間_double:F1}" + "H" + "\n";
                            }
                            else
                            {
                                App.時間計算結果1[(int)App.結果表示FLAG.Num7] =
                                "超勤時間 = 超勤時間 + 調整時間 = " + $"{超勤時間_double:F1}" + "H + " + $"{調整時間_double:F1}" + "H = "
                                + $"{超勤時間_double + 調整時間_double:F1}" + "H" + "\n";
                            }

                            //時間記録
                            昼夜1 = 昼夜計算フラグ;
                            超勤1 = 0;
                            数量1 = 出動時間_double;

                            昼夜2 = 昼夜計算フラグ;
                            超勤2 = 1;
                            数量2 = 超勤時間_double + 調整時間_double;
                        }
                    }
                    else
                    {
                        //時間記録
                        昼夜1 = 昼夜計算フラグ;
                        超勤1 = 0;
                        数量1 = 出動時間_double;

                        昼夜2 = 昼夜計算フラグ;
                        超勤2 = 1;
                        数量2 = 超勤時間_double;

                    }



                    // These rows substitute the actual times. They are written before the
                    // traffic-guide step below reuses the two TimeSpan variables.
                    App.時間計算結果2[(int)App.結果表示FLAG.Num0] = "\n";
                    App.時間計算結果2[(int)App.結果表示FLAG.Num1] =
                    " = " + $"{区切時刻2.ToShortTimeString()}" + " - " + $"{出動報告時間.ToShortTimeString()}" + " - " + $"{控除時間:hh\\:mm}" + " = " + $"{出動時間_timeSpan.Hours}時間" + $"{出動時間_timeSpan.Minutes}分\n";
                    App.時間計算結果2[(int)App.結果表示FLAG.Num2] =
                    " = " + $"{完了報告時間.ToShortTimeString()}" + " - " + $"{区切時刻2.ToShortTimeString()}" + " - " + $"{超勤控除時間:hh\\:mm}" + " + 00:30 = " + $"{超勤時間_timeSpan.Hours}時間" + $"{超勤時間_timeSpan.Minutes}分\n";
                    App.時間計算結果2[(int)App.結果表示FLAG.Num3] =
                    " = " + $"{完了報告時間.ToShortTimeString()}" + " - " + $"{出動報告時間.ToShortTimeString()}" + " - " + $"{控除時間:hh\\:mm}" + " - " + $"{超勤控除時間:hh\\:mm}" + "+ 00:30 = " + $"{総合時間_timeSpan.Hours}時間" + $"{総合時間_timeSpan.Minutes}分\n";
                    App.時間計算結果2[(int)App.結果表示FLAG.Num4] =
                    " = " + $"{総合時間_double:F1}" + "H - " + $"{出動時間_double:F1}" + "H - " + $"{超勤時間_double:F1}" + "H" + "\n";

                    // Rounded values row by row, at the same indexes as the formula rows.
                    App.時間計算結果3[(int)App.結果表示FLAG.Num0] = "\n";
                    App.時間計算結果3[(int)App.結果表示FLAG.Num1] =
                    " = " + $"{出動時間_double:F1}" + "H\n";
                    App.時間計算結果3[(int)App.結果表示FLAG.Num2] =
                    " = " + $"{超勤時間_double:F1}" + "H\n";

                    App.時間計算結果3[(int)App.結果表示FLAG.Num3] =
                    " = " + $"{総合時間_double:F1}" + "H\n";
                    App.時間計算結果3[(int)App.結果表示FLAG.Num4] =
                    " = " + $"{調整時間_double:F1}" + "H\n";

                    //交通誘導出動時間計算　平日昼
                    if (昼夜計算フラグ == 0)
                    {
                        // Day window: day time is dispatch to 17:15, plus any part of the job
                        // after next-day 8:30 and before next-day 17:15.
                        TimeSpan 交通誘導_時間計算_timeSpan = 区切時刻2 - 出動報告時間;
                        if (完了報告時間 < 区切時刻2.AddDays(1) && 完了報告時間 > 区切時刻1.AddDays(1))
                        {
                            補正時間2 = 完了報告時間 - 区切時刻1.AddDays(1);
                        }
                        else
                        {
                            補正時間2 = new TimeSpan(0, 0, 0, 0);
                        }
                        
                        出動時間_timeSpan = 交通誘導_時間計算_timeSpan + 補正時間2;


                        // Night time runs from 17:15 to completion, capped at next-day 8:30.
                        // Example: 16:00 to 18:20 gives 75 minutes of day time and 65 of night
                        // time.
                        if (完了報告時間 <= 区切時刻1.AddDays(1))
                        {
                            超勤時間_timeSpan = 完了報告時間 - 区切時刻2;
                        }
                        else
                        {
                            超勤時間_timeSpan = 区切時刻1.AddDays(1) - 区切時刻2;
                        }
                            

                        // Day time goes to 数量_交通誘導員1 and night time to 数量_交通誘導員2, matching the two
                        // all-in-window branches above.
                        数量_交通誘導員1 = 画面.時間丸め(出動時間_timeSpan.TotalMinutes);
                        数量_交通誘導員2 = 画面.時間丸め(超勤時間_timeSpan.TotalMinutes);

                    }
                    else//交通誘導出動時間計算　平日夜
                    {
                        // Night window: the roles swap, since 区切時刻1 is 17:15 and 区切時刻2 is next-day
                        // 8:30. Night time is dispatch to 8:30, plus any part after the following
                        // 17:15.
                        TimeSpan 交通誘導_時間計算_timeSpan = 区切時刻2 - 出動報告時間;
                        if (完了報告時間 < 区切時刻2.AddDays(1) && 完了報告時間 > 区切時刻1.AddDays(1))
                        {
                            補正時間2 = 完了報告時間 - 区切時刻1.AddDays(1);
                        }
                        else
                        {
                            補正時間2 = new TimeSpan(0, 0, 0, 0);
                        }

                        超勤時間_timeSpan = 交通誘導_時間計算_timeSpan + 補正時間2;
                        // Day time runs from 8:30 to completion, capped at the following 17:15.
                        if (完了報告時間 <= 区切時刻1.AddDays(1))
                        {
                            出動時間_timeSpan = 完了報告時間 - 区切時刻2;
                        }
                        else
                        {
                            出動時間_timeSpan = 区切時刻1.AddDays(1) - 区切時刻2;
                        }

                        // Example: 22:00 to 10:00 next day gives 90 minutes of day time and 630 of
                        // night time.
                        数量_交通誘導員1 = 画面.時間丸め(出動時間_timeSpan.TotalMinutes);
                        数量_交通誘導員2 = 画面.時間丸め(超勤時間_timeSpan.TotalMinutes);

                    }

                }
                else if(出動時間_timeSpan.TotalMinutes < 0)
                {
                    // Only one message is shown, and the method returns with no field written.
                    App.時間計算結果1[(int)App.結果表示FLAG.Num1] = "出動時間がマイナスです。入力を見直してください";
                    return;
                }
                else if(超勤時間_timeSpan.TotalMinutes < 0)
                {
                    App.時間計算結果1[(int)App.結果表示FLAG.Num1] = "超勤時間がマイナスです。入力を見直してください";
                    return;
                }
                else if(総合時間_timeSpan.TotalMinutes < 0)
                {
                    App.時間計算結果1[(int)App.結果表示FLAG.Num1] = "総合時間がマイナスです。入力を見直してください";
                    return;
                }

            }
            else 
            {
                //及ばず出動等　昼間分
                if (inp.出動タイプ_code == 2 && 昼夜計算フラグ == 0 && 完了報告時間 <= 区切時刻1.AddDays(1))
                {
                    // Holiday day job ending after 17:15 and no later than next-day 8:30. It
                    // splits into a day share up to 17:15 and a night share after it, both
                    // ordinary work, with no travel allowance. The night share is held in the 超勤
                    // variables. Example: 15:00 to 20:00 with no deductions gives 135 and 225
                    // minutes.
                    出動時間_timeSpan = 区切時刻2 - 出動報告時間 - 控除時間;
                    出動時間_double = 画面.時間丸め(出動時間_timeSpan.TotalMinutes);

                    超勤時間_timeSpan = 完了報告時間 - 区切時刻2 - 超勤控除時間;
                    超勤時間_double = 画面.時間丸め(超勤時間_timeSpan.TotalMinutes);


                    // With no travel allowance the total again equals the two unrounded shares,
                    // 300 minutes in the example.
                    総合時間_timeSpan = 完了報告時間 - 出動報告時間 - 控除時間 - 超勤控除時間;
                    総合時間_double = 画面.時間丸め(総合時間_timeSpan.TotalMinutes);

                    調整時間_double = 総合時間_double - 出動時間_double - 超勤時間_double;

                    if (出動時間_timeSpan.TotalMinutes >= 0 && 超勤時間_timeSpan.TotalMinutes >= 0 && 総合時間_timeSpan.TotalMinutes >= 0)
                    {

                        ////出動時間計算文字列
                        App.時間計算結果1[(int)App.結果表示FLAG.Num1] =
                        "出動時間(昼) = " + $"{区切時刻2.ToShortTimeString()}" + " - 出動報告時間 - 控除時間(昼)" + "\n";
                        App.時間計算結果1[(int)App.結果表示FLAG.Num2] =
                        "出動時間(夜) = 完了報告時間 - " + $"{区切時刻2.ToShortTimeString()}" + " - 控除時間(夜)" + "\n";
                        App.時間計算結果1[(int)App.結果表示FLAG.Num3] =
                        "総合時間 = 完了報告時間 - 出動報告時間 - 控除時間(昼) - 控除時間(夜)" + "\n";
                        App.時間計算結果1[(int)App.結果表示FLAG.Num4] =
                        "調整時間 = 総合時間 - 出動時間(昼) - 出動時間(夜)" + "\n";

                        App.時間計算結果1[(int)App.結果表示FLAG.Num5] =
                        "---------------------------------------\n";
                        App.時間計算結果1[(int)App.結果表示FLAG.Num6] =
                        "出動時間(昼) = " + $"{出動時間_double:F1}" + "H" + "\n";
                        App.時間計算結果1[(int)App.結果表示FLAG.Num7] =
                        "出動時間(夜) = " + $"{超勤時間_double:F1}" + "H\n";

                        // Quantities are stored before the adjustment test, and a nonzero
                        // adjustment overwrites 数量1 or 数量2 below. Each traffic-guide value adds
                        // its share's deduction back.
                        昼夜1 = 昼夜計算フラグ;
                        超勤1 = 0;
                        数量1 = 出動時間_double;
                        数量_交通誘導員1 = 画面.時間丸め(出動時間_timeSpan.TotalMinutes + 控除時間.TotalMinutes);

                        // The night share is recorded as night (1) but not overtime (0), unlike
                        // the weekday split.
                        昼夜2 = 1;
                        超勤2 = 0;
                        数量2 = 超勤時間_double;
                        数量_交通誘導員2 = 画面.時間丸め(超勤時間_timeSpan.TotalMinutes + 超勤控除時間.TotalMinutes);


                        if (調整時間_double != 0)
                        {
                            // The adjustment goes to the larger rounded share, and a tie goes to
                            // the night share.
                            if (出動時間_double > 超勤時間_double)
                            {
                                if (調整時間_double < 0)
                                {
                                    App.時間計算結果1[(int)App.結果表示FLAG.Num6] =
                                    "出動時間(昼) = 出動時間(昼) - 調整時間 = " + $"{出動時間_double:F1}" + "H " + $"{調整時間_double:F1}" + "H = "
                                    + $"{出動時間_double + 調整時間_double:F1}" + "H" + "\n";
                                }
                                else
                                {
                                    App.時間計算結果1[(int)App.結果表示FLAG.Num6] =
                                    "出動時間(昼) = 出動時間(昼) + 調整時間 = " + $"{出動時間_double:F1}" + "H + " + $"{調整時間_double:F1}" + "H = "
                                    + $"{出動時間_double + 調整時間_double:F1}" + "H" + "\n";
                                }


                                //出動時間記録
                                昼夜1 = 0;
                                超勤1 = 0;
                                数量1 = 出動時間_double + 調整時間_double;

                                昼夜2 = 1;
                                超勤2 = 0;
                                数量2 = 超勤時間_double;
                            }
                            else
                            {
                                if (調整時間_double < 0)
                                {
                                    App.時間計算結果1[(int)App.結果表示FLAG.Num7] =
                                    "出動時間(夜) = 出動時間(夜) - 調整時間 = " + $"{超勤時間_double:F1}" + "H " + $"{調整時間_double:F1}" + "H = "
                                    + $"{超勤時間_double + 調整時間_double:F1}" + "H" + "\n";
                                }
                                else
                                {
                                    App.時間計算結果1[(int)App.結果表示FLAG.Num7] =
                                    "出動時間(夜) = 出動時間(夜) + 調整時間 = " + $"{超勤時間_double:F1}" + "H + " + $"{調整時間_double:F1}" + "H = "
                                    + $"{超勤時間_double + 調整時間_double:F1}" + "H" + "\n";
                                }

                                //出動時間記録
                                昼夜1 = 0;
                                超勤1 = 0;
                                数量1 = 出動時間_double;

                                昼夜2 = 1;
                                超勤2 = 0;
                                数量2 = 超勤時間_double + 調整時間_double;
                            }

                        }


                        // Substituted-value rows. The night row has no 00:30 because this branch
                        // adds no travel allowance.
                        App.時間計算結果2[(int)App.結果表示FLAG.Num0] = "\n";
                        App.時間計算結果2[(int)App.結果表示FLAG.Num1] =
                        " = " + $"{区切時刻2.ToShortTimeString()}" + " - " + $"{出動報告時間.ToShortTimeString()}" + " - " + $"{控除時間:hh\\:mm}" + " = " + $"{出動時間_timeSpan.Hours}時間" + $"{出動時間_timeSpan.Minutes}分\n";
                        App.時間計算結果2[(int)App.結果表示FLAG.Num2] =
                        " = " + $"{完了報告時間.ToShortTimeString()}" + " - " + $"{区切時刻2.ToShortTimeString()}" + " - " + $"{超勤控除時間:hh\\:mm}" + " = " + $"{超勤時間_timeSpan.Hours}時間" + $"{超勤時間_timeSpan.Minutes}分\n";
                        App.時間計算結果2[(int)App.結果表示FLAG.Num3] =
                        " = " + $"{完了報告時間.ToShortTimeString()}" + " - " + $"{出動報告時間.ToShortTimeString()}" + " - " + $"{控除時間:hh\\:mm}" + " - " + $"{超勤控除時間:hh\\:mm}" + " = " + $"{総合時間_timeSpan.Hours}時間" + $"{総合時間_timeSpan.Minutes}分\n";
                        App.時間計算結果2[(int)App.結果表示FLAG.Num4] =
                        " = " + $"{総合時間_double:F1}" + "H - " + $"{出動時間_double:F1}" + "H - " + $"{超勤時間_double:F1}" + "H" + "\n";

                        App.時間計算結果3[(int)App.結果表示FLAG.Num0] = "\n";
                        App.時間計算結果3[(int)App.結果表示FLAG.Num1] =
                        " = " + $"{出動時間_double:F1}" + "H\n";
                        App.時間計算結果3[(int)App.結果表示FLAG.Num2] =
                        " = " + $"{超勤時間_double:F1}" + "H\n";

                        App.時間計算結果3[(int)App.結果表示FLAG.Num3] =
                        " = " + $"{総合時間_double:F1}" + "H\n";
                        App.時間計算結果3[(int)App.結果表示FLAG.Num4] =
                        " = " + $"{調整時間_double:F1}" + "H\n";
                    }

                }
                //及ばず出動等　夜入り込み分
                else if (inp.出動タイプ_code ==2 && 昼夜計算フラグ == 0 && 完了報告時間 >= 区切時刻1.AddDays(1))
                {
                    // Holiday day job ending after 8:30 the next morning; a completion exactly at
                    // 8:30 took the branch above. The job splits into three shares: day up to
                    // 17:15, the whole night window, and overtime after 8:30. This first step
                    // moves the 17:15 boundary a day later if the dispatch is after it. Example:
                    // 10:00 to 9:00 next day.
                    if (区切時刻2 < 出動報告時間)
                    {
                        区切時刻2 = 区切時刻2.AddDays(1);
                    }

                    // Day share, 435 minutes in the example.
                    出動時間_timeSpan = 区切時刻2 - 出動報告時間 - 控除時間;
                    出動時間_double = 画面.時間丸め(出動時間_timeSpan.TotalMinutes);

                    // The full 915-minute night window less the overtime deduction, whatever the
                    // completion time.
                    超勤時間_timeSpan = 区切時刻1.AddDays(1) - 区切時刻2 - 超勤控除時間;
                    超勤時間_double = 画面.時間丸め(超勤時間_timeSpan.TotalMinutes);

                    // The overtime after next-day 8:30 is held in 移動控除時間 and gets the 30-minute
                    // allowance, giving 30 + 30 = 60 minutes in the example.
                    移動控除時間_timeSpan = 完了報告時間 - 区切時刻1.AddDays(1) + 移動時間;
                    移動控除時間_double = 画面.時間丸め(移動控除時間_timeSpan.TotalMinutes);

                    // 1410 minutes in the example, equal to 435 + 915 + 60.
                    総合時間_timeSpan = 完了報告時間 - 出動報告時間 - 控除時間 - 超勤控除時間 + 移動時間;
                    総合時間_double = 画面.時間丸め(総合時間_timeSpan.TotalMinutes);

                    // All three rounded shares are subtracted from the rounded total.
                    調整時間_double = 総合時間_double - 移動控除時間_double - 出動時間_double - 超勤時間_double;

                    if (出動時間_timeSpan.TotalMinutes >= 0 && 移動控除時間_timeSpan.TotalMinutes >= 0 && 総合時間_timeSpan.TotalMinutes >= 0)
                    {

                        // Text rows run from Num1 to Num9 here, one more than in the other
                        // branches, because of the third share.
                        App.時間計算結果1[(int)App.結果表示FLAG.Num1] =
                        "出動時間(昼) = 区切時間(17:15) - 出動報告時間 - 控除時間" + "\n";
                        App.時間計算結果1[(int)App.結果表示FLAG.Num2] =
                        "出動時間(夜) = 夜間全時間- 夜間控除時間" + "\n";
                        App.時間計算結果1[(int)App.結果表示FLAG.Num3] =
                        "超勤時間 = 完了報告時間 - " + "区切時間(8:30) " + " + 移動時間" + "\n";
                        App.時間計算結果1[(int)App.結果表示FLAG.Num4] =
                        "総合時間 = 完了報告時間 - 出動報告時間 - 昼間控除時間 - 夜間控除時間 + 移動時間" + "\n";
                        App.時間計算結果1[(int)App.結果表示FLAG.Num5] =
                        "調整時間 = 総合時間 - 暫定出動時間(昼) - 暫定出動時間(夜) - 超勤時間" + "\n";
                        App.時間計算結果1[(int)App.結果表示FLAG.Num6] =
                        "---------------------------------------\n";
                        App.時間計算結果1[(int)App.結果表示FLAG.Num7] =
                        "出動時間(昼) = " + $"{出動時間_double:F1}" + "H" + "\n";
                        App.時間計算結果1[(int)App.結果表示FLAG.Num8] =
                        "出動時間(夜) = " + $"{超勤時間_double:F1}" + "H\n";

                        App.時間計算結果1[(int)App.結果表示FLAG.Num9] =
                        "超勤時間 = " + $"{移動控除時間_double:F1}" + "H\n";

                        // Here the adjustment always goes to the night share at Num8, whatever the
                        // share sizes.
                        if (調整時間_double != 0)
                        {
                            if (調整時間_double < 0)
                            {
                                App.時間計算結果1[(int)App.結果表示FLAG.Num8] =
                                "出動時間(夜) = 出動時間(夜) - 調整時間 = " + $"{超勤時間_double:F1}" + "H " + $"{調整時間_double:F1}" + "H = "
                                + $"{超勤時間_double + 調整時間_double:F1}" + "H" + "\n";
                            }
                            else
                            {
                                App.時間計算結果1[(int)App.結果表示FLAG.Num8] =
                                "出動時間(夜) = 出動時間(夜) + 調整時間 = " + $"{超勤時間_double:F1}" + "H + " + $"{調整時間_double:F1}" + "H = "
                                + $"{超勤時間_double + 調整時間_double:F1}" + "H" + "\n";
                            }

                            //時間記録
                            昼夜1 = 昼夜計算フラグ;
                            超勤1 = 0;
                            数量1 = 出動時間_double;

                            昼夜2 = 1;
                            超勤2 = 0;
                            数量2 = 超勤時間_double + 調整時間_double;

                            昼夜3 = 1;
                            超勤3 = 1;
                            数量3 = 移動控除時間_double;
                        }
                        else
                        {
                            //時間記録
                            昼夜1 = 昼夜計算フラグ;
                            超勤1 = 0;
                            数量1 = 出動時間_double;

                            昼夜2 = 1;
                            超勤2 = 0;
                            数量2 = 超勤時間_double;

                            昼夜3 = 1;
                            超勤3 = 1;
                            数量3 = 移動控除時間_double;
                        }



                        //交通誘導出動時間計算
                        TimeSpan 交通誘導_時間計算_timeSpan = 区切時刻2 - 出動報告時間;
                        if (完了報告時間 < 区切時刻2.AddDays(1) && 完了報告時間 > 区切時刻1.AddDays(1))
                        {
                            補正時間2 = 完了報告時間 - 区切時刻1.AddDays(1);
                        }
                        else
                        {
                            補正時間2 = new TimeSpan(0, 0, 0, 0);
                        }
                        
                        昼間時間_timeSpan = 交通誘導_時間計算_timeSpan + 補正時間2;


                        if (完了報告時間 <= 区切時刻1.AddDays(1))
                        {
                            夜間時間_timeSpan = 完了報告時間 - 区切時刻2;
                        }
                        else
                        {
                            夜間時間_timeSpan = 区切時刻1.AddDays(1) - 区切時刻2;
                        }



                        数量_交通誘導員1 = 画面.時間丸め(昼間時間_timeSpan.TotalMinutes);
                        数量_交通誘導員2 = 画面.時間丸め(夜間時間_timeSpan.TotalMinutes);


                        App.時間計算結果2[(int)App.結果表示FLAG.Num0] = "\n";
                        App.時間計算結果2[(int)App.結果表示FLAG.Num1] =
                        " = " + $"{区切時刻2.ToShortTimeString()}" + " - " + $"{出動報告時間.ToShortTimeString()}" + " - " + $"{控除時間:hh\\:mm}" + " = " + $"{出動時間_timeSpan.Hours}時間" + $"{出動時間_timeSpan.Minutes}分\n";
                        App.時間計算結果2[(int)App.結果表示FLAG.Num2] =
                        " = " + $"{区切時刻1.AddDays(1).ToShortTimeString()}" + " - " + $"{区切時刻2.ToShortTimeString()}" + " - " + $"{超勤控除時間:hh\\:mm}" + " = " + $"{超勤時間_timeSpan.Hours}時間" + $"{超勤時間_timeSpan.Minutes}分\n";
                        // The overtime row shows the 8:30 boundary and the literal 00:30
                        // allowance.
                        App.時間計算結果2[(int)App.結果表示FLAG.Num3] =
                        " = " + $"{完了報告時間.ToShortTimeString()}" + " - " + $"{区切時刻1.ToShortTimeString()}" + " +  + 00:30 = " + $"{移動控除時間_timeSpan.Hours}時間" + $"{移動控除時間_timeSpan.Minutes}分\n";
                        App.時間計算結果2[(int)App.結果表示FLAG.Num4] =
                        " = " + $"{完了報告時間.ToShortTimeString()}" + " - " + $"{出動報告時間.ToShortTimeString()}" + " - " + $"{控除時間:hh\\:mm}" + " - " + $"{超勤控除時間:hh\\:mm}" + "+ 00:30 = " + $"{総合時間_timeSpan.Hours}時間" + $"{総合時間_timeSpan.Minutes}分\n";
                        // The adjustment row lists all three rounded shares.
                        App.時間計算結果2[(int)App.結果表示FLAG.Num5] =
                        " = " + $"{総合時間_double:F1}" + "H - " + $"{出動時間_double:F1}" + "H - " + $"{超勤時間_double:F1}" + "H - " + $"{移動控除時間_double:F1}" + "H" + "\n";


                        App.時間計算結果3[(int)App.結果表示FLAG.Num0] = "\n";
                        App.時間計算結果3[(int)App.結果表示FLAG.Num1] =
                        " = " + $"{出動時間_double:F1}" + "H\n";
                        App.時間計算結果3[(int)App.結果表示FLAG.Num2] =
                        " = " + $"{超勤時間_double:F1}" + "H\n";
                        App.時間計算結果3[(int)App.結果表示FLAG.Num3] =
                        " = " + $"{移動控除時間_double:F1}" + "H\n";

                        App.時間計算結果3[(int)App.結果表示FLAG.Num4] =
                        " = " + $"{総合時間_double:F1}" + "H\n";
                        App.時間計算結果3[(int)App.結果表示FLAG.Num5] =
                        " = " + $"{調整時間_double:F1}" + "H\n";

                    }
                }


                //夜間
                else if (昼夜計算フラグ == 1)
                {
                    // This zero value is replaced below before it is read; the first error check tests
                    // the night share.
                    出動時間_timeSpan = new TimeSpan(0, 0, 0, 0);

                    // Holiday night job ending after next-day 8:30. It has a night share up to
                    // 8:30, held in 移動控除時間, and an overtime share after it with the 30-minute
                    // allowance. Weekday nights never reach here. Example: 20:00 to 10:00 next day
                    // gives 750 and 120 minutes.
                    移動控除時間_timeSpan = 区切時刻2 - 出動報告時間 - 控除時間;
                    移動控除時間_double = 画面.時間丸め(移動控除時間_timeSpan.TotalMinutes);

                    超勤時間_timeSpan = 完了報告時間 - 区切時刻2 - 超勤控除時間 + 移動時間;
                    超勤時間_double = 画面.時間丸め(超勤時間_timeSpan.TotalMinutes);

                    // 870 minutes in the example, equal to 750 + 120 before rounding.
                    総合時間_timeSpan = 完了報告時間 - 出動報告時間 - 控除時間 - 超勤控除時間 + 移動時間;
                    総合時間_double = 画面.時間丸め(総合時間_timeSpan.TotalMinutes);

                    調整時間_double = 総合時間_double - 移動控除時間_double - 超勤時間_double;

                    // All three must be non-negative for the rows and fields to be written;
                    // otherwise the chain below shows one message.
                    if (移動控除時間_timeSpan.TotalMinutes >= 0 && 超勤時間_timeSpan.TotalMinutes >= 0 && 総合時間_timeSpan.TotalMinutes >= 0)
                    {

                        ////出動時間計算文字列
                        App.時間計算結果1[(int)App.結果表示FLAG.Num1] =
                        "出動時間(夜) = " + $"{区切時刻2.ToShortTimeString()}" + " - 出動報告時間 - 夜間控除時間" + "\n";
                        App.時間計算結果1[(int)App.結果表示FLAG.Num2] =
                        "超勤時間 = 完了報告時間 - " + $"{区切時刻2.ToShortTimeString()}" + "- 超勤控除時間 + " + " 移動時間" + "\n";
                        App.時間計算結果1[(int)App.結果表示FLAG.Num3] =
                        "総合時間 = 完了報告時間 - 出動報告時間 - 夜間控除時間 + 移動時間" + "\n";
                        App.時間計算結果1[(int)App.結果表示FLAG.Num4] =
                        "調整時間 = 総合時間 - 出動時間(夜) + 超勤時間" + "\n";

                        App.時間計算結果1[(int)App.結果表示FLAG.Num5] =
                        "---------------------------------------\n";
                        App.時間計算結果1[(int)App.結果表示FLAG.Num6] =
                        "出動時間(夜) = " + $"{移動控除時間_double:F1}" + "H\n";
                        App.時間計算結果1[(int)App.結果表示FLAG.Num7] =
                        "超勤時間 = " + $"{超勤時間_double:F1}" + "H\n";

                        // The adjustment always lands on the night share here.
                        if (調整時間_double != 0)
                        {
                            if (調整時間_double < 0)
                            {
                                App.時間計算結果1[(int)App.結果表示FLAG.Num6] =
                                "出動時間(夜) = 出動時間(夜) - 調整時間 = " + $"{移動控除時間_double:F1}" + "H " + $"{調整時間_double:F1}" + "H = "
                                + $"{移動控除時間_double + 調整時間_double:F1}" + "H" + "\n";
                            }
                            else
                            {
                                App.時間計算結果1[(int)App.結果表示FLAG.Num6] =
                                "出動時間(夜) = 出動時間(夜) + 調整時間 = " + $"{移動控除時間_double:F1}" + "H + " + $"{調整時間_double:F1}" + "H = "
                                + $"{移動控除時間_double + 調整時間_double:F1}" + "H" + "\n";
                            }

                            //時間記録
                            昼夜1 = 昼夜計算フラグ;
                            超勤1 = 0;
                            数量1 = 移動控除時間_double + 調整時間_double;

                            昼夜2 = 昼夜計算フラグ;
                            超勤2 = 1;
                            数量2 = 超勤時間_double;

                        }
                        else
                        {
                            //時間記録
                            昼夜1 = 昼夜計算フラグ;
                            超勤1 = 0;
                            数量1 = 移動控除時間_double;

                            昼夜2 = 昼夜計算フラグ;
                            超勤2 = 1;
                            数量2 = 超勤時間_double;
                        }


                        // Substituted-value rows for the night and overtime shares and the total.
                        App.時間計算結果2[(int)App.結果表示FLAG.Num0] = "\n";
                        App.時間計算結果2[(int)App.結果表示FLAG.Num1] =
                        " = " + $"{区切時刻2.ToShortTimeString()}" + " - " + $"{出動報告時間.ToShortTimeString()}" + " - " + $"{控除時間:hh\\:mm}" + " = " + $"{移動控除時間_timeSpan.Hours}時間" + $"{移動控除時間_timeSpan.Minutes}分\n";
                        App.時間計算結果2[(int)App.結果表示FLAG.Num2] =
                        " = " + $"{完了報告時間.ToShortTimeString()}" + " - " + $"{区切時刻2.ToShortTimeString()}" + " - " + $"{超勤控除時間:hh\\:mm}" + " + 00:30 = " + $"{超勤時間_timeSpan.Hours}時間" + $"{超勤時間_timeSpan.Minutes}分\n";
                        App.時間計算結果2[(int)App.結果表示FLAG.Num3] =
                        " = " + $"{完了報告時間.ToShortTimeString()}" + " - " + $"{出動報告時間.ToShortTimeString()}" + " - " + $"{控除時間:hh\\:mm}" + " - " + $"{超勤控除時間:hh\\:mm}" + "+ 00:30 = " + $"{総合時間_timeSpan.Hours}時間" + $"{総合時間_timeSpan.Minutes}分\n";
                        App.時間計算結果2[(int)App.結果表示FLAG.Num4] =
                        " = " + $"{総合時間_double:F1}" + "H - " + $"{移動控除時間_double:F1}" + "H - " + $"{超勤時間_double:F1}" + "H" + "\n";

                        App.時間計算結果3[(int)App.結果表示FLAG.Num0] = "\n";
                        App.時間計算結果3[(int)App.結果表示FLAG.Num1] =
                        " = " + $"{移動控除時間_double:F1}" + "H\n";

                        App.時間計算結果3[(int)App.結果表示FLAG.Num2] =
                        " = " + $"{超勤時間_double:F1}" + "H\n";

                        App.時間計算結果3[(int)App.結果表示FLAG.Num3] =
                        " = " + $"{総合時間_double:F1}" + "H\n";
                        App.時間計算結果3[(int)App.結果表示FLAG.Num4] =
                        " = " + $"{調整時間_double:F1}" + "H\n";


                        //交通誘導出動時間計算
                        TimeSpan 交通誘導_時間計算_timeSpan = 区切時刻2 - 出動報告時間;
                        if (完了報告時間 < 区切時刻2.AddDays(1) && 完了報告時間 > 区切時刻1.AddDays(1))
                        {
                            補正時間3 = 完了報告時間 - 区切時刻1.AddDays(1);
                        }
                        else
                        {
                            補正時間3 = new TimeSpan(0, 0, 0, 0);
                        }

                        超勤時間_timeSpan = 交通誘導_時間計算_timeSpan + 補正時間3;
                        if (完了報告時間 <= 区切時刻1.AddDays(1))
                        {
                            出動時間_timeSpan = 完了報告時間 - 区切時刻2;
                        }
                        else
                        {
                            出動時間_timeSpan = 区切時刻1.AddDays(1) - 区切時刻2;
                        }


                        // As in the branches above, day time goes to 数量_交通誘導員1 and night time to
                        // 数量_交通誘導員2.
                        数量_交通誘導員1 = 画面.時間丸め(出動時間_timeSpan.TotalMinutes);
                        数量_交通誘導員2 = 画面.時間丸め(超勤時間_timeSpan.TotalMinutes);
                    }
                    else if (移動控除時間_timeSpan.TotalMinutes < 0)
                    {
                        // Reports the first negative value in the order night share, overtime,
                        // total.
                        App.時間計算結果1[(int)App.結果表示FLAG.Num1] = "出動時間(昼)がマイナスです。入力を見直してください";
                        return;
                    }
                    else if(超勤時間_timeSpan.TotalMinutes < 0)
                    {
                        App.時間計算結果1[(int)App.結果表示FLAG.Num1] = "出動時間(夜)がマイナスです。入力を見直してください";
                        return;
                    }
                    else if(総合時間_timeSpan.TotalMinutes < 0)
                    {
                        // No return is needed, because nothing follows this in the method.
                        App.時間計算結果1[(int)App.結果表示FLAG.Num1] = "総合時間がマイナスです。入力を見直してください";
                    }

                }
                
            }
        }

    }
}
