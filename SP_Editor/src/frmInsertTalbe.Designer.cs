namespace SP_Editor
{
	partial class frmInsertTalbe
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
			this.lblRows = new System.Windows.Forms.Label();
			this.nudRows = new System.Windows.Forms.NumericUpDown();
			this.lblColumns = new System.Windows.Forms.Label();
			this.nudColumns = new System.Windows.Forms.NumericUpDown();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.nudRows)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudColumns)).BeginInit();
			this.SuspendLayout();
			// 
			// lblRows
			// 
			this.lblRows.Location = new System.Drawing.Point(12, 14);
			this.lblRows.Name = "lblRows";
			this.lblRows.Size = new System.Drawing.Size(60, 17);
			this.lblRows.Text = "行数：";
			// 
			// nudRows
			// 
			this.nudRows.Location = new System.Drawing.Point(80, 12);
			this.nudRows.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.nudRows.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
			this.nudRows.Value = new decimal(new int[] { 2, 0, 0, 0 });
			this.nudRows.Name = "nudRows";
			this.nudRows.Size = new System.Drawing.Size(60, 21);
			this.nudRows.TabIndex = 0;
			// 
			// lblColumns
			// 
			this.lblColumns.Location = new System.Drawing.Point(12, 44);
			this.lblColumns.Name = "lblColumns";
			this.lblColumns.Size = new System.Drawing.Size(60, 17);
			this.lblColumns.Text = "列数：";
			// 
			// nudColumns
			// 
			this.nudColumns.Location = new System.Drawing.Point(80, 42);
			this.nudColumns.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.nudColumns.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
			this.nudColumns.Value = new decimal(new int[] { 2, 0, 0, 0 });
			this.nudColumns.Name = "nudColumns";
			this.nudColumns.Size = new System.Drawing.Size(60, 21);
			this.nudColumns.TabIndex = 1;
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(126, 78);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "确定";
			this.btnOK.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(207, 78);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "取消";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// frmInsertTalbe
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(294, 113);
			this.Controls.Add(this.lblRows);
			this.Controls.Add(this.nudRows);
			this.Controls.Add(this.lblColumns);
			this.Controls.Add(this.nudColumns);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmInsertTalbe";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "插入表格";
			((System.ComponentModel.ISupportInitialize)(this.nudRows)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudColumns)).EndInit();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Label lblRows;
		private System.Windows.Forms.NumericUpDown nudRows;
		private System.Windows.Forms.Label lblColumns;
		private System.Windows.Forms.NumericUpDown nudColumns;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
	}
}
