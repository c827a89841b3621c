namespace AIBoxLineCountViewer
{
    partial class FormEditLine
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ButtonOK = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.LabelName = new System.Windows.Forms.Label();
            this.TextBoxName = new System.Windows.Forms.TextBox();
            this.LabelKind = new System.Windows.Forms.Label();
            this.GroupBoxInfo = new System.Windows.Forms.GroupBox();
            this.ComboBoxKind = new System.Windows.Forms.ComboBox();
            this.GroupBoxSchedule = new System.Windows.Forms.GroupBox();
            this.LabelSunVal = new System.Windows.Forms.Label();
            this.LabelSatVal = new System.Windows.Forms.Label();
            this.LabelFriVal = new System.Windows.Forms.Label();
            this.LabelThuVal = new System.Windows.Forms.Label();
            this.LabelWedVal = new System.Windows.Forms.Label();
            this.LabelTueVal = new System.Windows.Forms.Label();
            this.LabelMonVal = new System.Windows.Forms.Label();
            this.ButtonSun = new System.Windows.Forms.Button();
            this.ButtonSat = new System.Windows.Forms.Button();
            this.ButtonFri = new System.Windows.Forms.Button();
            this.ButtonThu = new System.Windows.Forms.Button();
            this.ButtonWed = new System.Windows.Forms.Button();
            this.ButtonTue = new System.Windows.Forms.Button();
            this.ButtonMon = new System.Windows.Forms.Button();
            this.LabelSun = new System.Windows.Forms.Label();
            this.LabelSat = new System.Windows.Forms.Label();
            this.LabelFri = new System.Windows.Forms.Label();
            this.LabelThu = new System.Windows.Forms.Label();
            this.LabelWed = new System.Windows.Forms.Label();
            this.LabelTue = new System.Windows.Forms.Label();
            this.LabelMon = new System.Windows.Forms.Label();
            this.TextBoxUuidCount = new System.Windows.Forms.TextBox();
            this.GroupBoxUuid = new System.Windows.Forms.GroupBox();
            this.LabelUuidCount = new System.Windows.Forms.Label();
            this.LabelUuidArea = new System.Windows.Forms.Label();
            this.TextBoxUuidArea = new System.Windows.Forms.TextBox();
            this.GroupBoxInfo.SuspendLayout();
            this.GroupBoxSchedule.SuspendLayout();
            this.GroupBoxUuid.SuspendLayout();
            this.SuspendLayout();
            // 
            // ButtonOK
            // 
            this.ButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonOK.Enabled = false;
            this.ButtonOK.Location = new System.Drawing.Point(202, 468);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(80, 30);
            this.ButtonOK.TabIndex = 6;
            this.ButtonOK.Text = "OK";
            this.ButtonOK.UseVisualStyleBackColor = true;
            this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Location = new System.Drawing.Point(116, 468);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(80, 30);
            this.ButtonCancel.TabIndex = 5;
            this.ButtonCancel.Text = "キャンセル";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            // 
            // LabelName
            // 
            this.LabelName.AutoSize = true;
            this.LabelName.Location = new System.Drawing.Point(6, 27);
            this.LabelName.Name = "LabelName";
            this.LabelName.Size = new System.Drawing.Size(56, 18);
            this.LabelName.TabIndex = 0;
            this.LabelName.Text = "ライン名";
            // 
            // TextBoxName
            // 
            this.TextBoxName.Location = new System.Drawing.Point(68, 24);
            this.TextBoxName.MaxLength = 50;
            this.TextBoxName.Name = "TextBoxName";
            this.TextBoxName.Size = new System.Drawing.Size(196, 25);
            this.TextBoxName.TabIndex = 0;
            this.TextBoxName.TextChanged += new System.EventHandler(this.TextBoxName_TextChanged);
            // 
            // LabelKind
            // 
            this.LabelKind.AutoSize = true;
            this.LabelKind.Location = new System.Drawing.Point(6, 58);
            this.LabelKind.Name = "LabelKind";
            this.LabelKind.Size = new System.Drawing.Size(80, 18);
            this.LabelKind.TabIndex = 0;
            this.LabelKind.Text = "カウント種別";
            // 
            // GroupBoxInfo
            // 
            this.GroupBoxInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.GroupBoxInfo.Controls.Add(this.ComboBoxKind);
            this.GroupBoxInfo.Controls.Add(this.TextBoxName);
            this.GroupBoxInfo.Controls.Add(this.LabelName);
            this.GroupBoxInfo.Controls.Add(this.LabelKind);
            this.GroupBoxInfo.Location = new System.Drawing.Point(12, 12);
            this.GroupBoxInfo.Name = "GroupBoxInfo";
            this.GroupBoxInfo.Size = new System.Drawing.Size(270, 89);
            this.GroupBoxInfo.TabIndex = 0;
            this.GroupBoxInfo.TabStop = false;
            this.GroupBoxInfo.Text = "基本情報";
            // 
            // ComboBoxKind
            // 
            this.ComboBoxKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxKind.FormattingEnabled = true;
            this.ComboBoxKind.Location = new System.Drawing.Point(92, 55);
            this.ComboBoxKind.Name = "ComboBoxKind";
            this.ComboBoxKind.Size = new System.Drawing.Size(172, 26);
            this.ComboBoxKind.TabIndex = 1;
            // 
            // GroupBoxSchedule
            // 
            this.GroupBoxSchedule.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.GroupBoxSchedule.Controls.Add(this.LabelSunVal);
            this.GroupBoxSchedule.Controls.Add(this.LabelSatVal);
            this.GroupBoxSchedule.Controls.Add(this.LabelFriVal);
            this.GroupBoxSchedule.Controls.Add(this.LabelThuVal);
            this.GroupBoxSchedule.Controls.Add(this.LabelWedVal);
            this.GroupBoxSchedule.Controls.Add(this.LabelTueVal);
            this.GroupBoxSchedule.Controls.Add(this.LabelMonVal);
            this.GroupBoxSchedule.Controls.Add(this.ButtonSun);
            this.GroupBoxSchedule.Controls.Add(this.ButtonSat);
            this.GroupBoxSchedule.Controls.Add(this.ButtonFri);
            this.GroupBoxSchedule.Controls.Add(this.ButtonThu);
            this.GroupBoxSchedule.Controls.Add(this.ButtonWed);
            this.GroupBoxSchedule.Controls.Add(this.ButtonTue);
            this.GroupBoxSchedule.Controls.Add(this.ButtonMon);
            this.GroupBoxSchedule.Controls.Add(this.LabelSun);
            this.GroupBoxSchedule.Controls.Add(this.LabelSat);
            this.GroupBoxSchedule.Controls.Add(this.LabelFri);
            this.GroupBoxSchedule.Controls.Add(this.LabelThu);
            this.GroupBoxSchedule.Controls.Add(this.LabelWed);
            this.GroupBoxSchedule.Controls.Add(this.LabelTue);
            this.GroupBoxSchedule.Controls.Add(this.LabelMon);
            this.GroupBoxSchedule.Location = new System.Drawing.Point(12, 240);
            this.GroupBoxSchedule.Name = "GroupBoxSchedule";
            this.GroupBoxSchedule.Size = new System.Drawing.Size(270, 216);
            this.GroupBoxSchedule.TabIndex = 2;
            this.GroupBoxSchedule.TabStop = false;
            this.GroupBoxSchedule.Text = "集計時間";
            // 
            // LabelSunVal
            // 
            this.LabelSunVal.AutoSize = true;
            this.LabelSunVal.Location = new System.Drawing.Point(56, 183);
            this.LabelSunVal.Name = "LabelSunVal";
            this.LabelSunVal.Size = new System.Drawing.Size(94, 18);
            this.LabelSunVal.TabIndex = 0;
            this.LabelSunVal.Text = "11:11 ～ 22:22";
            // 
            // LabelSatVal
            // 
            this.LabelSatVal.AutoSize = true;
            this.LabelSatVal.Location = new System.Drawing.Point(56, 156);
            this.LabelSatVal.Name = "LabelSatVal";
            this.LabelSatVal.Size = new System.Drawing.Size(94, 18);
            this.LabelSatVal.TabIndex = 0;
            this.LabelSatVal.Text = "11:11 ～ 22:22";
            // 
            // LabelFriVal
            // 
            this.LabelFriVal.AutoSize = true;
            this.LabelFriVal.Location = new System.Drawing.Point(56, 129);
            this.LabelFriVal.Name = "LabelFriVal";
            this.LabelFriVal.Size = new System.Drawing.Size(94, 18);
            this.LabelFriVal.TabIndex = 0;
            this.LabelFriVal.Text = "11:11 ～ 22:22";
            // 
            // LabelThuVal
            // 
            this.LabelThuVal.AutoSize = true;
            this.LabelThuVal.Location = new System.Drawing.Point(56, 102);
            this.LabelThuVal.Name = "LabelThuVal";
            this.LabelThuVal.Size = new System.Drawing.Size(94, 18);
            this.LabelThuVal.TabIndex = 0;
            this.LabelThuVal.Text = "11:11 ～ 22:22";
            // 
            // LabelWedVal
            // 
            this.LabelWedVal.AutoSize = true;
            this.LabelWedVal.Location = new System.Drawing.Point(56, 75);
            this.LabelWedVal.Name = "LabelWedVal";
            this.LabelWedVal.Size = new System.Drawing.Size(94, 18);
            this.LabelWedVal.TabIndex = 0;
            this.LabelWedVal.Text = "11:11 ～ 22:22";
            // 
            // LabelTueVal
            // 
            this.LabelTueVal.AutoSize = true;
            this.LabelTueVal.Location = new System.Drawing.Point(56, 48);
            this.LabelTueVal.Name = "LabelTueVal";
            this.LabelTueVal.Size = new System.Drawing.Size(94, 18);
            this.LabelTueVal.TabIndex = 0;
            this.LabelTueVal.Text = "11:11 ～ 22:22";
            // 
            // LabelMonVal
            // 
            this.LabelMonVal.AutoSize = true;
            this.LabelMonVal.Location = new System.Drawing.Point(56, 21);
            this.LabelMonVal.Name = "LabelMonVal";
            this.LabelMonVal.Size = new System.Drawing.Size(94, 18);
            this.LabelMonVal.TabIndex = 0;
            this.LabelMonVal.Text = "11:11 ～ 22:22";
            // 
            // ButtonSun
            // 
            this.ButtonSun.Location = new System.Drawing.Point(156, 179);
            this.ButtonSun.Name = "ButtonSun";
            this.ButtonSun.Size = new System.Drawing.Size(80, 26);
            this.ButtonSun.TabIndex = 6;
            this.ButtonSun.Text = "時刻変更";
            this.ButtonSun.UseVisualStyleBackColor = true;
            this.ButtonSun.Click += new System.EventHandler(this.ButtonWeek_Click);
            // 
            // ButtonSat
            // 
            this.ButtonSat.Location = new System.Drawing.Point(156, 152);
            this.ButtonSat.Name = "ButtonSat";
            this.ButtonSat.Size = new System.Drawing.Size(80, 26);
            this.ButtonSat.TabIndex = 5;
            this.ButtonSat.Text = "時刻変更";
            this.ButtonSat.UseVisualStyleBackColor = true;
            this.ButtonSat.Click += new System.EventHandler(this.ButtonWeek_Click);
            // 
            // ButtonFri
            // 
            this.ButtonFri.Location = new System.Drawing.Point(156, 125);
            this.ButtonFri.Name = "ButtonFri";
            this.ButtonFri.Size = new System.Drawing.Size(80, 26);
            this.ButtonFri.TabIndex = 4;
            this.ButtonFri.Text = "時刻変更";
            this.ButtonFri.UseVisualStyleBackColor = true;
            this.ButtonFri.Click += new System.EventHandler(this.ButtonWeek_Click);
            // 
            // ButtonThu
            // 
            this.ButtonThu.Location = new System.Drawing.Point(156, 98);
            this.ButtonThu.Name = "ButtonThu";
            this.ButtonThu.Size = new System.Drawing.Size(80, 26);
            this.ButtonThu.TabIndex = 3;
            this.ButtonThu.Text = "時刻変更";
            this.ButtonThu.UseVisualStyleBackColor = true;
            this.ButtonThu.Click += new System.EventHandler(this.ButtonWeek_Click);
            // 
            // ButtonWed
            // 
            this.ButtonWed.Location = new System.Drawing.Point(156, 71);
            this.ButtonWed.Name = "ButtonWed";
            this.ButtonWed.Size = new System.Drawing.Size(80, 26);
            this.ButtonWed.TabIndex = 2;
            this.ButtonWed.Text = "時刻変更";
            this.ButtonWed.UseVisualStyleBackColor = true;
            this.ButtonWed.Click += new System.EventHandler(this.ButtonWeek_Click);
            // 
            // ButtonTue
            // 
            this.ButtonTue.Location = new System.Drawing.Point(156, 44);
            this.ButtonTue.Name = "ButtonTue";
            this.ButtonTue.Size = new System.Drawing.Size(80, 26);
            this.ButtonTue.TabIndex = 1;
            this.ButtonTue.Text = "時刻変更";
            this.ButtonTue.UseVisualStyleBackColor = true;
            this.ButtonTue.Click += new System.EventHandler(this.ButtonWeek_Click);
            // 
            // ButtonMon
            // 
            this.ButtonMon.Location = new System.Drawing.Point(156, 17);
            this.ButtonMon.Name = "ButtonMon";
            this.ButtonMon.Size = new System.Drawing.Size(80, 26);
            this.ButtonMon.TabIndex = 0;
            this.ButtonMon.Text = "時刻変更";
            this.ButtonMon.UseVisualStyleBackColor = true;
            this.ButtonMon.Click += new System.EventHandler(this.ButtonWeek_Click);
            // 
            // LabelSun
            // 
            this.LabelSun.AutoSize = true;
            this.LabelSun.Location = new System.Drawing.Point(6, 183);
            this.LabelSun.Name = "LabelSun";
            this.LabelSun.Size = new System.Drawing.Size(44, 18);
            this.LabelSun.TabIndex = 0;
            this.LabelSun.Text = "日曜日";
            // 
            // LabelSat
            // 
            this.LabelSat.AutoSize = true;
            this.LabelSat.Location = new System.Drawing.Point(6, 156);
            this.LabelSat.Name = "LabelSat";
            this.LabelSat.Size = new System.Drawing.Size(44, 18);
            this.LabelSat.TabIndex = 0;
            this.LabelSat.Text = "土曜日";
            // 
            // LabelFri
            // 
            this.LabelFri.AutoSize = true;
            this.LabelFri.Location = new System.Drawing.Point(6, 129);
            this.LabelFri.Name = "LabelFri";
            this.LabelFri.Size = new System.Drawing.Size(44, 18);
            this.LabelFri.TabIndex = 0;
            this.LabelFri.Text = "金曜日";
            // 
            // LabelThu
            // 
            this.LabelThu.AutoSize = true;
            this.LabelThu.Location = new System.Drawing.Point(6, 102);
            this.LabelThu.Name = "LabelThu";
            this.LabelThu.Size = new System.Drawing.Size(44, 18);
            this.LabelThu.TabIndex = 0;
            this.LabelThu.Text = "木曜日";
            // 
            // LabelWed
            // 
            this.LabelWed.AutoSize = true;
            this.LabelWed.Location = new System.Drawing.Point(6, 75);
            this.LabelWed.Name = "LabelWed";
            this.LabelWed.Size = new System.Drawing.Size(44, 18);
            this.LabelWed.TabIndex = 0;
            this.LabelWed.Text = "水曜日";
            // 
            // LabelTue
            // 
            this.LabelTue.AutoSize = true;
            this.LabelTue.Location = new System.Drawing.Point(6, 48);
            this.LabelTue.Name = "LabelTue";
            this.LabelTue.Size = new System.Drawing.Size(44, 18);
            this.LabelTue.TabIndex = 0;
            this.LabelTue.Text = "火曜日";
            // 
            // LabelMon
            // 
            this.LabelMon.AutoSize = true;
            this.LabelMon.Location = new System.Drawing.Point(6, 21);
            this.LabelMon.Name = "LabelMon";
            this.LabelMon.Size = new System.Drawing.Size(44, 18);
            this.LabelMon.TabIndex = 0;
            this.LabelMon.Text = "月曜日";
            // 
            // TextBoxUuidCount
            // 
            this.TextBoxUuidCount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.TextBoxUuidCount.Location = new System.Drawing.Point(9, 42);
            this.TextBoxUuidCount.MaxLength = 50;
            this.TextBoxUuidCount.Name = "TextBoxUuidCount";
            this.TextBoxUuidCount.Size = new System.Drawing.Size(255, 25);
            this.TextBoxUuidCount.TabIndex = 0;
            this.TextBoxUuidCount.Text = "2bb5d4f2-1b90-4199-a664-3c73da07b25f";
            // 
            // GroupBoxUuid
            // 
            this.GroupBoxUuid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.GroupBoxUuid.Controls.Add(this.TextBoxUuidArea);
            this.GroupBoxUuid.Controls.Add(this.LabelUuidArea);
            this.GroupBoxUuid.Controls.Add(this.LabelUuidCount);
            this.GroupBoxUuid.Controls.Add(this.TextBoxUuidCount);
            this.GroupBoxUuid.Location = new System.Drawing.Point(12, 107);
            this.GroupBoxUuid.Name = "GroupBoxUuid";
            this.GroupBoxUuid.Size = new System.Drawing.Size(270, 127);
            this.GroupBoxUuid.TabIndex = 1;
            this.GroupBoxUuid.TabStop = false;
            this.GroupBoxUuid.Text = "UUID";
            // 
            // LabelUuidCount
            // 
            this.LabelUuidCount.AutoSize = true;
            this.LabelUuidCount.Location = new System.Drawing.Point(6, 21);
            this.LabelUuidCount.Name = "LabelUuidCount";
            this.LabelUuidCount.Size = new System.Drawing.Size(100, 18);
            this.LabelUuidCount.TabIndex = 0;
            this.LabelUuidCount.Text = "カウンターUUID";
            // 
            // LabelUuidArea
            // 
            this.LabelUuidArea.AutoSize = true;
            this.LabelUuidArea.Location = new System.Drawing.Point(6, 72);
            this.LabelUuidArea.Name = "LabelUuidArea";
            this.LabelUuidArea.Size = new System.Drawing.Size(76, 18);
            this.LabelUuidArea.TabIndex = 0;
            this.LabelUuidArea.Text = "エリアUUID";
            // 
            // TextBoxUuidArea
            // 
            this.TextBoxUuidArea.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.TextBoxUuidArea.Location = new System.Drawing.Point(9, 93);
            this.TextBoxUuidArea.MaxLength = 50;
            this.TextBoxUuidArea.Name = "TextBoxUuidArea";
            this.TextBoxUuidArea.Size = new System.Drawing.Size(255, 25);
            this.TextBoxUuidArea.TabIndex = 1;
            this.TextBoxUuidArea.Text = "2bb5d4f2-1b90-4199-a664-3c73da07b25f";
            // 
            // FormEditLine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.ButtonCancel;
            this.ClientSize = new System.Drawing.Size(294, 510);
            this.ControlBox = false;
            this.Controls.Add(this.GroupBoxUuid);
            this.Controls.Add(this.GroupBoxSchedule);
            this.Controls.Add(this.GroupBoxInfo);
            this.Controls.Add(this.ButtonOK);
            this.Controls.Add(this.ButtonCancel);
            this.Font = new System.Drawing.Font("メイリオ", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FormEditLine";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ライン情報";
            this.Load += new System.EventHandler(this.FormEditLine_Load);
            this.GroupBoxInfo.ResumeLayout(false);
            this.GroupBoxInfo.PerformLayout();
            this.GroupBoxSchedule.ResumeLayout(false);
            this.GroupBoxSchedule.PerformLayout();
            this.GroupBoxUuid.ResumeLayout(false);
            this.GroupBoxUuid.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button ButtonOK;
        private System.Windows.Forms.Button ButtonCancel;
        private System.Windows.Forms.Label LabelName;
        private System.Windows.Forms.TextBox TextBoxName;
        private System.Windows.Forms.Label LabelKind;
        private System.Windows.Forms.GroupBox GroupBoxInfo;
        private System.Windows.Forms.GroupBox GroupBoxSchedule;
        private System.Windows.Forms.Label LabelSun;
        private System.Windows.Forms.Label LabelSat;
        private System.Windows.Forms.Label LabelFri;
        private System.Windows.Forms.Label LabelThu;
        private System.Windows.Forms.Label LabelWed;
        private System.Windows.Forms.Label LabelTue;
        private System.Windows.Forms.Label LabelMon;
        private System.Windows.Forms.ComboBox ComboBoxKind;
        private System.Windows.Forms.Label LabelSunVal;
        private System.Windows.Forms.Label LabelSatVal;
        private System.Windows.Forms.Label LabelFriVal;
        private System.Windows.Forms.Label LabelThuVal;
        private System.Windows.Forms.Label LabelWedVal;
        private System.Windows.Forms.Label LabelTueVal;
        private System.Windows.Forms.Label LabelMonVal;
        private System.Windows.Forms.Button ButtonSun;
        private System.Windows.Forms.Button ButtonSat;
        private System.Windows.Forms.Button ButtonFri;
        private System.Windows.Forms.Button ButtonThu;
        private System.Windows.Forms.Button ButtonWed;
        private System.Windows.Forms.Button ButtonTue;
        private System.Windows.Forms.Button ButtonMon;
        private System.Windows.Forms.TextBox TextBoxUuidCount;
        private System.Windows.Forms.GroupBox GroupBoxUuid;
        private System.Windows.Forms.Label LabelUuidCount;
        private System.Windows.Forms.Label LabelUuidArea;
        private System.Windows.Forms.TextBox TextBoxUuidArea;
    }
}
