using System.Drawing;
using System.Windows.Forms;

namespace AIBoxLineCountViewer
{
    /// <summary>
    /// 画像拡大表示フォーム
    /// </summary>
    public partial class FormZoomPicture : Form
    {
        /// <summary>
        /// コンストラクター
        /// </summary>
        public FormZoomPicture(Image image)
        {
            InitializeComponent();

            // The form receives KeyDown before the focused control, so any key closes it.
            this.KeyPreview = true;

            this.PictureBoxMain.Image = image;
        }

        #region フォームコントロールイベント
        /// <summary>
        /// キー押鍵時（任意のキー）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormZoomPicture_KeyDown(object sender, KeyEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 画像クリック時（マウスダウン）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PictureBoxMain_MouseDown(object sender, MouseEventArgs e)
        {
            // The picture box fills the form, so a click anywhere closes it.
            this.Close();
        }
        #endregion
    }
}
