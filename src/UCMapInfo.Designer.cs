using System.Windows.Forms;
using System.ComponentModel;

namespace AIBoxLineCountViewer
{
    partial class UCMapInfo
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
            PictureMain = new PictureBox();
            LabelName = new Label();
            ((ISupportInitialize)PictureMain).BeginInit();
            SuspendLayout();
            // 
            // PictureMain
            // 
            PictureMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            PictureMain.BackColor = System.Drawing.Color.Black;
            PictureMain.BorderStyle = BorderStyle.FixedSingle;
            PictureMain.Location = new System.Drawing.Point(6, 3);
            PictureMain.Name = "PictureMain";
            PictureMain.Size = new System.Drawing.Size(400, 200);
            PictureMain.SizeMode = PictureBoxSizeMode.Zoom;
            PictureMain.TabIndex = 0;
            PictureMain.TabStop = false;
            PictureMain.Click += PictureMain_Click;
            // 
            // LabelName
            // 
            LabelName.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            LabelName.Font = new System.Drawing.Font("メイリオ", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)128);
            LabelName.Location = new System.Drawing.Point(412, 3);
            LabelName.Name = "LabelName";
            LabelName.Size = new System.Drawing.Size(406, 200);
            LabelName.TabIndex = 1;
            LabelName.Text = "名前";
            LabelName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UCSetMaps
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = System.Drawing.Color.White;
            BorderStyle = BorderStyle.FixedSingle;
            Controls.Add(LabelName);
            Controls.Add(PictureMain);
            Font = new System.Drawing.Font("メイリオ", 9F);
            Margin = new Padding(0);
            Name = "UCSetMaps";
            Size = new System.Drawing.Size(821, 206);
            ((ISupportInitialize)PictureMain).EndInit();
            ResumeLayout(false);
        }
        private PictureBox PictureMain;
        private Label LabelName;
    }


    #endregion
}
