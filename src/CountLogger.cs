/*
 * Keeps, for each counter UUID and line number, the zone reading with the highest total since the
 * last save, and writes those readings to SQLite once a minute. Readings are read back as
 * time-bucketed series. Update fills the in-memory map. A one-second timer started by Init calls
 * Save, which acts only at second 59 of the AIBox-derived clock. Save copies the map, inserts one
 * row per open line, then drops the entries that have not changed since the copy. GetDateCount and
 * GetAverageCount query stored rows and group them into fixed-minute slots, filling in every slot
 * of the range.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace AIBoxLineCountViewer
{
    public static class CountLogger
    {
        /// <summary>
        /// Keyed by UuidCount + "_" + LineNum, for example "abc_3"; an entry lives until a save
        /// removes it.
        /// </summary>
        private static readonly Dictionary<string, MinuteMaxCounter> MaxCounters = new Dictionary<string, MinuteMaxCounter>();

        /// <summary>
        /// UpdateLock guards MaxCounters, while SaveLock guards LastSavedMinute and IsSaving.
        /// </summary>
        private static readonly object UpdateLock = new object();
        private static readonly object SaveLock = new object();
        private static DateTime LastSavedMinute = DateTime.MinValue;
        private static bool IsSaving = false;

        public static void Init()
        {
            SQLiteHelper.Init();

            // A System.Timers.Timer raises Elapsed on thread-pool threads, so Save runs off the UI
            // thread and may overlap itself; the locks and the IsSaving flag handle that.
            var timer = new System.Timers.Timer
            {
                Interval = 1000,
                AutoReset = true
            };
            timer.Elapsed += (s, e) => Save();
            timer.Start();
        }

        public static void Close()
        {
            SQLiteHelper.Close();
        }

        public static void Update(Counter counter)
        {
            // Without a UUID no map key can be built.
            if (counter == null || string.IsNullOrEmpty(counter.UuidCount))
                return;

            if (counter.Zones == null)
                return;

            lock (UpdateLock)
            {
                foreach (var zone in counter.Zones)
                {
                    if (zone == null)
                        continue;
                    if (string.IsNullOrEmpty(zone.UuidArea))
                        continue;

                    // Only zones whose line number appears in CounterData.Lines are tracked.
                    var line = CounterData.Lines.FirstOrDefault(a => a.LineNum == zone.LineNum);
                    if (line == null)
                        continue;

                    string key = counter.UuidCount + "_" + zone.LineNum.ToString();
                    if (!MaxCounters.TryGetValue(key, out var max))
                    {
                        // The first reading for a key is stored as Clone() results rather than the
                        // zone's own CountInfo objects.
                        max = new MinuteMaxCounter
                        {
                            UuidCount = counter.UuidCount,
                            LineNum = zone.LineNum,
                            Count = zone.CountTotal,
                            Counts = zone.Counts?.Select(a => a.Clone()).ToList() ?? new List<CountInfo>()
                        };
                        MaxCounters[key] = max;
                    }
                    else if (zone.CountTotal >= max.Count)
                    {
                        // Because the test is >=, an equal total still replaces the breakdown with
                        // the latest one; totals 10, 12, 12, 11 keep the second 12.
                        max.Count = zone.CountTotal;
                        max.Counts = zone.Counts?.Select(a => a.Clone()).ToList() ?? new List<CountInfo>();
                    }
                }
            }
        }

        /// <summary>
        /// 保存データの取得
        /// </summary>
        /// <returns></returns>
        private static List<LineMinuteLog> GetAll()
        {
            // Snapshots are built under the lock so Save can iterate them and await inserts
            // without holding UpdateLock.
            var rep = new List<LineMinuteLog>();
            lock (UpdateLock)
            {
                foreach (var kvp in MaxCounters)
                {
                    var max = kvp.Value;
                    rep.Add(new LineMinuteLog
                    {
                        UuidCount = max.UuidCount,
                        LineNum = max.LineNum,
                        Count = max.Count,
                        Counts = max.Counts?.Select(a => a.Clone()).ToList() ?? new List<CountInfo>()
                    });

                }
            }
            return rep;
        }

        private static void RemoveSaved(LineMinuteLog log)
        {
            lock (UpdateLock)
            {
                // An entry is removed only if it still matches the saved log exactly, with Counts
                // compared through their JSON text; if Update raised the maximum after GetAll, the
                // newer value survives into the next save.
                var keys = MaxCounters.Where(kv =>
                {
                    var max = kv.Value;
                    if (max.UuidCount != log.UuidCount)
                        return false;
                    if (max.LineNum != log.LineNum)
                        return false;
                    if (max.Count != log.Count)
                        return false;
                    if (JsonConvert.SerializeObject(max.Counts ?? new List<CountInfo>()) != JsonConvert.SerializeObject(log.Counts ?? new List<CountInfo>()))
                        return false;
                    return true;
                }).Select(kv => kv.Key).ToList();
                foreach (var key in keys)
                    MaxCounters.Remove(key);
            }
        }

        public static async void Save()
        {
            // Nothing is saved until both counter and line lists are loaded.
            if (CounterData.Counters == null)
                return;
            if (CounterData.Lines == null)
                return;

            // この呼び出しで保存を始めたときだけ、終わりに保存中フラグを戻す
            bool saving = false;
            try
            {
                var now = CommonFunc.GetAiboxTime();
                // Saving is tied to second 59 of the AIBox clock, so each minute's maximum is
                // written near the end of that minute.
                if (now.Second != 59)
                    return;

                // Truncates to the minute, so 10:15:59 becomes 10:15:00, which identifies this
                // save.
                var currentMinute = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, 0);

                lock (SaveLock)
                {
                    // This check blocks a second tick in the same minute and any run while another
                    // save is still awaiting inserts.
                    if (IsSaving || LastSavedMinute == currentMinute)
                        return;
                    // The local flag records that this call owns IsSaving, so only this call
                    // clears it in finally.
                    IsSaving = saving = true;
                }

                var logs = GetAll().ToDictionary(l => l.UuidCount + "_" + l.LineNum.ToString(), l => l);
                foreach (var counter in CounterData.Counters)
                {
                    if (counter.Zones == null)
                        continue;

                    foreach (var zone in counter.Zones)
                    {
                        if (zone == null)
                            continue;

                        // 保存対象のラインかどうかをチェック
                        var line = CounterData.Lines.FirstOrDefault(a => a.LineNum == zone.LineNum);
                        if (line == null)
                            continue;
                        // Lines outside their open hours are skipped, and their snapshots stay in
                        // MaxCounters.
                        if (!line.IsOpen())
                            continue;

                        string key = counter.UuidCount + "_" + zone.LineNum.ToString();
                        if (logs.TryGetValue(key, out var log))
                        {
                            log.LineNum = line.LineNum;
                            // The row is stamped with the start of the minute it describes.
                            log.Timestamp = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, 0);
                            await SQLiteHelper.Insert(log);
                            // Runs after the awaited insert, so Update calls made during the
                            // insert are protected by the exact-match check.
                            RemoveSaved(log);
                        }
                    }
                }

                // Set only after the whole loop; if an exception escapes, the minute stays
                // unmarked.
                lock (SaveLock)
                    LastSavedMinute = currentMinute;
            }
            catch (Exception ex)
            {
                CommonFunc.ErrLogWrite(ex);
            }
            finally
            {
                if (saving)
                    lock (SaveLock)
                        IsSaving = false;
            }
        }

        /// <summary>
        /// 分切り捨て
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="min"></param>
        /// <returns></returns>
        private static DateTime RoundMinutes(DateTime dt, int min)
        {
            // Rounds down to a multiple of min within the hour; 10:37:42 with min 15 gives
            // 10:30:00. A min of 0 throws on division.
            int m = (dt.Minute / min) * min;
            return new DateTime(dt.Year, dt.Month, dt.Day, dt.Hour, m, 0);
        }

        /// <summary>
        /// 時系列用データの取得
        /// </summary>
        /// <param name="lineNum"></param>
        /// <param name="date"></param>
        /// <param name="min"></param>
        /// <param name="total"></param>
        /// <param name="dataType"></param>
        /// <returns></returns>
        public static async Task<List<KeyValuePair<DateTime, float>>> GetDateCount(uint lineNum, DateTime date, int min, bool total, CountDir dataType)
        {
            // Covers the whole calendar day of date, from 00:00:00 to one tick before the next
            // midnight.
            DateTime start = date.Date;
            DateTime end = start.AddDays(1).AddTicks(-1);

            var logs = await SQLiteHelper.GetLogs(lineNum, start, end);

            // 集計
            var dict = logs
                .GroupBy(l => RoundMinutes(l.Timestamp, min))
                .ToDictionary(
                    g => g.Key,
                    g => (float)Math.Round(g.Average(x =>
                        dataType == CountDir.A ? x.Counts?.Sum(c => c.CountA) ?? 0 :
                        dataType == CountDir.B ? x.Counts?.Sum(c => c.CountB) ?? 0 :
                        x.Count), 1)
                );

            // 全時刻を補完（開始～終了まで）
            List<KeyValuePair<DateTime, float>> rep = new List<KeyValuePair<DateTime, float>>();
            // In each slot, the rows are averaged to one decimal, using the CountA sum, the CountB
            // sum or the total Count depending on dataType. prev and prev_t remember the previous
            // emitted slot for difference mode.
            float prev = 0;
            DateTime prev_t = DateTime.MinValue;
            bool prevExists = false;
            // Slots with no rows are left out of the result rather than filled with zero.
            for (var t = RoundMinutes(start, min); t <= RoundMinutes(end, min); t = t.AddMinutes(min))
            {
                if (!dict.TryGetValue(t, out var count))
                {
                    // A gap breaks the chain, so the next slot does not take its difference across
                    // the missing slot.
                    prevExists = false;
                    continue;
                }
                var rep_val = count;
                if (!total)
                    rep_val = (prevExists && prev_t.AddMinutes(min) == t) ? Math.Max(0, count - prev) : 0;

                // Only the time of day is kept, on the fixed date 2000-01-01, so series from
                // different days share the same time values.
                rep.Add(new KeyValuePair<DateTime, float>(new DateTime(2000, 1, 1, t.Hour, t.Minute, t.Second), rep_val));

                prev = count;
                prev_t = t;
                prevExists = true;
            }
            return rep;
        }

        /// <summary>
        /// 平均・最大データの取得
        /// </summary>
        /// <param name="lineNum"></param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <param name="min"></param>
        /// <returns></returns>
        public static async Task<List<KeyValuePair<DateTime, int>>> GetAverageCount(uint lineNum, DateTime start, DateTime end, int min)
        {
            start = RoundMinutes(start, min);
            // Both bounds are floored to slots. The query then runs to the end of the last slot;
            // with min 15 and end 10:40, rows up to 10:44:59 are included.
            end = RoundMinutes(end, min);

            // 最後の区間は区間の終わりまでのログを含める
            var logs = await SQLiteHelper.GetLogs(lineNum, start, end.AddMinutes(min).AddSeconds(-1));

            // 集計
            var dict = logs
                .GroupBy(l => RoundMinutes(l.Timestamp, min))
                .ToDictionary(
                    g => g.Key,
                    g => (int)Math.Round(g.Average(x => x.Count))
                );

            // 全時刻を補完（開始～終了まで）
            var rep = new List<KeyValuePair<DateTime, int>>();
            // Every slot from start to end is emitted, and a slot without rows reports 0. Values
            // are averages of Count, and Math.Round rounds halves to even, so 2.5 becomes 2.
            for (var t = RoundMinutes(start, min); t <= RoundMinutes(end, min); t = t.AddMinutes(min))
            {
                if (!dict.TryGetValue(t, out var count))
                    count = 0;

                rep.Add(new KeyValuePair<DateTime, int>(t, count));
            }
            return rep;
        }
    }
}
