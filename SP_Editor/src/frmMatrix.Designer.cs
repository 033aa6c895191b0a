namespace SP_Editor
{
	partial class frmMatrix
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
			this.lblRows = new System.Windows.Forms.Label();
			this.nudRows = new System.Windows.Forms.NumericUpDown();
			this.lblColumns = new System.Windows.Forms.Label();
			this.nudColumns = new System.Windows.Forms.NumericUpDown();
			this.lblSpaceX = new System.Windows.Forms.Label();
			this.nudSpaceX = new System.Windows.Forms.NumericUpDown();
			this.lblSpaceY = new System.Windows.Forms.Label();
			this.nudSpaceY = new System.Windows.Forms.NumericUpDown();
			this.btnPick = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.nudRows)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudColumns)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudSpaceX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudSpaceY)).BeginInit();
			this.SuspendLayout();
			// 
			// lblRows
			// 
			this.lblRows.Location = new System.Drawing.Point(12, 14);
			this.lblRows.Name = "lblRows";
			this.lblRows.Size = new System.Drawing.Size(70, 17);
			this.lblRows.TabIndex = 0;
			this.lblRows.Text = "行数：";
			this.lblRows.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// nudRows
			// 
			this.nudRows.Maximum = new decimal(new int[] {
			100,
			0,
			0,
			0});
			this.nudRows.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.nudRows.Location = new System.Drawing.Point(100, 12);
			this.nudRows.Name = "nudRows";
			this.nudRows.Size = new System.Drawing.Size(80, 21);
			this.nudRows.TabIndex = 1;
			// 
			// lblColumns
			// 
			this.lblColumns.Location = new System.Drawing.Point(190, 14);
			this.lblColumns.Name = "lblColumns";
			this.lblColumns.Size = new System.Drawing.Size(70, 17);
			this.lblColumns.TabIndex = 2;
			this.lblColumns.Text = "列数：";
			this.lblColumns.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// nudColumns
			// 
			this.nudColumns.Maximum = new decimal(new int[] {
			100,
			0,
			0,
			0});
			this.nudColumns.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.nudColumns.Location = new System.Drawing.Point(268, 12);
			this.nudColumns.Name = "nudColumns";
			this.nudColumns.Size = new System.Drawing.Size(80, 21);
			this.nudColumns.TabIndex = 3;
			// 
			// lblSpaceX
			// 
			this.lblSpaceX.Location = new System.Drawing.Point(12, 44);
			this.lblSpaceX.Name = "lblSpaceX";
			this.lblSpaceX.Size = new System.Drawing.Size(88, 17);
			this.lblSpaceX.TabIndex = 4;
			this.lblSpaceX.Text = "水平间距(毫米)：";
			this.lblSpaceX.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// nudSpaceX
			// 
			this.nudSpaceX.DecimalPlaces = 2;
			this.nudSpaceX.Maximum = new decimal(new int[] {
			1000,
			0,
			0,
			0});
			this.nudSpaceX.Minimum = new decimal(new int[] {
			1000,
			0,
			0,
			-2147483648});
			this.nudSpaceX.Location = new System.Drawing.Point(100, 42);
			this.nudSpaceX.Name = "nudSpaceX";
			this.nudSpaceX.Size = new System.Drawing.Size(80, 21);
			this.nudSpaceX.TabIndex = 5;
			// 
			// lblSpaceY
			// 
			this.lblSpaceY.Location = new System.Drawing.Point(190, 44);
			this.lblSpaceY.Name = "lblSpaceY";
			this.lblSpaceY.Size = new System.Drawing.Size(78, 17);
			this.lblSpaceY.TabIndex = 6;
			this.lblSpaceY.Text = "垂直间距(毫米)：";
			this.lblSpaceY.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// nudSpaceY
			// 
			this.nudSpaceY.DecimalPlaces = 2;
			this.nudSpaceY.Maximum = new decimal(new int[] {
			1000,
			0,
			0,
			0});
			this.nudSpaceY.Minimum = new decimal(new int[] {
			1000,
			0,
			0,
			-2147483648});
			this.nudSpaceY.Location = new System.Drawing.Point(268, 42);
			this.nudSpaceY.Name = "nudSpaceY";
			this.nudSpaceY.Size = new System.Drawing.Size(80, 21);
			this.nudSpaceY.TabIndex = 7;
			// 
			// btnPick
			// 
			this.btnPick.Location = new System.Drawing.Point(12, 80);
			this.btnPick.Name = "btnPick";
			this.btnPick.Size = new System.Drawing.Size(75, 23);
			this.btnPick.TabIndex = 8;
			this.btnPick.Text = "拾取";
			this.btnPick.UseVisualStyleBackColor = true;
			this.btnPick.Click += new System.EventHandler(this.btnPick_Click);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(187, 80);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 9;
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
			this.btnCancel.TabIndex = 10;
			this.btnCancel.Text = "取消";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// frmMatrix
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(360, 115);
			this.Controls.Add(this.lblRows);
			this.Controls.Add(this.nudRows);
			this.Controls.Add(this.lblColumns);
			this.Controls.Add(this.nudColumns);
			this.Controls.Add(this.lblSpaceX);
			this.Controls.Add(this.nudSpaceX);
			this.Controls.Add(this.lblSpaceY);
			this.Controls.Add(this.nudSpaceY);
			this.Controls.Add(this.btnPick);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmMatrix";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "阵列";
			((System.ComponentModel.ISupportInitialize)(this.nudRows)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudColumns)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudSpaceX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudSpaceY)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label lblRows;
		private System.Windows.Forms.NumericUpDown nudRows;
		private System.Windows.Forms.Label lblColumns;
		private System.Windows.Forms.NumericUpDown nudColumns;
		private System.Windows.Forms.Label lblSpaceX;
		private System.Windows.Forms.NumericUpDown nudSpaceX;
		private System.Windows.Forms.Label lblSpaceY;
		private System.Windows.Forms.NumericUpDown nudSpaceY;
		private System.Windows.Forms.Button btnPick;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
	}
}
