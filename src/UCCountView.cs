/*
 * Shows one UCCounter row per counter zone that has a matching line, sorted by map and line
 * position, under a header of captions centred in fixed-width columns. The SemaphoreSlim makes
 * full rebuilds (InitControls) and in-place refreshes (ApplyUpdate) run one at a time. UpdateData
 * only raises a pending flag. The one-second timer, the end of a scroll, or UpdateView then apply
 * it, and the timer skips this while disconnected, not in front, or scrolling. When the set of row
 * keys has changed, the refresh hands off to a rebuild posted with BeginInvoke.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace AIBoxLineCountViewer
{
    public partial class UCCountView : UserControl
    {
        /// <summary>
        /// Column widths in pixels, one per caption in header order; rows receive their positions
        /// through LabelLefts.
        /// </summary>
        private readonly List<int> LabelWidths;
        private readonly SemaphoreSlim Sem = new SemaphoreSlim(1, 1);
        /// <summary>
        /// Running sums of the widths plus one final entry for the right edge, rebuilt on every
        /// get; widths 120, 120, 140 would give 0, 120, 240, 380.
        /// </summary>
        private List<int> LabelLefts
        {
            get
            {
                var lefts = new List<int>();
                var left = 0;
                for (var i = 0; i < LabelWidths.Count; i++)
                {
                    lefts.Add(left);
                    left += LabelWidths[i];
                }
                lefts.Add(left);
                return lefts;
            }
        }

        private bool IsFront { get { return CommonFunc.IsFront(this); } }
        /// <summary>
        /// True only while InitControls holds the semaphore, so ApplyUpdate skips its work during a
        /// rebuild.
        /// </summary>
        private volatile bool Initializing;
        /// <summary>
        /// 1 means data changed and has not yet been applied; readers exchange it back to 0 when
        /// they consume it.
        /// </summary>
        private int PendingUpdate;
        /// <summary>
        /// 1 from the first scroll event until EndScroll; the timer tick does nothing while it is
        /// set.
        /// </summary>
        private int Scrolling;

        public bool Conected;

        public UCCountView()
        {
            InitializeComponent();
            // ダブルバッファリング
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();

            // The matching ResumeLayout happens in UCCountView_Load.
            if (!DesignMode)
            {
                SuspendLayout();
            }
            // キャプションと列幅
            LabelWidths = new List<int>() { 120, 120, 140, 100, 80, 100, 100, 80, 260, 260 };
            var labels = new List<Label> { LabelMap, LabelLine, LabelKind, LabelCount, LabelElement, LabelCountA, LabelCountB, LabelTime, LabelUuidCount, LabelUuidArea };
            var left = 0;
            for (var i = 0; i < labels.Count; i++)
            {
                // Centres each caption in its column; a 44-pixel caption in the first 120-pixel
                // column gets Left = 0 + (120 - 44) / 2 = 38.
                labels[i].Left = left + (LabelWidths[i] - labels[i].Width) / 2;
                left += LabelWidths[i];
            }
        }

        protected override async void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // Errors inside InitControls are logged there, so this async void override does not
            // let them escape.
            if (!DesignMode) await InitControls();
        }

        private void UCCountView_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;
            try
            {
                ResumeLayout();
                PerformLayout();
                UpdateTimer.Start();
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, "");
            }
        }

        public async Task InitControls()
        {
            await Sem.WaitAsync();
            try
            {
                Initializing = true;
                // The rebuild reads current data, so any pending flag raised before it is dropped.
                Interlocked.Exchange(ref PendingUpdate, 0);
                if (IsDisposed) return;
                if (IsFront) FLPanel.SuspendLayout();
                // 作り直す前の表示を破棄する
                foreach (Control ctrl in FLPanel.Controls.Cast<Control>().ToList()) ctrl.Dispose();
                FLPanel.Controls.Clear();
                foreach (var item in GetDisplayItems())
                {
                    // Each row gets the same column positions as the header and fills the panel's
                    // client width.
                    var ucCounter = new UCCounter(item.Counter, item.Zone, LabelLefts) { Width = FLPanel.ClientSize.Width };
                    FLPanel.Controls.Add(ucCounter);
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ErrLogWrite(ex);
            }
            finally
            {
                if (IsFront) FLPanel.ResumeLayout(true);
                Initializing = false;
                Sem.Release();
            }
        }

        private class CounterViewItem
        {
            public Counter Counter { get; set; }
            public ZoneInfo Zone { get; set; }
            public Line Line { get; set; }
            /// <summary>
            /// A NUL separator keeps distinct counter/area pairs from producing the same key;
            /// ApplyUpdate builds keys for existing rows in the same format.
            /// </summary>
            public string Key { get { return Counter.UuidCount + "\0" + Zone.UuidArea; } }
        }

        private List<CounterViewItem> GetDisplayItems()
        {
            var result = new List<CounterViewItem>();
            // If any source list is null, the result is empty and a rebuild leaves the panel
            // empty.
            if (CounterData.Counters == null || CounterData.Lines == null || CounterData.Maps == null) return result;
            foreach (var counter in CounterData.Counters)
            {
                if (counter == null || counter.Zones == null) continue;
                foreach (var zone in counter.Zones)
                {
                    if (zone == null) continue;
                    // A zone is shown only when a line matches its line number, counter UUID and
                    // area UUID; the first match is used.
                    var line = CounterData.Lines.FirstOrDefault(a => a.LineNum == zone.LineNum && a.UuidCount == counter.UuidCount && a.UuidArea == zone.UuidArea);
                    if (line == null) continue;
                    result.Add(new CounterViewItem { Counter = counter, Zone = zone, Line = line });
                }
            }

            // Maps each MapNum to the position of its first occurrence, so duplicate numbers sort
            // by their earliest entry.
            var mapIndex = CounterData.Maps
                .Select((map, index) => new { map.MapNum, index })
                .GroupBy(a => a.MapNum)
                .ToDictionary(a => a.Key, a => a.First().index);

            var lineIndex = CounterData.Lines
                .Select((line, index) => new { line.LineNum, index })
                .GroupBy(a => a.LineNum)
                .ToDictionary(a => a.Key, a => a.First().index);

            // Maps or lines missing from the index sort last through int.MaxValue; ties end up
            // ordered by area UUID.
            return result
                .OrderBy(a => mapIndex.ContainsKey(a.Line.MapNum) ? mapIndex[a.Line.MapNum] : int.MaxValue)
                .ThenBy(a => lineIndex.ContainsKey(a.Line.LineNum) ? lineIndex[a.Line.LineNum] : int.MaxValue)
                .ThenBy(a => a.Zone.UuidArea)
                .ToList();
        }

        private void FLPanel_Resize(object sender, EventArgs e)
        {
            // Only row widths change here, so layout is resumed without forcing an immediate pass.
            FLPanel.SuspendLayout();
            try
            {
                foreach (var ucCounter in FLPanel.Controls.OfType<UCCounter>())
                    ucCounter.Width = FLPanel.ClientSize.Width;
            }
            catch (Exception ex)
            {
                CommonFunc.ErrLogWrite(ex);
            }
            finally
            {
                FLPanel.ResumeLayout(false);
            }
        }

        private async void UpdateTimer_Tick(object sender, EventArgs e)
        {
            if (IsDisposed) return;
            try
            {
                if (!Conected) return;
                if (!IsFront) return;
                // Comparing 0 with 0 leaves the value unchanged and serves as an atomic read.
                if (Interlocked.CompareExchange(ref Scrolling, 0, 0) == 1) return;
                await ApplyUpdate();
            }
            catch (Exception ex)
            {
                CommonFunc.ErrLogWrite(ex);
            }
        }

        public void UpdateData()
        {
            if (IsDisposed) return;
            Interlocked.Exchange(ref PendingUpdate, 1);
        }

        private async Task ApplyUpdate()
        {
            if (IsDisposed || !IsHandleCreated) return;
            var needInit = false;
            await Sem.WaitAsync();
            try
            {
                if (Initializing) return;
                // Consumes the flag; with nothing pending, there is nothing to refresh.
                if (Interlocked.Exchange(ref PendingUpdate, 0) == 0) return;
                var items = GetDisplayItems();
                var existing = FLPanel.Controls
                    .OfType<UCCounter>()
                    .ToDictionary(uc => uc.Counter.UuidCount + "\0" + uc.Zone.UuidArea);
                var current = new HashSet<string>(items.Select(a => a.Key));
                var exist = new HashSet<string>(existing.Keys);
                // A different key set means rows were added or removed and need a rebuild; an
                // equal set lets each row update in place.
                if (!current.SetEquals(exist))
                {
                    needInit = true;
                }
                else
                {
                    FLPanel.SuspendLayout();
                    try
                    {
                        foreach (var item in items)
                        {
                            if (existing.TryGetValue(item.Key, out var ucCounter))
                            {
                                ucCounter.UpdateData(item.Counter, item.Zone);
                            }
                        }
                    }
                    finally
                    {
                        FLPanel.ResumeLayout(false);
                    }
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
            // The rebuild is posted only after Release, because InitControls waits on the same
            // semaphore, which cannot be re-entered by the holder.
            if (needInit && !IsDisposed && IsHandleCreated)
            {
                // The flag is raised again so the change stays marked as pending until the rebuild
                // runs.
                Interlocked.Exchange(ref PendingUpdate, 1);
                BeginInvoke(new Action(async () => await InitControls()));
            }
        }

        public void UpdateView()
        {
            UpdateData();
            // Fire-and-forget; ApplyUpdate logs its own exceptions.
            var _ = ApplyUpdate();
        }

        private async void FLPanel_Scroll(object sender, ScrollEventArgs e)
        {
            // At EndScroll the flag is cleared and any update skipped during scrolling is applied
            // at once.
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
    }
}
