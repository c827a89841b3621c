namespace AIBoxLineCountViewer
{
    partial class FormSetApl
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.GroupConnect = new System.Windows.Forms.GroupBox();
            this.LabelIP = new System.Windows.Forms.Label();
            this.TextIP = new System.Windows.Forms.TextBox();
            this.LabelPort = new System.Windows.Forms.Label();
            this.NumPort = new System.Windows.Forms.NumericUpDown();
            this.CheckHttps = new System.Windows.Forms.CheckBox();
            this.LabelUser = new System.Windows.Forms.Label();
            this.TextUser = new System.Windows.Forms.TextBox();
            this.LabelPass = new System.Windows.Forms.Label();
            this.TextPass = new System.Windows.Forms.TextBox();
            this.LabelRtspPort = new System.Windows.Forms.Label();
            this.NumRtspPort = new System.Windows.Forms.NumericUpDown();
            this.ButtonTest = new System.Windows.Forms.Button();
            this.LabelTestResult = new System.Windows.Forms.Label();
            this.GroupLog = new System.Windows.Forms.GroupBox();
            this.LabelKeepDays = new System.Windows.Forms.Label();
            this.NumKeepDays = new System.Windows.Forms.NumericUpDown();
            this.ButtonRemakeDB = new System.Windows.Forms.Button();
            this.GroupFile = new System.Windows.Forms.GroupBox();
            this.ButtonExport = new System.Windows.Forms.Button();
            this.ButtonImport = new System.Windows.Forms.Button();
            this.ButtonOK = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.NumPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumRtspPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumKeepDays)).BeginInit();
            this.GroupConnect.SuspendLayout();
            this.GroupLog.SuspendLayout();
            this.GroupFile.SuspendLayout();
            this.SuspendLayout();
            // 
            // GroupConnect
            // 
            this.GroupConnect.Controls.Add(this.LabelIP);
            this.GroupConnect.Controls.Add(this.TextIP);
            this.GroupConnect.Controls.Add(this.LabelPort);
            this.GroupConnect.Controls.Add(this.NumPort);
            this.GroupConnect.Controls.Add(this.CheckHttps);
            this.GroupConnect.Controls.Add(this.LabelUser);
            this.GroupConnect.Controls.Add(this.TextUser);
            this.GroupConnect.Controls.Add(this.LabelPass);
            this.GroupConnect.Controls.Add(this.TextPass);
            this.GroupConnect.Controls.Add(this.LabelRtspPort);
            this.GroupConnect.Controls.Add(this.NumRtspPort);
            this.GroupConnect.Controls.Add(this.ButtonTest);
            this.GroupConnect.Controls.Add(this.LabelTestResult);
            this.GroupConnect.Location = new System.Drawing.Point(12, 12);
            this.GroupConnect.Size = new System.Drawing.Size(460, 300);
            this.GroupConnect.Text = "AI BOX接続設定";
            this.GroupConnect.Name = "GroupConnect";
            // 
            // LabelIP
            // 
            this.LabelIP.AutoSize = true;
            this.LabelIP.Location = new System.Drawing.Point(16, 30);
            this.LabelIP.Text = "IPアドレス";
            this.LabelIP.Name = "LabelIP";
            // 
            // TextIP
            // 
            this.TextIP.Location = new System.Drawing.Point(130, 27);
            this.TextIP.Size = new System.Drawing.Size(200, 25);
            this.TextIP.Name = "TextIP";
            // 
            // LabelPort
            // 
            this.LabelPort.AutoSize = true;
            this.LabelPort.Location = new System.Drawing.Point(16, 63);
            this.LabelPort.Text = "ポート番号";
            this.LabelPort.Name = "LabelPort";
            // 
            // NumPort
            // 
            this.NumPort.Location = new System.Drawing.Point(130, 60);
            this.NumPort.Size = new System.Drawing.Size(90, 25);
            this.NumPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.NumPort.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.NumPort.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.NumPort.Name = "NumPort";
            // 
            // CheckHttps
            // 
            this.CheckHttps.AutoSize = true;
            this.CheckHttps.Location = new System.Drawing.Point(240, 61);
            this.CheckHttps.Text = "HTTPS";
            this.CheckHttps.UseVisualStyleBackColor = true;
            this.CheckHttps.Name = "CheckHttps";
            // 
            // LabelUser
            // 
            this.LabelUser.AutoSize = true;
            this.LabelUser.Location = new System.Drawing.Point(16, 96);
            this.LabelUser.Text = "ユーザー名";
            this.LabelUser.Name = "LabelUser";
            // 
            // TextUser
            // 
            this.TextUser.Location = new System.Drawing.Point(130, 93);
            this.TextUser.Size = new System.Drawing.Size(200, 25);
            this.TextUser.Name = "TextUser";
            // 
            // LabelPass
            // 
            this.LabelPass.AutoSize = true;
            this.LabelPass.Location = new System.Drawing.Point(16, 129);
            this.LabelPass.Text = "パスワード";
            this.LabelPass.Name = "LabelPass";
            // 
            // TextPass
            // 
            this.TextPass.Location = new System.Drawing.Point(130, 126);
            this.TextPass.Size = new System.Drawing.Size(200, 25);
            this.TextPass.UseSystemPasswordChar = true;
            this.TextPass.Name = "TextPass";
            // 
            // LabelRtspPort
            // 
            this.LabelRtspPort.AutoSize = true;
            this.LabelRtspPort.Location = new System.Drawing.Point(16, 162);
            this.LabelRtspPort.Text = "RTSPポート番号";
            this.LabelRtspPort.Name = "LabelRtspPort";
            // 
            // NumRtspPort
            // 
            this.NumRtspPort.Location = new System.Drawing.Point(130, 159);
            this.NumRtspPort.Size = new System.Drawing.Size(90, 25);
            this.NumRtspPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.NumRtspPort.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.NumRtspPort.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.NumRtspPort.Name = "NumRtspPort";
            // 
            // ButtonTest
            // 
            this.ButtonTest.Location = new System.Drawing.Point(16, 194);
            this.ButtonTest.Size = new System.Drawing.Size(100, 30);
            this.ButtonTest.Text = "接続テスト";
            this.ButtonTest.UseVisualStyleBackColor = true;
            this.ButtonTest.Click += new System.EventHandler(this.ButtonTest_Click);
            this.ButtonTest.Name = "ButtonTest";
            // 
            // LabelTestResult
            // 
            this.LabelTestResult.Location = new System.Drawing.Point(130, 194);
            this.LabelTestResult.Size = new System.Drawing.Size(320, 96);
            this.LabelTestResult.Text = "";
            this.LabelTestResult.Name = "LabelTestResult";
            // 
            // GroupLog
            // 
            this.GroupLog.Controls.Add(this.LabelKeepDays);
            this.GroupLog.Controls.Add(this.NumKeepDays);
            this.GroupLog.Controls.Add(this.ButtonRemakeDB);
            this.GroupLog.Location = new System.Drawing.Point(12, 318);
            this.GroupLog.Size = new System.Drawing.Size(460, 64);
            this.GroupLog.Text = "カウントログ";
            this.GroupLog.Name = "GroupLog";
            // 
            // LabelKeepDays
            // 
            this.LabelKeepDays.AutoSize = true;
            this.LabelKeepDays.Location = new System.Drawing.Point(16, 28);
            this.LabelKeepDays.Text = "保持期間（日）";
            this.LabelKeepDays.Name = "LabelKeepDays";
            // 
            // NumKeepDays
            // 
            this.NumKeepDays.Location = new System.Drawing.Point(130, 25);
            this.NumKeepDays.Size = new System.Drawing.Size(90, 25);
            this.NumKeepDays.Maximum = new decimal(new int[] { 3650, 0, 0, 0 });
            this.NumKeepDays.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.NumKeepDays.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.NumKeepDays.Name = "NumKeepDays";
            // 
            // ButtonRemakeDB
            // 
            this.ButtonRemakeDB.Location = new System.Drawing.Point(330, 22);
            this.ButtonRemakeDB.Size = new System.Drawing.Size(120, 30);
            this.ButtonRemakeDB.Text = "ログ初期化";
            this.ButtonRemakeDB.UseVisualStyleBackColor = true;
            this.ButtonRemakeDB.Click += new System.EventHandler(this.ButtonRemakeDB_Click);
            this.ButtonRemakeDB.Name = "ButtonRemakeDB";
            // 
            // GroupFile
            // 
            this.GroupFile.Controls.Add(this.ButtonExport);
            this.GroupFile.Controls.Add(this.ButtonImport);
            this.GroupFile.Location = new System.Drawing.Point(12, 388);
            this.GroupFile.Size = new System.Drawing.Size(460, 64);
            this.GroupFile.Text = "設定ファイル";
            this.GroupFile.Name = "GroupFile";
            // 
            // ButtonExport
            // 
            this.ButtonExport.Location = new System.Drawing.Point(16, 22);
            this.ButtonExport.Size = new System.Drawing.Size(120, 30);
            this.ButtonExport.Text = "エクスポート";
            this.ButtonExport.UseVisualStyleBackColor = true;
            this.ButtonExport.Click += new System.EventHandler(this.ButtonExport_Click);
            this.ButtonExport.Name = "ButtonExport";
            // 
            // ButtonImport
            // 
            this.ButtonImport.Location = new System.Drawing.Point(142, 22);
            this.ButtonImport.Size = new System.Drawing.Size(120, 30);
            this.ButtonImport.Text = "インポート";
            this.ButtonImport.UseVisualStyleBackColor = true;
            this.ButtonImport.Click += new System.EventHandler(this.ButtonImport_Click);
            this.ButtonImport.Name = "ButtonImport";
            // 
            // ButtonOK
            // 
            this.ButtonOK.Location = new System.Drawing.Point(306, 462);
            this.ButtonOK.Size = new System.Drawing.Size(80, 30);
            this.ButtonOK.Text = "OK";
            this.ButtonOK.UseVisualStyleBackColor = true;
            this.ButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            this.ButtonOK.Name = "ButtonOK";
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Location = new System.Drawing.Point(392, 462);
            this.ButtonCancel.Size = new System.Drawing.Size(80, 30);
            this.ButtonCancel.Text = "キャンセル";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            this.ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Name = "ButtonCancel";
            // 
            // FormSetApl
            // 
            this.AcceptButton = this.ButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.ButtonCancel;
            this.ClientSize = new System.Drawing.Size(484, 504);
            this.Font = new System.Drawing.Font("メイリオ", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "アプリケーション設定";
            this.Load += new System.EventHandler(this.FormSetApl_Load);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonOK);
            this.Controls.Add(this.GroupFile);
            this.Controls.Add(this.GroupLog);
            this.Controls.Add(this.GroupConnect);
            this.Name = "FormSetApl";
            this.GroupConnect.ResumeLayout(false);
            this.GroupConnect.PerformLayout();
            this.GroupLog.ResumeLayout(false);
            this.GroupLog.PerformLayout();
            this.GroupFile.ResumeLayout(false);
            this.GroupFile.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumRtspPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumKeepDays)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox GroupConnect;
        private System.Windows.Forms.Label LabelIP;
        private System.Windows.Forms.TextBox TextIP;
        private System.Windows.Forms.Label LabelPort;
        private System.Windows.Forms.NumericUpDown NumPort;
        private System.Windows.Forms.CheckBox CheckHttps;
        private System.Windows.Forms.Label LabelUser;
        private System.Windows.Forms.TextBox TextUser;
        private System.Windows.Forms.Label LabelPass;
        private System.Windows.Forms.TextBox TextPass;
        private System.Windows.Forms.Label LabelRtspPort;
        private System.Windows.Forms.NumericUpDown NumRtspPort;
        private System.Windows.Forms.Button ButtonTest;
        private System.Windows.Forms.Label LabelTestResult;
        private System.Windows.Forms.GroupBox GroupLog;
        private System.Windows.Forms.Label LabelKeepDays;
        private System.Windows.Forms.NumericUpDown NumKeepDays;
        private System.Windows.Forms.Button ButtonRemakeDB;
        private System.Windows.Forms.GroupBox GroupFile;
        private System.Windows.Forms.Button ButtonExport;
        private System.Windows.Forms.Button ButtonImport;
        private System.Windows.Forms.Button ButtonOK;
        private System.Windows.Forms.Button ButtonCancel;
    }
}
