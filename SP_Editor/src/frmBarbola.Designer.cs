namespace SP_Editor
{
	partial class frmBarbola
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
			this.lblX.Size = new System.Drawing.Size(70, 17);
			this.lblX.TabIndex = 0;
			this.lblX.Text = "X(毫米)：";
			this.lblX.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// nudX
			// 
			this.nudX.DecimalPlaces = 2;
			this.nudX.Maximum = new decimal(new int[] {
			10000,
			0,
			0,
			0});
			this.nudX.Minimum = new decimal(new int[] {
			10000,
			0,
			0,
			-2147483648});
			this.nudX.Location = new System.Drawing.Point(90, 12);
			this.nudX.Name = "nudX";
			this.nudX.Size = new System.Drawing.Size(80, 21);
			this.nudX.TabIndex = 1;
			// 
			// lblY
			// 
			this.lblY.Location = new System.Drawing.Point(190, 14);
			this.lblY.Name = "lblY";
			this.lblY.Size = new System.Drawing.Size(70, 17);
			this.lblY.TabIndex = 2;
			this.lblY.Text = "Y(毫米)：";
			this.lblY.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// nudY
			// 
			this.nudY.DecimalPlaces = 2;
			this.nudY.Maximum = new decimal(new int[] {
			10000,
			0,
			0,
			0});
			this.nudY.Minimum = new decimal(new int[] {
			10000,
			0,
			0,
			-2147483648});
			this.nudY.Location = new System.Drawing.Point(268, 12);
			this.nudY.Name = "nudY";
			this.nudY.Size = new System.Drawing.Size(80, 21);
			this.nudY.TabIndex = 3;
			// 
			// lblWidth
			// 
			this.lblWidth.Location = new System.Drawing.Point(12, 44);
			this.lblWidth.Name = "lblWidth";
			this.lblWidth.Size = new System.Drawing.Size(70, 17);
			this.lblWidth.TabIndex = 4;
			this.lblWidth.Text = "宽(毫米)：";
			this.lblWidth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// nudWidth
			// 
			this.nudWidth.DecimalPlaces = 2;
			this.nudWidth.Maximum = new decimal(new int[] {
			10000,
			0,
			0,
			0});
			this.nudWidth.Location = new System.Drawing.Point(90, 42);
			this.nudWidth.Name = "nudWidth";
			this.nudWidth.Size = new System.Drawing.Size(80, 21);
			this.nudWidth.TabIndex = 5;
			// 
			// lblHeight
			// 
			this.lblHeight.Location = new System.Drawing.Point(190, 44);
			this.lblHeight.Name = "lblHeight";
			this.lblHeight.Size = new System.Drawing.Size(70, 17);
			this.lblHeight.TabIndex = 6;
			this.lblHeight.Text = "高(毫米)：";
			this.lblHeight.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// nudHeight
			// 
			this.nudHeight.DecimalPlaces = 2;
			this.nudHeight.Maximum = new decimal(new int[] {
			10000,
			0,
			0,
			0});
			this.nudHeight.Location = new System.Drawing.Point(268, 42);
			this.nudHeight.Name = "nudHeight";
			this.nudHeight.Size = new System.Drawing.Size(80, 21);
			this.nudHeight.TabIndex = 7;
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(187, 80);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 8;
			this.btnOK.Text = "确定";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(273, 80);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 9;
			this.btnCancel.Text = "取消";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// frmBarbola
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(360, 115);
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
			this.Name = "frmBarbola";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "剪贴图";
			this.Load += new System.EventHandler(this.frmBarbola_Load);
			((System.ComponentModel.ISupportInitialize)(this.nudX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudY)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudWidth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudHeight)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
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
