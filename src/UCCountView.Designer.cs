namespace AIBoxLineCountViewer
{
    partial class UCCountView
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

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.LabelLine = new System.Windows.Forms.Label();
            this.LabelMap = new System.Windows.Forms.Label();
            this.LabelUuidCount = new System.Windows.Forms.Label();
            this.LabelCount = new System.Windows.Forms.Label();
            this.LabelTime = new System.Windows.Forms.Label();
            this.LabelKind = new System.Windows.Forms.Label();
            this.LabelCountA = new System.Windows.Forms.Label();
            this.LabelCountB = new System.Windows.Forms.Label();
            this.UpdateTimer = new System.Windows.Forms.Timer(this.components);
            this.FLPanel = new AIBoxLineCountViewer.DoubleBufferedFlowLayoutPanel();
            this.LabelUuidArea = new System.Windows.Forms.Label();
            this.LabelElement = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // LabelLine
            // 
            this.LabelLine.AutoSize = true;
            this.LabelLine.Location = new System.Drawing.Point(50, 6);
            this.LabelLine.Name = "LabelLine";
            this.LabelLine.Size = new System.Drawing.Size(44, 18);
            this.LabelLine.TabIndex = 0;
            this.LabelLine.Text = "ライン";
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
            // LabelUuidCount
            // 
            this.LabelUuidCount.AutoSize = true;
            this.LabelUuidCount.Location = new System.Drawing.Point(410, 6);
            this.LabelUuidCount.Name = "LabelUuidCount";
            this.LabelUuidCount.Size = new System.Drawing.Size(68, 18);
            this.LabelUuidCount.TabIndex = 0;
            this.LabelUuidCount.Text = "カウンター";
            // 
            // LabelCount
            // 
            this.LabelCount.AutoSize = true;
            this.LabelCount.Location = new System.Drawing.Point(186, 6);
            this.LabelCount.Name = "LabelCount";
            this.LabelCount.Size = new System.Drawing.Size(56, 18);
            this.LabelCount.TabIndex = 0;
            this.LabelCount.Text = "カウント";
            // 
            // LabelTime
            // 
            this.LabelTime.AutoSize = true;
            this.LabelTime.Location = new System.Drawing.Point(354, 6);
            this.LabelTime.Name = "LabelTime";
            this.LabelTime.Size = new System.Drawing.Size(56, 18);
            this.LabelTime.TabIndex = 0;
            this.LabelTime.Text = "更新時刻";
            // 
            // LabelKind
            // 
            this.LabelKind.AutoSize = true;
            this.LabelKind.Location = new System.Drawing.Point(94, 6);
            this.LabelKind.Name = "LabelKind";
            this.LabelKind.Size = new System.Drawing.Size(92, 18);
            this.LabelKind.TabIndex = 0;
            this.LabelKind.Text = "カウンター種別";
            // 
            // LabelCountA
            // 
            this.LabelCountA.AutoSize = true;
            this.LabelCountA.Location = new System.Drawing.Point(274, 6);
            this.LabelCountA.Name = "LabelCountA";
            this.LabelCountA.Size = new System.Drawing.Size(40, 18);
            this.LabelCountA.TabIndex = 0;
            this.LabelCountA.Text = "A方向";
            // 
            // LabelCountB
            // 
            this.LabelCountB.AutoSize = true;
            this.LabelCountB.Location = new System.Drawing.Point(314, 6);
            this.LabelCountB.Name = "LabelCountB";
            this.LabelCountB.Size = new System.Drawing.Size(40, 18);
            this.LabelCountB.TabIndex = 0;
            this.LabelCountB.Text = "B方向";
            // 
            // UpdateTimer
            // 
            this.UpdateTimer.Interval = 1000;
            this.UpdateTimer.Tick += new System.EventHandler(this.UpdateTimer_Tick);
            // 
            // FLPanel
            // 
            this.FLPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.FLPanel.AutoScroll = true;
            this.FLPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.FLPanel.Location = new System.Drawing.Point(3, 27);
            this.FLPanel.Name = "FLPanel";
            this.FLPanel.Size = new System.Drawing.Size(894, 170);
            this.FLPanel.TabIndex = 0;
            this.FLPanel.WrapContents = false;
            this.FLPanel.Scroll += new System.Windows.Forms.ScrollEventHandler(this.FLPanel_Scroll);
            this.FLPanel.Resize += new System.EventHandler(this.FLPanel_Resize);
            // 
            // LabelUuidArea
            // 
            this.LabelUuidArea.AutoSize = true;
            this.LabelUuidArea.Location = new System.Drawing.Point(478, 6);
            this.LabelUuidArea.Name = "LabelUuidArea";
            this.LabelUuidArea.Size = new System.Drawing.Size(44, 18);
            this.LabelUuidArea.TabIndex = 1;
            this.LabelUuidArea.Text = "エリア";
            // 
            // LabelElement
            // 
            this.LabelElement.AutoSize = true;
            this.LabelElement.Location = new System.Drawing.Point(242, 6);
            this.LabelElement.Name = "LabelElement";
            this.LabelElement.Size = new System.Drawing.Size(32, 18);
            this.LabelElement.TabIndex = 2;
            this.LabelElement.Text = "要素";
            // 
            // UCCountView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.LabelElement);
            this.Controls.Add(this.LabelUuidArea);
            this.Controls.Add(this.LabelCountB);
            this.Controls.Add(this.LabelCountA);
            this.Controls.Add(this.FLPanel);
            this.Controls.Add(this.LabelKind);
            this.Controls.Add(this.LabelTime);
            this.Controls.Add(this.LabelCount);
            this.Controls.Add(this.LabelUuidCount);
            this.Controls.Add(this.LabelMap);
            this.Controls.Add(this.LabelLine);
            this.Font = new System.Drawing.Font("メイリオ", 9F);
            this.Name = "UCCountView";
            this.Size = new System.Drawing.Size(900, 200);
            this.Load += new System.EventHandler(this.UCCountView_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Label LabelLine;
        private System.Windows.Forms.Label LabelMap;
        private System.Windows.Forms.Label LabelUuidCount;
        private System.Windows.Forms.Label LabelCount;
        private System.Windows.Forms.Label LabelTime;
        private System.Windows.Forms.Label LabelKind;
        private DoubleBufferedFlowLayoutPanel FLPanel;
        private System.Windows.Forms.Label LabelCountA;
        private System.Windows.Forms.Label LabelCountB;
        private System.Windows.Forms.Timer UpdateTimer;
        private System.Windows.Forms.Label LabelUuidArea;
        private System.Windows.Forms.Label LabelElement;
    }
}
