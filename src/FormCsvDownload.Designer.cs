using System.Drawing;
using System.Windows.Forms;

namespace AIBoxLineCountViewer
{
    partial class FormCsvDownload
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ButtonOK = new Button();
            ButtonCancel = new Button();
            DTP1 = new DateTimePicker();
            DTP2 = new DateTimePicker();
            LabelDate2 = new Label();
            ListViewMain = new ListView();
            LabelDate1 = new Label();
            LabelLine = new Label();
            SuspendLayout();
            // 
            // ButtonOK
            // 
            ButtonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            ButtonOK.Enabled = false;
            ButtonOK.Location = new Point(922, 419);
            ButtonOK.Name = "ButtonOK";
            ButtonOK.Size = new Size(80, 30);
            ButtonOK.TabIndex = 5;
            ButtonOK.Text = "OK";
            ButtonOK.UseVisualStyleBackColor = true;
            ButtonOK.Click += ButtonOK_Click;
            // 
            // ButtonCancel
            // 
            ButtonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            ButtonCancel.DialogResult = DialogResult.Cancel;
            ButtonCancel.Location = new Point(836, 419);
            ButtonCancel.Name = "ButtonCancel";
            ButtonCancel.Size = new Size(80, 30);
            ButtonCancel.TabIndex = 4;
            ButtonCancel.Text = "キャンセル";
            ButtonCancel.UseVisualStyleBackColor = true;
            // 
            // DTP1
            // 
            DTP1.Location = new Point(74, 12);
            DTP1.Name = "DTP1";
            DTP1.Size = new Size(112, 25);
            DTP1.TabIndex = 1;
            // 
            // DTP2
            // 
            DTP2.Location = new Point(218, 12);
            DTP2.Name = "DTP2";
            DTP2.Size = new Size(112, 25);
            DTP2.TabIndex = 2;
            // 
            // LabelDate2
            // 
            LabelDate2.AutoSize = true;
            LabelDate2.Location = new Point(192, 17);
            LabelDate2.Name = "LabelDate2";
            LabelDate2.Size = new Size(20, 18);
            LabelDate2.TabIndex = 0;
            LabelDate2.Text = "～";
            // 
            // ListViewMain
            // 
            ListViewMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            ListViewMain.FullRowSelect = true;
            ListViewMain.HideSelection = false;
            ListViewMain.Location = new Point(12, 65);
            ListViewMain.Name = "ListViewMain";
            ListViewMain.Size = new Size(990, 348);
            ListViewMain.TabIndex = 3;
            ListViewMain.UseCompatibleStateImageBehavior = false;
            ListViewMain.View = View.Details;
            ListViewMain.SelectedIndexChanged += ListViewMain_SelectedIndexChanged;
            // 
            // LabelDate1
            // 
            LabelDate1.AutoSize = true;
            LabelDate1.Location = new Point(12, 17);
            LabelDate1.Name = "LabelDate1";
            LabelDate1.Size = new Size(56, 18);
            LabelDate1.TabIndex = 0;
            LabelDate1.Text = "対象期間";
            // 
            // LabelLine
            // 
            LabelLine.AutoSize = true;
            LabelLine.Location = new Point(12, 44);
            LabelLine.Name = "LabelLine";
            LabelLine.Size = new Size(68, 18);
            LabelLine.TabIndex = 0;
            LabelLine.Text = "対象ライン";
            // 
            // FormCsvDownload
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            CancelButton = ButtonCancel;
            ClientSize = new Size(1014, 461);
            ControlBox = false;
            Controls.Add(LabelLine);
            Controls.Add(LabelDate1);
            Controls.Add(ListViewMain);
            Controls.Add(LabelDate2);
            Controls.Add(DTP2);
            Controls.Add(DTP1);
            Controls.Add(ButtonOK);
            Controls.Add(ButtonCancel);
            Font = new Font("メイリオ", 9F);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Name = "FormCsvDownload";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "CSVダウンロード";
            Load += FormCsvDownload_Load;
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private Button ButtonOK;
        private Button ButtonCancel;
        private DateTimePicker DTP1;
        private DateTimePicker DTP2;
        private Label LabelDate2;
        private ListView ListViewMain;
        private Label LabelDate1;
        private Label LabelLine;
    }
}
