/*
 * Keeps one shared SQLite connection to a local file of per-line, per-minute count records. Every
 * read, write, delete and rebuild goes through a single-slot semaphore, so only one operation uses
 * the connection at a time. Init opens the database, creates the table and turns on WAL
 * journaling, then starts an hourly timer that purges rows older than the configured number of
 * days. Insert stores a record with its timestamp as fixed-format text and its per-direction
 * counts as JSON, and GetLogs reads records back by line and time range. The two average methods
 * fold stored records into a one-day profile of time slots, optionally turning running totals into
 * per-slot increases.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace AIBoxLineCountViewer
{
    public static class SQLiteHelper
    {
        /// <summary>
        /// This is a relative file name, so the connection string and the File.Exists and
        /// File.Delete calls in RemakeDB all resolve it against the process's current directory.
        /// </summary>
        private const string DbPath = "line_counts.db";
        /// <summary>
        /// This is the one connection shared by every method. RemakeDB replaces it, and Close and
        /// RemakeDB set it to null, so no caller should keep its own reference to it.
        /// </summary>
        private static SQLiteConnection Con;
        /// <summary>
        /// The public methods read this flag before they wait on the semaphore. DBInit sets it
        /// right after the connection opens, and Close and RemakeDB clear it before closing.
        /// </summary>
        private static bool ConOpened = false;
        /// <summary>
        /// An initial and maximum count of one makes this a mutex that, unlike lock, can be
        /// awaited. Each method that touches Con takes it first and releases it in finally.
        /// </summary>
        private static readonly SemaphoreSlim DbSemaphore = new SemaphoreSlim(1, 1);
        /// <summary>
        /// Holding the timer in a static field keeps it referenced, because a
        /// System.Threading.Timer with no remaining reference can be garbage-collected and stop
        /// firing.
        /// </summary>
        private static Timer CleanupTimer;

        public static void Init()
        {
            try
            {
                // DBInit runs first so the connection exists before the first purge. If it throws,
                // the catch shows a message box and no timer is created.
                DBInit();
                var dueTime = TimeSpan.FromMinutes(1);
                var interval = TimeSpan.FromHours(1); // 1時間ごとに実行

                // The callback runs on a thread-pool thread. If a purge still holds the semaphore
                // when the next tick arrives, the new purge waits for it instead of running
                // alongside.
                CleanupTimer = new Timer(async _ => await DeleteOldCountLogs(), null, dueTime, interval);
            }
            catch (Exception e)
            {
                // Failures here are only shown to the user, so the application keeps running,
                // possibly with ConOpened still false.
                CommonFunc.ShowErrMsgBox(e, "");
            }
        }

        private static void DBInit()
        {
            Con = new SQLiteConnection($"Data Source={DbPath};Cache=Shared;");
            Con.Open();
            ConOpened = true;

            using (var tableCmd = new SQLiteCommand(Con))
            {
                // CREATE TABLE IF NOT EXISTS leaves an existing table and its rows untouched, so
                // running this on every start keeps stored data. The '[]' default means rows
                // written without CountsJson read back as an empty list.
                tableCmd.CommandText =
                    "CREATE TABLE IF NOT EXISTS LineMinuteLog " +
                    "(Id INTEGER PRIMARY KEY AUTOINCREMENT, " +
                    "LineNum INTEGER NOT NULL, " +
                    "Uuid TEXT NOT NULL, " +
                    "Timestamp DATETIME NOT NULL, " +
                    "Count INTEGER NOT NULL, " +
                    "CountsJson TEXT NOT NULL DEFAULT '[]');";
                tableCmd.ExecuteNonQuery();
            }

            // WAL journaling lets readers proceed while a write is in progress, and SQLite records
            // this mode in the database file itself.
            using (var walCmd = new SQLiteCommand("PRAGMA journal_mode=WAL;", Con))
            {
                walCmd.ExecuteNonQuery();
            }
            // Under WAL, synchronous=NORMAL syncs at checkpoints rather than on every commit. This
            // gives faster writes at the cost of possibly losing the latest commits on power loss.
            using (var syncCmd = new SQLiteCommand("PRAGMA synchronous=NORMAL;", Con))
            {
                syncCmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// As an async void method it cannot be awaited. If another operation holds the semaphore,
        /// the call returns before the connection is actually closed.
        /// </summary>
        public static async void Close()
        {
            await DbSemaphore.WaitAsync();
            try
            {
                // Clearing the flag first makes any call that starts afterwards return early or
                // throw, instead of queuing for a connection that is going away.
                ConOpened = false;
                Con?.Close();
                Con?.Dispose();
                Con = null;
            }
            catch (Exception err)
            {
                CommonFunc.ErrLogWrite(err);
            }
            finally
            {
                DbSemaphore.Release();
            }
        }

        /// <summary>
        /// Unlike the read and delete methods, this throws when the connection is closed. It also
        /// rethrows any database failure after logging it, so callers must handle both cases.
        /// </summary>
        public static async Task Insert(LineMinuteLog log)
        {
            if (!ConOpened)
            {
                throw new InvalidOperationException("SQLite not connected.");
            }
            await DbSemaphore.WaitAsync();
            try
            {
                // The single INSERT runs inside an explicit transaction that is committed before
                // the semaphore is released. If the insert throws, disposing the uncommitted
                // transaction rolls it back.
                using (var transaction = Con.BeginTransaction())
                {
                    string query = @"INSERT INTO LineMinuteLog (LineNum, Uuid, Timestamp, Count, CountsJson) VALUES (@lineNum, @uuid, @time, @count, @countsJson)";
                    using (var cmd = new SQLiteCommand(query, Con, transaction))
                    {
                        cmd.Parameters.AddWithValue("@lineNum", log.LineNum);
                        // The Uuid column receives the UuidCount property, and GetLogs reads it
                        // back into the same property.
                        cmd.Parameters.AddWithValue("@uuid", log.UuidCount);
                        // Timestamps are stored as zero-padded 24-hour text, which sorts in time
                        // order under plain string comparison and which strftime can parse.
                        // GetLogs and DeleteOldCountLogs format their bounds the same way.
                        cmd.Parameters.AddWithValue("@time", log.Timestamp.ToString("yyyy-MM-dd HH:mm:ss"));
                        cmd.Parameters.AddWithValue("@count", log.Count);
                        // A null Counts list is stored as [], so the column always holds valid
                        // JSON, matching the column default.
                        cmd.Parameters.AddWithValue("@countsJson", JsonConvert.SerializeObject(log.Counts ?? new List<CountInfo>()));
                        await cmd.ExecuteNonQueryAsync();
                    }
                    transaction.Commit();
                }
            }
            catch (Exception e)
            {
                CommonFunc.ErrLogWrite(e);
                throw;
            }
            finally
            {
                DbSemaphore.Release();
            }
        }

        /// <summary>
        /// Returns an empty list when the connection is closed. On a database or parse error it
        /// logs the error and returns the rows read so far, so a short list does not by itself mean
        /// the range held fewer rows.
        /// </summary>
        public static async Task<List<LineMinuteLog>> GetLogs(uint lineNum, DateTime from, DateTime to)
        {
            if(!ConOpened)
            {
                return new List<LineMinuteLog>();
            }
            await DbSemaphore.WaitAsync();
            var logs = new List<LineMinuteLog>();
            try
            {
                // Both bounds are inclusive. The comparisons are text comparisons, and they follow
                // time order only because the parameters use the stored format.
                string query = @"SELECT LineNum, Uuid, Timestamp, Count, CountsJson FROM LineMinuteLog WHERE LineNum = @lineNum AND Timestamp >= @from AND Timestamp <= @to ORDER BY Timestamp ASC";
                using (var cmd = new SQLiteCommand(query, Con))
                {
                    cmd.Parameters.AddWithValue("@lineNum", lineNum);
                    cmd.Parameters.AddWithValue("@from", from.ToString("yyyy-MM-dd HH:mm:ss"));
                    cmd.Parameters.AddWithValue("@to", to.ToString("yyyy-MM-dd HH:mm:ss"));
                    using (var reader = await cmd.ExecuteReaderAsync())
                    {
                        while(await reader.ReadAsync())
                        {
                            // An empty or NULL CountsJson, or a JSON null that deserializes to
                            // null, becomes an empty list, so Counts is never null on a returned
                            // record.
                            var log = new LineMinuteLog
                            {
                                LineNum = Convert.ToUInt32(reader["LineNum"]),
                                UuidCount = reader["Uuid"].ToString(),
                                Timestamp = DateTime.Parse(reader["Timestamp"].ToString()),
                                Count = Convert.ToInt32(reader["Count"]),
                                Counts = !string.IsNullOrEmpty(reader["CountsJson"].ToString()) ?
                                    JsonConvert.DeserializeObject<List<CountInfo>>(reader["CountsJson"].ToString()) ?? new List<CountInfo>() :
                                    new List<CountInfo>()
                            };
                            logs.Add(log);
                        }
                    }
                }
            }
            catch(Exception e)
            {
                CommonFunc.ErrLogWrite(e);
            }
            finally
            {
                DbSemaphore.Release();
            }
            return logs;
        }

        /// <summary>
        /// Builds an average one-day profile for one line across every stored date that falls on
        /// the given weekday, numbered 0 for Sunday through 6 for Saturday as strftime('%w')
        /// numbers them. It returns an empty dictionary for invalid arguments or a closed
        /// connection. On an error it logs and returns the dictionary as it stands, which is empty
        /// unless the error came during the final fill.
        /// </summary>
        public static async Task<Dictionary<DateTime, float>> GetWeekdayAverage
            (uint lineNum, int weekday, int unitMin, bool total, CountDir dataType)
        {
            if(unitMin<=0 || unitMin > 1440)
            {
                // 不適切な集計分単位、1日分より大きいと失敗
                return new Dictionary<DateTime, float>();
            }
            if(weekday < 0 || weekday > 6)
            {
                // 不適切な曜日
                return new Dictionary<DateTime, float>();
            }
            if (!ConOpened)
            {
                return new Dictionary<DateTime, float>();
            }
            await DbSemaphore.WaitAsync();
            Dictionary<DateTime, float> dic = new Dictionary<DateTime, float>();
            try
            {
                // strftime('%w', Timestamp)は曜日で0(日曜)-6(土曜)
                string query = @"SELECT Timestamp, Count, CountsJson FROM LineMinuteLog
                            WHERE LineNum = @lineNum AND
                            CAST(strftime('%w', Timestamp) AS INTEGER) = @weekday
                            ORDER BY Timestamp ASC;";
                using (var cmd = new SQLiteCommand(query, Con))
                {
                    cmd.Parameters.AddWithValue("@lineNum", lineNum);
                    cmd.Parameters.AddWithValue("@weekday", weekday);
                    // Keys are date plus slot start, so readings from different days stay apart.
                    // Several rows in the same slot of the same day overwrite each other, and the
                    // last in timestamp order wins.
                    Dictionary<DateTime, float> dailyCounts = new Dictionary<DateTime, float>();
                    using (var reader = await cmd.ExecuteReaderAsync())
                    {
                        while (await reader.ReadAsync())
                        {
                            DateTime timestamp = Convert.ToDateTime(reader["Timestamp"]);
                            string countsJson = reader["CountsJson"].ToString();
                            List<CountInfo> counts = !string.IsNullOrEmpty(countsJson) ?
                                JsonConvert.DeserializeObject<List<CountInfo>>(countsJson) ?? new List<CountInfo>() :
                                new List<CountInfo>();

                            float countValue = 0;
                            // Rows without CountsJson entries contribute 0 for A or B rather than
                            // being skipped, so they still pull those averages down.
                            if (counts.Count == 0)
                            {
                                // Count列の値を使用 (DataDirがTotalと決め打ち)
                                countValue = (dataType == CountDir.Total) ? Convert.ToSingle(reader["Count"]) : 0;
                            }
                            else
                            {
                                // CountsJsonの値を使用
                                if (dataType == CountDir.A)
                                {
                                    // When entries are present, the chosen direction is summed
                                    // over all of them. Any value other than A or B, including
                                    // Total, sums CountTotal.
                                    countValue = counts.Sum(c => c.CountA);
                                }
                                else if (dataType == CountDir.B)
                                {
                                    countValue = counts.Sum(c => c.CountB);
                                }
                                else
                                {
                                    countValue = counts.Sum(c => c.CountTotal);
                                }
                            }
                            // The minute of the day is truncated to its slot. With unitMin 15, 10:37
                            // becomes 10:30; with unitMin 1440, every minute maps to 00:00.
                            DateTime roundedTimestamp = timestamp.Date.AddMinutes(
                                (timestamp.Hour * 60 + timestamp.Minute) / unitMin * unitMin);
                            dailyCounts[roundedTimestamp] = countValue;
                        }
                    }

                    Dictionary<int, List<float>> countsByUnit = new Dictionary<int, List<float>>();
                    foreach (var ts in dailyCounts.Keys.OrderBy(x => x).ToList())
                    {
                        // The slot number counts from midnight, so the same time slot on different
                        // dates lands in the same list. With unitMin 15, 10:30 gives 630 / 15 =
                        // 42.
                        int unitIndex = (ts.Hour * 60 + ts.Minute) / unitMin;
                        float currentCountValue = dailyCounts[ts];
                        // With total false, stored values are treated as running totals: each slot
                        // becomes its increase over the slot unitMin minutes earlier. A slot with
                        // no earlier slot is left out entirely rather than counted as zero. For
                        // this weekday query the 00:00 slot never has an earlier slot, because the
                        // previous day is a different weekday and was not read.
                        if (!total)
                        {
                            // 当該集計単位分前のデータがない場合、集計処理をスキップ
                            DateTime prevMinuteStart = ts.AddMinutes(-unitMin);
                            if (!dailyCounts.ContainsKey(prevMinuteStart))
                            {
                                continue;
                            }
                            float prevValue = dailyCounts[prevMinuteStart];
                            // A drop is taken as a restart, so the current value itself is used.
                            // For example, previous 120 and current 135 give 15, while previous
                            // 135 and current 4 give 4.
                            currentCountValue = (currentCountValue >= prevValue) ? 
                                currentCountValue - prevValue : currentCountValue;
                        }
                        if (!countsByUnit.ContainsKey(unitIndex))
                        {
                            countsByUnit[unitIndex] = new List<float>();
                        }
                        countsByUnit[unitIndex].Add(currentCountValue);
                    }

                    // 0:00から24:00まで集計分ずつで平均値を算出し、Dictionaryに追加する
                    int totalUnits = (int)Math.Ceiling(24 * 60 / (double)unitMin);
                    // ceil(1440 / unitMin) slots cover the whole day: 96 for 15 minutes and 1 for
                    // 1440. For 7 it gives 206, whose last slot starts at 23:55 and spans only
                    // five minutes.
                    for (int i = 0; i < totalUnits; i++)
                    {
                        float average = 0;
                        // Slots with no values report 0, so every slot has a key and an empty slot
                        // cannot be told apart from a true zero average.
                        if (countsByUnit.ContainsKey(i) && countsByUnit[i].Count > 0)
                        {
                            // Math.Round with no mode rounds half to even, so an average of 2.25
                            // becomes 2.2.
                            average = (float)Math.Round(countsByUnit[i].Average(), 1);
                        }
                        // DateTime型に変換して追加
                        dic[new DateTime(2000, 1, 1).AddMinutes(i * unitMin)] = average;
                    }
                }
            }
            catch (Exception e)
            {
                CommonFunc.ErrLogWrite(e);
            }
            finally
            {
                DbSemaphore.Release();
            }
            return dic;
        }

        /// <summary>
        /// Builds the same profile as GetWeekdayAverage, but over every stored date in the given
        /// month across all years. It returns empty for invalid arguments or a closed connection,
        /// and logs errors instead of throwing.
        /// </summary>
        public static async Task<Dictionary<DateTime, float>> GetMonthlyAverage
            (uint lineNum, int month, int unitMin, bool total, CountDir dataType)
        {
            // unitMin: 集計単位（分）（例：1, 15, 60, 1440）
            // month: 1 ～ 12 月指定

            if (unitMin <= 0 || unitMin > 1440)
            {
                // 不適切な集計分単位
                return new Dictionary<DateTime, float>();
            }
            if (month < 1 || month > 12)
            {
                // 不適切な月
                return new Dictionary<DateTime, float>();
            }
            if (!ConOpened)
            {
                return new Dictionary<DateTime, float>();
            }
            await DbSemaphore.WaitAsync();
            Dictionary<DateTime, float> dic = new Dictionary<DateTime, float>();
            try
            {
                // strftime('%m', Timestamp)は01-12で2月->"02"になると注意
                string query = @"SELECT Timestamp, Count, CountsJson FROM LineMinuteLog
                            WHERE LineNum = @lineNum AND
                            CAST(strftime('%m', Timestamp) AS INTEGER) = @month
                            ORDER BY Timestamp ASC;";
                // The CAST in the query turns a zero-padded month such as "02" into 2, so it
                // matches the integer parameter.
                using (var cmd = new SQLiteCommand(query, Con))
                {
                    cmd.Parameters.AddWithValue("@lineNum", lineNum);
                    cmd.Parameters.AddWithValue("@month", month);
                    Dictionary<DateTime, float> dailyCounts = new Dictionary<DateTime, float>();
                    using (var reader = await cmd.ExecuteReaderAsync())
                    {
                        while (await reader.ReadAsync())
                        {
                            DateTime timestamp = Convert.ToDateTime(reader["Timestamp"]);
                            string countsJson = reader["CountsJson"].ToString();
                            List<CountInfo> counts = !string.IsNullOrEmpty(countsJson) ?
                                JsonConvert.DeserializeObject<List<CountInfo>>(countsJson) ?? new List<CountInfo>() :
                                new List<CountInfo>();

                            float countValue = 0;
                            if (counts.Count == 0)
                            {
                                // Count列の値を使用 (DataDirがTotalと決め打ち)
                                countValue = (dataType == CountDir.Total) ? Convert.ToSingle(reader["Count"]) : 0;
                            }
                            else
                            {
                                // CountsJsonの値を使用
                                if (dataType == CountDir.A)
                                {
                                    countValue = counts.Sum(c => c.CountA);
                                }
                                else if (dataType == CountDir.B)
                                {
                                    countValue = counts.Sum(c => c.CountB);
                                }
                                else
                                {
                                    countValue = counts.Sum(c => c.CountTotal);
                                }
                            }
                            // 端数はunitMin分単位まで切り捨て（0時からの分で区切る）
                            DateTime roundedTimestamp = timestamp.Date.AddMinutes(
                                (timestamp.Hour * 60 + timestamp.Minute) / unitMin * unitMin);
                            // Keying matches the weekday version: the last row in a slot of a
                            // given day wins.
                            dailyCounts[roundedTimestamp] = countValue;
                        }
                    }

                    Dictionary<int, List<float>> countsByUnit = new Dictionary<int, List<float>>();
                    foreach (var ts in dailyCounts.Keys.OrderBy(x => x).ToList())
                    {
                        int unitIndex = (ts.Hour * 60 + ts.Minute) / unitMin;
                        float currentCountValue = dailyCounts[ts];
                        // Here the previous day is usually in the same month. The 00:00 slot can
                        // therefore take its increase from the previous day's last slot when that
                        // slot starts exactly unitMin minutes before midnight, as with 15 or 60,
                        // but not with 7. On the first day of a month it is skipped.
                        if (!total)
                        {
                            // 当該集計単位分前のデータがない場合、集計処理をスキップ
                            DateTime prevMinuteStart = ts.AddMinutes(-unitMin);
                            if (!dailyCounts.ContainsKey(prevMinuteStart))
                            {
                                continue;
                            }
                            float prevValue = dailyCounts[prevMinuteStart];
                            currentCountValue = (currentCountValue >= prevValue) ?
                                currentCountValue - prevValue : currentCountValue;
                        }
                        if (!countsByUnit.ContainsKey(unitIndex))
                        {
                            countsByUnit[unitIndex] = new List<float>();
                        }
                        countsByUnit[unitIndex].Add(currentCountValue);
                    }

                    // 0:00から24:00まで集計分ずつで平均値を算出し、Dictionaryに追加する
                    int totalUnits = (int)Math.Ceiling(24 * 60 / (double)unitMin);
                    for (int i = 0; i < totalUnits; i++)
                    {
                        float average = 0;
                        if (countsByUnit.ContainsKey(i) && countsByUnit[i].Count > 0)
                        {
                            average = (float)Math.Round(countsByUnit[i].Average(), 1);
                        }
                        // DateTime型に変換して追加
                        dic[new DateTime(2000, 1, 1).AddMinutes(i * unitMin)] = average;
                    }
                }
            }
            catch (Exception e)
            {
                CommonFunc.ErrLogWrite(e);
            }
            finally
            {
                DbSemaphore.Release();
            }
            return dic;
        }
        /// <summary>
        /// This is the purge the hourly timer runs. The cutoff is the date part of
        /// CommonFunc.GetAiboxTime() minus CountLogKeepDays, so with 30 days every row before
        /// midnight 30 days back is removed, whatever the current hour. Errors are logged, not
        /// thrown, so a failed purge simply waits for the next tick.
        /// </summary>
        public static async Task DeleteOldCountLogs()
        {
            if (!ConOpened)
            {
                return;
            }
            await DbSemaphore.WaitAsync();
            try
            {
                int rowsAffected = 0;

                using (var transaction = Con.BeginTransaction())
                {
                    // 1. 指定日数より古いデータを削除
                    string deleteQuery = "DELETE FROM LineMinuteLog WHERE Timestamp < @limitDate";
                    using (var deleteCommand = new SQLiteCommand(deleteQuery, Con, transaction))
                    {
                        DateTime now = CommonFunc.GetAiboxTime().Date; // 現在日時
                        DateTime limitDate = now.AddDays(-AplSet.Xd.CountLogKeepDays); // 指定日前の日時
                        deleteCommand.Parameters.AddWithValue("@limitDate", limitDate.ToString("yyyy-MM-dd HH:mm:ss"));

                        rowsAffected = await deleteCommand.ExecuteNonQueryAsync();
                        SystemLog.WriteInformation($"[旧ログデータ削除] {rowsAffected}件削除 (閾値:{limitDate:yyyy-MM-dd HH:mm:ss})");
                    }
                    transaction.Commit();
                }

                // 2. 削除行数が1以上ならVACUUMを実行してDBファイルサイズを削減
                // SQLiteのDELETE句でデータを削除しただけではDBファイル自体のサイズには変化が無い
                if (rowsAffected > 0)
                {
                    // VACUUM runs after the transaction has been committed and disposed, because
                    // SQLite refuses to VACUUM inside an open transaction. It rewrites the whole
                    // file while the semaphore is held, so every other operation waits for it.
                    using (var vacuumCommand = new SQLiteCommand("VACUUM;", Con))
                    {
                        await vacuumCommand.ExecuteNonQueryAsync();
                    }
                    // 接続を一度閉じて再接続
                    Con.Close();
                    // Close and Open on the same object reuse its connection string, so Con still
                    // points at the same file. The semaphore is held throughout, so no other
                    // method sees the connection while it is closed.
                    Con.Open();
                }
            }
            catch (Exception e)
            {
                CommonFunc.ErrLogWrite(e);
            }
            finally
            {
                DbSemaphore.Release();
            }
        }

        /// <summary>
        /// Removes every stored row for the line's LineNum and logs the count with the line's
        /// MapName and Name only when rows were removed. It then vacuums and reopens the connection
        /// as DeleteOldCountLogs does. Errors are logged, not thrown.
        /// </summary>
        public static async Task DeleteLineLogs(Line line)
        {
            if (!ConOpened)
            {
                return;
            }
            await DbSemaphore.WaitAsync();
            try
            {
                int rowsAffected = 0;

                // トランザクション開始
                using (var transaction = Con.BeginTransaction())
                {
                    string deleteQuery = "DELETE FROM LineMinuteLog WHERE LineNum = @lineNum";
                    using (var deleteCommand = new SQLiteCommand(deleteQuery, Con, transaction))
                    {
                        deleteCommand.Parameters.AddWithValue("@lineNum", line.LineNum);

                        rowsAffected = await deleteCommand.ExecuteNonQueryAsync();
                        if (rowsAffected > 0)
                        {
                            SystemLog.WriteInformation($"[指定ラインログデータ削除] {line.MapName}－{line.Name} → {rowsAffected}件削除");
                        }
                    }
                    transaction.Commit();
                }

                // 2. 削除行数が1以上ならVACUUMを実行してDBファイルサイズを削減
                // SQLiteのDELETE句でデータを削除しただけではDBファイル自体のサイズには変化が無い
                if (rowsAffected > 0)
                {
                    using (var vacuumCommand = new SQLiteCommand("VACUUM;", Con))
                    {
                        await vacuumCommand.ExecuteNonQueryAsync();
                    }
                    // 接続を一度閉じて再接続
                    Con.Close();
                    Con.Open();
                }
            }
            catch (Exception e)
            {
                CommonFunc.ErrLogWrite(e);
            }
            finally
            {
                DbSemaphore.Release();
            }
        }

        /// <summary>
        /// Replaces the database with an empty one. Under the semaphore it closes and disposes the
        /// connection, deletes the file, and runs DBInit to recreate the file and table, so no
        /// other operation runs between the delete and the reopen. A failure is shown in a message
        /// box. If the failure happens before DBInit opens the connection, ConOpened stays false
        /// and the other methods then return early or throw.
        /// </summary>
        public static async Task RemakeDB()
        {
            await DbSemaphore.WaitAsync();
            try
            {
                if (Con != null)
                {
                    ConOpened = false;
                    Con.Close();
                    Con.Dispose();
                    Con = null;
                }
                if (File.Exists(DbPath))
                {
                    File.Delete(DbPath);
                }
                DBInit();
            }
            catch (Exception e)
            {
                CommonFunc.ShowErrMsgBox(e, "");
            }
            finally
            {
                DbSemaphore.Release();
            }
        }
    }
}
