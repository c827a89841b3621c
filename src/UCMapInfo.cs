using System.Windows.Forms;

namespace AIBoxLineCountViewer
{
    public partial class UCMapInfo : UserControl
    {
        #region Constructor
        public UCMapInfo()
        {
            InitializeComponent();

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

    }
}
