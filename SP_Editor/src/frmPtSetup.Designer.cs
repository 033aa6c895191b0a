namespace SP_Editor
{
	partial class frmPtSetup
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
			this.gbxRange = new System.Windows.Forms.GroupBox();
			this.rdoAll = new System.Windows.Forms.RadioButton();
			this.rdoCurrent = new System.Windows.Forms.RadioButton();
			this.rdoPages = new System.Windows.Forms.RadioButton();
			this.txtPages = new System.Windows.Forms.TextBox();
			this.lblPages = new System.Windows.Forms.Label();
			this.lblCopy = new System.Windows.Forms.Label();
			this.nudCopy = new System.Windows.Forms.NumericUpDown();
			this.lblCount = new System.Windows.Forms.Label();
			this.nudCount = new System.Windows.Forms.NumericUpDown();
			this.btnPageSetup = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.gbxRange.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudCopy)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudCount)).BeginInit();
			this.SuspendLayout();
			// 
			// gbxRange
			// 
			this.gbxRange.Controls.Add(this.lblPages);
			this.gbxRange.Controls.Add(this.txtPages);
			this.gbxRange.Controls.Add(this.rdoPages);
			this.gbxRange.Controls.Add(this.rdoCurrent);
			this.gbxRange.Controls.Add(this.rdoAll);
			this.gbxRange.Location = new System.Drawing.Point(12, 12);
			this.gbxRange.Name = "gbxRange";
			this.gbxRange.Size = new System.Drawing.Size(270, 100);
			this.gbxRange.TabIndex = 0;
			this.gbxRange.TabStop = false;
			this.gbxRange.Text = "打印范围";
			// 
			// rdoAll
			// 
			this.rdoAll.AutoSize = true;
			this.rdoAll.Checked = true;
			this.rdoAll.Location = new System.Drawing.Point(14, 20);
			this.rdoAll.Name = "rdoAll";
			this.rdoAll.Size = new System.Drawing.Size(71, 16);
			this.rdoAll.TabIndex = 0;
			this.rdoAll.TabStop = true;
			this.rdoAll.Text = "全部(&A)";
			this.rdoAll.UseVisualStyleBackColor = true;
			// 
			// rdoCurrent
			// 
			this.rdoCurrent.AutoSize = true;
			this.rdoCurrent.Location = new System.Drawing.Point(14, 44);
			this.rdoCurrent.Name = "rdoCurrent";
			this.rdoCurrent.Size = new System.Drawing.Size(83, 16);
			this.rdoCurrent.TabIndex = 1;
			this.rdoCurrent.Text = "当前页(&E)";
			this.rdoCurrent.UseVisualStyleBackColor = true;
			// 
			// rdoPages
			// 
			this.rdoPages.AutoSize = true;
			this.rdoPages.Location = new System.Drawing.Point(14, 68);
			this.rdoPages.Name = "rdoPages";
			this.rdoPages.Size = new System.Drawing.Size(83, 16);
			this.rdoPages.TabIndex = 2;
			this.rdoPages.Text = "页码范围(&G)";
			this.rdoPages.UseVisualStyleBackColor = true;
			this.rdoPages.CheckedChanged += new System.EventHandler(this.rdoPages_CheckedChanged);
			// 
			// txtPages
			// 
			this.txtPages.Enabled = false;
			this.txtPages.Location = new System.Drawing.Point(110, 66);
			this.txtPages.Name = "txtPages";
			this.txtPages.Size = new System.Drawing.Size(145, 21);
			this.txtPages.TabIndex = 3;
			// 
			// lblPages
			// 
			this.lblPages.AutoSize = true;
			this.lblPages.Location = new System.Drawing.Point(110, 22);
			this.lblPages.Name = "lblPages";
			this.lblPages.Size = new System.Drawing.Size(41, 12);
			this.lblPages.TabIndex = 4;
			// 
			// lblCopy
			// 
			this.lblCopy.AutoSize = true;
			this.lblCopy.Location = new System.Drawing.Point(12, 127);
			this.lblCopy.Name = "lblCopy";
			this.lblCopy.Size = new System.Drawing.Size(65, 12);
			this.lblCopy.TabIndex = 1;
			this.lblCopy.Text = "打印份数：";
			// 
			// nudCopy
			// 
			this.nudCopy.Location = new System.Drawing.Point(122, 123);
			this.nudCopy.Maximum = new decimal(new int[] {
			9999,
			0,
			0,
			0});
			this.nudCopy.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.nudCopy.Name = "nudCopy";
			this.nudCopy.Size = new System.Drawing.Size(80, 21);
			this.nudCopy.TabIndex = 2;
			this.nudCopy.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			// 
			// lblCount
			// 
			this.lblCount.AutoSize = true;
			this.lblCount.Location = new System.Drawing.Point(12, 156);
			this.lblCount.Name = "lblCount";
			this.lblCount.Size = new System.Drawing.Size(77, 12);
			this.lblCount.TabIndex = 3;
			this.lblCount.Text = "序列号数量：";
			// 
			// nudCount
			// 
			this.nudCount.Location = new System.Drawing.Point(122, 152);
			this.nudCount.Maximum = new decimal(new int[] {
			99999,
			0,
			0,
			0});
			this.nudCount.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.nudCount.Name = "nudCount";
			this.nudCount.Size = new System.Drawing.Size(80, 21);
			this.nudCount.TabIndex = 4;
			this.nudCount.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			// 
			// btnPageSetup
			// 
			this.btnPageSetup.Location = new System.Drawing.Point(12, 190);
			this.btnPageSetup.Name = "btnPageSetup";
			this.btnPageSetup.Size = new System.Drawing.Size(90, 23);
			this.btnPageSetup.TabIndex = 5;
			this.btnPageSetup.Text = "材料选项(&M)...";
			this.btnPageSetup.UseVisualStyleBackColor = true;
			this.btnPageSetup.Click += new System.EventHandler(this.btnPageSetup_Click);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(126, 190);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 6;
			this.btnOK.Text = "确定";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(207, 190);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Text = "取消";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// frmPtSetup
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(294, 225);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnPageSetup);
			this.Controls.Add(this.nudCount);
			this.Controls.Add(this.lblCount);
			this.Controls.Add(this.nudCopy);
			this.Controls.Add(this.lblCopy);
			this.Controls.Add(this.gbxRange);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmPtSetup";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "打印";
			this.Load += new System.EventHandler(this.frmPtSetup_Load);
			this.gbxRange.ResumeLayout(false);
			this.gbxRange.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudCopy)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudCount)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.GroupBox gbxRange;
		private System.Windows.Forms.RadioButton rdoAll;
		private System.Windows.Forms.RadioButton rdoCurrent;
		private System.Windows.Forms.RadioButton rdoPages;
		private System.Windows.Forms.TextBox txtPages;
		private System.Windows.Forms.Label lblPages;
		private System.Windows.Forms.Label lblCopy;
		private System.Windows.Forms.NumericUpDown nudCopy;
		private System.Windows.Forms.Label lblCount;
		private System.Windows.Forms.NumericUpDown nudCount;
		private System.Windows.Forms.Button btnPageSetup;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
	}
}
