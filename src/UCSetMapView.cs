/*
 * Lists every entry of CounterData.Maps as a UCMapInfo row stacked in a scrolling top-down panel.
 * The rows are rebuilt whenever the map list editor closes with OK, and UpdateData is then raised.
 * Every row is stretched to the panel's client width.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace AIBoxLineCountViewer
{
    public partial class UCSetMapView : UserControl
    {
        #region Constructor
        public UCSetMapView()
        {
            InitializeComponent();

            InitControls();

            // Read only at construction, so UserFunc.LoginUser must already be set; a later change
            // of user does not update the button.
            ButtonEdit.Enabled = UserFunc.LoginUser.Admin;
        }
        #endregion

        #region Events
        /// <summary>
        /// Invoked after a successful edit, once the rows are rebuilt; when null, nobody is
        /// notified.
        /// </summary>
        public Action UpdateData = null;

        #region Windows Form Events
        //************************************************************
        // 登録／編集
        //************************************************************
        private void ButtonEdit_Click(object sender, EventArgs e)
        {
            try
            {
                using (FormMapList f = new FormMapList())
                {
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        InitControls();
                        UpdateData?.Invoke();
                    }
                }

            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, "");
            }
        }
        #endregion
        #endregion

        #region Private Functions
        //************************************************************
        // コントロールの初期化
        //************************************************************
        private void InitControls()
        {
            #region 表示コントロールの取得と削除
            // Copies the rows to a list before removing them, so the Controls collection is not
            // changed while it is enumerated. Each removed row is also disposed.
            foreach (UCMapInfo uc in FLPanel.Controls.OfType<UCMapInfo>().ToList())
            {
                FLPanel.Controls.Remove(uc);
                uc.Dispose();
            }
            #endregion
            for (int idx = 0; idx < CounterData.Maps.Count; idx++)
            {
                UCMapInfo uc = new UCMapInfo();
                uc.Init(CounterData.Maps[idx].Name, CounterData.Maps[idx].Img);
                FLPanel.Controls.Add(uc);
            }

            // New rows start at their designer width of 821, so they are fitted to the panel at
            // once instead of waiting for the next resize.
            FLPanel_Resize(null, null);
        }

        //************************************************************
        // 表示領域の調整
        //************************************************************
        private void FLPanel_Resize(object sender, EventArgs e)
        {
            try
            {
                int cwid = FLPanel.ClientSize.Width;

                foreach (UCMapInfo uc in FLPanel.Controls.OfType<UCMapInfo>().ToList())
                {
                    uc.Width = cwid;
                }

            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, "");
            }
        }
        #endregion

    }
}
