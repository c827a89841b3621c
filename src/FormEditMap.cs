/*
 * Dialog that edits a map's name and image. The caller fills MapName, MapImage and MapNames, Load
 * shows the first two, and ButtonFile_Click replaces the shown image with one read from disk.
 * ButtonOK_Click validates the input, writes it back to MapName and MapImage and closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace AIBoxLineCountViewer
{
    public partial class FormEditMap : Form
    {
        public string MapName;
        public Image  MapImage;
        /// <summary>
        /// Names the entered name must not match; List.Contains compares the exact text, so case
        /// matters.
        /// </summary>
        public List<string> MapNames = new List<string>();

        public FormEditMap()
        {
            InitializeComponent();
        }

        private void FormEditMap_Load(object sender, EventArgs e)
        {
            try
            {
                TextBoxName.Text = MapName;
                PictureMain.Image = MapImage;
            }
            catch (Exception ex) { CommonFunc.ShowErrMsgBox(ex); }
        }

        private void ButtonFile_Click(object sender, EventArgs e)
        {
            try
            {
                using (OpenFileDialog dlg = new OpenFileDialog())
                {
                    dlg.Title  = "画像ファイルを選択してください";
                    dlg.Filter = "画像ファイル (*.png;*.jpg;*.jpeg;*.bmp;*.gif)|*.png;*.jpg;*.jpeg;*.bmp;*.gif";

                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        // 差し替える画像がこの画面で読み込んだものなら破棄する
                        if (PictureMain.Image != MapImage) PictureMain.Image?.Dispose();
                        PictureMain.Image = Image.FromFile(dlg.FileName);
                    }
                }
            }
            catch (Exception ex) { CommonFunc.ShowErrMsgBox(ex); }
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The trimmed text is written back so that the checks and the saved MapName both
                // use it; "  Floor1 " is tested and saved as "Floor1".
                TextBoxName.Text = TextBoxName.Text.Trim();
                if (string.IsNullOrEmpty(TextBoxName.Text))
                {
                    MessageBox.Show("マップ名を入力してください。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if (MapNames.Contains(TextBoxName.Text))
                {
                    MessageBox.Show($"マップ名が重複しています。\r\n同一マップ名は登録できません。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (PictureMain.Image == null)
                {
                    MessageBox.Show("画像を登録してください。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    // Reached only with a non-empty, unlisted name and an image present; the shown
                    // image, whether it is the original or one loaded here, becomes MapImage.
                    MapName = TextBoxName.Text;
                    MapImage = PictureMain.Image;
                    this.DialogResult = DialogResult.OK;
                    Close();
                }
            }
            catch (Exception ex) { CommonFunc.ShowErrMsgBox(ex); }
        }
    }
}
