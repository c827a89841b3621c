namespace AIBoxLineCountViewer
{
	partial class FormSetAlartList
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.ButtonApply = new System.Windows.Forms.Button();
			this.ButtonCancel = new System.Windows.Forms.Button();
			this.ButtonOK = new System.Windows.Forms.Button();
			this.ListViewAlart = new System.Windows.Forms.ListView();
			this.ButtonEdit = new System.Windows.Forms.Button();
			this.ButtonDown = new System.Windows.Forms.Button();
			this.ButtonAdd = new System.Windows.Forms.Button();
			this.ButtonUp = new System.Windows.Forms.Button();
			this.ButtonDel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// ButtonApply
			// 
			this.ButtonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ButtonApply.Location = new System.Drawing.Point(618, 321);
			this.ButtonApply.Name = "ButtonApply";
			this.ButtonApply.Size = new System.Drawing.Size(84, 28);
			this.ButtonApply.TabIndex = 7;
			this.ButtonApply.Text = "適用";
			this.ButtonApply.UseVisualStyleBackColor = true;
			this.ButtonApply.Click += new System.EventHandler(this.ButtonApply_Click);
			// 
			// ButtonCancel
			// 
			this.ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ButtonCancel.Location = new System.Drawing.Point(528, 321);
			this.ButtonCancel.Name = "ButtonCancel";
			this.ButtonCancel.Size = new System.Drawing.Size(84, 28);
			this.ButtonCancel.TabIndex = 6;
			this.ButtonCancel.Text = "キャンセル";
			this.ButtonCancel.UseVisualStyleBackColor = true;
			// 
			// ButtonOK
			// 
			this.ButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ButtonOK.Location = new System.Drawing.Point(708, 321);
			this.ButtonOK.Name = "ButtonOK";
			this.ButtonOK.Size = new System.Drawing.Size(84, 28);
			this.ButtonOK.TabIndex = 8;
			this.ButtonOK.Text = "OK";
			this.ButtonOK.UseVisualStyleBackColor = true;
			this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
			// 
			// ListViewAlart
			// 
			this.ListViewAlart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ListViewAlart.FullRowSelect = true;
			this.ListViewAlart.GridLines = true;
			this.ListViewAlart.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.ListViewAlart.HideSelection = false;
			this.ListViewAlart.Location = new System.Drawing.Point(12, 12);
			this.ListViewAlart.Name = "ListViewAlart";
			this.ListViewAlart.Size = new System.Drawing.Size(690, 289);
			this.ListViewAlart.TabIndex = 0;
			this.ListViewAlart.UseCompatibleStateImageBehavior = false;
			this.ListViewAlart.View = System.Windows.Forms.View.Details;
			this.ListViewAlart.SelectedIndexChanged += new System.EventHandler(this.ListViewAlart_SelectedIndexChanged);
			this.ListViewAlart.DoubleClick += new System.EventHandler(this.ListViewAlart_DoubleClick);
			// 
			// ButtonEdit
			// 
			this.ButtonEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ButtonEdit.Enabled = false;
			this.ButtonEdit.Location = new System.Drawing.Point(708, 12);
			this.ButtonEdit.Name = "ButtonEdit";
			this.ButtonEdit.Size = new System.Drawing.Size(84, 28);
			this.ButtonEdit.TabIndex = 1;
			this.ButtonEdit.Text = "編集";
			this.ButtonEdit.UseVisualStyleBackColor = true;
			this.ButtonEdit.Click += new System.EventHandler(this.ButtonEdit_Click);
			// 
			// ButtonDown
			// 
			this.ButtonDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ButtonDown.Enabled = false;
			this.ButtonDown.Location = new System.Drawing.Point(708, 151);
			this.ButtonDown.Name = "ButtonDown";
			this.ButtonDown.Size = new System.Drawing.Size(84, 28);
			this.ButtonDown.TabIndex = 5;
			this.ButtonDown.Text = "下へ";
			this.ButtonDown.UseVisualStyleBackColor = true;
			this.ButtonDown.Click += new System.EventHandler(this.ButtonDown_Click);
			// 
			// ButtonAdd
			// 
			this.ButtonAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ButtonAdd.Location = new System.Drawing.Point(708, 49);
			this.ButtonAdd.Name = "ButtonAdd";
			this.ButtonAdd.Size = new System.Drawing.Size(84, 28);
			this.ButtonAdd.TabIndex = 2;
			this.ButtonAdd.Text = "追加";
			this.ButtonAdd.UseVisualStyleBackColor = true;
			this.ButtonAdd.Click += new System.EventHandler(this.ButtonAdd_Click);
			// 
			// ButtonUp
			// 
			this.ButtonUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ButtonUp.Enabled = false;
			this.ButtonUp.Location = new System.Drawing.Point(708, 117);
			this.ButtonUp.Name = "ButtonUp";
			this.ButtonUp.Size = new System.Drawing.Size(84, 28);
			this.ButtonUp.TabIndex = 4;
			this.ButtonUp.Text = "上へ";
			this.ButtonUp.UseVisualStyleBackColor = true;
			this.ButtonUp.Click += new System.EventHandler(this.ButtonUp_Click);
			// 
			// ButtonDel
			// 
			this.ButtonDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ButtonDel.Enabled = false;
			this.ButtonDel.Location = new System.Drawing.Point(708, 83);
			this.ButtonDel.Name = "ButtonDel";
			this.ButtonDel.Size = new System.Drawing.Size(84, 28);
			this.ButtonDel.TabIndex = 3;
			this.ButtonDel.Text = "削除";
			this.ButtonDel.UseVisualStyleBackColor = true;
			this.ButtonDel.Click += new System.EventHandler(this.ButtonDel_Click);
			// 
			// FormSetAlartList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.CancelButton = this.ButtonCancel;
			this.ClientSize = new System.Drawing.Size(804, 361);
			this.Controls.Add(this.ButtonEdit);
			this.Controls.Add(this.ButtonDown);
			this.Controls.Add(this.ButtonAdd);
			this.Controls.Add(this.ButtonUp);
			this.Controls.Add(this.ButtonDel);
			this.Controls.Add(this.ListViewAlart);
			this.Controls.Add(this.ButtonApply);
			this.Controls.Add(this.ButtonCancel);
			this.Controls.Add(this.ButtonOK);
			this.Font = new System.Drawing.Font("メイリオ", 9F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormSetAlartList";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "アラート設定";
			this.Load += new System.EventHandler(this.FormSetAlartList_Load);
			this.ResumeLayout(false);

		}

		#endregion
		private System.Windows.Forms.Button ButtonApply;
		private System.Windows.Forms.Button ButtonCancel;
		private System.Windows.Forms.Button ButtonOK;
		private System.Windows.Forms.ListView ListViewAlart;
		private System.Windows.Forms.Button ButtonEdit;
		private System.Windows.Forms.Button ButtonDown;
		private System.Windows.Forms.Button ButtonAdd;
		private System.Windows.Forms.Button ButtonUp;
		private System.Windows.Forms.Button ButtonDel;
	}
}
