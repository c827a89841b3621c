/*
 * Two data holders for per-line counts, keyed by LineNum and UuidCount, with a total Count and a
 * breakdown in the namespace-level CountInfo, not CounterData's nested class. LineMinuteLog adds a
 * Timestamp and leaves Counts null until it is set; MinuteMaxCounter starts with an empty list.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace AIBoxLineCountViewer
{
    /// <summary>
    /// ラインの分単位の計数ログ
    /// </summary>
    public class LineMinuteLog
    {
        public uint LineNum;
        public string UuidCount { get; set; }
        public int Count { get; set; }
        public List<CountInfo> Counts { get; set; }
        public DateTime Timestamp { get; set; }
    }

    /// <summary>
    /// ラインの分単位の最大計数を保持するクラス
    /// </summary>
    public class MinuteMaxCounter
    {
        public uint LineNum { get; set; }
        public string UuidCount { get; set; } = "";
        public int Count { get; set; }
        public List<CountInfo> Counts { get; set; } = new List<CountInfo>();
    }
}
