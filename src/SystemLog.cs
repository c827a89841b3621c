using System;
using System.IO;

namespace AIBoxLineCountViewer
{
    /// <summary>
    /// システムログ（日毎のログファイルに追記する）
    /// </summary>
    public static class SystemLog
    {
        /// <summary>
        /// ログファイル名の書式（maps.dat などと同じく作業フォルダに置く）
        /// </summary>
        private const string LogFileFormat = "SystemLog_{0:yyyyMMdd}.log";

        /// <summary>
        /// UIスレッド・タイマー・スレッドプールからの書込みの排他制御オブジェクト
        /// </summary>
        private static readonly object WriteLock = new object();

        public static void WriteInformation(string msg)
        {
            Write("INFO", msg);
        }

        public static void WriteError(string msg)
        {
            Write("ERROR", msg);
        }

        public static void WriteException(Exception ex)
        {
            Write("EXCEPTION", ex?.ToString() ?? "");
        }

        private static void Write(string level, string msg)
        {
            DateTime now = DateTime.Now;
            try
            {
                lock (WriteLock)
                {
                    File.AppendAllText(string.Format(LogFileFormat, now),
                        string.Format("{0:yyyy/MM/dd HH:mm:ss.fff} [{1}] {2}\r\n", now, level, msg));
                }
            }
            catch (Exception ex)
            {
                CommonFunc.DebugWrite(ex);
            }
        }
    }
}
