/*
 * Shows a fixed, always-on-top disconnection alert with a close button, and reports its closing
 * through a callback. The FormClosed handler runs OnFormClosedAction however the form was closed,
 * and if that callback throws, the exception is only logged because the window is already gone.
 */
using System;
using System.Windows.Forms;

namespace AIBoxLineCountViewer
{
    /// <summary>
    /// AI BOX切断通知フォーム
    /// </summary>
    public partial class FormConnectionAlart : Form
    {
        /// <summary>
        /// フォームが閉じられたときに呼ばれる処理
        /// </summary>
        public Action OnFormClosedAction = null;

        /// <summary>
        /// コンストラクター
        /// </summary>
        public FormConnectionAlart()
        {
            InitializeComponent();
        }

        #region フォームコントロールイベント
        /// <summary>
        /// 閉じるボタンクリック時
        /// </summary>
        private void ButtonClose_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, this.Text);
            }
        }

        /// <summary>
        /// フォームが閉じられた後
        /// </summary>
        private void FormConnectionAlart_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // The field is null until an owner assigns a callback, and the null-conditional
                // call then does nothing.
                OnFormClosedAction?.Invoke();
            }
            catch (Exception ex)
            {
                CommonFunc.ErrLogWrite(ex);
            }
        }
        #endregion
    }
}
