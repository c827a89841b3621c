/*
 * Tests the alert rules from start to finish: saving and reloading them through AlartManager,
 * ShowAlart firing once and rearming as counts cross a rule's threshold, FormAlart closing itself
 * on its countdown, and two setup dialogs. Each UI test runs inside Ui.Run with a host form.
 * Ui.OnDialog intercepts forms as they open, so a test can record them, close them, or count
 * unexpected ones as errors.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AIBoxLineCountViewer.Tests
{
    public class AlartTests : TestBase
    {
        [Fact]
        public void RulesAreSavedAndLoaded()
        {
            Assert.True(AlartManager.Save(new List<AlartManager.AlartSet> { new AlartManager.AlartSet { LineNum = 2, Threshold = 5, Msg = "混雑" } }));
            // Sets is emptied first, so the single rule asserted below can only have come back
            // through Load.
            AlartManager.Sets = new List<AlartManager.AlartSet>();
            Assert.True(AlartManager.Load());
            Assert.Equal("混雑", AlartManager.Sets.Single().Msg);
        }

        [Fact]
        public void AnAlertFiresOnceAndRearmsBelowTheThreshold()
        {
            var line = OpenLine(2, 1, "c", "a");
            // Name, not Msg, supplies the bracketed text in the alert titles asserted at the end.
            AlartManager.Save(new List<AlartManager.AlartSet> { new AlartManager.AlartSet { LineNum = 2, Threshold = 10, Name = "混雑" } });
            var shown = new List<string>();
            Ui.Run(() =>
            {
                using (var host = new Form())
                using (Ui.OnDialog(f => { if (f is FormAlart) { shown.Add(f.Text); f.Close(); } }))
                {
                    host.Show();
                    // With threshold 10, 9 stays below and the climb through 10 and 12 yields one
                    // alert. Then 3 drops below and rearms the rule, and 11 fires again, so there
                    // are two alerts in all.
                    foreach (int count in new[] { 9, 10, 12, 3, 11 })
                    {
                        AlartManager.ShowAlart(host, line, count);
                        // アラート表示中は次のアラートを出さないので、閉じるまで待つ
                        Ui.WaitFor(() => false, 400);
                    }
                    AlartManager.ShowAlart(host, OpenLine(3, 1, "c", "b"), 50);
                    Ui.WaitFor(() => false, 400);
                }
            });
            Assert.Equal(new[] { "通知アラート [混雑]", "通知アラート [混雑]" }, shown);
        }

        [Fact]
        public void EachRuleOnALineFiresAndRearmsOnItsOwn()
        {
            var line = OpenLine(2, 1, "c", "a");
            AlartManager.Save(new List<AlartManager.AlartSet>
            {
                new AlartManager.AlartSet { LineNum = 2, Threshold = 25, Name = "A25" },
                new AlartManager.AlartSet { LineNum = 2, Threshold = 30, Name = "A30" }
            });
            var shown = new List<string>();
            Ui.Run(() =>
            {
                using (var host = new Form())
                using (Ui.OnDialog(f => { if (f is FormAlart) { shown.Add(f.Text); f.Close(); } }))
                {
                    host.Show();
                    // 27 で A30 だけが閾値を割る
                    foreach (int count in new[] { 26, 32, 27, 31 })
                    {
                        // Per rule, 26 fires A25 only, and 32 fires A30 while A25 is already
                        // spent. Then 27 rearms A30 alone, and 31 fires A30 again, giving the
                        // three titles asserted below.
                        AlartManager.ShowAlart(host, line, count);
                        Ui.WaitFor(() => false, 400);
                    }
                }
            });
            Assert.Equal(new[] { "通知アラート [A25]", "通知アラート [A30]", "通知アラート [A30]" }, shown);
        }

        [Fact]
        public void AnAlertClosedByItsCountdownStopsItsTimer()
        {
            var line = OpenLine(2, 1, "c", "a");
            // Time = 1 gives the alert a countdown, and nothing in the test closes the form, so it
            // has to close itself.
            AlartManager.Save(new List<AlartManager.AlartSet> { new AlartManager.AlartSet { LineNum = 2, Threshold = 10, Name = "混雑", Time = 1 } });
            FormAlart alart = null;
            Ui.Run(() =>
            {
                // The ?? in the handler keeps the first FormAlart seen, so later dialogs cannot
                // replace the reference checked after the run.
                using (var host = new Form())
                using (Ui.OnDialog(f => alart = alart ?? f as FormAlart))
                {
                    host.Show();
                    AlartManager.ShowAlart(host, line, 12);
                    Assert.True(Ui.WaitFor(() => alart != null && alart.IsDisposed, 5000));
                }
            });
            // Timer here is the System.Windows.Forms timer, read from the private field TimerClose
            // through Ui.Field. It must be disabled once the form has disposed itself.
            Assert.False(((Timer)Ui.Field(alart, "TimerClose")).Enabled);
        }

        [Fact]
        public void ANewAlertWithoutMapsOpensWithTheDefaultTime()
        {
            int errors = 0;
            decimal time = 0;
            Ui.Run(() =>
            {
                // Any dialog other than the form under test counts as an error, so a form given an
                // empty map list must open without one.
                using (Ui.OnDialog(f => { if (!(f is FormSetAlart)) { errors++; f.Close(); } }))
                using (var form = new FormSetAlart(new List<string>()))
                {
                    form.Show();
                    Ui.WaitFor(() => false, 300);
                    // With no maps given, NumTime must start at the default of 10.
                    time = Ui.Find<NumericUpDown>(form, "NumTime").Value;
                }
            });
            Assert.Equal(0, errors);
            Assert.Equal(10, time);
        }

        [Fact]
        public void TheListStaysOpenWhenSavingFails()
        {
            AlartManager.Sets = new List<AlartManager.AlartSet> { new AlartManager.AlartSet { LineNum = 2, Threshold = 10, Name = "混雑" } };
            // 同名のフォルダがあると alarts.dat を書けない
            System.IO.Directory.CreateDirectory("alarts.dat");
            int errors = 0;
            var result = DialogResult.None;
            Ui.Run(() =>
            {
                using (Ui.OnDialog(f => { if (!(f is FormSetAlartList)) { errors++; f.Close(); } }))
                using (var form = new FormSetAlartList())
                {
                    form.Show();
                    // OK tries to write alarts.dat. The blocked write must raise exactly one other
                    // dialog and leave DialogResult short of OK.
                    Ui.Find<Button>(form, "ButtonOK").PerformClick();
                    Ui.WaitFor(() => false, 300);
                    result = form.DialogResult;
                }
            });
            Assert.Equal(1, errors);
            Assert.NotEqual(DialogResult.OK, result);
        }
    }
}
