/*
 * Drives the settings form, the line editor view and the map list through their named controls. It
 * then checks what AplSet, CounterData, SQLiteHelper and AlartManager hold or saved. SetApl opens
 * FormSetApl, applies an edit, presses OK, and returns the dialog result together with
 * ConnectSetChanged. LineView places a UCSetLineView in a plain form and returns it along with its
 * map picture. Changes made by a normal user are expected to be refused, and deleting a line is
 * expected to remove its zone, logs and alerts together.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AIBoxLineCountViewer.Tests
{
    public class SettingViewTests : TestBase
    {
        /// <summary>
        /// アプリケーション設定を開き、edit で画面を変えて OK を押す
        /// </summary>
        private static (DialogResult result, bool changed) SetApl(Action<FormSetApl> edit, Action<Form> otherDialog = null)
        {
            // The pair stays None and false if the form is never reached.
            var ret = (DialogResult.None, false);
            Ui.Run(() =>
            {
                // otherDialog answers any other form that appears, such as a warning or a
                // confirmation; when it is not given, those forms are closed.
                using (Ui.OnDialog(f => { if (!(f is FormSetApl)) (otherDialog ?? (d => d.Close()))(f); }))
                using (var form = new FormSetApl())
                {
                    form.Show();
                    edit(form);
                    Ui.Find<Button>(form, "ButtonOK").PerformClick();
                    // The condition is never true, so this call is only a 300 ms pause before the
                    // result is read.
                    Ui.WaitFor(() => false, 300);
                    // Both values are read before the using block disposes the form.
                    ret = (form.DialogResult, form.ConnectSetChanged);
                }
            });
            return ret;
        }

        [Fact]
        public void OkByAnAdminSavesAndReportsAChangedConnection()
        {
            var (result, changed) = SetApl(f =>
            {
                // The spaces around the address check that it is trimmed before saving.
                Ui.Find<TextBox>(f, "TextIP").Text = " 127.0.0.1 ";
                Ui.Find<NumericUpDown>(f, "NumPort").Value = 8080;
                Ui.Find<CheckBox>(f, "CheckHttps").Checked = false;
                Ui.Find<TextBox>(f, "TextPass").Text = "secret";
            });
            Assert.Equal(DialogResult.OK, result);
            Assert.True(changed);
            // A fresh XMLData followed by LoadSetting proves the values came from the file and not
            // from memory.
            AplSet.Xd = new AplSet.XMLData();
            Assert.True(AplSet.LoadSetting());
            Assert.Equal("127.0.0.1", AplSet.Xd.AIBox.IP);
            Assert.Equal(8080, AplSet.Xd.AIBox.Port);
            Assert.False(AplSet.Xd.AIBox.Https);
            Assert.Equal("secret", AplSet.Xd.AIBox.Pass);
        }

        [Fact]
        public void OnlyTheLogDaysChangedIsNoConnectionChange()
        {
            // The address is set beforehand so that only NumKeepDays differs from the stored
            // settings. ConnectSetChanged must then stay false, while CountLogKeepDays still takes
            // 30.
            AplSet.Xd.AIBox.IP = "127.0.0.1";
            var (result, changed) = SetApl(f => Ui.Find<NumericUpDown>(f, "NumKeepDays").Value = 30);
            Assert.Equal(DialogResult.OK, result);
            Assert.False(changed);
            Assert.Equal(30, AplSet.Xd.CountLogKeepDays);
        }

        [Fact]
        public void ANormalUserCannotChangeSettings()
        {
            // With a non admin login the edit is refused, exactly one other dialog appears, and
            // the address keeps its initial empty value.
            UserFunc.LoginUser = new UserFunc.UserInfo { Uid = "user1", Admin = false };
            int warnings = 0;
            var (result, changed) = SetApl(f => Ui.Find<TextBox>(f, "TextIP").Text = "127.0.0.2", d => { warnings++; d.Close(); });
            Assert.NotEqual(DialogResult.OK, result);
            Assert.Equal(1, warnings);
            Assert.Equal("", AplSet.Xd.AIBox.IP);
        }

        [Fact]
        public void ANormalUserCannotEmptyTheCountLog()
        {
            InsertLog(1, DateTime.Today, 1, 1);
            UserFunc.LoginUser = new UserFunc.UserInfo { Uid = "user1", Admin = false };
            // The confirmation is answered Yes, so a surviving log shows that the refusal comes
            // from the user not being an admin.
            SetApl(f => Ui.Find<Button>(f, "ButtonRemakeDB").PerformClick(), d => d.DialogResult = DialogResult.Yes);
            Ui.WaitFor(() => false, 500);
            Assert.Contains(Ui.Sync(() => SQLiteHelper.GetLogs(1, DateTime.Today, DateTime.Today.AddDays(1))), l => l.UuidCount == "u");
        }

        [Fact]
        public void ImportAppliesAFileExportedBefore()
        {
            // The values are saved and exported, then the settings are reset and saved again, so
            // the import is their only source.
            AplSet.Xd.AIBox.IP = "192.0.2.10";
            AplSet.Xd.CountLogKeepDays = 90;
            AplSet.SaveSetting();
            string file = Path.Combine(Dir, "export.xml");
            AplSet.ExportSetting(file);
            AplSet.Xd = new AplSet.XMLData();
            AplSet.SaveSetting();

            string shownIp = null;
            Ui.Run(() =>
            {
                using (Ui.OnDialog(f =>
                {
                    // Mono のファイル選択画面: ファイル名を入れて開く
                    if (f is FormSetApl) return;
                    // The first editable combo box of the file dialog takes the path, and the open
                    // button is matched by either its English or its Japanese caption.
                    var combo = Ui.AllControls(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                    combo.Text = file;
                    Ui.AllControls(f).OfType<Button>().First(b => b.Text == "Open" || b.Text == "開く").PerformClick();
                }))
                using (var form = new FormSetApl())
                {
                    form.Show();
                    Ui.Find<Button>(form, "ButtonImport").PerformClick();
                    shownIp = Ui.Find<TextBox>(form, "TextIP").Text;
                }
            });
            Assert.Equal("192.0.2.10", shownIp);
            // The keep days value is applied in memory as well, and the reload below shows that
            // the import was also saved.
            Assert.Equal(90, AplSet.Xd.CountLogKeepDays);
            AplSet.Xd = new AplSet.XMLData();
            AplSet.LoadSetting();
            Assert.Equal("192.0.2.10", AplSet.Xd.AIBox.IP);
        }

        private static (UCSetLineView view, PictureBox picture) LineView(Form form, List<string> updates)
        {
            // UpdateData appends to updates, so a test can count how often the view calls it.
            var view = new UCSetLineView { Dock = DockStyle.Fill, UpdateData = () => updates.Add("update") };
            form.Size = new Size(1000, 800);
            form.Controls.Add(view);
            form.Show();
            Ui.WaitFor(() => false, 200);
            return (view, Ui.Find<PictureBox>(view, "PictureMap"));
        }

        [Fact]
        public void AnAddedLineGetsTheNextNumberOnTheSelectedMap()
        {
            CounterData.Maps = new List<Map> { new Map { MapNum = 1, Name = "1F", Img = new Bitmap(800, 600) }, new Map { MapNum = 4, Name = "2F", Img = new Bitmap(400, 200) } };
            CounterData.Lines = new List<Line> { OpenLine(5, 1, "c", "a") };
            var updates = new List<string>();
            Ui.Run(() =>
            {
                using (var form = new Form())
                using (Ui.OnDialog(f =>
                {
                    if (!(f is FormEditLine)) return;
                    Ui.Find<TextBox>(f, "TextBoxName").Text = "入口";
                    Ui.Find<TextBox>(f, "TextBoxUuidCount").Text = "c2";
                    Ui.Find<TextBox>(f, "TextBoxUuidArea").Text = "a2";
                    Ui.Find<Button>(f, "ButtonOK").PerformClick();
                }))
                {
                    var (view, picture) = LineView(form, updates);
                    Ui.Find<ComboBox>(view, "ComboMap").SelectedIndex = 1;
                    Ui.Find<Button>(view, "ButtonAdd").PerformClick();
                    Assert.Equal(1, Ui.Find<ListView>(view, "ListViewLines").Items.Count);
                }
            });
            // UpdateData ran exactly once for the single add.
            Assert.Equal(new[] { "update" }, updates);
            CounterData.LoadLines();
            var added = CounterData.Lines.Single(a => a.Name == "入口");
            Assert.Equal(6u, added.LineNum);
            Assert.Equal(4u, added.MapNum);
            // These are the points the view gives a new line on the 400 by 200 image before any
            // drag.
            Assert.Equal(new Point(100, 100), added.Pt1);
            Assert.Equal(new Point(300, 100), added.Pt2);
            Assert.Equal("c2", added.UuidCount);
        }

        [Fact]
        public void ADeletedLineGoesWithItsZoneLogsAndAlerts()
        {
            CounterData.Maps = new List<Map> { new Map { MapNum = 1, Name = "1F", Img = new Bitmap(800, 600) } };
            CounterData.SaveLines(new List<Line> { OpenLine(1, 1, "c", "a1"), OpenLine(2, 1, "c", "a2") });
            var counter = new Counter { UuidCount = "c" };
            counter.Zones.Add(new ZoneInfo { LineNum = 1, UuidArea = "a1" });
            counter.Zones.Add(new ZoneInfo { LineNum = 2, UuidArea = "a2" });
            CounterData.UpdateCounters(counter);
            InsertLog(1, DateTime.Today, 1, 1);
            InsertLog(2, DateTime.Today, 2, 2);
            AlartManager.Save(new List<AlartManager.AlartSet> { new AlartManager.AlartSet { LineNum = 1 }, new AlartManager.AlartSet { LineNum = 2 } });

            Ui.Run(() =>
            {
                using (var form = new Form())
                using (Ui.OnDialog(f => f.DialogResult = DialogResult.Yes))
                {
                    var (view, picture) = LineView(form, new List<string>());
                    Ui.Find<ListView>(view, "ListViewLines").Items[0].Selected = true;
                    Ui.Find<Button>(view, "ButtonDelete").PerformClick();
                    Assert.True(Ui.WaitFor(() => CounterData.Lines.Count == 1));
                }
            });
            Assert.Equal(2u, CounterData.Lines.Single().LineNum);
            Assert.Equal("a2", CounterData.Counters.Single().Zones.Single().UuidArea);
            Assert.Empty(Ui.Sync(() => SQLiteHelper.GetLogs(1, DateTime.Today, DateTime.Today.AddDays(1))));
            // 他のテストで始まった記録タイマーが 59 秒に書く行があり得るので、入れたログで確かめる
            Assert.Contains(Ui.Sync(() => SQLiteHelper.GetLogs(2, DateTime.Today, DateTime.Today.AddDays(1))), l => l.UuidCount == "u");
            Assert.Equal(2u, AlartManager.Sets.Single().LineNum);
        }

        [Fact]
        public void ADragOnThePictureSetsTheLineInImageCoordinates()
        {
            CounterData.Maps = new List<Map> { new Map { MapNum = 1, Name = "1F", Img = new Bitmap(800, 600) } };
            var line = OpenLine(1, 1, "c", "a");
            // This is a horizontal line across the middle of the 800 by 600 image.
            line.Points = new Line.LinePoints(new Point(100, 300), new Point(700, 300));
            CounterData.Lines = new List<Line> { line };
            Ui.Run(() =>
            {
                using (var form = new Form())
                {
                    var (view, picture) = LineView(form, new List<string>());
                    // Image points are converted to picture coordinates because the mouse handlers
                    // receive display coordinates.
                    var start = CommonFunc.ConvertToDisplayPoint(picture, new Point(200, 100));
                    var end = CommonFunc.ConvertToDisplayPoint(picture, new Point(600, 500));
                    // ライン付近の押下は選択だけ
                    var near = CommonFunc.ConvertToDisplayPoint(picture, new Point(400, 300));
                    // The point (400, 300) lies on the line, so a press and release there only
                    // selects it and leaves Pt2 at (700, 300).
                    Ui.Call(view, "PictureMap_MouseDown", picture, new MouseEventArgs(MouseButtons.Left, 1, near.X, near.Y, 0));
                    Ui.Call(view, "PictureMap_MouseUp", picture, new MouseEventArgs(MouseButtons.Left, 1, near.X, near.Y, 0));
                    Assert.Equal(new Point(700, 300), CounterData.Lines.Single().Pt2);

                    // A drag that starts away from the line, from (200, 100) to (600, 500),
                    // replaces both end points.
                    Ui.Call(view, "PictureMap_MouseDown", picture, new MouseEventArgs(MouseButtons.Left, 1, start.X, start.Y, 0));
                    Ui.Call(view, "PictureMap_MouseMove", picture, new MouseEventArgs(MouseButtons.Left, 1, end.X, end.Y, 0));
                    Ui.Call(view, "PictureMap_MouseUp", picture, new MouseEventArgs(MouseButtons.Left, 1, end.X, end.Y, 0));
                }
            });
            CounterData.LoadLines();
            var moved = CounterData.Lines.Single();
            // Converting to display coordinates and back may round, so one pixel either way is
            // accepted.
            Assert.InRange(moved.Pt1.X, 199, 201);
            Assert.InRange(moved.Pt1.Y, 99, 101);
            Assert.InRange(moved.Pt2.X, 599, 601);
            Assert.InRange(moved.Pt2.Y, 499, 501);
        }

        [Fact]
        public void AnsweringNoToDeletingAMapWithLinesSavesNothingAndStaysOpen()
        {
            CounterData.SaveMaps(new List<Map> { new Map { MapNum = 1, Name = "1F", Img = new Bitmap(80, 60) }, new Map { MapNum = 2, Name = "2F", Img = new Bitmap(80, 60) } });
            CounterData.SaveLines(new List<Line> { OpenLine(1, 1, "c", "a1"), OpenLine(2, 1, "c", "a2") });
            var result = DialogResult.None;
            int items = 0;
            Ui.Run(() =>
            {
                // Every dialog other than the map list itself is answered No.
                using (Ui.OnDialog(f => { if (!(f is FormMapList)) f.DialogResult = DialogResult.No; }))
                using (var form = new FormMapList())
                {
                    form.Show();
                    // 読込時に先頭のマップ（ライン 2 件）が選択されている
                    Ui.Find<Button>(form, "ButtonDel").PerformClick();
                    Ui.Find<Button>(form, "ButtonOK").PerformClick();
                    Ui.WaitFor(() => false, 300);
                    result = form.DialogResult;
                    items = Ui.Find<ListView>(form, "ListViewMain").Items.Count;
                }
            });
            // After Delete and OK the list holds one item and the result is not OK. Reloading
            // shows that neither the maps nor the lines were changed on disk.
            Assert.NotEqual(DialogResult.OK, result);
            Assert.Equal(1, items);
            CounterData.LoadMaps();
            Assert.Equal(new uint[] { 1, 2 }, CounterData.Maps.Select(m => m.MapNum));
            CounterData.LoadLines();
            Assert.Equal(2, CounterData.Lines.Count);
        }
    }
}
