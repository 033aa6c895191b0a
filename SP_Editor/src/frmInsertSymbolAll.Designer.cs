namespace SP_Editor
{
	partial class frmInsertSymbolAll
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
			this.lblFont = new System.Windows.Forms.Label();
			this.cmbFont = new System.Windows.Forms.ComboBox();
			this.lblSubset = new System.Windows.Forms.Label();
			this.cmbSubset = new System.Windows.Forms.ComboBox();
			this.lbxSymbols = new System.Windows.Forms.ListBox();
			this.btnInsert = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblFont
			// 
			this.lblFont.Location = new System.Drawing.Point(12, 15);
			this.lblFont.Name = "lblFont";
			this.lblFont.Size = new System.Drawing.Size(40, 17);
			this.lblFont.TabIndex = 0;
			this.lblFont.Text = "字体:";
			// 
			// cmbFont
			// 
			this.cmbFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFont.Location = new System.Drawing.Point(52, 12);
			this.cmbFont.Name = "cmbFont";
			this.cmbFont.Size = new System.Drawing.Size(140, 20);
			this.cmbFont.TabIndex = 1;
			this.cmbFont.SelectedIndexChanged += new System.EventHandler(this.cmbFont_SelectedIndexChanged);
			// 
			// lblSubset
			// 
			this.lblSubset.Location = new System.Drawing.Point(204, 15);
			this.lblSubset.Name = "lblSubset";
			this.lblSubset.Size = new System.Drawing.Size(40, 17);
			this.lblSubset.TabIndex = 2;
			this.lblSubset.Text = "子集:";
			// 
			// cmbSubset
			// 
			this.cmbSubset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSubset.Location = new System.Drawing.Point(244, 12);
			this.cmbSubset.Name = "cmbSubset";
			this.cmbSubset.Size = new System.Drawing.Size(148, 20);
			this.cmbSubset.TabIndex = 3;
			this.cmbSubset.SelectedIndexChanged += new System.EventHandler(this.cmbSubset_SelectedIndexChanged);
			// 
			// lbxSymbols
			// 
			this.lbxSymbols.ColumnWidth = 32;
			this.lbxSymbols.Font = new System.Drawing.Font("宋体", 15F);
			this.lbxSymbols.IntegralHeight = false;
			this.lbxSymbols.Location = new System.Drawing.Point(12, 42);
			this.lbxSymbols.MultiColumn = true;
			this.lbxSymbols.Name = "lbxSymbols";
			this.lbxSymbols.Size = new System.Drawing.Size(380, 220);
			this.lbxSymbols.TabIndex = 4;
			this.lbxSymbols.DoubleClick += new System.EventHandler(this.btnInsert_Click);
			// 
			// btnInsert
			// 
			this.btnInsert.Location = new System.Drawing.Point(236, 272);
			this.btnInsert.Name = "btnInsert";
			this.btnInsert.Size = new System.Drawing.Size(75, 23);
			this.btnInsert.TabIndex = 5;
			this.btnInsert.Text = "插入";
			this.btnInsert.UseVisualStyleBackColor = true;
			this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnClose.Location = new System.Drawing.Point(317, 272);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 6;
			this.btnClose.Text = "关闭";
			this.btnClose.UseVisualStyleBackColor = true;
			// 
			// frmInsertSymbolAll
			// 
			this.AcceptButton = this.btnInsert;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(404, 307);
			this.Controls.Add(this.lblFont);
			this.Controls.Add(this.cmbFont);
			this.Controls.Add(this.lblSubset);
			this.Controls.Add(this.cmbSubset);
			this.Controls.Add(this.lbxSymbols);
			this.Controls.Add(this.btnInsert);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmInsertSymbolAll";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "符号";
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Label lblFont;
		private System.Windows.Forms.ComboBox cmbFont;
		private System.Windows.Forms.Label lblSubset;
		private System.Windows.Forms.ComboBox cmbSubset;
		private System.Windows.Forms.ListBox lbxSymbols;
		private System.Windows.Forms.Button btnInsert;
		private System.Windows.Forms.Button btnClose;
	}
}
