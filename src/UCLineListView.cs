/*
 * Shows one UCRealTime child per entry from CounterData.GetSortedLines in a scrolling flow panel.
 * InitControls rebuilds the children once the handle exists. UpdateData only raises a pending
 * flag, and ApplyUpdate consumes it, pushing fresh line data into the existing children by
 * position. ApplyUpdate runs from a one-second timer, at the end of a scroll, or from UpdateView.
 * A one-slot semaphore keeps rebuild and update from overlapping. Ticks are skipped while
 * disconnected, not in front, or mid-scroll.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Size = System.Drawing.Size;

namespace AIBoxLineCountViewer
{
    /// <summary>
    /// 列一覧表示ユーザーコントロール
    /// </summary>
    public class UCLineListView : UserControl
    {
        #region メンバ変数

        /// <summary>
        /// 初期化中かどうか
        /// </summary>
        private volatile bool Initializing;

        /// <summary>
        /// 1 while an update has been requested and not yet applied, otherwise 0. It is swapped
        /// atomically with Interlocked.Exchange, so a request made during an update survives for
        /// the next one.
        /// </summary>
        private int PendingUpdate;
        /// <summary>
        /// 1 from any scroll event other than EndScroll until EndScroll arrives. Timer ticks do
        /// nothing while it is 1.
        /// </summary>
        private int Scrolling;

        /// <summary>
        /// Not assigned in this class. Timer ticks apply updates only while it is true.
        /// </summary>
        public bool Conected;

        private IContainer components;
        private DoubleBufferedFlowLayoutPanel FLPanel;
        private System.Windows.Forms.Timer UpdateTimer;

        #endregion メンバ変数

        #region プロパティ

        /// <summary>
        /// 最前面かどうか
        /// </summary>
        private bool IsFront => CommonFunc.IsFront(this);

        /// <summary>
        /// The count of one means the bodies of InitControls and ApplyUpdate never run at the same
        /// time.
        /// </summary>
        private readonly SemaphoreSlim Sem = new SemaphoreSlim(1, 1);

        #endregion プロパティ

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UCLineListView()
        {
            InitializeComponent();
            DoubleBuffered = true;
            // UpdateStyles makes these paint styles take effect immediately.
            SetStyle(ControlStyles.UserPaint |
                     ControlStyles.AllPaintingInWmPaint |
                     ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();
            if (!DesignMode)
            {
                // Layout stays suspended from construction until the Load handler resumes it.
                SuspendLayout();
            }
        }

        #endregion コンストラクタ

        #region イベント

        /// <summary>
        /// ハンドル作成時
        /// </summary>
        protected override async void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (DesignMode)
            {
                return;
            }
            // Builds the children as soon as a window handle exists. Errors inside the rebuild are
            // logged by InitControls.
            await InitControls();
        }

        /// <summary>
        /// ロード完了
        /// </summary>
        private void UCLineListView_Load(object sender, EventArgs e)
        {
            if (DesignMode)
            {
                return;
            }
            try
            {
                ResumeLayout();
                PerformLayout();
                // The timer starts only here, so no tick runs before layout is resumed.
                UpdateTimer.Start();
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, "");
            }
        }

        /// <summary>
        /// レイアウト初期化
        /// </summary>
        public async Task InitControls()
        {
            await Sem.WaitAsync();
            try
            {
                Initializing = true;
                // Drops any earlier request, since the rebuilt children are filled with current
                // data anyway.
                Interlocked.Exchange(ref PendingUpdate, 0);
                if (IsDisposed)
                {
                    return;
                }

                // The same IsFront check in finally decides whether the panel layout is resumed.
                if (IsFront)
                {
                    FLPanel.SuspendLayout();
                }

                // 作り直す前の表示を破棄する
                foreach (Control ctrl in FLPanel.Controls.Cast<Control>().ToList()) ctrl.Dispose();
                FLPanel.Controls.Clear();
                // One new child per sorted line, in the order ApplyUpdate later relies on to pair
                // children with lines by index.
                var lines = CounterData.GetSortedLines();
                foreach (var line in lines)
                {
                    var ucSub = new UCRealTime();
                    FLPanel.Controls.Add(ucSub);
                    // Passes true here, whereas ApplyUpdate passes false.
                    ucSub.UpdateData(line, true);
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ErrLogWrite(ex);
            }
            finally
            {
                if (IsFront)
                {
                    FLPanel.ResumeLayout(true);
                }

                // Cleared before the semaphore is released.
                Initializing = false;
                Sem.Release();
            }
        }

        /// <summary>
        /// 定周期処理
        /// </summary>
        private async void UpdateTimer_Tick(object sender, EventArgs e)
        {
            if (IsDisposed)
            {
                return;
            }
            try
            {
                // 切断中または非表示中
                if (!Conected || !IsFront)
                {
                    return;
                }

                // スクロール中
                if (Interlocked.CompareExchange(ref Scrolling, 0, 0) == 1)
                {
                    return;
                }

                // Reached only when connected, in front and not scrolling. ApplyUpdate still does
                // nothing unless a request is pending.
                await ApplyUpdate();
            }
            catch (Exception ex)
            {
                CommonFunc.ErrLogWrite(ex);
            }
        }

        /// <summary>
        /// 更新要求フラグオン
        /// </summary>
        public void UpdateData()
        {
            if (IsDisposed)
            {
                return;
            }
            // The refresh itself happens at the next tick, at the end of a scroll, or through
            // UpdateView.
            Interlocked.Exchange(ref PendingUpdate, 1);
        }

        /// <summary>
        /// 画面各部のデータ更新（最小プロパティ更新）
        /// </summary>
        private async Task ApplyUpdate()
        {
            // Checked before waiting, so a disposed or handle-less control never queues on the
            // semaphore.
            if (IsDisposed || !IsHandleCreated)
            {
                return;
            }
            await Sem.WaitAsync();
            try
            {
                if (Initializing)
                {
                    return;
                }

                // 更新要求が無ければスキップ
                if (Interlocked.Exchange(ref PendingUpdate, 0) == 0)
                {
                    return;
                }

                // The check above cleared the flag atomically, so a request arriving from here on
                // is kept for the next pass.
                FLPanel.SuspendLayout();
                try
                {
                    var existing = FLPanel.Controls.OfType<UCRealTime>().ToList();
                    var lines = CounterData.GetSortedLines();
                    // Pairs stop at the shorter count. With 5 children and 7 lines, only the first
                    // 5 lines are shown; with 7 children and 5 lines, the last 2 keep their old
                    // data.
                    for (var i = 0; i < existing.Count && i < lines.Count; i++)
                    {
                        var ucSub = existing[i];
                        var line = lines[i];
                        ucSub.UpdateData(line, false);
                    }
                }
                finally
                {
                    // false skips an immediate layout pass, because only the data of existing
                    // children changed.
                    FLPanel.ResumeLayout(false);
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ErrLogWrite(ex);
            }
            finally
            {
                Sem.Release();
            }
        }

        /// <summary>
        /// 更新要求フラグオン＋オンデマンド更新
        /// </summary>
        public void UpdateView()
        {
            UpdateData();
            // Not awaited. It runs until the semaphore wait and returns; if the semaphore is busy,
            // the rest finishes later. Its own errors are logged inside ApplyUpdate.
            ApplyUpdate();
        }

        private async void FLPanel_Scroll(object sender, ScrollEventArgs e)
        {
            // EndScroll clears the flag and applies any pending update at once rather than waiting
            // for the next tick.
            if (e.Type == ScrollEventType.EndScroll)
            {
                Interlocked.Exchange(ref Scrolling, 0);
                await ApplyUpdate();
            }
            else
            {
                Interlocked.Exchange(ref Scrolling, 1);
            }
        }

        #endregion イベント

        #region デザイナ

        /// <summary>
        /// 使用中のリソースを解放
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns UpdateTimer, so disposing it also stops and frees the timer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// コントロール配置
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            FLPanel = new DoubleBufferedFlowLayoutPanel();
            UpdateTimer = new System.Windows.Forms.Timer(components);
            SuspendLayout();

            // FLPanel
            FLPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom |
                             AnchorStyles.Left | AnchorStyles.Right;
            FLPanel.AutoScroll = true;
            FLPanel.Location = new Point(3, 3);
            FLPanel.Name = "FLPanel";
            FLPanel.Size = new Size(394, 194);
            FLPanel.TabIndex = 0;
            FLPanel.Scroll += FLPanel_Scroll;

            // UpdateTimer
            UpdateTimer.Interval = 1000;
            UpdateTimer.Tick += UpdateTimer_Tick;

            // UCLineListView
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            Controls.Add(FLPanel);
            Font = new Font("メイリオ", 9F);
            Name = "UCLineListView";
            Size = new Size(400, 200);
            Load += UCLineListView_Load;
            ResumeLayout(false);
        }

        #endregion デザイナ
    }
}
