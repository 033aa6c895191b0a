namespace MyGraphics
{
	partial class frmTextDirection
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
			this.rdoHorizontal = new System.Windows.Forms.RadioButton();
			this.rdoVertical = new System.Windows.Forms.RadioButton();
			this.gbxType = new System.Windows.Forms.GroupBox();
			this.rdoUpDown = new System.Windows.Forms.RadioButton();
			this.rdoRotate = new System.Windows.Forms.RadioButton();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.gbxType.SuspendLayout();
			this.SuspendLayout();
			// 
			// rdoHorizontal
			// 
			this.rdoHorizontal.Checked = true;
			this.rdoHorizontal.Location = new System.Drawing.Point(12, 12);
			this.rdoHorizontal.Name = "rdoHorizontal";
			this.rdoHorizontal.Size = new System.Drawing.Size(100, 20);
			this.rdoHorizontal.TabIndex = 0;
			this.rdoHorizontal.TabStop = true;
			this.rdoHorizontal.Text = "水平";
			// 
			// rdoVertical
			// 
			this.rdoVertical.Location = new System.Drawing.Point(130, 12);
			this.rdoVertical.Name = "rdoVertical";
			this.rdoVertical.Size = new System.Drawing.Size(100, 20);
			this.rdoVertical.TabIndex = 1;
			this.rdoVertical.Text = "垂直";
			this.rdoVertical.CheckedChanged += new System.EventHandler(this.rdoVertical_CheckedChanged);
			// 
			// gbxType
			// 
			this.gbxType.Controls.Add(this.rdoUpDown);
			this.gbxType.Controls.Add(this.rdoRotate);
			this.gbxType.Enabled = false;
			this.gbxType.Location = new System.Drawing.Point(12, 40);
			this.gbxType.Name = "gbxType";
			this.gbxType.Size = new System.Drawing.Size(270, 50);
			this.gbxType.TabIndex = 2;
			this.gbxType.TabStop = false;
			this.gbxType.Text = "垂直文字";
			// 
			// rdoUpDown
			// 
			this.rdoUpDown.Checked = true;
			this.rdoUpDown.Location = new System.Drawing.Point(10, 20);
			this.rdoUpDown.Name = "rdoUpDown";
			this.rdoUpDown.Size = new System.Drawing.Size(110, 20);
			this.rdoUpDown.TabIndex = 0;
			this.rdoUpDown.TabStop = true;
			this.rdoUpDown.Text = "文字直立";
			// 
			// rdoRotate
			// 
			this.rdoRotate.Location = new System.Drawing.Point(130, 20);
			this.rdoRotate.Name = "rdoRotate";
			this.rdoRotate.Size = new System.Drawing.Size(110, 20);
			this.rdoRotate.TabIndex = 1;
			this.rdoRotate.Text = "文字旋转";
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(126, 100);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "确定";
			this.btnOK.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(207, 100);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "取消";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// frmTextDirection
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(294, 135);
			this.Controls.Add(this.rdoHorizontal);
			this.Controls.Add(this.rdoVertical);
			this.Controls.Add(this.gbxType);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmTextDirection";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "文字方向";
			this.gbxType.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.RadioButton rdoHorizontal;
		private System.Windows.Forms.RadioButton rdoVertical;
		private System.Windows.Forms.GroupBox gbxType;
		private System.Windows.Forms.RadioButton rdoUpDown;
		private System.Windows.Forms.RadioButton rdoRotate;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
	}
}
