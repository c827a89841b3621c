namespace AIBoxLineCountViewer
{
    partial class FormSetAlart
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.ButtonOK = new System.Windows.Forms.Button();
            this.LabelName = new System.Windows.Forms.Label();
            this.LabelMap = new System.Windows.Forms.Label();
            this.LabelLine = new System.Windows.Forms.Label();
            this.LabelTime = new System.Windows.Forms.Label();
            this.LabelMsg = new System.Windows.Forms.Label();
            this.TextName = new System.Windows.Forms.TextBox();
            this.TextMsg = new System.Windows.Forms.TextBox();
            this.ComboMap = new System.Windows.Forms.ComboBox();
            this.ComboLine = new System.Windows.Forms.ComboBox();
            this.NumTime = new System.Windows.Forms.NumericUpDown();
            this.LabelTime2 = new System.Windows.Forms.Label();
            this.ButtonDlgTest = new System.Windows.Forms.Button();
            this.RadioSound1 = new System.Windows.Forms.RadioButton();
            this.RadioSound2 = new System.Windows.Forms.RadioButton();
            this.RadioSound3 = new System.Windows.Forms.RadioButton();
            this.RadioSound4 = new System.Windows.Forms.RadioButton();
            this.RadioSoundFile = new System.Windows.Forms.RadioButton();
            this.CheckSound = new System.Windows.Forms.CheckBox();
            this.CheckSoundRepeat = new System.Windows.Forms.CheckBox();
            this.TextSoundFile = new System.Windows.Forms.TextBox();
            this.ButtonSoundFile = new System.Windows.Forms.Button();
            this.GroupDlg = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.NumThreshold = new System.Windows.Forms.NumericUpDown();
            this.LabelCount = new System.Windows.Forms.Label();
            this.LabelGreater = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.NumTime)).BeginInit();
            this.GroupDlg.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumThreshold)).BeginInit();
            this.SuspendLayout();
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Location = new System.Drawing.Point(400, 426);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(84, 28);
            this.ButtonCancel.TabIndex = 2;
            this.ButtonCancel.Text = "キャンセル";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            // 
            // ButtonOK
            // 
            this.ButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonOK.Location = new System.Drawing.Point(488, 426);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(84, 28);
            this.ButtonOK.TabIndex = 3;
            this.ButtonOK.Text = "OK";
            this.ButtonOK.UseVisualStyleBackColor = true;
            this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // LabelName
            // 
            this.LabelName.AutoSize = true;
            this.LabelName.Location = new System.Drawing.Point(30, 27);
            this.LabelName.Name = "LabelName";
            this.LabelName.Size = new System.Drawing.Size(32, 18);
            this.LabelName.TabIndex = 0;
            this.LabelName.Text = "名称";
            // 
            // LabelMap
            // 
            this.LabelMap.AutoSize = true;
            this.LabelMap.Location = new System.Drawing.Point(18, 59);
            this.LabelMap.Name = "LabelMap";
            this.LabelMap.Size = new System.Drawing.Size(44, 18);
            this.LabelMap.TabIndex = 0;
            this.LabelMap.Text = "マップ";
            // 
            // LabelLine
            // 
            this.LabelLine.AutoSize = true;
            this.LabelLine.Location = new System.Drawing.Point(18, 92);
            this.LabelLine.Name = "LabelLine";
            this.LabelLine.Size = new System.Drawing.Size(44, 18);
            this.LabelLine.TabIndex = 0;
            this.LabelLine.Text = "ライン";
            // 
            // LabelTime
            // 
            this.LabelTime.AutoSize = true;
            this.LabelTime.Location = new System.Drawing.Point(18, 23);
            this.LabelTime.Name = "LabelTime";
            this.LabelTime.Size = new System.Drawing.Size(56, 18);
            this.LabelTime.TabIndex = 0;
            this.LabelTime.Text = "表示時間";
            // 
            // LabelMsg
            // 
            this.LabelMsg.AutoSize = true;
            this.LabelMsg.Location = new System.Drawing.Point(6, 115);
            this.LabelMsg.Name = "LabelMsg";
            this.LabelMsg.Size = new System.Drawing.Size(68, 18);
            this.LabelMsg.TabIndex = 0;
            this.LabelMsg.Text = "メッセージ";
            // 
            // TextName
            // 
            this.TextName.Location = new System.Drawing.Point(68, 24);
            this.TextName.MaxLength = 40;
            this.TextName.Name = "TextName";
            this.TextName.Size = new System.Drawing.Size(250, 25);
            this.TextName.TabIndex = 1;
            // 
            // TextMsg
            // 
            this.TextMsg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TextMsg.Location = new System.Drawing.Point(80, 112);
            this.TextMsg.MaxLength = 400;
            this.TextMsg.Multiline = true;
            this.TextMsg.Name = "TextMsg";
            this.TextMsg.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.TextMsg.Size = new System.Drawing.Size(471, 80);
            this.TextMsg.TabIndex = 11;
            // 
            // ComboMap
            // 
            this.ComboMap.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboMap.FormattingEnabled = true;
            this.ComboMap.Location = new System.Drawing.Point(68, 56);
            this.ComboMap.Name = "ComboMap";
            this.ComboMap.Size = new System.Drawing.Size(250, 26);
            this.ComboMap.TabIndex = 2;
            this.ComboMap.SelectedIndexChanged += new System.EventHandler(this.ComboMap_SelectedIndexChanged);
            // 
            // ComboLine
            // 
            this.ComboLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboLine.FormattingEnabled = true;
            this.ComboLine.Location = new System.Drawing.Point(68, 89);
            this.ComboLine.Name = "ComboLine";
            this.ComboLine.Size = new System.Drawing.Size(250, 26);
            this.ComboLine.TabIndex = 3;
            // 
            // NumTime
            // 
            this.NumTime.Location = new System.Drawing.Point(80, 21);
            this.NumTime.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.NumTime.Name = "NumTime";
            this.NumTime.Size = new System.Drawing.Size(54, 25);
            this.NumTime.TabIndex = 1;
            // 
            // LabelTime2
            // 
            this.LabelTime2.AutoSize = true;
            this.LabelTime2.Location = new System.Drawing.Point(140, 23);
            this.LabelTime2.Name = "LabelTime2";
            this.LabelTime2.Size = new System.Drawing.Size(195, 18);
            this.LabelTime2.TabIndex = 0;
            this.LabelTime2.Text = "秒（※0にすると表示し続けます）";
            // 
            // ButtonDlgTest
            // 
            this.ButtonDlgTest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonDlgTest.Location = new System.Drawing.Point(465, 198);
            this.ButtonDlgTest.Name = "ButtonDlgTest";
            this.ButtonDlgTest.Size = new System.Drawing.Size(84, 28);
            this.ButtonDlgTest.TabIndex = 12;
            this.ButtonDlgTest.Text = "テスト";
            this.ButtonDlgTest.UseVisualStyleBackColor = true;
            this.ButtonDlgTest.Click += new System.EventHandler(this.ButtonDlgTest_Click);
            // 
            // RadioSound1
            // 
            this.RadioSound1.AutoSize = true;
            this.RadioSound1.Checked = true;
            this.RadioSound1.Enabled = false;
            this.RadioSound1.Location = new System.Drawing.Point(161, 53);
            this.RadioSound1.Name = "RadioSound1";
            this.RadioSound1.Size = new System.Drawing.Size(81, 22);
            this.RadioSound1.TabIndex = 4;
            this.RadioSound1.TabStop = true;
            this.RadioSound1.Text = "サウンド1";
            this.RadioSound1.UseVisualStyleBackColor = true;
            this.RadioSound1.CheckedChanged += new System.EventHandler(this.RadioSound_CheckedChanged);
            // 
            // RadioSound2
            // 
            this.RadioSound2.AutoSize = true;
            this.RadioSound2.Enabled = false;
            this.RadioSound2.Location = new System.Drawing.Point(248, 53);
            this.RadioSound2.Name = "RadioSound2";
            this.RadioSound2.Size = new System.Drawing.Size(81, 22);
            this.RadioSound2.TabIndex = 5;
            this.RadioSound2.Text = "サウンド2";
            this.RadioSound2.UseVisualStyleBackColor = true;
            this.RadioSound2.CheckedChanged += new System.EventHandler(this.RadioSound_CheckedChanged);
            // 
            // RadioSound3
            // 
            this.RadioSound3.AutoSize = true;
            this.RadioSound3.Enabled = false;
            this.RadioSound3.Location = new System.Drawing.Point(335, 53);
            this.RadioSound3.Name = "RadioSound3";
            this.RadioSound3.Size = new System.Drawing.Size(81, 22);
            this.RadioSound3.TabIndex = 6;
            this.RadioSound3.Text = "サウンド3";
            this.RadioSound3.UseVisualStyleBackColor = true;
            this.RadioSound3.CheckedChanged += new System.EventHandler(this.RadioSound_CheckedChanged);
            // 
            // RadioSound4
            // 
            this.RadioSound4.AutoSize = true;
            this.RadioSound4.Enabled = false;
            this.RadioSound4.Location = new System.Drawing.Point(422, 53);
            this.RadioSound4.Name = "RadioSound4";
            this.RadioSound4.Size = new System.Drawing.Size(81, 22);
            this.RadioSound4.TabIndex = 7;
            this.RadioSound4.Text = "サウンド4";
            this.RadioSound4.UseVisualStyleBackColor = true;
            this.RadioSound4.CheckedChanged += new System.EventHandler(this.RadioSound_CheckedChanged);
            // 
            // RadioSoundFile
            // 
            this.RadioSoundFile.AutoSize = true;
            this.RadioSoundFile.Enabled = false;
            this.RadioSoundFile.Location = new System.Drawing.Point(80, 82);
            this.RadioSoundFile.Name = "RadioSoundFile";
            this.RadioSoundFile.Size = new System.Drawing.Size(74, 22);
            this.RadioSoundFile.TabIndex = 8;
            this.RadioSoundFile.Text = "ファイル";
            this.RadioSoundFile.UseVisualStyleBackColor = true;
            this.RadioSoundFile.CheckedChanged += new System.EventHandler(this.RadioSound_CheckedChanged);
            // 
            // CheckSound
            // 
            this.CheckSound.AutoSize = true;
            this.CheckSound.Location = new System.Drawing.Point(23, 54);
            this.CheckSound.Name = "CheckSound";
            this.CheckSound.Size = new System.Drawing.Size(51, 22);
            this.CheckSound.TabIndex = 2;
            this.CheckSound.Text = "鳴音";
            this.CheckSound.UseVisualStyleBackColor = true;
            this.CheckSound.CheckedChanged += new System.EventHandler(this.CheckSound_CheckedChanged);
            // 
            // CheckSoundRepeat
            // 
            this.CheckSoundRepeat.AutoSize = true;
            this.CheckSoundRepeat.Enabled = false;
            this.CheckSoundRepeat.Location = new System.Drawing.Point(80, 54);
            this.CheckSoundRepeat.Name = "CheckSoundRepeat";
            this.CheckSoundRepeat.Size = new System.Drawing.Size(75, 22);
            this.CheckSoundRepeat.TabIndex = 3;
            this.CheckSoundRepeat.Text = "繰り返し";
            this.CheckSoundRepeat.UseVisualStyleBackColor = true;
            // 
            // TextSoundFile
            // 
            this.TextSoundFile.Enabled = false;
            this.TextSoundFile.Location = new System.Drawing.Point(160, 81);
            this.TextSoundFile.MaxLength = 500;
            this.TextSoundFile.Name = "TextSoundFile";
            this.TextSoundFile.Size = new System.Drawing.Size(337, 25);
            this.TextSoundFile.TabIndex = 9;
            // 
            // ButtonSoundFile
            // 
            this.ButtonSoundFile.Enabled = false;
            this.ButtonSoundFile.Location = new System.Drawing.Point(502, 78);
            this.ButtonSoundFile.Name = "ButtonSoundFile";
            this.ButtonSoundFile.Size = new System.Drawing.Size(50, 28);
            this.ButtonSoundFile.TabIndex = 10;
            this.ButtonSoundFile.Text = "選択";
            this.ButtonSoundFile.UseVisualStyleBackColor = true;
            this.ButtonSoundFile.Click += new System.EventHandler(this.ButtonSoundFile_Click);
            // 
            // GroupDlg
            // 
            this.GroupDlg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GroupDlg.Controls.Add(this.TextMsg);
            this.GroupDlg.Controls.Add(this.CheckSound);
            this.GroupDlg.Controls.Add(this.LabelTime);
            this.GroupDlg.Controls.Add(this.RadioSound3);
            this.GroupDlg.Controls.Add(this.LabelMsg);
            this.GroupDlg.Controls.Add(this.RadioSound4);
            this.GroupDlg.Controls.Add(this.ButtonSoundFile);
            this.GroupDlg.Controls.Add(this.RadioSound2);
            this.GroupDlg.Controls.Add(this.NumTime);
            this.GroupDlg.Controls.Add(this.RadioSoundFile);
            this.GroupDlg.Controls.Add(this.TextSoundFile);
            this.GroupDlg.Controls.Add(this.RadioSound1);
            this.GroupDlg.Controls.Add(this.LabelTime2);
            this.GroupDlg.Controls.Add(this.ButtonDlgTest);
            this.GroupDlg.Controls.Add(this.CheckSoundRepeat);
            this.GroupDlg.Location = new System.Drawing.Point(12, 178);
            this.GroupDlg.Name = "GroupDlg";
            this.GroupDlg.Size = new System.Drawing.Size(560, 233);
            this.GroupDlg.TabIndex = 1;
            this.GroupDlg.TabStop = false;
            this.GroupDlg.Text = "通知ダイアログ";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.LabelGreater);
            this.groupBox1.Controls.Add(this.LabelCount);
            this.groupBox1.Controls.Add(this.NumThreshold);
            this.groupBox1.Controls.Add(this.LabelName);
            this.groupBox1.Controls.Add(this.LabelMap);
            this.groupBox1.Controls.Add(this.ComboLine);
            this.groupBox1.Controls.Add(this.LabelLine);
            this.groupBox1.Controls.Add(this.ComboMap);
            this.groupBox1.Controls.Add(this.TextName);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(560, 160);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "通知条件";
            // 
            // NumThreshold
            // 
            this.NumThreshold.Location = new System.Drawing.Point(68, 121);
            this.NumThreshold.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.NumThreshold.Name = "NumThreshold";
            this.NumThreshold.Size = new System.Drawing.Size(54, 25);
            this.NumThreshold.TabIndex = 4;
            // 
            // LabelCount
            // 
            this.LabelCount.AutoSize = true;
            this.LabelCount.Location = new System.Drawing.Point(6, 123);
            this.LabelCount.Name = "LabelCount";
            this.LabelCount.Size = new System.Drawing.Size(56, 18);
            this.LabelCount.TabIndex = 0;
            this.LabelCount.Text = "カウント";
            // 
            // LabelGreater
            // 
            this.LabelGreater.AutoSize = true;
            this.LabelGreater.Location = new System.Drawing.Point(128, 123);
            this.LabelGreater.Name = "LabelGreater";
            this.LabelGreater.Size = new System.Drawing.Size(32, 18);
            this.LabelGreater.TabIndex = 0;
            this.LabelGreater.Text = "以上";
            // 
            // FormSetAlart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.ButtonCancel;
            this.ClientSize = new System.Drawing.Size(584, 466);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.GroupDlg);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonOK);
            this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSetAlart";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "アラート設定";
            this.Load += new System.EventHandler(this.FormSetAlart_Load);
            ((System.ComponentModel.ISupportInitialize)(this.NumTime)).EndInit();
            this.GroupDlg.ResumeLayout(false);
            this.GroupDlg.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumThreshold)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button ButtonCancel;
        private System.Windows.Forms.Button ButtonOK;
        private System.Windows.Forms.Label LabelName;
        private System.Windows.Forms.Label LabelMap;
        private System.Windows.Forms.Label LabelLine;
        private System.Windows.Forms.Label LabelTime;
        private System.Windows.Forms.Label LabelMsg;
        private System.Windows.Forms.TextBox TextName;
        private System.Windows.Forms.TextBox TextMsg;
        private System.Windows.Forms.ComboBox ComboMap;
        private System.Windows.Forms.ComboBox ComboLine;
        private System.Windows.Forms.NumericUpDown NumTime;
        private System.Windows.Forms.Label LabelTime2;
        private System.Windows.Forms.Button ButtonDlgTest;
        private System.Windows.Forms.RadioButton RadioSound1;
        private System.Windows.Forms.RadioButton RadioSound2;
        private System.Windows.Forms.RadioButton RadioSound3;
        private System.Windows.Forms.RadioButton RadioSound4;
        private System.Windows.Forms.RadioButton RadioSoundFile;
        private System.Windows.Forms.CheckBox CheckSound;
        private System.Windows.Forms.CheckBox CheckSoundRepeat;
        private System.Windows.Forms.TextBox TextSoundFile;
        private System.Windows.Forms.Button ButtonSoundFile;
        private System.Windows.Forms.GroupBox GroupDlg;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.NumericUpDown NumThreshold;
        private System.Windows.Forms.Label LabelCount;
        private System.Windows.Forms.Label LabelGreater;
    }
}
