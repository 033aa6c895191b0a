namespace SP_Editor
{
	partial class frmTableProperties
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
			this.lblX = new System.Windows.Forms.Label();
			this.nudX = new System.Windows.Forms.NumericUpDown();
			this.lblY = new System.Windows.Forms.Label();
			this.nudY = new System.Windows.Forms.NumericUpDown();
			this.lblWidth = new System.Windows.Forms.Label();
			this.nudWidth = new System.Windows.Forms.NumericUpDown();
			this.lblHeight = new System.Windows.Forms.Label();
			this.nudHeight = new System.Windows.Forms.NumericUpDown();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.nudX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudY)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudWidth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudHeight)).BeginInit();
			this.SuspendLayout();
			// 
			// lblX
			// 
			this.lblX.Location = new System.Drawing.Point(12, 14);
			this.lblX.Name = "lblX";
			this.lblX.Size = new System.Drawing.Size(80, 17);
			this.lblX.Text = "水平位置：";
			// 
			// nudX
			// 
			this.nudX.DecimalPlaces = 1;
			this.nudX.Location = new System.Drawing.Point(100, 12);
			this.nudX.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.nudX.Minimum = new decimal(new int[] { 2000, 0, 0, -2147483648 });
			this.nudX.Name = "nudX";
			this.nudX.Size = new System.Drawing.Size(121, 21);
			this.nudX.TabIndex = 0;
			// 
			// lblY
			// 
			this.lblY.Location = new System.Drawing.Point(12, 44);
			this.lblY.Name = "lblY";
			this.lblY.Size = new System.Drawing.Size(80, 17);
			this.lblY.Text = "垂直位置：";
			// 
			// nudY
			// 
			this.nudY.DecimalPlaces = 1;
			this.nudY.Location = new System.Drawing.Point(100, 42);
			this.nudY.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.nudY.Minimum = new decimal(new int[] { 2000, 0, 0, -2147483648 });
			this.nudY.Name = "nudY";
			this.nudY.Size = new System.Drawing.Size(121, 21);
			this.nudY.TabIndex = 1;
			// 
			// lblWidth
			// 
			this.lblWidth.Location = new System.Drawing.Point(12, 74);
			this.lblWidth.Name = "lblWidth";
			this.lblWidth.Size = new System.Drawing.Size(80, 17);
			this.lblWidth.Text = "宽度：";
			// 
			// nudWidth
			// 
			this.nudWidth.DecimalPlaces = 1;
			this.nudWidth.Location = new System.Drawing.Point(100, 72);
			this.nudWidth.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.nudWidth.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.nudWidth.Name = "nudWidth";
			this.nudWidth.Size = new System.Drawing.Size(121, 21);
			this.nudWidth.TabIndex = 2;
			// 
			// lblHeight
			// 
			this.lblHeight.Location = new System.Drawing.Point(12, 104);
			this.lblHeight.Name = "lblHeight";
			this.lblHeight.Size = new System.Drawing.Size(80, 17);
			this.lblHeight.Text = "高度：";
			// 
			// nudHeight
			// 
			this.nudHeight.DecimalPlaces = 1;
			this.nudHeight.Location = new System.Drawing.Point(100, 102);
			this.nudHeight.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.nudHeight.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.nudHeight.Name = "nudHeight";
			this.nudHeight.Size = new System.Drawing.Size(121, 21);
			this.nudHeight.TabIndex = 3;
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(126, 136);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 4;
			this.btnOK.Text = "确定";
			this.btnOK.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(207, 136);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "取消";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// frmTableProperties
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(294, 171);
			this.Controls.Add(this.lblX);
			this.Controls.Add(this.nudX);
			this.Controls.Add(this.lblY);
			this.Controls.Add(this.nudY);
			this.Controls.Add(this.lblWidth);
			this.Controls.Add(this.nudWidth);
			this.Controls.Add(this.lblHeight);
			this.Controls.Add(this.nudHeight);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmTableProperties";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "表格属性";
			this.Load += new System.EventHandler(this.frmTableProperties_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmTableProperties_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.nudX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudY)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudWidth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudHeight)).EndInit();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Label lblX;
		private System.Windows.Forms.NumericUpDown nudX;
		private System.Windows.Forms.Label lblY;
		private System.Windows.Forms.NumericUpDown nudY;
		private System.Windows.Forms.Label lblWidth;
		private System.Windows.Forms.NumericUpDown nudWidth;
		private System.Windows.Forms.Label lblHeight;
		private System.Windows.Forms.NumericUpDown nudHeight;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
	}
}
