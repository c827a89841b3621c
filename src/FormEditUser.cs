/*
 * Runs a modal dialog that collects a user ID, a password typed twice, and an administrator or
 * general kind, and hands them back as a new UserInfo in UInfo with DialogResult.OK. Callers pass
 * the current user list for the ID duplicate check and, in edit mode, the existing entry to
 * prefill the boxes. While the user types, only a quick check enables the OK button. The click
 * handler then runs the full checks in order: duplicate ID, the logged-in user's restrictions, and
 * the password length and characters. Only on success does it set DialogResult; otherwise it shows
 * a message and the dialog stays open.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace AIBoxLineCountViewer
{
    /// <summary>
    /// ユーザー編集フォーム
    /// </summary>
    public partial class FormEditUser : Form
    {
        /// <summary>
        /// ユーザー一覧
        /// </summary>
        private List<UserFunc.UserInfo>? Users;

        /// <summary>
        /// ユーザー情報
        /// </summary>
        public UserFunc.UserInfo? UInfo;

        /// <summary>
        /// 追加モードフラグ
        /// </summary>
        bool ModeAdd;

        /// <summary>
        /// コンストラクター(通常)
        /// </summary>
        public FormEditUser(bool modeAdd, List<UserFunc.UserInfo>? users, UserFunc.UserInfo? info = null)
        {
            InitializeComponent();

            // Users is read only by BtnOk_Click for the duplicate check; when it is null that
            // check is skipped, as happens with the administrator-only constructor.
            Users = users;
            UInfo = info;
            ModeAdd = modeAdd;

            // Index 0 is the administrator item and 1 the general item, in the designer's order;
            // BtnOk_Click maps index 0 back to Admin = true.
            CmbKind.SelectedIndex = 0;

            Text = modeAdd ? "ユーザー登録" : "ユーザー編集";

            // Prefilling happens only in edit mode with an entry; the confirmation box is left
            // empty, so OK stays disabled until the password is typed again.
            if (!modeAdd && info != null)
            {
                CmbKind.SelectedIndex = !info.Admin ? 1 : 0;

                TxtBoxUid.Text = info.Uid;
                TxtBoxPass.Text = info.Pass;

                // The logged-in user cannot change their own ID or kind here; BtnOk_Click checks
                // the same rule again.
                CmbKind.Enabled = TxtBoxUid.Enabled = !info.Uid.Equals(UserFunc.LoginUserID);
            }
        }

        /// <summary>
        /// コンストラクター(管理者のみ)
        /// </summary>
        /// <param name="modeAdmin"></param>
        public FormEditUser(bool modeAdmin) : this(true, null, null)
        {
            // This runs after the chained constructor has set add mode with no user list; the kind
            // stays locked on index 0, so the user created here is always an administrator.
            if (modeAdmin)
            {
                this.StartPosition = FormStartPosition.CenterScreen;
                CmbKind.Enabled = false;
            }
        }

        #region フォームコントロールイベント
        /// <summary>
        /// パスワード見えるチェックが変わったとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChkShowPass_CheckedChanged(object? sender, EventArgs e)
        {
            try
            {
                // When the box is checked, masking is turned off and the password shows as plain
                // text.
                TxtBoxPass.UseSystemPasswordChar = !ChkShowPass.Checked;
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, this.Text);
            }
        }

        /// <summary>
        /// パスワード見えるチェック(確認)が変わったとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChkShowPass2_CheckedChanged(object? sender, EventArgs? e)
        {
            try
            {
                TxtBoxPass2.UseSystemPasswordChar = !ChkShowPass2.Checked;
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, this.Text);
            }
        }

        /// <summary>
        /// テキストボックスのテキストが変わった時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TxtBox_TextChanged(object? sender, EventArgs? e)
        {
            try
            {
                // This is a quick check only. For example, ID "a" with password "abc12" (5
                // characters) keeps OK disabled, while "abc123" typed in both boxes enables it;
                // BtnOk_Click then applies the character rules.
                BtnOk.Enabled =
                    !string.IsNullOrEmpty(TxtBoxUid.Text) &&
                    TxtBoxPass.Text.Length >= 6 &&
                    TxtBoxPass.Text.Equals(TxtBoxPass2.Text);
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, this.Text);
            }
        }

        /// <summary>
        /// OKボタンクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnOk_Click(object? sender, EventArgs e)
        {
            try
            {
                // In add mode, any equal ID counts as a duplicate. In edit mode, keeping the
                // original ID is allowed: editing "taro" and leaving "taro" finds no duplicate
                // even though the list contains it, while renaming it to an ID held by another
                // entry does.
                bool isDuplicateUid = false;
                if (Users != null)
                {
                    foreach (UserFunc.UserInfo uInfo in Users)
                    {
                        if ((ModeAdd && TxtBoxUid.Text.Equals(uInfo.Uid)) ||
                            (!ModeAdd && !TxtBoxUid.Text.Equals(UInfo!.Uid) && TxtBoxUid.Text.Equals(uInfo.Uid)))
                        {
                            isDuplicateUid = true;
                            break;
                        }
                    }
                }

                bool isValid = false;

                if (isDuplicateUid)
                {
                    MessageBox.Show("ユーザーIDが重複しています。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else if (UInfo != null && UInfo.Uid.Equals(UserFunc.LoginUserID))
                {
                    // For the logged-in user's own entry, both the kind and the ID must match what
                    // was stored, even though the constructor already disabled those controls.
                    if (!UInfo.Admin.Equals(CmbKind.SelectedIndex == 0))
                    {
                        MessageBox.Show("ログイン中のユーザー種別は変更できません。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else if (!UInfo.Uid.Equals(TxtBoxUid.Text))
                    {
                        MessageBox.Show("ログイン中のユーザーIDは変更できません。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else
                    {
                        isValid = true;
                    }
                }
                else
                {
                    isValid = true;
                }

                if (isValid)
                {
                    // The pattern accepts one or more ASCII letters, digits and the listed symbols
                    // and nothing else; the length is checked before it.
                    string regexPassword = @"^[a-zA-Z0-9!@#$%^&*()]+$";
                    string password = TxtBoxPass.Text;

                    // The rules are checked in this order, so only the first one that fails is
                    // reported.
                    if (!password.Equals(TxtBoxPass2.Text))
                    {
                        MessageBox.Show("パスワードを確認してください。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else if (password.Length < 6 || password.Length > 20)
                    {
                        MessageBox.Show("パスワードは6文字以上20文字以下で設定してください。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else if (!Regex.IsMatch(password, regexPassword))
                    {
                        MessageBox.Show("パスワードは英大文字、英小文字、数字、および[!@#$%^&*()]で設定してください。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else
                    {
                        // A new object is built instead of changing the one passed in, so the
                        // caller's entry stays as it was until the caller stores UInfo. Setting
                        // DialogResult closes the dialog; none of the failure paths do this,
                        // because BtnOk has no DialogResult set in the designer.
                        UInfo = new UserFunc.UserInfo()
                        {
                            Uid = TxtBoxUid.Text,
                            Pass = password,
                            Admin = CmbKind.SelectedIndex == 0,
                        };
                        this.DialogResult = DialogResult.OK;
                    }
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, this.Text);
            }
        }
        #endregion
    }
}
