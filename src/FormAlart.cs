/*
 * Shows a notice window with a message and a time or info line, and may play a sound while it is
 * open. One constructor takes the values one by one and the other copies them from an
 * AlartManager.AlartSet. The Load handler then starts the sound and, when TmShow is above zero, a
 * one-second countdown that closes the form. Sound numbers 1 to 4 play built-in resources through
 * SoundPlayer, and 0 plays a file through NAudio. FormClosing stops and releases whichever player
 * was started.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace AIBoxLineCountViewer
{
    /// <summary>
    /// 通知アラート
    /// </summary>
    public class FormAlart : Form
    {
        //通知パネル表示秒数
        private int TmShow = 0;

        //通知音再生
        private bool Sound = false;
        /// <summary>
        /// Also read by the NAudio PlaybackStopped handler; StopNAudio clears it so that handler
        /// cannot restart playback.
        /// </summary>
        private bool SoundRepeat = false;
        /// <summary>
        /// 1 to 4 choose a built-in sound, and 0 chooses SoundFile; any other value plays nothing.
        /// </summary>
        private int SoundNum = 1;
        private string SoundFile = "";

        //閉じるボタンタイマー
        private Timer TimerClose = null;
        /// <summary>
        /// Seconds elapsed, counted by TimerClose_Tick and compared against TmShow.
        /// </summary>
        private int TmCnt = 0;

        //再生用
        System.Media.SoundPlayer Player = null;
        /// <summary>
        /// Only created for SoundNum 0 with an existing file; otherwise it stays null and the
        /// null-conditional calls in StopNAudio skip it.
        /// </summary>
        NAudio.Wave.WaveOutEvent NAudioDevice = null;
        NAudio.Wave.AudioFileReader NAudioFile = null;

        //コントロール
        private System.ComponentModel.IContainer components = null;
        private Button ButtonClose;
        private Label LabelMsg;
        private Label LabelInfo;

        //コンストラクタ 
        public FormAlart(string title, DateTime tm, string msg, int tmShow,
                bool sound, bool soundRepeat, int soundNum, string soundFile)
        {
            // The controls must exist before the labels below are filled in.
            InitializeComponent();

            //アラートプロパティセット
            Text = string.Format("通知アラート [{0}]", title);
            // Formats the time as year/month/day and 24-hour time down to seconds.
            LabelInfo.Text = string.Format("{0:yyyy/MM/dd HH:mm:ss}", tm);
            LabelMsg.Text = msg;
            TmShow = tmShow;
            Sound = sound;
            SoundRepeat = soundRepeat;
            SoundNum = soundNum;
            SoundFile = soundFile;
        }
        /// <summary>
        /// Here the info text is shown as given instead of being built from a time.
        /// </summary>
        public FormAlart(AlartManager.AlartSet alart,string info)
        {
            InitializeComponent();

            //アラートプロパティセット
            Text = string.Format("通知アラート [{0}]", alart.Name);
            LabelInfo.Text = info;
            LabelMsg.Text = alart.Msg;
            TmShow = alart.Time;
            Sound = alart.Sound;
            SoundRepeat = alart.SoundRepeat;
            SoundNum = alart.SoundNum;
            SoundFile = alart.SoundFile;
        }

        //FormAlart_Load
        private void FormAlart_Load(object sender, EventArgs e)
        {
            try
            {
                //
                //通知音再生
                //
                if (Sound)
                {
                    // SoundPlayer looping repeats on its own, while NAudio needs the restart
                    // handler below.
                    if (SoundNum >= 1 && SoundNum <= 4)
                    {
                        UnmanagedMemoryStream ums = null;
                        if (SoundNum == 1)
                            ums = Properties.Resources.Sound1;
                        else if (SoundNum == 2)
                            ums = Properties.Resources.Sound2;
                        else if (SoundNum == 3)
                            ums = Properties.Resources.Sound3;
                        else if (SoundNum == 4)
                            ums = Properties.Resources.Sound4;
                        if (ums != null)
                        {
                            Player = new System.Media.SoundPlayer(ums);
                            if (SoundRepeat)
                                Player.PlayLooping();
                            else
                                Player.Play();
                        }
                    }
                    else if (SoundNum == 0)
                    {
                        // A missing or empty file path means no sound is played and no error is
                        // raised.
                        if (!string.IsNullOrEmpty(SoundFile) && File.Exists(SoundFile)) {
                            NAudioDevice = new NAudio.Wave.WaveOutEvent();
                            NAudioFile = new NAudio.Wave.AudioFileReader(SoundFile);
                            NAudioDevice.Init(NAudioFile);
                            NAudioDevice.Play();
                            // With SoundRepeat the reader is rewound to 0 and played again;
                            // otherwise the device and file are released.
                            NAudioDevice.PlaybackStopped += (s, a) =>
                            {
                                if (SoundRepeat)
                                {
                                    NAudioFile.Position = 0;
                                    NAudioDevice.Play();
                                }
                                else
                                {
                                    StopNAudio();
                                }
                            };
                        }
                    }
                }

                //
                //閉じるボタンタイマー
                //
                if (TmShow > 0)
                {
                    // For TmShow 5 the button shows 5, ticks 1 to 4 show 4 down to 1, and tick 5
                    // closes the form.
                    ButtonClose.Text = string.Format("閉じる ({0})", TmShow);
                    TimerClose = new Timer() { Interval = 1000 };
                    TimerClose.Tick += TimerClose_Tick;
                    TimerClose.Start();
                }

            }
            catch (Exception ex)
            {
                // The sound and timer setup share this handler, so one failure skips the rest of
                // the setup and shows a message box.
                CommonFunc.ShowErrMsgBox(ex, Text);
            }
        }

        //FormAlart_FormClosing
        private void FormAlart_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                //通知音停止
                if (Player != null)
                {
                    // Player is non-null only when a built-in sound was started in Load.
                    Player.Stop();
                    Player.Dispose();
                }
                // Clearing SoundRepeat first stops the PlaybackStopped handler from rewinding and
                // replaying during close.
                StopNAudio();
            }
            catch (Exception ex)
            {
                CommonFunc.ErrLogWrite(ex);
            }
        }

        //閉じるボタンタイマー
        private void TimerClose_Tick(object sender, EventArgs e)
        {
            try
            {
                // The count is raised before the comparison, so the form closes on the TmShow-th
                // tick.
                if (++TmCnt >= TmShow)
                {
                    Close();
                }
                else
                {
                    ButtonClose.Text = string.Format("閉じる ({0})", TmShow - TmCnt);
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ErrLogWrite(ex);
            }
        }

        //通知音停止
        private void StopNAudio()
        {
            //各種Dispose
            SoundRepeat = false;
            // The device is stopped before its reader is disposed.
            NAudioDevice?.Stop();
            NAudioFile?.Dispose();
            NAudioDevice?.Dispose();
        }

        //Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            //閉じるボタンタイマー破棄
            if (disposing)
            {
                // TimerClose is made in Load rather than through components, so it has to be
                // released separately here.
                TimerClose?.Dispose();
            }
            base.Dispose(disposing);
        }

        //コントロール初期化
        private void InitializeComponent()
        {
            this.ButtonClose = new System.Windows.Forms.Button();
            this.LabelMsg = new System.Windows.Forms.Label();
            this.LabelInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // ButtonClose
            // 
            this.ButtonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ButtonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonClose.Location = new System.Drawing.Point(340, 319);
            this.ButtonClose.Name = "ButtonClose";
            this.ButtonClose.Size = new System.Drawing.Size(105, 30);
            this.ButtonClose.TabIndex = 1;
            this.ButtonClose.Text = "閉じる";
            this.ButtonClose.UseVisualStyleBackColor = true;
            // 
            // LabelMsg
            // 
            this.LabelMsg.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LabelMsg.Font = new System.Drawing.Font("メイリオ", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LabelMsg.Location = new System.Drawing.Point(12, 31);
            this.LabelMsg.Name = "LabelMsg";
            this.LabelMsg.Size = new System.Drawing.Size(760, 285);
            this.LabelMsg.TabIndex = 0;
            this.LabelMsg.Text = "通知メッセージ";
            this.LabelMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelInfo
            // 
            this.LabelInfo.AutoSize = true;
            this.LabelInfo.Location = new System.Drawing.Point(13, 13);
            this.LabelInfo.Name = "LabelInfo";
            this.LabelInfo.Size = new System.Drawing.Size(31, 18);
            this.LabelInfo.TabIndex = 12;
            this.LabelInfo.Text = "Info";
            // 
            // FormAlart
            // 
            this.AcceptButton = this.ButtonClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.ButtonClose;
            this.ClientSize = new System.Drawing.Size(784, 361);
            this.Controls.Add(this.LabelInfo);
            this.Controls.Add(this.LabelMsg);
            this.Controls.Add(this.ButtonClose);
            this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAlart";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "通知アラート";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormAlart_FormClosing);
            this.Load += new System.EventHandler(this.FormAlart_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
