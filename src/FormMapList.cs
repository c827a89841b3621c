/*
 * Edits the map list as a dialog. The loaded maps are shown in a single-column ListView, with each
 * entry's Map object kept in the item's Tag. Adding (up to 10), editing, deleting and reordering
 * only change the ListView items until OK is pressed. Add and Edit open FormEditMap, pass it the
 * names of the other entries, and read back a name and an image. Up, Down and Delete turn off
 * redrawing while items move. OK finds the saved maps missing from the list, optionally removes
 * their lines, counters, logs and alert sets, numbers the new maps, and saves the list in
 * on-screen order.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;

namespace AIBoxLineCountViewer
{
    /// <summary>
    /// マップ一覧画面
    /// </summary>
    public partial class FormMapList : Form
    {
        /// <summary>
        /// メッセージ：再描画可・不可の設定
        /// </summary>
        private const int WM_SETREDRAW = 0x0b;

        /// <summary>
        /// メッセージを送信
        /// </summary>
        /// <param name="hWnd">対象ハンドル</param>
        /// <param name="msg">メッセージ</param>
        /// <param name="wParam">wParam</param>
        /// <param name="lParam">lParam</param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern System.IntPtr SendMessage(IntPtr hWnd, int msg, bool wParam, int lParam);

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormMapList()
        {
            InitializeComponent();

            // Details view shows no text without a column, so one unnamed column is added and the
            // header hidden. Its width is stretched to the client width after each load, add and
            // delete.
            ListViewMain.HeaderStyle = ColumnHeaderStyle.None;
            ListViewMain.Columns.Add("");
        }

        /// <summary>
        /// 読込時処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void FormMapList_Load(object sender, EventArgs e)
        {
            try
            {
                // Each Tag holds the result of Map.Clone rather than the object from
                // CounterData.Maps. Edits replace the Tag, so the list's objects are what
                // ButtonOK_Click later saves.
                foreach (Map map in CounterData.Maps)
                {
                    var item = new ListViewItem(map.Name)
                    {
                        Tag = map.Clone()
                    };

                    ListViewMain.Items.Add(item);
                }
                ListViewMain.Columns[0].Width = ListViewMain.ClientSize.Width;
                if (ListViewMain.Items.Count > 0)
                {
                    // Selecting the first item raises SelectedIndexChanged, which sets the initial
                    // enabled state of the buttons.
                    ListViewMain.Items[0].Selected = true;
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, "");
            }
        }

        /// <summary>
        /// 選択項目変更時処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void ListViewMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Edit needs exactly one selected item and Delete needs at least one. Up and Down
                // need a single selection that is not already at that end of the list. With 3
                // items and index 2 selected, Up is enabled and Down is not, since 2 < 2 is false.
                // The && chain stops before SelectedIndices[0] is read when nothing is selected.
                ButtonEdit.Enabled = ListViewMain.SelectedItems.Count == 1;
                ButtonDel.Enabled = ListViewMain.SelectedItems.Count > 0;
                ButtonUp.Enabled = ListViewMain.Items.Count >= 2 &&
                    ListViewMain.SelectedItems.Count == 1 &&
                    ListViewMain.SelectedIndices[0] > 0;
                ButtonDown.Enabled = ListViewMain.Items.Count >= 2 &&
                    ListViewMain.SelectedItems.Count == 1 &&
                    ListViewMain.SelectedIndices[0] < ListViewMain.Items.Count - 1;
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, "");
            }
        }

        /// <summary>
        /// リストビューダブルクリック時処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void ListViewMain_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Reuses the Edit handler with null arguments. That handler checks for a single
                // selection itself, because a double-click can arrive without one.
                ButtonEdit_Click(null, null);
            }

        }

        /// <summary>
        /// 追加ボタンクリック時処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void ButtonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // The limit of 10 is counted on the items now in the list, including unsaved
                // additions, not on the saved data.
                if (ListViewMain.Items.Count >= 10)
                {
                    MessageBox.Show(string.Format("登録できるマップは最大{0}件までです。", 10), "",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // 編集画面起動
                using (FormEditMap frmEditMap = new FormEditMap())
                {
                    // Every current name is passed, so the edit dialog receives all names already
                    // in use.
                    frmEditMap.MapNames = ListViewMain.Items.OfType<ListViewItem>()
                        .Select(item => ((Map)item.Tag).Name).ToList();

                    // ダイアログ表示
                    if (frmEditMap.ShowDialog() == DialogResult.OK)
                    {
                        // 一覧に追加
                        var map = new Map
                        {
                            MapNum = 0,
                            Name = frmEditMap.MapName,
                            Img = frmEditMap.MapImage
                        };
                        // MapNum 0 marks a map that has never been saved. ButtonOK_Click replaces
                        // it with a real number, and the item is appended at the end of the list.
                        var item = new ListViewItem(map.Name)
                        {
                            Tag = map
                        };
                        ListViewMain.Items.Add(item);
                        ListViewMain.Columns[0].Width = ListViewMain.ClientSize.Width;
                        // Clearing the selection raises SelectedIndexChanged, which disables Edit,
                        // Delete, Up and Down until the user selects again.
                        ListViewMain.SelectedItems.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, "");
            }
        }

        /// <summary>
        /// 編集ボタンクリック時処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void ButtonEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (ListViewMain.SelectedItems.Count == 1)
                {
                    // 編集画面起動
                    using (FormEditMap frmEditMap = new FormEditMap())
                    {
                        Map map = (Map)ListViewMain.SelectedItems[0].Tag;
                        frmEditMap.MapName = map.Name;
                        frmEditMap.MapImage = map.Img;
                        // The edited map's own name is left out, so keeping the same name is not
                        // treated as taken by another entry.
                        frmEditMap.MapNames = ListViewMain.Items.OfType<ListViewItem>()
                            .Select(item => ((Map)item.Tag).Name)
                            .Where(name => name != map.Name).ToList();

                        // ダイアログ表示
                        if (frmEditMap.ShowDialog() == DialogResult.OK)
                        {
                            // 一覧に反映
                            var edit = new Map
                            {
                                MapNum = map.MapNum,
                                Name = frmEditMap.MapName,
                                Img = frmEditMap.MapImage
                            };
                            // The replacement Map keeps the old MapNum, so OK still matches it to
                            // the saved map instead of treating it as deleted and re-added.
                            ListViewMain.SelectedItems[0].Text = edit.Name;
                            ListViewMain.SelectedItems[0].Tag = edit;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, "");
            }
        }

        /// <summary>
        /// 削除ボタンクリック時処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void ButtonDel_Click(object sender, EventArgs e)
        {
            // Redraw is switched off before items are removed. The finally block turns it back on
            // and calls Refresh, so this happens even when an exception is shown.
            SendMessage(ListViewMain.Handle, FormMapList.WM_SETREDRAW, false, 0);

            try
            {
                while (ListViewMain.SelectedIndices.Count > 0)
                {
                    // The highest selected index is removed first, so the lower indices still
                    // point at the right items. For a selection of {1, 3}, index 3 is removed,
                    // then index 1. Each removal also drops the index from SelectedIndices, which
                    // is what ends the loop.
                    var idx = ListViewMain.SelectedIndices[ListViewMain.SelectedIndices.Count - 1];
                    ListViewMain.Items.RemoveAt(idx);
                }
                ListViewMain.SelectedItems.Clear();
                // After removal the width is reset so the single column still fills the list.
                ListViewMain.Columns[0].Width = ListViewMain.ClientSize.Width;
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, "");
            }
            finally
            {
                SendMessage(ListViewMain.Handle, FormMapList.WM_SETREDRAW, true, 0);
                ListViewMain.Refresh();
            }
        }

        /// <summary>
        /// 上へボタンクリック時処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void ButtonUp_Click(object sender, EventArgs e)
        {
            SendMessage(ListViewMain.Handle, FormMapList.WM_SETREDRAW, false, 0);

            try
            {
                // The button is enabled only for a single selection, so index 0 of SelectedIndices
                // is the item to move.
                var idx = ListViewMain.SelectedIndices[0];
                if (idx > 0)
                {
                    var item = ListViewMain.Items[idx];
                    // The post-decrement removes at the old index and inserts one place higher.
                    // With idx 2, the item is removed from 2, inserted at 1 and selected there.
                    // Selecting it raises SelectedIndexChanged, which updates Up and Down for the
                    // new position.
                    ListViewMain.Items.RemoveAt(idx--);
                    ListViewMain.Items.Insert(idx, item);
                    ListViewMain.Items[idx].Selected = true;
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, "");
            }
            finally
            {
                SendMessage(ListViewMain.Handle, FormMapList.WM_SETREDRAW, true, 0);
                ListViewMain.Refresh();
            }
        }

        /// <summary>
        /// 下へボタンクリック時処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void ButtonDown_Click(object sender, EventArgs e)
        {
            SendMessage(ListViewMain.Handle, FormMapList.WM_SETREDRAW, false, 0);

            try
            {
                var idx = ListViewMain.SelectedIndices[0];
                if (idx >= 0 && idx < ListViewMain.Items.Count - 1)
                {
                    var item = ListViewMain.Items[idx];
                    // The post-increment removes at idx and then inserts at idx + 1 in the
                    // shortened list. With idx 1 of 4 items, the item lands at 2, below the item
                    // that was next.
                    ListViewMain.Items.RemoveAt(idx++);
                    ListViewMain.Items.Insert(idx, item);

                    ListViewMain.Items[idx].Selected = true;
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, "");
            }
            finally
            {
                SendMessage(ListViewMain.Handle, FormMapList.WM_SETREDRAW, true, 0);
                ListViewMain.Refresh();
            }
        }

        /// <summary>
        /// The handler is async because log deletion is awaited, and every failure inside it is
        /// reported through the catch below.
        /// </summary>
        private async void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // A null Maps collection is treated as no saved maps, so nothing counts as deleted
                // and numbering starts at 1.
                var savedMaps = CounterData.Maps ?? new List<Map>();

                // A saved map is deleted when no list item carries its MapNum. New items carry 0
                // and edited items keep their number.
                var deletedMaps = savedMaps
                    .Where(m => !ListViewMain.Items.Cast<ListViewItem>()
                        .Any(item => ((Map)item.Tag).MapNum == m.MapNum))
                    .ToList();

                // Counts the lines across all deleted maps. The confirmation and cleanup below
                // depend only on this total being nonzero.
                var deletedLinesCount = deletedMaps.Sum(m => CounterData.Lines.Count(a => a.MapNum == m.MapNum));

                // The cleanup below runs only when a removed map still has lines and the user
                // answers Yes. On No nothing is saved and the dialog stays open.
                if (deletedLinesCount > 0 && MessageBox.Show($"削除するマップに登録されたラインが{deletedLinesCount}件あります。" +
                    "\r\nマップを削除すると対象のラインとカウントログ、及びアラート設定も削除されます。" +
                    "\r\nよろしいですか？", "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes) return;
                if (deletedLinesCount > 0)
                {
                    // The affected lines are collected once, before anything is deleted, and the
                    // loops below work on this same snapshot.
                    var lines = CounterData.Lines.Where(a => deletedMaps.Any(m => m.MapNum == a.MapNum)).ToList();

                    // Logs are deleted only after the line's counter zone is removed. When that
                    // fails, a message names both UUIDs and the loop moves on; the line's alert
                    // sets and line entry are still removed below.
                    foreach (Line line in lines)
                    {
                        // カウンターの削除
                        if (CounterData.DeleteCounterZone(line.UuidCount, line.UuidArea))
                        {
                            // カウントログの削除
                            await SQLiteHelper.DeleteLineLogs(line);
                        }
                        else
                        {
                            MessageBox.Show("カウントデータの削除に失敗しました。\r\nカウンターUUID:" + line.UuidCount + "\r\nエリアUUID:" + line.UuidArea,
                                this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }

                    // The alert sets are copied to a list, every set matching a removed line's
                    // LineNum is dropped, and the result is saved once.
                    var sets = AlartManager.Sets.ToList();
                    foreach (var line in lines)
                    {
                        // アラート設定の削除
                        sets.RemoveAll(s => s.LineNum == line.LineNum);
                    }
                    AlartManager.Save(sets);

                    // Lines of the remaining maps are saved. A failure only shows a message, and
                    // the map save still runs.
                    var saveLines = CounterData.Lines.Where(a => deletedMaps.All(m => m.MapNum != a.MapNum)).ToList();
                    // 保存
                    if (!CounterData.SaveLines(saveLines))
                    {
                        MessageBox.Show("ライン情報の保存に失敗しました。",
                            this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                // 採番判定用
                uint mapNum = savedMaps.Any() ? savedMaps.Max(m => m.MapNum) + 1 : 1;

                // データ作成
                var maps = new List<Map>();
                // New maps are numbered from the highest saved MapNum plus one, and deleted maps
                // count toward that maximum. If saved maps are 1, 2 and 5, map 5 is deleted and
                // two maps are added, the new ones get 6 and 7. The list order becomes the saved
                // order.
                foreach (ListViewItem item in ListViewMain.Items)
                {
                    var map = (Map)item.Tag;
                    if (map.MapNum == 0)
                    {
                        map.MapNum = mapNum++;
                    }
                    maps.Add(map);
                }

                // 保存
                if (CounterData.SaveMaps(maps))
                {
                    // The dialog closes with OK only when the maps are saved. Otherwise it stays
                    // open, though any line and alert deletions above are already done.
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else
                {
                    MessageBox.Show("マップデータの保存に失敗しました。",
                        "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the awaited log deletion also land here, leaving the dialog
                // open.
                CommonFunc.ShowErrMsgBox(ex, "");
            }
        }
    }
}
