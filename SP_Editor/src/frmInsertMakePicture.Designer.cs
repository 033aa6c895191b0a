namespace SP_Editor
{
	partial class frmInsertMakePicture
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
			this.lblA = new System.Windows.Forms.Label();
			this.lstA = new System.Windows.Forms.ListBox();
			this.lblB = new System.Windows.Forms.Label();
			this.lstB = new System.Windows.Forms.ListBox();
			this.pnlPreview = new System.Windows.Forms.Panel();
			this.lblColor = new System.Windows.Forms.Label();
			this.pnlColor = new System.Windows.Forms.Panel();
			this.btnColor = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.colorDialog = new System.Windows.Forms.ColorDialog();
			this.SuspendLayout();
			// 
			// lblA
			// 
			this.lblA.Location = new System.Drawing.Point(12, 9);
			this.lblA.Name = "lblA";
			this.lblA.Size = new System.Drawing.Size(80, 17);
			this.lblA.TabIndex = 0;
			this.lblA.Text = "外形：";
			// 
			// lstA
			// 
			this.lstA.IntegralHeight = false;
			this.lstA.Location = new System.Drawing.Point(12, 29);
			this.lstA.Name = "lstA";
			this.lstA.Size = new System.Drawing.Size(90, 140);
			this.lstA.TabIndex = 1;
			this.lstA.SelectedIndexChanged += new System.EventHandler(this.Shape_SelectedIndexChanged);
			// 
			// lblB
			// 
			this.lblB.Location = new System.Drawing.Point(108, 9);
			this.lblB.Name = "lblB";
			this.lblB.Size = new System.Drawing.Size(80, 17);
			this.lblB.TabIndex = 2;
			this.lblB.Text = "内图：";
			// 
			// lstB
			// 
			this.lstB.IntegralHeight = false;
			this.lstB.Location = new System.Drawing.Point(108, 29);
			this.lstB.Name = "lstB";
			this.lstB.Size = new System.Drawing.Size(90, 140);
			this.lstB.TabIndex = 3;
			this.lstB.SelectedIndexChanged += new System.EventHandler(this.Shape_SelectedIndexChanged);
			// 
			// pnlPreview
			// 
			this.pnlPreview.BackColor = System.Drawing.Color.White;
			this.pnlPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlPreview.Location = new System.Drawing.Point(204, 29);
			this.pnlPreview.Name = "pnlPreview";
			this.pnlPreview.Size = new System.Drawing.Size(142, 142);
			this.pnlPreview.TabIndex = 4;
			this.pnlPreview.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlPreview_Paint);
			// 
			// lblColor
			// 
			this.lblColor.Location = new System.Drawing.Point(12, 185);
			this.lblColor.Name = "lblColor";
			this.lblColor.Size = new System.Drawing.Size(50, 17);
			this.lblColor.TabIndex = 5;
			this.lblColor.Text = "颜色：";
			// 
			// pnlColor
			// 
			this.pnlColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlColor.Location = new System.Drawing.Point(68, 183);
			this.pnlColor.Name = "pnlColor";
			this.pnlColor.Size = new System.Drawing.Size(40, 20);
			this.pnlColor.TabIndex = 6;
			// 
			// btnColor
			// 
			this.btnColor.Location = new System.Drawing.Point(114, 181);
			this.btnColor.Name = "btnColor";
			this.btnColor.Size = new System.Drawing.Size(58, 23);
			this.btnColor.TabIndex = 7;
			this.btnColor.Text = "颜色...";
			this.btnColor.UseVisualStyleBackColor = true;
			this.btnColor.Click += new System.EventHandler(this.btnColor_Click);
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(190, 216);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 8;
			this.btnOK.Text = "确定";
			this.btnOK.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(271, 216);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 9;
			this.btnCancel.Text = "取消";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// frmInsertMakePicture
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(358, 251);
			this.Controls.Add(this.lblA);
			this.Controls.Add(this.lstA);
			this.Controls.Add(this.lblB);
			this.Controls.Add(this.lstB);
			this.Controls.Add(this.pnlPreview);
			this.Controls.Add(this.lblColor);
			this.Controls.Add(this.pnlColor);
			this.Controls.Add(this.btnColor);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmInsertMakePicture";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "制作图片";
			this.Load += new System.EventHandler(this.frmInsertMakePicture_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmInsertMakePicture_FormClosing);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Label lblA;
		private System.Windows.Forms.ListBox lstA;
		private System.Windows.Forms.Label lblB;
		private System.Windows.Forms.ListBox lstB;
		private System.Windows.Forms.Panel pnlPreview;
		private System.Windows.Forms.Label lblColor;
		private System.Windows.Forms.Panel pnlColor;
		private System.Windows.Forms.Button btnColor;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.ColorDialog colorDialog;
	}
}
