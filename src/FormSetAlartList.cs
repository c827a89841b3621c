/*
 * Edits an ordered list of alert settings in a dialog. On load, each entry of AlartManager.Sets is
 * cloned into Sets and shown as one ListView row whose Tag holds its AlartSet. Add, Edit, Delete,
 * Up and Down change only the rows. Apply and OK rebuild Sets from the row Tags in display order
 * and hand them to AlartManager.Save. Users without admin rights get Add, Apply and OK disabled
 * and no selection-driven buttons, so they can only view; OK closes the dialog only when saving
 * returns true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace AIBoxLineCountViewer
{
	public partial class FormSetAlartList : Form
	{
		public FormSetAlartList()
		{
			InitializeComponent();
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
			this.UpdateStyles();

			// The column order must match the order in which MakeListViewItem adds sub-items:
			// name, map, line, threshold, display time, message.
			ListViewAlart.Columns.Add("名称", 100);
			ListViewAlart.Columns.Add("マップ",120);
			ListViewAlart.Columns.Add("ライン", 120);
			ListViewAlart.Columns.Add("カウント", 60);
			ListViewAlart.Columns.Add("表示時間", 60);
			ListViewAlart.Columns.Add("メッセージ", 200);
		}

		//アラート設定リスト
		List<AlartManager.AlartSet> Sets = new List<AlartManager.AlartSet>();

		//--------------------------------------------------------------------
		//ロード
		private void FormSetAlartList_Load(object sender, EventArgs e)
		{
			try
			{
				if(AlartManager.Sets != null)
				{
					foreach(AlartManager.AlartSet alart in AlartManager.Sets)
					{
						Sets.Add(alart.Clone());
					}
				}
				foreach (AlartManager.AlartSet alart in Sets)
				{
					ListViewAlart.Items.Add(MakeListViewItem(alart));
				}

				// Cancel stays enabled for everyone, so a non-admin can still close the dialog.
				ButtonAdd.Enabled = ButtonApply.Enabled = ButtonOK.Enabled = UserFunc.LoginUser.Admin;
			}
			catch(Exception ex)
			{
				CommonFunc.ShowErrMsgBox(ex,Text);
			}
		}

		//--------------------------------------------------------------------
		//ListViewの選択状態が変わったら
		private void ListViewAlart_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// Returning early leaves Edit, Delete, Up and Down in their designer state, which
				// is disabled.
				if (!UserFunc.LoginUser.Admin)
				{
					return;
				}

				ButtonEdit.Enabled = (ListViewAlart.SelectedItems.Count == 1);
				ButtonDel.Enabled = (ListViewAlart.SelectedItems.Count >= 1);
				// Up is blocked for the first row and Down for the last, matching the guards in
				// ButtonUp_Click and ButtonDown_Click; with 3 rows and index 2 selected, Up is on
				// and Down is off.
				ButtonUp.Enabled = (ListViewAlart.SelectedItems.Count == 1) && !ListViewAlart.SelectedIndices.Contains(0);
				ButtonDown.Enabled = ((ListViewAlart.SelectedItems.Count == 1) && !ListViewAlart.SelectedIndices.Contains(ListViewAlart.Items.Count - 1));
			}
			catch (Exception ex)
			{
				CommonFunc.ShowErrMsgBox(ex, Text);
			}
		}

		private ListViewItem MakeListViewItem(AlartManager.AlartSet alart)
		{
			ListViewItem item = new ListViewItem(alart.Name);
			// When no line matches LineNum, the map and line cells are left as empty strings.
			var line = CounterData.GetLineByNum(alart.LineNum);
			item.SubItems.Add(line?.MapName ?? "");
			item.SubItems.Add(line?.Name ?? "");
			item.SubItems.Add(alart.Threshold.ToString());
			item.SubItems.Add(alart.Time.ToString());
			item.SubItems.Add(alart.Msg);
			// The Tag is the only link from a row back to its setting; ApplySetting reads it to
			// rebuild Sets.
			item.Tag = alart;
			return item;
		}

		//--------------------------------------------------------------------
		//ダブルクリック
		private void ListViewAlart_DoubleClick(object sender, EventArgs e)
		{
			
			try
			{
				// This goes through the same rule as the Edit button, so a double-click does
				// nothing for non-admins or when zero or several rows are selected.
				if (ButtonEdit.Enabled)
				{
					if (ListViewAlart.SelectedItems.Count.Equals(1))
					{
						ButtonEdit_Click(null, null);
					}
				}
			}
			catch (Exception ex)
			{
				CommonFunc.ShowErrMsgBox(ex, Text);
			}
		}

		//--------------------------------------------------------------------
		//編集ボタンクリック
		private void ButtonEdit_Click(object sender, EventArgs e)
		{
			try
			{
				// Every row's name except the one being edited is passed to the editor, so the
				// edited entry's own current name is not in the list.
				List<string> names = new List<string>();
				for (int i = 0; i < ListViewAlart.Items.Count; i++)
				{
					if (i != ListViewAlart.SelectedIndices[0])
					{
						names.Add(((AlartManager.AlartSet)ListViewAlart.Items[i].Tag).Name);
					}
				}

				using (FormSetAlart frm = new FormSetAlart(names, ((AlartManager.AlartSet)ListViewAlart.SelectedItems[0].Tag)))
				{
					if (frm.ShowDialog().Equals(DialogResult.OK))
					{
						// The row is replaced at the same index, so the list order is unchanged
						// after editing.
						ListViewAlart.Items[ListViewAlart.SelectedIndices[0]] = MakeListViewItem(frm.Alart);
					}
				}
			}
			catch (Exception ex)
			{
				CommonFunc.ShowErrMsgBox(ex, Text);
			}
		}

		//--------------------------------------------------------------------
		//追加ボタンクリック
		private void ButtonAdd_Click(object sender, EventArgs e)
		{
			try
			{
				// The limit counts rows rather than Sets, because the rows hold the pending state.
				if (ListViewAlart.Items.Count >= AlartManager.AlartMax)
				{
					MessageBox.Show(string.Format("登録できるアラート数は{0}件までです。", AlartManager.AlartMax),
						Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				else
				{
					// For a new entry, every existing row name is passed to the editor.
					List<string> names = new List<string>();
					foreach (ListViewItem item in ListViewAlart.Items)
					{
						names.Add(((AlartManager.AlartSet)item.Tag).Name);
					}

					using (FormSetAlart frm = new FormSetAlart(names, null))
					{
						if (frm.ShowDialog().Equals(DialogResult.OK))
						{
							ListViewAlart.Items.Add(MakeListViewItem(frm.Alart));
						}
					}
				}
			}
			catch (Exception ex)
			{
				CommonFunc.ShowErrMsgBox(ex, Text);
			}
		}

		//--------------------------------------------------------------------
		//削除ボタンクリック
		private void ButtonDel_Click(object sender, EventArgs e)
		{
			try
			{
				try
				{
					foreach (ListViewItem item in ListViewAlart.SelectedItems)
					{
						ListViewAlart.Items.Remove(item);
					}
				}
				catch (Exception ex)
				{
					CommonFunc.ShowErrMsgBox(ex, Text);
				}
			}
			catch (Exception ex)
			{
				CommonFunc.ShowErrMsgBox(ex, Text);
			}
		}

		//--------------------------------------------------------------------
		//上へボタンクリック
		private void ButtonUp_Click(object sender, EventArgs e)
		{
			try
			{
				if ((ListViewAlart.SelectedItems.Count == 1) && !ListViewAlart.SelectedIndices.Contains(0))
				{
					var item = ListViewAlart.SelectedItems[0];
					int index = ListViewAlart.SelectedIndices[0];
					// The post-decrement removes the row at the old index, then inserts one slot
					// earlier; for example, a row at index 2 is removed there and reinserted at 1.
					ListViewAlart.Items.RemoveAt(index--);
					ListViewAlart.Items.Insert(index, item);
					// Reselecting the moved row raises SelectedIndexChanged, which re-evaluates
					// the Up and Down buttons for its new position.
					ListViewAlart.Items[index].Selected = true;
				}
			}
			catch (Exception ex)
			{
				CommonFunc.ShowErrMsgBox(ex, Text);
			}
		}

		//--------------------------------------------------------------------
		//下へボタンクリック
		private void ButtonDown_Click(object sender, EventArgs e)
		{
			try
			{
				if ((ListViewAlart.SelectedItems.Count == 1) && !ListViewAlart.SelectedIndices.Contains(ListViewAlart.Items.Count - 1))
				{
					var item = ListViewAlart.SelectedItems[0];
					int index = ListViewAlart.SelectedIndices[0];
					// The post-increment removes the row at the old index, then inserts one slot
					// later; for example, a row at index 1 is reinserted at 2.
					ListViewAlart.Items.RemoveAt(index++);
					ListViewAlart.Items.Insert(index, item);
					ListViewAlart.Items[index].Selected = true;
				}
			}
			catch (Exception ex)
			{
				CommonFunc.ShowErrMsgBox(ex, Text);
			}
		}

		//--------------------------------------------------------------------
		//適用ボタンクリック
		private void ButtonApply_Click(object sender, EventArgs e)
		{
			ApplySetting();
		}

		//--------------------------------------------------------------------
		//OKボタンクリック
		private void ButtonOK_Click(object sender, EventArgs e)
		{
			// The dialog result is set only on a successful save, so a failed save keeps the form
			// open.
			if (ApplySetting())
			{
				this.DialogResult = DialogResult.OK;
			}
		}

		//--------------------------------------------------------------------
		//設定を適用する
		private bool ApplySetting()
		{
			try
			{
				// Sets is rebuilt on every apply from the row Tags in display order, so earlier
				// moves and deletions take effect here.
				Sets = new List<AlartManager.AlartSet>();
				for(int i = 0; i < ListViewAlart.Items.Count; i++)
				{
					Sets.Add(((AlartManager.AlartSet)ListViewAlart.Items[i].Tag));
				}

				return AlartManager.Save(Sets);
			}
			catch (Exception ex)
			{
				CommonFunc.ShowErrMsgBox(ex, Text);
			}
			// This is reached only after an exception, which has already been shown to the user.
			return false;
		}
	}
}
