/*
 * Runs FormMain and Program.Main end to end against a StandIn object on local ports. The first
 * test connects, waits for counts to reach counters.dat, then disposes and restarts the StandIn to
 * watch the connection alert appear and close. The second test saves an admin with auto login,
 * starts Main by reflection and logs out from the main form. Dispose remakes the database after
 * each test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace AIBoxLineCountViewer.Tests
{
    [Collection("StandIn")]
    public class MainFormTests : TestBase
    {
        /// <summary>
        /// This is the port for the StandIn built inside the first test; the logout test uses
        /// StandIn.HttpPort instead.
        /// </summary>
        private const int HttpPort = 18180;

        public override void Dispose()
        {
            // FormMain の終了でカウントログが閉じられるので開き直す
            Ui.Sync(() => SQLiteHelper.RemakeDB());
            base.Dispose();
        }

        [Fact]
        public void ConnectsTakesTheBoxTimeAndStoresCountsAndWatchesTheConnection()
        {
            AplSet.Xd.AIBox = new AplSet.AIBoxSet { IP = "127.0.0.1", Port = HttpPort, Https = false, RtspPort = 15654 };
            // The base time starts far from the present. The later check that GetAiboxTime is
            // within three seconds of now therefore passes only once the time has been taken from
            // the box.
            CommonFunc.SetTmBase(new DateTime(2000, 1, 1));
            CounterData.SaveLines(new List<Line> { OpenLine(1, 1, "11111111-0000-0000-0000-000000000001", "11111111-aaaa-0000-0000-000000000001") });
            var alerts = new List<string>();
            bool alertClosed = false;
            using (var box = new StandIn(HttpPort, 15654))
            {
                FormMain form = null;
                IDisposable dialogs = null;
                Ui.Run(() =>
                {
                    dialogs = Ui.OnDialog(f =>
                    {
                        if (f is FormMain) return;
                        alerts.Add(f.GetType().Name);
                        // The connection alert is left open with a FormClosed flag so that the
                        // reconnect can be observed. Every other form is closed at once but still
                        // recorded, which the final assertion turns into a failure.
                        if (f is FormConnectionAlart) f.FormClosed += (s, e) => alertClosed = true; else f.Close();
                    });
                    form = new FormMain();
                    form.Show();
                    // The 20000 limit gives the connection time to write counters.dat containing
                    // the counter name.
                    Assert.True(Ui.WaitFor(() => File.Exists("counters.dat") && File.ReadAllText("counters.dat").Contains("正面入口"), 20000), "counts");
                    Assert.InRange((CommonFunc.GetAiboxTime() - DateTime.Now).TotalSeconds, -3, 3);
                    Assert.Equal("00:1A:2B:3C:4D:5E", AplSet.Xd.AIBox.Mac);
                    var zone = CounterData.Counters.Single().Zones.Single();
                    Assert.Equal(1u, zone.LineNum);
                    Assert.Equal(19, zone.CountTotal);
                });

                // 2 回続けて応答がないと切断通知を出し、復旧すると閉じる（通知はモーダルなのでこのスレッドで待つ）
                box.Dispose();
                // SpinWait.SpinUntil polls on this thread for up to 30000 ms.
                Assert.True(SpinWait.SpinUntil(() => alerts.Contains("FormConnectionAlart"), 30000), "disconnected");
                box.Start();
                Assert.True(SpinWait.SpinUntil(() => alertClosed, 30000), "reconnected");
                Ui.Run(() =>
                {
                    form.DialogResult = DialogResult.Retry;
                    form.Close();
                    form.Dispose();
                    dialogs.Dispose();
                });
            }
            // Exactly one form other than FormMain may appear over the whole test.
            Assert.Equal(new[] { "FormConnectionAlart" }, alerts);
        }

        /// <summary>
        /// Accepts the StandIn given to the "StandIn" collection; the body does not keep it.
        /// </summary>
        public MainFormTests(StandIn box)
        {
        }

        [Fact]
        public void LogoutGoesBackToTheLogin()
        {
            AplSet.Xd.AIBox = new AplSet.AIBoxSet { IP = "127.0.0.1", Port = StandIn.HttpPort, Https = false, RtspPort = StandIn.RtspPort };
            UserFunc.Users = new List<UserFunc.UserInfo> { new UserFunc.UserInfo { Uid = "admin", Pass = "admin123", Admin = true } };
            UserFunc.SaveUsers();
            // An admin saved together with AutoLoginUid lets Main skip the login form on its first
            // pass.
            AplSet.Xd.AutoLoginUid = "admin";
            AplSet.SaveSetting();
            var seen = new List<string>();
            Ui.Run(() =>
            {
                using (Ui.OnDialog(f =>
                {
                    seen.Add(f.GetType().Name);
                    if (f is FormMain main)
                    {
                        // 接続して時刻を取るまで待ってからログアウトする
                        Ui.WaitFor(() => Ui.Field(main, "TmUpdateTmBase") != null, 20000);
                        Ui.Call(main, "LabelLogout_Click", null, EventArgs.Empty);
                    }
                    else if (f is FormLogin)
                        f.Close();
                    else
                        f.DialogResult = DialogResult.Yes;
                }))
                {
                    // Main is private and static, so it is found by reflection and invoked with no
                    // arguments.
                    typeof(Program).GetMethod("Main", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).Invoke(null, null);
                }
            });
            // 自動ログイン → メイン画面 → ログアウトの確認 → ログイン画面
            Assert.Equal(new[] { "FormMain", "MessageBoxForm", "FormLogin" }, seen);
        }
    }
}
