/*
 * Edits one Line in a modal dialog. The constructor fills the kind list from LineKind, clears the
 * UUID boxes, seeds seven empty OpenTime entries and tags each day button with its index. The
 * caller sets LineInfo (and MapName for a new line) before showing the form, and Load copies those
 * values into the controls. Day buttons edit a cloned schedule and keep it only on OK. OK trims
 * the input, rejects a UUID pair that CounterData already finds or a duplicate name in the same
 * map, then writes the fields back and closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace AIBoxLineCountViewer
{
    public partial class FormEditLine : Form
    {
        /// <summary>
        /// The seven OpenTimes seeded by the constructor survive only if the caller edits this
        /// instance; assigning a new Line replaces them with the caller's list.
        /// </summary>
        public Line LineInfo { get; set; } = new Line();
        /// <summary>
        /// Used only for the title, when LineInfo.LineNum is 0 or less.
        /// </summary>
        public string MapName = "";
        /// <summary>
        /// The name at load time, so an unchanged name skips the duplicate check in ButtonOK_Click.
        /// </summary>
        string LineName = "";

        public FormEditLine()
        {
            InitializeComponent();

            // カウント種別
            foreach (LineKind lk in Enum.GetValues(typeof(LineKind)))
            {
                // Combo index is later cast to and from LineKind, which holds only while the enum
                // values run 0, 1, 2 and so on in order.
                ComboBoxKind.Items.Add(CommonFunc.GetCountKindString(new Line { Kind = lk }));
            }
            ComboBoxKind.SelectedIndex = 0;
            TextBoxUuidCount.Text = "";
            TextBoxUuidArea.Text = "";

            // 曜日別集計選択
            LineInfo.OpenTimes = new List<OpenTime>();
            // Index 0 is Monday through 6 for Sunday, matching the button Tags and ShowOpenTimes'
            // label order.
            for (int i = 0; i < 7; i++)
            {
                LineInfo.OpenTimes.Add(new OpenTime());
            }
            // ButtonWeek_Click reads these Tags to pick which OpenTimes entry to edit.
            ButtonMon.Tag = 0;
            ButtonTue.Tag = 1;
            ButtonWed.Tag = 2;
            ButtonThu.Tag = 3;
            ButtonFri.Tag = 4;
            ButtonSat.Tag = 5;
            ButtonSun.Tag = 6;

        }

        private void FormEditLine_Load(object sender, EventArgs e)
        {
            try
            {
                Text += string.Format(" [{0}]", LineInfo.LineNum > 0 ? LineInfo.MapName : MapName);
                TextBoxName.Text = LineName = LineInfo.Name;
                // A Kind outside the combo's range throws here, and the catch shows it instead of
                // opening half-filled.
                ComboBoxKind.SelectedIndex = (int)LineInfo.Kind;
                TextBoxUuidCount.Text = LineInfo.UuidCount;
                TextBoxUuidArea.Text = LineInfo.UuidArea;
                ShowOpenTimes();
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, "");
            }
        }

        /// <summary>
        /// 集計時間表示
        /// </summary>
        private void ShowOpenTimes()
        {
            List<Label> valueLabels = new List<Label>
            {
                LabelMonVal, LabelTueVal, LabelWedVal, LabelThuVal, LabelFriVal, LabelSatVal, LabelSunVal
            };

            // Bounded by both counts, so a shorter OpenTimes list leaves the remaining labels with
            // their designer text.
            for (int i = 0; i < valueLabels.Count && i < LineInfo.OpenTimes.Count; i++)
            {
                valueLabels[i].Text = CommonFunc.GetOpenTimeString(LineInfo.OpenTimes[i]);
            }
        }

        /// <summary>
        ///  曜日選択時の処理
        /// </summary>
        private void ButtonWeek_Click(object sender, EventArgs e)
        {
            try
            {
                if (sender is Button btn)
                {
                    int idx;
                    // A button without an int Tag opens nothing.
                    if (btn.Tag is int)
                    {
                        idx = (int)btn.Tag;
                    }
                    else
                    {
                        return;
                    }
                    using (FormEditLineSchedule f = new FormEditLineSchedule())
                    {
                        // 引数を渡す
                        f.EditIdx = idx;

                        // 集計時間の配列をコピー
                        // 変更がキャンセルされたらもとに戻すため
                        f.OpenTimes = LineInfo.OpenTimes.Select(ot => ot.Clone()).ToList();

                        if (f.ShowDialog() == DialogResult.OK)
                        {
                            // OKされたら変更内容を反映
                            LineInfo.OpenTimes = f.OpenTimes;
                            // The list was replaced, so the labels must be redrawn from it.
                            ShowOpenTimes();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, "");
            }
        }

        private void TextBoxName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // A name of only spaces still enables OK; ButtonOK_Click trims it and stops.
                ButtonOK.Enabled = !string.IsNullOrEmpty(TextBoxName.Text);
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, "");
            }
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Writing back the trimmed text fires TextChanged, so an all-space name disables
                // OK as well.
                TextBoxName.Text = TextBoxName.Text.Trim();
                TextBoxUuidCount.Text = TextBoxUuidCount.Text.Trim();
                TextBoxUuidArea.Text = TextBoxUuidArea.Text.Trim();
                // 空白だけの名前は未入力と同じ（OK ボタンは無効になる）
                if (string.IsNullOrEmpty(TextBoxName.Text)) return;

                // UUID情報変更時は他で使われていないかチェック
                if (LineInfo.UuidCount != TextBoxUuidCount.Text || LineInfo.UuidArea != TextBoxUuidArea.Text)
                {
                    // 別ラインにすでに登録されているかチェック
                    if (CounterData.GetLineByUuid(TextBoxUuidCount.Text, TextBoxUuidArea.Text) != null)
                    {
                        MessageBox.Show("UUIDが別のラインに登録されています。" + "\r\n" + "同一UUIDを複数のラインに登録することはできません。",
                                        Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                // For a new line LineName is empty, so the check always runs; a null map list
                // counts as no duplicates.
                if (string.IsNullOrEmpty(LineName) || TextBoxName.Text != LineName)
                {
                    // 同じマップで同じ名前のラインが存在するかチェック
                    List<Line> lines = CounterData.GetLinesInMap(LineInfo.MapNum);
                    if (lines != null && lines.Any(a => a.Name == TextBoxName.Text))
                    {
                        MessageBox.Show("ライン名が重複しています。" + "\r\n" + "同一マップ上に同一ライン名を登録できません。",
                                        Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                // 入力データをセットして、ダイアログの戻り値をOKにしてクローズ
                LineInfo.Name = TextBoxName.Text;
                LineInfo.Kind = (LineKind)ComboBoxKind.SelectedIndex;
                LineInfo.UuidCount = TextBoxUuidCount.Text;
                LineInfo.UuidArea = TextBoxUuidArea.Text;
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, "");
            }
        }

    }
}
