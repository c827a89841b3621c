/*
 * Shows a map image with count lines drawn over it, a real-time panel for the selected line and a
 * chart of per-interval counts. The constructor fills the map, month and weekday choices. Picking
 * a map fills ComboLine, and picking a line (from the combo or by clicking the map) sets
 * SelectedLine, refreshes the UCRealTime child and calls ShowChart. A one-second timer, while
 * Conected is true and the control is in front, runs ProcessUpdate: it applies updates flagged by
 * UpdateData or UpdateView and redraws the chart once per minute. ShowChart fetches the data
 * asynchronously under ChartLock, and DrawChart then rebuilds every series.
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
    public partial class UCMapView : UserControl
    {
        /// <summary>
        /// Real-time child view, created in the constructor and docked into PanelRealTime; it is
        /// hidden and reset with Init whenever no line is selected.
        /// </summary>
        private readonly UCRealTime UCView;
        /// <summary>
        /// Line shown in red on the map and used for the chart and real-time view; null means no
        /// selection, and most update paths return early on null.
        /// </summary>
        private Line SelectedLine;
        /// <summary>
        /// Created in UCMapView_Load rather than the constructor, and stopped and disposed by the
        /// HandleDestroyed handler.
        /// </summary>
        private System.Windows.Forms.Timer TmUpdate;
        /// <summary>
        /// 0/1 flag set by RequestUpdate and consumed with Interlocked.Exchange in ProcessUpdate,
        /// so several requests between two ticks collapse into a single ApplyUpdate.
        /// </summary>
        private int PendingUpdate;
        /// <summary>
        /// 0/1 re-entrance guard for ApplyUpdate; a call that finds it already 1 returns without
        /// doing anything.
        /// </summary>
        private int IsApplyingUpdate;
        /// <summary>
        /// While false, TmUpdate_Tick returns at once, so neither pending updates nor the
        /// per-minute chart refresh happen.
        /// </summary>
        public bool Conected;
        /// <summary>
        /// Minute of the last timed chart refresh; starting at -1 never matches a real minute
        /// (0–59), so the first second-0 tick always redraws.
        /// </summary>
        private int ChartUpdatedMinute = -1;
        /// <summary>
        /// Single-slot lock; ShowChart takes it with WaitAsync(0), so a call made while another
        /// chart build is running is dropped, not queued.
        /// </summary>
        private readonly SemaphoreSlim ChartLock = new SemaphoreSlim(1, 1);
        /// <summary>
        /// Used both when painting names and when hit-testing clicks, so drawn text and clickable
        /// areas have the same size; disposed in Dispose.
        /// </summary>
        private readonly Font LineNameFont = new Font("メイリオ", 12f, FontStyle.Bold);
        private readonly Font CountFont = new Font("メイリオ", 20f, FontStyle.Bold);

        public UCMapView()
        {
            // Must run first because every later step touches designer-created controls.
            InitializeComponent();

            // Double-buffers the user control's own painting to reduce flicker.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();

            // Layout suspended here is resumed in UCMapView_Load under the same DesignMode test.
            if (!this.DesignMode)
            {
                this.SuspendLayout();
            }

            // DoubleBuffered is protected on Control, so it is set on ChartMain through
            // reflection; if the property is not found, the null-conditional call does nothing.
            typeof(Control).GetProperty(
                "DoubleBuffered",
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                ?.SetValue(ChartMain, true, null);

            // The timer only exists after Load, so the null check covers a handle destroyed before
            // Load ran.
            this.HandleDestroyed += (s, e) =>
            {
                if (TmUpdate != null)
                {
                    TmUpdate.Stop();
                    TmUpdate.Tick -= TmUpdate_Tick;
                    TmUpdate.Dispose();
                }
            };

            SplitContainerMain.SplitterWidth = 6;
            SplitContainerTop.SplitterWidth = 8;

            // UCView must exist before InitMapData, which calls UCView.Init and triggers line
            // selection that updates it.
            UCView = new UCRealTime();
            UCView.Dock = DockStyle.Fill;
            PanelRealTime.Controls.Add(UCView);

            // Selecting the first map and line here starts ShowChart before ChartMain has a
            // handle, so ShowChart defers itself through ChartMain_HandleCreated.
            InitMapData();

            // Items are added in month order, so ShowChart can use SelectedIndex + 1 as the month
            // number (index 0 → 1月).
            for (int i = 1; i <= 12; i++)
            {
                ComboMonth.Items.Add($"{i}月");
            }
            ComboMonth.SelectedIndex = 0;

            // Values are DayOfWeek integers, 0 for Sunday through 6 for Saturday; ShowChart casts
            // SelectedValue back to int.
            var weekDayList = new List<KeyValuePair<string, int>>
            {
                new KeyValuePair<string, int>("日", (int)DayOfWeek.Sunday),
                new KeyValuePair<string, int>("月", (int)DayOfWeek.Monday),
                new KeyValuePair<string, int>("火", (int)DayOfWeek.Tuesday),
                new KeyValuePair<string, int>("水", (int)DayOfWeek.Wednesday),
                new KeyValuePair<string, int>("木", (int)DayOfWeek.Thursday),
                new KeyValuePair<string, int>("金", (int)DayOfWeek.Friday),
                new KeyValuePair<string, int>("土", (int)DayOfWeek.Saturday)
            };

            // Display and value members are set before DataSource so the binding uses them from
            // the start.
            ComboWeekday.DisplayMember = nameof(KeyValuePair<string, int>.Key);
            ComboWeekday.ValueMember = nameof(KeyValuePair<string, int>.Value);
            ComboWeekday.DataSource = weekDayList;

            // Today comes from CommonFunc.GetAiboxTime, not DateTime.Now; the picker stops at
            // today and starts on the day before.
            DateTime today = CommonFunc.GetAiboxTime().Date;
            DTPDate.MaxDate = today;
            DTPDate.Value = today.AddDays(-1);
            // Month and weekday default to today's, e.g. a Wednesday in July selects index 6 and
            // value 3.
            ComboMonth.SelectedIndex = today.Month - 1;
            ComboWeekday.SelectedValue = (int)today.DayOfWeek;
        }

        private bool IsFront => CommonFunc.IsFront(this);

        /// <summary>
        /// Resumes the layout suspended in the constructor, then starts the one-second update
        /// timer.
        /// </summary>
        private void UCMapView_Load(object sender, EventArgs e)
        {
            try
            {
                if (!this.DesignMode)
                {
                    this.ResumeLayout();
                    this.PerformLayout();
                }

                TmUpdate = new System.Windows.Forms.Timer() { Interval = 1000 };
                TmUpdate.Tick += TmUpdate_Tick;
                TmUpdate.Start();
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex);
            }
        }

        /// <summary>
        /// Runs every second; failures are only logged, so a recurring error does not raise a
        /// message box on every tick.
        /// </summary>
        private void TmUpdate_Tick(object sender, EventArgs e)
        {
            try
            {
                if (!Conected || !IsFront)
                {
                    return;
                }

                DateTime today = CommonFunc.GetAiboxTime().Date;
                // Moves the picker's upper limit forward after midnight so the new day can be
                // chosen.
                if (DTPDate.MaxDate != today)
                {
                    DTPDate.MaxDate = today;
                }

                ProcessUpdate();
            }
            catch (Exception ex)
            {
                CommonFunc.ErrLogWrite(ex);
            }
        }

        /// <summary>
        /// Handles both the deferred real-time update and the per-minute chart refresh, and does
        /// neither without a selected line.
        /// </summary>
        private void ProcessUpdate()
        {
            if (this.IsDisposed || SelectedLine == null)
            {
                return;
            }

            // Exchange returns the old value and clears the flag in one step: after RequestUpdate
            // set 1, this tick applies it and the next tick sees 0.
            if (Interlocked.Exchange(ref PendingUpdate, 0) == 1)
            {
                ApplyUpdate();
            }

            DateTime now = CommonFunc.GetAiboxTime();

            // Redraws only on second 0 and only once per minute; e.g. two ticks both falling
            // within 10:15:00 redraw once, since the first records minute 15.
            if (now.Second == 0 && now.Minute != ChartUpdatedMinute)
            {
                ChartUpdatedMinute = now.Minute;
                // Fire-and-forget; ShowChart catches and logs its own exceptions.
                _ = ShowChart();
            }
        }

        /// <summary>
        /// Rebuilds the map list from CounterData.Maps and resets the real-time view, selecting the
        /// first map when one exists.
        /// </summary>
        public void InitMapData()
        {
            UCView.Init();
            UCView.Visible = false;
            ComboMap.SelectedIndex = -1;
            ComboMap.Items.Clear();

            foreach (var map in CounterData.Maps)
            {
                ComboMap.Items.Add(map);
            }

            if (ComboMap.Items.Count > 0)
            {
                ComboMap.SelectedIndex = 0;
            }

            // Runs the map handler even when the list is empty and the index stays -1, so the
            // lines, image and chart are cleared; with maps present the handler may run more than
            // once.
            ComboMap_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Clears the line list, selection, image and chart, then loads the chosen map's image and
        /// lines and selects the first line.
        /// </summary>
        private void ComboMap_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Setting -1 can raise ComboLine_SelectedIndexChanged, which hides the real-time
                // view and clears the chart.
                ComboLine.SelectedIndex = -1;
                ComboLine.Items.Clear();
                SelectedLine = null;
                PictureMap.Image = null;
                ClearChart();

                // The type test fails for a null selection, leaving the image empty.
                if (ComboMap.SelectedItem is Map selectedMap)
                {
                    PictureMap.Image = selectedMap.Img;

                    foreach (var line in CounterData.GetLinesInMap(selectedMap.MapNum))
                    {
                        ComboLine.Items.Add(line);
                    }

                    if (ComboLine.Items.Count > 0)
                    {
                        // Raises ComboLine_SelectedIndexChanged, which sets SelectedLine, fills
                        // the real-time view and draws the chart.
                        ComboLine.SelectedIndex = 0;
                    }
                }
                else
                {
                    PictureMap.Image = null;
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex);
            }
        }

        /// <summary>
        /// Draws every line in ComboLine over the map image, with its name centered above the
        /// midpoint and its count below.
        /// </summary>
        private void PictureMap_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                if (PictureMap.Image == null)
                {
                    return;
                }

                // Works on a snapshot of the combo's Line items.
                List<Line> lines = ComboLine.Items.OfType<Line>().ToList();

                foreach (var line in lines)
                {
                    if (line == null)
                    {
                        continue;
                    }

                    // Converts stored line points into PictureMap display coordinates; the click
                    // handler uses the same conversion so hit areas match what is drawn.
                    Point pt1 = CommonFunc.ConvertToDisplayPoint(PictureMap, line.Pt1);
                    Point pt2 = CommonFunc.ConvertToDisplayPoint(PictureMap, line.Pt2);

                    // Reference comparison with SelectedLine: the selected line gets red and width
                    // 4, the others lime green and width 3.
                    Color lineColor = line == SelectedLine ? Color.Red : Color.LimeGreen;
                    int lineWidth = line == SelectedLine ? 4 : 3;

                    using (Pen linePen = new Pen(lineColor, lineWidth))
                    {
                        e.Graphics.DrawLine(linePen, pt1, pt2);
                    }

                    int centerX = (pt1.X + pt2.X) / 2;
                    int centerY = (pt1.Y + pt2.Y) / 2;

                    using (SolidBrush textColorBrush = new SolidBrush(lineColor))
                    using (SolidBrush countColorBrush = new SolidBrush(Color.Black))
                    {
                        // ライン名
                        SizeF nameTextSize = e.Graphics.MeasureString(line.Name, LineNameFont);
                        // Centered horizontally and 4 px above the midpoint; e.g. midpoint
                        // (200,150) and a 60×20 name give (170,126).
                        int nameX = centerX - (int)(nameTextSize.Width / 2f);
                        int nameY = centerY - (int)nameTextSize.Height - 4;

                        e.Graphics.DrawString(line.Name, LineNameFont, textColorBrush, nameX, nameY);

                        // 黒文字：当日累計カウント
                        Rectangle countRect = GetCountRect(e.Graphics, line, centerX, centerY, out string countText);

                        e.Graphics.DrawString(countText, CountFont, countColorBrush, countRect.X, countRect.Y);
                    }
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex);
            }
        }

        /// <summary>
        /// Selects the first line, in combo order, whose segment lies within 8 px of a left click
        /// or whose name or count rectangle contains it.
        /// </summary>
        private void PictureMap_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            try
            {
                // A 1×1 bitmap supplies a Graphics for measuring text outside a paint event, using
                // the same fonts and offsets as PictureMap_Paint.
                using (Bitmap bmp = new Bitmap(1, 1))
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    foreach (var line in ComboLine.Items.OfType<Line>())
                    {
                        Point pt1 = CommonFunc.ConvertToDisplayPoint(PictureMap, line.Pt1);
                        Point pt2 = CommonFunc.ConvertToDisplayPoint(PictureMap, line.Pt2);

                        if (CommonFunc.GetPointToLineDistance(e.Location, pt1, pt2) <= 8)
                        {
                            SelectedLine = line;
                            break;
                        }

                        int centerX = (pt1.X + pt2.X) / 2;
                        int centerY = (pt1.Y + pt2.Y) / 2;

                        SizeF nameTextSize = g.MeasureString(line.Name, LineNameFont);

                        int nameX = centerX - (int)(nameTextSize.Width / 2f);
                        int nameY = centerY - (int)nameTextSize.Height - 4;

                        Rectangle nameRect = new Rectangle(
                            nameX,
                            nameY,
                            (int)Math.Ceiling(nameTextSize.Width),
                            (int)Math.Ceiling(nameTextSize.Height));

                        if (nameRect.Contains(e.Location))
                        {
                            SelectedLine = line;
                            break;
                        }

                        Rectangle countRect = GetCountRect(g, line, centerX, centerY, out string _);

                        if (countRect.Contains(e.Location))
                        {
                            SelectedLine = line;
                            break;
                        }
                    }
                }

                // SelectedLine is not cleared before the loop, so a click that hits nothing keeps
                // the current selection.
                if (SelectedLine != null)
                {
                    // Setting SelectedItem raises ComboLine_SelectedIndexChanged when the item
                    // changes, which updates the real-time view and chart.
                    ComboLine.SelectedItem = SelectedLine;
                }
                else
                {
                    ComboLine.SelectedIndex = -1;
                }

                // Refresh repaints at once so the highlight follows the click.
                PictureMap.Refresh();
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex);
            }
        }

        /// <summary>
        /// Finds the line's counter by UuidCount and its zone by UuidArea, showing 0 when either is
        /// missing. It returns the count text's box, centered on centerX and starting 4 px below
        /// the midpoint, with sizes rounded up (width 37.4 → 38).
        /// </summary>
        private Rectangle GetCountRect(Graphics g, Line line, int centerX, int centerY, out string countText)
        {
            Counter counter = CounterData.Counters.FirstOrDefault(c => c.UuidCount == line.UuidCount);
            ZoneInfo zone = counter?.Zones?.FirstOrDefault(z => z != null && z.UuidArea == line.UuidArea);

            int count = zone?.CountTotal ?? 0;
            countText = count.ToString();

            SizeF textSize = g.MeasureString(countText, CountFont);

            int x = centerX - (int)(textSize.Width / 2f);
            int y = centerY + 4;

            return new Rectangle(
                x,
                y,
                (int)Math.Ceiling(textSize.Width),
                (int)Math.Ceiling(textSize.Height));
        }

        /// <summary>
        /// Syncs SelectedLine with the combo, then either fills the real-time view and chart or
        /// resets and hides them.
        /// </summary>
        private void ComboLine_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                SelectedLine = ComboLine.SelectedItem as Line;
                PictureMap.Refresh();

                if (SelectedLine != null)
                {
                    UCView.UpdateData(SelectedLine, true);
                    UCView.Visible = true;
                    _ = ShowChart();
                }
                else
                {
                    UCView.Init();
                    UCView.Visible = false;
                    ClearChart();
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex);
            }
        }

        /// <summary>
        /// Removes series and chart areas; DrawChart creates a new area when it finds none.
        /// </summary>
        private void ClearChart()
        {
            ChartMain.Series.Clear();
            ChartMain.ChartAreas.Clear();
        }

        /// <summary>
        /// Collects today's data plus any checked comparison data for the selected line and passes
        /// it to DrawChart.
        /// </summary>
        private async Task ShowChart()
        {
            if (this.IsDisposed || ChartMain.IsDisposed)
            {
                return;
            }

            // Before ChartMain has a handle, the call is deferred: ChartMain_HandleCreated
            // unsubscribes and calls ShowChart again.
            if (!ChartMain.IsHandleCreated)
            {
                ChartMain.HandleCreated += ChartMain_HandleCreated;
                return;
            }

            // Zero timeout: if another build holds the lock, this request is dropped, and new
            // settings appear only on a later call.
            if (!await ChartLock.WaitAsync(0))
            {
                return;
            }

            try
            {
                // Checked again after taking the lock, since the selection may have been cleared
                // meanwhile.
                if (this.IsDisposed || SelectedLine == null)
                {
                    return;
                }

                uint lineNum = SelectedLine.LineNum;
                // Scale in minutes from the radio buttons: 10, 30, or 60 when neither of the first
                // two is checked.
                int minute = RBScale10.Checked ? 10 : (RBScale30.Checked ? 30 : 60);
                bool total = RBShowTotal.Checked;
                CountDir dataType = RBDataA.Checked ? CountDir.A : (RBDataB.Checked ? CountDir.B : CountDir.Total);

                // 重い処理は UI スレッドを止めないようバックグラウンドで取得する。
                Dictionary<DateTime, float> monthList = null;
                Dictionary<DateTime, float> weekdayList = null;
                List<KeyValuePair<DateTime, float>> dateList = null;
                // Today's series is always fetched; each comparison is fetched only when its check
                // box is on. Continuations after each await resume on the UI context of the
                // calling event.
                List<KeyValuePair<DateTime, float>> todayList = await CountLogger.GetDateCount(lineNum, CommonFunc.GetAiboxTime().Date, minute, total, dataType);

                if (CheckMonth.Checked)
                {
                    // SelectedIndex + 1 turns the combo position into a month number 1–12.
                    monthList = await SQLiteHelper.GetMonthlyAverage(lineNum, ComboMonth.SelectedIndex + 1, minute, total, dataType);
                }

                if (CheckWeekday.Checked)
                {
                    weekdayList = await SQLiteHelper.GetWeekdayAverage(lineNum, (int)ComboWeekday.SelectedValue, minute, total, dataType);
                }

                if (CheckDate.Checked)
                {
                    dateList = await CountLogger.GetDateCount(lineNum, DTPDate.Value.Date, minute, total, dataType);
                }

                // Checked again after the awaits, because the control can be disposed while data
                // loads.
                if (this.IsDisposed || ChartMain.IsDisposed)
                {
                    return;
                }

                DrawChart(todayList, monthList, weekdayList, dateList, minute, total);
            }
            catch (Exception ex)
            {
                CommonFunc.ErrLogWrite(ex);
            }
            finally
            {
                // Only reached after WaitAsync succeeded, since the earlier returns sit before the
                // try.
                ChartLock.Release();
            }
        }

        /// <summary>
        /// Builds all series first and then swaps them into ChartMain in one step, recomputing the
        /// Y axis and its custom labels.
        /// </summary>
        private void DrawChart(
            List<KeyValuePair<DateTime, float>> todayList,
            Dictionary<DateTime, float> monthList,
            Dictionary<DateTime, float> weekdayList,
            List<KeyValuePair<DateTime, float>> dateList,
            int minute,
            bool total)
        {
            if (this.IsDisposed || ChartMain.IsDisposed)
            {
                return;
            }

            ChartMain.SuspendLayout();
            try
            {
                // ChartArea取得
                ChartArea area;
                // ClearChart may have removed the area, so one is created here when none exists.
                if (ChartMain.ChartAreas.Count == 0)
                {
                    area = new ChartArea();
                    ChartMain.ChartAreas.Add(area);
                }
                else
                {
                    area = ChartMain.ChartAreas[0];
                }

                // X軸：時刻
                area.AxisX.LabelStyle.Format = "HH:mm";
                area.AxisX.IntervalType = DateTimeIntervalType.Hours;
                // Grid every 0.5 h for the 10-minute scale, otherwise every hour.
                area.AxisX.Interval = RBScale10.Checked ? 0.5 : 1;
                area.AxisX.MajorGrid.LineDashStyle = ChartDashStyle.Dot;

                // The X axis spans 2000-01-01 00:00 to the next midnight as OLE Automation dates,
                // so points appear in range only when their DateTime keys lie on that day.
                DateTime baseTime = new DateTime(2000, 1, 1);
                area.AxisX.Minimum = baseTime.ToOADate();
                area.AxisX.Maximum = baseTime.AddDays(1).ToOADate();

                if (RBScale10.Checked)
                {
                    // The 10-minute scale opens on 08:00–16:00 with a scroll bar; the other scales
                    // show the whole day.
                    area.AxisX.ScaleView.Zoom(baseTime.AddHours(8).ToOADate(), baseTime.AddHours(16).ToOADate());
                    area.AxisX.ScrollBar.Enabled = true;
                    area.AxisX.ScrollBar.ButtonStyle = ScrollBarButtonStyles.SmallScroll;
                    area.AxisX.ScaleView.Zoomable = true;
                }
                else
                {
                    area.AxisX.ScaleView.ZoomReset();
                    area.AxisX.ScrollBar.Enabled = false;
                }

                // Y軸：カウント
                area.AxisY.IsLabelAutoFit = false;
                area.AxisY.LabelStyle.IsStaggered = false;
                area.AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
                area.AxisY.Minimum = 0;
                area.AxisY.Maximum = double.NaN;       // 自動
                area.AxisY.Interval = double.NaN;      // 自動
                area.AxisY.Title = "カウント";

                // データセット
                List<Series> seriesList = new List<Series>();

                // 当日データ
                Series todaySeries = new Series("当日")
                {
                    ChartType = SeriesChartType.Column,
                    XValueType = ChartValueType.DateTime
                };

                // Columns take 0.8 of the slot between points.
                todaySeries["PointWidth"] = "0.8";
                todaySeries.BorderWidth = 0;
                todaySeries.BorderColor = Color.Transparent;

                foreach (KeyValuePair<DateTime, float> data in todayList)
                {
                    DateTime intervalStart = data.Key;
                    DateTime intervalEnd = data.Key.AddMinutes(minute);
                    // Each point sits mid-interval: key 09:00 with minute 30 plots at 09:15,
                    // tooltip "当日 09:00～09:30 12.0"; minute/2 is exact for 10, 30 and 60.
                    DateTime centerTime = data.Key.AddMinutes(minute / 2);

                    DataPoint point = new DataPoint(centerTime.ToOADate(), data.Value)
                    {
                        ToolTip = $"{todaySeries.Name} {intervalStart:HH:mm}～{intervalEnd:HH:mm} {data.Value:0.0}"
                    };

                    todaySeries.Points.Add(point);
                }

                // With no data, one zero point at the base time is added.
                if (todaySeries.Points.Count == 0)
                {
                    todaySeries.Points.Add(new DataPoint(baseTime.ToOADate(), 0));
                }

                seriesList.Add(todaySeries);

                // 指定月平均
                if (CheckMonth.Checked && monthList != null)
                {
                    seriesList.Add(CreateAverageSeries("指定月平均", monthList, minute, Color.Crimson));
                }

                // 指定曜日平均
                if (CheckWeekday.Checked && weekdayList != null)
                {
                    seriesList.Add(CreateAverageSeries("指定曜日平均", weekdayList, minute, Color.Goldenrod));
                }

                // 指定日カウント
                if (CheckDate.Checked && dateList != null)
                {
                    Series dateSeries = new Series("指定日")
                    {
                        ChartType = SeriesChartType.Line,
                        XValueType = ChartValueType.DateTime,
                        BorderWidth = 2,
                        Color = Color.RoyalBlue,
                        MarkerStyle = MarkerStyle.Circle,
                        MarkerSize = 6,
                        MarkerColor = Color.RoyalBlue
                    };

                    foreach (KeyValuePair<DateTime, float> data in dateList)
                    {
                        DateTime intervalStart = data.Key;
                        DateTime intervalEnd = data.Key.AddMinutes(minute);
                        DataPoint point = new DataPoint(data.Key.AddMinutes(minute / 2).ToOADate(), data.Value)
                        {
                            ToolTip = $"{dateSeries.Name} {intervalStart:HH:mm}～{intervalEnd:HH:mm} {data.Value:0.0}"
                        };

                        dateSeries.Points.Add(point);
                    }

                    seriesList.Add(dateSeries);
                }

                // Old series are removed only after the new ones are fully built.
                ChartMain.Series.Clear();

                foreach (var series in seriesList)
                {
                    ChartMain.Series.Add(series);
                }

                // 全て描画対象を登録してからのY軸範囲を算出
                area.AxisY.Minimum = 0;
                area.AxisY.Maximum = double.NaN;
                area.AxisY.Interval = double.NaN;
                area.AxisY.CustomLabels.Clear();
                area.RecalculateAxesScale();

                // 適切なスケールに変更
                if (!double.IsNaN(area.AxisY.Minimum) && !double.IsNaN(area.AxisY.Maximum))
                {
                    area.AxisY.LabelStyle.Format = "N0";
                    area.AxisY.LabelStyle.IsStaggered = false;

                    area.AxisY.CustomLabels.Clear();

                    double dmin = area.AxisY.Minimum;
                    double dmax = area.AxisY.Maximum;

                    // 目盛は5分割
                    double labelInterval = (dmax - dmin) / 5;
                    if (labelInterval <= 0)
                    {
                        labelInterval = 1;
                    }

                    labelInterval = Math.Max(1, Math.Round(labelInterval));

                    double first = Math.Ceiling(dmin);
                    double last = Math.Floor(dmax);

                    for (double label = first; label <= last; label += labelInterval)
                    {
                        // Each custom label covers ±0.5 around its value so it lines up with that
                        // value.
                        area.AxisY.CustomLabels.Add(
                            label - 0.5,
                            label + 0.5,
                            label.ToString("N0"));
                    }
                }

                ChartMain.Invalidate();
            }
            finally
            {
                // Paired with the SuspendLayout above, so it also runs when drawing throws.
                ChartMain.ResumeLayout();
            }
        }

        /// <summary>
        /// Builds a line series with markers in the given color, placing each point mid-interval
        /// with the same tooltip format as the other series.
        /// </summary>
        private Series CreateAverageSeries(string name, Dictionary<DateTime, float> list, int minute, Color color)
        {
            Series averageSeries = new Series(name)
            {
                ChartType = SeriesChartType.Line,
                XValueType = ChartValueType.DateTime,
                BorderWidth = 2,
                Color = color,
                MarkerStyle = MarkerStyle.Circle,
                MarkerSize = 6,
                MarkerColor = color
            };

            foreach (var data in list)
            {
                DateTime intervalStart = data.Key;
                DateTime intervalEnd = data.Key.AddMinutes(minute);
                DateTime centerTime = data.Key.AddMinutes(minute / 2);

                DataPoint point = new DataPoint(centerTime.ToOADate(), data.Value)
                {
                    ToolTip = $"{name} {intervalStart:HH:mm}～{intervalEnd:HH:mm} {data.Value:0.0}"
                };

                averageSeries.Points.Add(point);
            }

            return averageSeries;
        }

        /// <summary>
        /// Opens the CSV export dialog modally and confirms only when it returns OK.
        /// </summary>
        private void ButtonDownload_Click(object sender, EventArgs e)
        {
            try
            {
                using (FormCsvDownload f = new FormCsvDownload())
                {
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        MessageBox.Show("CSVファイル出力が完了しました。", "CSVダウンロード", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex);
            }
        }

        /// <summary>
        /// Only sets the pending flag; the next timer tick applies it while Conected is true and
        /// the control is in front.
        /// </summary>
        public void UpdateData()
        {
            RequestUpdate(false);
        }

        /// <summary>
        /// Applies the pending update at once and redraws the chart.
        /// </summary>
        public void UpdateView()
        {
            RequestUpdate(true);
            _ = ShowChart();
        }

        /// <summary>
        /// Requests made while no line is selected are discarded, not kept for later.
        /// </summary>
        private void RequestUpdate(bool immediate)
        {
            if (this.IsDisposed || SelectedLine == null)
            {
                return;
            }

            Interlocked.Exchange(ref PendingUpdate, 1);
            if (immediate)
            {
                ProcessUpdate();
            }
        }

        /// <summary>
        /// Repaints the map and refreshes the real-time view for the selected line; requires a
        /// created handle.
        /// </summary>
        private void ApplyUpdate()
        {
            if (this.IsDisposed || !this.IsHandleCreated || SelectedLine == null)
            {
                return;
            }

            // Exchange sets the guard and reports whether it was already set, so a nested call
            // returns at once.
            if (Interlocked.Exchange(ref IsApplyingUpdate, 1) == 1)
            {
                return;
            }

            try
            {
                PictureMap.Refresh();
                UCView.UpdateData(SelectedLine, false);
            }
            finally
            {
                Interlocked.Exchange(ref IsApplyingUpdate, 0);
            }
        }

        /// <summary>
        /// Shared by the radio buttons, combos and date picker. A radio switch raises
        /// CheckedChanged for both the unchecked and checked button, so it can trigger two builds;
        /// the second is dropped if the first still holds the lock.
        /// </summary>
        private void GraphConditionChanged(object sender, EventArgs e)
        {
            try
            {
                _ = ShowChart();
            }
            catch (Exception ex)
            {
                CommonFunc.ErrLogWrite(ex);
            }
        }

        private void CheckMonth_CheckedChanged(object sender, EventArgs e)
        {
            // Each comparison's selector is usable only while its box is checked.
            ComboMonth.Enabled = CheckMonth.Checked;
            GraphConditionChanged(null, null);
        }

        private void CheckWeekday_CheckedChanged(object sender, EventArgs e)
        {
            ComboWeekday.Enabled = CheckWeekday.Checked;
            GraphConditionChanged(null, null);
        }

        private void CheckDate_CheckedChanged(object sender, EventArgs e)
        {
            DTPDate.Enabled = CheckDate.Checked;
            GraphConditionChanged(null, null);
        }

        /// <summary>
        /// アンマネージ リソースをすべてクリーンアップし、オプションでマネージ リソースを解放します。
        /// </summary>
        /// <param name="disposing">マネージ リソースを解放する場合は true、それ以外の場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components and the two fonts; the timer is disposed by the
            // HandleDestroyed handler instead.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                LineNameFont.Dispose();
                CountFont.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// One-shot handler: it unsubscribes first, then retries the chart build deferred by
        /// ShowChart.
        /// </summary>
        private void ChartMain_HandleCreated(object s, EventArgs e)
        {
            ChartMain.HandleCreated -= ChartMain_HandleCreated;
            _ = ShowChart();
        }
    }
}
