using System.Drawing;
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

        [Fact]
        public void TheLiveViewShowsMovingFramesFromTheStream()
        {
            AplSet.Xd.AIBox.IP = "127.0.0.1";
            AplSet.Xd.AIBox.RtspPort = StandIn.RtspPort;
            Ui.Run(() =>
            {
                using (var form = new Form { Size = new Size(400, 300) })
                {
                    var view = new ExPictureBoxSingle(1, null) { Dock = DockStyle.Fill, Running = true };
                    form.Controls.Add(view);
                    form.Show();
                    view.ConnectCam();

                    Assert.True(Ui.WaitFor(() => view.Image != null, 20000), "first frame");
                    Assert.Equal(new Size(320, 240), view.Image.Size);
                    string first = Frame(view.Image);
                    Assert.True(Ui.WaitFor(() => Frame(view.Image) != first, 20000), "moving");

                    view.DisconnectCameraAsync();
                    Assert.True(Ui.WaitFor(() => (bool)Ui.Field(view, "ProcNewFrameThreadStopped")), "stopped");
                }
            });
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
                    var shown = System.Threading.Tasks.Task.Run(() => view.ShowConnecting());
                    Assert.True(Ui.WaitFor(() => shown.IsCompleted));
                    var state = (Label)Ui.Field(view, "LblState");
                    Assert.True(Ui.WaitFor(() => state.Text.StartsWith("接続中"), 2000));
                }
            });
        }
    }
}
