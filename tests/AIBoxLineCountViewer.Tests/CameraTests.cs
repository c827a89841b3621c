/*
 * Drives the live camera views over RTSP from the StandIn fixture. ExPictureBoxSingle must show
 * changing 320x240 frames and stop its frame thread on disconnect, and it must not move on while a
 * timed-out open is still running. ExPictureBoxCam must update its connecting label when called
 * off the UI thread. ShowLiveView writes the box IP and RTSP port into the global AplSet settings
 * before ConnectCam, and both live-view tests rely on that order. The timeout test places a TCP
 * relay between the view and the fixture and then reads the system log to see which step the
 * connection reached.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace AIBoxLineCountViewer.Tests
{
    [Collection("StandIn")]
    public class CameraTests : TestBase
    {
        public CameraTests(StandIn box)
        {
        }

        /// <summary>
        /// Fingerprints a frame by reading every 16th pixel across and down from a Bitmap copy and
        /// joining the ARGB values. At 320x240 that is 20 x 15 = 300 samples, and equal strings
        /// mean every sampled pixel matched.
        /// </summary>
        private static string Frame(Image image)
        {
            using (var bmp = new Bitmap(image))
            {
                var sb = new System.Text.StringBuilder();
                for (int x = 0; x < bmp.Width; x += 16)
                    for (int y = 0; y < bmp.Height; y += 16) sb.Append(bmp.GetPixel(x, y).ToArgb());
                return sb.ToString();
            }
        }

        /// <summary>
        /// 127.0.0.1 の rtspPort につないだライブ映像を開いて body を実行する
        /// </summary>
        private static void ShowLiveView(int rtspPort, Action<ExPictureBoxSingle> body)
        {
            AplSet.Xd.AIBox.IP = "127.0.0.1";
            AplSet.Xd.AIBox.RtspPort = rtspPort;
            Ui.Run(() =>
            {
                using (var form = new Form { Size = new Size(400, 300) })
                {
                    // Running is set before ConnectCam, and disposing the form at the end of the
                    // using block disposes the view once body returns.
                    var view = new ExPictureBoxSingle(1, null) { Dock = DockStyle.Fill, Running = true };
                    form.Controls.Add(view);
                    form.Show();
                    view.ConnectCam();
                    body(view);
                }
            });
        }

        [Fact]
        public void TheLiveViewShowsMovingFramesFromTheStream()
        {
            ShowLiveView(StandIn.RtspPort, view =>
            {
                Assert.True(Ui.WaitFor(() => view.Image != null, 20000), "first frame");
                Assert.Equal(new Size(320, 240), view.Image.Size);
                string first = Frame(view.Image);
                // The view must replace its Image with a frame whose fingerprint differs from the
                // first, which shows the stream keeps moving.
                Assert.True(Ui.WaitFor(() => Frame(view.Image) != first, 20000), "moving");

                view.DisconnectCameraAsync();
                // ProcNewFrameThreadStopped is private and read through Ui.Field. The disconnect
                // call is not awaited, so the test polls.
                Assert.True(Ui.WaitFor(() => (bool)Ui.Field(view, "ProcNewFrameThreadStopped")), "stopped");
            });
        }

        [Fact]
        public void AnOpenThatEndsAfterItsTimeoutIsNotTakenForTheRetry()
        {
            // 1 回目の接続は 10 秒の待ちの後、再試行中に中継し始め、2 回目の接続には答えない
            var listener = new TcpListener(IPAddress.Loopback, 0);
            // Port 0 lets the OS pick a free port, which is read back from LocalEndpoint when the
            // view connects.
            listener.Start();
            var sockets = new List<TcpClient>();
            Task.Run(async () =>
            {
                for (int n = 0; ; n++)
                {
                    var client = await listener.AcceptTcpClientAsync();
                    lock (sockets) sockets.Add(client);
                    // Only the first connection goes on to the relay. Every later one is accepted
                    // and kept for cleanup but never answered.
                    if (n > 0) continue;
                    // 18 s is past the first open's 10 s wait and inside the 22 s the view is
                    // watched, so relayed data arrives while the retry is still pending.
                    await Task.Delay(18000);
                    var server = new TcpClient("127.0.0.1", StandIn.RtspPort);
                    lock (sockets) sockets.Add(server);
                    // The two unawaited CopyToAsync calls pump bytes in both directions between
                    // the view and the fixture's RTSP port.
                    _ = client.GetStream().CopyToAsync(server.GetStream());
                    _ = server.GetStream().CopyToAsync(client.GetStream());
                }
            });
            try
            {
                ShowLiveView(((IPEndPoint)listener.LocalEndpoint).Port, view =>
                {
                    Ui.WaitFor(() => false, 22000);
                    view.DisconnectCameraAsync();
                });
            }
            finally
            {
                listener.Stop();
                // Stopping the listener ends the accept loop, and closing every tracked socket
                // ends the relays.
                lock (sockets) sockets.ForEach(s => s.Close());
            }
            // 再試行のオープンは終わっていないので、ストリーム開始へ進まない
            string log = File.ReadAllText(Directory.GetFiles(Dir, "SystemLog_*.log")[0]);
            Assert.Contains("ファイルがオープンできませんでした。", log);
            Assert.DoesNotContain("正常なサイズ情報が取得できませんでした。", log);
        }

        [Fact]
        public void TheConnectingDotsMoveWhenShownFromTheDecodeThread()
        {
            Ui.Run(() =>
            {
                using (var form = new Form())
                {
                    var view = new ExPictureBoxCam(0, null) { Dock = DockStyle.Fill };
                    form.Controls.Add(view);
                    form.Show();
                    // ShowConnecting runs on a thread-pool task rather than the UI thread, as a
                    // decode thread would call it.
                    var shown = Task.Run(() => view.ShowConnecting());
                    Assert.True(Ui.WaitFor(() => shown.IsCompleted));
                    // LblState is private and read through Ui.Field.
                    var state = (Label)Ui.Field(view, "LblState");
                    Assert.True(Ui.WaitFor(() => state.Text.StartsWith("接続中"), 2000));
                }
            });
        }
    }
}
