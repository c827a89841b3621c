namespace AIBoxLineCountViewer
{
    partial class FormEditLineSchedule
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージリソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            this.ButtonOK = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.CheckMon = new System.Windows.Forms.CheckBox();
            this.CheckFullOpen = new System.Windows.Forms.CheckBox();
            this.CheckClosed = new System.Windows.Forms.CheckBox();
            this.CheckTue = new System.Windows.Forms.CheckBox();
            this.CheckWed = new System.Windows.Forms.CheckBox();
            this.CheckThu = new System.Windows.Forms.CheckBox();
            this.CheckFri = new System.Windows.Forms.CheckBox();
            this.CheckSat = new System.Windows.Forms.CheckBox();
            this.CheckSun = new System.Windows.Forms.CheckBox();
            this.DtEnd = new System.Windows.Forms.DateTimePicker();
            this.LabelDt = new System.Windows.Forms.Label();
            this.DtStart = new System.Windows.Forms.DateTimePicker();
            this.SuspendLayout();
            // 
            // ButtonOK
            // 
            this.ButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonOK.Enabled = false;
            this.ButtonOK.Location = new System.Drawing.Point(160, 135);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(80, 30);
            this.ButtonOK.TabIndex = 12;
            this.ButtonOK.Text = "OK";
            this.ButtonOK.UseVisualStyleBackColor = true;
            this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Location = new System.Drawing.Point(74, 135);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(80, 30);
            this.ButtonCancel.TabIndex = 11;
            this.ButtonCancel.Text = "キャンセル";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            // 
            // CheckMon
            // 
            this.CheckMon.Appearance = System.Windows.Forms.Appearance.Button;
            this.CheckMon.Location = new System.Drawing.Point(12, 12);
            this.CheckMon.Name = "CheckMon";
            this.CheckMon.Size = new System.Drawing.Size(32, 32);
            this.CheckMon.TabIndex = 0;
            this.CheckMon.Text = "月";
            this.CheckMon.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.CheckMon.UseVisualStyleBackColor = true;
            this.CheckMon.CheckedChanged += new System.EventHandler(this.CheckWeek_CheckedChanged);
            // 
            // CheckFullOpen
            // 
            this.CheckFullOpen.AutoSize = true;
            this.CheckFullOpen.Location = new System.Drawing.Point(17, 55);
            this.CheckFullOpen.Name = "CheckFullOpen";
            this.CheckFullOpen.Size = new System.Drawing.Size(65, 22);
            this.CheckFullOpen.TabIndex = 7;
            this.CheckFullOpen.Text = "24時間";
            this.CheckFullOpen.UseVisualStyleBackColor = true;
            this.CheckFullOpen.CheckedChanged += new System.EventHandler(this.CheckFullOpen_CheckedChanged);
            // 
            // CheckClosed
            // 
            this.CheckClosed.AutoSize = true;
            this.CheckClosed.Location = new System.Drawing.Point(88, 55);
            this.CheckClosed.Name = "CheckClosed";
            this.CheckClosed.Size = new System.Drawing.Size(51, 22);
            this.CheckClosed.TabIndex = 8;
            this.CheckClosed.Text = "休止";
            this.CheckClosed.UseVisualStyleBackColor = true;
            this.CheckClosed.CheckedChanged += new System.EventHandler(this.CheckClosed_CheckedChanged);
            // 
            // CheckTue
            // 
            this.CheckTue.Appearance = System.Windows.Forms.Appearance.Button;
            this.CheckTue.Location = new System.Drawing.Point(45, 12);
            this.CheckTue.Name = "CheckTue";
            this.CheckTue.Size = new System.Drawing.Size(32, 32);
            this.CheckTue.TabIndex = 1;
            this.CheckTue.Text = "火";
            this.CheckTue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.CheckTue.UseVisualStyleBackColor = true;
            this.CheckTue.CheckedChanged += new System.EventHandler(this.CheckWeek_CheckedChanged);
            // 
            // CheckWed
            // 
            this.CheckWed.Appearance = System.Windows.Forms.Appearance.Button;
            this.CheckWed.Location = new System.Drawing.Point(78, 12);
            this.CheckWed.Name = "CheckWed";
            this.CheckWed.Size = new System.Drawing.Size(32, 32);
            this.CheckWed.TabIndex = 2;
            this.CheckWed.Text = "水";
            this.CheckWed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.CheckWed.UseVisualStyleBackColor = true;
            this.CheckWed.CheckedChanged += new System.EventHandler(this.CheckWeek_CheckedChanged);
            // 
            // CheckThu
            // 
            this.CheckThu.Appearance = System.Windows.Forms.Appearance.Button;
            this.CheckThu.Location = new System.Drawing.Point(111, 12);
            this.CheckThu.Name = "CheckThu";
            this.CheckThu.Size = new System.Drawing.Size(32, 32);
            this.CheckThu.TabIndex = 3;
            this.CheckThu.Text = "木";
            this.CheckThu.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.CheckThu.UseVisualStyleBackColor = true;
            this.CheckThu.CheckedChanged += new System.EventHandler(this.CheckWeek_CheckedChanged);
            // 
            // CheckFri
            // 
            this.CheckFri.Appearance = System.Windows.Forms.Appearance.Button;
            this.CheckFri.Location = new System.Drawing.Point(144, 12);
            this.CheckFri.Name = "CheckFri";
            this.CheckFri.Size = new System.Drawing.Size(32, 32);
            this.CheckFri.TabIndex = 4;
            this.CheckFri.Text = "金";
            this.CheckFri.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.CheckFri.UseVisualStyleBackColor = true;
            this.CheckFri.CheckedChanged += new System.EventHandler(this.CheckWeek_CheckedChanged);
            // 
            // CheckSat
            // 
            this.CheckSat.Appearance = System.Windows.Forms.Appearance.Button;
            this.CheckSat.Location = new System.Drawing.Point(177, 12);
            this.CheckSat.Name = "CheckSat";
            this.CheckSat.Size = new System.Drawing.Size(32, 32);
            this.CheckSat.TabIndex = 5;
            this.CheckSat.Text = "土";
            this.CheckSat.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.CheckSat.UseVisualStyleBackColor = true;
            this.CheckSat.CheckedChanged += new System.EventHandler(this.CheckWeek_CheckedChanged);
            // 
            // CheckSun
            // 
            this.CheckSun.Appearance = System.Windows.Forms.Appearance.Button;
            this.CheckSun.Location = new System.Drawing.Point(210, 12);
            this.CheckSun.Name = "CheckSun";
            this.CheckSun.Size = new System.Drawing.Size(32, 32);
            this.CheckSun.TabIndex = 6;
            this.CheckSun.Text = "日";
            this.CheckSun.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.CheckSun.UseVisualStyleBackColor = true;
            this.CheckSun.CheckedChanged += new System.EventHandler(this.CheckWeek_CheckedChanged);
            // 
            // DtEnd
            // 
            this.DtEnd.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.DtEnd.Location = new System.Drawing.Point(129, 86);
            this.DtEnd.Name = "DtEnd";
            this.DtEnd.ShowUpDown = true;
            this.DtEnd.Size = new System.Drawing.Size(80, 25);
            this.DtEnd.TabIndex = 10;
            // 
            // LabelDt
            // 
            this.LabelDt.AutoSize = true;
            this.LabelDt.Location = new System.Drawing.Point(103, 91);
            this.LabelDt.Name = "LabelDt";
            this.LabelDt.Size = new System.Drawing.Size(20, 18);
            this.LabelDt.TabIndex = 0;
            this.LabelDt.Text = "～";
            // 
            // DtStart
            // 
            this.DtStart.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.DtStart.Location = new System.Drawing.Point(17, 86);
            this.DtStart.Name = "DtStart";
            this.DtStart.ShowUpDown = true;
            this.DtStart.Size = new System.Drawing.Size(80, 25);
            this.DtStart.TabIndex = 9;
            // 
            // FormEditLineSchedule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.ButtonCancel;
            this.ClientSize = new System.Drawing.Size(252, 177);
            this.ControlBox = false;
            this.Controls.Add(this.DtEnd);
            this.Controls.Add(this.LabelDt);
            this.Controls.Add(this.DtStart);
            this.Controls.Add(this.CheckSun);
            this.Controls.Add(this.CheckSat);
            this.Controls.Add(this.CheckFri);
            this.Controls.Add(this.CheckThu);
            this.Controls.Add(this.CheckWed);
            this.Controls.Add(this.CheckTue);
            this.Controls.Add(this.CheckClosed);
            this.Controls.Add(this.CheckFullOpen);
            this.Controls.Add(this.CheckMon);
            this.Controls.Add(this.ButtonOK);
            this.Controls.Add(this.ButtonCancel);
            this.Font = new System.Drawing.Font("メイリオ", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FormEditLineSchedule";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "集計時間";
            this.Load += new System.EventHandler(this.FormEditLineSchedule_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button ButtonOK;
        private System.Windows.Forms.Button ButtonCancel;
        private System.Windows.Forms.CheckBox CheckMon;
        private System.Windows.Forms.CheckBox CheckFullOpen;
        private System.Windows.Forms.CheckBox CheckClosed;
        private System.Windows.Forms.CheckBox CheckTue;
        private System.Windows.Forms.CheckBox CheckWed;
        private System.Windows.Forms.CheckBox CheckThu;
        private System.Windows.Forms.CheckBox CheckFri;
        private System.Windows.Forms.CheckBox CheckSat;
        private System.Windows.Forms.CheckBox CheckSun;
        private System.Windows.Forms.DateTimePicker DtEnd;
        private System.Windows.Forms.Label LabelDt;
        private System.Windows.Forms.DateTimePicker DtStart;
    }
}
