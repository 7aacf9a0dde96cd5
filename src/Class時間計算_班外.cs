/*
 * Splits the time between a dispatch report and a completion report, entered as text fields on
 * App.dt.ks.inp, into a day portion inside 8:30–17:15 and a night portion outside it. The day
 * deduction comes off the day portion and the overtime deduction off the night portion. The one
 * method, 時間計算_班外, parses and range-checks the inputs, then picks one of six cases: first by
 * whether the dispatch falls in the day window, then by where the completion lands against the
 * following boundaries. Each portion's minutes become hours through 時間丸め on a Form入力画面 instance.
 * Results go to the public fields of this class and, as formula text, substituted times and
 * rounded hours, to the shared arrays App.時間計算結果1, 2 and 3. Each portion is rounded on its own, so
 * the gap from the rounded grand total is added to the larger portion, and to night on a tie.
 */
using System;
using System.Windows.Forms;

namespace 故障処理作業
{
    /// <summary>
    /// Results of a call stay in the public fields. Nothing clears them when a call starts, so a
    /// field a path does not assign keeps its value from an earlier call, or zero on a new
    /// instance.
    /// </summary>
    class Class時間計算_班外
    {
        /// <summary>
        /// 昼夜1 and 昼夜2 tag quantity slots 1 and 2: 0 where the slot holds the day portion, 1 where
        /// it holds the night portion. A night-only dispatch puts its hours in slot 1 with 昼夜1 = 1.
        /// </summary>
        public int 昼夜1 = 0;
        public int 超勤1 = 0;
        /// <summary>
        /// Rounded hours after the deduction, including the rounding gap when this slot receives
        /// it.
        /// </summary>
        public double 数量1 = 0;
        /// <summary>
        /// The same portion rounded with its deduction added back, and with no rounding gap
        /// applied.
        /// </summary>
        public double 数量_交通誘導員1 = 0;
        public int 昼夜2 = 0;
        public int 超勤2 = 0;
        public double 数量2 = 0;
        public double 数量_交通誘導員2 = 0;

        /// <summary>
        /// Reads the inputs, validates them and runs one case, writing either results or an error
        /// message into App.時間計算結果1[1]. Every time is built on the dispatch date. The one exception
        /// is a completion earlier than the dispatch, which moves to the next day, so a job spans
        /// less than 24 hours. The display arrays are written at fixed indexes that differ by case.
        /// </summary>
        public void 時間計算_班外()
        {
            // 時間計算ロジック
            C故障処理作業Inp 計算結果 = App.dt.ks.inp;
            // This instance is used here only to call 時間計算結果List初期化 and 時間丸め.
            Form入力画面 画面 = new Form入力画面();
            DateTime 出動報告日時 = DateTime.MinValue;
            DateTime 昼夜境界日時 = DateTime.MinValue;
            DateTime 昼計算終了時刻 = DateTime.MinValue;
            TimeSpan 出動昼計算時間 = TimeSpan.MinValue;
            TimeSpan 夜計算終了時刻 = TimeSpan.MinValue;
            TimeSpan 作業山積計算時間 = TimeSpan.MinValue;
            double 出動昼小数 = 0;
            double 出動夜小数 = 0;
            double 計算小数 = 0;
            double 小数合計 = 0;

            int 出動年 = 0;            //年
            int 出動月 = 0;            //月
            int 出動日 = 0;            //日
            int 出動時 = 0;            //時
            int 出動分 = 0;            //分
            int 到着時 = 0;            //時
            int 到着分 = 0;            //分
            int 休憩時 = 0;            //時
            int 休憩分 = 0;            //分
            int 超勤休憩時 = 0;        //時
            int 超勤休憩分 = 0;        //分

            //入力の文字列,intへ変換
            bool flag時1 = int.TryParse(計算結果.待機班外_出動報告時間_時_手入力, out 出動時);
            // The four clock fields and the three date fields keep their parse flags for the check
            // below. The deduction parses that follow ignore theirs.
            bool flag分1 = int.TryParse(計算結果.待機班外_出動報告時間_分_手入力, out 出動分);
            bool flag時2 = int.TryParse(計算結果.待機班外_完了報告時間_時_手入力, out 到着時);
            bool flag分2 = int.TryParse(計算結果.待機班外_完了報告時間_分_手入力, out 到着分);
            // TryParse leaves 0 on failure, so an empty or non-numeric deduction means no
            // deduction. These values get no range check: a minute entry of 90 becomes 1:30
            // through the TimeSpan constructor below.
            int.TryParse(計算結果.待機班外_控除時間_時間_手入力, out 休憩時);
            int.TryParse(計算結果.待機班外_控除時間_分_手入力, out 休憩分);
            int.TryParse(計算結果.待機班外_超勤控除時間_時間_手入力, out 超勤休憩時);
            int.TryParse(計算結果.待機班外_超勤控除時間_分_手入力, out 超勤休憩分);

            //年月日を数値に
            bool flag年 = int.TryParse(計算結果.待機班外_出動指示_年_手入力, out 出動年);
            bool flag月 = int.TryParse(計算結果.待機班外_出動指示_月_手入力, out 出動月);
            bool flag日 = int.TryParse(計算結果.待機班外_出動指示_日_手入力, out 出動日);

            // Any parse failure or out-of-range clock, month or day ends the call. The month tests
            // come before DaysInMonth in the || chain, so DaysInMonth only receives a month from 1
            // to 12. The day limit uses the real year: a year entry of 6 gives 2024, so day 29 is
            // accepted for month 2.
            if (flag時1 == false || flag分1 == false || flag時2 == false || flag分2 == false || flag年 == false || flag月 == false || flag日 == false
                || 出動時 < 0 || 出動時 > 23 || 到着時 < 0 || 到着時 > 23 || 出動分 < 0 || 出動分 > 59 || 到着分 < 0 || 到着分 > 59
                || 出動月 < 1 || 出動月 > 12 || 出動日 < 1 || 出動日 > DateTime.DaysInMonth(出動年 + 2018, 出動月))
            {
                // This return comes before 時間計算結果List初期化, so the display arrays and the fields
                // keep whatever an earlier call left, and no message is written.
                return;
            }
            // The year field is an offset from 2018: an entry of 3 becomes 2021. From here on 出動年
            // is the calendar year.
            出動年 += 2018;


            // The check above keeps the month, day, hours and minutes in range for these constructors.
            出動報告日時 = new DateTime(出動年, 出動月, 出動日, 出動時, 出動分, 0);
            // Both reports share the dispatch date. A completion earlier than the dispatch is
            // moved a day forward further down.
            DateTime 完了報告日時 = new DateTime(出動年, 出動月, 出動日, 到着時, 到着分, 0);

            // Throughout the method 休憩時間 is subtracted from day spans and 超勤休憩時間 from night spans.
            TimeSpan 休憩時間 = new TimeSpan(休憩時, 休憩分, 0);               //休憩時間
            TimeSpan 超勤休憩時間 = new TimeSpan(超勤休憩時, 超勤休憩分, 0);   //超勤休憩時間
            TimeSpan 最小時間 = new TimeSpan(0, 30, 0);                        //計算時の最小単位の時間

            //エラー
            if (!(flag時1) ||
            !(flag分1) ||
            !(flag時2) ||
            !(flag分2))
            {
                return;
            }

            //計算前にその他画面に渡す計算結果を初期化する
            画面.時間計算結果List初期化();


            //計算結果をSave
            昼夜境界日時 = new DateTime(出動年, 出動月, 出動日, 8, 30, 0);
            // In the day-dispatch branch these two are 8:30 and 17:15 on the dispatch date. The
            // night branch reassigns both variables to other boundaries.
            昼計算終了時刻 = new DateTime(出動年, 出動月, 出動日, 17, 15, 0);

            //もし完了報告が24時間いないの数値なら1日足して、DateTime格納可能に
            if (完了報告日時 < 出動報告日時)
            {
                // Example: dispatch 22:00 and completion 02:00 puts completion at 02:00 the next
                // day, a 4-hour span. Equal times are not moved and give a zero span, not 24
                // hours.
                完了報告日時 = 完了報告日時.AddDays(1);
            }
            //出動報告時間が８時30分から17時15分の間の場合は出動昼　
            if ((出動報告日時 >= 昼夜境界日時) && (出動報告日時 < 昼計算終了時刻))
            {
                // Day dispatch, meaning the dispatch is in [8:30, 17:15). The completion then
                // selects among three cases: by 17:15, before the next 8:30, or at or after it.
                App.時間計算結果1[0] = "待機班外【昼 出動】\n";

                //出動イベント⇒出動昼　⇒　計算終了時刻は17時15分
                if (完了報告日時 <= 昼計算終了時刻)
                {
                    // Example: 9:00 to 12:00 with a 1:00 day deduction gives 2:00, so 120 minutes
                    // go to 時間丸め.
                    出動昼計算時間 = 完了報告日時 - 出動報告日時 - 休憩時間;
                    出動昼小数 = 画面.時間丸め(出動昼計算時間.TotalMinutes);

                    //計算結果を表示
                    if (出動昼計算時間.TotalMinutes >= 0)
                    {
                        App.時間計算結果1[1] = "出動時間(昼) = 完了報告時間 - 出動報告時間 - 控除時間(昼)\n";
                        App.時間計算結果2[0] = "\n";
                        // Hours and Minutes print the span's components, e.g. 2時間0分.
                        // ToShortTimeString prints the time of day without the date.
                        App.時間計算結果2[1] = " = " + 完了報告日時.ToShortTimeString() + " - "
                            + 出動報告日時.ToShortTimeString() + " - "
                            + 休憩時間.ToString("hh\\:mm") + " = "
                            + 出動昼計算時間.Hours.ToString() + "時間" + 出動昼計算時間.Minutes.ToString() + "分\n";
                            App.時間計算結果3[0] = "\n";
                            App.時間計算結果3[1] = " = " + string.Format("{0:F1}", 出動昼小数) + "H\n";
                    }
                    //もし計算がマイナスだったら、エラー
                    else
                    {
                        // A negative span, such as a deduction longer than the job, writes only
                        // this message and returns, so the fields are not assigned.
                        App.時間計算結果1[1] = "出動時間がマイナスです。入力を見直してください";
                        return;
                    }

                    昼夜1 = 0;
                    数量1 = 出動昼小数;
                    // The guide quantity adds the deduction back: in the example above, 120 + 60 =
                    // 180 minutes are rounded.
                    数量_交通誘導員1 = 画面.時間丸め(出動昼計算時間.TotalMinutes + 休憩時間.TotalMinutes);
                }
                //出動昼で、出動と完了が17時15分をまたがる計算
                else if (完了報告日時 < 昼夜境界日時.AddDays(1))
                {
                    //出動昼と　夜
                    出動昼計算時間 = 昼計算終了時刻 - 出動報告日時 - 休憩時間;
                    // Completion falls after 17:15 and before the next 8:30. Example: dispatch
                    // 16:00, completion 19:00, no deductions: day 1:15 (75 minutes), night 1:45
                    // (105 minutes), total 3:00 (180 minutes).
                    出動昼小数 = 画面.時間丸め(出動昼計算時間.TotalMinutes);
                    夜計算終了時刻 = 完了報告日時 - 昼計算終了時刻 - 超勤休憩時間;
                    出動夜小数 = 画面.時間丸め(夜計算終了時刻.TotalMinutes);
                    //昼と夜足した時間
                    作業山積計算時間 = 完了報告日時 - 出動報告日時 - 休憩時間 - 超勤休憩時間;
                    計算小数 = 画面.時間丸め(作業山積計算時間.TotalMinutes);
                    // Each part is rounded on its own, so the rounded parts need not add up to the
                    // rounded total. 小数合計 is that gap and may be positive, negative or zero.
                    小数合計 = 計算小数 - 出動昼小数 - 出動夜小数;

                    //出動昼夜に1時間以上加算があるかどうか
                    if ((出動昼計算時間.TotalMinutes >= 0) && (夜計算終了時刻.TotalMinutes >= 0) && (作業山積計算時間.TotalMinutes >= 0))
                    {
                        // Formula text goes to indexes 1–4, a separator to 5 and the two final
                        // values to 6 and 7. Index 6 or 7 is rewritten below when a gap is
                        // applied.
                        App.時間計算結果1[1] = "出動時間(昼) = 17：15 - 出動報告時間 - 控除時間(昼)\n";
                        App.時間計算結果1[2] = "出動時間(夜) = 完了報告時間 - 17：15 - 控除時間(夜)\n";
                        App.時間計算結果1[3] = "総合時間 = 完了報告時間 - 出動報告時間 - 控除時間(昼) - 控除時間(夜)\n";
                        App.時間計算結果1[4] = "調整時間 = 総合時間 - 出動時間(昼) - 出動時間(夜)\n";
                        App.時間計算結果1[5] = "---------------------------------------\n";
                        App.時間計算結果1[6] = "出動時間(昼) = " + string.Format("{0:F1}", 出動昼小数) + "H\n";
                        App.時間計算結果1[7] = "出動時間(夜) = " + string.Format("{0:F1}", 出動夜小数) + "H\n";

                        // A nonzero gap goes to the larger rounded part. The test is a strict >,
                        // so equal parts send it to the night part. The gap's sign only changes
                        // the wording of the message.
                        if (小数合計 != 0)
                        {
                            //昼＞夜の場合
                            if (出動昼小数 > 出動夜小数)
                            {
                                //昼が０
                                if (小数合計 < 0)
                                {
                                    App.時間計算結果1[6] = "出動時間(昼) = 出動時間(昼) - 調整時間 = " + string.Format("{0:F1}", 出動昼小数) + "H " + string.Format("{0:F1}", 小数合計) + "H = " + string.Format("{0:F1}", 出動昼小数 + 小数合計) + "H\n";
                                }
                                //昼が０超
                                else
                                {
                                    App.時間計算結果1[6] = "出動時間(昼) = 出動時間(昼) + 調整時間 = " + string.Format("{0:F1}", 出動昼小数) + "H + " + string.Format("{0:F1}", 小数合計) + "H = " + string.Format("{0:F1}", 出動昼小数 + 小数合計) + "H\n";
                                }

                                // Slot 1 is the day part with the gap added, and slot 2 is the
                                // night part as rounded.
                                昼夜1 = 0;
                                数量1 = 出動昼小数 + 小数合計;
                                数量_交通誘導員1 = 画面.時間丸め((昼計算終了時刻 - 出動報告日時).TotalMinutes);
                                昼夜2 = 1;
                                数量2 = 出動夜小数;
                                数量_交通誘導員2 = 画面.時間丸め((完了報告日時 - 昼計算終了時刻).TotalMinutes);
                            }
                            //夜＞昼の場合
                            else
                            {
                                //夜が０
                                if (小数合計 < 0)
                                {
                                    App.時間計算結果1[7] = "出動時間(夜) = 出動時間(夜) - 調整時間 = " + string.Format("{0:F1}", 出動夜小数) + "H " + string.Format("{0:F1}", 小数合計) + "H = " + string.Format("{0:F1}", 出動夜小数 + 小数合計) + "H\n";
                                }
                                //夜が０超
                                else
                                {
                                    App.時間計算結果1[7] = "出動時間(夜) = 出動時間(夜) + 調整時間 = " + string.Format("{0:F1}", 出動夜小数) + "H + " + string.Format("{0:F1}", 小数合計) + "H = " + string.Format("{0:F1}", 出動夜小数 + 小数合計) + "H\n";
                                }

                                昼夜1 = 0;
                                数量1 = 出動昼小数;
                                数量_交通誘導員1 = 画面.時間丸め((昼計算終了時刻 - 出動報告日時).TotalMinutes);
                                昼夜2 = 1;
                                数量2 = 出動夜小数 + 小数合計;
                                数量_交通誘導員2 = 画面.時間丸め((完了報告日時 - 昼計算終了時刻).TotalMinutes);
                            }
                        }
                        //合計時間が0の場合の計算
                        else
                        {
                            // No gap: both rounded parts are stored as they are.
                            昼夜1 = 0;
                            数量1 = 出動昼小数;
                            昼夜2 = 1;
                            数量2 = 出動夜小数;
                        }

                        // These two assignments run after every outcome of the gap logic, so they
                        // set the final guide quantities: each part with its own deduction added
                        // back, rounded, and without the gap.
                        数量_交通誘導員1 = 画面.時間丸め(出動昼計算時間.TotalMinutes + 休憩時間.TotalMinutes);
                        数量_交通誘導員2 = 画面.時間丸め(夜計算終了時刻.TotalMinutes + 超勤休憩時間.TotalMinutes);


                        //計算結果を表示
                        App.時間計算結果2[0] = "\n";
                        // App.時間計算結果2 repeats formulas 1–4 with the actual times substituted.
                        // App.時間計算結果3 gives the rounded hours at the same indexes 1–4.
                        App.時間計算結果2[1] = " = " + 昼計算終了時刻.ToShortTimeString() + " - "
                            + 出動報告日時.ToShortTimeString() + " - "
                            + 休憩時間.ToString("hh\\:mm") + " = "
                            + 出動昼計算時間.Hours.ToString() + "時間" + 出動昼計算時間.Minutes.ToString() + "分\n";

                        App.時間計算結果2[2] = " = " + 完了報告日時.ToShortTimeString() + " - "
                            + 昼計算終了時刻.ToShortTimeString() + " - "
                            + 超勤休憩時間.ToString("hh\\:mm") + " = "
                            + 夜計算終了時刻.Hours.ToString() + "時間" + 夜計算終了時刻.Minutes.ToString() + "分\n";

                        App.時間計算結果2[3] = " = " + 完了報告日時.ToShortTimeString() + " - "
                            + 出動報告日時.ToShortTimeString() + " - "
                            + 休憩時間.ToString("hh\\:mm") + " - "
                            + 超勤休憩時間.ToString("hh\\:mm") + " = "
                            + 作業山積計算時間.Hours.ToString() + "時間" + 作業山積計算時間.Minutes.ToString() + "分\n";

                        App.時間計算結果2[4] = " = " + string.Format("{0:F1}", 計算小数) + "H - "
                            + string.Format("{0:F1}", 出動昼小数) + "H - "
                            + string.Format("{0:F1}", 出動夜小数) + "H\n";

                        App.時間計算結果3[0] = "\n";
                        App.時間計算結果3[1] = " = " + string.Format("{0:F1}", 出動昼小数) + "H\n";
                        App.時間計算結果3[2] = " = " + string.Format("{0:F1}", 出動夜小数) + "H\n";
                        App.時間計算結果3[3] = " = " + string.Format("{0:F1}", 計算小数) + "H\n";
                        App.時間計算結果3[4] = " = " + string.Format("{0:F1}", 小数合計) + "H\n";
                    }

                    //出動昼夜の計算結果ひとつ以上にマイナスが含まれるとき、エラー
                    else
                    {
                        // Only the first negative part in this order is reported. On this path the
                        // fields are not assigned and nothing else runs before the method ends.
                        if (出動昼計算時間.TotalMinutes < 0)
                        {
                            App.時間計算結果1[1] = "出動時間がマイナスです。入力を見直してください";
                        }
                        else if (夜計算終了時刻.TotalMinutes < 0)
                        {
                            App.時間計算結果1[1] = "超勤時間がマイナスです。入力を見直してください";
                        }
                        else if (作業山積計算時間.TotalMinutes < 0)
                        {
                            //この状態になることはあり得ない
                            App.時間計算結果1[1] = "総合時間がマイナスです。入力を見直してください";
                        }
                    }

                }
                //計算終了時刻が24時を超えるとき
                else
                {
                    //出動昼と　夜
                    TimeSpan 出動昼計算時間部分1 = 昼計算終了時刻 - 出動報告日時;
                    // Completion is at or after the next 8:30, so the job covers the whole night
                    // and reaches into a second day window. Example: dispatch 10:00, completion
                    // 9:00 next day: part 1 is 7:15 and part 2 is 0:30, so the day part is 7:45
                    // minus the day deduction.
                    TimeSpan 出動昼計算時間部分2 = 完了報告日時 - 昼夜境界日時.AddDays(1);
                    出動昼計算時間 = 出動昼計算時間部分1 + 出動昼計算時間部分2 - 休憩時間;
                    出動昼小数 = 画面.時間丸め(出動昼計算時間.TotalMinutes);
                    // The night part is the full window from 17:15 to the next 8:30, which is
                    // 15:15 before the overtime deduction.
                    夜計算終了時刻 = 昼夜境界日時.AddDays(1) - 昼計算終了時刻 - 超勤休憩時間;
                    出動夜小数 = 画面.時間丸め(夜計算終了時刻.TotalMinutes);
                    作業山積計算時間 = 完了報告日時 - 出動報告日時 - 休憩時間 - 超勤休憩時間;
                    計算小数 = 画面.時間丸め(作業山積計算時間.TotalMinutes);
                    小数合計 = 計算小数 - 出動昼小数 - 出動夜小数;

                    if ((出動昼計算時間.TotalMinutes >= 0) && (夜計算終了時刻.TotalMinutes >= 0) && (作業山積計算時間.TotalMinutes >= 0))
                    {
                        //昼と夜OK
                        App.時間計算結果1[1] = "出動時間(昼) = 17：15 - 出動報告時間\n";
                        App.時間計算結果1[2] = "出動時間(翌8:30→完了) = 完了報告時間 - 翌8:30\n";
                        App.時間計算結果1[3] = "出動時間(昼) = 出動時間(昼) + 出動時間(翌8:30→完了) - 控除時間(昼)\n";
                        App.時間計算結果1[4] = "出動時間(夜) = 翌8:30 - 17：15 - 控除時間(夜)\n";
                        App.時間計算結果1[5] = "総合時間 = 完了報告時間 - 出動報告時間 - 控除時間(昼) - 控除時間(夜)\n";
                        App.時間計算結果1[6] = "調整時間 = 総合時間 - 出動時間(昼) - 出動時間(夜)\n";
                        App.時間計算結果1[7] = "---------------------------------------\n";
                        App.時間計算結果1[8] = "出動時間(昼) = " + string.Format("{0:F1}", 出動昼小数) + "H\n";
                        App.時間計算結果1[9] = "出動時間(夜) = " + string.Format("{0:F1}", 出動夜小数) + "H\n";

                        // Same gap rule as the previous case: the larger part gets the gap, night
                        // on a tie, and the rewritten message goes to index 8 or 9.
                        if (小数合計 != 0)
                        {
                            //昼＞夜の場合
                            if (出動昼小数 > 出動夜小数)
                            {
                                //昼が０
                                if (小数合計 < 0)
                                {
                                    App.時間計算結果1[8] = "出動時間(昼) = 出動時間(昼) - 調整時間 = " + string.Format("{0:F1}", 出動昼小数) + "H " + string.Format("{0:F1}", 小数合計) + "H = " + string.Format("{0:F1}", 出動昼小数 + 小数合計) + "H\n";
                                }
                                //昼が０超
                                else
                                {
                                    App.時間計算結果1[8] = "出動時間(昼) = 出動時間(昼) + 調整時間 = " + string.Format("{0:F1}", 出動昼小数) + "H + " + string.Format("{0:F1}", 小数合計) + "H = " + string.Format("{0:F1}", 出動昼小数 + 小数合計) + "H\n";
                                }

                                昼夜1 = 0;
                                数量1 = 出動昼小数 + 小数合計;
                                昼夜2 = 1;
                                数量2 = 出動夜小数;
                            }
                            //夜＞昼の場合
                            else
                            {
                                //夜が０
                                if (小数合計 < 0)
                                {
                                    App.時間計算結果1[9] = "出動時間(夜) = 出動時間(夜) - 調整時間 = " + string.Format("{0:F1}", 出動夜小数) + "H " + string.Format("{0:F1}", 小数合計) + "H = " + string.Format("{0:F1}", 出動夜小数 + 小数合計) + "H\n";
                                }
                                //夜が０超
                                else
                                {
                                    App.時間計算結果1[9] = "出動時間(夜) = 出動時間(夜) + 調整時間 = " + string.Format("{0:F1}", 出動夜小数) + "H + " + string.Format("{0:F1}", 小数合計) + "H = " + string.Format("{0:F1}", 出動夜小数 + 小数合計) + "H\n";
                                }

                                昼夜1 = 0;
                                数量1 = 出動昼小数;
                                昼夜2 = 1;
                                数量2 = 出動夜小数 + 小数合計;
                            }
                        }
                        //合計時間が0の場合の計算
                        else
                        {
                            昼夜1 = 0;
                            数量1 = 出動昼小数;
                            昼夜2 = 1;
                            数量2 = 出動夜小数;
                        }

                        // Guide quantities add the deductions back. In the example above the day
                        // guide span is 7:45 whatever the day deduction, that is 465 minutes, and
                        // the night guide span is 15:15.
                        数量_交通誘導員1 = 画面.時間丸め(出動昼計算時間.TotalMinutes + 休憩時間.TotalMinutes);
                        数量_交通誘導員2 = 画面.時間丸め(夜計算終了時刻.TotalMinutes + 超勤休憩時間.TotalMinutes);


                        //計算結果を表示
                        App.時間計算結果2[0] = "\n";
                        // The first two lines show the raw parts before any deduction. The third
                        // combines them and subtracts the day deduction.
                        App.時間計算結果2[1] = " = " + 昼計算終了時刻.ToShortTimeString() + " - "
                            + 出動報告日時.ToShortTimeString() + " = "
                            + 出動昼計算時間部分1.Hours.ToString() + "時間" + 出動昼計算時間部分1.Minutes.ToString() + "分\n";

                        App.時間計算結果2[2] = " = " + 完了報告日時.ToShortTimeString() + " - "
                            + 昼夜境界日時.AddDays(1).ToShortTimeString() + " = "
                            + 出動昼計算時間部分2.Hours.ToString() + "時間" + 出動昼計算時間部分2.Minutes.ToString() + "分\n";

                        App.時間計算結果2[3] = " = " + 出動昼計算時間部分1.Hours.ToString() + "時間" + 出動昼計算時間部分1.Minutes.ToString() + "分 + "
                            + 出動昼計算時間部分2.Hours.ToString() + "時間" + 出動昼計算時間部分2.Minutes.ToString() + "分 - "
                            + 休憩時間.Hours.ToString() + "時間" + 休憩時間.Minutes.ToString() + "分 = "
                            + 出動昼計算時間.Hours.ToString() + "時間" + 出動昼計算時間.Minutes.ToString() + "分\n";

                        App.時間計算結果2[4] = " = " + 昼夜境界日時.AddDays(1).ToShortTimeString() + " - "
                            + 昼計算終了時刻.ToShortTimeString() + " - "
                            + 超勤休憩時間.ToString("hh\\:mm") + " = "
                            + 夜計算終了時刻.Hours.ToString() + "時間" + 夜計算終了時刻.Minutes.ToString() + "分\n";

                        App.時間計算結果2[5] = " = " + 完了報告日時.ToShortTimeString() + " - "
                            + 出動報告日時.ToShortTimeString() + " - "
                            + 休憩時間.ToString("hh\\:mm") + " - "
                            + 超勤休憩時間.ToString("hh\\:mm") + " = "
                            + 作業山積計算時間.Hours.ToString() + "時間" + 作業山積計算時間.Minutes.ToString() + "分\n";

                        App.時間計算結果2[6] = " = " + string.Format("{0:F1}", 計算小数) + "H - "
                            + string.Format("{0:F1}", 出動昼小数) + "H - "
                            + string.Format("{0:F1}", 出動夜小数) + "H\n";

                        App.時間計算結果3[0] = "\n";
                        App.時間計算結果3[1] = "\n";
                        App.時間計算結果3[2] = "\n";
                        App.時間計算結果3[3] = " = " + string.Format("{0:F1}", 出動昼小数) + "H\n";
                        App.時間計算結果3[4] = " = " + string.Format("{0:F1}", 出動夜小数) + "H\n";
                        App.時間計算結果3[5] = " = " + string.Format("{0:F1}", 計算小数) + "H\n";
                        App.時間計算結果3[6] = " = " + string.Format("{0:F1}", 小数合計) + "H\n";
                    }

                    //出動昼夜の計算結果ひとつ以上にマイナスが含まれるとき、エラー
                    else
                    {
                        // As above, only the first negative part in this order is reported and the
                        // fields stay unassigned.
                        if (出動昼計算時間.TotalMinutes < 0)
                        {
                            App.時間計算結果1[1] = "出動時間がマイナスです。入力を見直してください";
                        }
                        else if (夜計算終了時刻.TotalMinutes < 0)
                        {
                            App.時間計算結果1[1] = "超勤時間がマイナスです。入力を見直してください";
                        }
                        else if (作業山積計算時間.TotalMinutes < 0)
                        {
                            //この状態になることはあり得ない
                            App.時間計算結果1[1] = "総合時間がマイナスです。入力を見直してください";
                        }
                    }

                }

            }

            //夜間出動の場合
            else
            {
                // Night dispatch, meaning the dispatch is before 8:30 or at or after 17:15. Here
                // 昼夜境界日時 is 17:15 on the dispatch date and 昼計算終了時刻 is the night's end at 8:30.
                App.時間計算結果1[0] = "待機班外【夜 出動】\n";
                //今日の17時15分のデータ
                昼夜境界日時 = new DateTime(出動年, 出動月, 出動日, 17, 15, 0);
                昼計算終了時刻 = new DateTime(出動年, 出動月, 出動日, 8, 30, 0);
                // For an evening dispatch this moves the night's end to the next day, so 昼計算終了時刻
                // is the first 8:30 after the dispatch: 20:00 gives 8:30 next day, and 3:00 gives
                // 8:30 the same day.
                if (昼計算終了時刻 <= 出動報告日時)
                {
                    昼計算終了時刻 = 昼計算終了時刻.AddDays(1);
                }

                // Night only: the completion comes no later than that 8:30. The first clause
                // covers evening dispatches and the second covers early-morning ones with a
                // positive span, such as 3:00 to 7:00. Example: 22:00 to 2:00 next day with a 0:30
                // overtime deduction gives 3:30, so 210 minutes go to 時間丸め.
                if ((出動報告日時 >= 昼夜境界日時 && 完了報告日時 <= 昼計算終了時刻) || (出動報告日時 < 昼計算終了時刻 && 完了報告日時 <= 昼計算終了時刻 && 出動報告日時 < 完了報告日時))
                {
                    夜計算終了時刻 = 完了報告日時 - 出動報告日時 - 超勤休憩時間;
                    出動夜小数 = 画面.時間丸め(夜計算終了時刻.TotalMinutes);
                    if (夜計算終了時刻.TotalMinutes >= 0)
                    {
                        App.時間計算結果1[1] = "出動時間(夜) = 完了報告時間 - 出動報告時間 - 控除時間(夜)\n";
                        App.時間計算結果2[0] = "\n";
                        App.時間計算結果2[1] = " = " + 完了報告日時.ToShortTimeString() + " - "
                            + 出動報告日時.ToShortTimeString() + " - "
                            + 超勤休憩時間.ToString("hh\\:mm") + " = "
                            + 夜計算終了時刻.Hours.ToString() + "時間" + 夜計算終了時刻.Minutes.ToString() + "分\n";
                        App.時間計算結果3[0] = "\n";
                        App.時間計算結果3[1] = " = " + string.Format("{0:F1}", 出動夜小数) + "H\n";

                        // The hours go to slot 1 tagged 1 for night. The guide quantity, the night
                        // span with its deduction added back, is written to 数量_交通誘導員2.
                        昼夜1 = 1;
                        数量1 = 出動夜小数;
                        数量_交通誘導員2 = 画面.時間丸め(夜計算終了時刻.TotalMinutes + 超勤休憩時間.TotalMinutes);
                    }
                    //計算時間がマイナスだったら
                    else
                    {
                        // No return follows because this message is the last step the call takes
                        // on this path.
                        App.時間計算結果1[1] = "出動時間がマイナスです。入力を見直してください";
                    }
                }
                //出動夜の出動をまたぐ計算
                else if ((出動報告日時 >= 昼夜境界日時 && 完了報告日時 <= 昼夜境界日時.AddDays(1)) || (出動報告日時 < 昼計算終了時刻 && 完了報告日時 < 昼夜境界日時))
                {
                    //出動夜と昼
                    夜計算終了時刻 = 昼計算終了時刻 - 出動報告日時 - 超勤休憩時間;
                    // Night then day: the completion is after the night's end and either no later
                    // than the next 17:15 (evening dispatch) or before today's 17:15 (early
                    // dispatch). Example: dispatch 6:00, completion 10:00, no deductions: night
                    // 2:30, day 1:30, total 4:00.
                    出動夜小数 = 画面.時間丸め(夜計算終了時刻.TotalMinutes);
                    出動昼計算時間 = 完了報告日時 - 昼計算終了時刻 - 休憩時間;
                    出動昼小数 = 画面.時間丸め(出動昼計算時間.TotalMinutes);
                    //昼夜足した合計
                    作業山積計算時間 = 完了報告日時 - 出動報告日時 - 休憩時間 - 超勤休憩時間;
                    計算小数 = 画面.時間丸め(作業山積計算時間.TotalMinutes);
                    // Same rounding gap as in the day cases: the rounded total minus both rounded
                    // parts.
                    小数合計 = 計算小数 - 出動昼小数 - 出動夜小数;

                    //計算結果に0以上の数字があるとき
                    if ((出動昼計算時間.TotalMinutes >= 0) && (夜計算終了時刻.TotalMinutes >= 0) && (作業山積計算時間.TotalMinutes >= 0))
                    {
                        // Layout matches the day case that ends before the next 8:30: formulas at
                        // 1–4, separator at 5, final day and night values at 6 and 7. The night
                        // formula is listed first here.
                        App.時間計算結果1[1] = "出動時間(夜) = 翌8:30 - 出動報告時間 - 控除時間(夜)\n";
                        App.時間計算結果1[2] = "出動時間(昼) = 完了報告時間 - 翌8:30 - 控除時間(昼)\n";
                        App.時間計算結果1[3] = "総合時間 = 完了報告時間 - 出動報告時間 - 控除時間(昼) - 控除時間(夜)\n";
                        App.時間計算結果1[4] = "調整時間 = 総合時間 - 出動時間(昼) - 出動時間(夜)\n";
                        App.時間計算結果1[5] = "---------------------------------------\n";
                        App.時間計算結果1[6] = "出動時間(昼) = " + string.Format("{0:F1}", 出動昼小数) + "H\n";
                        App.時間計算結果1[7] = "出動時間(夜) = " + string.Format("{0:F1}", 出動夜小数) + "H\n";

                        // Same gap rule: the larger rounded part takes the gap, night on a tie,
                        // and index 6 or 7 is rewritten.
                        if (小数合計 != 0)
                        {
                            //昼＞夜の場合
                            if (出動昼小数 > 出動夜小数)
                            {
                                //昼が０
                                if (小数合計 < 0)
                                {
                                    App.時間計算結果1[6] = "出動時間(昼) = 出動時間(昼) - 調整時間 = " + string.Format("{0:F1}", 出動昼小数) + "H " + string.Format("{0:F1}", 小数合計) + "H = " + string.Format("{0:F1}", 出動昼小数 + 小数合計) + "H\n";
                                }
                                //昼が０超
                                else
                                {
                                    App.時間計算結果1[6] = "出動時間(昼) = 出動時間(昼) + 調整時間 = " + string.Format("{0:F1}", 出動昼小数) + "H + " + string.Format("{0:F1}", 小数合計) + "H = " + string.Format("{0:F1}", 出動昼小数 + 小数合計) + "H\n";
                                }

                                昼夜1 = 0;
                                数量1 = 出動昼小数 + 小数合計;
                                昼夜2 = 1;
                                数量2 = 出動夜小数;
                            }
                            //夜＞昼の場合
                            else
                            {
                                //夜が０
                                if (小数合計 < 0)
                                {
                                    App.時間計算結果1[7] = "出動時間(夜) = 出動時間(夜) - 調整時間 = " + string.Format("{0:F1}", 出動夜小数) + "H " + string.Format("{0:F1}", 小数合計) + "H = " + string.Format("{0:F1}", 出動夜小数 + 小数合計) + "H\n";
                                }
                                //夜が０超
                                else
                                {
                                    App.時間計算結果1[7] = "出動時間(夜) = 出動時間(夜) + 調整時間 = " + string.Format("{0:F1}", 出動夜小数) + "H + " + string.Format("{0:F1}", 小数合計) + "H = " + string.Format("{0:F1}", 出動夜小数 + 小数合計) + "H\n";
                                }

                                昼夜1 = 0;
                                数量1 = 出動昼小数;
                                昼夜2 = 1;
                                数量2 = 出動夜小数 + 小数合計;
                            }
                        }
                        //合計時間が0の場合の計算
                        else
                        {
                            昼夜1 = 0;
                            数量1 = 出動昼小数;
                            昼夜2 = 1;
                            数量2 = 出動夜小数;
                        }

                        // Final guide quantities again add each deduction back to its part and
                        // leave the gap out.
                        数量_交通誘導員1 = 画面.時間丸め(出動昼計算時間.TotalMinutes + 休憩時間.TotalMinutes);
                        数量_交通誘導員2 = 画面.時間丸め(夜計算終了時刻.TotalMinutes + 超勤休憩時間.TotalMinutes);

                        App.時間計算結果2[0] = "\n";
                        // Here App.時間計算結果2[1] is the night line and [2] the day line, following
                        // the formula order. App.時間計算結果3[1] and [2] use the same order.
                        App.時間計算結果2[1] = " = " + 昼計算終了時刻.ToShortTimeString() + " - "
                            + 出動報告日時.ToShortTimeString() + " - "
                            + 超勤休憩時間.ToString("hh\\:mm") + " = "
                            + 夜計算終了時刻.Hours.ToString() + "時間" + 夜計算終了時刻.Minutes.ToString() + "分\n";

                        App.時間計算結果2[2] = " = " + 完了報告日時.ToShortTimeString() + " - "
                            + 昼計算終了時刻.ToShortTimeString() + " - "
                            + 休憩時間.ToString("hh\\:mm") + " = "
                            + 出動昼計算時間.Hours.ToString() + "時間" + 出動昼計算時間.Minutes.ToString() + "分\n";

                        App.時間計算結果2[3] = " = " + 完了報告日時.ToShortTimeString() + " - "
                            + 出動報告日時.ToShortTimeString() + " - "
                            + 休憩時間.ToString("hh\\:mm") + " - "
                            + 超勤休憩時間.ToString("hh\\:mm") + " = "
                            + 作業山積計算時間.Hours.ToString() + "時間" + 作業山積計算時間.Minutes.ToString() + "分\n";

                        App.時間計算結果2[4] = " = " + string.Format("{0:F1}", 計算小数) + "H - "
                            + string.Format("{0:F1}", 出動昼小数) + "H - "
                            + string.Format("{0:F1}", 出動夜小数) + "H\n";

                        App.時間計算結果3[0] = "\n";
                        App.時間計算結果3[1] = " = " + string.Format("{0:F1}", 出動夜小数) + "H\n";
                        App.時間計算結果3[2] = " = " + string.Format("{0:F1}", 出動昼小数) + "H\n";
                        App.時間計算結果3[3] = " = " + string.Format("{0:F1}", 計算小数) + "H\n";
                        App.時間計算結果3[4] = " = " + string.Format("{0:F1}", 小数合計) + "H\n";
                    }
                    //出動昼夜の計算結果ひとつ以上にマイナスが含まれるとき、エラー
                    else
                    {
                        if (出動昼計算時間.TotalMinutes < 0)
                        {
                            App.時間計算結果1[1] = "出動時間がマイナスです。入力を見直してください";
                        }
                        else if (夜計算終了時刻.TotalMinutes < 0)
                        {
                            App.時間計算結果1[1] = "出動時間(夜)がマイナスです。入力を見直してください";
                        }
                        else if (作業山積計算時間.TotalMinutes < 0)
                        {
                            //この状態になることはあり得ない
                            App.時間計算結果1[1] = "総合時間がマイナスです。入力を見直してください";
                        }
                    }
                }
                //出動夜の計算時間が24時をまたぐ場合
                else
                {
                    // Night, a full day window, then night again: the completion is past the 17:15
                    // that follows the night's end. The night part is built from two pieces and
                    // the day part is the whole window.
                    TimeSpan 一日 = new TimeSpan(1, 0, 0, 0);
                    // Example: dispatch 5:00, completion 18:00 the same day gives a first night
                    // piece of 8:30 − 5:00 = 3:30.
                    TimeSpan 出動夜計算時間前日分 = 昼計算終了時刻 - 出動報告日時;
                    // 昼夜境界日時 becomes the 17:15 after the 8:30 night end: today's for an
                    // early-morning dispatch, the next day's for an evening dispatch.
                    if (昼夜境界日時 < 昼計算終了時刻) { 昼夜境界日時 = 昼夜境界日時.AddDays(1); }
                    // Continuing the example, the boundary stays at today's 17:15, so the second
                    // piece is 18:00 − 17:15 = 0:45 and the night part is 4:15 minus the overtime
                    // deduction. For an evening dispatch at 17:30 ending 17:20 next day, the
                    // pieces are 15:00 and 0:05.
                    TimeSpan 超勤計算時間当日分 = 完了報告日時 - 昼夜境界日時;
                    夜計算終了時刻 = 出動夜計算時間前日分 + 超勤計算時間当日分 - 超勤休憩時間;

                    // These corrections run after 夜計算終了時刻 has been formed, so they change only the
                    // piece values shown in App.時間計算結果2.
                    if (出動夜計算時間前日分.TotalMinutes < 0)
                    {
                        出動夜計算時間前日分 = 出動夜計算時間前日分 + 一日;
                    }

                    if (超勤計算時間当日分.TotalMinutes < 0)
                    {
                        超勤計算時間当日分 = 超勤計算時間当日分 + 一日;
                    }
                    //昼夜足した時間を計算
                    出動夜小数 = 画面.時間丸め(夜計算終了時刻.TotalMinutes);
                    // The day part is the span between the two boundary variables minus the day
                    // deduction, 8:30 to 17:15, 8 hours 45 minutes.
                    出動昼計算時間 = 昼夜境界日時 - 昼計算終了時刻 - 休憩時間;
                    // With the fixed 8:45 span, a 1:00 day deduction gives a day part of 7:45, so
                    // 465 minutes are rounded.
                    出動昼小数 = 画面.時間丸め(出動昼計算時間.TotalMinutes);
                    // The total runs from dispatch to completion, for example 5:00 to 18:00 is
                    // 13:00, minus both deductions.
                    作業山積計算時間 = 完了報告日時 - 出動報告日時 - 休憩時間 - 超勤休憩時間;
                    計算小数 = 画面.時間丸め(作業山積計算時間.TotalMinutes);
                    小数合計 = 計算小数 - 出動昼小数 - 出動夜小数;


                    //計算結果に0以上の数字があるとき
                    if ((出動昼計算時間.TotalMinutes >= 0) && (夜計算終了時刻.TotalMinutes >= 0) && (作業山積計算時間.TotalMinutes >= 0))
                    {
                        // Formulas at 1–6, separator at 7, final day and night values at 8 and 9,
                        // as in the day case that runs through a whole night.
                        App.時間計算結果1[1] = "出動時間(夜) = 翌8:30 - 出動報告時間\n";
                        App.時間計算結果1[2] = "出動時間(17：15→完了) = 完了報告時間 - 17：15\n";
                        App.時間計算結果1[3] = "出動時間(夜) = 出動時間(夜) + 出動時間(17：15→完了) - 控除時間(夜)\n";
                        App.時間計算結果1[4] = "出動時間(昼) = 17：15 - 8:30 - 控除時間(昼)\n";
                        App.時間計算結果1[5] = "総合時間 = 完了報告時間 - 出動報告時間 - 控除時間(昼) - 控除時間(夜)\n";
                        App.時間計算結果1[6] = "調整時間 = 総合時間 - 出動時間(昼) - 出動時間(夜)\n";
                        App.時間計算結果1[7] = "---------------------------------------\n";
                        App.時間計算結果1[8] = "出動時間(昼) = " + string.Format("{0:F1}", 出動昼小数) + "H\n";
                        App.時間計算結果1[9] = "出動時間(夜) = " + string.Format("{0:F1}", 出動夜小数) + "H\n";
                        //小数が0以外なら
                        if (小数合計 != 0)
                        {
                            //昼＞夜の場合
                            if (出動昼小数 > 出動夜小数)
                            {
                                //昼が０
                                if (小数合計 < 0)
                                {
                                    App.時間計算結果1[8] = "出動時間(昼) = 出動時間(昼) - 調整時間 = " + string.Format("{0:F1}", 出動昼小数) + "H " + string.Format("{0:F1}", 小数合計) + "H = " + string.Format("{0:F1}", 出動昼小数 + 小数合計) + "H\n";
                                }
                                //昼が０超
                                else
                                {
                                    App.時間計算結果1[8] = "出動時間(昼) = 出動時間(昼) + 調整時間 = " + string.Format("{0:F1}", 出動昼小数) + "H + " + string.Format("{0:F1}", 小数合計) + "H = " + string.Format("{0:F1}", 出動昼小数 + 小数合計) + "H\n";
                                }

                                // Same gap rule as the other split cases, applied to the values at
                                // indexes 8 and 9.
                                昼夜1 = 0;
                                数量1 = 出動昼小数 + 小数合計;
                                昼夜2 = 1;
                                数量2 = 出動夜小数;
                            }
                            //夜＞昼の場合
                            else
                            {
                                //夜が０
                                if (小数合計 < 0)
                                {
                                    App.時間計算結果1[9] = "出動時間(夜) = 出動時間(夜) - 調整時間 = " + string.Format("{0:F1}", 出動夜小数) + "H " + string.Format("{0:F1}", 小数合計) + "H = " + string.Format("{0:F1}", 出動夜小数 + 小数合計) + "H\n";
                                }
                                //夜が０超
                                else
                                {
                                    App.時間計算結果1[9] = "出動時間(夜) = 出動時間(夜) + 調整時間 = " + string.Format("{0:F1}", 出動夜小数) + "H + " + string.Format("{0:F1}", 小数合計) + "H = " + string.Format("{0:F1}", 出動夜小数 + 小数合計) + "H\n";
                                }

                                昼夜1 = 0;
                                数量1 = 出動昼小数;
                                昼夜2 = 1;
                                数量2 = 出動夜小数 + 小数合計;
                            }
                        }
                        //合計時間が0の場合の計算
                        else
                        {
                            昼夜1 = 0;
                            数量1 = 出動昼小数;
                            昼夜2 = 1;
                            数量2 = 出動夜小数;
                        }
                        // Guide quantities add each deduction back, so the day guide span here is
                        // always the full 8:45.
                        数量_交通誘導員1 = 画面.時間丸め(出動昼計算時間.TotalMinutes + 休憩時間.TotalMinutes);
                        数量_交通誘導員2 = 画面.時間丸め(夜計算終了時刻.TotalMinutes + 超勤休憩時間.TotalMinutes);

                        App.時間計算結果2[0] = "\n";
                        App.時間計算結果2[1] = " = " + 昼計算終了時刻.ToShortTimeString() + " - "
                            + 出動報告日時.ToShortTimeString() + " = "
                            + 出動夜計算時間前日分.Hours.ToString() + "時間" + 出動夜計算時間前日分.Minutes.ToString() + "分\n";

                        // ToShortTimeString drops the date, so the boundary shows as 17:15 whether
                        // or not a day is added to it.
                        App.時間計算結果2[2] = " = " + 完了報告日時.ToShortTimeString() + " - "
                            + 昼夜境界日時.AddDays(1).ToShortTimeString() + " = "
                            + 超勤計算時間当日分.Hours.ToString() + "時間" + 超勤計算時間当日分.Minutes.ToString() + "分\n";

                        App.時間計算結果2[3] = " = " + 出動夜計算時間前日分.Hours.ToString() + "時間" + 出動夜計算時間前日分.Minutes.ToString() + "分 + "
                            + 超勤計算時間当日分.Hours.ToString() + "時間" + 超勤計算時間当日分.Minutes.ToString() + "分 - "
                            + 超勤休憩時間.Hours.ToString() + "時間" + 超勤休憩時間.Minutes.ToString() + "分 = "
                            + 夜計算終了時刻.Hours.ToString() + "時間" + 夜計算終了時刻.Minutes.ToString() + "分\n";

                        App.時間計算結果2[4] = " = " + 昼夜境界日時.AddDays(1).ToShortTimeString() + " - "
                            + 昼計算終了時刻.ToShortTimeString() + " - "
                            + 休憩時間.ToString("hh\\:mm") + " = "
                            + 出動昼計算時間.Hours.ToString() + "時間" + 出動昼計算時間.Minutes.ToString() + "分\n";

                        App.時間計算結果2[5] = " = " + 完了報告日時.ToShortTimeString() + " - "
                            + 出動報告日時.ToShortTimeString() + " - "
                            + 休憩時間.ToString("hh\\:mm") + " - "
                            + 超勤休憩時間.ToString("hh\\:mm") + " = "
                            + 作業山積計算時間.Hours.ToString() + "時間" + 作業山積計算時間.Minutes.ToString() + "分\n";

                        App.時間計算結果2[6] = " = " + string.Format("{0:F1}", 計算小数) + "H - "
                            + string.Format("{0:F1}", 出動昼小数) + "H - "
                            + string.Format("{0:F1}", 出動夜小数) + "H\n";

                        App.時間計算結果3[0] = "\n";
                        App.時間計算結果3[1] = "\n";
                        App.時間計算結果3[2] = "\n";
                        App.時間計算結果3[3] = " = " + string.Format("{0:F1}", 出動夜小数) + "H\n";
                        App.時間計算結果3[4] = " = " + string.Format("{0:F1}", 出動昼小数) + "H\n";
                        App.時間計算結果3[5] = " = " + string.Format("{0:F1}", 計算小数) + "H\n";
                        App.時間計算結果3[6] = " = " + string.Format("{0:F1}", 小数合計) + "H\n";
                    }
                    //出動昼夜の計算結果ひとつ以上にマイナスが含まれるとき、エラー
                    else
                    {
                        // Only the first negative part in this order is reported. The day part
                        // here can only go negative through a day deduction above 8:45.
                        if (出動昼計算時間.TotalMinutes < 0)
                        {
                            App.時間計算結果1[1] = "出動時間(昼)がマイナスです。入力を見直してください";
                        }
                        else if (夜計算終了時刻.TotalMinutes < 0)
                        {
                            App.時間計算結果1[1] = "出動時間(夜)がマイナスです。入力を見直してください";
                        }
                        else if (作業山積計算時間.TotalMinutes < 0)
                        {
                            //この状態になることはあり得ない
                            App.時間計算結果1[1] = "総合時間がマイナスです。入力を見直してください";
                        }
                    }
                }

            }
        }
    }
}
