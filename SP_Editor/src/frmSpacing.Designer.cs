namespace SP_Editor
{
	partial class frmSpacing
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
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.lblCaption = new System.Windows.Forms.Label();
			this.nudSpacing = new System.Windows.Forms.NumericUpDown();
			this.cmbOptions = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.nudSpacing)).BeginInit();
			this.SuspendLayout();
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
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(126, 78);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "确定";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// lblCaption
			// 
			this.lblCaption.Location = new System.Drawing.Point(12, 9);
			this.lblCaption.Name = "lblCaption";
			this.lblCaption.Size = new System.Drawing.Size(65, 17);
			this.lblCaption.TabIndex = 0;
			this.lblCaption.Text = "字符间距：";
			this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// nudSpacing
			// 
			this.nudSpacing.DecimalPlaces = 2;
			this.nudSpacing.Location = new System.Drawing.Point(144, 35);
			this.nudSpacing.Minimum = new decimal(new int[] {
			10,
			0,
			0,
			-2147483648});
			this.nudSpacing.Name = "nudSpacing";
			this.nudSpacing.Size = new System.Drawing.Size(121, 21);
			this.nudSpacing.TabIndex = 1;
			this.nudSpacing.ValueChanged += new System.EventHandler(this.nudSpacing_ValueChanged);
			// 
			// cmbOptions
			// 
			this.cmbOptions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbOptions.FormattingEnabled = true;
			this.cmbOptions.Location = new System.Drawing.Point(12, 34);
			this.cmbOptions.Name = "cmbOptions";
			this.cmbOptions.Size = new System.Drawing.Size(112, 20);
			this.cmbOptions.TabIndex = 4;
			this.cmbOptions.SelectedIndexChanged += new System.EventHandler(this.cmbOptions_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(271, 39);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(24, 17);
			this.label1.TabIndex = 0;
			this.label1.Text = "磅";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label1.Visible = false;
			// 
			// frmSpacing
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(294, 113);
			this.Controls.Add(this.cmbOptions);
			this.Controls.Add(this.nudSpacing);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lblCaption);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSpacing";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "间距";
			this.Load += new System.EventHandler(this.frmSpacing_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSpacing_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.nudSpacing)).EndInit();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Label lblCaption;
		private System.Windows.Forms.NumericUpDown nudSpacing;
		private System.Windows.Forms.ComboBox cmbOptions;
		private System.Windows.Forms.Label label1;
	}
}
