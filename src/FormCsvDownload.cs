/*
 * Shows a dialog listing every line of every map, lets the user pick lines and a date range, and
 * writes their minute logs to a CSV file. Load fills the list view with one row per line, keeping
 * the Line object in the row's Tag, and a selection change enables OK. ButtonOK_Click orders the
 * dates, collects the tagged Lines, asks for a path, disables the form and awaits ExportCsv, which
 * runs on a pool thread. The form closes with DialogResult.OK only when the export returns true.
 * EscapeCsv quotes the header cells and the map and line names.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace AIBoxLineCountViewer
{
    public partial class FormCsvDownload : Form
    {
        //--------------------------------------------------------------

        public FormCsvDownload()
        {
            InitializeComponent();

            // 対象ラインリストビュー項目
            ListViewMain.Columns.Add("マップ名", 160);
            // Column order must match the order in which Load adds sub-items: map name, line name,
            // count kind, counter UUID, area UUID.
            ListViewMain.Columns.Add("ライン名", 160);
            ListViewMain.Columns.Add("カウント種別", 130);
            ListViewMain.Columns.Add("カウンターUUID", 260);
            ListViewMain.Columns.Add("エリアUUID", 260);
        }

        //--------------------------------------------------------------

        private void FormCsvDownload_Load(object sender, EventArgs e)
        {
            try
            {
                // Maps are walked in CounterData.Maps order and each map's lines in GetLinesInMap
                // order, so rows are grouped by map.
                foreach (Map map in CounterData.Maps)
                {
                    foreach (Line line in CounterData.GetLinesInMap(map.MapNum))
                    {
                        ListViewItem item = new ListViewItem(map.Name);
                        item.SubItems.Add(line.Name);
                        item.SubItems.Add(CommonFunc.GetCountKindString(line));
                        item.SubItems.Add(line.UuidCount);
                        item.SubItems.Add(line.UuidArea);
                        // ButtonOK_Click reads this back with "as Line", so a row whose Tag is not
                        // a Line is left out of the export.
                        item.Tag = line;
                        ListViewMain.Items.Add(item);
                    }
                }

                if (ListViewMain.Items.Count > 0)
                {
                    // Selecting the first row raises SelectedIndexChanged, which enables OK (the
                    // designer starts it disabled); with no lines, OK stays disabled.
                    ListViewMain.Items[0].Selected = true;
                }
            }
            catch (Exception ex)
            {
                // If loading fails partway, the form still opens with whatever rows were added
                // before the error.
                CommonFunc.ShowErrMsgBox(ex);
            }
        }


        //--------------------------------------------------------------

        private void ListViewMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            // MultiSelect is left at its default, so several lines can be selected and OK stays
            // enabled while at least one is.
            try
            {
                // OK ボタン制御
                ButtonOK.Enabled = (ListViewMain.SelectedItems.Count > 0);
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex);
            }
        }

        //--------------------------------------------------------------

        private async void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Either picker may hold the earlier date, so the two are ordered here and the
                // time of day is dropped. For example, picking the 3rd and then the 1st gives from
                // = the 1st 00:00 and to = the last tick of the 3rd.
                DateTime date1 = DTP1.Value < DTP2.Value ? DTP1.Value.Date : DTP2.Value.Date;
                // When both pickers hold the same moment, both conditions are false and both dates
                // come from DTP2, giving a one-day range.
                DateTime date2 = DTP1.Value > DTP2.Value ? DTP1.Value.Date : DTP2.Value.Date;
                // The upper bound moves to the last tick of the later date, so the query covers
                // exactly the chosen days.
                date2 = date2.AddDays(1).AddTicks(-1);

                // Lines are gathered in SelectedItems order, and ExportCsv writes their rows in
                // the order it stores them.
                List<Line> lines = new List<Line>();
                foreach (ListViewItem item in ListViewMain.SelectedItems)
                {
                    Line line = item.Tag as Line;
                    if (line != null)
                    {
                        lines.Add(line);
                    }
                }

                // 保存先ダイアログを表示
                using (SaveFileDialog dlg = new SaveFileDialog())
                {
                    dlg.Filter = "CSVファイル (*.csv)|*.csv";
                    // The suggested name is stamped with CommonFunc.GetAiboxTime() in
                    // yyyyMMdd_HHmmss form.
                    dlg.FileName = $"logs_{CommonFunc.GetAiboxTime():yyyyMMdd_HHmmss}.csv";
                    dlg.OverwritePrompt = true;

                    // Cancelling the save dialog returns with nothing written and the form still
                    // open.
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        //==========================
                        // 処理中表示開始
                        //==========================
                        Application.UseWaitCursor = true;
                        // DoEvents lets the wait cursor appear before the form is disabled and the
                        // long await starts.
                        Application.DoEvents();
                        // Disabling the form blocks a second OK click, and Cancel, while the
                        // export is running.
                        this.Enabled = false;

                        try
                        {
                            // バックグラウンドでCSV出力
                            bool success = await ExportCsv(lines, date1, date2, dlg.FileName);

                            // 成功時のみDialogResultをOKに設定
                            if (success)
                            {
                                // On failure ExportCsv has already shown the error and returned
                                // false, so the dialog stays open for another try.
                                this.DialogResult = DialogResult.OK;
                                this.Close();
                            }
                        }
                        finally
                        {
                            //==========================
                            // 処理中表示終了
                            //==========================
                            Application.UseWaitCursor = false;
                            // Runs whether the export succeeded, failed or threw, so the cursor
                            // and form are always restored.
                            this.Enabled = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex);
            }
        }

        //--------------------------------------------------------------

        private async Task<bool> ExportCsv(List<Line> lines, DateTime from, DateTime to, string file)
        {
            // Task.Run keeps the database reads and file writing off the UI thread, so awaiting
            // this does not freeze the window.
            return await Task.Run(async () =>
            {
                try
                {
                    // 全ラインのログを取得
                    Dictionary<Line, List<LineMinuteLog>> allLogs = new Dictionary<Line, List<LineMinuteLog>>();
                    // Only these kinds get per-name breakdown columns; lines of any other kind
                    // still get the base six columns.
                    LineKind[] countKinds = new LineKind[] { LineKind.Gender, LineKind.CarType };
                    
                    foreach (Line line in lines)
                    {
                        // A line whose log query returns null is dropped entirely: it gets no rows
                        // and adds no kind to neededKinds.
                        List<LineMinuteLog> logs = await SQLiteHelper.GetLogs(line.LineNum, from, to);
                        if (logs != null)
                        {
                            allLogs[line] = logs;
                        }
                    }

                    // 選択中のラインに含まれる種別を特定（Gender/CarTypeのみ）
                    List<LineKind> neededKinds = allLogs.Keys.Select(line => line.Kind).Where(kind => countKinds.Contains(kind)).Distinct().ToList();

                    // ヘッダを生成
                    List<string> headers = new List<string>
                    {
                        "マップ名",
                        "ライン名",
                        "時刻",
                        "カウント値合計",
                        "カウント値A方向",
                        "カウント値B方向"
                    };

                    // 必要な分だけ動的にヘッダを追加
                    foreach (LineKind kind in neededKinds)
                    {
                        // Each needed kind adds three headers per count name. For example, if
                        // Gender had 2 names and CarType 3, selecting both kinds gives 6 + 6 + 9 =
                        // 21 columns.
                        string[] countNames = CommonFunc.GetCountNames(kind);
                        foreach (string name in countNames)
                        {
                            headers.Add(name + "合計");
                            headers.Add(name + "A方向");
                            headers.Add(name + "B方向");
                        }
                    }

                    // CSVファイルに書き込み
                    using (StreamWriter writer = new StreamWriter(file, false, new System.Text.UTF8Encoding(true)))
                    {
                        // ヘッダ行
                        writer.WriteLine(string.Join(",", headers.Select(EscapeCsv)));

                        // データ行
                        foreach (var kvp in allLogs)
                        {
                            Line line = kvp.Key;
                            List<LineMinuteLog> logs = kvp.Value;

                            // Rows go out line by line, each line's logs in the order GetLogs
                            // returned them, so rows of different lines are not merged by time.
                            foreach (LineMinuteLog log in logs)
                            {
                                // CountsリストからCountAとCountBを計算
                                List<CountInfo> counts = log.Counts ?? new List<CountInfo>();
                                // Direction totals add every non-null entry, and a null Counts
                                // list gives 0. For example, entries with A=2,B=1 and A=3,B=0 give
                                // totalA 5 and totalB 1. The total column comes from log.Count,
                                // not from these sums.
                                int totalA = counts.Where(c => c != null).Sum(c => c.CountA);
                                int totalB = counts.Where(c => c != null).Sum(c => c.CountB);

                                // 基本情報 + カウント情報(合計/A/B)
                                // カウント値合計/A/Bは種別に関係なく出力
                                List<string> cols = new List<string>
                                {
                                    EscapeCsv(line.MapName),
                                    EscapeCsv(line.Name),
                                    log.Timestamp.ToString("yyyy-MM-dd HH:mm:ss"),
                                    log.Count.ToString(),      // カウント値合計（種別に関係なく）
                                    totalA.ToString(),         // カウント値A方向（種別に関係なく）
                                    totalB.ToString()          // カウント値B方向（種別に関係なく）
                                };

                                // 必要な種別ごとに処理（Gender/CarTypeのみ）
                                foreach (LineKind kind in neededKinds)
                                {
                                    // Every row gets a block for each needed kind, so cells stay
                                    // aligned with the header; only the block of the line's own
                                    // kind is filled.
                                    if (line.Kind == kind)
                                    {
                                        // 該当種別のカウント値は種類別に集計
                                        Dictionary<string, (int Total, int A, int B)> countData = counts
                                            .Where(c => c != null && !string.IsNullOrEmpty(c.Name))
                                            .GroupBy(c => c.Name)
                                            .ToDictionary(
                                                g => g.Key,
                                                g => (
                                                    Total: g.Sum(c => c.CountTotal),
                                                    A: g.Sum(c => c.CountA),
                                                    B: g.Sum(c => c.CountB)
                                                ));

                                        // countData sums entries that share a Name, so two entries
                                        // with the same name become one set of totals. Names not
                                        // returned by GetCountNames are never written.
                                        string[] countNames = CommonFunc.GetCountNames(kind);

                                        // 該当種別のカウント値
                                        foreach (string name in countNames)
                                        {
                                            // A known name with no entry in this log gives three
                                            // empty cells rather than zeros.
                                            if (countData.TryGetValue(name, out var data))
                                            {
                                                cols.Add(data.Total.ToString());
                                                cols.Add(data.A.ToString());
                                                cols.Add(data.B.ToString());
                                            }
                                            else
                                            {
                                                cols.Add("");
                                                cols.Add("");
                                                cols.Add("");
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // 他種別のライン = 空欄
                                        string[] countNames = CommonFunc.GetCountNames(kind);
                                        // Lines of another kind get empty cells, as many as that
                                        // kind's header block, to keep later columns in place.
                                        foreach (string name in countNames)
                                        {
                                            cols.Add("");
                                            cols.Add("");
                                            cols.Add("");
                                        }
                                    }
                                }

                                // Only the map and line names were escaped; the timestamp and
                                // counts contain no commas or quotes.
                                writer.WriteLine(string.Join(",", cols));
                            }
                        }
                    }

                    // Reached only after the using block has closed the file, which was
                    // overwritten (append false) and written as UTF-8 with a byte-order mark.
                    return true;
                }
                catch (Exception ex)
                {
                    CommonFunc.ShowErrMsgBox(ex);
                    // False makes ButtonOK_Click keep the dialog open instead of closing it with
                    // OK.
                    return false;
                }
            });
        }

        //--------------------------------------------------------------

        private string EscapeCsv(string value)
        {
            // A null value becomes an empty field.
            if (value == null) return "";
            // Fields are quoted only when a comma, quote or line break would otherwise break the
            // row.
            if (value.Contains(",") || value.Contains("\"") || value.Contains("\r") || value.Contains("\n"))
            {
                value = value.Replace("\"", "\"\"");
                // Inner quotes are doubled before wrapping; for example, a,"b becomes "a,""b".
                return $"\"{value}\"";
            }
            return value;
        }
    }
}
