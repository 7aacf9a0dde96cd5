/*
 * Turns a dispatch start time and a completion time into day and night work hours rounded to half
 * hours. It also checks the Reiwa-dated input fields and fills a shared completion-report list
 * with priced rows. CalculateWorkHours sums minutes per band (night before 8:30 and from 17:15,
 * day in between), then AdjustSmallIntervals applies the 15- and 30-minute rules through
 * RoundToHalfHour. 内訳書データ作成 takes that (day, night) pair, clears App.dt.ks.ku.C完了届list and adds
 * five rows for each band with hours, each priced from the 単価_西新宿対応 table. Test runs fixed cases
 * through CalculateWorkHours and prints OK or NG for each.
 */
using System;
using System.Linq;
using 故障処理作業;

namespace 故障処理作業.Service
{
    /// <summary>
    /// 西新宿対応の入力検査、昼夜の工数計算、作業内訳書の行作成。
    /// </summary>
    public class 西新宿対応Service
    {
        #region 工数計算

        /// <summary>
        /// The day band runs from 8:30 up to 17:15. Every minute before 8:30 or from 17:15 on
        /// counts as night.
        /// </summary>
        private static readonly TimeSpan DayStartTime = new TimeSpan(8, 30, 0);
        private static readonly TimeSpan NightStartTime = new TimeSpan(17, 15, 0);

        /// <summary>
        /// Takes a full start timestamp but only a time of day for the end, and returns hours, not
        /// minutes. Minutes are summed per band first, so the rounding in AdjustSmallIntervals
        /// works on exact totals.
        /// </summary>
        public static (double day, double night) CalculateWorkHours(DateTime start, TimeSpan endTime)
        {
            DateTime originalStart = start;
            // The end is placed on the start's date and moved one day later when it is not after
            // the start, so a job never spans more than 24 hours. For example, 22:00 to 07:00 ends
            // at 07:00 the next day, and equal times such as 08:15 to 08:15 count as a full 24
            // hours.
            var end = start.Date.Add(endTime);
            if (end <= start)
                end = end.AddDays(1);

            double dayMin = 0, nightMin = 0;

            // Each pass consumes one band segment beginning at start and moves start to that
            // segment's end, so the loop stops once start reaches end.
            while (start < end)
            {
                var currentDay = start.Date;
                var dayStart = currentDay.Add(DayStartTime);     // 8:30
                var nightStart = currentDay.Add(NightStartTime);  // 17:15
                // The slot stops at 8:29 the next day, not 8:30. The remaining minute from 8:29 to
                // 8:30 is added as night by the first branch on the following pass, so night time
                // stays continuous up to 8:30.
                var slotEnd = currentDay.AddDays(1).AddHours(8).AddMinutes(29); // 翌8:29

                var periodEnd = end < slotEnd ? end : slotEnd;

                // Before 8:30 on start's date, minutes count as night up to 8:30 or the end,
                // whichever comes first.
                if (start < dayStart)
                {
                    var until = periodEnd < dayStart ? periodEnd : dayStart;
                    if (until > start)
                    {
                        nightMin += (until - start).TotalMinutes;
                        start = until;
                    }
                    else
                    {
                        start = start.AddMinutes(1); // ループ進行中の日付算出バグ対策
                    }

                }
                else if (start < nightStart)
                {
                    // Inside 8:30 to 17:15, minutes count as day up to 17:15 or the end, whichever
                    // comes first.
                    var until = periodEnd < nightStart ? periodEnd : nightStart;
                    if (until > start)
                    {
                        dayMin += (until - start).TotalMinutes;
                        start = until;
                    }
                    else
                    {
                        start = start.AddMinutes(1); // ループ進行中の日付算出バグ対策
                    }

                }
                else
                {
                    // From 17:15 on, minutes count as night up to periodEnd, which is the end or
                    // 8:29 the next day. For 12:00 to 08:00, this adds 17:15 to 08:00, 885
                    // minutes, after 315 day minutes.
                    var until = periodEnd < end ? periodEnd : end;
                    if (until > start)
                    {
                        nightMin += (until - start).TotalMinutes;
                        start = until;
                    }

                    else
                    {
                        start = start.AddMinutes(1); // ループ進行中の日付算出バグ対策
                    }
                }
            }

            // Continuing the 12:00 to 08:00 case, 315 day minutes and 885 night minutes come back
            // as (5.5, 14.5).
            return AdjustSmallIntervals(originalStart, dayMin, nightMin);
        }

        private static (double day, double night) AdjustSmallIntervals(DateTime originalStart, double dayMinutes, double nightMinutes)
        {
            var totalMinutes = dayMinutes + nightMinutes;

            // ============================================================
            // ケース① 総稼働時間が30分以内
            // dayMinutes と nightMinutes を比較し、時間帯を判定する。
            // ・双方の時間が半々の場合は昼間で算出する
            // ・総稼働時間を 0.5h 単位で丸めて一方の時間帯に振り分ける
            // ============================================================
            if (totalMinutes <= 30)
            {
                // A total of 0 to 14 minutes gives 0.0 and 15 to 30 gives 0.5. For example, 17:00
                // to 17:30 has 15 day and 15 night minutes, which are equal, so the result is
                // (0.5, 0).
                var duration = RoundToHalfHour(totalMinutes);
                // 昼夜ともに同時間の場合は昼間
                if (Math.Abs(dayMinutes - nightMinutes) < 0.001)
                {
                    return (duration, 0);
                }

                // 昼間の方が多ければ昼間帯
                if (dayMinutes > nightMinutes)
                {
                    return (duration, 0);
                }
                
                return (0.0, duration);
            }

            // ============================================================
            // ケース②-Ａ 昼間時間帯の作業が15分未満（dayMinutes < 15分）
            // 総稼働時間をすべて night に振り分け、0.5h 単位で丸める。
            // ============================================================
            if (dayMinutes < 15)
            {
                // Reached only when the total exceeds 30 minutes. For example, 08:00 to 08:31 is
                // 30 night minutes plus 1 day minute; 31 minutes rounds to 0.5, giving (0, 0.5).
                return (0.0, RoundToHalfHour(totalMinutes));

            }

            // ============================================================
            // ケース②-Ｂ 夜間時間帯の作業が15分未満（nightMinutes < 15分）
            // 総稼働時間をすべて day に振り分け、0.5h 単位で丸める。
            // ============================================================
            if (nightMinutes < 15)
            {
                // For example, 08:30 to 17:14 is 524 day minutes and none at night. That is about
                // 8.73 hours, with a remainder below 0.75, so it rounds to 8.5.
                return (RoundToHalfHour(totalMinutes), 0.0);
            }

            // ============================================================
            // ケース②-Ｃ 日勤／夜勤の境界をまたぐ跨ぎ勤務（昼間時間帯および夜間時間帯に跨る）
            // それぞれを 0.5h 単位で丸め、丸めにより総稼働時間を超えた分を調整する。
            // ============================================================
            var day15 = RoundToHalfHour(dayMinutes);
            var night15 = RoundToHalfHour(nightMinutes);

            // Each part can round up by at most 15 minutes, so over is at most 30. For example,
            // 315 and 885 minutes round to 5.5 and 15.0, which is 1230 minutes against 1200, an
            // over of 30. A negative over means rounding down lost time, and that time is not
            // added back.
            var over = (day15 + night15) * 60 - totalMinutes;

            // The rounded excess (0.5 in the example) is taken from the larger part only, so 15.0
            // becomes 14.5. When both parts are equal, it is taken from night.
            if (over > 0)
            {
                // 切り上げによる「余剰時間」を
                // day / night の大きい方から控除する。
                if (day15 > night15)
                    day15 -= RoundToHalfHour(Math.Abs(over));
                else
                    night15 -= RoundToHalfHour(Math.Abs(over));
                
                // An over below 15 minutes rounds to 0, so the rounded parts return unchanged. An
                // over of 15 to 30 minutes removes exactly 0.5 hours from one part.
                return (day15, night15);
            }
            else
            {
                // 余剰が無い場合はそれぞれ丸めた時間で
                return (RoundToHalfHour(dayMinutes), RoundToHalfHour(nightMinutes));
            }
        }

        /// <summary>
        /// 分 → 時間（0.5h 単位で丸め）
        /// </summary>
        internal static double RoundToHalfHour(double minutes)
        {
            // Boundaries round upward: 15 minutes past the hour already gives +0.5, and 45 minutes
            // gives the next full hour. For example, 885 minutes is 14.75 hours and becomes 15.0.
            double hours = minutes / 60.0;
            double remain = hours - Math.Floor(hours);

            if (remain < 0.25) return Math.Floor(hours);            // 0〜14分 → 0.0
            if (remain < 0.75) return Math.Floor(hours) + 0.5;      // 15〜44分 → +0.5
            return Math.Ceiling(hours);                               // 45〜59分 → 1.0
        }
        #endregion // 工数計算

        #region 入力値チェック

        /// <summary>
        /// 日時・数値入力に関するバリデーション処理
        /// </summary>
        public static (bool isValid, string message) ValidateDateTime(
            string reiwaYearStr, string monthStr, string dayStr,
            string hourStr, string minuteStr,
            string endHourStr, string endMinuteStr,
            int 出動形態_西新宿対応)
        {

            // The checks run in a fixed order and return the first failure's message. A passing
            // input returns true with an empty message.
            if (!int.TryParse(reiwaYearStr, out var 年) || 年 <= 0)
            {
                return (false, "出動指示の「年」は1以上の数値で入力してください。");
            }

            if (!int.TryParse(monthStr, out var 月) || 月 < 1 || 月 > 12)
            {
                return (false, "出動指示の「月」は1～12の範囲で入力してください。");
            }

            if (!int.TryParse(dayStr, out var 日))
            {
                return (false, "出動指示の「日」が数値ではありません。");
            }

            // The day's range is checked only through the DateTime constructor. A date such as
            // 2月30日, or a year past 9999 once 2018 is added, throws and becomes the invalid-date
            // message. The year already parsed above, so the second parse inside
            // ReiwaToGregorianYear succeeds.
            var 西暦年 = ReiwaToGregorianYear(reiwaYearStr);
            try
            {
                _ = new DateTime(西暦年, 月, 日);
            }
            catch
            {
                return (false, "出動指示の日付が無効です。");
            }

            if (!int.TryParse(hourStr, out var 時) || 時 < 0 || 時 > 23)
            {
                return (false, "出動指示の「時」は0～23の範囲で入力してください。");
            }

            if (!int.TryParse(minuteStr, out var 分) || 分 < 0 || 分 > 59)
            {
                return (false, "出動指示の「分」は0～59の範囲で入力してください。");
            }

            if (!int.TryParse(endHourStr, out var 終了時) || 終了時 < 0 || 終了時 > 23)
            {
                return (false, "完了報告時間の「時」は0～23の範囲で入力してください。");
            }

            if (!int.TryParse(endMinuteStr, out var 終了分) || 終了分 < 0 || 終了分 > 59)
            {
                return (false, "完了報告時間の「分」は0～59の範囲で入力してください。");
            }

            // A value of 0 for 出動形態_西新宿対応 is treated as no selection.
            if (出動形態_西新宿対応 == 0)
            {
                return (false, "出動形態を選択してください。");
            }

            return (true, string.Empty);
        }

        #endregion // 入力値チェック End

        #region 日付変換ユーティリティ

        /// <summary>
        /// Uses int.Parse, so the input is expected to have passed ValidateDateTime. A non-numeric
        /// field throws FormatException, and an impossible date throws from the DateTime
        /// constructor. Seconds are always 0.
        /// </summary>
        public static DateTime ConvertFromReiwaStrings(string reiwaYear, string month, string day, string hour, string minute)
        {
            var yearNum = ReiwaToGregorianYear(reiwaYear);
            var monthNum = int.Parse(month);
            var dayNum = int.Parse(day);
            var hourNum = int.Parse(hour);
            var minuteNum = int.Parse(minute);

            return new DateTime(yearNum, monthNum, dayNum, hourNum, minuteNum, 0);
        }

        /// <summary>
        /// Adds 2018 to the Reiwa year, so 1 maps to 2019 and 7 maps to 2025.
        /// </summary>
        private static int ReiwaToGregorianYear(string reiwaYear)
        {
            var reiwa = int.Parse(reiwaYear);
            return 2018 + reiwa;
        }

        /// <summary>
        /// Only the numeric form is checked here; ValidateDateTime covers the 0 to 23 and 0 to 59
        /// ranges. Hours of 24 or more would give a span longer than one day.
        /// </summary>
        public static TimeSpan ParseToTimeSpan(string hourStr, string minuteStr)
        {
            if (!int.TryParse(hourStr, out var hours))
            {
                throw new ArgumentException("時が無効な形式です。", nameof(hourStr));
            }

            if (!int.TryParse(minuteStr, out var minutes))
            {
                throw new ArgumentException("分が無効な形式です。", nameof(minuteStr));
            }

            return new TimeSpan(hours, minutes, 0);
        }

        #endregion // 日付変換ユーティリティ End

        #region テストメソッド

        /// <summary>
        /// Writes one console line per case and throws nothing on a mismatch, so failures show only
        /// as NG in the output. Only the times matter, because each end rolls to the next day when
        /// it is not after the start.
        /// </summary>
        public static void Test()
        {
            Console.WriteLine("▼ 作業時間テスト開始");

            // テストケース①
            RunTest("① 08:15 ～ 08:29", new DateTime(2025, 06, 01, 8, 15, 0), new TimeSpan(8, 29, 0), 0.0, 0.0);
            RunTest("② 08:15 ～ 08:45", new DateTime(2025, 06, 01, 8, 15, 0), new TimeSpan(8, 45, 0), 0.5, 0.0);
            RunTest("③ 08:30 ～ 08:59", new DateTime(2025, 06, 01, 8, 30, 0), new TimeSpan(8, 59, 0), 0.5, 0.0);
            RunTest("④ 17:00 ～ 17:30", new DateTime(2025, 06, 01, 17, 0, 0), new TimeSpan(17, 30, 0), 0.5, 0.0);
            RunTest("⑤ 17:15 ～ 17:45", new DateTime(2025, 06, 01, 17, 15, 0), new TimeSpan(17, 45, 0), 0.0, 0.5);
            RunTest("⑥ 17:14 ～ 17:15", new DateTime(2025, 06, 01, 17, 14, 0), new TimeSpan(17, 15, 0), 0.0, 0.0);
            RunTest("⑦ 16:45 ～ 17:16", new DateTime(2025, 06, 01, 16, 45, 0), new TimeSpan(17, 16, 0), 0.5, 0.0);
            RunTest("⑧ 22:00 ～ 07:00", new DateTime(2025, 06, 01, 22, 0, 0), new TimeSpan(7, 0, 0), 0.0, 9.0);
            RunTest("⑨ 07:45 ～ 08:15", new DateTime(2025, 06, 01, 7, 45, 0), new TimeSpan(8, 15, 0), 0.0, 0.5);
            RunTest("⑩ 07:45 ～ 08:31", new DateTime(2025, 06, 01, 7, 45, 0), new TimeSpan(8, 31, 0), 0.0, 1.0);
            RunTest("⑪ 17:14 ～ 17:44", new DateTime(2025, 06, 01, 17, 14, 0), new TimeSpan(17, 44, 0), 0.0, 0.5);
            RunTest("⑫ 08:00 ～ 08:30", new DateTime(2025, 06, 01, 8, 0, 0), new TimeSpan(8, 30, 0), 0.0, 0.5);
            RunTest("⑬ 08:00 ～ 08:31", new DateTime(2025, 06, 01, 8, 0, 0), new TimeSpan(8, 31, 0), 0.0, 0.5);
            // ⑭ 昼間が12:00～17:15、夜間が17:15～8:00
            RunTest("⑭ 12:00 ～ 08:00", new DateTime(2025, 06, 01, 12, 0, 0), new TimeSpan(8, 0, 0), 5.5, 14.5);
            RunTest("⑮ 08:30 ～ 17:14", new DateTime(2025, 06, 01, 8, 30, 0), new TimeSpan(17, 14, 0), 8.5, 0.0);
            RunTest("⑯ 17:15 ～ 08:29", new DateTime(2025, 06, 01, 17, 15, 0), new TimeSpan(8, 29, 0), 0.0, 15.0);
            RunTest("⑰ 00:00 ～ 23:59", new DateTime(2025, 06, 01, 0, 0, 0), new TimeSpan(23, 59, 0), 9.0, 15.0);
            RunTest("⑱ 17:14 ～ 17:44", new DateTime(2025, 06, 01, 17, 14, 0), new TimeSpan(17, 44, 0), 0.0, 0.5);
            RunTest("⑲ 08:29 ～ 08:30", new DateTime(2025, 06, 01, 8, 29, 0), new TimeSpan(8, 30, 0), 0.0, 0.0);

            // テストケース②
            //  出動：06/01 08:29
            //  完了：06/01 17:15
            RunTest("[1] 08:29 ～ 17:15", new DateTime(2025, 06, 01, 8, 29, 0), new TimeSpan(17, 15, 0), 9.0, 0.0);

            //  出動：06/01 08:30
            //  完了：06/01 17:14
            RunTest("[2] 08:30 ～ 17:14", new DateTime(2025, 06, 01, 8, 30, 0), new TimeSpan(17, 14, 0), 8.5, 0.0);

            //  出動：06/01 08:30
            //  完了：06/01 17:15
            RunTest("[3] 08:30 ～ 17:15", new DateTime(2025, 06, 01, 8, 30, 0), new TimeSpan(17, 15, 0), 9.0, 0.0);

            //  出動：06/01 08:30
            //  完了：06/01 17:16
            RunTest("[4] 08:30 ～ 17:16", new DateTime(2025, 06, 01, 8, 30, 0), new TimeSpan(17, 16, 0), 9.0, 0.0);

            //  出動：06/01 17:14
            //  完了：06/02 08:29
            RunTest("[5] 17:14 ～ 08:29", new DateTime(2025, 06, 01, 17, 14, 0), new TimeSpan(8, 29, 0), 0.0, 15.5);

            //  出動：06/01 17:14
            //  完了：06/02 13:30
            RunTest("[6] 17:14 ～ 13:30", new DateTime(2025, 06, 01, 17, 14, 0), new TimeSpan(13, 30, 0), 5.0, 15.5);

            //  出動：06/01 17:14
            //  完了：06/02 08:30
            RunTest("[7] 17:14 ～ 08:30", new DateTime(2025, 06, 01, 17, 14, 0), new TimeSpan(8, 30, 0), 0.0, 15.5);


            Console.WriteLine("▲ テスト完了");
        }

        /// <summary>
        /// The doubles are compared with a 0.01 tolerance. Each line shows the expected values and,
        /// on NG, the actual ones.
        /// </summary>
        private static void RunTest(string label, DateTime start, TimeSpan endTime, double expectedDay, double expectedNight)
        {
            var result = CalculateWorkHours(start, endTime);
            var day = result.day; var night = result.night;
            var match = Math.Abs(day - expectedDay) < 0.01 && Math.Abs(night - expectedNight) < 0.01;
            Console.WriteLine($"{label} → 昼:{expectedDay:0.00}h 夜:{expectedNight:0.00}h → {(match ? "OK" : $"NG（昼: {day:0.00}h / 夜: {night:0.00}h）")}");
        }

        #endregion // テストメソッド End

        /// <summary>
        /// 内訳書データ作成
        /// </summary>
        /// <param name="clacResult"></param>
        public void 内訳書データ作成(ValueTuple<double,double> clacResult, C故障処理作業Inp inp)
        {
            // Item1 holds day hours and Item2 holds night hours, the same order CalculateWorkHours
            // returns.
            var day = clacResult.Item1; var night = clacResult.Item2;
            // The shared list is cleared first, so each call replaces the earlier rows. When both
            // hours are 0, it stays empty.
            App.dt.ks.ku.C完了届list.Clear();
            
            var isDayWork = day > 0;
            var isNightWork = night > 0;

            // 土木一般世話役数 and 交通誘導警備員数A are fixed at 1. The other counts come from the inp text and
            // fall back to 1, 2 and 1 when the text does not parse as a double.
            var 土木一般世話役数 = 1.0;
            double 普通作業員数, 普通作業員入力;
            普通作業員数 = double.TryParse(inp.普通作業員_西新宿対応, out 普通作業員入力) ? 普通作業員入力 : 1.0;
            var 交通誘導警備員数A = 1.0;
            double 交通誘導警備員数B, 交通誘導警備員数B_入力;
            交通誘導警備員数B = double.TryParse(inp.交通誘導員_西新宿対応, out 交通誘導警備員数B_入力) ? 交通誘導警備員数B_入力 : 2.0;
            double ライトバン数, ライトバン数入力;
            ライトバン数 = double.TryParse(inp.ライトバン_西新宿対応, out ライトバン数入力) ? ライトバン数入力 : 1.0;

            // Rows go in a fixed order, with the five day rows before the five night rows. Each
            // row carries that band's hours as its quantity.
            if (isDayWork)
            {
                App.dt.ks.ku.C完了届list.Add(土木一般世話役(true, day, 土木一般世話役数));
                App.dt.ks.ku.C完了届list.Add(普通作業員(true, day, 普通作業員数));
                App.dt.ks.ku.C完了届list.Add(交通誘導警備員A(true, day, 交通誘導警備員数A));
                App.dt.ks.ku.C完了届list.Add(交通誘導警備員B(true, day, 交通誘導警備員数B));
                App.dt.ks.ku.C完了届list.Add(ライトバン(true, day, ライトバン数));
            }
            if (isNightWork)
            {
                App.dt.ks.ku.C完了届list.Add(土木一般世話役(false, night, 土木一般世話役数));
                App.dt.ks.ku.C完了届list.Add(普通作業員(false, night, 普通作業員数));
                App.dt.ks.ku.C完了届list.Add(交通誘導警備員A(false, night, 交通誘導警備員数A));
                App.dt.ks.ku.C完了届list.Add(交通誘導警備員B(false, night, 交通誘導警備員数B));
                App.dt.ks.ku.C完了届list.Add(ライトバン(false, night, ライトバン数));
            }
        }

        /// <summary>
        /// This and the next four helpers differ only in their code pair: the first code is looked
        /// up for day work and the second for night work.
        /// </summary>
        private C完了届 土木一般世話役(bool isDay, double time, double quantity)
        {
            var code土木一般世話役 = isDay ? "CIVIL-18-017" : "CIVIL-18-022";
            var rows単価 = 単価データ取得(code土木一般世話役);
            return Create完了届(rows単価, time, quantity, isDay);
        }
        private C完了届 普通作業員(bool isDay, double time, double quantity)
        {
            var code普通作業員 = isDay ? "CIVIL-18-018" : "CIVIL-18-023";
            var rows単価 = 単価データ取得(code普通作業員);
            return Create完了届(rows単価, time, quantity, isDay);
        }
        private C完了届 交通誘導警備員A(bool isDay, double time, double quantity)
        {
            var code交通誘導警備員 = isDay ? "CIVIL-18-019" : "CIVIL-18-024";
            var rows単価 = 単価データ取得(code交通誘導警備員);
            return Create完了届(rows単価, time, quantity, isDay);
        }
        private C完了届 交通誘導警備員B(bool isDay, double time, double quantity)
        {
            var code交通誘導警備員 = isDay ? "CIVIL-18-020" : "CIVIL-18-025";
            var rows単価 = 単価データ取得(code交通誘導警備員);
            return Create完了届(rows単価, time, quantity, isDay);
        }
        private C完了届 ライトバン(bool isDay, double time, double quantity)
        {
            var codeライトバン = isDay ? "CIVIL-18-021" : "CIVIL-18-026";
            var rows単価 = 単価データ取得(codeライトバン);
            return Create完了届(rows単価, time, quantity, isDay);
        }
        /// <summary>
        /// Returns null when no row has that CIVILコード, and Create完了届 handles the null. The id is
        /// concatenated into the filter expression as a quoted literal.
        /// </summary>
        private System.Data.DataRow 単価データ取得(string id)
        {
            var 単価rows = App.ds単価DB_西新宿対応.Tables["単価_西新宿対応"];
            var rows = 単価rows.Select("CIVILコード = '" + id + "'");
            return rows.FirstOrDefault();
        }
        private C完了届 Create完了届(System.Data.DataRow 単価データ, double time, double quantity, bool isDay)
        {
            // With a null row, the ?. chain yields null for every field, so the text fields become
            // empty and the price becomes "0", which makes the amount 0. Day rows read 単価_昼間 and
            // night rows read 単価_深夜間.
            var unitPrice = 単価データ?[isDay ? "単価_昼間" : "単価_深夜間"].ToString() ?? "0";

            // The amount is time × quantity × unit price, rounded down; for example, 0.5 h × 1 ×
            // 12345 = 6172.5 gives "6172". 数量 shows the hours with one decimal, such as "14.5",
            // while 人数 holds the count.
            return new C完了届
            {
                メンテコード = 単価データ?["CIVILコード"].ToString() ?? string.Empty,
                名称_手入力 = 単価データ?["名称"].ToString() ?? string.Empty,
                形状_手入力 = 単価データ?["形状"].ToString() ?? string.Empty,
                単位_手入力 = 単価データ?["単位"].ToString() ?? string.Empty,
                数量_手入力 = time.ToString("#0.0"),
                単価_手入力 = unitPrice,
                金額_手入力 = Math.Floor(time * quantity * Convert.ToDouble(unitPrice)).ToString(),
                人数_手入力 = quantity.ToString(),
                施工区分_手入力 = isDay ? "昼間" : "夜間",
                単価番号_手入力 = 単価データ?["単価コード"].ToString() ?? string.Empty
            };
        }
    }
}
