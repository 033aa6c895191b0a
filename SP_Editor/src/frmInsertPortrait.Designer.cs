namespace SP_Editor
{
	partial class frmInsertPortrait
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
			this.lblFace = new System.Windows.Forms.Label();
			this.nudFace = new System.Windows.Forms.NumericUpDown();
			this.lblEyes = new System.Windows.Forms.Label();
			this.nudEyes = new System.Windows.Forms.NumericUpDown();
			this.lblNose = new System.Windows.Forms.Label();
			this.nudNose = new System.Windows.Forms.NumericUpDown();
			this.lblMouth = new System.Windows.Forms.Label();
			this.nudMouth = new System.Windows.Forms.NumericUpDown();
			this.pnlPreview = new System.Windows.Forms.Panel();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.nudFace)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudEyes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudNose)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudMouth)).BeginInit();
			this.SuspendLayout();
			// 
			// lblFace
			// 
			this.lblFace.Location = new System.Drawing.Point(12, 15);
			this.lblFace.Name = "lblFace";
			this.lblFace.Size = new System.Drawing.Size(50, 17);
			this.lblFace.TabIndex = 0;
			this.lblFace.Text = "脸型：";
			// 
			// nudFace
			// 
			this.nudFace.Location = new System.Drawing.Point(68, 12);
			this.nudFace.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.nudFace.Name = "nudFace";
			this.nudFace.Size = new System.Drawing.Size(60, 21);
			this.nudFace.TabIndex = 1;
			this.nudFace.Value = new decimal(new int[] { 1, 0, 0, 0 });
			this.nudFace.ValueChanged += new System.EventHandler(this.Part_ValueChanged);
			// 
			// lblEyes
			// 
			this.lblEyes.Location = new System.Drawing.Point(12, 45);
			this.lblEyes.Name = "lblEyes";
			this.lblEyes.Size = new System.Drawing.Size(50, 17);
			this.lblEyes.TabIndex = 2;
			this.lblEyes.Text = "眼睛：";
			// 
			// nudEyes
			// 
			this.nudEyes.Location = new System.Drawing.Point(68, 42);
			this.nudEyes.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.nudEyes.Name = "nudEyes";
			this.nudEyes.Size = new System.Drawing.Size(60, 21);
			this.nudEyes.TabIndex = 3;
			this.nudEyes.Value = new decimal(new int[] { 1, 0, 0, 0 });
			this.nudEyes.ValueChanged += new System.EventHandler(this.Part_ValueChanged);
			// 
			// lblNose
			// 
			this.lblNose.Location = new System.Drawing.Point(12, 75);
			this.lblNose.Name = "lblNose";
			this.lblNose.Size = new System.Drawing.Size(50, 17);
			this.lblNose.TabIndex = 4;
			this.lblNose.Text = "鼻子：";
			// 
			// nudNose
			// 
			this.nudNose.Location = new System.Drawing.Point(68, 72);
			this.nudNose.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.nudNose.Name = "nudNose";
			this.nudNose.Size = new System.Drawing.Size(60, 21);
			this.nudNose.TabIndex = 5;
			this.nudNose.Value = new decimal(new int[] { 1, 0, 0, 0 });
			this.nudNose.ValueChanged += new System.EventHandler(this.Part_ValueChanged);
			// 
			// lblMouth
			// 
			this.lblMouth.Location = new System.Drawing.Point(12, 105);
			this.lblMouth.Name = "lblMouth";
			this.lblMouth.Size = new System.Drawing.Size(50, 17);
			this.lblMouth.TabIndex = 6;
			this.lblMouth.Text = "嘴巴：";
			// 
			// nudMouth
			// 
			this.nudMouth.Location = new System.Drawing.Point(68, 102);
			this.nudMouth.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.nudMouth.Name = "nudMouth";
			this.nudMouth.Size = new System.Drawing.Size(60, 21);
			this.nudMouth.TabIndex = 7;
			this.nudMouth.Value = new decimal(new int[] { 1, 0, 0, 0 });
			this.nudMouth.ValueChanged += new System.EventHandler(this.Part_ValueChanged);
			// 
			// pnlPreview
			// 
			this.pnlPreview.BackColor = System.Drawing.Color.White;
			this.pnlPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlPreview.Location = new System.Drawing.Point(142, 12);
			this.pnlPreview.Name = "pnlPreview";
			this.pnlPreview.Size = new System.Drawing.Size(140, 140);
			this.pnlPreview.TabIndex = 8;
			this.pnlPreview.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlPreview_Paint);
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(126, 164);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 9;
			this.btnOK.Text = "确定";
			this.btnOK.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(207, 164);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 10;
			this.btnCancel.Text = "取消";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// frmInsertPortrait
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(294, 199);
			this.Controls.Add(this.lblFace);
			this.Controls.Add(this.nudFace);
			this.Controls.Add(this.lblEyes);
			this.Controls.Add(this.nudEyes);
			this.Controls.Add(this.lblNose);
			this.Controls.Add(this.nudNose);
			this.Controls.Add(this.lblMouth);
			this.Controls.Add(this.nudMouth);
			this.Controls.Add(this.pnlPreview);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmInsertPortrait";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "合成肖像";
			this.Load += new System.EventHandler(this.frmInsertPortrait_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmInsertPortrait_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.nudFace)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudEyes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudNose)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudMouth)).EndInit();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Label lblFace;
		private System.Windows.Forms.NumericUpDown nudFace;
		private System.Windows.Forms.Label lblEyes;
		private System.Windows.Forms.NumericUpDown nudEyes;
		private System.Windows.Forms.Label lblNose;
		private System.Windows.Forms.NumericUpDown nudNose;
		private System.Windows.Forms.Label lblMouth;
		private System.Windows.Forms.NumericUpDown nudMouth;
		private System.Windows.Forms.Panel pnlPreview;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
	}
}
