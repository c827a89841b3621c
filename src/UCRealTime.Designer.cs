namespace AIBoxLineCountViewer
{
	partial class UCRealTime
	{
		private System.ComponentModel.IContainer components = null;

		private void InitializeComponent()
		{
			System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
			System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint1 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(0D, 2D);
			System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint2 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(1D, 5D);
			System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint3 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(2D, 3D);
			System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint4 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(3D, 6D);
			System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint5 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(4D, 5D);
			System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint6 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(5D, 5D);
			System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint7 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(6D, 8D);
			System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint8 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(7D, 3D);
			System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint9 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(8D, 2D);
			System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint10 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(9D, 4D);
			this.PBOffTime = new System.Windows.Forms.PictureBox();
			this.LabelLineName = new System.Windows.Forms.Label();
			this.LabelLine1 = new System.Windows.Forms.Label();
			this.LabelTime = new System.Windows.Forms.Label();
			this.ChartMain = new System.Windows.Forms.DataVisualization.Charting.Chart();
			this.LabelCountTitle = new System.Windows.Forms.Label();
			this.LabelCount = new System.Windows.Forms.Label();
			this.LabelCountSub = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.PBOffTime)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ChartMain)).BeginInit();
			this.SuspendLayout();
			// 
			// PBOffTime
			// 
			this.PBOffTime.BackColor = System.Drawing.Color.Transparent;
			this.PBOffTime.Image = global::AIBoxLineCountViewer.Properties.Resources.offtime;
			this.PBOffTime.Location = new System.Drawing.Point(295, 375);
			this.PBOffTime.Name = "PBOffTime";
			this.PBOffTime.Size = new System.Drawing.Size(102, 66);
			this.PBOffTime.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.PBOffTime.TabIndex = 67;
			this.PBOffTime.TabStop = false;
			this.PBOffTime.Visible = false;
			// 
			// LabelLineName
			// 
			this.LabelLineName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.LabelLineName.AutoEllipsis = true;
			this.LabelLineName.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.LabelLineName.Location = new System.Drawing.Point(10, 2);
			this.LabelLineName.Name = "LabelLineName";
			this.LabelLineName.Size = new System.Drawing.Size(226, 28);
			this.LabelLineName.TabIndex = 60;
			this.LabelLineName.Text = "ライン名";
			this.LabelLineName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// LabelLine1
			// 
			this.LabelLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.LabelLine1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.LabelLine1.Location = new System.Drawing.Point(10, 34);
			this.LabelLine1.Name = "LabelLine1";
			this.LabelLine1.Size = new System.Drawing.Size(380, 1);
			this.LabelLine1.TabIndex = 62;
			// 
			// LabelTime
			// 
			this.LabelTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.LabelTime.AutoEllipsis = true;
			this.LabelTime.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.LabelTime.Location = new System.Drawing.Point(242, 9);
			this.LabelTime.Name = "LabelTime";
			this.LabelTime.Size = new System.Drawing.Size(148, 18);
			this.LabelTime.TabIndex = 63;
			this.LabelTime.Text = "2000/01/01 00:00:00";
			this.LabelTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ChartMain
			// 
			this.ChartMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			chartArea1.AxisX.IsMarginVisible = false;
			chartArea1.Name = "ChartArea1";
			this.ChartMain.ChartAreas.Add(chartArea1);
			this.ChartMain.Location = new System.Drawing.Point(0, 313);
			this.ChartMain.Name = "ChartMain";
			series1.ChartArea = "ChartArea1";
			series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
			series1.CustomProperties = "PieStartAngle=270";
			series1.Name = "Series1";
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
			this.ChartMain.Series.Add(series1);
			this.ChartMain.Size = new System.Drawing.Size(398, 128);
			this.ChartMain.TabIndex = 64;
			// 
			// LabelCountTitle
			// 
			this.LabelCountTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.LabelCountTitle.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.LabelCountTitle.Location = new System.Drawing.Point(0, 43);
			this.LabelCountTitle.Name = "LabelCountTitle";
			this.LabelCountTitle.Size = new System.Drawing.Size(400, 28);
			this.LabelCountTitle.TabIndex = 65;
			this.LabelCountTitle.Text = "カウント (A方向/B方向)";
			this.LabelCountTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// LabelCount
			// 
			this.LabelCount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.LabelCount.Font = new System.Drawing.Font("メイリオ", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.LabelCount.Location = new System.Drawing.Point(0, 58);
			this.LabelCount.Name = "LabelCount";
			this.LabelCount.Size = new System.Drawing.Size(400, 96);
			this.LabelCount.TabIndex = 66;
			this.LabelCount.Text = "8888 (888/888)";
			this.LabelCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.LabelCount.Paint += new System.Windows.Forms.PaintEventHandler(this.LabelCount_Paint);
			// 
			// LabelCountSub
			// 
			this.LabelCountSub.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.LabelCountSub.Font = new System.Drawing.Font("メイリオ", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.LabelCountSub.Location = new System.Drawing.Point(0, 129);
			this.LabelCountSub.Name = "LabelCountSub";
			this.LabelCountSub.Size = new System.Drawing.Size(400, 190);
			this.LabelCountSub.TabIndex = 68;
			this.LabelCountSub.Text = "乗用車：8888 (888/888)\r\nバス：8888 (888/888)\r\nトラック：8888 (888/888)\r\n自転車：8888 (888/888)\r\nオートバイ：8888 (888/888)";
			this.LabelCountSub.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.LabelCountSub.Paint += new System.Windows.Forms.PaintEventHandler(this.LabelCountSub_Paint);
			// 
			// UCRealTime
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.LabelCountTitle);
			this.Controls.Add(this.LabelCount);
			this.Controls.Add(this.LabelCountSub);
			this.Controls.Add(this.PBOffTime);
			this.Controls.Add(this.LabelLineName);
			this.Controls.Add(this.LabelLine1);
			this.Controls.Add(this.LabelTime);
			this.Controls.Add(this.ChartMain);
			this.Font = new System.Drawing.Font("メイリオ", 9F);
			this.Name = "UCRealTime";
			this.Size = new System.Drawing.Size(400, 442);
			this.Load += new System.EventHandler(this.UCRealTime_Load);
			this.Resize += new System.EventHandler(this.UCRealTime_Resize);
			((System.ComponentModel.ISupportInitialize)(this.PBOffTime)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ChartMain)).EndInit();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.PictureBox PBOffTime;
		private System.Windows.Forms.Label LabelLineName;
		private System.Windows.Forms.Label LabelLine1;
		private System.Windows.Forms.Label LabelTime;
		private System.Windows.Forms.DataVisualization.Charting.Chart ChartMain;
		private System.Windows.Forms.Label LabelCountTitle;
		private System.Windows.Forms.Label LabelCount;
		private System.Windows.Forms.Label LabelCountSub;
	}
}
