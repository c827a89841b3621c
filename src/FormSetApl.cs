/*
 * Edits the AI BOX connection, the count-log keep period and the settings file, working on
 * AplSet.Xd through AplSet's load and save calls. On load the form records the connection settings
 * in LoadedBox and copies AplSet.Xd into the controls. OK checks for admin rights, compares the
 * controls with LoadedBox to set ConnectSetChanged, writes the values into AplSet.Xd and saves.
 * The connection test builds its own APIFunc from the unsaved inputs, and import reads a chosen
 * file, saves it and redisplays it.
 */
using System;
using System.Net;
using System.Windows.Forms;

namespace AIBoxLineCountViewer
{
    /// <summary>
    /// アプリケーション設定フォーム
    /// </summary>
    public partial class FormSetApl : Form
    {
        /// <summary>
        /// AI BOXとの接続設定が変更されたか
        /// </summary>
        public bool ConnectSetChanged = false;

        /// <summary>
        /// 画面を開いた時点の接続設定（インポートで AplSet.Xd が置き換わっても変わらない）
        /// </summary>
        private AplSet.AIBoxSet LoadedBox;

        /// <summary>
        /// コンストラクター
        /// </summary>
        public FormSetApl()
        {
            InitializeComponent();
        }

        #region フォームコントロールイベント
        /// <summary>
        /// 読み込み時
        /// </summary>
        private void FormSetApl_Load(object sender, EventArgs e)
        {
            try
            {
                // This is taken before the controls are filled, so OK compares the edits with the
                // settings as they stood when the form opened.
                LoadedBox = AplSet.Xd.AIBox;
                ShowSetting(AplSet.Xd);
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, this.Text);
            }
        }

        /// <summary>
        /// 接続テストボタンクリック時
        /// </summary>
        private async void ButtonTest_Click(object sender, EventArgs e)
        {
            try
            {
                // The button stays disabled until the finally block, which also runs on the early
                // returns, so a second click cannot start an overlapping test while the request is
                // awaited.
                ButtonTest.Enabled = false;
                LabelTestResult.Text = "接続中...";

                // 画面の入力値で接続する
                var api = new APIFunc();
                // A false return ends the test with the invalid-settings message before any
                // request is sent.
                if (!api.InitClient(TextIP.Text.Trim(), (int)NumPort.Value, CheckHttps.Checked, TextUser.Text, TextPass.Text))
                {
                    LabelTestResult.Text = "接続設定が異常です。";
                    return;
                }

                (HttpStatusCode code, APIFunc.SystemInfo info) = await api.GetSystemInfo();
                // Any status other than 200 is shown as its number; for example, an HTTP 401 reply
                // displays code=401.
                if (code != HttpStatusCode.OK)
                {
                    LabelTestResult.Text = string.Format("接続に失敗しました。(code={0})", (int)code);
                    return;
                }

                string msg = string.Format("型式：{0}\r\nバージョン：{1}\r\nMAC：{2}\r\n", info.model, info.swver, info.mac);
                // Only the bool result of AIBoxValidate is used; its out value is discarded.
                msg += CommonFunc.AIBoxValidate(info.model, out bool _) ? "対象のデバイスです。" : "対象のデバイスではありません。";
                // ライン登録済みのAI BOXと別の機器か
                if (!string.IsNullOrEmpty(AplSet.Xd.AIBox.Mac) && !AplSet.CheckMac(info.mac))
                {
                    msg += "\r\nラインを登録したAI BOXとは別のAI BOXです。";
                }
                LabelTestResult.Text = msg;
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, this.Text);
            }
            finally
            {
                ButtonTest.Enabled = true;
            }
        }

        /// <summary>
        /// カウントログ初期化ボタンクリック時
        /// </summary>
        private async void ButtonRemakeDB_Click(object sender, EventArgs e)
        {
            try
            {
                // Users who are not admins stop here, before the confirmation appears.
                if (!UserFunc.JudgeAdmin()) return;

                if (MessageBox.Show("カウントログを全て削除します。\r\nよろしいですか？", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    // The rebuild is awaited inside the try so that a failure reaches the error
                    // box, and the log line is written only after it completes.
                    await SQLiteHelper.RemakeDB();
                    SystemLog.WriteInformation("カウントログ初期化");
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, this.Text);
            }
        }

        /// <summary>
        /// エクスポートボタンクリック時
        /// </summary>
        private void ButtonExport_Click(object sender, EventArgs e)
        {
            try
            {
                // The using block disposes the dialog whether or not a file is chosen; cancelling
                // writes nothing.
                using (SaveFileDialog dlg = new SaveFileDialog { Filter = "設定ファイル (*.xml)|*.xml", FileName = "AplSet.xml" })
                {
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        AplSet.ExportSetting(dlg.FileName);
                    }
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, this.Text);
            }
        }

        /// <summary>
        /// インポートボタンクリック時
        /// </summary>
        private void ButtonImport_Click(object sender, EventArgs e)
        {
            try
            {
                if (!UserFunc.JudgeAdmin()) return;

                using (OpenFileDialog dlg = new OpenFileDialog { Filter = "設定ファイル (*.xml)|*.xml" })
                {
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        // 読み込みに失敗した場合はメッセージ表示済み
                        AplSet.XMLData xd = AplSet.LoadSettingData(dlg.FileName);
                        // A null result means the file could not be read. The controls are
                        // refreshed only when the imported data has also been saved.
                        if (xd != null && AplSet.SaveSetting(xd))
                        {
                            ShowSetting(xd);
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
        /// OKボタンクリック時
        /// </summary>
        private void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (!UserFunc.JudgeAdmin()) return;

                AplSet.AIBoxSet box = LoadedBox;
                string ip = TextIP.Text.Trim();
                // This compares against LoadedBox before any field is written below. For example,
                // changing only the port from 80 to 8080 sets the flag to true, while changing
                // only the keep days leaves it false.
                ConnectSetChanged = box.IP != ip || box.Port != (int)NumPort.Value || box.Https != CheckHttps.Checked ||
                    box.User != TextUser.Text || box.Pass != TextPass.Text || box.RtspPort != (int)NumRtspPort.Value;

                // Values are written into AplSet.Xd.AIBox and then saved to storage by the
                // parameterless SaveSetting.
                box = AplSet.Xd.AIBox;
                box.IP = ip;
                box.Port = (int)NumPort.Value;
                box.Https = CheckHttps.Checked;
                box.User = TextUser.Text;
                box.Pass = TextPass.Text;
                box.RtspPort = (int)NumRtspPort.Value;
                AplSet.Xd.CountLogKeepDays = (int)NumKeepDays.Value;

                // 保存に失敗した場合はメッセージ表示済み
                if (AplSet.SaveSetting())
                {
                    // This is reached only when saving succeeded; otherwise the form stays open
                    // with the entered values.
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, this.Text);
            }
        }
        #endregion

        #region Private Functions
        /// <summary>
        /// 設定値を画面に表示
        /// </summary>
        private void ShowSetting(AplSet.XMLData xd)
        {
            TextIP.Text = xd.AIBox.IP;
            // NumericUpDown.Value throws when set outside Minimum..Maximum, so each stored number
            // is clamped first: a port of 0 shows as 1, and a keep period of 5000 days shows as
            // 3650.
            NumPort.Value = Math.Max(NumPort.Minimum, Math.Min(NumPort.Maximum, xd.AIBox.Port));
            CheckHttps.Checked = xd.AIBox.Https;
            TextUser.Text = xd.AIBox.User;
            TextPass.Text = xd.AIBox.Pass;
            NumRtspPort.Value = Math.Max(NumRtspPort.Minimum, Math.Min(NumRtspPort.Maximum, xd.AIBox.RtspPort));
            NumKeepDays.Value = Math.Max(NumKeepDays.Minimum, Math.Min(NumKeepDays.Maximum, xd.CountLogKeepDays));
            LabelTestResult.Text = "";
        }
        #endregion
    }
}
