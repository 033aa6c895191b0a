namespace SP_Editor
{
	partial class frmSubPageSelecter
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
			this.lblSubPage = new System.Windows.Forms.Label();
			this.cmbSubPage = new System.Windows.Forms.ComboBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblSubPage
			// 
			this.lblSubPage.Location = new System.Drawing.Point(12, 15);
			this.lblSubPage.Name = "lblSubPage";
			this.lblSubPage.Size = new System.Drawing.Size(80, 17);
			this.lblSubPage.TabIndex = 0;
			this.lblSubPage.Text = "调整到子页：";
			// 
			// cmbSubPage
			// 
			this.cmbSubPage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSubPage.Location = new System.Drawing.Point(98, 12);
			this.cmbSubPage.Name = "cmbSubPage";
			this.cmbSubPage.Size = new System.Drawing.Size(100, 20);
			this.cmbSubPage.TabIndex = 1;
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(42, 46);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "确定";
			this.btnOK.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(123, 46);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "取消";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// frmSubPageSelecter
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(210, 81);
			this.Controls.Add(this.lblSubPage);
			this.Controls.Add(this.cmbSubPage);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSubPageSelecter";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "自动调整";
			this.Load += new System.EventHandler(this.frmSubPageSelecter_Load);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Label lblSubPage;
		private System.Windows.Forms.ComboBox cmbSubPage;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
	}
}
