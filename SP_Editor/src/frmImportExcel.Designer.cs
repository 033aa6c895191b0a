namespace SP_Editor
{
	partial class frmImportExcel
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
			this.label1 = new System.Windows.Forms.Label();
			this.cmbSheet = new System.Windows.Forms.ComboBox();
			this.dgvPreview = new System.Windows.Forms.DataGridView();
			this.rdoText = new System.Windows.Forms.RadioButton();
			this.rdoTable = new System.Windows.Forms.RadioButton();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dgvPreview)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Text = "工作表：";
			// 
			// cmbSheet
			// 
			this.cmbSheet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSheet.Location = new System.Drawing.Point(71, 12);
			this.cmbSheet.Name = "cmbSheet";
			this.cmbSheet.Size = new System.Drawing.Size(160, 20);
			this.cmbSheet.TabIndex = 0;
			this.cmbSheet.SelectedIndexChanged += new System.EventHandler(this.cmbSheet_SelectedIndexChanged);
			// 
			// dgvPreview
			// 
			this.dgvPreview.AllowUserToAddRows = false;
			this.dgvPreview.AllowUserToDeleteRows = false;
			this.dgvPreview.Location = new System.Drawing.Point(12, 42);
			this.dgvPreview.Name = "dgvPreview";
			this.dgvPreview.ReadOnly = true;
			this.dgvPreview.Size = new System.Drawing.Size(460, 240);
			this.dgvPreview.TabIndex = 1;
			// 
			// rdoText
			// 
			this.rdoText.AutoSize = true;
			this.rdoText.Checked = true;
			this.rdoText.Location = new System.Drawing.Point(12, 292);
			this.rdoText.Name = "rdoText";
			this.rdoText.TabIndex = 2;
			this.rdoText.TabStop = true;
			this.rdoText.Text = "每个单元格导入为文本";
			// 
			// rdoTable
			// 
			this.rdoTable.AutoSize = true;
			this.rdoTable.Location = new System.Drawing.Point(200, 292);
			this.rdoTable.Name = "rdoTable";
			this.rdoTable.TabIndex = 3;
			this.rdoTable.Text = "导入为表格";
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(316, 322);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 4;
			this.btnOK.Text = "确定";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(397, 322);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "取消";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// frmImportExcel
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(484, 357);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cmbSheet);
			this.Controls.Add(this.dgvPreview);
			this.Controls.Add(this.rdoText);
			this.Controls.Add(this.rdoTable);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmImportExcel";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "导入Excel文件";
			this.Load += new System.EventHandler(this.frmImportExcel_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgvPreview)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cmbSheet;
		private System.Windows.Forms.DataGridView dgvPreview;
		private System.Windows.Forms.RadioButton rdoText;
		private System.Windows.Forms.RadioButton rdoTable;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
	}
}
