/*
 * Camera picture box that fills its cell with a one-pixel margin and zooms images, keeping their
 * aspect ratio.
 */
using System.Windows.Forms;

namespace AIBoxLineCountViewer
{
    public class ExPictureBoxSplit : ExPictureBoxCam
    {
        public ExPictureBoxSplit(int idx, System.EventHandler evt): base(idx, evt)
        {
            this.Dock = DockStyle.Fill;
            this.Margin = new Padding(1);
            this.SizeMode = PictureBoxSizeMode.Zoom;
        }
    }
}
