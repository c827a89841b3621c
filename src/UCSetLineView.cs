using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace AIBoxLineCountViewer
{
    public partial class UCSetLineView : UserControl
    {
        #region Constructor
        public UCSetLineView()
        {
            InitializeComponent();

            ListViewLines.Columns.Add("ライン名", 160);
            ListViewLines.Columns.Add("種別", 140);
            ListViewLines.Columns.Add("計数UUID", 260);
            ListViewLines.Columns.Add("エリアUUID", 260);
            foreach (string week in new[] { "月", "火", "水", "木", "金", "土", "日" })
            {
                ListViewLines.Columns.Add(week, 100);
            }

            UCInit();

            ButtonAdd.Enabled = ButtonEdit.Enabled = ButtonDelete.Enabled = UserFunc.LoginUser.Admin;
        }
        #endregion

        #region Events
        public Action UpdateData = null;

        /// <summary>
        /// 選択中のライン
        /// </summary>
        private Line SelectedLine = null;

        /// <summary>
        /// ドラッグによる位置設定中か、及びその始点・終点（画像座標）
        /// </summary>
        private bool Placing = false;
        private Point DragStart;
        private Point DragEnd;

        #region Windows Form Events
        //************************************************************
        // マップ選択
        //************************************************************
        private void ComboMap_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ShowLines();
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, "");
            }
        }

        //************************************************************
        // ライン選択
        //************************************************************
        private void ListViewLines_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                SelectedLine = ListViewLines.SelectedItems.Count > 0 ? (Line)ListViewLines.SelectedItems[0].Tag : null;
                PictureMap.Invalidate();
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, "");
            }
        }

        //************************************************************
        // 追加
        //************************************************************
        private void ButtonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                if (!(ComboMap.SelectedItem is Map map))
                {
                    return;
                }
                using (FormEditLine f = new FormEditLine { MapName = map.Name })
                {
                    f.LineInfo.MapNum = map.MapNum;
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        // 採番（最大のライン番号 + 1）
                        Line line = f.LineInfo;
                        line.LineNum = CounterData.Lines.Any() ? CounterData.Lines.Max(a => a.LineNum) + 1 : 1;
                        // 初期位置は画像の中央を横切る水平線
                        if (map.Img != null)
                        {
                            line.Points = new Line.LinePoints(new Point(map.Img.Width / 4, map.Img.Height / 2), new Point(map.Img.Width * 3 / 4, map.Img.Height / 2));
                        }
                        SelectedLine = line;
                        SaveLines(CounterData.Lines.Concat(new[] { line }).ToList());
                    }
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, "");
            }
        }

        //************************************************************
        // 編集
        //************************************************************
        private void ButtonEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (SelectedLine == null)
                {
                    return;
                }
                using (FormEditLine f = new FormEditLine { LineInfo = SelectedLine.Clone() })
                {
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        ReplaceLine(f.LineInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, "");
            }
        }

        //************************************************************
        // 削除
        //************************************************************
        private async void ButtonDelete_Click(object sender, EventArgs e)
        {
            try
            {
                Line line = SelectedLine;
                if (line == null)
                {
                    return;
                }
                if (MessageBox.Show($"ライン[{line.Name}]を削除します。" +
                    "\r\n対象のラインのカウントログ、及びアラート設定も削除されます。" +
                    "\r\nよろしいですか？", "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                {
                    return;
                }

                // カウンターの削除
                if (CounterData.DeleteCounterZone(line.UuidCount, line.UuidArea))
                {
                    // カウントログの削除
                    await SQLiteHelper.DeleteLineLogs(line);
                }
                else
                {
                    MessageBox.Show("カウントデータの削除に失敗しました。\r\nカウンターUUID:" + line.UuidCount + "\r\nエリアUUID:" + line.UuidArea,
                        "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // アラート設定の削除
                var sets = AlartManager.Sets.ToList();
                sets.RemoveAll(s => s.LineNum == line.LineNum);
                AlartManager.Save(sets);

                SelectedLine = null;
                SaveLines(CounterData.Lines.Where(a => a.LineNum != line.LineNum).ToList());
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, "");
            }
        }

        //************************************************************
        // ライン描画
        //************************************************************
        private void PictureMap_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                if (PictureMap.Image == null)
                {
                    return;
                }

                var sets = LineDesign.Sets;
                using (Font nameFont = new Font(Font.FontFamily, sets.NameSize))
                using (SolidBrush nameBrush = new SolidBrush(sets.NameColor))
                {
                    foreach (Line line in ListViewLines.Items.Cast<ListViewItem>().Select(a => (Line)a.Tag))
                    {
                        bool selected = line == SelectedLine;
                        // ドラッグ中の選択ラインは設定中の位置に描く
                        Point pt1 = CommonFunc.ConvertToDisplayPoint(PictureMap, selected && Placing ? DragStart : line.Pt1);
                        Point pt2 = CommonFunc.ConvertToDisplayPoint(PictureMap, selected && Placing ? DragEnd : line.Pt2);

                        using (Pen pen = new Pen(selected ? sets.RectSelectColor : sets.RectColor, selected ? sets.RectSelectWidth : sets.RectWidth))
                        {
                            e.Graphics.DrawLine(pen, pt1, pt2);
                        }

                        SizeF nameSize = e.Graphics.MeasureString(line.Name, nameFont);
                        e.Graphics.DrawString(line.Name, nameFont, nameBrush,
                            (pt1.X + pt2.X) / 2 - nameSize.Width / 2, (pt1.Y + pt2.Y) / 2 - nameSize.Height - 4);
                    }
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, "");
            }
        }

        //************************************************************
        // ライン選択・位置設定開始
        //************************************************************
        private void PictureMap_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button != MouseButtons.Left || PictureMap.Image == null)
                {
                    return;
                }

                // ライン付近のクリックはそのラインを選択
                foreach (ListViewItem item in ListViewLines.Items)
                {
                    Line line = (Line)item.Tag;
                    Point pt1 = CommonFunc.ConvertToDisplayPoint(PictureMap, line.Pt1);
                    Point pt2 = CommonFunc.ConvertToDisplayPoint(PictureMap, line.Pt2);
                    if (CommonFunc.GetPointToLineDistance(e.Location, pt1, pt2) <= 8)
                    {
                        item.Selected = true;
                        return;
                    }
                }

                // 選択中のラインの始点を設定
                if (SelectedLine != null && UserFunc.LoginUser.Admin)
                {
                    Placing = true;
                    DragStart = DragEnd = ToImagePoint(e.Location);
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, "");
            }
        }

        private void PictureMap_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (Placing)
                {
                    DragEnd = ToImagePoint(e.Location);
                    PictureMap.Invalidate();
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, "");
            }
        }

        //************************************************************
        // 位置設定終了（終点を設定して保存）
        //************************************************************
        private void PictureMap_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (!Placing)
                {
                    return;
                }
                Placing = false;
                DragEnd = ToImagePoint(e.Location);
                if (DragStart == DragEnd)
                {
                    PictureMap.Invalidate();
                    return;
                }
                Line line = SelectedLine.Clone();
                line.Points = new Line.LinePoints(DragStart, DragEnd);
                ReplaceLine(line);
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, "");
            }
        }
        #endregion
        #endregion

        #region Public Functions
        //************************************************************
        // マップ・ラインの再読込
        //************************************************************
        public void UCInit()
        {
            uint mapNum = (ComboMap.SelectedItem as Map)?.MapNum ?? 0;
            ComboMap.Items.Clear();
            foreach (Map map in CounterData.Maps)
            {
                ComboMap.Items.Add(map);
            }

            Map selected = CounterData.Maps.FirstOrDefault(m => m.MapNum == mapNum) ?? CounterData.Maps.FirstOrDefault();
            if (selected != null)
            {
                ComboMap.SelectedItem = selected;
            }
            ShowLines();
        }
        #endregion

        #region Private Functions
        //************************************************************
        // 選択マップの画像とライン一覧の表示
        //************************************************************
        private void ShowLines()
        {
            Map map = ComboMap.SelectedItem as Map;
            PictureMap.Image = map?.Img;

            uint selectedNum = SelectedLine?.LineNum ?? 0;
            SelectedLine = null;
            ListViewLines.BeginUpdate();
            ListViewLines.Items.Clear();
            if (map != null)
            {
                foreach (Line line in CounterData.GetLinesInMap(map.MapNum))
                {
                    ListViewItem item = new ListViewItem(line.Name);
                    item.SubItems.Add(CommonFunc.GetCountKindString(line));
                    item.SubItems.Add(line.UuidCount);
                    item.SubItems.Add(line.UuidArea);
                    for (int i = 0; i < 7; i++)
                    {
                        item.SubItems.Add(line.OpenTimes != null && i < line.OpenTimes.Count ? CommonFunc.GetOpenTimeString(line.OpenTimes[i]) : "");
                    }
                    item.Tag = line;
                    ListViewLines.Items.Add(item);
                    if (line.LineNum == selectedNum)
                    {
                        item.Selected = true;
                        SelectedLine = line;
                    }
                }
            }
            ListViewLines.EndUpdate();
            PictureMap.Invalidate();
        }

        //************************************************************
        // 同じライン番号のラインを置き換えて保存
        //************************************************************
        private void ReplaceLine(Line line)
        {
            SelectedLine = line;
            SaveLines(CounterData.Lines.Select(a => a.LineNum == line.LineNum ? line : a).ToList());
        }

        //************************************************************
        // ライン情報の保存と各画面への反映
        //************************************************************
        private void SaveLines(List<Line> lines)
        {
            if (!CounterData.SaveLines(lines))
            {
                MessageBox.Show("ライン情報の保存に失敗しました。", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            ShowLines();
            UpdateData?.Invoke();
        }

        //************************************************************
        // 表示座標から画像座標への変換（CommonFunc.ConvertToDisplayPoint の逆変換）
        //************************************************************
        private Point ToImagePoint(Point point)
        {
            Size imgSize = PictureMap.Image.Size;
            Size ctlSize = PictureMap.ClientSize;
            float scale = Math.Min((float)ctlSize.Width / imgSize.Width, (float)ctlSize.Height / imgSize.Height);
            int offsetX = (ctlSize.Width - (int)(imgSize.Width * scale)) / 2;
            int offsetY = (ctlSize.Height - (int)(imgSize.Height * scale)) / 2;

            int x = (int)Math.Round((point.X - offsetX) / scale);
            int y = (int)Math.Round((point.Y - offsetY) / scale);
            return new Point(Math.Max(0, Math.Min(imgSize.Width, x)), Math.Max(0, Math.Min(imgSize.Height, y)));
        }
        #endregion
    }
}
