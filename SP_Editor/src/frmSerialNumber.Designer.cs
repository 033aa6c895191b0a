namespace SP_Editor
{
	partial class frmSerialNumber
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
			this.lblText = new System.Windows.Forms.Label();
			this.txtText = new System.Windows.Forms.TextBox();
			this.chkAllChangeable = new System.Windows.Forms.CheckBox();
			this.lblStart = new System.Windows.Forms.Label();
			this.nudStart = new System.Windows.Forms.NumericUpDown();
			this.lblEnd = new System.Windows.Forms.Label();
			this.nudEnd = new System.Windows.Forms.NumericUpDown();
			this.lblFont = new System.Windows.Forms.Label();
			this.lblFontName = new System.Windows.Forms.Label();
			this.btnFont = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.fontDialog = new System.Windows.Forms.FontDialog();
			((System.ComponentModel.ISupportInitialize)(this.nudStart)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudEnd)).BeginInit();
			this.SuspendLayout();
			// 
			// lblText
			// 
			this.lblText.Location = new System.Drawing.Point(12, 15);
			this.lblText.Name = "lblText";
			this.lblText.Size = new System.Drawing.Size(80, 17);
			this.lblText.TabIndex = 0;
			this.lblText.Text = "起始序号：";
			// 
			// txtText
			// 
			this.txtText.Location = new System.Drawing.Point(98, 12);
			this.txtText.MaxLength = 64;
			this.txtText.Name = "txtText";
			this.txtText.Size = new System.Drawing.Size(184, 21);
			this.txtText.TabIndex = 1;
			this.txtText.Text = "0001";
			// 
			// chkAllChangeable
			// 
			this.chkAllChangeable.Checked = true;
			this.chkAllChangeable.Location = new System.Drawing.Point(12, 42);
			this.chkAllChangeable.Name = "chkAllChangeable";
			this.chkAllChangeable.Size = new System.Drawing.Size(200, 20);
			this.chkAllChangeable.TabIndex = 2;
			this.chkAllChangeable.Text = "全部可变";
			this.chkAllChangeable.CheckedChanged += new System.EventHandler(this.chkAllChangeable_CheckedChanged);
			// 
			// lblStart
			// 
			this.lblStart.Location = new System.Drawing.Point(12, 73);
			this.lblStart.Name = "lblStart";
			this.lblStart.Size = new System.Drawing.Size(80, 17);
			this.lblStart.TabIndex = 3;
			this.lblStart.Text = "可变起始位：";
			// 
			// nudStart
			// 
			this.nudStart.Location = new System.Drawing.Point(98, 70);
			this.nudStart.Maximum = new decimal(new int[] { 64, 0, 0, 0 });
			this.nudStart.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.nudStart.Name = "nudStart";
			this.nudStart.Size = new System.Drawing.Size(50, 21);
			this.nudStart.TabIndex = 4;
			this.nudStart.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// lblEnd
			// 
			this.lblEnd.Location = new System.Drawing.Point(154, 73);
			this.lblEnd.Name = "lblEnd";
			this.lblEnd.Size = new System.Drawing.Size(72, 17);
			this.lblEnd.TabIndex = 5;
			this.lblEnd.Text = "可变结束位：";
			// 
			// nudEnd
			// 
			this.nudEnd.Location = new System.Drawing.Point(232, 70);
			this.nudEnd.Maximum = new decimal(new int[] { 64, 0, 0, 0 });
			this.nudEnd.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.nudEnd.Name = "nudEnd";
			this.nudEnd.Size = new System.Drawing.Size(50, 21);
			this.nudEnd.TabIndex = 6;
			this.nudEnd.Value = new decimal(new int[] { 4, 0, 0, 0 });
			// 
			// lblFont
			// 
			this.lblFont.Location = new System.Drawing.Point(12, 105);
			this.lblFont.Name = "lblFont";
			this.lblFont.Size = new System.Drawing.Size(80, 17);
			this.lblFont.TabIndex = 7;
			this.lblFont.Text = "字体：";
			// 
			// lblFontName
			// 
			this.lblFontName.Location = new System.Drawing.Point(98, 105);
			this.lblFontName.Name = "lblFontName";
			this.lblFontName.Size = new System.Drawing.Size(120, 17);
			this.lblFontName.TabIndex = 8;
			// 
			// btnFont
			// 
			this.btnFont.Location = new System.Drawing.Point(224, 101);
			this.btnFont.Name = "btnFont";
			this.btnFont.Size = new System.Drawing.Size(58, 23);
			this.btnFont.TabIndex = 9;
			this.btnFont.Text = "字体...";
			this.btnFont.UseVisualStyleBackColor = true;
			this.btnFont.Click += new System.EventHandler(this.btnFont_Click);
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(126, 138);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 10;
			this.btnOK.Text = "确定";
			this.btnOK.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(207, 138);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 11;
			this.btnCancel.Text = "取消";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// frmSerialNumber
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(294, 173);
			this.Controls.Add(this.lblText);
			this.Controls.Add(this.txtText);
			this.Controls.Add(this.chkAllChangeable);
			this.Controls.Add(this.lblStart);
			this.Controls.Add(this.nudStart);
			this.Controls.Add(this.lblEnd);
			this.Controls.Add(this.nudEnd);
			this.Controls.Add(this.lblFont);
			this.Controls.Add(this.lblFontName);
			this.Controls.Add(this.btnFont);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSerialNumber";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "序号";
			this.Load += new System.EventHandler(this.frmSerialNumber_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSerialNumber_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.nudStart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudEnd)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label lblText;
		private System.Windows.Forms.TextBox txtText;
		private System.Windows.Forms.CheckBox chkAllChangeable;
		private System.Windows.Forms.Label lblStart;
		private System.Windows.Forms.NumericUpDown nudStart;
		private System.Windows.Forms.Label lblEnd;
		private System.Windows.Forms.NumericUpDown nudEnd;
		private System.Windows.Forms.Label lblFont;
		private System.Windows.Forms.Label lblFontName;
		private System.Windows.Forms.Button btnFont;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.FontDialog fontDialog;
	}
}
