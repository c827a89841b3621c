/*
 * Checks an entered user ID and password against UserFunc's user list. On success it leaves the
 * matched user in UserFunc.LoginUser and ends the dialog with DialogResult.OK. Cancel or Esc ends
 * it without OK.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace AIBoxLineCountViewer
{
    /// <summary>
    /// ログインフォーム
    /// </summary>
    public partial class FormLogin : Form
    {
        /// <summary>
        /// コンストラクター
        /// </summary>
        public FormLogin()
        {
            InitializeComponent();

            Text = string.Format("{0} ログイン", AplSet.AplName);
        }

        #region フォームコントロールイベント
        /// <summary>
        /// OKボタンクリック時
        /// </summary>
        private void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // This stores the first non-null user whose Uid equals the entered text, or null
                // if none matches, before the check runs; CheckLoginPass receives only the
                // password text.
                UserFunc.LoginUser = UserFunc.Users.FirstOrDefault(a => a != null && a.Uid == TextBoxUid.Text);
                // An empty ID is refused even if some user has an empty Uid, and both kinds of
                // failure show the same message.
                if (string.IsNullOrEmpty(TextBoxUid.Text) || !UserFunc.CheckLoginPass(TextBoxPass.Text))
                {
                    // This clears the user so that a failed attempt leaves no one logged in.
                    UserFunc.LoginUser = null;
                    MessageBox.Show("ユーザーIDまたはパスワードが違います。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                SystemLog.WriteInformation(string.Format("ユーザーログイン[{0}]", UserFunc.LoginUserID));
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, this.Text);
            }
        }
        #endregion
    }
}
