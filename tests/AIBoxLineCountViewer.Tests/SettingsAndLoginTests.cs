/*
 * Checks the AplSet settings file, the users file and the login steps in Program. Settings and
 * users live in files beside the application. Their paths are kept here so tests can delete or
 * corrupt them, or read what was written. Dialog tests open forms from Program or FormSetUser and
 * answer them by filling the named text boxes; EnterUser does this for the user registration form.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AIBoxLineCountViewer.Tests
{
    public class SettingsAndLoginTests : TestBase
    {
        /// <summary>
        /// Deleted or overwritten with broken XML to test the reset path.
        /// </summary>
        private static readonly string XmlFile = Path.Combine(Application.StartupPath, "AplSet.xml");
        /// <summary>
        /// Read back to check that no password was written as plain text.
        /// </summary>
        private static readonly string UserFile = Path.Combine(Application.StartupPath, "users");

        [Fact]
        public void SettingsAreSavedAndLoaded()
        {
            AplSet.Xd.AIBox.IP = "127.0.0.1";
            AplSet.Xd.AIBox.Port = 8080;
            AplSet.Xd.CountLogKeepDays = 30;
            // The assertion expects exactly these two widths, so the list must be empty when the
            // test begins.
            AplSet.Xd.EventListViewColumnWidths.AddRange(new[] { 100, 200 });
            Assert.True(AplSet.SaveSetting());

            AplSet.Xd = new AplSet.XMLData();
            Assert.True(AplSet.LoadSetting());
            Assert.Equal("127.0.0.1", AplSet.Xd.AIBox.IP);
            Assert.Equal(8080, AplSet.Xd.AIBox.Port);
            Assert.Equal(30, AplSet.Xd.CountLogKeepDays);
            Assert.Equal(new[] { 100, 200 }, AplSet.Xd.EventListViewColumnWidths);
        }

        [Fact]
        public void MissingOrBrokenSettingsAreResetWithAMessage()
        {
            // A null value deletes the file; the other value is XML cut off in the middle of an
            // element.
            foreach (string content in new[] { null, "<XMLData><AIBox>" })
            {
                if (content == null) File.Delete(XmlFile); else File.WriteAllText(XmlFile, content);
                // A non empty address makes the reset to "" visible.
                AplSet.Xd.AIBox.IP = "10.0.0.1";
                int dialogs = 0;
                Ui.Run(() =>
                {
                    using (Ui.OnDialog(f => { dialogs++; f.Close(); }))
                    {
                        AplSet.Initialize();
                    }
                });
                Assert.True(dialogs >= 1);
                Assert.Equal("", AplSet.Xd.AIBox.IP);
                // LoadSetting succeeding afterwards shows that a readable settings file is left in
                // place.
                Assert.True(AplSet.LoadSetting());
            }
        }

        [Fact]
        public void MacIsComparedAsANumber()
        {
            AplSet.Xd.AIBox.Mac = "00:1A:2B:3C:4D:5E";
            // Separators and letter case do not matter; a different last byte and text that is not
            // a MAC both fail.
            Assert.True(AplSet.CheckMac("00-1a-2b-3c-4d-5e"));
            Assert.False(AplSet.CheckMac("00:1A:2B:3C:4D:5F"));
            Assert.False(AplSet.CheckMac("not a mac"));
        }

        [Fact]
        public void UsersFileRoundTripAndLoginCheck()
        {
            UserFunc.Users.Add(new UserFunc.UserInfo { Uid = "admin", Pass = "admin123", Admin = true });
            UserFunc.Users.Add(new UserFunc.UserInfo { Uid = "user1", Pass = "pass123", Admin = false });
            Assert.True(UserFunc.SaveUsers());
            // 保存されたファイルは平文を含まない
            Assert.DoesNotContain("admin123", File.ReadAllText(UserFile));

            UserFunc.Users.Clear();
            Assert.True(UserFunc.LoadUsers());
            Assert.Equal(new[] { "admin", "user1" }, UserFunc.Users.Select(u => u.Uid));
            Assert.True(UserFunc.ContainAdmin);

            UserFunc.LoginUser = UserFunc.Users[1];
            // The check uses LoginUser: user1's password passes and admin's fails. With nobody
            // logged in, even an empty password fails.
            Assert.True(UserFunc.CheckLoginPass("pass123"));
            Assert.False(UserFunc.CheckLoginPass("admin123"));
            UserFunc.LoginUser = null;
            Assert.False(UserFunc.CheckLoginPass(""));
        }

        /// <summary>
        /// ユーザー登録画面に ID とパスワードを入れて OK を押す
        /// </summary>
        private static void EnterUser(Form f, string uid, string pass)
        {
            // Other forms, such as messages, are left to the caller. Both password boxes get the
            // same value so that the confirmation matches.
            if (!(f is FormEditUser)) return;
            Ui.Find<TextBox>(f, "TxtBoxUid").Text = uid;
            Ui.Find<TextBox>(f, "TxtBoxPass").Text = pass;
            Ui.Find<TextBox>(f, "TxtBoxPass2").Text = pass;
            Ui.Find<Button>(f, "BtnOk").PerformClick();
        }

        [Fact]
        public void FirstAdminIsRegisteredAndSaved()
        {
            // Without the users file, registration starts from nothing.
            File.Delete(UserFile);
            bool ok = false;
            Ui.Run(() =>
            {
                using (Ui.OnDialog(f => EnterUser(f, "boss", "boss1234")))
                {
                    ok = Program.RegisterFirstAdmin();
                }
            });
            Assert.True(ok);
            UserFunc.Users.Clear();
            // Reloading shows that the new user was saved as the single admin.
            Assert.True(UserFunc.LoadUsers());
            Assert.True(UserFunc.Users.Single().Admin);
            Assert.Equal("boss", UserFunc.Users.Single().Uid);
        }

        [Fact]
        public void CancellingTheFirstAdminEndsTheStart()
        {
            bool ok = true;
            Ui.Run(() =>
            {
                using (Ui.OnDialog(f => f.Close()))
                {
                    // Every form is closed, so registration is cancelled, false comes back and no
                    // user is added.
                    ok = Program.RegisterFirstAdmin();
                }
            });
            Assert.False(ok);
            Assert.Empty(UserFunc.Users);
        }

        [Fact]
        public void AutoLoginOnlyOnTheFirstPassAndOnlyForAKnownUser()
        {
            UserFunc.Users.Add(new UserFunc.UserInfo { Uid = "auto", Pass = "auto1234" });
            AplSet.Xd.AutoLoginUid = "auto";
            // With a known AutoLoginUid on the first pass, no form is shown and the user is logged
            // in directly.
            Assert.True(Program.Login(true));
            Assert.Equal("auto", UserFunc.LoginUserID);

            // 2回目以降、及び登録されていないユーザーはログイン画面を出す
            foreach (var (first, uid) in new[] { (false, "auto"), (true, "nobody") })
            {
                // Two cases: the same user on a later pass, and an unknown user on the first pass.
                // Both must show the login form once and, after it is closed, return false with
                // nobody logged in.
                AplSet.Xd.AutoLoginUid = uid;
                int shown = 0;
                bool result = true;
                Ui.Run(() =>
                {
                    using (Ui.OnDialog(f => { if (f is FormLogin) { shown++; f.Close(); } }))
                    {
                        result = Program.Login(first);
                    }
                });
                Assert.Equal(1, shown);
                Assert.False(result);
                Assert.Null(UserFunc.LoginUser);
            }
        }

        [Fact]
        public void LoginFormRejectsAWrongPasswordAndAcceptsTheRightOne()
        {
            UserFunc.Users.Add(new UserFunc.UserInfo { Uid = "user1", Pass = "pass123" });
            int messages = 0;
            bool result = false;
            Ui.Run(() =>
            {
                using (Ui.OnDialog(f =>
                {
                    // Any form other than FormLogin counts as a message and is closed; only the
                    // wrong password should raise one.
                    if (!(f is FormLogin login))
                    {
                        messages++;
                        f.Close();
                        return;
                    }
                    Ui.Find<TextBox>(login, "TextBoxUid").Text = "user1";
                    Ui.Find<TextBox>(login, "TextBoxPass").Text = "wrong";
                    Ui.Find<Button>(login, "ButtonOK").PerformClick();
                    // After the wrong password nobody is logged in, and the form stays visible for
                    // a retry.
                    Assert.Null(UserFunc.LoginUser);
                    Assert.True(login.Visible);
                    Ui.Find<TextBox>(login, "TextBoxPass").Text = "pass123";
                    Ui.Find<Button>(login, "ButtonOK").PerformClick();
                }))
                {
                    result = Program.Login(false);
                }
            });
            Assert.True(result);
            Assert.Equal(1, messages);
            Assert.Equal("user1", UserFunc.LoginUserID);
        }

        [Fact]
        public void TheAutoLoginUserStaysSelectedUntilItIsDeleted()
        {
            UserFunc.Users.Add(UserFunc.LoginUser);
            UserFunc.Users.Add(new UserFunc.UserInfo { Uid = "admin2", Pass = "admin234", Admin = true });
            AplSet.Xd.AutoLoginUid = "admin2";
            var selected = new List<string>();
            Ui.Run(() =>
            {
                using (Ui.OnDialog(f => EnterUser(f, "user3", "user3456")))
                using (var form = new FormSetUser())
                {
                    form.Show();
                    var combo = Ui.Find<ComboBox>(form, "CmbAutoLoginUid");
                    Ui.Find<Button>(form, "BtnAdd").PerformClick();
                    // Adding user3 leaves admin2 selected as the auto login user.
                    selected.Add(combo.Text);
                    // Item 1 is admin2, the auto login user; after it is deleted the combo box
                    // shows "admin".
                    Ui.Find<ListView>(form, "ListViewUsers").Items[1].Selected = true;
                    Ui.Find<Button>(form, "BtnDel").PerformClick();
                    selected.Add(combo.Text);
                }
            });
            Assert.Equal(new[] { "admin2", "admin" }, selected);
        }
    }
}
