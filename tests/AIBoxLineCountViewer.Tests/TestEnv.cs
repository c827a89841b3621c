/*
 * Gives every test shared scaffolding. TestBase starts each test in a fresh temporary working
 * folder, replaces the application's static collections, clears CountLogger's private per-minute
 * maximums by reflection and remakes the count log database. Ui owns one background STA thread
 * that creates a control and then loops forever, running queued actions and pumping messages. Run
 * hands a body to that thread, blocks until it ends, and rethrows its exception or one caught by
 * an OnDialog handler. StandIn starts the stub device script under python3 on rewritten ports and
 * waits for its HTTP port. The assembly attribute runs tests one at a time, since all this state
 * is static and shared.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using AIBoxLineCountViewer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AIBoxLineCountViewer.Tests
{
    /// <summary>
    /// 各テストを空の作業フォルダ（maps.dat などの置き場所）と初期状態の静的データで始める
    /// </summary>
    public abstract class TestBase : IDisposable
    {
        /// <summary>
        /// Static, so SQLiteHelper.Init runs once per test process, after the first RemakeDB; later
        /// constructors only remake the database.
        /// </summary>
        private static bool DbReady;
        protected readonly string Dir;

        protected TestBase()
        {
            // An empty Run triggers Ui's static constructor and blocks until the UI thread is
            // taking work, before any test touches Windows Forms.
            Ui.Run(() => { });
            // The "N" format gives a GUID without hyphens, so each test gets its own folder name.
            Dir = Path.Combine(Path.GetTempPath(), "aibox-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Dir);
            // The current directory is process-wide, so relative data paths resolve into this
            // test's folder for every thread until Dispose.
            Directory.SetCurrentDirectory(Dir);
            // Each static collection is replaced with a new empty one, and the login user is an
            // administrator, so no data from an earlier test is seen.
            CounterData.Maps = new List<Map>();
            CounterData.Lines = new List<Line>();
            CounterData.Counters = new List<Counter>();
            AlartManager.Sets = new List<AlartManager.AlartSet>();
            UserFunc.Users = new List<UserFunc.UserInfo>();
            UserFunc.LoginUser = new UserFunc.UserInfo { Uid = "admin", Pass = "admin123", Admin = true };
            AplSet.Xd = new AplSet.XMLData();
            CommonFunc.SetTmBase(DateTime.Now);
            // 前のテストの分単位の最大値を持ち越さない
            ((System.Collections.IDictionary)typeof(CountLogger).GetField("MaxCounters", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null)).Clear();
            // カウントログは作業フォルダに作り直す（初回のみ削除タイマーも開始）
            Ui.Sync(() => SQLiteHelper.RemakeDB());
            if (!DbReady)
            {
                SQLiteHelper.Init();
                DbReady = true;
            }
        }

        /// <summary>
        /// Only the current directory moves back to the temp root, so the test folder is no longer
        /// in use; the folder and its files stay on disk.
        /// </summary>
        public virtual void Dispose()
        {
            Directory.SetCurrentDirectory(Path.GetTempPath());
        }

        /// <summary>
        /// 24時間営業のライン
        /// </summary>
        protected static Line OpenLine(uint num, uint map, string uuidCount, string uuidArea, LineKind kind = LineKind.People)
        {
            return new Line
            {
                LineNum = num, MapNum = map, Name = "Line" + num, Kind = kind, UuidCount = uuidCount, UuidArea = uuidArea,
                OpenTimes = Enumerable.Range(0, 7).Select(i => new OpenTime { FullOpen = true }).ToList()
            };
        }

        /// <summary>
        /// Stores one minute log with a single "人間" count and UuidCount "u"; Count is the sum, so
        /// a=4, b=2 stores 6.
        /// </summary>
        protected static void InsertLog(uint lineNum, DateTime time, int a, int b)
        {
            Ui.Sync(() => SQLiteHelper.Insert(new LineMinuteLog
            {
                LineNum = lineNum, UuidCount = "u", Timestamp = time, Count = a + b,
                Counts = new List<CountInfo> { new CountInfo { Name = "人間", CountA = a, CountB = b } }
            }));
        }
    }

    /// <summary>
    /// Windows Forms を専用スレッドで動かし、メッセージを回しながら待つ
    /// </summary>
    public static class Ui
    {
        /// <summary>
        /// Created on the UI thread and used only to post the emergency closing of forms after a
        /// timeout.
        /// </summary>
        private static Control Invoker;
        /// <summary>
        /// Run adds to this queue and the UI loop is its only consumer.
        /// </summary>
        private static readonly System.Collections.Concurrent.BlockingCollection<Action> Work = new System.Collections.Concurrent.BlockingCollection<Action>();

        /// <summary>
        /// Mono の WindowsFormsSynchronizationContext は最初にコントロールを作ったスレッドへ Post するので、
        /// 全テストの画面処理をメッセージを回し続ける 1 本のスレッドで行う
        /// </summary>
        static Ui()
        {
            // テストランナーが待ちで塞ぐスレッドの分、スレッドプールを最初から確保しておく
            ThreadPool.SetMinThreads(32, 32);
            var thread = new Thread(() =>
            {
                // Windows Forms then throws exceptions from event handlers instead of showing its
                // own error dialog; those raised inside a queued action reach the catch in Run's
                // wrapper.
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
                Invoker = new Control();
                // Forcing the handle gives BeginInvoke a window to post to.
                Invoker.CreateControl();
                while (true)
                {
                    // TryTake waits at most 10 ms and runs at most one action per pass, so timers
                    // and posted callbacks keep being pumped even when the queue is empty.
                    if (Work.TryTake(out Action action, 10)) action();
                    Application.DoEvents();
                }
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>
        /// Must not be called from inside another Run body: the UI thread would be blocked in the
        /// outer body, and the inner wait would only end at the timeout.
        /// </summary>
        public static void Run(Action body)
        {
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                Work.Add(() =>
                {
                    try { body(); }
                    catch (Exception ex) { error = ex; }
                    finally { done.Set(); }
                });
                // After 120 s the UI thread is most likely stuck in a modal loop, which still
                // handles posted messages, so closing every open form lets it unwind. The method
                // waits up to 30 s more and then throws TimeoutException regardless.
                if (!done.Wait(120000))
                {
                    // 誰も閉じないモーダル画面で止まった場合は、開いている画面を全て閉じてテストを失敗にする
                    Invoker.BeginInvoke((Action)(() => { foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Close(); }));
                    done.Wait(30000);
                    throw new TimeoutException("UI thread did not finish");
                }
            }
            // An exception from the body wins over one recorded by a dialog handler; either way
            // DialogError is cleared so it cannot fail the next test.
            error = error ?? DialogError;
            DialogError = null;
            if (error != null) throw new Exception("UI thread failed", error);
        }

        /// <summary>
        /// 同期コンテキストを持ち込まずに非同期処理を待つ
        /// </summary>
        public static void Sync(Func<Task> action)
        {
            // Task.Run starts the delegate on a pool thread with no synchronization context, so
            // its awaits cannot deadlock on the blocked caller; GetResult rethrows the original
            // exception rather than an AggregateException.
            Task.Run(action).GetAwaiter().GetResult();
        }

        public static T Sync<T>(Func<Task<T>> action)
        {
            return Task.Run(action).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Pumps messages, checks, then sleeps 20 ms, so when called on the UI thread posted work
        /// and timers still run. After the timeout (10 s by default) one last check gives the
        /// result.
        /// </summary>
        public static bool WaitFor(Func<bool> condition, int timeoutMs = 10000)
        {
            var sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < timeoutMs)
            {
                Application.DoEvents();
                if (condition()) return true;
                Thread.Sleep(20);
            }
            return condition();
        }

        /// <summary>
        /// 新しく開いたフォーム（メッセージボックス・ダイアログ）を handler に渡す。戻り値の Dispose で止める
        /// </summary>
        private static Exception DialogError;

        /// <summary>
        /// Forms already open at the call are marked seen and never handed over. The Forms timer
        /// ticks every 100 ms on the thread pumping messages, and each newly visible form is handed
        /// over once. Disposing the returned timer stops it.
        /// </summary>
        public static IDisposable OnDialog(Action<Form> handler)
        {
            var seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // 後から呼ぶので、handler の中でモーダルが開いてもタイマーは動き続ける
                    if (f.Visible && seen.Add(f)) f.BeginInvoke((Action)(() =>
                    {
                        // A failing handler records its exception and closes the form, so a modal
                        // wait ends and Run reports the failure; only the latest such error is
                        // kept.
                        try { handler(f); }
                        catch (Exception ex) { DialogError = ex; f.Close(); }
                    }));
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// Depth-first walk that yields each control before its children.
        /// </summary>
        public static IEnumerable<Control> AllControls(Control root)
        {
            foreach (Control c in root.Controls)
            {
                yield return c;
                foreach (var child in AllControls(c)) yield return child;
            }
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            // Find with true searches every descendant; First throws when no control has the name,
            // and the cast throws when it has another type.
            return (T)root.Controls.Find(name, true).First();
        }

        public static object Field(object target, string name)
        {
            // NonPublic|Instance does not return private fields declared on a base class; a
            // missing field gives a NullReferenceException.
            return target.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(target);
        }

        public static object Call(object target, string name, params object[] args)
        {
            // The method is looked up by name only, so overloads make GetMethod throw; the return
            // value comes back boxed.
            return target.GetType().GetMethod(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(target, args);
        }
    }

    /// <summary>
    /// 計数装置の代替（stubs/aibox/run）をテスト用の設定とポートで起動する
    /// </summary>
    public sealed class StandIn : IDisposable
    {
        public const int HttpPort = 18080;
        public const int RtspPort = 15554;
        public readonly string ConfigFile;
        private readonly int Port;
        private Process Proc;

        public StandIn() : this(HttpPort, RtspPort)
        {
        }

        /// <summary>
        /// Walks up from the test binaries until a folder holds stubs/aibox/run. The sample config
        /// is then copied with only the exact texts "http_port": 8080 and "rtsp_port": 5554 swapped
        /// for the given ports.
        /// </summary>
        internal StandIn(int httpPort, int rtspPort)
        {
            Port = httpPort;
            ConfigFile = Path.Combine(Path.GetTempPath(), $"aibox-standin-test-{httpPort}.json");
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "stubs", "aibox", "run"))) root = Path.GetDirectoryName(root);
            string sample = File.ReadAllText(Path.Combine(root, "stubs", "aibox", "config.json"));
            File.WriteAllText(ConfigFile, sample.Replace("\"http_port\": 8080", "\"http_port\": " + httpPort).Replace("\"rtsp_port\": 5554", "\"rtsp_port\": " + rtspPort));
            // Set before Start, which reads it.
            Root = root;
            Start();
        }

        private readonly string Root;

        public void Start()
        {
            string root = Root;
            // Both paths are quoted so folders with spaces survive argument parsing.
            Proc = Process.Start(new ProcessStartInfo("/usr/bin/python3", $"\"{Path.Combine(root, "stubs", "aibox", "run")}\" \"{ConfigFile}\"")
            {
                UseShellExecute = false
            });
            // Polls every 100 ms for up to 15 s and returns silently even if the port never opens.
            var sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < 15000 && !PortOpen(Port)) Thread.Sleep(100);
        }

        private static bool PortOpen(int port)
        {
            try
            {
                // Any successful connect counts as open, and the connection is closed at once.
                using (var client = new TcpClient("127.0.0.1", port)) return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        public void Dispose()
        {
            // Kill only if still running, then WaitForExit so the process has fully ended before
            // the port can be reused.
            if (!Proc.HasExited) Proc.Kill();
            Proc.WaitForExit();
        }
    }

    /// <summary>
    /// Test classes marked [Collection("StandIn")] share one StandIn, built before the first of
    /// them and disposed after the last.
    /// </summary>
    [CollectionDefinition("StandIn")]
    public class StandInCollection : ICollectionFixture<StandIn>
    {
    }
}
