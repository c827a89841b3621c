/*
 * A picture box for one camera channel. It shows a "CH n : name" caption centred at the top, a
 * centred status label for "no image" or an animated "connecting" text, and four blue edge panels
 * while Selected. SetImage stores its own Bitmap copy and disposes the one it replaces, so the
 * caller keeps the bitmap it passed. Setting Running to false clears the picture and makes later
 * frames be ignored. Double-clicks on the box or on either label reach the handler given to the
 * constructor, with the box as sender.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace AIBoxLineCountViewer
{
    public class ExPictureBoxCam : PictureBox
    {
        public string CamName
        {
            get { return _CamName; }
            set
            {
                _CamName = value;
                // The shown number is Idx + 1, so Idx 0 named "Gate" reads "CH1 : Gate". The label
                // is re-centred using its auto-sized width.
                LblCamName.Text = string.Format("CH{0} : ", Idx + 1) + _CamName;
                LblCamName.Left = (this.Width - LblCamName.Width) / 2;
                LblCamName.Visible = true;
            }
        }
        private string _CamName;

        public bool Running
        {
            get { return _Running; }
            set
            {
                _Running = value;
                // Turning Running back on shows nothing until the next SetImage call.
                if (!_Running)
                    SetImage(null);
            }
        }
        private bool _Running = true;

        public int Idx;
        public bool Selected
        {
            get { return _Selected; }
            set
            {
                _Selected = value;
                foreach (var pnl in PanelSelected)
                    pnl.Visible = _Selected;
            }
        }
        private bool _Selected;

        private readonly System.Windows.Forms.Label LblCamName = new System.Windows.Forms.Label();
        private readonly System.Windows.Forms.Label LblState = new System.Windows.Forms.Label();
        private readonly List<Panel> PanelSelected = new List<Panel>();

        private readonly EventHandler EvtDoubleClick;

        public ExPictureBoxCam(int idx, EventHandler evt)
        {
            Idx = idx;
            // Idx is assigned first because the CamName setter reads it. The setter makes the
            // caption visible, and the line below hides it again.
            CamName = "";
            EvtDoubleClick = evt;

            this.BackColor = Color.Black;
            // 名称
            this.DoubleClick += OnDoubleClick;
            LblCamName.ForeColor = Color.White;
            LblCamName.AutoSize = true;
            LblCamName.Top = 3;
            LblCamName.Visible = false;
            // The labels lie over the picture and would swallow double-clicks, so they forward
            // them too.
            LblCamName.DoubleClick += OnDoubleClick;
            this.Controls.Add(LblCamName);

            // 映像信号なしなどの表示用
            LblState.Visible = false;
            LblState.ForeColor = Color.White;
            LblState.AutoSize = true;
            LblState.Font = new Font(LblState.Font.FontFamily, LblState.Font.Size + 3, LblState.Font.Style);
            LblState.Text = "映像なし";
            LblState.DoubleClick += OnDoubleClick;
            this.Controls.Add(LblState);

            // 選択時の四辺表示用
            for (int i = 0; i < 4; i++)
                PanelSelected.Add(new Panel());

            // The border panels are sized from the size the box has at construction; their anchors
            // keep them on the edges as it resizes.
            int borderSize = 3;
            PanelSelected[0].Location = new Point(0, 0);
            PanelSelected[0].Size = new Size(this.Width, borderSize);
            PanelSelected[0].Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

            PanelSelected[1].Location = new Point(0, this.Bottom - borderSize);
            PanelSelected[1].Size = new Size(this.Width, borderSize);
            PanelSelected[1].Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            PanelSelected[2].Location = new Point(0, 0);
            PanelSelected[2].Size = new Size(borderSize, this.Height);
            PanelSelected[2].Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;

            PanelSelected[3].Location = new Point(this.Right - borderSize, 0);
            PanelSelected[3].Size = new Size(borderSize, this.Height);
            PanelSelected[3].Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;

            foreach (var pnl in PanelSelected)
            {
                pnl.BackColor = Color.RoyalBlue;
                pnl.Visible = false;
                this.Controls.Add(pnl);
            }

            // Drives the dot animation every 300 ms while connecting is shown.
            TmShowConnecting = new Timer();
            TmShowConnecting.Interval = 300;
            TmShowConnecting.Tick += OnTimerTick;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                TmShowConnecting?.Stop();
            }
            base.Dispose(disposing);
        }

        private void OnDoubleClick(object sender, EventArgs e)
        {
            EvtDoubleClick?.Invoke(this, e);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            try
            {
                // The label is centred using the width of the fixed "no image" text and then given
                // back its current text, so the animated connecting text keeps a stable left edge.
                var text = LblState.Text;
                LblState.Text = "映像なし";
                LblState.Top = (this.Height - LblState.Height) / 2;
                LblState.Left = (this.Width - LblState.Width) / 2;
                LblState.Text = text;

                LblCamName.Left = (this.Width - LblCamName.Width) / 2;
            }
            catch (Exception ex)
            {
                CommonFunc.ErrLogWrite(ex);
            }
        }


        /// <summary>
        /// 映像をセット
        /// </summary>
        /// <param name="image"></param>
        public void SetImage(Bitmap image)
        {
            try
            {
                if (image != null)
                {
                    LblState.Visible = false;
                    // While not running, a frame only hides the status label and leaves the
                    // current picture unchanged.
                    if (_Running)
                    {
                        // The new copy is assigned before the old image is disposed, so the box
                        // never holds a disposed image.
                        var old = Image;
                        Image = new Bitmap(image);
                        old?.Dispose();
                    }
                }
                else
                {
                    // 表示中の複製を破棄する
                    var old = Image;
                    Image = null;
                    old?.Dispose();
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ErrLogWrite(ex);
            }
        }

        /// <summary>
        /// NoImageの表示/非表示設定
        /// </summary>
        /// <param name="value"></param>
        public void ShowNoImage(bool value)
        {
            try
            {
                if (value)
                {
                    SetImage(null);

                    LblState.Text = "映像なし";
                    // Gray marks "no image", while the connecting state uses white.
                    LblState.ForeColor = Color.Gray;
                }
                LblState.Visible = value;
            }
            catch (Exception ex)
            {
                CommonFunc.ErrLogWrite(ex);
            }
        }

        /// <summary>
        /// Connectingの表示/非表示
        /// </summary>
        /// <param name="value"></param>
        public void ShowConnecting(bool value = true)
        {
            try
            {
                // The timer and the label are updated on the UI thread when called from another
                // thread; a timer started on a thread without a message loop never ticks.
                if (this.InvokeRequired)
                {
                    // Invoke blocks until the UI thread has applied the change.
                    this.Invoke(new Action(() =>
                    {
                        TmShowConnecting.Enabled = value;
                        if (value)
                            LblState.ForeColor = Color.White;
                        LblState.Visible = value;
                    }));
                }
                else
                {
                    TmShowConnecting.Enabled = value;
                    if (value)
                        LblState.ForeColor = Color.White;
                    LblState.Visible = value;
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ErrLogWrite(ex);
            }
        }

        private readonly Timer TmShowConnecting;
        private int ShowConnectingDotCount;
        private void OnTimerTick(object sender, EventArgs e)
        {
            // Cycles 1 to 4, giving 0 to 3 dots; from 4 it wraps to 1 and shows the bare text.
            ShowConnectingDotCount = (ShowConnectingDotCount % 4) + 1;
            LblState.Text = "接続中" + new string('.', ShowConnectingDotCount - 1);
        }

        public void Clear()
        {
            // This leaves the caption visible as "CHn : " with no name.
            CamName = "";
            LblState.Visible = false;
            SetImage(null);
        }

    }
}
