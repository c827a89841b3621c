/*
 * Holds the application settings in the static XMLData instance Xd and persists them as XML next
 * to the executable. Initialize calls LoadSetting, and when the file is missing or cannot be read
 * it resets Xd to the defaults and writes it back. Loads are reported through message boxes and a
 * null or false result instead of exceptions. Saves go through a lock, and SaveSetting(XMLData)
 * replaces Xd before writing. CheckMac compares a MAC string with the stored AIBox MAC as a
 * number.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace AIBoxLineCountViewer
{
    /// <summary>
    /// アプリケーション設定
    /// </summary>
    public static class AplSet
    {
        /// <summary>
        /// アプリケーション名（プロダクト名）を取得
        /// </summary>
        public static readonly string AplName = Application.ProductName;

        /// <summary>
        /// Built from the executable's folder, so the location does not depend on the current
        /// working directory.
        /// </summary>
        private static readonly string XmlFile = Application.StartupPath + @"\AplSet.xml";
        /// <summary>
        /// Replaced as a whole by LoadSetting and SaveSetting(XMLData), so code holding an earlier
        /// reference keeps the previous object after a reload.
        /// </summary>
        public static XMLData Xd = new XMLData();

        /// <summary>
        /// Not a member of XMLData, so its value is never written to or read from the settings
        /// file.
        /// </summary>
        public static bool Mode4ch = false;
        /// <summary>
        /// XMLファイル保存時の排他制御オブジェクト
        /// </summary>
        private static readonly object SaveSyncObject = new object();

        /// <summary>
        /// XMLファイルから設定を取得
        /// (ファイルが存在しない、読み込み失敗の場合は、設定を初期化してファイルを作成する)
        /// </summary>
        public static void Initialize()
        {
            try
            {
                // LoadSetting returns false both for a missing file and for an unreadable one; in
                // the unreadable case LoadSettingData has already shown its own error box before
                // this notice.
                if (!LoadSetting())
                {
                    // Defaults come from the field initializers of XMLData and AIBoxSet, for
                    // example Port 8443, Https true and CountLogKeepDays 365.
                    Xd = new XMLData();
                    SaveSetting();
                    MessageBox.Show("設定は初期化されました。", AplName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex);
            }
        }

        /// <summary>
        /// XMLファイルから設定を取得
        /// </summary>
        public static bool LoadSetting()
        {
            // A missing file is not an error: no message is shown and Xd keeps its current value.
            if (!File.Exists(XmlFile))    return false;

            XMLData xd = LoadSettingData();
            // Xd is replaced only on success, so a bad file leaves the previous settings in place.
            if (xd != null)
            {
                Xd = xd;
                return true;
            }
            return false;
        }

        /// <summary>
        /// XMLファイルから設定を取得（デフォルトファイル）
        /// </summary>
        public static XMLData LoadSettingData()
        {
            return LoadSettingData(XmlFile);
        }

        /// <summary>
        /// XMLファイルから設定を取得（任意のファイル）
        /// </summary>
        /// <param name="file">読み込むXMLファイル</param>
        public static XMLData LoadSettingData(string file)
        {
            XMLData xd = null;
            try
            {
                // PreserveWhitespace keeps text nodes as written, and with a null resolver any
                // external resources the document references, such as DTDs, are not fetched.
                var xmlDoc = new System.Xml.XmlDocument { PreserveWhitespace = true, XmlResolver = null };
                xmlDoc.Load(file);
                // The serializer reads from the parsed DOM starting at the root element, not from
                // the raw file stream.
                using (var xr = new System.Xml.XmlNodeReader(xmlDoc.DocumentElement))
                {
                    var xs = new XmlSerializer(typeof(XMLData));
                    xd = (XMLData)xs.Deserialize(xr);
                }
                return xd;
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing file, malformed XML or a type mismatch, becomes
                // an error box and a null result instead of an exception.
                MessageBox.Show("設定ファイルの読み込みに失敗しました。\r\n" + ex.Message, AplName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return null;
        }

        /// <summary>
        /// XMLファイルに設定を保存
        /// </summary>
        public static bool SaveSetting()
        {
            // Keeps two saves from writing the file at the same time; loads do not take this lock.
            lock (SaveSyncObject)
            {
                try
                {
                    // FileMode.Create discards any existing content of the file before the new XML
                    // is written.
                    using (var fs = new FileStream(XmlFile, FileMode.Create))
                    {
                        var xs = new XmlSerializer(typeof(XMLData));
                        xs.Serialize(fs, Xd);
                        fs.Close();
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show("設定保存に失敗しました。\r\n" + ex.Message, AplName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            return false;
        }

        /// <summary>
        /// XMLファイルに設定を保存
        /// </summary>
        public static bool SaveSetting(XMLData xd)
        {
            // Xd is replaced even when the following write fails, so after a false return the
            // memory and the file can differ.
            Xd = xd;
            return SaveSetting();
        }

        /// <summary>
        /// XMLファイルから設定をエクスポート
        /// </summary>
        public static void ExportSetting(string file)
        {
            // Copies the file as last saved, not the in-memory Xd; an existing target is
            // overwritten, and a missing source raises an exception to the caller.
            File.Copy(XmlFile, file, true);
        }

        /// <summary>
        /// True only when both strings parse as hex and are equal, so separators and letter case do
        /// not matter: "aa-bb-cc-dd-ee-ff" and "AA:BB:CC:DD:EE:FF" both become 0xAABBCCDDEEFF. An
        /// empty string on either side fails the parse and gives false.
        /// </summary>
        public static bool CheckMac(string mac)
        {
            ulong num1, num2;
            return MacToNum(mac, out num1) && MacToNum(Xd.AIBox.Mac, out num2) && num1 == num2;
        }
        /// <summary>
        /// Removes ':' and '-' and parses the rest as hexadecimal; more than 16 hex digits
        /// overflows ulong and fails. A null mac throws inside the try, which is logged and
        /// reported as false.
        /// </summary>
        private static bool MacToNum(string mac, out ulong num)
        {
            num = 0;
            try
            {
                return UInt64.TryParse(mac.Replace(":", "").Replace("-", ""), NumberStyles.HexNumber, NumberFormatInfo.CurrentInfo, out num);
            }
            catch(Exception ex)
            {
                CommonFunc.ErrLogWrite(ex);
            }
            return false;
        }

        #region [プロパティ]
        /// <summary>
        /// XML設定データ
        /// </summary>
        public class XMLData
        { 
            public bool FormMaximized = false;                          // メイン画面を最大化するか？
            public string AutoLoginUid = "";                            // AIBoxカウンター連携用 自動ログインユーザー
            public List<int> EventListViewColumnWidths = new List<int>();
            public AIBoxSet AIBox = new AIBoxSet();                     // AIBox情報
            public int CountLogKeepDays = 365;                          // ライン通過数量の保持期間（日数）
        }

        /// <summary>
        /// AIBox情報
        /// </summary>
        public class AIBoxSet
        {
            /// <summary>
            /// Written as a nested element of XMLData; when an element is absent from the file,
            /// XmlSerializer leaves the initializer value shown here.
            /// </summary>
            public string IP = "";
            public int Port = 8443;
            public bool Https = true;
            public string User = "";
            public string Pass = "";
            public int RtspPort = 5554;
            public string Mac = "";
        }
        #endregion
    }
}
