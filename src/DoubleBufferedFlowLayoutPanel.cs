/*
 * Flow layout panel that paints double-buffered and repaints fully on every resize.
 */
using System.Windows.Forms;

namespace AIBoxLineCountViewer
{
    public class DoubleBufferedFlowLayoutPanel : FlowLayoutPanel
    {
        public DoubleBufferedFlowLayoutPanel()
        {
            this.DoubleBuffered = true;
            this.ResizeRedraw = true;
        }
    }
}
