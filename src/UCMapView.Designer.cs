namespace AIBoxLineCountViewer
{
    partial class UCMapView
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint1 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(0D, 0D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint2 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(1D, 0D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint3 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(2D, 0D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint4 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(3D, 3D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint5 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(4D, 4D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint6 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(5D, 8D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint7 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(6D, 7D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint8 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(7D, 10D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint9 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(8D, 8D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint10 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(9D, 9D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint11 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(10D, 6D);
            this.ComboMap = new System.Windows.Forms.ComboBox();
            this.LabelMap = new System.Windows.Forms.Label();
            this.PictureMap = new System.Windows.Forms.PictureBox();
            this.SplitContainerMain = new System.Windows.Forms.SplitContainer();
            this.SplitContainerTop = new System.Windows.Forms.SplitContainer();
            this.LabelRealTimeTitle = new System.Windows.Forms.Label();
            this.PanelRealTime = new System.Windows.Forms.Panel();
            this.PanelDataDir = new System.Windows.Forms.Panel();
            this.RBDataB = new System.Windows.Forms.RadioButton();
            this.RBDataA = new System.Windows.Forms.RadioButton();
            this.RBDataTotal = new System.Windows.Forms.RadioButton();
            this.LabelDataDir = new System.Windows.Forms.Label();
            this.CheckDate = new System.Windows.Forms.CheckBox();
            this.ComboWeekday = new System.Windows.Forms.ComboBox();
            this.CheckWeekday = new System.Windows.Forms.CheckBox();
            this.ComboMonth = new System.Windows.Forms.ComboBox();
            this.CheckMonth = new System.Windows.Forms.CheckBox();
            this.PanelDataKind = new System.Windows.Forms.Panel();
            this.RBShowDiff = new System.Windows.Forms.RadioButton();
            this.RBShowTotal = new System.Windows.Forms.RadioButton();
            this.LabelDataKind = new System.Windows.Forms.Label();
            this.PanelScale = new System.Windows.Forms.Panel();
            this.RBScale30 = new System.Windows.Forms.RadioButton();
            this.RBScale10 = new System.Windows.Forms.RadioButton();
            this.RBScale60 = new System.Windows.Forms.RadioButton();
            this.DTPDate = new System.Windows.Forms.DateTimePicker();
            this.LabelScale = new System.Windows.Forms.Label();
            this.ChartMain = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.LabelLine = new System.Windows.Forms.Label();
            this.ComboLine = new System.Windows.Forms.ComboBox();
            this.ButtonDownload = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.PictureMap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainerMain)).BeginInit();
            this.SplitContainerMain.Panel1.SuspendLayout();
            this.SplitContainerMain.Panel2.SuspendLayout();
            this.SplitContainerMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainerTop)).BeginInit();
            this.SplitContainerTop.Panel1.SuspendLayout();
            this.SplitContainerTop.Panel2.SuspendLayout();
            this.SplitContainerTop.SuspendLayout();
            this.PanelDataDir.SuspendLayout();
            this.PanelDataKind.SuspendLayout();
            this.PanelScale.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChartMain)).BeginInit();
            this.SuspendLayout();
            // 
            // ComboMap
            // 
            this.ComboMap.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboMap.FormattingEnabled = true;
            this.ComboMap.Location = new System.Drawing.Point(53, 3);
            this.ComboMap.Name = "ComboMap";
            this.ComboMap.Size = new System.Drawing.Size(141, 26);
            this.ComboMap.TabIndex = 0;
            this.ComboMap.SelectedIndexChanged += new System.EventHandler(this.ComboMap_SelectedIndexChanged);
            // 
            // LabelMap
            // 
            this.LabelMap.AutoSize = true;
            this.LabelMap.Location = new System.Drawing.Point(6, 6);
            this.LabelMap.Name = "LabelMap";
            this.LabelMap.Size = new System.Drawing.Size(44, 18);
            this.LabelMap.TabIndex = 0;
            this.LabelMap.Text = "マップ";
            // 
            // PictureMap
            // 
            this.PictureMap.BackColor = System.Drawing.Color.Gray;
            this.PictureMap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PictureMap.Location = new System.Drawing.Point(0, 0);
            this.PictureMap.Name = "PictureMap";
            this.PictureMap.Size = new System.Drawing.Size(703, 498);
            this.PictureMap.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PictureMap.TabIndex = 0;
            this.PictureMap.TabStop = false;
            this.PictureMap.Paint += new System.Windows.Forms.PaintEventHandler(this.PictureMap_Paint);
            this.PictureMap.MouseClick += new System.Windows.Forms.MouseEventHandler(this.PictureMap_MouseClick);
            // 
            // SplitContainerMain
            // 
            this.SplitContainerMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SplitContainerMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SplitContainerMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SplitContainerMain.IsSplitterFixed = true;
            this.SplitContainerMain.Location = new System.Drawing.Point(3, 35);
            this.SplitContainerMain.Name = "SplitContainerMain";
            this.SplitContainerMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SplitContainerMain.Panel1
            // 
            this.SplitContainerMain.Panel1.Controls.Add(this.SplitContainerTop);
            // 
            // SplitContainerMain.Panel2
            // 
            this.SplitContainerMain.Panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.SplitContainerMain.Panel2.Controls.Add(this.PanelDataDir);
            this.SplitContainerMain.Panel2.Controls.Add(this.LabelDataDir);
            this.SplitContainerMain.Panel2.Controls.Add(this.CheckDate);
            this.SplitContainerMain.Panel2.Controls.Add(this.ComboWeekday);
            this.SplitContainerMain.Panel2.Controls.Add(this.CheckWeekday);
            this.SplitContainerMain.Panel2.Controls.Add(this.ComboMonth);
            this.SplitContainerMain.Panel2.Controls.Add(this.CheckMonth);
            this.SplitContainerMain.Panel2.Controls.Add(this.PanelDataKind);
            this.SplitContainerMain.Panel2.Controls.Add(this.LabelDataKind);
            this.SplitContainerMain.Panel2.Controls.Add(this.PanelScale);
            this.SplitContainerMain.Panel2.Controls.Add(this.DTPDate);
            this.SplitContainerMain.Panel2.Controls.Add(this.LabelScale);
            this.SplitContainerMain.Panel2.Controls.Add(this.ChartMain);
            this.SplitContainerMain.Size = new System.Drawing.Size(1158, 776);
            this.SplitContainerMain.SplitterDistance = 500;
            this.SplitContainerMain.SplitterWidth = 6;
            this.SplitContainerMain.TabIndex = 0;
            // 
            // SplitContainerTop
            // 
            this.SplitContainerTop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SplitContainerTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SplitContainerTop.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.SplitContainerTop.IsSplitterFixed = true;
            this.SplitContainerTop.Location = new System.Drawing.Point(0, 0);
            this.SplitContainerTop.Name = "SplitContainerTop";
            // 
            // SplitContainerTop.Panel1
            // 
            this.SplitContainerTop.Panel1.BackColor = System.Drawing.Color.White;
            this.SplitContainerTop.Panel1.Controls.Add(this.PictureMap);
            // 
            // SplitContainerTop.Panel2
            // 
            this.SplitContainerTop.Panel2.BackColor = System.Drawing.Color.White;
            this.SplitContainerTop.Panel2.Controls.Add(this.LabelRealTimeTitle);
            this.SplitContainerTop.Panel2.Controls.Add(this.PanelRealTime);
            this.SplitContainerTop.Size = new System.Drawing.Size(1158, 500);
            this.SplitContainerTop.SplitterDistance = 705;
            this.SplitContainerTop.SplitterWidth = 8;
            this.SplitContainerTop.TabIndex = 0;
            // 
            // LabelRealTimeTitle
            // 
            this.LabelRealTimeTitle.BackColor = System.Drawing.Color.Transparent;
            this.LabelRealTimeTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.LabelRealTimeTitle.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LabelRealTimeTitle.Location = new System.Drawing.Point(0, 0);
            this.LabelRealTimeTitle.Name = "LabelRealTimeTitle";
            this.LabelRealTimeTitle.Size = new System.Drawing.Size(443, 28);
            this.LabelRealTimeTitle.TabIndex = 0;
            this.LabelRealTimeTitle.Text = "リアルタイムカウント";
            this.LabelRealTimeTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // PanelRealTime
            // 
            this.PanelRealTime.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PanelRealTime.BackColor = System.Drawing.Color.Transparent;
            this.PanelRealTime.Location = new System.Drawing.Point(0, 28);
            this.PanelRealTime.Name = "PanelRealTime";
            this.PanelRealTime.Size = new System.Drawing.Size(400, 471);
            this.PanelRealTime.TabIndex = 0;
            // 
            // PanelDataDir
            // 
            this.PanelDataDir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PanelDataDir.Controls.Add(this.RBDataB);
            this.PanelDataDir.Controls.Add(this.RBDataA);
            this.PanelDataDir.Controls.Add(this.RBDataTotal);
            this.PanelDataDir.Location = new System.Drawing.Point(571, 8);
            this.PanelDataDir.Name = "PanelDataDir";
            this.PanelDataDir.Size = new System.Drawing.Size(170, 24);
            this.PanelDataDir.TabIndex = 6;
            // 
            // RBDataB
            // 
            this.RBDataB.AutoSize = true;
            this.RBDataB.Location = new System.Drawing.Point(108, 1);
            this.RBDataB.Name = "RBDataB";
            this.RBDataB.Size = new System.Drawing.Size(58, 22);
            this.RBDataB.TabIndex = 2;
            this.RBDataB.Text = "B方向";
            this.RBDataB.UseVisualStyleBackColor = true;
            this.RBDataB.CheckedChanged += new System.EventHandler(this.GraphConditionChanged);
            // 
            // RBDataA
            // 
            this.RBDataA.AutoSize = true;
            this.RBDataA.Location = new System.Drawing.Point(50, 1);
            this.RBDataA.Name = "RBDataA";
            this.RBDataA.Size = new System.Drawing.Size(58, 22);
            this.RBDataA.TabIndex = 1;
            this.RBDataA.Text = "A方向";
            this.RBDataA.UseVisualStyleBackColor = true;
            this.RBDataA.CheckedChanged += new System.EventHandler(this.GraphConditionChanged);
            // 
            // RBDataTotal
            // 
            this.RBDataTotal.AutoSize = true;
            this.RBDataTotal.Checked = true;
            this.RBDataTotal.Location = new System.Drawing.Point(0, 1);
            this.RBDataTotal.Name = "RBDataTotal";
            this.RBDataTotal.Size = new System.Drawing.Size(50, 22);
            this.RBDataTotal.TabIndex = 0;
            this.RBDataTotal.TabStop = true;
            this.RBDataTotal.Text = "合計";
            this.RBDataTotal.UseVisualStyleBackColor = true;
            this.RBDataTotal.CheckedChanged += new System.EventHandler(this.GraphConditionChanged);
            // 
            // LabelDataDir
            // 
            this.LabelDataDir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LabelDataDir.AutoSize = true;
            this.LabelDataDir.Location = new System.Drawing.Point(519, 11);
            this.LabelDataDir.Name = "LabelDataDir";
            this.LabelDataDir.Size = new System.Drawing.Size(56, 18);
            this.LabelDataDir.TabIndex = 0;
            this.LabelDataDir.Text = "データ：";
            // 
            // CheckDate
            // 
            this.CheckDate.AutoSize = true;
            this.CheckDate.Location = new System.Drawing.Point(312, 10);
            this.CheckDate.Name = "CheckDate";
            this.CheckDate.Size = new System.Drawing.Size(63, 22);
            this.CheckDate.TabIndex = 4;
            this.CheckDate.Text = "指定日";
            this.CheckDate.UseVisualStyleBackColor = true;
            this.CheckDate.CheckedChanged += new System.EventHandler(this.CheckDate_CheckedChanged);
            // 
            // ComboWeekday
            // 
            this.ComboWeekday.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboWeekday.Enabled = false;
            this.ComboWeekday.FormattingEnabled = true;
            this.ComboWeekday.Location = new System.Drawing.Point(258, 8);
            this.ComboWeekday.Name = "ComboWeekday";
            this.ComboWeekday.Size = new System.Drawing.Size(40, 26);
            this.ComboWeekday.TabIndex = 3;
            this.ComboWeekday.SelectedIndexChanged += new System.EventHandler(this.GraphConditionChanged);
            // 
            // CheckWeekday
            // 
            this.CheckWeekday.AutoSize = true;
            this.CheckWeekday.Location = new System.Drawing.Point(161, 10);
            this.CheckWeekday.Name = "CheckWeekday";
            this.CheckWeekday.Size = new System.Drawing.Size(99, 22);
            this.CheckWeekday.TabIndex = 2;
            this.CheckWeekday.Text = "指定曜日平均";
            this.CheckWeekday.UseVisualStyleBackColor = true;
            this.CheckWeekday.CheckedChanged += new System.EventHandler(this.CheckWeekday_CheckedChanged);
            // 
            // ComboMonth
            // 
            this.ComboMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboMonth.Enabled = false;
            this.ComboMonth.FormattingEnabled = true;
            this.ComboMonth.Location = new System.Drawing.Point(97, 8);
            this.ComboMonth.Name = "ComboMonth";
            this.ComboMonth.Size = new System.Drawing.Size(50, 26);
            this.ComboMonth.TabIndex = 1;
            this.ComboMonth.SelectedIndexChanged += new System.EventHandler(this.GraphConditionChanged);
            // 
            // CheckMonth
            // 
            this.CheckMonth.AutoSize = true;
            this.CheckMonth.Location = new System.Drawing.Point(12, 10);
            this.CheckMonth.Name = "CheckMonth";
            this.CheckMonth.Size = new System.Drawing.Size(87, 22);
            this.CheckMonth.TabIndex = 0;
            this.CheckMonth.Text = "指定月平均";
            this.CheckMonth.UseVisualStyleBackColor = true;
            this.CheckMonth.CheckedChanged += new System.EventHandler(this.CheckMonth_CheckedChanged);
            // 
            // PanelDataKind
            // 
            this.PanelDataKind.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PanelDataKind.Controls.Add(this.RBShowDiff);
            this.PanelDataKind.Controls.Add(this.RBShowTotal);
            this.PanelDataKind.Location = new System.Drawing.Point(797, 8);
            this.PanelDataKind.Name = "PanelDataKind";
            this.PanelDataKind.Size = new System.Drawing.Size(104, 24);
            this.PanelDataKind.TabIndex = 7;
            // 
            // RBShowDiff
            // 
            this.RBShowDiff.AutoSize = true;
            this.RBShowDiff.Location = new System.Drawing.Point(50, 1);
            this.RBShowDiff.Name = "RBShowDiff";
            this.RBShowDiff.Size = new System.Drawing.Size(50, 22);
            this.RBShowDiff.TabIndex = 1;
            this.RBShowDiff.Text = "増分";
            this.RBShowDiff.UseVisualStyleBackColor = true;
            this.RBShowDiff.CheckedChanged += new System.EventHandler(this.GraphConditionChanged);
            // 
            // RBShowTotal
            // 
            this.RBShowTotal.AutoSize = true;
            this.RBShowTotal.Checked = true;
            this.RBShowTotal.Location = new System.Drawing.Point(0, 1);
            this.RBShowTotal.Name = "RBShowTotal";
            this.RBShowTotal.Size = new System.Drawing.Size(50, 22);
            this.RBShowTotal.TabIndex = 0;
            this.RBShowTotal.TabStop = true;
            this.RBShowTotal.Text = "累計";
            this.RBShowTotal.UseVisualStyleBackColor = true;
            this.RBShowTotal.CheckedChanged += new System.EventHandler(this.GraphConditionChanged);
            // 
            // LabelDataKind
            // 
            this.LabelDataKind.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LabelDataKind.AutoSize = true;
            this.LabelDataKind.Location = new System.Drawing.Point(757, 11);
            this.LabelDataKind.Name = "LabelDataKind";
            this.LabelDataKind.Size = new System.Drawing.Size(44, 18);
            this.LabelDataKind.TabIndex = 0;
            this.LabelDataKind.Text = "表示：";
            // 
            // PanelScale
            // 
            this.PanelScale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PanelScale.Controls.Add(this.RBScale30);
            this.PanelScale.Controls.Add(this.RBScale10);
            this.PanelScale.Controls.Add(this.RBScale60);
            this.PanelScale.Location = new System.Drawing.Point(981, 8);
            this.PanelScale.Name = "PanelScale";
            this.PanelScale.Size = new System.Drawing.Size(171, 24);
            this.PanelScale.TabIndex = 8;
            // 
            // RBScale30
            // 
            this.RBScale30.AutoSize = true;
            this.RBScale30.Checked = true;
            this.RBScale30.Location = new System.Drawing.Point(52, 1);
            this.RBScale30.Name = "RBScale30";
            this.RBScale30.Size = new System.Drawing.Size(52, 22);
            this.RBScale30.TabIndex = 1;
            this.RBScale30.TabStop = true;
            this.RBScale30.Text = "30分";
            this.RBScale30.UseVisualStyleBackColor = true;
            this.RBScale30.CheckedChanged += new System.EventHandler(this.GraphConditionChanged);
            // 
            // RBScale10
            // 
            this.RBScale10.AutoSize = true;
            this.RBScale10.Location = new System.Drawing.Point(0, 1);
            this.RBScale10.Name = "RBScale10";
            this.RBScale10.Size = new System.Drawing.Size(52, 22);
            this.RBScale10.TabIndex = 0;
            this.RBScale10.Text = "10分";
            this.RBScale10.UseVisualStyleBackColor = true;
            this.RBScale10.CheckedChanged += new System.EventHandler(this.GraphConditionChanged);
            // 
            // RBScale60
            // 
            this.RBScale60.AutoSize = true;
            this.RBScale60.Location = new System.Drawing.Point(104, 1);
            this.RBScale60.Name = "RBScale60";
            this.RBScale60.Size = new System.Drawing.Size(52, 22);
            this.RBScale60.TabIndex = 2;
            this.RBScale60.Text = "60分";
            this.RBScale60.UseVisualStyleBackColor = true;
            this.RBScale60.CheckedChanged += new System.EventHandler(this.GraphConditionChanged);
            // 
            // DTPDate
            // 
            this.DTPDate.Enabled = false;
            this.DTPDate.Location = new System.Drawing.Point(373, 8);
            this.DTPDate.Name = "DTPDate";
            this.DTPDate.Size = new System.Drawing.Size(112, 25);
            this.DTPDate.TabIndex = 5;
            this.DTPDate.ValueChanged += new System.EventHandler(this.GraphConditionChanged);
            // 
            // LabelScale
            // 
            this.LabelScale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LabelScale.AutoSize = true;
            this.LabelScale.Location = new System.Drawing.Point(917, 11);
            this.LabelScale.Name = "LabelScale";
            this.LabelScale.Size = new System.Drawing.Size(68, 18);
            this.LabelScale.TabIndex = 0;
            this.LabelScale.Text = "スケール：";
            // 
            // ChartMain
            // 
            this.ChartMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ChartMain.BackColor = System.Drawing.Color.Transparent;
            chartArea1.Name = "ChartArea1";
            this.ChartMain.ChartAreas.Add(chartArea1);
            legend1.Alignment = System.Drawing.StringAlignment.Center;
            legend1.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Bottom;
            legend1.Name = "Legend1";
            this.ChartMain.Legends.Add(legend1);
            this.ChartMain.Location = new System.Drawing.Point(0, 38);
            this.ChartMain.Name = "ChartMain";
            series1.ChartArea = "ChartArea1";
            series1.Legend = "Legend1";
            series1.Name = "当日";
            series1.Points.Add(dataPoint1);
            series1.Points.Add(dataPoint2);
            series1.Points.Add(dataPoint3);
            series1.Points.Add(dataPoint4);
            series1.Points.Add(dataPoint5);
            series1.Points.Add(dataPoint6);
            series1.Points.Add(dataPoint7);
            series1.Points.Add(dataPoint8);
            series1.Points.Add(dataPoint9);
            series1.Points.Add(dataPoint10);
            series1.Points.Add(dataPoint11);
            this.ChartMain.Series.Add(series1);
            this.ChartMain.Size = new System.Drawing.Size(1155, 212);
            this.ChartMain.TabIndex = 9;
            // 
            // LabelLine
            // 
            this.LabelLine.AutoSize = true;
            this.LabelLine.Location = new System.Drawing.Point(206, 6);
            this.LabelLine.Name = "LabelLine";
            this.LabelLine.Size = new System.Drawing.Size(44, 18);
            this.LabelLine.TabIndex = 0;
            this.LabelLine.Text = "ライン";
            // 
            // ComboLine
            // 
            this.ComboLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboLine.FormattingEnabled = true;
            this.ComboLine.Location = new System.Drawing.Point(256, 3);
            this.ComboLine.Name = "ComboLine";
            this.ComboLine.Size = new System.Drawing.Size(141, 26);
            this.ComboLine.TabIndex = 1;
            this.ComboLine.SelectedIndexChanged += new System.EventHandler(this.ComboLine_SelectedIndexChanged);
            // 
            // ButtonDownload
            // 
            this.ButtonDownload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonDownload.Location = new System.Drawing.Point(1039, 3);
            this.ButtonDownload.Name = "ButtonDownload";
            this.ButtonDownload.Size = new System.Drawing.Size(120, 26);
            this.ButtonDownload.TabIndex = 2;
            this.ButtonDownload.Text = "CSVダウンロード";
            this.ButtonDownload.UseVisualStyleBackColor = true;
            this.ButtonDownload.Click += new System.EventHandler(this.ButtonDownload_Click);
            // 
            // UCMapView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.ButtonDownload);
            this.Controls.Add(this.LabelLine);
            this.Controls.Add(this.ComboLine);
            this.Controls.Add(this.SplitContainerMain);
            this.Controls.Add(this.LabelMap);
            this.Controls.Add(this.ComboMap);
            this.Font = new System.Drawing.Font("メイリオ", 9F);
            this.Name = "UCMapView";
            this.Size = new System.Drawing.Size(1164, 814);
            this.Load += new System.EventHandler(this.UCMapView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.PictureMap)).EndInit();
            this.SplitContainerMain.Panel1.ResumeLayout(false);
            this.SplitContainerMain.Panel2.ResumeLayout(false);
            this.SplitContainerMain.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainerMain)).EndInit();
            this.SplitContainerMain.ResumeLayout(false);
            this.SplitContainerTop.Panel1.ResumeLayout(false);
            this.SplitContainerTop.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainerTop)).EndInit();
            this.SplitContainerTop.ResumeLayout(false);
            this.PanelDataDir.ResumeLayout(false);
            this.PanelDataDir.PerformLayout();
            this.PanelDataKind.ResumeLayout(false);
            this.PanelDataKind.PerformLayout();
            this.PanelScale.ResumeLayout(false);
            this.PanelScale.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChartMain)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox PictureMap;
        private System.Windows.Forms.ComboBox ComboMap;
        private System.Windows.Forms.Label LabelMap;
        private System.Windows.Forms.SplitContainer SplitContainerMain;
        private System.Windows.Forms.SplitContainer SplitContainerTop;
        private System.Windows.Forms.Label LabelLine;
        private System.Windows.Forms.ComboBox ComboLine;
        private System.Windows.Forms.Label LabelRealTimeTitle;
        private System.Windows.Forms.Panel PanelRealTime;
        private System.Windows.Forms.Button ButtonDownload;
        private System.Windows.Forms.Panel PanelScale;
        private System.Windows.Forms.RadioButton RBScale30;
        private System.Windows.Forms.RadioButton RBScale10;
        private System.Windows.Forms.RadioButton RBScale60;
        private System.Windows.Forms.DateTimePicker DTPDate;
        private System.Windows.Forms.Label LabelScale;
        private System.Windows.Forms.DataVisualization.Charting.Chart ChartMain;
        private System.Windows.Forms.CheckBox CheckDate;
        private System.Windows.Forms.ComboBox ComboWeekday;
        private System.Windows.Forms.CheckBox CheckWeekday;
        private System.Windows.Forms.ComboBox ComboMonth;
        private System.Windows.Forms.CheckBox CheckMonth;
        private System.Windows.Forms.Panel PanelDataKind;
        private System.Windows.Forms.RadioButton RBShowDiff;
        private System.Windows.Forms.RadioButton RBShowTotal;
        private System.Windows.Forms.Label LabelDataKind;
        private System.Windows.Forms.Panel PanelDataDir;
        private System.Windows.Forms.RadioButton RBDataB;
        private System.Windows.Forms.RadioButton RBDataA;
        private System.Windows.Forms.RadioButton RBDataTotal;
        private System.Windows.Forms.Label LabelDataDir;
    }
}
