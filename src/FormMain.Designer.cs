namespace AIBoxLineCountViewer
{
  partial class FormMain
  {
    /// <summary>
    /// 必要なデザイナー変数です。
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows フォーム デザイナーで生成されたコード

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
      this.PanelMenu = new System.Windows.Forms.Panel();
      this.LabelSetAibox = new System.Windows.Forms.Label();
      this.LabelUserGuide = new System.Windows.Forms.Label();
      this.LabelLogout = new System.Windows.Forms.Label();
      this.LabelSetUser = new System.Windows.Forms.Label();
      this.LabelSetApl = new System.Windows.Forms.Label();
      this.LabelSetAlart = new System.Windows.Forms.Label();
      this.LabelSetLine = new System.Windows.Forms.Label();
      this.LabelSetMap = new System.Windows.Forms.Label();
      this.LabelCameraView = new System.Windows.Forms.Label();
      this.LabelCountView = new System.Windows.Forms.Label();
      this.LabelMapView = new System.Windows.Forms.Label();
      this.LabelLineView = new System.Windows.Forms.Label();
      this.PanelLogo = new System.Windows.Forms.Panel();
      this.PictureLogo = new System.Windows.Forms.PictureBox();
      this.LabelUser = new System.Windows.Forms.Label();
      this.PictureUser = new System.Windows.Forms.PictureBox();
      this.PanelMain = new System.Windows.Forms.Panel();
      this.LabelTime = new System.Windows.Forms.Label();
      this.PanelMenu.SuspendLayout();
      this.PanelLogo.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.PictureLogo)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.PictureUser)).BeginInit();
      this.SuspendLayout();
      // 
      // PanelMenu
      // 
      this.PanelMenu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
      this.PanelMenu.BackColor = System.Drawing.SystemColors.ControlDarkDark;
      this.PanelMenu.Controls.Add(this.LabelSetAibox);
      this.PanelMenu.Controls.Add(this.LabelUserGuide);
      this.PanelMenu.Controls.Add(this.LabelLogout);
      this.PanelMenu.Controls.Add(this.LabelSetUser);
      this.PanelMenu.Controls.Add(this.LabelSetApl);
      this.PanelMenu.Controls.Add(this.LabelSetAlart);
      this.PanelMenu.Controls.Add(this.LabelSetLine);
      this.PanelMenu.Controls.Add(this.LabelSetMap);
      this.PanelMenu.Controls.Add(this.LabelCameraView);
      this.PanelMenu.Controls.Add(this.LabelCountView);
      this.PanelMenu.Controls.Add(this.LabelMapView);
      this.PanelMenu.Controls.Add(this.LabelLineView);
      this.PanelMenu.Controls.Add(this.PanelLogo);
      this.PanelMenu.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
      this.PanelMenu.Location = new System.Drawing.Point(0, 0);
      this.PanelMenu.Name = "PanelMenu";
      this.PanelMenu.Size = new System.Drawing.Size(195, 1000);
      this.PanelMenu.TabIndex = 0;
      // 
      // LabelSetAibox
      // 
      this.LabelSetAibox.BackColor = System.Drawing.Color.Transparent;
      this.LabelSetAibox.Cursor = System.Windows.Forms.Cursors.Hand;
      this.LabelSetAibox.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Bold);
      this.LabelSetAibox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
      this.LabelSetAibox.Location = new System.Drawing.Point(0, 945);
      this.LabelSetAibox.Name = "LabelSetAibox";
      this.LabelSetAibox.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
      this.LabelSetAibox.Size = new System.Drawing.Size(195, 50);
      this.LabelSetAibox.TabIndex = 0;
      this.LabelSetAibox.Text = "AI BOX設定";
      this.LabelSetAibox.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.LabelSetAibox.Click += new System.EventHandler(this.LabelSetAibox_Click);
      this.LabelSetAibox.MouseEnter += new System.EventHandler(this.LabelMenu_MouseEnter);
      this.LabelSetAibox.MouseLeave += new System.EventHandler(this.LabelMenu_MouseLeave);
      // 
      // LabelUserGuide
      // 
      this.LabelUserGuide.BackColor = System.Drawing.Color.Transparent;
      this.LabelUserGuide.Cursor = System.Windows.Forms.Cursors.Hand;
      this.LabelUserGuide.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Bold);
      this.LabelUserGuide.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
      this.LabelUserGuide.Location = new System.Drawing.Point(0, 895);
      this.LabelUserGuide.Name = "LabelUserGuide";
      this.LabelUserGuide.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
      this.LabelUserGuide.Size = new System.Drawing.Size(195, 50);
      this.LabelUserGuide.TabIndex = 0;
      this.LabelUserGuide.Text = "ユーザーガイド";
      this.LabelUserGuide.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.LabelUserGuide.Click += new System.EventHandler(this.LabelUserGuide_Click);
      this.LabelUserGuide.MouseEnter += new System.EventHandler(this.LabelMenu_MouseEnter);
      this.LabelUserGuide.MouseLeave += new System.EventHandler(this.LabelMenu_MouseLeave);
      // 
      // LabelLogout
      // 
      this.LabelLogout.BackColor = System.Drawing.Color.Transparent;
      this.LabelLogout.Cursor = System.Windows.Forms.Cursors.Hand;
      this.LabelLogout.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Bold);
      this.LabelLogout.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
      this.LabelLogout.Location = new System.Drawing.Point(0, 514);
      this.LabelLogout.Name = "LabelLogout";
      this.LabelLogout.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
      this.LabelLogout.Size = new System.Drawing.Size(195, 50);
      this.LabelLogout.TabIndex = 0;
      this.LabelLogout.Text = "ログアウト";
      this.LabelLogout.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.LabelLogout.Click += new System.EventHandler(this.LabelLogout_Click);
      this.LabelLogout.MouseEnter += new System.EventHandler(this.LabelMenu_MouseEnter);
      this.LabelLogout.MouseLeave += new System.EventHandler(this.LabelMenu_MouseLeave);
      // 
      // LabelSetUser
      // 
      this.LabelSetUser.BackColor = System.Drawing.Color.Transparent;
      this.LabelSetUser.Cursor = System.Windows.Forms.Cursors.Hand;
      this.LabelSetUser.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Bold);
      this.LabelSetUser.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
      this.LabelSetUser.Location = new System.Drawing.Point(0, 464);
      this.LabelSetUser.Name = "LabelSetUser";
      this.LabelSetUser.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
      this.LabelSetUser.Size = new System.Drawing.Size(195, 50);
      this.LabelSetUser.TabIndex = 0;
      this.LabelSetUser.Text = "ユーザー設定";
      this.LabelSetUser.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.LabelSetUser.Click += new System.EventHandler(this.LabelSetUser_Click);
      this.LabelSetUser.MouseEnter += new System.EventHandler(this.LabelMenu_MouseEnter);
      this.LabelSetUser.MouseLeave += new System.EventHandler(this.LabelMenu_MouseLeave);
      // 
      // LabelSetApl
      // 
      this.LabelSetApl.BackColor = System.Drawing.Color.Transparent;
      this.LabelSetApl.Cursor = System.Windows.Forms.Cursors.Hand;
      this.LabelSetApl.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Bold);
      this.LabelSetApl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
      this.LabelSetApl.Location = new System.Drawing.Point(0, 414);
      this.LabelSetApl.Name = "LabelSetApl";
      this.LabelSetApl.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
      this.LabelSetApl.Size = new System.Drawing.Size(195, 50);
      this.LabelSetApl.TabIndex = 0;
      this.LabelSetApl.Text = "アプリケーション設定";
      this.LabelSetApl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.LabelSetApl.Click += new System.EventHandler(this.LabelSetApl_Click);
      this.LabelSetApl.MouseEnter += new System.EventHandler(this.LabelMenu_MouseEnter);
      this.LabelSetApl.MouseLeave += new System.EventHandler(this.LabelMenu_MouseLeave);
      // 
      // LabelSetAlart
      // 
      this.LabelSetAlart.BackColor = System.Drawing.Color.Transparent;
      this.LabelSetAlart.Cursor = System.Windows.Forms.Cursors.Hand;
      this.LabelSetAlart.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Bold);
      this.LabelSetAlart.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
      this.LabelSetAlart.Location = new System.Drawing.Point(0, 364);
      this.LabelSetAlart.Name = "LabelSetAlart";
      this.LabelSetAlart.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
      this.LabelSetAlart.Size = new System.Drawing.Size(195, 50);
      this.LabelSetAlart.TabIndex = 0;
      this.LabelSetAlart.Text = "アラート設定";
      this.LabelSetAlart.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.LabelSetAlart.Click += new System.EventHandler(this.LabelSetAlart_Click);
      this.LabelSetAlart.MouseEnter += new System.EventHandler(this.LabelMenu_MouseEnter);
      this.LabelSetAlart.MouseLeave += new System.EventHandler(this.LabelMenu_MouseLeave);
      // 
      // LabelSetLine
      // 
      this.LabelSetLine.BackColor = System.Drawing.Color.Transparent;
      this.LabelSetLine.Cursor = System.Windows.Forms.Cursors.Hand;
      this.LabelSetLine.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Bold);
      this.LabelSetLine.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
      this.LabelSetLine.Location = new System.Drawing.Point(0, 314);
      this.LabelSetLine.Name = "LabelSetLine";
      this.LabelSetLine.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
      this.LabelSetLine.Size = new System.Drawing.Size(195, 50);
      this.LabelSetLine.TabIndex = 0;
      this.LabelSetLine.Text = "ライン管理";
      this.LabelSetLine.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.LabelSetLine.Click += new System.EventHandler(this.LabelSetLine_Click);
      this.LabelSetLine.MouseEnter += new System.EventHandler(this.LabelMenu_MouseEnter);
      this.LabelSetLine.MouseLeave += new System.EventHandler(this.LabelMenu_MouseLeave);
      // 
      // LabelSetMap
      // 
      this.LabelSetMap.BackColor = System.Drawing.Color.Transparent;
      this.LabelSetMap.Cursor = System.Windows.Forms.Cursors.Hand;
      this.LabelSetMap.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Bold);
      this.LabelSetMap.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
      this.LabelSetMap.Location = new System.Drawing.Point(0, 264);
      this.LabelSetMap.Name = "LabelSetMap";
      this.LabelSetMap.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
      this.LabelSetMap.Size = new System.Drawing.Size(195, 50);
      this.LabelSetMap.TabIndex = 0;
      this.LabelSetMap.Text = "マップ管理";
      this.LabelSetMap.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.LabelSetMap.Click += new System.EventHandler(this.LabelSetMap_Click);
      this.LabelSetMap.MouseEnter += new System.EventHandler(this.LabelMenu_MouseEnter);
      this.LabelSetMap.MouseLeave += new System.EventHandler(this.LabelMenu_MouseLeave);
      // 
      // LabelCameraView
      // 
      this.LabelCameraView.BackColor = System.Drawing.Color.Transparent;
      this.LabelCameraView.Cursor = System.Windows.Forms.Cursors.Hand;
      this.LabelCameraView.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Bold);
      this.LabelCameraView.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
      this.LabelCameraView.Location = new System.Drawing.Point(0, 214);
      this.LabelCameraView.Name = "LabelCameraView";
      this.LabelCameraView.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
      this.LabelCameraView.Size = new System.Drawing.Size(195, 50);
      this.LabelCameraView.TabIndex = 0;
      this.LabelCameraView.Text = "カメラモニター";
      this.LabelCameraView.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.LabelCameraView.Click += new System.EventHandler(this.LabelCameraView_Click);
      this.LabelCameraView.MouseEnter += new System.EventHandler(this.LabelMenu_MouseEnter);
      this.LabelCameraView.MouseLeave += new System.EventHandler(this.LabelMenu_MouseLeave);
      // 
      // LabelCountView
      // 
      this.LabelCountView.BackColor = System.Drawing.Color.Transparent;
      this.LabelCountView.Cursor = System.Windows.Forms.Cursors.Hand;
      this.LabelCountView.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Bold);
      this.LabelCountView.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
      this.LabelCountView.Location = new System.Drawing.Point(0, 164);
      this.LabelCountView.Name = "LabelCountView";
      this.LabelCountView.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
      this.LabelCountView.Size = new System.Drawing.Size(195, 50);
      this.LabelCountView.TabIndex = 0;
      this.LabelCountView.Text = "カウンター表示";
      this.LabelCountView.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.LabelCountView.Click += new System.EventHandler(this.LabelCountView_Click);
      this.LabelCountView.MouseEnter += new System.EventHandler(this.LabelMenu_MouseEnter);
      this.LabelCountView.MouseLeave += new System.EventHandler(this.LabelMenu_MouseLeave);
      // 
      // LabelMapView
      // 
      this.LabelMapView.BackColor = System.Drawing.Color.Transparent;
      this.LabelMapView.Cursor = System.Windows.Forms.Cursors.Hand;
      this.LabelMapView.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Bold);
      this.LabelMapView.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
      this.LabelMapView.Location = new System.Drawing.Point(0, 114);
      this.LabelMapView.Name = "LabelMapView";
      this.LabelMapView.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
      this.LabelMapView.Size = new System.Drawing.Size(195, 50);
      this.LabelMapView.TabIndex = 0;
      this.LabelMapView.Text = "マップ表示";
      this.LabelMapView.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.LabelMapView.Click += new System.EventHandler(this.LabelMapView_Click);
      this.LabelMapView.MouseEnter += new System.EventHandler(this.LabelMenu_MouseEnter);
      this.LabelMapView.MouseLeave += new System.EventHandler(this.LabelMenu_MouseLeave);
      // 
      // LabelLineView
      // 
      this.LabelLineView.BackColor = System.Drawing.Color.Transparent;
      this.LabelLineView.Cursor = System.Windows.Forms.Cursors.Hand;
      this.LabelLineView.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Bold);
      this.LabelLineView.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
      this.LabelLineView.Location = new System.Drawing.Point(0, 64);
      this.LabelLineView.Name = "LabelLineView";
      this.LabelLineView.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
      this.LabelLineView.Size = new System.Drawing.Size(195, 50);
      this.LabelLineView.TabIndex = 0;
      this.LabelLineView.Text = "ライン一覧";
      this.LabelLineView.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.LabelLineView.Click += new System.EventHandler(this.LabelLineView_Click);
      this.LabelLineView.MouseEnter += new System.EventHandler(this.LabelMenu_MouseEnter);
      this.LabelLineView.MouseLeave += new System.EventHandler(this.LabelMenu_MouseLeave);
      // 
      // PanelLogo
      // 
      this.PanelLogo.BackColor = System.Drawing.Color.Black;
      this.PanelLogo.Controls.Add(this.PictureLogo);
      this.PanelLogo.Dock = System.Windows.Forms.DockStyle.Top;
      this.PanelLogo.Location = new System.Drawing.Point(0, 0);
      this.PanelLogo.Name = "PanelLogo";
      this.PanelLogo.Size = new System.Drawing.Size(195, 65);
      this.PanelLogo.TabIndex = 0;
      // 
      // PictureLogo
      // 
      this.PictureLogo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.PictureLogo.Image = global::AIBoxLineCountViewer.Properties.Resources.SecureLogo;
      this.PictureLogo.Location = new System.Drawing.Point(7, 7);
      this.PictureLogo.Name = "PictureLogo";
      this.PictureLogo.Size = new System.Drawing.Size(180, 51);
      this.PictureLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.PictureLogo.TabIndex = 17;
      this.PictureLogo.TabStop = false;
      // 
      // LabelUser
      // 
      this.LabelUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.LabelUser.AutoEllipsis = true;
      this.LabelUser.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.LabelUser.Location = new System.Drawing.Point(1708, 9);
      this.LabelUser.Name = "LabelUser";
      this.LabelUser.Size = new System.Drawing.Size(151, 20);
      this.LabelUser.TabIndex = 0;
      this.LabelUser.Text = "ユーザー名";
      this.LabelUser.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // PictureUser
      // 
      this.PictureUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.PictureUser.Image = global::AIBoxLineCountViewer.Properties.Resources.user;
      this.PictureUser.Location = new System.Drawing.Point(1861, 4);
      this.PictureUser.Name = "PictureUser";
      this.PictureUser.Size = new System.Drawing.Size(40, 29);
      this.PictureUser.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.PictureUser.TabIndex = 24;
      this.PictureUser.TabStop = false;
      // 
      // PanelMain
      // 
      this.PanelMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.PanelMain.Location = new System.Drawing.Point(195, 39);
      this.PanelMain.Name = "PanelMain";
      this.PanelMain.Size = new System.Drawing.Size(1707, 961);
      this.PanelMain.TabIndex = 0;
      // 
      // LabelTime
      // 
      this.LabelTime.AutoSize = true;
      this.LabelTime.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.LabelTime.Location = new System.Drawing.Point(201, 15);
      this.LabelTime.Name = "LabelTime";
      this.LabelTime.Size = new System.Drawing.Size(68, 18);
      this.LabelTime.TabIndex = 0;
      this.LabelTime.Text = "現在時刻：";
      // 
      // FormMain
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.ClientSize = new System.Drawing.Size(1904, 1001);
      this.Controls.Add(this.LabelTime);
      this.Controls.Add(this.PanelMain);
      this.Controls.Add(this.LabelUser);
      this.Controls.Add(this.PictureUser);
      this.Controls.Add(this.PanelMenu);
      this.Font = new System.Drawing.Font("メイリオ", 9F);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MinimumSize = new System.Drawing.Size(1918, 1030);
      this.Name = "FormMain";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "SECURE AI BOX ラインカウントビューアー";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
      this.Load += new System.EventHandler(this.FormMain_Load);
      this.Resize += new System.EventHandler(this.FormMain_Resize);
      this.PanelMenu.ResumeLayout(false);
      this.PanelLogo.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.PictureLogo)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.PictureUser)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.Panel PanelMenu;
    private System.Windows.Forms.Panel PanelLogo;
    private System.Windows.Forms.PictureBox PictureLogo;
    private System.Windows.Forms.Label LabelUser;
    private System.Windows.Forms.PictureBox PictureUser;
    private System.Windows.Forms.Panel PanelMain;
    private System.Windows.Forms.Label LabelLineView;
    private System.Windows.Forms.Label LabelMapView;
    private System.Windows.Forms.Label LabelLogout;
    private System.Windows.Forms.Label LabelSetUser;
    private System.Windows.Forms.Label LabelSetApl;
    private System.Windows.Forms.Label LabelSetAlart;
    private System.Windows.Forms.Label LabelSetLine;
    private System.Windows.Forms.Label LabelSetMap;
    private System.Windows.Forms.Label LabelCameraView;
    private System.Windows.Forms.Label LabelCountView;
    private System.Windows.Forms.Label LabelSetAibox;
    private System.Windows.Forms.Label LabelUserGuide;
    private System.Windows.Forms.Label LabelTime;
  }
}
