/*
 * Shows one counter and zone as a single row: map, line, kind, total, time and identifier labels,
 * one element/A/B label row per entry in the zone's counts, and a line chart of averaged counts
 * over the six hours before the zone's time. The constructor places the labels and calls InitView.
 * InitView and UpdateData copy the data, fill the labels and rebuild the detail rows with
 * CreateDetailRows, then start ShowChart. ShowChart needs a window handle, so InitView defers it
 * to HandleCreated when none exists yet. ShowChart runs one call at a time under ChartLock,
 * rebuilds the chart, and hooks PostPaint once so the Y-axis labels are set after the chart has
 * calculated its axis range.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace AIBoxLineCountViewer
{
    public partial class UCCounter : UserControl
    {
        //コントロールの大きさを自由に変更できるようにしたいところだが、グラフのy軸目盛りの自動設定が非常に見づらいので極力固定とする
        private readonly int HeightDef;

        //y軸の目盛りはAuto機能だと見づらいので、実行時に目盛りを強制的に設定する
        private bool AxisCustomLabelsDone = false;

        /// <summary>
        /// Both hold clones that are replaced on every successful InitView or UpdateData, so later
        /// changes to the caller's objects are not shown here.
        /// </summary>
        public Counter Counter { get; private set; }
        public ZoneInfo Zone { get; private set; }

        /// <summary>
        /// Holds only the labels created for detail rows after the first; this control adds and
        /// disposes them on each rebuild.
        /// </summary>
        private readonly List<Label> DetailLabels = new List<Label>();
        /// <summary>
        /// Lets only one ShowChart run at a time, because the calls are started without being
        /// awaited and could otherwise clear and add series while another call is still working.
        /// </summary>
        private readonly SemaphoreSlim ChartLock = new SemaphoreSlim(1, 1);

        public UCCounter(Counter counter, ZoneInfo zone, List<int> labelLefts)
        {
            InitializeComponent();

            //ダブルバッファリングON
            DoubleBuffered = true;
            // These flags make the control paint into an off-screen buffer in WM_PAINT only, which
            // cuts flicker when labels and rows are rebuilt.
            SetStyle(
                System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer |
                System.Windows.Forms.ControlStyles.UserPaint |
                System.Windows.Forms.ControlStyles.AllPaintingInWmPaint,
                true);

            UpdateStyles();

            // Read right after InitializeComponent, so this is the designer height (92), used as
            // the minimum height when detail rows are laid out.
            HeightDef = this.Height;

            Counter = counter?.Clone();
            Zone = zone?.Clone();

            List<Label> targetLabels = new List<Label>() { LabelMap, LabelLine, LabelKind, LabelCount, LabelElement, LabelCountA, LabelCountB, LabelTime, LabelCounterInfo, LabelAreaInfo };
            // Each width is the next left minus this left, so one more entry than labels is
            // needed; e.g. lefts 3 and 58 give LabelMap Left 3 and Width 55. With fewer entries
            // the designer positions stay.
            if (labelLefts != null && labelLefts.Count >= targetLabels.Count + 1) 
            {
                for (int i = 0; i < targetLabels.Count; i++)
                {
                    targetLabels[i].Left = labelLefts[i];
                    targetLabels[i].Width = labelLefts[i + 1] - labelLefts[i];
                }
            }

            InitView(counter, zone);
        }

        private void InitView(Counter counter, ZoneInfo zone)
        {
            SuspendLayout();
            try
            {
                // Removes the designer's sample spline and area, so a null counter or zone leaves
                // an empty chart rather than the placeholder points.
                ChartMain.Series.Clear();
                ChartMain.ChartAreas.Clear();

                this.Height = HeightDef;

                // On null input the labels keep their designer text and Counter/Zone keep whatever
                // the constructor stored.
                if (counter == null || zone == null) return;

                Counter = counter.Clone();
                Zone = zone.Clone();

                LabelMap.Text = Zone.MapName;
                LabelLine.Text = Zone.LineName;
                LabelKind.Text = CommonFunc.GetCountKindString(new Line { Kind = Counter.Kind });
                LabelCount.Text = Zone.CountTotal.ToString("N0");
                LabelTime.Text = Zone.Time.ToString("yyyy/MM/dd HH:mm:ss");
                LabelCounterInfo.Text = Counter.Name + Environment.NewLine + Counter.UuidCount;
                LabelAreaInfo.Text = Zone.Name + Environment.NewLine + Zone.UuidArea;

                // 要素別ラベルを明細行数に応じて生成する（行ごとに1組(要素/A/B)）
                CreateDetailRows();

                // Unsubscribing before subscribing keeps repeated InitView calls from attaching
                // the handler twice.
                if (IsHandleCreated)
                {
                    _ = ShowChart(Zone.LineNum, Zone.Time);
                }
                else
                {
                    HandleCreated -= UCCounter_HandleCreatedOnce;
                    HandleCreated += UCCounter_HandleCreatedOnce;
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ErrLogWrite(ex);
            }
            finally
            {
                ResumeLayout(true);
            }
        }

        /// <summary>
        /// 要素別カウント用のラベルをデザイナの通常の要素ラベルの位置から縦に並べて追加する
        /// </summary>
        private void CreateDetailRows()
        {
            // 既存の要素別ラベル(追加生成した行)を全て破棄する
            foreach (Label label in DetailLabels)
            {
                Controls.Remove(label);
                label.Dispose();
            }
            DetailLabels.Clear();
            LabelElement.Text = "";
            LabelCountA.Text = "";
            LabelCountB.Text = "";

            // A null Counts list is treated as empty: no rows are filled, the first-row labels
            // stay blank and the height falls back to HeightDef.
            List<CountInfo> counts = Zone.Counts ?? new List<CountInfo>();

            // 明細行数に応じて高さを広げる(最低はHeightDef)
            int rowHeight = LabelElement.Height;
            // Example with rowHeight 23 and 5 counts: Height = max(92, 115+10) = 125 and startTop
            // = (125-115)/2 = 5. With no counts rows is 1, Height stays 92 and startTop is 34.
            int rows = Math.Max(1, counts.Count);
            Height = Math.Max(HeightDef, rows * rowHeight + 10);
            int startTop = (Height - rows * rowHeight) / 2;

            // 行0はデザイナの通常の要素ラベル(要素/A/B)、行1以降は同じ見た目のラベル組を新規生成する
            Label[] firstRow = new[] { LabelElement, LabelCountA, LabelCountB };

            for (int row = 0; row < counts.Count; row++)
            {
                Label[] rowLabels;
                if (row == 0)
                {
                    rowLabels = firstRow;
                }
                else
                {
                    rowLabels = new Label[3];
                    for (int col = 0; col < 3; col++)
                    {
                        // Copies font, alignment, colours, left and width from the matching
                        // first-row label so the new cells line up under the designer columns.
                        rowLabels[col] = new Label
                        {
                            Font = firstRow[col].Font,
                            TextAlign = firstRow[col].TextAlign,
                            AutoEllipsis = true,
                            BackColor = firstRow[col].BackColor,
                            ForeColor = firstRow[col].ForeColor,
                            Margin = new Padding(0),
                            Left = firstRow[col].Left,
                            Width = firstRow[col].Width
                        };
                        Controls.Add(rowLabels[col]);
                        DetailLabels.Add(rowLabels[col]);
                    }
                }

                for (int col = 0; col < 3; col++)
                {
                    rowLabels[col].Top = startTop + row * rowHeight;
                    rowLabels[col].Height = rowHeight;
                }

                rowLabels[0].Text = counts[row].Name;
                rowLabels[1].Text = counts[row].CountA.ToString("N0");
                rowLabels[2].Text = counts[row].CountB.ToString("N0");
            }

            // 既存の通常ラベルは全体にわたるように再配置する
            LabelCount.Top = 0; LabelCount.Height = Height;
            // These labels are stretched to the full control height so their MiddleCenter text
            // stays vertically centred as rows are added.
            LabelMap.Top = 0; LabelMap.Height = Height;
            LabelLine.Top = 0; LabelLine.Height = Height;
            LabelKind.Top = 0; LabelKind.Height = Height;
            LabelTime.Top = 0; LabelTime.Height = Height;
            LabelCounterInfo.Top = 0; LabelCounterInfo.Height = Height;
            LabelAreaInfo.Top = 0; LabelAreaInfo.Height = Height;
        }

        private void UCCounter_HandleCreatedOnce(object sender, EventArgs e)
        {
            // Unsubscribes first so a later handle recreation does not trigger another chart
            // rebuild.
            HandleCreated -= UCCounter_HandleCreatedOnce;
            _ = ShowChart(Zone.LineNum, Zone.Time);
        }

        public void UpdateData(Counter counter, ZoneInfo zone)
        {
            try
            {
                if (this.IsDisposed) return;
                if (counter == null || zone == null) return;

                // The previous total and time are captured before the fields are overwritten; with
                // no earlier zone they fall back to 0 and DateTime.MinValue, so the first update
                // counts as a change.
                int beforeCount = Zone != null ? Zone.CountTotal : 0;
                DateTime beforeTime = Zone != null ? Zone.Time : DateTime.MinValue;

                // 常に最新データをUIに反映する
                Counter = counter.Clone();
                Zone = zone.Clone();

                LabelMap.Text = Zone.MapName;
                LabelLine.Text = Zone.LineName;
                LabelKind.Text = CommonFunc.GetCountKindString(new Line { Kind = Counter.Kind });
                CommonFunc.UpdateCountLabelColor(LabelCount, beforeCount, Zone.CountTotal);

                // The time label colour is updated only when the timestamp actually differs from
                // the previous one.
                if (beforeTime != Zone.Time)
                {
                    CommonFunc.UpdateTimeLabelColor(LabelTime, Zone.Time);
                }

                LabelCounterInfo.Text = Counter.Name + Environment.NewLine + Counter.UuidCount;
                LabelAreaInfo.Text = Zone.Name + Environment.NewLine + Zone.UuidArea;

                // 要素別カウントの明細行を更新する
                CreateDetailRows();

                // グラフは時刻が変わった時だけ更新する
                if (beforeTime != Zone.Time)
                {
                    // The chart is reloaded only for a new timestamp, so repeated updates carrying
                    // the same time do not fetch and redraw the six-hour history.
                    _ = ShowChart(Zone.LineNum, Zone.Time);
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ErrLogWrite(ex);
            }
        }

        private async Task ShowChart(uint lineNum, DateTime end)
        {
            await ChartLock.WaitAsync();
            try
            {
                // Checked after taking the lock, because the control can be disposed or lose its
                // handle while a call waits its turn.
                if (this.IsDisposed || !this.IsHandleCreated) return;
                ChartMain.Series.Clear();
                ChartMain.ChartAreas.Clear();

                ChartArea chartArea = new ChartArea();
                chartArea.AxisX.LabelStyle.Format = "HH:mm";
                chartArea.AxisX.IntervalType = DateTimeIntervalType.Hours;
                chartArea.AxisX.Interval = 1;
                chartArea.AxisX.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
                chartArea.AxisY.IsLabelAutoFit = false;
                chartArea.AxisY.LabelStyle.IsStaggered = false;
                chartArea.AxisY.LabelStyle.Format = "N0";
                // Zero leaves the interval automatic; readable labels are added later in
                // ChartMain_PostPaint.
                chartArea.AxisY.Interval = 0; //Chart描画時にセットする
                chartArea.AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Dot;

                ChartMain.ChartAreas.Add(chartArea);

                Series series = new Series
                {
                    XValueType = ChartValueType.DateTime,
                    BorderWidth = 2,
                    ChartType = SeriesChartType.Line
                };

                // The plotted window is the six hours that end at the zone's time.
                DateTime start = end.AddHours(-6);

                List<KeyValuePair<DateTime, int>> counts = await CountLogger.GetAverageCount(lineNum, start, end, 5);
                // The last averaged entry is dropped before plotting; on an empty list nothing is
                // removed.
                if (counts.Count > 0) counts.RemoveAt(counts.Count - 1);
                foreach (KeyValuePair<DateTime, int> count in counts)
                {
                    series.Points.AddXY(count.Key, count.Value);
                }

                ChartMain.Series.Add(series);

                // The flag is reset and the handler re-hooked so the next paint builds labels for
                // the new data; removing it first prevents a duplicate subscription.
                AxisCustomLabelsDone = false;
                ChartMain.PostPaint -= ChartMain_PostPaint;
                ChartMain.PostPaint += ChartMain_PostPaint;
            }
            catch (Exception ex)
            {
                CommonFunc.ErrLogWrite(ex);
            }
            finally
            {
                ChartLock.Release();
            }
        }

        private void ChartMain_PostPaint(object sender, ChartPaintEventArgs e)
        {
            if (AxisCustomLabelsDone) return;
            if (ChartMain.ChartAreas.Count <= 0) return;

            Axis axis = ChartMain.ChartAreas[0].AxisY;
            // The axis range is NaN until the chart has calculated it; returning keeps the handler
            // subscribed, so it tries again on the next paint.
            if (double.IsNaN(axis.Minimum) || double.IsNaN(axis.Maximum)) return;

            axis.LabelStyle.Format = "N0";
            axis.LabelStyle.IsStaggered = false;
            axis.CustomLabels.Clear();

            // Example: Minimum 0 and Maximum 23 give step 4.6, rounded to 5, so the labels are 0,
            // 5, 10, 15 and 20. A range under 2.5 rounds the step to 0 or 1, and Math.Max keeps it
            // at 1 so the loop always advances.
            double range = axis.Maximum - axis.Minimum;
            double step = range / 5.0;

            // 正数のみなので、常に切り上げ切り下げでOK
            double start = Math.Ceiling(axis.Minimum);
            double end = Math.Floor(axis.Maximum);

            for (double value = start; value <= end; value += Math.Max(1, Math.Round(step)))
            {
                // Each label covers value ±0.5, so exactly one whole number falls inside its
                // range.
                axis.CustomLabels.Add(value - 0.5, value + 0.5, value.ToString("N0"));
            }

            AxisCustomLabelsDone = true;
            // Unhooks once the labels are built; ShowChart hooks it again for the next dataset.
            ChartMain.PostPaint -= ChartMain_PostPaint;
        }
    }
}
