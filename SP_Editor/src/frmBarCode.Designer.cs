namespace SP_Editor
{
	partial class frmBarCode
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
			this.lblSymbology = new System.Windows.Forms.Label();
			this.cmbSymbology = new System.Windows.Forms.ComboBox();
			this.lblData = new System.Windows.Forms.Label();
			this.txtData = new System.Windows.Forms.TextBox();
			this.chkCheckSum = new System.Windows.Forms.CheckBox();
			this.chkHasSN = new System.Windows.Forms.CheckBox();
			this.lblRatio = new System.Windows.Forms.Label();
			this.nudRatio = new System.Windows.Forms.NumericUpDown();
			this.lblModule = new System.Windows.Forms.Label();
			this.nudModule = new System.Windows.Forms.NumericUpDown();
			this.lblHeight = new System.Windows.Forms.Label();
			this.nudHeight = new System.Windows.Forms.NumericUpDown();
			this.chkShowText = new System.Windows.Forms.CheckBox();
			this.cmbAlignment = new System.Windows.Forms.ComboBox();
			this.lblOption = new System.Windows.Forms.Label();
			this.cmbOption = new System.Windows.Forms.ComboBox();
			this.pnlPreview = new System.Windows.Forms.Panel();
			this.lblMessage = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.nudRatio)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudModule)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudHeight)).BeginInit();
			this.SuspendLayout();
			// 
			// lblSymbology
			// 
			this.lblSymbology.Location = new System.Drawing.Point(12, 12);
			this.lblSymbology.Name = "lblSymbology";
			this.lblSymbology.Size = new System.Drawing.Size(80, 21);
			this.lblSymbology.TabIndex = 0;
			this.lblSymbology.Text = "条码类型：";
			this.lblSymbology.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmbSymbology
			// 
			this.cmbSymbology.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSymbology.Location = new System.Drawing.Point(98, 12);
			this.cmbSymbology.MaxDropDownItems = 18;
			this.cmbSymbology.Name = "cmbSymbology";
			this.cmbSymbology.Size = new System.Drawing.Size(160, 21);
			this.cmbSymbology.TabIndex = 1;
			this.cmbSymbology.SelectedIndexChanged += new System.EventHandler(this.cmbSymbology_SelectedIndexChanged);
			// 
			// lblData
			// 
			this.lblData.Location = new System.Drawing.Point(12, 42);
			this.lblData.Name = "lblData";
			this.lblData.Size = new System.Drawing.Size(80, 21);
			this.lblData.TabIndex = 2;
			this.lblData.Text = "条码数据：";
			this.lblData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtData
			// 
			this.txtData.Location = new System.Drawing.Point(98, 42);
			this.txtData.Name = "txtData";
			this.txtData.Size = new System.Drawing.Size(314, 21);
			this.txtData.TabIndex = 3;
			this.txtData.TextChanged += new System.EventHandler(this.Settings_Changed);
			// 
			// chkCheckSum
			// 
			this.chkCheckSum.Location = new System.Drawing.Point(98, 72);
			this.chkCheckSum.Name = "chkCheckSum";
			this.chkCheckSum.Size = new System.Drawing.Size(120, 21);
			this.chkCheckSum.TabIndex = 4;
			this.chkCheckSum.Text = "计算校验和";
			this.chkCheckSum.UseVisualStyleBackColor = true;
			this.chkCheckSum.CheckedChanged += new System.EventHandler(this.Settings_Changed);
			// 
			// chkHasSN
			// 
			this.chkHasSN.Location = new System.Drawing.Point(224, 72);
			this.chkHasSN.Name = "chkHasSN";
			this.chkHasSN.Size = new System.Drawing.Size(188, 21);
			this.chkHasSN.TabIndex = 5;
			this.chkHasSN.Text = "流水号（用 # 括起）";
			this.chkHasSN.UseVisualStyleBackColor = true;
			this.chkHasSN.CheckedChanged += new System.EventHandler(this.Settings_Changed);
			// 
			// lblRatio
			// 
			this.lblRatio.Location = new System.Drawing.Point(12, 102);
			this.lblRatio.Name = "lblRatio";
			this.lblRatio.Size = new System.Drawing.Size(80, 21);
			this.lblRatio.TabIndex = 6;
			this.lblRatio.Text = "宽窄比：";
			this.lblRatio.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// nudRatio
			// 
			this.nudRatio.DecimalPlaces = 1;
			this.nudRatio.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
			this.nudRatio.Location = new System.Drawing.Point(98, 102);
			this.nudRatio.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
			this.nudRatio.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
			this.nudRatio.Name = "nudRatio";
			this.nudRatio.Size = new System.Drawing.Size(70, 21);
			this.nudRatio.TabIndex = 7;
			this.nudRatio.Value = new decimal(new int[] { 3, 0, 0, 0 });
			this.nudRatio.ValueChanged += new System.EventHandler(this.Settings_Changed);
			// 
			// lblModule
			// 
			this.lblModule.Location = new System.Drawing.Point(224, 102);
			this.lblModule.Name = "lblModule";
			this.lblModule.Size = new System.Drawing.Size(80, 21);
			this.lblModule.TabIndex = 8;
			this.lblModule.Text = "放大倍数：";
			this.lblModule.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// nudModule
			// 
			this.nudModule.DecimalPlaces = 1;
			this.nudModule.Increment = new decimal(new int[] { 5, 0, 0, 65536 });
			this.nudModule.Location = new System.Drawing.Point(310, 102);
			this.nudModule.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
			this.nudModule.Minimum = new decimal(new int[] { 5, 0, 0, 65536 });
			this.nudModule.Name = "nudModule";
			this.nudModule.Size = new System.Drawing.Size(70, 21);
			this.nudModule.TabIndex = 9;
			this.nudModule.Value = new decimal(new int[] { 1, 0, 0, 0 });
			this.nudModule.ValueChanged += new System.EventHandler(this.Settings_Changed);
			// 
			// lblHeight
			// 
			this.lblHeight.Location = new System.Drawing.Point(12, 132);
			this.lblHeight.Name = "lblHeight";
			this.lblHeight.Size = new System.Drawing.Size(80, 21);
			this.lblHeight.TabIndex = 10;
			this.lblHeight.Text = "高度：";
			this.lblHeight.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// nudHeight
			// 
			this.nudHeight.Location = new System.Drawing.Point(98, 132);
			this.nudHeight.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
			this.nudHeight.Minimum = new decimal(new int[] { 20, 0, 0, 0 });
			this.nudHeight.Name = "nudHeight";
			this.nudHeight.Size = new System.Drawing.Size(70, 21);
			this.nudHeight.TabIndex = 11;
			this.nudHeight.Value = new decimal(new int[] { 60, 0, 0, 0 });
			this.nudHeight.ValueChanged += new System.EventHandler(this.Settings_Changed);
			// 
			// chkShowText
			// 
			this.chkShowText.Location = new System.Drawing.Point(224, 132);
			this.chkShowText.Name = "chkShowText";
			this.chkShowText.Size = new System.Drawing.Size(80, 21);
			this.chkShowText.TabIndex = 12;
			this.chkShowText.Text = "显示文本";
			this.chkShowText.UseVisualStyleBackColor = true;
			this.chkShowText.CheckedChanged += new System.EventHandler(this.Settings_Changed);
			// 
			// cmbAlignment
			// 
			this.cmbAlignment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbAlignment.Items.AddRange(new object[] { "左对齐", "居中", "右对齐", "两端对齐" });
			this.cmbAlignment.Location = new System.Drawing.Point(310, 132);
			this.cmbAlignment.Name = "cmbAlignment";
			this.cmbAlignment.Size = new System.Drawing.Size(102, 21);
			this.cmbAlignment.TabIndex = 13;
			this.cmbAlignment.SelectedIndexChanged += new System.EventHandler(this.Settings_Changed);
			// 
			// lblOption
			// 
			this.lblOption.Location = new System.Drawing.Point(12, 162);
			this.lblOption.Name = "lblOption";
			this.lblOption.Size = new System.Drawing.Size(80, 21);
			this.lblOption.TabIndex = 14;
			this.lblOption.Text = "选项：";
			this.lblOption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmbOption
			// 
			this.cmbOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbOption.Location = new System.Drawing.Point(98, 162);
			this.cmbOption.Name = "cmbOption";
			this.cmbOption.Size = new System.Drawing.Size(100, 21);
			this.cmbOption.TabIndex = 15;
			this.cmbOption.SelectedIndexChanged += new System.EventHandler(this.cmbOption_SelectedIndexChanged);
			// 
			// pnlPreview
			// 
			this.pnlPreview.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pnlPreview.Location = new System.Drawing.Point(12, 192);
			this.pnlPreview.Name = "pnlPreview";
			this.pnlPreview.Size = new System.Drawing.Size(400, 180);
			this.pnlPreview.TabIndex = 16;
			this.pnlPreview.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlPreview_Paint);
			// 
			// lblMessage
			// 
			this.lblMessage.ForeColor = System.Drawing.Color.Red;
			this.lblMessage.Location = new System.Drawing.Point(12, 382);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(230, 23);
			this.lblMessage.TabIndex = 17;
			this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(256, 382);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 18;
			this.btnOK.Text = "确定";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(337, 382);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 19;
			this.btnCancel.Text = "取消";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// frmBarCode
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(424, 417);
			this.Controls.Add(this.lblSymbology);
			this.Controls.Add(this.cmbSymbology);
			this.Controls.Add(this.lblData);
			this.Controls.Add(this.txtData);
			this.Controls.Add(this.chkCheckSum);
			this.Controls.Add(this.chkHasSN);
			this.Controls.Add(this.lblRatio);
			this.Controls.Add(this.nudRatio);
			this.Controls.Add(this.lblModule);
			this.Controls.Add(this.nudModule);
			this.Controls.Add(this.lblHeight);
			this.Controls.Add(this.nudHeight);
			this.Controls.Add(this.chkShowText);
			this.Controls.Add(this.cmbAlignment);
			this.Controls.Add(this.lblOption);
			this.Controls.Add(this.cmbOption);
			this.Controls.Add(this.pnlPreview);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmBarCode";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "条形码";
			this.Load += new System.EventHandler(this.frmBarCode_Load);
			((System.ComponentModel.ISupportInitialize)(this.nudRatio)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudModule)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudHeight)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label lblSymbology;
		private System.Windows.Forms.ComboBox cmbSymbology;
		private System.Windows.Forms.Label lblData;
		private System.Windows.Forms.TextBox txtData;
		private System.Windows.Forms.CheckBox chkCheckSum;
		private System.Windows.Forms.CheckBox chkHasSN;
		private System.Windows.Forms.Label lblRatio;
		private System.Windows.Forms.NumericUpDown nudRatio;
		private System.Windows.Forms.Label lblModule;
		private System.Windows.Forms.NumericUpDown nudModule;
		private System.Windows.Forms.Label lblHeight;
		private System.Windows.Forms.NumericUpDown nudHeight;
		private System.Windows.Forms.CheckBox chkShowText;
		private System.Windows.Forms.ComboBox cmbAlignment;
		private System.Windows.Forms.Label lblOption;
		private System.Windows.Forms.ComboBox cmbOption;
		private System.Windows.Forms.Panel pnlPreview;
		private System.Windows.Forms.Label lblMessage;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
	}
}
