/*
 * Checks the count log. CounterData.UpdateCounters feeds CountLogger.Save, which writes a
 * per-minute row through SQLiteHelper. Queries then turn stored rows into series: day buckets,
 * filled averages, and weekday and monthly averages. The file also covers purging old rows and
 * deleting one line's rows. Rows come either from Save or straight from InsertLog(line, time,
 * countA, countB), and every query runs through Ui.Sync. Series keys carry only the time of day on
 * one fixed date, so rows from different days fold into the same keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace AIBoxLineCountViewer.Tests
{
    public class CountLogTests : TestBase
    {
        /// <summary>
        /// Day and Day plus seven are Mondays and Day plus one is a Tuesday, which the weekday
        /// averages depend on.
        /// </summary>
        private static readonly DateTime Day = new DateTime(2026, 12, 14);

        [Fact]
        public void TheMinuteMaximumOfAnOpenLineIsSavedAtSecond59()
        {
            CounterData.Lines = new List<Line> { OpenLine(7, 1, "c7", "a7") };
            foreach (int a in new[] { 3, 9, 5 })
            {
                var counter = new Counter { UuidCount = "c7" };
                counter.Zones.Add(new ZoneInfo { LineNum = 7, UuidArea = "a7", Counts = { new CountInfo { CountA = a, CountB = 1 } } });
                Assert.True(CounterData.UpdateCounters(counter));
            }

            // The base clock is set to second 59 of 10:20, the point at which the minute is
            // written.
            CommonFunc.SetTmBase(Day.AddHours(10).AddMinutes(20).AddSeconds(59).AddMilliseconds(100));
            CountLogger.Save();
            // Save may finish after it returns, so the test polls until the row appears.
            Assert.True(Ui.WaitFor(() => Ui.Sync(() => SQLiteHelper.GetLogs(7, Day, Day.AddDays(1))).Count > 0));
            var log = Ui.Sync(() => SQLiteHelper.GetLogs(7, Day, Day.AddDays(1))).Single();
            // Count is CountA plus CountB of the kept maximum, 9 + 1 = 10, and the timestamp drops
            // the seconds to 10:20:00.
            Assert.Equal(10, log.Count);
            Assert.Equal(9, log.Counts.Single().CountA);
            Assert.Equal(Day.AddHours(10).AddMinutes(20), log.Timestamp);
        }

        [Fact]
        public void DateCountIsTotalOrRiseAndSkipsMissingBuckets()
        {
            InsertLog(1, Day.AddHours(9), 10, 0);
            InsertLog(1, Day.AddHours(9).AddMinutes(10), 14, 2);
            InsertLog(1, Day.AddHours(9).AddMinutes(40), 20, 2);
            InsertLog(1, Day.AddHours(10), 18, 2);

            // Total adds A and B and averages each 30-minute bucket. 9:00 holds 10+0 and 14+2,
            // giving 13; 9:30 gives 22; and 10:00 gives 20. Buckets with no rows are left out, so
            // only three entries come back.
            var total = Ui.Sync(() => CountLogger.GetDateCount(1, Day, 30, true, CountDir.Total));
            Assert.Equal(new[] { 13f, 22f, 20f }, total.Select(a => a.Value));
            Assert.Equal(new DateTime(2000, 1, 1, 9, 30, 0), total[1].Key);

            // Rise is each bucket's average A minus the previous bucket's, floored at 0, with 0
            // for the first bucket. The averages 12, 20 and 18 give 0, 8 and 0.
            var rise = Ui.Sync(() => CountLogger.GetDateCount(1, Day, 30, false, CountDir.A));
            Assert.Equal(new[] { 0f, 8f, 0f }, rise.Select(a => a.Value));

            // The hourly B averages are 4/3 and 2, and the exact comparison expects 4/3 back as
            // 1.3.
            var bDir = Ui.Sync(() => CountLogger.GetDateCount(1, Day, 60, true, CountDir.B));
            Assert.Equal(new[] { 1.3f, 2f }, bDir.Select(a => a.Value));
        }

        [Fact]
        public void AverageCountFillsEveryBucket()
        {
            InsertLog(1, Day.AddHours(9), 4, 0);
            InsertLog(1, Day.AddHours(9).AddMinutes(3), 7, 0);
            // 終了時刻が区間の途中でも、その区間のログを含める
            InsertLog(1, Day.AddHours(9).AddMinutes(12), 9, 0);
            // The buckets are five minutes long from 9:00 to 9:14. 4 and 7 average 5.5, which
            // comes back as 6. The empty 9:05 bucket gives 0 instead of being skipped.
            var list = Ui.Sync(() => CountLogger.GetAverageCount(1, Day.AddHours(9), Day.AddHours(9).AddMinutes(14), 5));
            Assert.Equal(new[] { 6, 0, 9 }, list.Select(a => a.Value));
        }

        [Fact]
        public void WeekdayAndMonthlyAveragesAverageTheDays()
        {
            // 月曜日 2 日分と火曜日 1 日分
            foreach (var (day, v) in new[] { (Day, 10), (Day.AddDays(7), 20), (Day.AddDays(1), 100) })
            {
                InsertLog(1, day.AddHours(9), v, 0);
                InsertLog(1, day.AddHours(10), v + 4, 0);
            }

            // The second argument 1 selects Monday, and every hour of the day gets a bucket, 24 in
            // all. 9:00 averages 10 and 20 to 15, 10:00 averages 14 and 24 to 19, and the Tuesday
            // rows are ignored.
            var monday = Ui.Sync(() => SQLiteHelper.GetWeekdayAverage(1, 1, 60, true, CountDir.Total));
            Assert.Equal(24, monday.Count);
            Assert.Equal(15f, monday[new DateTime(2000, 1, 1, 9, 0, 0)]);
            Assert.Equal(19f, monday[new DateTime(2000, 1, 1, 10, 0, 0)]);
            Assert.Equal(0f, monday[new DateTime(2000, 1, 1, 11, 0, 0)]);

            var rise = Ui.Sync(() => SQLiteHelper.GetWeekdayAverage(1, 1, 60, false, CountDir.A));
            Assert.Equal(0f, rise[new DateTime(2000, 1, 1, 9, 0, 0)]);
            // Both Mondays rise by 4 from 9:00 to 10:00, so the averaged rise is 4.
            Assert.Equal(4f, rise[new DateTime(2000, 1, 1, 10, 0, 0)]);

            // All three days fall in month 12, so 9:00 averages 10, 20 and 100 to 130/3. Month 13
            // matches nothing and gives an empty result.
            var december = Ui.Sync(() => SQLiteHelper.GetMonthlyAverage(1, 12, 60, true, CountDir.Total));
            Assert.Equal(130f / 3, december[new DateTime(2000, 1, 1, 9, 0, 0)], 1);
            Assert.Empty(Ui.Sync(() => SQLiteHelper.GetMonthlyAverage(1, 13, 60, true, CountDir.Total)));

            // 1 日単位の区間は、日毎の最後の値の平均
            Assert.Equal(19f, Ui.Sync(() => SQLiteHelper.GetWeekdayAverage(1, 1, 1440, true, CountDir.Total)).Single().Value);
            // The last values of the three days are 14, 24 and 104, which average to 142/3. An
            // interval of 0 yields no buckets at all.
            Assert.Equal(142f / 3, Ui.Sync(() => SQLiteHelper.GetMonthlyAverage(1, 12, 1440, true, CountDir.Total)).Single().Value, 1);
            Assert.Empty(Ui.Sync(() => SQLiteHelper.GetWeekdayAverage(1, 1, 0, true, CountDir.Total)));
        }

        [Fact]
        public void PurgeKeepsWholeDaysAndLineDeleteKeepsOtherLines()
        {
            CommonFunc.SetTmBase(Day.AddHours(12));
            AplSet.Xd.CountLogKeepDays = 7;
            // With the base at noon and seven days kept, the cutoff falls at midnight seven days
            // back. The row one minute before it is purged, and the row exactly on it survives.
            InsertLog(1, Day.AddDays(-7).AddMinutes(-1), 1, 0);
            InsertLog(1, Day.AddDays(-7), 2, 0);
            InsertLog(2, Day, 3, 0);

            Ui.Sync(() => SQLiteHelper.DeleteOldCountLogs());
            Assert.Equal(new[] { 2 }, Ui.Sync(() => SQLiteHelper.GetLogs(1, Day.AddDays(-30), Day)).Select(a => a.Count));

            Ui.Sync(() => SQLiteHelper.DeleteLineLogs(new Line { LineNum = 1 }));
            Assert.Empty(Ui.Sync(() => SQLiteHelper.GetLogs(1, Day.AddDays(-30), Day)));
            Assert.Single(Ui.Sync(() => SQLiteHelper.GetLogs(2, Day.AddDays(-30), Day)));
        }
    }
}
