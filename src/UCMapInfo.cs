/*
 * Shows one map as a bordered row, with its picture on the left and its name in a large label on
 * the right; Init fills both after construction. Clicking the picture opens the image enlarged in
 * a modal FormZoomPicture.
 */
using System.Windows.Forms;

namespace AIBoxLineCountViewer
{
    public partial class UCMapInfo : UserControl
    {
        #region Constructor
        public UCMapInfo()
        {
            InitializeComponent();

            // Clears the designer placeholder text, so a row shows no name until Init supplies
            // one.
            LabelName.Text = "";
        }

        #endregion

        #region Public Functions
        public void Init(string name, System.Drawing.Image image)
        {
            LabelName.Text = name;
            PictureMain.Image = image;
        }

        #endregion

        #region Windows Form Events
        //************************************************************
        // 画像クリック時（拡大表示）
        //************************************************************
        private void PictureMain_Click(object sender, System.EventArgs e)
        {
            try
            {
                // A row that was never given an image does nothing when clicked.
                if (PictureMain.Image == null) return;

                using (FormZoomPicture f = new FormZoomPicture(PictureMain.Image))
                {
                    f.ShowDialog();
                }
            }
            catch (System.Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, "");
            }
        }
        #endregion

    }
}
