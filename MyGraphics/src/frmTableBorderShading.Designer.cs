namespace MyGraphics
{
	partial class frmTableBorderShading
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
			this.chkBorder = new System.Windows.Forms.CheckBox();
			this.lblWidth = new System.Windows.Forms.Label();
			this.nudWidth = new System.Windows.Forms.NumericUpDown();
			this.lblShading = new System.Windows.Forms.Label();
			this.cmbShading = new System.Windows.Forms.ComboBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.nudWidth)).BeginInit();
			this.SuspendLayout();
			// 
			// chkBorder
			// 
			this.chkBorder.Checked = true;
			this.chkBorder.Location = new System.Drawing.Point(12, 12);
			this.chkBorder.Name = "chkBorder";
			this.chkBorder.Size = new System.Drawing.Size(100, 20);
			this.chkBorder.TabIndex = 0;
			this.chkBorder.Text = "边框";
			// 
			// lblWidth
			// 
			this.lblWidth.Location = new System.Drawing.Point(120, 14);
			this.lblWidth.Name = "lblWidth";
			this.lblWidth.Size = new System.Drawing.Size(60, 17);
			this.lblWidth.Text = "宽度：";
			// 
			// nudWidth
			// 
			this.nudWidth.DecimalPlaces = 1;
			this.nudWidth.Increment = new decimal(new int[] { 5, 0, 0, 65536 });
			this.nudWidth.Location = new System.Drawing.Point(180, 12);
			this.nudWidth.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
			this.nudWidth.Minimum = new decimal(new int[] { 5, 0, 0, 65536 });
			this.nudWidth.Name = "nudWidth";
			this.nudWidth.Size = new System.Drawing.Size(100, 21);
			this.nudWidth.TabIndex = 1;
			this.nudWidth.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// lblShading
			// 
			this.lblShading.Location = new System.Drawing.Point(12, 46);
			this.lblShading.Name = "lblShading";
			this.lblShading.Size = new System.Drawing.Size(100, 17);
			this.lblShading.Text = "底纹：";
			// 
			// cmbShading
			// 
			this.cmbShading.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbShading.Items.AddRange(new object[] { "无", "横线", "竖线", "正斜线", "反斜线", "十字线", "斜十字线" });
			this.cmbShading.Location = new System.Drawing.Point(120, 43);
			this.cmbShading.Name = "cmbShading";
			this.cmbShading.Size = new System.Drawing.Size(160, 20);
			this.cmbShading.TabIndex = 2;
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(126, 80);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "确定";
			this.btnOK.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(207, 80);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "取消";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// frmTableBorderShading
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(294, 115);
			this.Controls.Add(this.chkBorder);
			this.Controls.Add(this.lblWidth);
			this.Controls.Add(this.nudWidth);
			this.Controls.Add(this.lblShading);
			this.Controls.Add(this.cmbShading);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmTableBorderShading";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "边框和底纹";
			((System.ComponentModel.ISupportInitialize)(this.nudWidth)).EndInit();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.CheckBox chkBorder;
		private System.Windows.Forms.Label lblWidth;
		private System.Windows.Forms.NumericUpDown nudWidth;
		private System.Windows.Forms.Label lblShading;
		private System.Windows.Forms.ComboBox cmbShading;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
	}
}
