namespace SP_Editor
{
	partial class frmInsertBackgound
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
			this.lblKind = new System.Windows.Forms.Label();
			this.cmbKind = new System.Windows.Forms.ComboBox();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.openImage = new System.Windows.Forms.OpenFileDialog();
			this.SuspendLayout();
			// 
			// lblSubPage
			// 
			this.lblSubPage.Location = new System.Drawing.Point(12, 15);
			this.lblSubPage.Name = "lblSubPage";
			this.lblSubPage.Size = new System.Drawing.Size(50, 17);
			this.lblSubPage.TabIndex = 0;
			this.lblSubPage.Text = "子页：";
			// 
			// cmbSubPage
			// 
			this.cmbSubPage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSubPage.Location = new System.Drawing.Point(68, 12);
			this.cmbSubPage.Name = "cmbSubPage";
			this.cmbSubPage.Size = new System.Drawing.Size(100, 20);
			this.cmbSubPage.TabIndex = 1;
			this.cmbSubPage.SelectedIndexChanged += new System.EventHandler(this.cmbSubPage_SelectedIndexChanged);
			// 
			// lblKind
			// 
			this.lblKind.Location = new System.Drawing.Point(12, 45);
			this.lblKind.Name = "lblKind";
			this.lblKind.Size = new System.Drawing.Size(50, 17);
			this.lblKind.TabIndex = 2;
			this.lblKind.Text = "背景：";
			// 
			// cmbKind
			// 
			this.cmbKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbKind.Items.AddRange(new object[] { "无", "图案一", "图案二", "图片" });
			this.cmbKind.Location = new System.Drawing.Point(68, 42);
			this.cmbKind.Name = "cmbKind";
			this.cmbKind.Size = new System.Drawing.Size(100, 20);
			this.cmbKind.TabIndex = 3;
			this.cmbKind.SelectedIndexChanged += new System.EventHandler(this.cmbKind_SelectedIndexChanged);
			// 
			// btnBrowse
			// 
			this.btnBrowse.Location = new System.Drawing.Point(174, 40);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size(75, 23);
			this.btnBrowse.TabIndex = 4;
			this.btnBrowse.Text = "浏览...";
			this.btnBrowse.UseVisualStyleBackColor = true;
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(93, 78);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 5;
			this.btnOK.Text = "确定";
			this.btnOK.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(174, 78);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "取消";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// openImage
			// 
			this.openImage.Filter = "图片文件(*.bmp;*.jpg;*.png;*.gif)|*.bmp;*.jpg;*.jpeg;*.png;*.gif";
			// 
			// frmInsertBackgound
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(261, 113);
			this.Controls.Add(this.lblSubPage);
			this.Controls.Add(this.cmbSubPage);
			this.Controls.Add(this.lblKind);
			this.Controls.Add(this.cmbKind);
			this.Controls.Add(this.btnBrowse);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmInsertBackgound";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "背景";
			this.Load += new System.EventHandler(this.frmInsertBackgound_Load);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Label lblSubPage;
		private System.Windows.Forms.ComboBox cmbSubPage;
		private System.Windows.Forms.Label lblKind;
		private System.Windows.Forms.ComboBox cmbKind;
		private System.Windows.Forms.Button btnBrowse;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.OpenFileDialog openImage;
	}
}
