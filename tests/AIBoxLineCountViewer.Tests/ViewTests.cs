/*
 * UI tests for the line tile, line list, counter list, map view and CSV download. Each test fills
 * the static maps, lines and counters and writes minute logs on the test thread, then hosts the
 * view in a shown form on the Ui thread. It checks labels, private fields read by reflection,
 * chart points and written CSV rows. Assertions inside a body run on the UI thread, and Ui.Run
 * rethrows their failures. Chart points are matched by their X value turned back into a DateTime.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace AIBoxLineCountViewer.Tests
{
    public class ViewTests : TestBase
    {
        // 2026-12-14 は月曜日
        private static readonly DateTime Day = new DateTime(2026, 12, 14);

        /// <summary>
        /// One counter gets a zone per tuple, each stamped at 12:00 on Day with one "人間" count;
        /// UpdateCounters must accept it.
        /// </summary>
        private static void AddCounter(string uuidCount, params (uint lineNum, string area, int a, int b)[] zones)
        {
            var counter = new Counter { UuidCount = uuidCount, Name = "入口", Kind = LineKind.People };
            foreach (var z in zones)
            {
                counter.Zones.Add(new ZoneInfo { LineNum = z.lineNum, UuidArea = z.area, Name = z.area, Time = Day.AddHours(12),
                    Counts = { new CountInfo { Name = "人間", CountA = z.a, CountB = z.b } } });
            }
            Assert.True(CounterData.UpdateCounters(counter));
        }

        /// <summary>
        /// The view fills the form, and body runs while the form is shown. Disposing the form also
        /// disposes the view inside it.
        /// </summary>
        private static void ShowIn(Control view, Action<Form> body)
        {
            Ui.Run(() =>
            {
                using (var form = new Form { Size = new Size(1600, 900) })
                {
                    view.Dock = DockStyle.Fill;
                    form.Controls.Add(view);
                    form.Show();
                    body(form);
                }
            });
        }

        private static Chart ChartOf(Control view)
        {
            // ChartMain is private to the views, so it is read by reflection.
            return (Chart)Ui.Field(view, "ChartMain");
        }

        [Fact]
        public void TileShowsTheLineCountsAndTheLastSixHours()
        {
            // With the time base at noon, the 06:00 point asserted below lies at the start of the
            // six-hour window.
            CommonFunc.SetTmBase(Day.AddHours(12));
            CounterData.Maps = new List<Map> { new Map { MapNum = 1, Name = "1F" } };
            CounterData.Lines = new List<Line> { OpenLine(1, 1, "c1", "a1") };
            AddCounter("c1", (1, "a1", 12, 7));
            InsertLog(1, Day.AddHours(11), 4, 2);
            InsertLog(1, Day.AddHours(11).AddMinutes(5), 6, 2);

            var tile = new UCRealTime();
            ShowIn(tile, form =>
            {
                tile.UpdateData(CounterData.Lines[0], true);
                var chart = ChartOf(tile);
                Assert.True(Ui.WaitFor(() => chart.Series.Count == 1 && chart.Series[0].Points.Count > 0));
                // 19 is 12 + 7 from the counter's zone, not from the logs.
                Assert.Equal(19, (int)Ui.Field(tile, "CountTotal"));
                Assert.Equal(12, (int)Ui.Field(tile, "CountA"));
                Assert.Equal("2026/12/14 12:00:00", Ui.Find<Label>(tile, "LabelTime").Text);
                // 5 分毎の平均（最後の 1 区間は除く）
                var points = chart.Series[0].Points.ToDictionary(p => DateTime.FromOADate(p.XValue), p => p.YValues[0]);
                // The 11:00 log (4+2=6) and the 11:05 log (6+2=8) each sit alone in a five-minute
                // slot, so the averages equal them; 06:00 has no log and shows 0.
                Assert.Equal(6, points[Day.AddHours(11)]);
                Assert.Equal(8, points[Day.AddHours(11).AddMinutes(5)]);
                Assert.Equal(0, points[Day.AddHours(6)]);
                // 描画後は Y 軸に整数の目盛りラベルが付く
                Assert.True(Ui.WaitFor(() => chart.ChartAreas[0].AxisY.CustomLabels.Count > 0));
            });
        }

        [Fact]
        public void LineListHasATilePerSortedLine()
        {
            CounterData.Maps = new List<Map> { new Map { MapNum = 2 }, new Map { MapNum = 1 } };
            CounterData.Lines = new List<Line> { OpenLine(1, 1, "c1", "a1"), OpenLine(2, 2, "c1", "a2"), OpenLine(3, 0, "c1", "a3") };
            var list = new UCLineListView();
            ShowIn(list, form =>
            {
                // The bool from Wait is ignored; the tile count assertion checks the result.
                list.InitControls().Wait(5000);
                var tiles = list.Controls.Find("FLPanel", true).Single().Controls.OfType<UCRealTime>().ToList();
                Assert.Equal(2, tiles.Count);
                Assert.True(Ui.WaitFor(() => Ui.Find<Label>(tiles[0], "LabelLineName").Text == "Line2"));
                // 作り直すと前のタイルは破棄される
                list.InitControls().Wait(5000);
                // The tiles captured before the second InitControls must all be disposed.
                Assert.All(tiles, t => Assert.True(t.IsDisposed));
            });
        }

        [Fact]
        public void CounterViewHasARowPerZoneWhoseLineIsRegistered()
        {
            CounterData.Maps = new List<Map> { new Map { MapNum = 1, Name = "1F" } };
            CounterData.Lines = new List<Line> { OpenLine(1, 1, "c1", "a1"), OpenLine(2, 1, "c2", "b1") };
            AddCounter("c1", (1, "a1", 3, 4), (9, "a9", 1, 1));
            AddCounter("c2", (2, "b1", 5, 0));
            var view = new UCCountView();
            ShowIn(view, form =>
            {
                Assert.True(Ui.WaitFor(() => view.Controls.Find("FLPanel", true).Single().Controls.Count == 2));
                var rows = view.Controls.Find("FLPanel", true).Single().Controls.OfType<UCCounter>().ToList();
                Assert.Equal(new[] { "a1", "b1" }, rows.Select(r => r.Zone.UuidArea));
                Assert.Equal("7", Ui.Find<Label>(rows[0], "LabelCount").Text);
                Assert.Equal("1F", Ui.Find<Label>(rows[1], "LabelMap").Text);
                // 作り直すと前の行は破棄される
                view.InitControls().Wait(5000);
                Assert.All(rows, r => Assert.True(r.IsDisposed));
            });
        }

        [Fact]
        public void MapViewComparesTodayWithTheChosenAverage()
        {
            CommonFunc.SetTmBase(Day.AddHours(12));
            CounterData.Maps = new List<Map> { new Map { MapNum = 1, Name = "1F", Img = new Bitmap(800, 600) } };
            CounterData.Lines = new List<Line> { OpenLine(1, 1, "c1", "a1") };
            // Today has 10 at 09:00 and 16 at 09:30; the same weekday one week earlier has 4 at
            // 09:00.
            InsertLog(1, Day.AddHours(9), 10, 0);
            InsertLog(1, Day.AddHours(9).AddMinutes(30), 16, 0);
            InsertLog(1, Day.AddDays(-7).AddHours(9), 4, 0);

            var view = new UCMapView();
            ShowIn(view, form =>
            {
                // 最初のマップ・ラインが選ばれ、表示されるとグラフを描く
                var chart = ChartOf(view);
                Assert.True(Ui.WaitFor(() => chart.Series.Any(s => s.Name == "当日" && s.Points.Count == 2)), "today");
                var today = chart.Series.Single(s => s.Name == "当日");
                Assert.Equal(new[] { 10.0, 16.0 }, today.Points.Select(p => p.YValues[0]));
                // X values are moved onto a fixed date, keeping only the time of day. The 09:00
                // log is plotted at 09:15, and the average has 48 points, one per half hour, so
                // each point sits mid-slot.
                Assert.Equal(new DateTime(2000, 1, 1, 9, 15, 0), DateTime.FromOADate(today.Points[0].XValue));

                // 当日と同じ曜日（月曜日）の平均
                Ui.Find<CheckBox>(view, "CheckWeekday").Checked = true;
                Assert.True(Ui.WaitFor(() => chart.Series.Any(s => s.Name == "指定曜日平均")), "weekday");
                var weekday = chart.Series.Single(s => s.Name == "指定曜日平均")
                    .Points.ToDictionary(p => DateTime.FromOADate(p.XValue), p => p.YValues[0]);
                // 7 = (10 + 4) / 2, the 09:00 slot averaged over today and one week earlier.
                Assert.Equal(7.0, weekday[new DateTime(2000, 1, 1, 9, 15, 0)]);
                Assert.Equal(48, weekday.Count);
                // The Y axis starts at 0 and reaches at least 16, the largest value shown.
                Assert.Equal(0, chart.ChartAreas[0].AxisY.Minimum);
                Assert.True(chart.ChartAreas[0].AxisY.Maximum >= 16, "max " + chart.ChartAreas[0].AxisY.Maximum);
            });
        }

        [Fact]
        public void CsvDownloadWritesTheSelectedLinesLogs()
        {
            CounterData.Maps = new List<Map> { new Map { MapNum = 1, Name = "1F" } };
            CounterData.Lines = new List<Line> { OpenLine(1, 1, "c1", "a1"), OpenLine(2, 1, "c2", "b1", LineKind.Gender) };
            InsertLog(1, Day.AddHours(9), 3, 1);
            InsertLog(2, Day.AddHours(9), 5, 2);
            // This log falls two days later, outside Day to Day+1, so the file holds the header
            // and two rows.
            InsertLog(2, Day.AddDays(2), 1, 1);
            string file = Path.Combine(Dir, "out.csv");
            Ui.Run(() =>
            {
                using (var form = new FormCsvDownload())
                {
                    form.Show();
                    var list = Ui.Find<ListView>(form, "ListViewMain");
                    Assert.Equal(2, list.Items.Count);
                    var lines = list.Items.Cast<ListViewItem>().Select(i => (Line)i.Tag).ToList();
                    // ExportCsv is private, so it is called by reflection; WaitFor keeps pumping
                    // messages until its Task<bool> completes.
                    var ok = (Task<bool>)Ui.Call(form, "ExportCsv", lines, Day, Day.AddDays(1), file);
                    Assert.True(Ui.WaitFor(() => ok.IsCompleted) && ok.Result);
                }
            });
            var rows = File.ReadAllLines(file);
            Assert.Equal(3, rows.Length);
            Assert.StartsWith("マップ名,ライン名,時刻,カウント値合計,カウント値A方向,カウント値B方向,男性合計", rows[0]);
            // The total 4 is 3 + 1, followed by the A and B counts.
            Assert.StartsWith("1F,Line1,2026-12-14 09:00:00,4,3,1", rows[1]);
            Assert.StartsWith("1F,Line2,2026-12-14 09:00:00,7,5,2", rows[2]);
        }

        [Fact]
        public void CsvDownloadOfADayLeavesOutTheNextMidnight()
        {
            CounterData.Maps = new List<Map> { new Map { MapNum = 1, Name = "1F" } };
            CounterData.Lines = new List<Line> { OpenLine(1, 1, "c1", "a1") };
            // The 23:59 log must appear and the next-midnight log (990 + 9) must not.
            InsertLog(1, Day.AddHours(23).AddMinutes(59), 3, 1);
            InsertLog(1, Day.AddDays(1), 990, 9);
            string file = Path.Combine(Dir, "day.csv");
            Ui.Run(() =>
            {
                // Registered before the download form exists, so that form also counts as new and
                // is skipped by the type check. The save dialog gets the file name in its editable
                // combo box, and its Save button is clicked under either label.
                using (Ui.OnDialog(f =>
                {
                    // Mono のファイル保存画面: ファイル名を入れて保存する
                    if (f is FormCsvDownload) return;
                    Ui.AllControls(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                    Ui.AllControls(f).OfType<Button>().First(b => b.Text == "Save" || b.Text == "保存").PerformClick();
                }))
                using (var form = new FormCsvDownload())
                {
                    form.Show();
                    // DTP1 gets 15:00 and DTP2 08:00 of the same day, yet the 23:59 row is
                    // exported, so the whole of that day is covered.
                    Ui.Find<DateTimePicker>(form, "DTP1").Value = Day.AddHours(15);
                    Ui.Find<DateTimePicker>(form, "DTP2").Value = Day.AddHours(8);
                    // The click brings up the save dialog answered by the handler above; WaitFor
                    // pumps messages until the form reports OK.
                    Ui.Find<Button>(form, "ButtonOK").PerformClick();
                    Assert.True(Ui.WaitFor(() => form.DialogResult == DialogResult.OK));
                }
            });
            var rows = File.ReadAllLines(file);
            Assert.Equal(2, rows.Length);
            Assert.StartsWith("1F,Line1,2026-12-14 23:59:00,4,3,1", rows[1]);
        }
    }
}
