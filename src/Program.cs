using System;
using System.Linq;
using System.Windows.Forms;

namespace AIBoxLineCountViewer
{
    internal static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイント
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            //設定読込
            AplSet.Initialize();

            //ユーザー情報読込（ユーザー未登録の場合は最初の管理者を登録）
            UserFunc.LoadUsers();
            if (!UserFunc.Users.Any() && !RegisterFirstAdmin())
            {
                return;
            }

            //ログイン～メイン画面（ログアウト時はログインに戻る）
            bool first = true;
            while (Login(first))
            {
                first = false;
                using (FormMain form = new FormMain())
                {
                    Application.Run(form);
                    if (form.DialogResult != DialogResult.Retry)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 最初の管理者ユーザーの登録
        /// </summary>
        /// <returns>登録した:true / キャンセル:false</returns>
        internal static bool RegisterFirstAdmin()
        {
            using (FormEditUser form = new FormEditUser(true))
            {
                if (form.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                UserFunc.Users.Add(form.UInfo);
                return UserFunc.SaveUsers();
            }
        }

        /// <summary>
        /// ログイン（初回のみ自動ログインユーザーがいれば入力なしでログイン）
        /// </summary>
        /// <returns>ログインした:true / キャンセル:false</returns>
        internal static bool Login(bool first)
        {
            UserFunc.LoginUser = null;
            if (first && !string.IsNullOrEmpty(AplSet.Xd.AutoLoginUid))
            {
                UserFunc.LoginUser = UserFunc.Users.FirstOrDefault(a => a != null && a.Uid == AplSet.Xd.AutoLoginUid);
                if (UserFunc.LoginUser != null)
                {
                    SystemLog.WriteInformation(string.Format("ユーザー自動ログイン[{0}]", UserFunc.LoginUserID));
                    return true;
                }
            }

            using (FormLogin form = new FormLogin())
            {
                return form.ShowDialog() == DialogResult.OK;
            }
        }
    }
}
