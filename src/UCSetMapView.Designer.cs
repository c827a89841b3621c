using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace AIBoxLineCountViewer
{
    partial class UCSetMapView
    {
        #region Dispose
        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが Dispose されるべき場合は true、Dispose されるべきでない場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region 部品の設計

        private IContainer components = null;

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.ButtonEdit = new Button();
            this.FLPanel = new FlowLayoutPanel();
            this.SuspendLayout();
            //
            // ButtonEdit
            //
            this.ButtonEdit.Location = new System.Drawing.Point(6, 6);
            this.ButtonEdit.Name = "ButtonEdit";
            this.ButtonEdit.Size = new System.Drawing.Size(100, 30);
            this.ButtonEdit.TabIndex = 0;
            this.ButtonEdit.Text = "登録／編集";
            this.ButtonEdit.UseVisualStyleBackColor = true;
            this.ButtonEdit.Click += new EventHandler(this.ButtonEdit_Click);
            // 
            // FLPanel
            // 
            this.FLPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.FLPanel.AutoScroll = true;
            this.FLPanel.FlowDirection = FlowDirection.TopDown;
            this.FLPanel.Location = new System.Drawing.Point(3, 42);
            this.FLPanel.Name = "FLPanel";
            this.FLPanel.Size = new System.Drawing.Size(394, 155);
            this.FLPanel.TabIndex = 0;
            this.FLPanel.WrapContents = false;
            this.FLPanel.Resize += new EventHandler(this.FLPanel_Resize);
            // 
            // UCSetMapView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.FLPanel);
            this.Controls.Add(this.ButtonEdit);
            this.Font = new System.Drawing.Font("メイリオ", 9F);
            this.Name = "UCSetMapView";
            this.Size = new System.Drawing.Size(400, 200);
            this.ResumeLayout(false);
        }
        private Button ButtonEdit;
        private FlowLayoutPanel FLPanel;
    }

    #endregion
}
