/*
 * Shows a dialog for adding or editing an alert rule: a name, a map and line taken from
 * CounterData, a count threshold, and the notification's sound, display time and message. The
 * constructor picks add or edit mode, and the Load handler fills the map list and calls
 * ComboMap_SelectedIndexChanged directly so the line list matches the selected map. In edit mode
 * it then restores the stored settings; in add mode it proposes a free name. The sound check box
 * and radio handlers keep the dependent controls enabled together. ButtonOK_Click checks every
 * input and only then replaces Alart and sets DialogResult.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using static AIBoxLineCountViewer.AlartManager;

namespace AIBoxLineCountViewer
{
    public partial class FormSetAlart : Form
    {
        /// <summary>
        /// True only when the constructor got no alert to edit; it fixes the title suffix.
        /// </summary>
        private readonly bool ModeAdd;
        /// <summary>
        /// Set in edit mode before Load reads it, and replaced by a new AlartSet once OK passes
        /// validation, so callers should read it after an OK result.
        /// </summary>
        public AlartSet Alart;
        /// <summary>
        /// Names the caller treats as taken; used to pick a default name and to reject duplicates
        /// on OK.
        /// </summary>
        private readonly List<string> Names;

        public FormSetAlart(List<string> names, AlartSet alart = null)
        {
            InitializeComponent();

            this.Names = names;

            if (alart == null) {
                ModeAdd = true;
            }
            else {
                // Edit mode keeps a clone rather than the caller's object; Load only reads it, and
                // OK assigns a fresh AlartSet anyway.
                Alart = alart.Clone();
            }

            this.Text = "アラート設定" + (ModeAdd ? "追加" : "編集");
        }

        private void FormSetAlart_Load(object sender, EventArgs e)
        {
            try {
                ComboMap.SelectedIndex = -1;
                ComboMap.Items.Clear();

                foreach (Map map in CounterData.Maps) {
                    ComboMap.Items.Add(map);
                }

                if (ComboMap.Items.Count > 0) {
                    ComboMap.SelectedIndex = 0;
                }

                // Called explicitly because setting SelectedIndex fires the event only when the
                // index changes; with zero maps this still leaves ComboLine empty.
                ComboMap_SelectedIndexChanged(null, null);

                if (Alart != null) {
                    // アラート編集
                    TextName.Text = Alart.Name;
                    // Clearing the map selection empties ComboLine through the event; selecting
                    // the matching map below refills it with that map's lines, so the line search
                    // that follows looks at the right list. If the line number is not found, both
                    // combos stay unselected and OK reports the missing map.
                    ComboMap.SelectedIndex = -1;
                    Line lineData = CounterData.GetLineByNum(Alart.LineNum);
                    for (int i = 0; i < ComboMap.Items.Count; i++) {
                        if (lineData != null && lineData.MapName == ComboMap.Items[i].ToString()) {
                            ComboMap.SelectedIndex = i;
                        }
                    }

                    // The loops do not break, so if several items share a name, the last match is
                    // selected.
                    ComboLine.SelectedIndex = -1;
                    for (int i = 0; i < ComboLine.Items.Count; i++) {
                        if (lineData != null && lineData.Name == ComboLine.Items[i].ToString()) {
                            ComboLine.SelectedIndex = i;
                        }
                    }

                    NumThreshold.Value = Alart.Threshold;

                    // Checking CheckSound fires its handler, which enables the radios and repeat
                    // box before they are set below.
                    CheckSound.Checked = Alart.Sound;
                    CheckSoundRepeat.Checked = Alart.SoundRepeat;
                    // 0 selects the sound file and 1 to 4 the matching preset; any other value
                    // falls back to sound 1.
                    if (Alart.SoundNum.Equals(0)) {
                        RadioSoundFile.Checked = true;
                    }
                    else if (Alart.SoundNum.Equals(1)) {
                        RadioSound1.Checked = true;
                    }
                    else if (Alart.SoundNum.Equals(2)) {
                        RadioSound2.Checked = true;
                    }
                    else if (Alart.SoundNum.Equals(3)) {
                        RadioSound3.Checked = true;
                    }
                    else if (Alart.SoundNum.Equals(4)) {
                        RadioSound4.Checked = true;
                    }
                    else {
                        RadioSound1.Checked = true;
                    }

                    TextSoundFile.Text = Alart.SoundFile;

                    NumTime.Value = Alart.Time;
                    TextMsg.Text = Alart.Msg;
                }
                else {
                    // 新規アラート
                    for (int i = 1; i < 9999; i++) {
                        string name = string.Format("通知{0}", i);
                        if (!Names.Contains(name)) {
                            TextName.Text = name;
                            break;
                        }
                    }
                    // マップやラインがない場合は未選択のまま
                    if (ComboMap.Items.Count > 0) ComboMap.SelectedIndex = 0;
                    if (ComboLine.Items.Count > 0) ComboLine.SelectedIndex = 0;
                    // New alerts default to 10 seconds; NumTime itself allows 0 to 3600.
                    NumTime.Value = 10;
                }
            }
            catch (Exception ex) {
                CommonFunc.ShowErrMsgBox(ex, Text);
            }
        }

        private void ComboMap_SelectedIndexChanged(object sender, EventArgs e)
        {
            try {
                // Clearing first keeps lines of a previously selected map out of the list; with no
                // map selected the list stays empty.
                ComboLine.Items.Clear();
                ComboLine.SelectedIndex = -1;

                Map selMap = ComboMap.SelectedItem as Map;
                if (selMap != null) {
                    List<Line> lines = CounterData.GetLinesInMap(selMap.MapNum);
                    foreach (Line line in lines) {
                        ComboLine.Items.Add(line);
                    }
                }

                if (ComboLine.Items.Count > 0) {
                    ComboLine.SelectedIndex = 0;
                }
            }
            catch (Exception ex) {
                CommonFunc.ShowErrMsgBox(ex, Text);
            }
        }

        private void ButtonDlgTest_Click(object sender, EventArgs e)
        {
            try {
                // Uses the same two file checks as OK, so a preview fails the same way a save
                // would.
                if (CheckSound.Checked && RadioSoundFile.Checked && string.IsNullOrEmpty(TextSoundFile.Text)) {
                    MessageBox.Show("ファイル名を入力してください。", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    TextSoundFile.Focus();
                }
                else if (CheckSound.Checked && RadioSoundFile.Checked && !File.Exists(TextSoundFile.Text)) {
                    MessageBox.Show("ファイルが読み込めません。", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    TextSoundFile.Focus();
                }
                else {
                    // The sound number is built with file as the fallback 0: for example,
                    // RadioSound3 checked gives 3, and the file radio gives 0. FormAlart is
                    // disposed after its modal display closes.
                    using (FormAlart form = new FormAlart(TextName.Text, CommonFunc.GetAiboxTime(), TextMsg.Text, (int)NumTime.Value, CheckSound.Checked, CheckSoundRepeat.Checked, RadioSound1.Checked ? 1 : RadioSound2.Checked ? 2 : RadioSound3.Checked ? 3 : RadioSound4.Checked ? 4 : 0, TextSoundFile.Text)) {
                        form.ShowDialog();
                    }
                }
            }
            catch (Exception ex) {
                CommonFunc.ShowErrMsgBox(ex, Text);
            }
        }

        private void CheckSound_CheckedChanged(object sender, EventArgs e)
        {
            try {
                // The chained assignment gives every sound option the check box state; the radio
                // handler is then called so the file box and button follow too.
                RadioSoundFile.Enabled = RadioSound1.Enabled = RadioSound2.Enabled = RadioSound3.Enabled = RadioSound4.Enabled = CheckSoundRepeat.Enabled = CheckSound.Checked;
                RadioSound_CheckedChanged(null, null);
            }
            catch (Exception ex) {
                CommonFunc.ShowErrMsgBox(ex, Text);
            }
        }

        private void RadioSound_CheckedChanged(object sender, EventArgs e)
        {
            try {
                // The file path controls are usable only when sound is on and the file option is
                // chosen; the file radio can only be picked while sound is on.
                TextSoundFile.Enabled = ButtonSoundFile.Enabled = CheckSound.Checked && RadioSoundFile.Checked;
            }
            catch (Exception ex) {
                CommonFunc.ShowErrMsgBox(ex, Text);
            }
        }

        private void ButtonSoundFile_Click(object sender, EventArgs e)
        {
            try {
                using (OpenFileDialog ofd = new OpenFileDialog()) {
                    ofd.Filter = "音声ファイル (*.mp3;*.wav;*.flac)|*.mp3;*.wav;*.flac|すべてのファイル (*.*)|*.*";
                    ofd.Title = "音声ファイルを選択してください";
                    ofd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyMusic);

                    if (ofd.ShowDialog(this).Equals(DialogResult.OK)) {
                        TextSoundFile.Text = ofd.FileName;
                    }
                }
            }
            catch (Exception ex) {
                CommonFunc.ShowErrMsgBox(ex, Text);
            }
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            try {
                // Each check stops at the first failure and focuses the bad control, leaving
                // DialogResult unset so the dialog stays open.
                if (string.IsNullOrEmpty(TextName.Text)) {
                    MessageBox.Show("名前を入力してください。", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    TextName.Focus();
                }
                else if (Names.Contains(TextName.Text)) {
                    MessageBox.Show("名前が重複しています。", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    TextName.Focus();
                }
                else if (string.IsNullOrEmpty(ComboMap.Text)) {
                    MessageBox.Show("マップを指定してください。", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ComboMap.Focus();
                }
                else if (string.IsNullOrEmpty(ComboLine.Text)) {
                    MessageBox.Show("ラインを指定してください。", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ComboLine.Focus();
                }
                else if (CheckSound.Checked && RadioSoundFile.Checked && string.IsNullOrEmpty(TextSoundFile.Text)) {
                    MessageBox.Show("ファイル名を入力してください。", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    TextSoundFile.Focus();
                }
                else if (CheckSound.Checked && RadioSoundFile.Checked && !File.Exists(TextSoundFile.Text)) {
                    MessageBox.Show("ファイルが読み込めません。", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    TextSoundFile.Focus();
                }
                else {
                    // The combo check above means SelectedItem is a Line here. Threshold and Time
                    // come from decimal values limited to 0 to 9999 and 0 to 3600, so the int
                    // casts keep them exact. The file radio maps to 0 and the final fallback is 1,
                    // matching how Load reads SoundNum.
                    Alart = new AlartSet() {
                        Name = TextName.Text,
                        LineNum = (ComboLine.SelectedItem as Line).LineNum,
                        Threshold = (int)NumThreshold.Value,
                        Sound = CheckSound.Checked,
                        SoundRepeat = CheckSoundRepeat.Checked,
                        SoundNum = RadioSoundFile.Checked ? 0 : RadioSound1.Checked ? 1 : RadioSound2.Checked ? 2 : RadioSound3.Checked ? 3 : RadioSound4.Checked ? 4 : 1,
                        SoundFile = TextSoundFile.Text,
                        Time = (int)NumTime.Value,
                        Msg = TextMsg.Text
                    };

                    // Setting DialogResult closes the modal dialog and returns OK to the caller.
                    DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex) {
                CommonFunc.ShowErrMsgBox(ex, Text);
            }
        }
    }
}
