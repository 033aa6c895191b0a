namespace SP_Editor
{
	partial class frmInsertSymbol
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
			this.lbxSymbols = new System.Windows.Forms.ListBox();
			this.btnInsert = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lbxSymbols
			// 
			this.lbxSymbols.ColumnWidth = 32;
			this.lbxSymbols.Font = new System.Drawing.Font("宋体", 15F);
			this.lbxSymbols.IntegralHeight = false;
			this.lbxSymbols.Location = new System.Drawing.Point(12, 12);
			this.lbxSymbols.MultiColumn = true;
			this.lbxSymbols.Name = "lbxSymbols";
			this.lbxSymbols.Size = new System.Drawing.Size(380, 220);
			this.lbxSymbols.TabIndex = 0;
			this.lbxSymbols.DoubleClick += new System.EventHandler(this.btnInsert_Click);
			// 
			// btnInsert
			// 
			this.btnInsert.Location = new System.Drawing.Point(236, 242);
			this.btnInsert.Name = "btnInsert";
			this.btnInsert.Size = new System.Drawing.Size(75, 23);
			this.btnInsert.TabIndex = 1;
			this.btnInsert.Text = "插入";
			this.btnInsert.UseVisualStyleBackColor = true;
			this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnClose.Location = new System.Drawing.Point(317, 242);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 2;
			this.btnClose.Text = "关闭";
			this.btnClose.UseVisualStyleBackColor = true;
			// 
			// frmInsertSymbol
			// 
			this.AcceptButton = this.btnInsert;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(404, 277);
			this.Controls.Add(this.lbxSymbols);
			this.Controls.Add(this.btnInsert);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmInsertSymbol";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "特殊符号";
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.ListBox lbxSymbols;
		private System.Windows.Forms.Button btnInsert;
		private System.Windows.Forms.Button btnClose;
	}
}
