/*
 * Shows the live count for one line: the total and A/B counts, a per-category breakdown for some
 * kinds, the zone's timestamp, an off-time image and a six-hour chart. UpdateData finds the
 * matching zone in CounterData.Counters, returns early when nothing changed, and passes the values
 * to ShowData. ShowData stores them in fields, rearranges the labels when the line kind changes,
 * and starts ShowChart. The count labels are drawn by their Paint handlers from these fields, not
 * from the labels' Text. A one-second timer created in Load refreshes the off-time image, repaints
 * the count, and reloads data when the AIBox clock reaches second zero.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Timer = System.Windows.Forms.Timer;

namespace AIBoxLineCountViewer
{
	/// <summary>
	/// リアルタイム表示画面
	/// </summary>
	public partial class UCRealTime : UserControl
	{
		/// <summary>
		/// Line last shown, kept for the timer's off-time check and per-minute reload; null until
		/// UpdateData receives a line.
		/// </summary>
		private Line LineDisp = null;
		/// <summary>
		/// Zone time last shown; null makes the next UpdateData redraw even if counts match, and
		/// the value also ends the chart window.
		/// </summary>
		private DateTime? TimeDisp = null;
		/// <summary>
		/// Kind whose layout is applied; ShowData relayouts only when the kind differs, and both
		/// Paint handlers read it.
		/// </summary>
		private LineKind? KindDisp = null;
		private int CountTotal = 0;
		private int CountA = 0;
		private int CountB = 0;
		private List<CountInfo> CountsDisp = new List<CountInfo>();
		/// <summary>
		/// Moment the total last changed; LabelCount_Paint draws blue for one second after it, and
		/// MinValue means no highlight.
		/// </summary>
		private DateTime CountChangedAt = DateTime.MinValue;
		/// <summary>
		/// Designer position and height of LabelCount, saved so Gender and CarType can restore them
		/// after the People/Car layout overwrites both.
		/// </summary>
		private readonly int LabelCountTop = 0;
		private readonly int LabelCountHeight = 0;
		private Timer TmUpdate = null;
		/// <summary>
		/// Lets one ShowChart fetch and draw at a time, so overlapping calls cannot interleave
		/// their chart rebuilds.
		/// </summary>
		private readonly SemaphoreSlim ChartLock = new SemaphoreSlim(1, 1);
		/// <summary>
		/// Set once ChartMain_PostPaint has built the integer Y labels; DrawChart clears it for
		/// each new series.
		/// </summary>
		private bool AxisCustomLabelsDone = false;

		// コンストラクタ
		public UCRealTime()
		{
			// Must run first, because the lines below read designer sizes and positions.
			this.InitializeComponent();

			// 背景描画を最適化しちらつきを防ぐ
			this.SetStyle(
				ControlStyles.UserPaint |
				ControlStyles.AllPaintingInWmPaint |
				ControlStyles.OptimizedDoubleBuffer,
				true
			);
			this.UpdateStyles();

			// Load までレイアウトを停止する
			if (!this.DesignMode) {
				// Paired with the ResumeLayout in UCRealTime_Load, under the same DesignMode
				// check.
				this.SuspendLayout();
			}

			// ハンドル破棄時にTimerを止める
			this.HandleDestroyed += (s, e) => {
				// Null-conditional because the handle can be destroyed before Load created the
				// timer.
				this.TmUpdate?.Stop();
				this.TmUpdate?.Dispose();
			};

			// コントロールのサイズを初期化してから読み込む
			this.PBOffTime.SizeMode = PictureBoxSizeMode.AutoSize;
			// AutoSize first lets the picture box take its image size, then it is centred; a
			// 102x66 box in a 400x442 control lands at (149, 188).
			this.PBOffTime.Left = (this.Width - this.PBOffTime.Width) / 2;
			this.PBOffTime.Top = (this.Height - this.PBOffTime.Height) / 2;
			// Captured before Init or any kind-specific layout changes these values.
			this.LabelCountTop = this.LabelCount.Top;
			this.LabelCountHeight = this.LabelCount.Height;
			// Clears the designer's sample text and sample spline so nothing shows before real
			// data.
			this.Init();
		}

		// ダブルバッファリング
		protected override CreateParams CreateParams {
			get {
				var cp = base.CreateParams;
				cp.ExStyle |= 0x02000000; // WS_EX_COMPOSITED（子孫も含めて裏描き）
				return cp;
			}
		}

		/// <summary>
		/// 初期処理
		/// </summary>
		private void UCRealTime_Load(object sender, EventArgs e)
		{
			try {
				// コンストラクタで停止したレイアウトを再開する
				if (!this.DesignMode) {
					this.ResumeLayout();
					this.PerformLayout();
				}

				this.TmUpdate = new Timer() { Interval = 1000 };
				this.TmUpdate.Tick += (s, ev) => {
					this.UpdateOffTime(this.LineDisp);
					// Only a tick that lands on second zero reloads data, about once a minute;
					// UpdateData ignores a null LineDisp and skips unchanged data.
					if (CommonFunc.GetAiboxTime().Second == 0) {
						this.UpdateData(this.LineDisp);
					}
					// Repainting every second lets the blue highlight fall back to ForeColor one
					// second after a change.
					this.LabelCount.Invalidate();
				};
				this.TmUpdate.Start();
			} catch (Exception ex) {
				CommonFunc.ShowErrMsgBox(ex, "");
			}
		}

		/// <summary>
		/// サイズ変更時
		/// </summary>
		private void UCRealTime_Resize(object sender, EventArgs e)
		{
			this.PBOffTime.Left = (this.Width - this.PBOffTime.Width) / 2;
			this.PBOffTime.Top = (this.Height - this.PBOffTime.Height) / 2;
		}

		/// <summary>
		/// 初期表示
		/// </summary>
		public void Init()
		{
			// Invoke waits, so the reset is complete when Init returns to a background caller.
			if (this.InvokeRequired) {
				this.Invoke(new Action(() => {
					this.Init();
				}));
				return;
			}

			this.TimeDisp = null;
			this.LineDisp = null;
			this.KindDisp = null;
			this.CountTotal = 0;
			this.CountA = 0;
			this.CountB = 0;
			// Text is emptied because the counts are painted by hand; leftover designer text would
			// otherwise show.
			this.LabelTime.Text = this.LabelCount.Text = this.LabelCountSub.Text = "";
			this.PBOffTime.Visible = false;
			this.ChartMain.Series.Clear();
			this.ChartMain.ChartAreas.Clear();
		}

		#region UI描画イベント

		/// <summary>
		/// カウントラベル描画時
		/// </summary>
		private void LabelCount_Paint(object sender, PaintEventArgs e)
		{
			try {
				// People and Car draw large fonts (45/25) stacked; every other kind, including a
				// null KindDisp, draws smaller fonts (32/16) side by side.
				var basic = (this.KindDisp == LineKind.People || this.KindDisp == LineKind.Car);
				using (var fontMain = new Font(this.LabelCount.Font.FontFamily, (basic ? 45 : 32), FontStyle.Bold))
				using (var fontSub = new Font(this.LabelCount.Font.FontFamily, (basic ? 25 : 16), FontStyle.Bold)) {
					var textTotal = $"{this.CountTotal:N0}";
					var textAB = $"({this.CountA:N0}/{this.CountB:N0})";
					var sizeTotal = e.Graphics.MeasureString(textTotal, fontMain);
					var sizeAB = e.Graphics.MeasureString(textAB, fontSub);
					using (var brush = new SolidBrush((DateTime.Now - this.CountChangedAt) < TimeSpan.FromSeconds(1) ? Color.Blue : this.LabelCount.ForeColor)) {
						if (basic) {
							// 合計は上、A/Bも表示は下
							var textHeight = sizeTotal.Height + sizeAB.Height;
							// Centres both lines as one block; client height 96 with text heights
							// 60 and 30 gives top 3.
							var top = (this.LabelCount.ClientSize.Height - textHeight) / 2;
							e.Graphics.DrawString(textTotal, fontMain, brush, (this.LabelCount.ClientSize.Width - sizeTotal.Width) / 2, top);
							e.Graphics.DrawString(textAB, fontSub, brush, (this.LabelCount.ClientSize.Width - sizeAB.Width) / 2, top + sizeTotal.Height);
						} else {
							// 合計とA/Bを横並びで表示
							var width = sizeTotal.Width + sizeAB.Width;
							var left = (this.LabelCount.ClientSize.Width - width) / 2;
							var topTotal = (this.LabelCount.ClientSize.Height - sizeTotal.Height) / 2;
							// With client height 96, total height 50 and A/B height 25, topTotal
							// is 23 and topAB is (96+50-25)/2-25 = 35.5.
							var topAB = (this.LabelCount.ClientSize.Height + sizeTotal.Height - sizeAB.Height) / 2 - sizeAB.Height;
							e.Graphics.DrawString(textTotal, fontMain, brush, left, topTotal);
							e.Graphics.DrawString(textAB, fontSub, brush, left + sizeTotal.Width, topAB);
						}
					}
				}
			} catch (Exception ex) {
				CommonFunc.ErrLogWrite(ex);
			}
		}

		/// <summary>
		/// カウントラベルサブ描画時
		/// </summary>
		private void LabelCountSub_Paint(object sender, PaintEventArgs e)
		{
			// Only Gender and CarType draw a breakdown; ShowData hides this label for People and
			// Car.
			if (this.KindDisp != LineKind.Gender && this.KindDisp != LineKind.CarType) {
				return;
			}
			try {
				using (var font = new Font(this.LabelCountSub.Font.FontFamily, 14, FontStyle.Bold))
				using (var brush = new SolidBrush(this.LabelCountSub.ForeColor)) {
					var counts = (this.CountsDisp ?? new List<CountInfo>());
					if (counts.Count == 0) return;
					// 「カテゴリ名」と「カウント値」を各ブロック左右に寄せるためコロンの座標を計算する
					float maxName = 0f, colonWidth, maxCount = 0f;
					{ // 一番長さがある区分名とカウント値部分の幅を測る
						colonWidth = e.Graphics.MeasureString("：", font).Width;
						var textFmt = "{0:N0} ({1:N0}/{2:N0})";
						foreach (var info in counts) {
							var size = e.Graphics.MeasureString(info.Name ?? "", font);
							if (size.Width > maxName) {
								maxName = size.Width;
							}
							var countText = string.Format(textFmt, info.CountTotal, info.CountA, info.CountB);
							size = e.Graphics.MeasureString(countText, font);
							if (size.Width > maxCount) {
								maxCount = size.Width;
							}
						}
					}
					// Names are right-aligned to one colon column and counts left-aligned after
					// it; width 400, names 80, colon 14, counts 150 gives a 244-wide block
					// starting at 78.
					var maxSize = maxName + colonWidth + maxCount;
					var left = (this.LabelCountSub.ClientSize.Width - maxSize) / 2; // 描画領域からガター幅を決める
					var height = font.GetHeight(e.Graphics);
					// 行の高さと行数で描画領域に対し縦方向の中央座標を出す
					var totalHeight = height * counts.Count;
					// Five rows of 25 in a 190-high label start at 32.5.
					var top = (this.LabelCountSub.ClientSize.Height - totalHeight) / 2;
					foreach (var info in counts) {
						var name = info.Name ?? "";
						var counter = string.Format("{0:N0} ({1:N0}/{2:N0})", info.CountTotal, info.CountA, info.CountB);
						var size = e.Graphics.MeasureString(name, font);
						e.Graphics.DrawString(name, font, brush, left + maxName - size.Width, top);
						e.Graphics.DrawString("：", font, brush, left + maxName, top);
						e.Graphics.DrawString(counter, font, brush, left + maxName + colonWidth, top);
						top += height;
					}
				}
			} catch (Exception ex) {
				CommonFunc.ErrLogWrite(ex);
			}
		}

		#endregion

		/// <summary>
		/// 表示更新
		/// </summary>
		/// <param name="line">表示対象ライン</param>
		public void UpdateData(Line line, bool init = false)
		{
			// A null line does nothing, which keeps the timer harmless before the first line is
			// set.
			if (this.IsDisposed || line == null) {
				return;
			}
			if (this.InvokeRequired) {
				// BeginInvoke does not wait; the caller returns before the display changes.
				this.BeginInvoke(new Action(() => {
					this.UpdateData(line, init);
				}));
				return;
			}
			// init forces a redraw through a null TimeDisp and restarts the timer so its
			// one-second phase begins now.
			if (init) {
				this.TimeDisp = null;
				this.TmUpdate?.Stop();
				this.TmUpdate?.Start();
			}
			var count = 0;
			var countA = 0;
			var countB = 0;
			// Matches the counter by UuidCount, then the zone by UuidArea; without a zone the
			// counts are zero and the time is MinValue.
			var zone = CounterData.Counters.FirstOrDefault(c => (c.UuidCount == line.UuidCount))
				?.Zones?.FirstOrDefault(z => (z.UuidArea == line.UuidArea));
			var time = (zone?.Time ?? DateTime.MinValue);
			if (zone != null) {
				count = zone.CountTotal;
				countA = zone.CountA;
				countB = zone.CountB;
			}
			// Skips the redraw only when the time and all three counts equal what is shown.
			if ((init == false) && (this.TimeDisp.HasValue) && (time == this.TimeDisp.Value) &&
				(this.CountTotal == count) && (this.CountA == countA) && (this.CountB == countB)) {
				return;
			}
			this.TimeDisp = time;
			// The timer later reuses the result of line.Clone() rather than the caller's object.
			this.LineDisp = line.Clone();
			this.ShowData(line, init, time, count, countA, countB);
		}

		/// <summary>
		/// 画面に反映する
		/// </summary>
		private void ShowData(Line line, bool init, DateTime time, int count, int countA, int countB)
		{
			if (this.InvokeRequired) {
				this.BeginInvoke(new Action(() => {
					this.ShowData(line, init, time, count, countA, countB);
				}));
				return;
			}
			// Layout stays suspended while label sizes change, and the finally block resumes it
			// even after an error.
			this.SuspendLayout();
			try {
				if (init) {
					this.UpdateOffTime(line);
				}
				this.LabelLineName.Text = line.Name;

				var text = time.ToString("yyyy/MM/dd HH:mm:ss");
				// A changed time flashes blue for one second, except on init; the one-shot timer
				// stops and disposes itself.
				if (init == false && this.LabelTime.Text != text) {
					this.LabelTime.ForeColor = Color.Blue;
					var tm = new Timer() { Interval = 1000 };
					tm.Tick += (s, e) => {
						tm.Stop();
						tm.Dispose();
						if (this.IsDisposed == false) {
							this.LabelTime.ForeColor = SystemColors.ControlText;
						}
					};
					tm.Start();
				}
				this.LabelTime.Text = text;
				// init clears the highlight; otherwise only a change in the total, not in A or B,
				// starts it.
				if (init) {
					this.CountChangedAt = DateTime.MinValue;
				} else if (this.CountTotal != count) {
					this.CountChangedAt = DateTime.Now;
				}
				this.CountTotal = count;
				this.CountA = countA;
				this.CountB = countB;

				var zone = CounterData.Counters.FirstOrDefault(c => (c.UuidCount == line.UuidCount))
					?.Zones?.FirstOrDefault(z => (z != null) && (z.UuidArea == line.UuidArea));
				// Null entries are dropped and the rest cloned into CountsDisp for
				// LabelCountSub_Paint.
				this.CountsDisp = (zone?.Counts != null) ? zone.Counts.Where(c => c != null).Select(c => c.Clone()).ToList() : new List<CountInfo>();

				if (this.KindDisp != line.Kind) {
					this.KindDisp = line.Kind;
					switch (line.Kind) {
						case LineKind.People:
						case LineKind.Car:
							this.LabelCountSub.Visible = false;
							// Centres LabelCount between the title and the chart; height is two
							// font lines plus 8, capped at the gap, so a 242 gap with minH 100
							// puts Top at y+71.
							int y = this.LabelCountTitle.Bottom;
							int maxH = this.ChartMain.Top - y;
							using (var f1 = new Font(this.LabelCount.Font.FontFamily, 40, FontStyle.Bold))
							using (var f2 = new Font(this.LabelCount.Font.FontFamily, 20, FontStyle.Bold))
							using (var g = this.LabelCount.CreateGraphics()) {
								var minH = (int)Math.Ceiling(f1.GetHeight(g) + f2.GetHeight(g)) + 8;
								this.LabelCount.Height = Math.Min(minH, maxH);
							}
							this.LabelCount.Top = y + ((maxH - this.LabelCount.Height) / 2);
							break;
						case LineKind.Gender:
							this.LabelCountSub.Visible = true;
							// Gender sits 20 pixels below the designer position.
							this.LabelCount.Top = this.LabelCountTop + 20;
							this.LabelCount.Height = this.LabelCountHeight;
							break;
						case LineKind.CarType:
							this.LabelCountSub.Visible = true;
							this.LabelCount.Top = this.LabelCountTop;
							this.LabelCount.Height = this.LabelCountHeight;
							break;
						// Other kinds keep the current layout even though KindDisp is updated.
						default:
							break;
					}
				}

				this.LabelCount.Invalidate();
				this.LabelCountSub.Invalidate();

				// The returned task is not awaited, so ShowData finishes before the chart is
				// drawn; ShowChart logs its own errors.
				this.ShowChart(line.LineNum);
			} catch (Exception ex) {
				CommonFunc.ErrLogWrite(ex);
			} finally {
				this.ResumeLayout();
			}
		}

		/// <summary>
		/// グラフ表示する
		/// </summary>
		/// <param name="lineNum">ライン番号</param>
		private async Task ShowChart(uint lineNum)
		{
			if (this.IsDisposed) {
				return;
			}
			await this.ChartLock.WaitAsync();
			try {
				// The window ends at the shown zone time, or at the AIBox clock when no real time
				// is shown, and spans six hours.
				DateTime end = ((this.TimeDisp.HasValue && this.TimeDisp != DateTime.MinValue) ? this.TimeDisp.Value : CommonFunc.GetAiboxTime());
				DateTime start = end.AddHours(-6);
				// The query runs on the thread pool so the UI thread is not blocked.
				List<KeyValuePair<DateTime, int>> list = await Task.Run(() => CountLogger.GetAverageCount(lineNum, start, end, 5));
				if (list.Count > 0) {
					// 末尾は中途半端な値になる場合が多いので除く
					list.RemoveAt(list.Count - 1);
				}

				// Checked again because code after the awaits may not be on the UI thread.
				if (this.InvokeRequired) {
					this.Invoke(new Action(() => {
						this.DrawChart(list);
					}));
				} else {
					this.DrawChart(list);
				}
			} catch (Exception ex) {
				CommonFunc.ErrLogWrite(ex);
			} finally {
				this.ChartLock.Release();
			}
		}

		/// <summary>
		/// Rebuilds the chart area and series from scratch on each call, discarding the previous
		/// ones.
		/// </summary>
		private void DrawChart(List<KeyValuePair<DateTime, int>> list)
		{
			if (this.IsDisposed) {
				return;
			}
			// チャートのエリアを初期化
			this.ChartMain.Series.Clear();
			this.ChartMain.ChartAreas.Clear();

			var area = new ChartArea();
			area.AxisX.LabelStyle.Format = "HH:mm";
			area.AxisX.IntervalType = DateTimeIntervalType.Hours;
			area.AxisX.Interval = 1; // 1時間ごとにラベル表示
			area.AxisX.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
			area.AxisY.IsLabelAutoFit = false;
			area.AxisY.LabelStyle.IsStaggered = false; // 代替ラベルを作らない
			// チャートのラベルが小数点だらけになるので整数で分かりやすくする
			area.AxisY.LabelStyle.Format = "N0";
			area.AxisY.Interval = 0; // 間隔は自動
			area.AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
			this.ChartMain.ChartAreas.Add(area);

			var series = new Series {
				XValueType = ChartValueType.DateTime,
				BorderWidth = 2,
				ChartType = SeriesChartType.Line // グラフの基本形状
			};
			foreach (var kv in list) {
				series.Points.AddXY(kv.Key, kv.Value);
			}
			this.ChartMain.Series.Add(series);

			// Removing before adding keeps exactly one PostPaint subscription no matter how often
			// DrawChart runs.
			this.AxisCustomLabelsDone = false; // 数値ラベルを整数にするのはPaintで実施
			this.ChartMain.PostPaint -= this.ChartMain_PostPaint; // イベントの重複を防ぐ
			this.ChartMain.PostPaint += this.ChartMain_PostPaint;
		}

		/// <summary>
		/// チャート表示が終わった後の処理
		/// </summary>
		private void ChartMain_PostPaint(object sender, ChartPaintEventArgs e)
		{
			// グラフ表示後に、軸の最小/最大から整数の目盛りラベルを設定する
			if (this.AxisCustomLabelsDone) {
				return;
			}
			if (this.ChartMain.ChartAreas.Count <= 0) {
				return;
			}
			var axis = this.ChartMain.ChartAreas[0].AxisY;
			// An unresolved axis range leaves the handler subscribed for a later paint.
			if (double.IsNaN(axis.Minimum) || double.IsNaN(axis.Maximum)) {
				return;
			}
			axis.LabelStyle.Format = "N0"; // 浮動小数点数じゃなく丸めて整数表示
			axis.LabelStyle.IsStaggered = false;
			axis.CustomLabels.Clear();
			var steps = 5; // ラベルの分割数
			// Minimum 0 and maximum 23 give range 4.6, a rounded step of 5, and labels 0, 5, 10,
			// 15, 20, each spanning y±0.5.
			var range = (axis.Maximum - axis.Minimum) / steps;
			if (range <= 0) {
				range = 1;
			}
			var min = Math.Ceiling(axis.Minimum);
			var max = Math.Floor(axis.Maximum);
			// Math.Max keeps the step at least 1, so the loop always advances and ends.
			for (var y = min; y <= max; y += Math.Max(1, Math.Round(range))) {
				axis.CustomLabels.Add(y - 0.5, y + 0.5, y.ToString("N0"));
			}
			this.AxisCustomLabelsDone = true;
			// Unsubscribes after the labels are built once; the next DrawChart subscribes again.
			this.ChartMain.PostPaint -= this.ChartMain_PostPaint;
		}


		/// <summary>
		/// システム開始・終了時刻になった場合に、表示を切り替える。
		/// </summary>
		/// <param name="line">表示対象ライン</param>
		private void UpdateOffTime(Line line)
		{
			if (this.IsDisposed) {
				return;
			}
			// A null line hides the image; it shows only when IsOpen returns false, and
			// BringToFront lifts it over the labels and chart.
			this.PBOffTime.Visible = !(line?.IsOpen() ?? true);
			if (this.PBOffTime.Visible) {
				this.PBOffTime.BringToFront();
			}
		}

		/// <summary>
		/// 使用中のリソースを解放する
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer container when disposing is true and the container exists.
			if (disposing && (this.components != null)) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
