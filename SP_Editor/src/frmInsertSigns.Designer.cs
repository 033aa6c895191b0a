namespace SP_Editor
{
	partial class frmInsertSigns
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
			this.lblGroup = new System.Windows.Forms.Label();
			this.cmbGroup = new System.Windows.Forms.ComboBox();
			this.lstItems = new System.Windows.Forms.ListBox();
			this.pnlPreview = new System.Windows.Forms.Panel();
			this.lblColor = new System.Windows.Forms.Label();
			this.pnlColor = new System.Windows.Forms.Panel();
			this.btnColor = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.colorDialog = new System.Windows.Forms.ColorDialog();
			this.SuspendLayout();
			// 
			// lblGroup
			// 
			this.lblGroup.Location = new System.Drawing.Point(12, 15);
			this.lblGroup.Name = "lblGroup";
			this.lblGroup.Size = new System.Drawing.Size(50, 17);
			this.lblGroup.TabIndex = 0;
			this.lblGroup.Text = "类别：";
			// 
			// cmbGroup
			// 
			this.cmbGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbGroup.Location = new System.Drawing.Point(68, 12);
			this.cmbGroup.Name = "cmbGroup";
			this.cmbGroup.Size = new System.Drawing.Size(100, 20);
			this.cmbGroup.TabIndex = 1;
			this.cmbGroup.SelectedIndexChanged += new System.EventHandler(this.cmbGroup_SelectedIndexChanged);
			// 
			// lstItems
			// 
			this.lstItems.IntegralHeight = false;
			this.lstItems.Location = new System.Drawing.Point(12, 42);
			this.lstItems.Name = "lstItems";
			this.lstItems.Size = new System.Drawing.Size(120, 150);
			this.lstItems.TabIndex = 2;
			this.lstItems.SelectedIndexChanged += new System.EventHandler(this.lstItems_SelectedIndexChanged);
			// 
			// pnlPreview
			// 
			this.pnlPreview.BackColor = System.Drawing.Color.White;
			this.pnlPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlPreview.Location = new System.Drawing.Point(142, 42);
			this.pnlPreview.Name = "pnlPreview";
			this.pnlPreview.Size = new System.Drawing.Size(140, 140);
			this.pnlPreview.TabIndex = 3;
			this.pnlPreview.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlPreview_Paint);
			// 
			// lblColor
			// 
			this.lblColor.Location = new System.Drawing.Point(12, 205);
			this.lblColor.Name = "lblColor";
			this.lblColor.Size = new System.Drawing.Size(50, 17);
			this.lblColor.TabIndex = 4;
			this.lblColor.Text = "颜色：";
			// 
			// pnlColor
			// 
			this.pnlColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlColor.Location = new System.Drawing.Point(68, 203);
			this.pnlColor.Name = "pnlColor";
			this.pnlColor.Size = new System.Drawing.Size(40, 20);
			this.pnlColor.TabIndex = 5;
			// 
			// btnColor
			// 
			this.btnColor.Location = new System.Drawing.Point(114, 201);
			this.btnColor.Name = "btnColor";
			this.btnColor.Size = new System.Drawing.Size(58, 23);
			this.btnColor.TabIndex = 6;
			this.btnColor.Text = "颜色...";
			this.btnColor.UseVisualStyleBackColor = true;
			this.btnColor.Click += new System.EventHandler(this.btnColor_Click);
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(126, 236);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 7;
			this.btnOK.Text = "确定";
			this.btnOK.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(207, 236);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 8;
			this.btnCancel.Text = "取消";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// frmInsertSigns
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(294, 271);
			this.Controls.Add(this.lblGroup);
			this.Controls.Add(this.cmbGroup);
			this.Controls.Add(this.lstItems);
			this.Controls.Add(this.pnlPreview);
			this.Controls.Add(this.lblColor);
			this.Controls.Add(this.pnlColor);
			this.Controls.Add(this.btnColor);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmInsertSigns";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "标识";
			this.Load += new System.EventHandler(this.frmInsertSigns_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmInsertSigns_FormClosing);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Label lblGroup;
		private System.Windows.Forms.ComboBox cmbGroup;
		private System.Windows.Forms.ListBox lstItems;
		private System.Windows.Forms.Panel pnlPreview;
		private System.Windows.Forms.Label lblColor;
		private System.Windows.Forms.Panel pnlColor;
		private System.Windows.Forms.Button btnColor;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.ColorDialog colorDialog;
	}
}
