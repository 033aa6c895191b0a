namespace SP_Editor
{
	partial class frmInsertObject
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.rdoNew = new System.Windows.Forms.RadioButton();
			this.rdoFile = new System.Windows.Forms.RadioButton();
			this.lbxType = new System.Windows.Forms.ListBox();
			this.tbxFile = new System.Windows.Forms.TextBox();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.openFile = new System.Windows.Forms.OpenFileDialog();
			this.SuspendLayout();
			// 
			// rdoNew
			// 
			this.rdoNew.AutoSize = true;
			this.rdoNew.Checked = true;
			this.rdoNew.Location = new System.Drawing.Point(12, 12);
			this.rdoNew.Name = "rdoNew";
			this.rdoNew.TabIndex = 0;
			this.rdoNew.TabStop = true;
			this.rdoNew.Text = "新建";
			this.rdoNew.CheckedChanged += new System.EventHandler(this.rdoNew_CheckedChanged);
			// 
			// rdoFile
			// 
			this.rdoFile.AutoSize = true;
			this.rdoFile.Location = new System.Drawing.Point(12, 110);
			this.rdoFile.Name = "rdoFile";
			this.rdoFile.TabIndex = 2;
			this.rdoFile.Text = "由文件创建";
			// 
			// lbxType
			// 
			this.lbxType.ItemHeight = 12;
			this.lbxType.Items.AddRange(new object[] { "Word", "Excel", "AutoCAD" });
			this.lbxType.Location = new System.Drawing.Point(32, 36);
			this.lbxType.Name = "lbxType";
			this.lbxType.Size = new System.Drawing.Size(200, 64);
			this.lbxType.TabIndex = 1;
			// 
			// tbxFile
			// 
			this.tbxFile.Enabled = false;
			this.tbxFile.Location = new System.Drawing.Point(32, 134);
			this.tbxFile.Name = "tbxFile";
			this.tbxFile.Size = new System.Drawing.Size(200, 21);
			this.tbxFile.TabIndex = 3;
			// 
			// btnBrowse
			// 
			this.btnBrowse.Enabled = false;
			this.btnBrowse.Location = new System.Drawing.Point(238, 133);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size(75, 23);
			this.btnBrowse.TabIndex = 4;
			this.btnBrowse.Text = "浏览...";
			this.btnBrowse.UseVisualStyleBackColor = true;
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(157, 172);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 5;
			this.btnOK.Text = "确定";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(238, 172);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "取消";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// openFile
			// 
			this.openFile.Filter = "所有文件(*.*)|*.*";
			// 
			// frmInsertObject
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(325, 207);
			this.Controls.Add(this.rdoNew);
			this.Controls.Add(this.lbxType);
			this.Controls.Add(this.rdoFile);
			this.Controls.Add(this.tbxFile);
			this.Controls.Add(this.btnBrowse);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmInsertObject";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "插入对象";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.RadioButton rdoNew;
		private System.Windows.Forms.RadioButton rdoFile;
		private System.Windows.Forms.ListBox lbxType;
		private System.Windows.Forms.TextBox tbxFile;
		private System.Windows.Forms.Button btnBrowse;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.OpenFileDialog openFile;
	}
}
