/*
 * Shows camera snapshots either as a grid of split boxes (2x2 or 3x3) or as one enlarged single
 * box, with a list of pass-count events beneath it. Init stores the API object, names the cameras
 * from the video source list, connects the single boxes and picks the starting grid. After that a
 * one-second timer calls ApplyCamUpdate, which fetches snapshot images and pushes them only into
 * split boxes marked Running. The radio buttons, double-click handlers and previous/next buttons
 * share CamViewSelectIdx and CamViewSplitBack to decide which boxes sit in the grid or are shown
 * alone. AddEventList can be called from any thread, and changed column widths are written to the
 * settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace AIBoxLineCountViewer
{
    public class UCCamView : UserControl
    {
        /// <summary>
        /// Checked on every timer tick, so snapshots are only fetched while this control is in
        /// front.
        /// </summary>
        private bool IsFront => CommonFunc.IsFront(this);

        /// <summary>分割表示用カメラ映像PB配列</summary>
        private readonly List<ExPictureBoxSplit> ExPicCams = new List<ExPictureBoxSplit>();

        /// <summary>単一表示用カメラ映像PB配列</summary>
        private readonly List<ExPictureBoxSingle> PicCams = new List<ExPictureBoxSingle>();

        /// <summary>イベントリストビュー</summary>
        private readonly DoubleBufferedListView ListViewEvent;

        /// <summary>パネルの大きさの比（リサイズ時の計算用）</summary>
        private readonly float TLPanelRatio;

        /// <summary>分割表示で選択した表示対象小画面IDx</summary>
        private int CamViewSelectIdx = 0;

        /// <summary>各小画面の分割最大数　4画面、8画面</summary>
        private int CamViewSplitBack = 8;

        /// <summary>API関連</summary>
        private APIFunc Api;

        /// <summary>スナップショット更新中フラグ</summary>
        private int CamImageLoading = 0;

        /// <summary>リストビュー　排他ロックオブジェクト</summary>
        private readonly object ListViewLock = new object();

        /// <summary>接続済みか</summary>
        public bool Conected;

        /// <summary>
        /// イベントリストビューのカラム名と初期幅
        /// </summary>
        private readonly List<ColumnDef> ListViewEventColumns = new List<ColumnDef>()
        {
            new ColumnDef("日時", 140),
            new ColumnDef("種別", 120),
            new ColumnDef("マップ", 140),
            new ColumnDef("ライン", 140),
            new ColumnDef("Total", 60),
            new ColumnDef("DirA", 60),
            new ColumnDef("DirB", 60),
            new ColumnDef("Counter", 180),
            new ColumnDef("Area", 180),
            new ColumnDef("CounterUUID", 260),
            new ColumnDef("AreaUUID", 260),
        };

        /// <summary>イベントリストビューのカラム定義</summary>
        public class ColumnDef
        {
            /// <summary>
            /// Header text; Width is the default pixel width used both at construction and by the
            /// column reset button.
            /// </summary>
            public string Name;
            public int Width;
            public ColumnDef(string name, int width) { Name = name; Width = width; }
        }

        /// <summary>コンストラクタ</summary>
        public UCCamView()
        {
            // Must run first because the list view and picture boxes below copy bounds from
            // designer controls.
            InitializeComponent();
            //ダブルバッファリングを有効にする(描画のチラつき抑止)
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            // Layout is suspended here outside the designer and resumed in UCCamView_Load, so the
            // controls added below are laid out once.
            this.UpdateStyles();
            if (!this.DesignMode)
                this.SuspendLayout();

            //リストビュー初期化(ちらつき対応)
            ListViewEvent = new DoubleBufferedListView()
            {
                Location = PanelListView.Location,
                Size = PanelListView.Size,
                TabIndex = PanelListView.TabIndex,
                FullRowSelect = true,
                GridLines = true,
                HeaderStyle = ColumnHeaderStyle.Nonclickable,
                HideSelection = false,
                MultiSelect = false,
                Sorting = SortOrder.Descending,
                UseCompatibleStateImageBehavior = false,
                View = View.Details
            };
            // The list view takes over the placeholder panel's bounds and tab index, and the
            // placeholder is then removed.
            Controls.Add(ListViewEvent);
            Controls.Remove(PanelListView);

            //カメラ映像PB初期化
            for (int i = 0; i < 8; i++)
            {
                // All 8 split boxes start inside the grid; the radio handlers later decide which
                // of them stay there and run.
                var pb = new ExPictureBoxSplit(i, PicPanel_DoubleClick);
                TableLayoutPanelCam.Controls.Add(pb);
                ExPicCams.Add(pb);
            }

            for (int i = 0; i < 8; i++)
            {
                // Each single box is stacked on top of the grid with the same bounds and stays
                // hidden until single view selects it by its Idx.
                var pb = new ExPictureBoxSingle(0, PicCam_DoubleClick)
                {
                    Idx = i,
                    Visible = false,
                    Location = TableLayoutPanelCam.Location,
                    Size = TableLayoutPanelCam.Size,
                    Anchor = TableLayoutPanelCam.Anchor
                };
                Controls.Add(pb);
                PicCams.Add(pb);
            }

            foreach (var column in ListViewEventColumns)
                ListViewEvent.Columns.Add(column.Name, column.Width);
            // Width-to-height ratio of the designer grid; with the designer size 1120x630 this is
            // about 1.78, and Resize keeps the grid at this shape.
            TLPanelRatio = (float)TableLayoutPanelCam.Width / TableLayoutPanelCam.Height;
        }

        /// <summary>初期化</summary>
        private void UCCamView_Load(object sender, EventArgs e)
        {
            try
            {
                if (!this.DesignMode)
                {
                    // Pairs with the SuspendLayout call in the constructor.
                    this.ResumeLayout();
                    this.PerformLayout();
                }

                // Restores saved widths only for columns present in both lists; if fewer widths
                // were saved, the remaining columns keep their defaults.
                for (int i = 0; i < ListViewEvent.Columns.Count && i < AplSet.Xd.EventListViewColumnWidths.Count; i++)
                {
                    ListViewEvent.Columns[i].Width = AplSet.Xd.EventListViewColumnWidths[i];
                }
                // Attached only after the restore, so applying the saved widths does not trigger a
                // save of the same values.
                ListViewEvent.ColumnWidthChanged += ListViewEvent_ColumnWidthChanged;

                // Selects and scrolls to the top row if rows already exist when the control loads.
                if (ListViewEvent.Items.Count > 0)
                {
                    ListViewEvent.Items[0].Selected = true;
                    ListViewEvent.Items[0].Focused = true;
                    ListViewEvent.Items[0].EnsureVisible();
                    ListViewEvent.Select();
                }
                // Starting layout is 2x2; Init later sets the radio buttons again according to the
                // channel mode.
                RadioCam4.Checked = true;
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex);
            }
        }

        #region コントロールサイズ変更処理

        /// <summary>サイズ変更処理</summary>
        private void UCCamView_Resize(object sender, EventArgs e)
        {
            try
            {
                var form = this.FindForm();
                // Skips layout when the control has no form or the form is minimized, so the grid
                // is not shrunk to the tiny minimized client area.
                if (form == null || form.WindowState == FormWindowState.Minimized) return;
                //パネルの大きさを計算
                int tcHeight = Math.Max(0, ClientSize.Height - (RadioCam1.Height + 4 + ListViewEvent.Height + 12));
                // Room for the grid is the client height minus the radio row, a 4px gap, the list
                // view and a 12px margin. With the designer sizes (radio 23, list 140, control
                // 1126x808) that is 808-179=629 high and 1126 wide.
                int tcWidth = Math.Max(0, ClientSize.Width);
                int tlHeight;
                int tlWidth;
                // Fits the fixed ratio into that room: 1126/1.78 is about 633, which exceeds 629,
                // so height limits and the grid becomes 629 high and (int)(629*1.78)=1118 wide.
                if (tcWidth / TLPanelRatio > tcHeight)
                {
                    tlHeight = tcHeight;
                    tlWidth = (int)(tcHeight * TLPanelRatio);
                }
                else
                {
                    tlHeight = (int)(tcWidth / TLPanelRatio);
                    tlWidth = tcWidth;
                }
                //カメラ映像パネルの大きさ、位置を調整
                TableLayoutPanelCam.Size = new Size(tlWidth, tlHeight);
                // Centres the grid horizontally, e.g. (1126-1118)/2=4, while keeping its current
                // top.
                TableLayoutPanelCam.Location = new Point((tcWidth - tlWidth) / 2, TableLayoutPanelCam.Top);

                //カメラボタンを配置
                ButtonCamRight.Left = TableLayoutPanelCam.Right - ButtonCamRight.Width;
                // Buttons are placed right to left from the grid's right edge with 1px gaps, and a
                // 6px gap separates the arrow buttons from the layout radios.
                ButtonCamLeft.Left = ButtonCamRight.Left - ButtonCamLeft.Width - 1;
                RadioCam8.Left = ButtonCamLeft.Left - RadioCam8.Width - 6;
                RadioCam4.Left = RadioCam8.Left - RadioCam4.Width - 1;
                RadioCam1.Left = RadioCam4.Left - RadioCam1.Width - 1;

                //イベントリスト配置
                ListViewEvent.Width = TableLayoutPanelCam.Width;
                // The event list follows the grid's width and sits 6px below it.
                ListViewEvent.Location = new Point(TableLayoutPanelCam.Left, TableLayoutPanelCam.Bottom + 6);

                //リストビューカラムリセットボタン
                ButtonColumnReset.Location = new Point(ListViewEvent.Right + 3, ListViewEvent.Top);

                //1画面の配置
                foreach (var exPicSingle in PicCams)
                {
                    // Single boxes are kept on the grid's bounds so single view covers exactly the
                    // same area.
                    exPicSingle.Location = TableLayoutPanelCam.Location;
                    exPicSingle.Size = TableLayoutPanelCam.Size;
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex);
            }
        }
        #endregion

        /// <summary>画面を更新</summary>
        public void UpdateView()
        {
            for (int i = 0; i < 8; i++)
            {
                // Blanks every split box, then restarts the timer so the next snapshot round
                // starts a full interval from now.
                ExPicCams[i].SetImage(null);
            }
            TmCamImageLoad.Stop();
            TmCamImageLoad.Start();
        }

        /// <summary>映像配信API情報取得</summary>
        /// <returns>実処理モジュールの戻り値</returns>
        public async Task Init(APIFunc api)
        {
            // Stored first because ApplyCamUpdate does nothing while Api is null.
            Api = api;
            int camCount = AplSet.Mode4ch ? 4 : 8;
            RadioCam8.Enabled = !AplSet.Mode4ch;
            // Started before the source list is awaited; ticks still do nothing until Conected is
            // set.
            TmCamImageLoad.Start();

            var (videoCode, videoSources) = await Api.GetVideoSources();

            if (videoCode == HttpStatusCode.OK && videoSources != null)
            {
                // Names and flags are set only for the first min(camCount, source count) cameras;
                // DoConnect is true when a source reports a non-empty state.
                for (int i = 0; i < camCount && i < videoSources.Count; i++)
                {
                    PicCams[i].CamName = videoSources[i].name;
                    //空欄カメラ以外
                    PicCams[i].DoConnect = !string.IsNullOrEmpty(videoSources[i].state);
                }
                for (int i = 0; i < camCount && i < videoSources.Count; i++)
                    ExPicCams[i].CamName = videoSources[i].name;
            }
            else
            {
                // A failed request only shows a message; the connect loop below still runs using
                // whatever DoConnect values the boxes hold.
                MessageBox.Show("映像情報が取得できませんでした。" + $"\r\nGetVideoSources failed.\r\ncode={videoCode}", AplSet.AplName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            //画像を接続
            for (int i = 0; i < camCount; i++)
            {
                // Connects only the single boxes flagged above; split boxes are fed by the
                // snapshot timer instead.
                if (PicCams[i].DoConnect)
                    PicCams[i].ConnectCam();
            }

            //初期状態のセット
            RadioCam1.Checked = RadioCam4.Checked = RadioCam8.Checked = false;
            // Clearing all three radios lets the assignment below raise CheckedChanged even when
            // that radio was already checked, and resets the view to the first camera page.
            CamViewSelectIdx = 0;

            if (AplSet.Mode4ch)
            {
                CamViewSplitBack = 4;
                RadioCam4.Checked = true;   //のちに[Cam1x1]ダブルクリックで、Cam2x2へ戻れるように設定
            }
            else
            {
                CamViewSplitBack = 8;
                RadioCam8.Checked = true;   //のちに[Cam1x1]ダブルクリックで、Cam3x3へ戻れるように設定
            }
        }

        /// <summary>リセット</summary>
        public void Reset()
        {
            // Stops the timer before clearing, so a tick does not start a new round during the
            // reset.
            TmCamImageLoad.Stop();
            for (int i = 0; i < 8; i++)
            {
                PicCams[i].DisconnectCameraAsync();
                PicCams[i].Clear();
                ExPicCams[i].Running = false;
                ExPicCams[i].Clear();
            }
        }

        #region 映像PBの表示調整

        /// <summary>映像表示(Split→Signle)</summary>
        private void PicPanel_DoubleClick(object sender, EventArgs e)
        {
            // The double-clicked box's index becomes the camera shown alone; checking RadioCam1
            // also unchecks the split radio, whose handler then records the layout to return to.
            CamViewSelectIdx = ((ExPictureBoxSplit)sender).Idx;
            RadioCam1.Checked = true;
        }

        /// <summary>映像表示(Signle→Split)</summary>
        private void PicCam_DoubleClick(object sender, EventArgs e)
        {
            // Returns to whichever grid was last unchecked, as recorded in CamViewSplitBack.
            if (CamViewSplitBack == 4) RadioCam4.Checked = true;
            else RadioCam8.Checked = true;
        }

        /// <summary>1画面処理</summary>
        private void RadioCam1_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (RadioCam1.Checked)
                {
                    //戻るボタン制御
                    ButtonCamLeft.Enabled = CamViewSelectIdx > 0;
                    int camCount = AplSet.Mode4ch ? 4 : 8;
                    // In single view the arrows step through cameras, so they are enabled by
                    // position, e.g. index 3 in 4-channel mode disables the right arrow.
                    ButtonCamRight.Enabled = CamViewSelectIdx < camCount - 1;

                    //映像PB調整
                    PicCams[CamViewSelectIdx].Selected = ExPicCams[CamViewSelectIdx].Selected;
                    foreach (var picPanelSingle in PicCams)
                        picPanelSingle.Visible = false;
                    PicCams[CamViewSelectIdx].Visible = true;
                    // Hiding the grid also stops snapshot rounds, because ApplyCamUpdate returns
                    // while the grid is invisible.
                    TableLayoutPanelCam.Visible = false;
                    foreach (var picPanelSplit in ExPicCams)
                        picPanelSplit.Running = false;
                    // Split boxes are taken out of the grid; the split radio handlers or
                    // EnsureCamLayout put them back.
                    TableLayoutPanelCam.Controls.Clear();
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex);
            }
        }

        /// <summary>4画面処理</summary>
        private void RadioCam4_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (RadioCam4.Checked)
                {
                    // Left is enabled on the second page (cameras 4 to 7); right only in 8-channel
                    // mode and only from the first page.
                    ButtonCamLeft.Enabled = CamViewSelectIdx >= 4;
                    ButtonCamRight.Enabled = (!AplSet.Mode4ch) && (!ButtonCamLeft.Enabled);

                    //映像PB調整
                    foreach (var picPanelSplit in ExPicCams)
                        picPanelSplit.Running = false;
                    // The grid is hidden while its cells are rebuilt and shown again once the
                    // boxes are added.
                    TableLayoutPanelCam.Visible = false;
                    TableLayoutPanelCam.Controls.Clear();
                    TableLayoutPanelCam.ColumnCount = TableLayoutPanelCam.RowCount = 2;
                    // Chooses the page holding CamViewSelectIdx, e.g. index 5 puts boxes 4 to 7
                    // into the 2x2 grid and index 2 puts boxes 0 to 3.
                    for (int i = CamViewSelectIdx < 4 ? 0 : 4; i < (CamViewSelectIdx < 4 ? 4 : ExPicCams.Count); i++)
                    {
                        TableLayoutPanelCam.Controls.Add(ExPicCams[i]);
                        // Only boxes marked Running receive images in ApplyCamUpdate, so boxes
                        // left out of the grid are skipped.
                        ExPicCams[i].Running = true;
                    }
                    TableLayoutPanelCam.Visible = true;
                    foreach (var picPanelSingle in PicCams)
                        picPanelSingle.Visible = false;
                }
                else
                    CamViewSplitBack = 4;
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex);
            }
        }

        /// <summary>8画面処理</summary>
        private void RadioCam8_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (RadioCam8.Checked)
                {
                    // All 8 boxes fit on one 3x3 page, so neither arrow has anything to page to.
                    ButtonCamLeft.Enabled = ButtonCamRight.Enabled = false;

                    //映像PB調整
                    foreach (var picPanelSplit in ExPicCams)
                        picPanelSplit.Running = false;
                    TableLayoutPanelCam.Visible = false;
                    TableLayoutPanelCam.Controls.Clear();
                    // 8 boxes in a 3x3 grid leave the last cell empty.
                    TableLayoutPanelCam.ColumnCount = TableLayoutPanelCam.RowCount = 3;
                    for (int i = 0; i < ExPicCams.Count; i++)
                    {
                        TableLayoutPanelCam.Controls.Add(ExPicCams[i]);
                        ExPicCams[i].Running = true;
                    }

                    TableLayoutPanelCam.Visible = true;
                    foreach (var picPanelSingle in PicCams)
                        picPanelSingle.Visible = false;
                }
                else
                    CamViewSplitBack = 8;
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex);
            }
        }

        /// <summary>前へボタンクリック</summary>
        private void ButtonCamLeft_Click(object sender, EventArgs e)
        {
            try
            {
                if (RadioCam1.Checked)
                {
                    // Steps back one camera and recomputes both arrows from the new index, e.g.
                    // moving from 1 to 0 disables the left arrow.
                    if (CamViewSelectIdx >= 0) CamViewSelectIdx--;
                    ButtonCamLeft.Enabled = CamViewSelectIdx > 0;
                    int camCount = AplSet.Mode4ch ? 4 : 8;
                    ButtonCamRight.Enabled = CamViewSelectIdx < camCount - 1;
                    foreach (var picPanelSingle in PicCams)
                        picPanelSingle.Visible = false;
                    PicCams[CamViewSelectIdx].Visible = true;
                }
                else if (RadioCam4.Checked)
                {
                    // In 2x2 view the left arrow always shows the first page; the index is reset
                    // only when coming from the second page.
                    if (CamViewSelectIdx > 3)
                    {
                        CamViewSelectIdx = 0;
                        ButtonCamLeft.Enabled = false;
                        ButtonCamRight.Enabled = true;
                    }
                    foreach (var picPanelSplit in ExPicCams)
                        picPanelSplit.Running = false;
                    TableLayoutPanelCam.Visible = false;
                    TableLayoutPanelCam.Controls.Clear();
                    for (int i = 0; i < 4; i++)
                    {
                        TableLayoutPanelCam.Controls.Add(ExPicCams[i]);
                        ExPicCams[i].Running = true;
                    }
                    TableLayoutPanelCam.Visible = true;
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex);
            }
        }

        /// <summary>次へボタンクリック</summary>
        private void ButtonCamRight_Click(object sender, EventArgs e)
        {
            try
            {
                if (RadioCam1.Checked)
                {
                    int camCount = AplSet.Mode4ch ? 4 : 8;
                    // Steps forward one camera; the arrow states then follow the new index as in
                    // the left-arrow handler.
                    if (CamViewSelectIdx <= camCount - 1) CamViewSelectIdx++;
                    ButtonCamLeft.Enabled = CamViewSelectIdx > 0;
                    ButtonCamRight.Enabled = CamViewSelectIdx < camCount - 1;
                    foreach (var picPanelSingle in PicCams)
                        picPanelSingle.Visible = false;
                    PicCams[CamViewSelectIdx].Visible = true;
                }
                else if (RadioCam4.Checked)
                {
                    // In 2x2 view the right arrow always shows the second page, boxes 4 to 7.
                    if (CamViewSelectIdx <= 3)
                    {
                        CamViewSelectIdx = 4;
                        ButtonCamLeft.Enabled = true;
                        ButtonCamRight.Enabled = false;
                    }
                    foreach (var picPanelSplit in ExPicCams)
                        picPanelSplit.Running = false;
                    TableLayoutPanelCam.Visible = false;
                    TableLayoutPanelCam.Controls.Clear();
                    for (int i = 4; i < ExPicCams.Count; i++)
                    {
                        TableLayoutPanelCam.Controls.Add(ExPicCams[i]);
                        ExPicCams[i].Running = true;
                    }
                    TableLayoutPanelCam.Visible = true;
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex);
            }
        }
        #endregion

        #region スナップショット更新

        /// <summary>更新タイマー更新処理</summary>
        private void TmCamImageLoad_Tick(object sender, EventArgs e)
        {
            try
            {
                // Not awaited, so the timer thread is never blocked by the network calls;
                // ApplyCamUpdate catches and logs its own failures.
                _ = ApplyCamUpdate();
            }
            catch (Exception ex)
            {
                CommonFunc.ErrLogWrite(ex);
            }
        }

        /// <summary>スナップショット更新処理</summary>
        private async Task ApplyCamUpdate()
        {
            // No round runs without an API, a connection, the control in front, or a visible grid,
            // which excludes single view.
            if (Api == null || !Conected || !IsFront || !TableLayoutPanelCam.Visible) return;
            // Repopulates the grid if it was left empty before fetching.
            EnsureCamLayout();
            // Sets the flag and reads the old value in one step; if a previous round is still
            // awaiting the API, this tick is dropped rather than overlapping it.
            if (Interlocked.Exchange(ref CamImageLoading, 1) == 1) return;

            try
            {
                var (code, images) = await Api.GetSnapshotImages();
                // A failed list request skips the whole round; the boxes keep their previous
                // images.
                if (code != HttpStatusCode.OK) return;

                // Channel numbers index the split boxes directly, so channel ch always feeds
                // ExPicCams[ch].
                for (int ch = 0; ch < images.Length; ch++)
                {
                    if (!ExPicCams[ch].Running) continue;
                    // The literal string "null" in the snapshot list marks a channel without an
                    // image, which gets the black placeholder.
                    if (images[ch] == "null")
                    {
                        //黒画像
                        ExPicCams[ch].ShowNoImage(true);
                        continue;
                    }
                    // Images are fetched one channel at a time, each awaited before the next.
                    var (imageCode, pic) = await Api.GetSnapshots(images[ch]);
                    if (imageCode == HttpStatusCode.OK && pic != null)
                        ExPicCams[ch].SetImage((Bitmap)pic.Clone());
                    pic?.Dispose();
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ErrLogWrite(ex);
            }
            finally
            {
                // Clears the flag even after an error, so the next tick can start a new round.
                Interlocked.Exchange(ref CamImageLoading, 0);
            }
        }

        /// <summary>スナップショット更新 カレントレイアウト用意</summary>
        private void EnsureCamLayout()
        {
            // A populated grid is left alone; this only rebuilds one that was emptied, using the
            // same layout rules as the radio handlers.
            if (TableLayoutPanelCam.Controls.Count > 0) return;
            if (RadioCam8.Checked)
            {
                TableLayoutPanelCam.ColumnCount = 3;
                TableLayoutPanelCam.RowCount = 3;
                foreach (var pb in ExPicCams)
                {
                    TableLayoutPanelCam.Controls.Add(pb);
                    pb.Running = true;
                }
            }
            else if (RadioCam4.Checked)
            {
                TableLayoutPanelCam.ColumnCount = 2;
                TableLayoutPanelCam.RowCount = 2;
                // Same page choice as RadioCam4_CheckedChanged: index below 4 shows boxes 0 to 3,
                // otherwise 4 to 7.
                int start = CamViewSelectIdx < 4 ? 0 : 4;
                for (int i = start; i < start + 4; i++)
                {
                    TableLayoutPanelCam.Controls.Add(ExPicCams[i]);
                    ExPicCams[i].Running = true;
                }
            }
        }
        #endregion

        #region ListView操作

        /// <summary>リスト項目幅が変更された時</summary>
        private void ListViewEvent_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            try
            {
                // Saves every column's width on each change, not only the changed one.
                List<int> lvColumnWidths = new List<int>();
                for (int i = 0; i < ListViewEvent.Columns.Count; i++)
                    lvColumnWidths.Add(ListViewEvent.Columns[i].Width);
                AplSet.Xd.EventListViewColumnWidths = lvColumnWidths;
                AplSet.SaveSetting();
            }
            catch (Exception ex)
            {
                CommonFunc.ErrLogWrite(ex);
            }
        }

        /// <summary>カラムリセットボタンクリック</summary>
        private void ButtonColumnReset_Click(object sender, EventArgs e)
        {
            ListViewEvent.BeginUpdate();
            try
            {
                // Each width assignment raises ColumnWidthChanged, so the defaults are also
                // written back to the settings.
                for (int i = 0; i < ListViewEventColumns.Count; i++)
                    ListViewEvent.Columns[i].Width = ListViewEventColumns[i].Width;
            }
            catch (Exception ex)
            {
                CommonFunc.ErrLogWrite(ex);
            }
            ListViewEvent.EndUpdate();
        }

        /// <summary>通過情報からリストビューの行を追加</summary>
        public void AddEventList(CounterData.CountInfo info)
        {
            // Invoke blocks the calling thread until the row has been added on the UI thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => AddEventList(info)));
                return;
            }

            ListViewEvent.BeginUpdate();
            try
            {
                // Events whose UUIDs match no known line produce no row.
                var item = MakeListItem(info);
                if (item != null)
                {
                    lock (ListViewLock)
                    {
                        // Remembers whether the user is looking at an older row rather than the
                        // newest one.
                        bool isOtherRowSelected = ListViewEvent.SelectedIndices.Count > 0 && ListViewEvent.SelectedIndices[0] != 0;
                        // Newest events go first; the rows are capped at 200 by dropping the
                        // oldest at the bottom. The timestamp text in yyyy/MM/dd HH:mm:ss form
                        // also sorts in time order, matching the descending sort.
                        ListViewEvent.Items.Insert(0, item);
                        while (ListViewEvent.Items.Count > 200) ListViewEvent.Items.RemoveAt(ListViewEvent.Items.Count - 1);
                        // With no older row selected, selection follows the newest row.
                        if (!isOtherRowSelected)
                        {
                            ListViewEvent.Items[0].Selected = true;
                            ListViewEvent.Items[0].Focused = true;
                            ListViewEvent.EnsureVisible(0);
                        }
                        else
                        {
                            // Read after the insert, so this is the previously selected row at its
                            // new, shifted position; it is re-selected and scrolled into view.
                            int index = ListViewEvent.SelectedIndices[0];
                            if (index < ListViewEvent.Items.Count)
                            {
                                ListViewEvent.Items[index].Selected = true;
                                ListViewEvent.Items[index].Focused = true;
                                ListViewEvent.EnsureVisible(index);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ErrLogWrite(ex);
            }
            finally
            {
                ListViewEvent.EndUpdate();
            }
        }

        /// <summary>通過情報ListViewItem作成</summary>
        private ListViewItem MakeListItem(CounterData.CountInfo info)
        {
            // The date becomes the first column and the subitems follow in the same order as
            // ListViewEventColumns.
            var line = CounterData.GetLineByUuid(info.UuidCount, info.UuidArea);
            return line != null
                ? new ListViewItem($"{info.Time:yyyy/MM/dd HH:mm:ss}")
                {
                    SubItems =
                    {
                        CommonFunc.GetCountKindString(line),
                        line.MapName,
                        line.Name,
                        info.CountTotal.ToString(),
                        info.CountA.ToString(),
                        info.CountB.ToString(),
                        info.NameCounter,
                        info.NameArea,
                        info.UuidCount,
                        info.UuidArea
                    }
                }
                : null;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // The designer container owns the timer, so disposing it also stops and releases the
            // timer.
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// ダブルバッファを有効にした ListView。
        /// </summary>
        private class DoubleBufferedListView : ListView
        {
            /// <summary>コンストラクタ</summary>
            public DoubleBufferedListView()
            {
                //ダブルバッファリングを有効にする(描画のチラつき抑止)
                SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
                // Applies the double-buffer styles set just above.
                UpdateStyles();
            }

            /// <summary>
            /// 背景消去メッセージ(Msg==20)の通知は処理しない。
            /// </summary>
            protected override void OnNotifyMessage(Message m)
            {
                // Every other notification goes to the base ListView as usual.
                if (m.Msg != 20)
                {
                    base.OnNotifyMessage(m);
                }
            }
        }

        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.TableLayoutPanelCam = new System.Windows.Forms.TableLayoutPanel();
            this.ButtonCamRight = new System.Windows.Forms.Button();
            this.ButtonCamLeft = new System.Windows.Forms.Button();
            this.RadioCam8 = new System.Windows.Forms.RadioButton();
            this.RadioCam4 = new System.Windows.Forms.RadioButton();
            this.RadioCam1 = new System.Windows.Forms.RadioButton();
            this.TmCamImageLoad = new System.Windows.Forms.Timer(this.components);
            this.ButtonColumnReset = new System.Windows.Forms.Button();
            this.PanelListView = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // TableLayoutPanelCam
            // 
            this.TableLayoutPanelCam.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.TableLayoutPanelCam.ColumnCount = 3;
            this.TableLayoutPanelCam.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.TableLayoutPanelCam.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.TableLayoutPanelCam.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.TableLayoutPanelCam.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TableLayoutPanelCam.Location = new System.Drawing.Point(0, 27);
            this.TableLayoutPanelCam.Name = "TableLayoutPanelCam";
            this.TableLayoutPanelCam.RowCount = 3;
            this.TableLayoutPanelCam.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.TableLayoutPanelCam.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.TableLayoutPanelCam.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.TableLayoutPanelCam.Size = new System.Drawing.Size(1120, 630);
            this.TableLayoutPanelCam.TabIndex = 10;
            // 
            // ButtonCamRight
            // 
            this.ButtonCamRight.Enabled = false;
            this.ButtonCamRight.Image = global::AIBoxLineCountViewer.Properties.Resources.IonCamRight;
            this.ButtonCamRight.Location = new System.Drawing.Point(1097, 0);
            this.ButtonCamRight.Name = "ButtonCamRight";
            this.ButtonCamRight.Size = new System.Drawing.Size(23, 23);
            this.ButtonCamRight.TabIndex = 15;
            this.ButtonCamRight.UseVisualStyleBackColor = true;
            this.ButtonCamRight.Click += new System.EventHandler(this.ButtonCamRight_Click);
            // 
            // ButtonCamLeft
            // 
            this.ButtonCamLeft.Enabled = false;
            this.ButtonCamLeft.Image = global::AIBoxLineCountViewer.Properties.Resources.IonCamLeft;
            this.ButtonCamLeft.Location = new System.Drawing.Point(1074, 0);
            this.ButtonCamLeft.Name = "ButtonCamLeft";
            this.ButtonCamLeft.Size = new System.Drawing.Size(23, 23);
            this.ButtonCamLeft.TabIndex = 14;
            this.ButtonCamLeft.UseVisualStyleBackColor = true;
            this.ButtonCamLeft.Click += new System.EventHandler(this.ButtonCamLeft_Click);
            // 
            // RadioCam8
            // 
            this.RadioCam8.Appearance = System.Windows.Forms.Appearance.Button;
            this.RadioCam8.Image = global::AIBoxLineCountViewer.Properties.Resources.IonCam3x3;
            this.RadioCam8.Location = new System.Drawing.Point(1045, 0);
            this.RadioCam8.Name = "RadioCam8";
            this.RadioCam8.Size = new System.Drawing.Size(23, 23);
            this.RadioCam8.TabIndex = 13;
            this.RadioCam8.UseVisualStyleBackColor = true;
            this.RadioCam8.CheckedChanged += new System.EventHandler(this.RadioCam8_CheckedChanged);
            // 
            // RadioCam4
            // 
            this.RadioCam4.Appearance = System.Windows.Forms.Appearance.Button;
            this.RadioCam4.Image = global::AIBoxLineCountViewer.Properties.Resources.IonCam2x2;
            this.RadioCam4.Location = new System.Drawing.Point(1021, 0);
            this.RadioCam4.Name = "RadioCam4";
            this.RadioCam4.Size = new System.Drawing.Size(23, 23);
            this.RadioCam4.TabIndex = 12;
            this.RadioCam4.UseVisualStyleBackColor = true;
            this.RadioCam4.CheckedChanged += new System.EventHandler(this.RadioCam4_CheckedChanged);
            // 
            // RadioCam1
            // 
            this.RadioCam1.Appearance = System.Windows.Forms.Appearance.Button;
            this.RadioCam1.Image = global::AIBoxLineCountViewer.Properties.Resources.IonCam1x1;
            this.RadioCam1.Location = new System.Drawing.Point(997, 0);
            this.RadioCam1.Name = "RadioCam1";
            this.RadioCam1.Size = new System.Drawing.Size(23, 23);
            this.RadioCam1.TabIndex = 11;
            this.RadioCam1.UseVisualStyleBackColor = true;
            this.RadioCam1.CheckedChanged += new System.EventHandler(this.RadioCam1_CheckedChanged);
            // 
            // TmCamImageLoad
            // 
            this.TmCamImageLoad.Interval = 1000;
            this.TmCamImageLoad.Tick += new System.EventHandler(this.TmCamImageLoad_Tick);
            // 
            // ButtonColumnReset
            // 
            this.ButtonColumnReset.Location = new System.Drawing.Point(0, 0);
            this.ButtonColumnReset.Name = "ButtonColumnReset";
            this.ButtonColumnReset.Size = new System.Drawing.Size(100, 26);
            this.ButtonColumnReset.TabIndex = 17;
            this.ButtonColumnReset.Text = "カラムリセット";
            this.ButtonColumnReset.UseVisualStyleBackColor = true;
            this.ButtonColumnReset.Click += new System.EventHandler(this.ButtonColumnReset_Click);
            // 
            // PanelListView
            //
            this.PanelListView.Location = new System.Drawing.Point(0, 663);
            this.PanelListView.Name = "PanelListView";
            this.PanelListView.Size = new System.Drawing.Size(1120, 140);
            this.PanelListView.TabIndex = 16;
            //
            // UCCamView
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.ButtonColumnReset);
            this.Controls.Add(this.PanelListView);
            this.Controls.Add(this.ButtonCamRight);
            this.Controls.Add(this.ButtonCamLeft);
            this.Controls.Add(this.RadioCam8);
            this.Controls.Add(this.RadioCam4);
            this.Controls.Add(this.RadioCam1);
            this.Controls.Add(this.TableLayoutPanelCam);
            this.Font = new System.Drawing.Font("メイリオ", 9F);
            this.Name = "UCCamView";
            this.Size = new System.Drawing.Size(1126, 808);
            this.Load += new System.EventHandler(this.UCCamView_Load);
            this.Resize += new System.EventHandler(this.UCCamView_Resize);
            this.ResumeLayout(false);

        }

        #endregion
        private TableLayoutPanel TableLayoutPanelCam;
        private Button ButtonCamRight;
        private Button ButtonCamLeft;
        private RadioButton RadioCam8;
        private RadioButton RadioCam4;
        private RadioButton RadioCam1;
        /// <summary>
        /// Ticks every 1000 ms; each tick starts a snapshot round unless one is already running.
        /// </summary>
        private System.Windows.Forms.Timer TmCamImageLoad;
        private Button ButtonColumnReset;
        /// <summary>
        /// Placeholder for the event list: the constructor copies its bounds and removes it from
        /// the controls.
        /// </summary>
        private Panel PanelListView;
    }
}
