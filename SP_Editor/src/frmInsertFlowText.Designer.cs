namespace SP_Editor
{
	partial class frmInsertFlowText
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
			this.lblStyle = new System.Windows.Forms.Label();
			this.cmbStyle = new System.Windows.Forms.ComboBox();
			this.lblFont = new System.Windows.Forms.Label();
			this.lblFontName = new System.Windows.Forms.Label();
			this.btnFont = new System.Windows.Forms.Button();
			this.pnlPreview = new System.Windows.Forms.Panel();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.fontDialog = new System.Windows.Forms.FontDialog();
			this.SuspendLayout();
			// 
			// lblText
			// 
			this.lblText.Location = new System.Drawing.Point(12, 15);
			this.lblText.Name = "lblText";
			this.lblText.Size = new System.Drawing.Size(50, 17);
			this.lblText.TabIndex = 0;
			this.lblText.Text = "文本：";
			// 
			// txtText
			// 
			this.txtText.Location = new System.Drawing.Point(68, 12);
			this.txtText.MaxLength = 100;
			this.txtText.Name = "txtText";
			this.txtText.Size = new System.Drawing.Size(214, 21);
			this.txtText.TabIndex = 1;
			this.txtText.TextChanged += new System.EventHandler(this.Options_Changed);
			// 
			// lblStyle
			// 
			this.lblStyle.Location = new System.Drawing.Point(12, 45);
			this.lblStyle.Name = "lblStyle";
			this.lblStyle.Size = new System.Drawing.Size(50, 17);
			this.lblStyle.TabIndex = 2;
			this.lblStyle.Text = "排列：";
			// 
			// cmbStyle
			// 
			this.cmbStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbStyle.Items.AddRange(new object[] { "上弧", "下弧", "圆形", "波浪" });
			this.cmbStyle.Location = new System.Drawing.Point(68, 42);
			this.cmbStyle.Name = "cmbStyle";
			this.cmbStyle.Size = new System.Drawing.Size(100, 20);
			this.cmbStyle.TabIndex = 3;
			this.cmbStyle.SelectedIndexChanged += new System.EventHandler(this.Options_Changed);
			// 
			// lblFont
			// 
			this.lblFont.Location = new System.Drawing.Point(12, 75);
			this.lblFont.Name = "lblFont";
			this.lblFont.Size = new System.Drawing.Size(50, 17);
			this.lblFont.TabIndex = 4;
			this.lblFont.Text = "字体：";
			// 
			// lblFontName
			// 
			this.lblFontName.Location = new System.Drawing.Point(68, 75);
			this.lblFontName.Name = "lblFontName";
			this.lblFontName.Size = new System.Drawing.Size(150, 17);
			this.lblFontName.TabIndex = 5;
			// 
			// btnFont
			// 
			this.btnFont.Location = new System.Drawing.Point(224, 71);
			this.btnFont.Name = "btnFont";
			this.btnFont.Size = new System.Drawing.Size(58, 23);
			this.btnFont.TabIndex = 6;
			this.btnFont.Text = "字体...";
			this.btnFont.UseVisualStyleBackColor = true;
			this.btnFont.Click += new System.EventHandler(this.btnFont_Click);
			// 
			// pnlPreview
			// 
			this.pnlPreview.BackColor = System.Drawing.Color.White;
			this.pnlPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlPreview.Location = new System.Drawing.Point(12, 102);
			this.pnlPreview.Name = "pnlPreview";
			this.pnlPreview.Size = new System.Drawing.Size(270, 140);
			this.pnlPreview.TabIndex = 7;
			this.pnlPreview.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlPreview_Paint);
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(126, 254);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 8;
			this.btnOK.Text = "确定";
			this.btnOK.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(207, 254);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 9;
			this.btnCancel.Text = "取消";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// frmInsertFlowText
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(294, 289);
			this.Controls.Add(this.lblText);
			this.Controls.Add(this.txtText);
			this.Controls.Add(this.lblStyle);
			this.Controls.Add(this.cmbStyle);
			this.Controls.Add(this.lblFont);
			this.Controls.Add(this.lblFontName);
			this.Controls.Add(this.btnFont);
			this.Controls.Add(this.pnlPreview);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmInsertFlowText";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "排列文本";
			this.Load += new System.EventHandler(this.frmInsertFlowText_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmInsertFlowText_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label lblText;
		private System.Windows.Forms.TextBox txtText;
		private System.Windows.Forms.Label lblStyle;
		private System.Windows.Forms.ComboBox cmbStyle;
		private System.Windows.Forms.Label lblFont;
		private System.Windows.Forms.Label lblFontName;
		private System.Windows.Forms.Button btnFont;
		private System.Windows.Forms.Panel pnlPreview;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.FontDialog fontDialog;
	}
}
