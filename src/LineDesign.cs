/*
 * Keeps the drawing style for counting lines in the static Sets and persists it as indented JSON
 * in lineDesign.dat under the working directory. The style covers text sizes and colours, line
 * widths and an optional translucent background for counts. Load replaces Sets with the file's
 * content, or keeps the built-in defaults when the file is absent or empty. Save writes a given
 * Setting and then keeps a copy of it, so the caller's object stays independent of Sets.
 */
using System;
using System.Drawing;
using System.IO;
using Newtonsoft.Json;

namespace AIBoxLineCountViewer
{
    /// <summary>
    /// ラインの描画設定
    /// </summary>
    public static class LineDesign
    {
        /// <summary>
        /// 設定を保存するファイルのパス
        /// </summary>
        private const string SettingFile = "lineDesign.dat";

        /// <summary>
        /// 現在のラインの描画設定
        /// </summary>
        public static Setting Sets = new Setting();

        /// <summary>
        /// ファイルから設定を読み出す
        /// </summary>
        /// <returns>成功した場合はtrue</returns>
        public static bool Load()
        {
            try
            {
                // A missing or empty file is not an error: the defaults remain and true is
                // returned.
                if (File.Exists(SettingFile))
                {
                    string json = File.ReadAllText(SettingFile);
                    if (!string.IsNullOrEmpty(json))
                    {
                        // Properties absent from the JSON keep the initializer defaults of
                        // Setting.
                        Sets = JsonConvert.DeserializeObject<Setting>(json);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex);
            }
            return false;
        }

        /// <summary>
        /// 設定ファイルを保存する
        /// </summary>
        public static bool Save(Setting sets)
        {
            try
            {
                string json = JsonConvert.SerializeObject(sets, Formatting.Indented);
                File.WriteAllText(SettingFile, json);
                // A copy is kept, so edits the caller makes after saving do not change the active
                // style until it is saved again.
                Sets = sets.Clone();
                return true;
            }
            catch (Exception ex)
            {
                // Read and write failures are shown to the user and return false, and Sets is
                // unchanged in both cases.
                CommonFunc.ShowErrMsgBox(ex);
            }
            return false;
        }

        /// <summary>
        /// ライン設定
        /// </summary>
        public class Setting
        {
            /// <summary>
            /// ライン名を表示するときの文字サイズ
            /// </summary>
            public int NameSize { get; set; } = 12;

            /// <summary>
            /// 人数を表示するときの文字サイズ（ラインの太さは別に設定されます）
            /// </summary>
            public int CountSize { get; set; } = 24;

            /// <summary>
            /// ライン名を表示する場合の文字色
            /// </summary>
            public Color NameColor { get; set; } = Color.Black;

            /// <summary>
            /// ラインに人数の背景色を使用する場合 true
            /// </summary>
            public bool BackColorValid { get; set; } = true;

            /// <summary>
            /// 背景を描画する場合の色
            /// </summary>
            public Color BackColor { get; set; } = Color.Aqua;

            /// <summary>
            /// 背景に透過率を設定する場合は 0～255 を設定します
            /// 255 の場合，透過なし。
            /// </summary>
            public int BackColorAlpha { get; set; } = 64;


            /// <summary>
            /// ラインの太さ
            /// </summary>
            public int RectWidth { get; set; } = 3;

            /// <summary>
            /// ラインの描画色
            /// </summary>
            public Color RectColor { get; set; } = Color.LimeGreen;

            /// <summary>
            /// 選択中のラインの太さ
            /// </summary>
            public int RectSelectWidth { get; set; } = 9;

            /// <summary>
            /// 選択中のラインの描画色
            /// </summary>
            public Color RectSelectColor { get; set; } = Color.Red;

            /// <summary>
            /// 設定のコピーを作成する
            /// </summary>
            public Setting Clone()
            {
                // Color is a value type, so this member-wise copy shares no state with the
                // original.
                return new Setting
                {
                    NameSize = NameSize,
                    CountSize = CountSize,
                    NameColor = NameColor,
                    BackColorValid = BackColorValid,
                    BackColor = BackColor,
                    BackColorAlpha = BackColorAlpha,
                    RectWidth = RectWidth,
                    RectColor = RectColor,
                    RectSelectWidth = RectSelectWidth,
                    RectSelectColor = RectSelectColor
                };
            }
        }
    }
}
