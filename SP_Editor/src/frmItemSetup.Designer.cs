namespace SP_Editor
{
	partial class frmItemSetup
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
			this.lblWidth = new System.Windows.Forms.Label();
			this.nudWidth = new System.Windows.Forms.NumericUpDown();
			this.lblDash = new System.Windows.Forms.Label();
			this.cmbDash = new System.Windows.Forms.ComboBox();
			this.lblCompound = new System.Windows.Forms.Label();
			this.cmbCompound = new System.Windows.Forms.ComboBox();
			this.lblLineColor = new System.Windows.Forms.Label();
			this.btnLineColor = new System.Windows.Forms.Button();
			this.lblFillColor = new System.Windows.Forms.Label();
			this.btnFillColor = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.nudWidth)).BeginInit();
			this.SuspendLayout();
			// 
			// lblWidth
			// 
			this.lblWidth.Location = new System.Drawing.Point(12, 14);
			this.lblWidth.Name = "lblWidth";
			this.lblWidth.Size = new System.Drawing.Size(70, 17);
			this.lblWidth.TabIndex = 0;
			this.lblWidth.Text = "线宽：";
			this.lblWidth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// nudWidth
			// 
			this.nudWidth.DecimalPlaces = 1;
			this.nudWidth.Maximum = new decimal(new int[] {
			100,
			0,
			0,
			0});
			this.nudWidth.Location = new System.Drawing.Point(90, 12);
			this.nudWidth.Name = "nudWidth";
			this.nudWidth.Size = new System.Drawing.Size(80, 21);
			this.nudWidth.TabIndex = 1;
			// 
			// lblDash
			// 
			this.lblDash.Location = new System.Drawing.Point(12, 44);
			this.lblDash.Name = "lblDash";
			this.lblDash.Size = new System.Drawing.Size(70, 17);
			this.lblDash.TabIndex = 2;
			this.lblDash.Text = "线型：";
			this.lblDash.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmbDash
			// 
			this.cmbDash.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDash.Items.AddRange(new object[] {
			"实线",
			"虚线",
			"点线",
			"点划线",
			"双点划线"});
			this.cmbDash.Location = new System.Drawing.Point(90, 42);
			this.cmbDash.Name = "cmbDash";
			this.cmbDash.Size = new System.Drawing.Size(100, 20);
			this.cmbDash.TabIndex = 3;
			// 
			// lblCompound
			// 
			this.lblCompound.Location = new System.Drawing.Point(12, 74);
			this.lblCompound.Name = "lblCompound";
			this.lblCompound.Size = new System.Drawing.Size(70, 17);
			this.lblCompound.TabIndex = 4;
			this.lblCompound.Text = "复合类型：";
			this.lblCompound.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmbCompound
			// 
			this.cmbCompound.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCompound.Items.AddRange(new object[] {
			"单线",
			"双线",
			"粗细",
			"细粗",
			"三线"});
			this.cmbCompound.Location = new System.Drawing.Point(90, 72);
			this.cmbCompound.Name = "cmbCompound";
			this.cmbCompound.Size = new System.Drawing.Size(100, 20);
			this.cmbCompound.TabIndex = 5;
			// 
			// lblLineColor
			// 
			this.lblLineColor.Location = new System.Drawing.Point(12, 104);
			this.lblLineColor.Name = "lblLineColor";
			this.lblLineColor.Size = new System.Drawing.Size(70, 17);
			this.lblLineColor.TabIndex = 6;
			this.lblLineColor.Text = "线条颜色：";
			this.lblLineColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnLineColor
			// 
			this.btnLineColor.Location = new System.Drawing.Point(90, 102);
			this.btnLineColor.Name = "btnLineColor";
			this.btnLineColor.Size = new System.Drawing.Size(75, 23);
			this.btnLineColor.TabIndex = 7;
			this.btnLineColor.Text = "";
			this.btnLineColor.UseVisualStyleBackColor = true;
			this.btnLineColor.Click += new System.EventHandler(this.btnLineColor_Click);
			// 
			// lblFillColor
			// 
			this.lblFillColor.Location = new System.Drawing.Point(12, 134);
			this.lblFillColor.Name = "lblFillColor";
			this.lblFillColor.Size = new System.Drawing.Size(70, 17);
			this.lblFillColor.TabIndex = 8;
			this.lblFillColor.Text = "填充颜色：";
			this.lblFillColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnFillColor
			// 
			this.btnFillColor.Location = new System.Drawing.Point(90, 132);
			this.btnFillColor.Name = "btnFillColor";
			this.btnFillColor.Size = new System.Drawing.Size(75, 23);
			this.btnFillColor.TabIndex = 9;
			this.btnFillColor.Text = "";
			this.btnFillColor.UseVisualStyleBackColor = true;
			this.btnFillColor.Click += new System.EventHandler(this.btnFillColor_Click);
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(107, 170);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 10;
			this.btnOK.Text = "确定";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(193, 170);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 11;
			this.btnCancel.Text = "取消";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// frmItemSetup
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(280, 205);
			this.Controls.Add(this.lblWidth);
			this.Controls.Add(this.nudWidth);
			this.Controls.Add(this.lblDash);
			this.Controls.Add(this.cmbDash);
			this.Controls.Add(this.lblCompound);
			this.Controls.Add(this.cmbCompound);
			this.Controls.Add(this.lblLineColor);
			this.Controls.Add(this.btnLineColor);
			this.Controls.Add(this.lblFillColor);
			this.Controls.Add(this.btnFillColor);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmItemSetup";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "设置";
			((System.ComponentModel.ISupportInitialize)(this.nudWidth)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label lblWidth;
		private System.Windows.Forms.NumericUpDown nudWidth;
		private System.Windows.Forms.Label lblDash;
		private System.Windows.Forms.ComboBox cmbDash;
		private System.Windows.Forms.Label lblCompound;
		private System.Windows.Forms.ComboBox cmbCompound;
		private System.Windows.Forms.Label lblLineColor;
		private System.Windows.Forms.Button btnLineColor;
		private System.Windows.Forms.Label lblFillColor;
		private System.Windows.Forms.Button btnFillColor;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
	}
}
