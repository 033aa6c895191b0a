namespace SP_Editor
{
	partial class frmDateTime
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
			this.lblFormats = new System.Windows.Forms.Label();
			this.lstFormats = new System.Windows.Forms.ListBox();
			this.lblFont = new System.Windows.Forms.Label();
			this.lblFontName = new System.Windows.Forms.Label();
			this.btnFont = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.fontDialog = new System.Windows.Forms.FontDialog();
			this.SuspendLayout();
			// 
			// lblFormats
			// 
			this.lblFormats.Location = new System.Drawing.Point(12, 9);
			this.lblFormats.Name = "lblFormats";
			this.lblFormats.Size = new System.Drawing.Size(100, 17);
			this.lblFormats.TabIndex = 0;
			this.lblFormats.Text = "可用格式：";
			// 
			// lstFormats
			// 
			this.lstFormats.IntegralHeight = false;
			this.lstFormats.Location = new System.Drawing.Point(12, 29);
			this.lstFormats.Name = "lstFormats";
			this.lstFormats.Size = new System.Drawing.Size(270, 180);
			this.lstFormats.TabIndex = 1;
			// 
			// lblFont
			// 
			this.lblFont.Location = new System.Drawing.Point(12, 222);
			this.lblFont.Name = "lblFont";
			this.lblFont.Size = new System.Drawing.Size(50, 17);
			this.lblFont.TabIndex = 2;
			this.lblFont.Text = "字体：";
			// 
			// lblFontName
			// 
			this.lblFontName.Location = new System.Drawing.Point(68, 222);
			this.lblFontName.Name = "lblFontName";
			this.lblFontName.Size = new System.Drawing.Size(150, 17);
			this.lblFontName.TabIndex = 3;
			// 
			// btnFont
			// 
			this.btnFont.Location = new System.Drawing.Point(224, 218);
			this.btnFont.Name = "btnFont";
			this.btnFont.Size = new System.Drawing.Size(58, 23);
			this.btnFont.TabIndex = 4;
			this.btnFont.Text = "字体...";
			this.btnFont.UseVisualStyleBackColor = true;
			this.btnFont.Click += new System.EventHandler(this.btnFont_Click);
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(126, 254);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 5;
			this.btnOK.Text = "确定";
			this.btnOK.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(207, 254);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "取消";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// frmDateTime
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(294, 289);
			this.Controls.Add(this.lblFormats);
			this.Controls.Add(this.lstFormats);
			this.Controls.Add(this.lblFont);
			this.Controls.Add(this.lblFontName);
			this.Controls.Add(this.btnFont);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmDateTime";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "日期和时间";
			this.Load += new System.EventHandler(this.frmDateTime_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDateTime_FormClosing);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Label lblFormats;
		private System.Windows.Forms.ListBox lstFormats;
		private System.Windows.Forms.Label lblFont;
		private System.Windows.Forms.Label lblFontName;
		private System.Windows.Forms.Button btnFont;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.FontDialog fontDialog;
	}
}
