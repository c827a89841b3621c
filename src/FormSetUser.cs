/*
 * Lets the user view the registered users and add, edit or delete them in this form's own list,
 * and choose a user for automatic login. On load, the entries of UserFunc.Users are copied into
 * Users and shown in the list view in the same order. Every change keeps the two at the same
 * indexes, and after each add, edit or delete the auto-login list is rebuilt. What may be done
 * depends on whether UserFunc.LoginUser is an administrator. Only the OK button writes the list
 * back to UserFunc.Users, saves it, and then stores the auto-login ID in AplSet.Xd.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace AIBoxLineCountViewer
{
    /// <summary>
    /// ユーザー設定フォーム
    /// </summary>
    public partial class FormSetUser : Form
    {
        /// <summary>
        /// ユーザー情報一覧
        /// </summary>
        private List<UserFunc.UserInfo>? Users = new List<UserFunc.UserInfo>();

        /// <summary>
        /// コンストラクター
        /// </summary>
        public FormSetUser()
        {
            InitializeComponent();

            ListViewUsers.Columns.Add("ユーザーID", 140);
            ListViewUsers.Columns.Add("種別", 60);

            // The add and auto-login controls start disabled in the designer and are enabled only
            // for an administrator; with no logged-in user they stay disabled.
            if (UserFunc.LoginUser != null)
            {
                BtnAdd.Enabled = ChkAutoLogin.Enabled = CmbAutoLoginUid.Enabled = UserFunc.LoginUser.Admin;
            }
        }

        /// <summary>
        /// ユーザーを一覧に追加
        /// </summary>
        /// <param name="user"></param>
        private void AddUser(UserFunc.UserInfo user)
        {
            // Adding to Users and to the list view in one place keeps their indexes aligned.
            // BtnEdit_Click and BtnDel_Click rely on this when they use a list view position as an
            // index into Users. The Tag holds the same object for later reads.
            Users!.Add(user);

            ListViewItem item = new ListViewItem(user.Uid);
            item.SubItems.Add(user.Admin ? "管理者" : "一般");
            item.Tag = user;
            ListViewUsers.Items.Add(item);
        }

        #region フォームコントロールイベント
        /// <summary>
        /// フォーム起動時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormSetUser_Load(object sender, EventArgs e)
        {
            try
            {
                // The entries are copied into this form's own list, so UserFunc.Users itself is
                // not changed until BtnOk_Click replaces it.
                foreach (UserFunc.UserInfo user in UserFunc.Users!)
                {
                    AddUser(user);
                }

                // Setting Checked to true raises ChkAutoLogin_CheckedChanged, which fills
                // CmbAutoLoginUid from Users, so the loop below has items to search. If no ID
                // matches, the first user, chosen by that handler, stays selected.
                ChkAutoLogin.Checked = !string.IsNullOrEmpty(AplSet.Xd!.AutoLoginUid);
                if (ChkAutoLogin.Checked)
                {
                    for (int i = 0; i < CmbAutoLoginUid.Items.Count; i++)
                    {
                        if (CmbAutoLoginUid.Items[i].Equals(AplSet.Xd.AutoLoginUid))
                        {
                            CmbAutoLoginUid.SelectedIndex = i;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, this.Text);
            }
        }

        /// <summary>
        /// ユーザー追加ボタンクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnAdd_Click(object? sender, EventArgs e)
        {
            try
            {
                // Adding is refused once the form's list holds 30 entries, counting entries not
                // yet saved.
                int maxUsers = 30;
                if (Users!.Count >= maxUsers)
                {
                    MessageBox.Show($"登録できるユーザー数は{maxUsers}までです。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    // Passing Users lets the edit dialog reject an ID that is already in this
                    // form's unsaved list.
                    using (var form = new FormEditUser(true, Users))
                    {
                        if (form.ShowDialog() == DialogResult.OK)
                        {
                            AddUser(form.UInfo!);

                            // This rebuilds the auto-login list so it includes the new user. When
                            // the box is checked, the selected user stays selected.
                            ChkAutoLogin_CheckedChanged(null, null);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, this.Text);
            }
        }

        /// <summary>
        /// ユーザー編集ボタンクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnEdit_Click(object? sender, EventArgs e)
        {
            try
            {
                // The edit button is enabled only while a row is selected, and the row's Tag is
                // the entry shown in that row.
                UserFunc.UserInfo userInfo = (UserFunc.UserInfo)ListViewUsers.SelectedItems[0].Tag;
                using (FormEditUser form = new FormEditUser(false, Users, userInfo))
                {
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        // The row is rebuilt from the object returned by the dialog and put back
                        // at the same position, so the original object is not changed.
                        ListViewItem item = new ListViewItem(form.UInfo!.Uid);
                        item.SubItems.Add(form.UInfo!.Admin ? "管理者" : "一般");
                        item.Tag = form.UInfo!;

                        int index = ListViewUsers.SelectedIndices[0];
                        ListViewUsers.BeginUpdate();
                        ListViewUsers.Items.RemoveAt(index);
                        ListViewUsers.Items.Insert(index, item);
                        ListViewUsers.Items[index].Selected = true;
                        // After reselecting, SelectedIndices[0] equals index, so the entry in
                        // Users at the same position is replaced and the two stay in step.
                        Users![ListViewUsers.SelectedIndices[0]] = (UserFunc.UserInfo)item.Tag;

                        // Rebuilding keeps the auto-login choice when the ID is unchanged. If the
                        // selected ID was renamed, IndexOf returns -1 and the first user is
                        // selected instead.
                        if (UserFunc.LoginUser!.Admin) 
                        {
                            ChkAutoLogin_CheckedChanged(null, null);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, this.Text);
            }
            finally
            {
                // EndUpdate runs in finally so the list view resumes drawing even when a step
                // after BeginUpdate throws.
                ListViewUsers.EndUpdate();
            }
        }

        /// <summary>
        /// ユーザー削除ボタンクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnDel_Click(object? sender, EventArgs e)
        {
            try
            {
                ListViewItem item = ListViewUsers.SelectedItems[0];
                UserFunc.UserInfo user = (UserFunc.UserInfo)item.Tag;
                // This is the same rule that keeps the delete button disabled: the logged-in user
                // cannot be removed.
                if (!user.Uid.Equals(UserFunc.LoginUserID))
                {
                    // item.Index is read while the row is still in the list view, so Users is
                    // removed first, at the same position as the row.
                    Users!.RemoveAt(item.Index);
                    ListViewUsers.Items.RemoveAt(item.Index);

                    // The deleted ID leaves the auto-login list. If it was the one selected, the
                    // first remaining user is selected.
                    ChkAutoLogin_CheckedChanged(null, null);
                }
                else
                {
                    MessageBox.Show("ログイン中のユーザーを削除することはできません。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, this.Text);
            }
        }

        /// <summary>
        /// リスト選択が変更されたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ListViewUsers_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (ListViewUsers.SelectedItems.Count > 0)
                {
                    UserFunc.UserInfo user = (UserFunc.UserInfo)ListViewUsers.SelectedItems[0].Tag;

                    // Administrators may edit any row and delete any row except their own. Other
                    // users may edit only their own row, and the delete button is never enabled
                    // for them.
                    if (UserFunc.LoginUser!.Admin)
                    {
                        BtnEdit.Enabled = true;
                        BtnDel.Enabled = !user.Uid.Equals(UserFunc.LoginUserID);
                    }
                    else
                    {
                        BtnEdit.Enabled = user.Uid.Equals(UserFunc.LoginUserID);
                    }
                }
                else
                {
                    BtnEdit.Enabled = BtnDel.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, this.Text);
            }
        }

        /// <summary>
        /// ユーザーをダブルクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ListViewUsers_DoubleClick(object sender, EventArgs e)
        {
            // A double-click follows the edit button's enabled state, so it cannot bypass the
            // rules in ListViewUsers_SelectedIndexChanged.
            if (BtnEdit.Enabled)
            {
                BtnEdit_Click(null, null);
            }
        }

        /// <summary>
        /// 自動ログイン人チェックが変わった時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChkAutoLogin_CheckedChanged(object? sender, EventArgs? e)
        {
            try
            {
                // This handler is also called directly with null arguments after an add, edit or
                // delete to rebuild the list. The combo can be used only by an administrator while
                // the box is checked.
                CmbAutoLoginUid.Enabled = UserFunc.LoginUser!.Admin && ChkAutoLogin.Checked;
                if (ChkAutoLogin.Checked)
                {
                    // 選択中のユーザーがリストに残っていれば選択し直す
                    string selected = CmbAutoLoginUid.Text;
                    CmbAutoLoginUid.Items.Clear();
                    foreach (UserFunc.UserInfo user in Users!)
                    {
                        CmbAutoLoginUid.Items.Add(user.Uid);
                    }
                    // IndexOf gives -1 when the previous text is empty or no longer in the list.
                    // Math.Max turns that into 0, so the first user is selected: after deleting
                    // "b" from "a","b","c" while "b" was selected, "a" is selected.
                    CmbAutoLoginUid.SelectedIndex = Math.Max(CmbAutoLoginUid.Items.IndexOf(selected), 0);
                }
                else
                {
                    // Once unchecked, the list is empty; BtnOk_Click then stores an empty
                    // auto-login ID because it checks Checked, not the combo text.
                    CmbAutoLoginUid.Items.Clear();
                }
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
                //ユーザー一覧の反映
                UserFunc.Users = Users;
                // The auto-login ID is stored only when SaveUsers reports success. The designer
                // sets this button's DialogResult to OK, so the dialog closes after this handler
                // whether or not saving succeeded.
                if (UserFunc.SaveUsers())
                {
                    //自動ログインユーザーの保存
                    AplSet.Xd!.AutoLoginUid = ChkAutoLogin.Checked ? CmbAutoLoginUid.Text : "";
                    AplSet.SaveSetting();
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
