using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace AIBoxLineCountViewer
{
    partial class UCCounter
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定してください。その他の場合は false を指定してください。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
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
            ChartMain = new System.Windows.Forms.DataVisualization.Charting.Chart();
            LabelCounterInfo = new Label();
            LabelLine = new Label();
            LabelMap = new Label();
            LabelCount = new Label();
            LabelTime = new Label();
            LabelKind = new Label();
            LabelCountA = new Label();
            LabelCountB = new Label();
            LabelAreaInfo = new Label();
            LabelElement = new Label();
            ((System.ComponentModel.ISupportInitialize)ChartMain).BeginInit();
            SuspendLayout();
            //
            // ChartMain
            //
            chartArea1.AxisX.IsMarginVisible = false;
            chartArea1.Name = "ChartArea1";
            ChartMain.ChartAreas.Add(chartArea1);
            ChartMain.Dock = DockStyle.Right;
            ChartMain.Location = new Point(970, 0);
            ChartMain.Name = "ChartMain";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = SeriesChartType.Spline;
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
            ChartMain.Series.Add(series1);
            ChartMain.Size = new Size(350, 92);
            ChartMain.TabIndex = 0;
            //
            // LabelCounterInfo
            //
            LabelCounterInfo.AutoEllipsis = true;
            LabelCounterInfo.Font = new Font("メイリオ", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 128);
            LabelCounterInfo.Location = new Point(652, 37);
            LabelCounterInfo.Name = "LabelCounterInfo";
            LabelCounterInfo.Size = new Size(150, 23);
            LabelCounterInfo.TabIndex = 0;
            LabelCounterInfo.Text = "CounterInfo";
            LabelCounterInfo.TextAlign = ContentAlignment.MiddleCenter;
            //
            // LabelLine
            //
            LabelLine.AutoEllipsis = true;
            LabelLine.Font = new Font("メイリオ", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 128);
            LabelLine.Location = new Point(58, 37);
            LabelLine.Name = "LabelLine";
            LabelLine.Size = new Size(55, 23);
            LabelLine.TabIndex = 0;
            LabelLine.Text = "ライン";
            LabelLine.TextAlign = ContentAlignment.MiddleCenter;
            //
            // LabelMap
            //
            LabelMap.AutoEllipsis = true;
            LabelMap.Font = new Font("メイリオ", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 128);
            LabelMap.Location = new Point(3, 37);
            LabelMap.Name = "LabelMap";
            LabelMap.Size = new Size(55, 23);
            LabelMap.TabIndex = 0;
            LabelMap.Text = "マップ";
            LabelMap.TextAlign = ContentAlignment.MiddleCenter;
            //
            // LabelCount
            //
            LabelCount.AutoEllipsis = true;
            LabelCount.Font = new Font("メイリオ", 12F, FontStyle.Bold, GraphicsUnit.Point, 128);
            LabelCount.Location = new Point(228, 30);
            LabelCount.Name = "LabelCount";
            LabelCount.Size = new Size(79, 36);
            LabelCount.TabIndex = 0;
            LabelCount.Text = "8888";
            LabelCount.TextAlign = ContentAlignment.MiddleCenter;
            //
            // LabelTime
            //
            LabelTime.AutoEllipsis = true;
            LabelTime.Font = new Font("メイリオ", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 128);
            LabelTime.Location = new Point(487, 38);
            LabelTime.Name = "LabelTime";
            LabelTime.Size = new Size(165, 20);
            LabelTime.TabIndex = 0;
            LabelTime.Text = "XXXX/XX/XX XX:XX:XX";
            LabelTime.TextAlign = ContentAlignment.MiddleCenter;
            //
            // LabelKind
            //
            LabelKind.AutoEllipsis = true;
            LabelKind.Font = new Font("メイリオ", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 128);
            LabelKind.Location = new Point(113, 37);
            LabelKind.Name = "LabelKind";
            LabelKind.Size = new Size(115, 23);
            LabelKind.TabIndex = 0;
            LabelKind.Text = "カウンター種別";
            LabelKind.TextAlign = ContentAlignment.MiddleCenter;
            //
            // LabelCountA
            //
            LabelCountA.AutoEllipsis = true;
            LabelCountA.Font = new Font("メイリオ", 12F, FontStyle.Bold, GraphicsUnit.Point, 128);
            LabelCountA.Location = new Point(347, 30);
            LabelCountA.Name = "LabelCountA";
            LabelCountA.Size = new Size(70, 36);
            LabelCountA.TabIndex = 0;
            LabelCountA.Text = "8888";
            LabelCountA.TextAlign = ContentAlignment.MiddleCenter;
            //
            // LabelCountB
            //
            LabelCountB.AutoEllipsis = true;
            LabelCountB.Font = new Font("メイリオ", 12F, FontStyle.Bold, GraphicsUnit.Point, 128);
            LabelCountB.Location = new Point(417, 30);
            LabelCountB.Name = "LabelCountB";
            LabelCountB.Size = new Size(70, 36);
            LabelCountB.TabIndex = 0;
            LabelCountB.Text = "8888";
            LabelCountB.TextAlign = ContentAlignment.MiddleCenter;
            //
            // LabelAreaInfo
            //
            LabelAreaInfo.AutoEllipsis = true;
            LabelAreaInfo.Font = new Font("メイリオ", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 128);
            LabelAreaInfo.Location = new Point(802, 37);
            LabelAreaInfo.Name = "LabelAreaInfo";
            LabelAreaInfo.Size = new Size(150, 23);
            LabelAreaInfo.TabIndex = 0;
            LabelAreaInfo.Text = "AreaInfo";
            LabelAreaInfo.TextAlign = ContentAlignment.MiddleCenter;
            //
            // LabelElement
            //
            LabelElement.AutoEllipsis = true;
            LabelElement.Font = new Font("メイリオ", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 128);
            LabelElement.Location = new Point(307, 37);
            LabelElement.Name = "LabelElement";
            LabelElement.Size = new Size(40, 23);
            LabelElement.TabIndex = 1;
            LabelElement.Text = "要素";
            LabelElement.TextAlign = ContentAlignment.MiddleCenter;
            //
            // UCCounter
            //
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = Color.White;
            BorderStyle = BorderStyle.FixedSingle;
            Controls.Add(LabelElement);
            Controls.Add(LabelAreaInfo);
            Controls.Add(LabelCountB);
            Controls.Add(LabelCountA);
            Controls.Add(LabelKind);
            Controls.Add(LabelTime);
            Controls.Add(LabelCount);
            Controls.Add(LabelCounterInfo);
            Controls.Add(LabelLine);
            Controls.Add(LabelMap);
            Controls.Add(ChartMain);
            Font = new Font("メイリオ", 9F);
            Margin = new Padding(0);
            Name = "UCCounter";
            Size = new Size(1320, 92);
            ((System.ComponentModel.ISupportInitialize)ChartMain).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private Label LabelCounterInfo;
        private Label LabelLine;
        private Label LabelMap;
        private Label LabelCount;
        private Label LabelTime;
        private Label LabelKind;
        private Label LabelCountA;
        private Label LabelCountB;
        private Label LabelAreaInfo;
        private Label LabelElement;
        private System.Windows.Forms.DataVisualization.Charting.Chart ChartMain;
    }
}
