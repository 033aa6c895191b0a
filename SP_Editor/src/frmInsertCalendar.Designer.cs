namespace SP_Editor
{
	partial class frmInsertCalendar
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
			this.lblYear = new System.Windows.Forms.Label();
			this.nudYear = new System.Windows.Forms.NumericUpDown();
			this.lblMonth = new System.Windows.Forms.Label();
			this.nudMonth = new System.Windows.Forms.NumericUpDown();
			this.chkLunar = new System.Windows.Forms.CheckBox();
			this.lblHolidays = new System.Windows.Forms.Label();
			this.lstHolidays = new System.Windows.Forms.ListBox();
			this.dtpHoliday = new System.Windows.Forms.DateTimePicker();
			this.chkYearly = new System.Windows.Forms.CheckBox();
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.nudYear)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudMonth)).BeginInit();
			this.SuspendLayout();
			// 
			// lblYear
			// 
			this.lblYear.Location = new System.Drawing.Point(12, 15);
			this.lblYear.Name = "lblYear";
			this.lblYear.Size = new System.Drawing.Size(40, 17);
			this.lblYear.TabIndex = 0;
			this.lblYear.Text = "年：";
			// 
			// nudYear
			// 
			this.nudYear.Location = new System.Drawing.Point(58, 12);
			this.nudYear.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
			this.nudYear.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.nudYear.Name = "nudYear";
			this.nudYear.Size = new System.Drawing.Size(70, 21);
			this.nudYear.TabIndex = 1;
			this.nudYear.Value = new decimal(new int[] { 2000, 0, 0, 0 });
			// 
			// lblMonth
			// 
			this.lblMonth.Location = new System.Drawing.Point(146, 15);
			this.lblMonth.Name = "lblMonth";
			this.lblMonth.Size = new System.Drawing.Size(40, 17);
			this.lblMonth.TabIndex = 2;
			this.lblMonth.Text = "月：";
			// 
			// nudMonth
			// 
			this.nudMonth.Location = new System.Drawing.Point(192, 12);
			this.nudMonth.Maximum = new decimal(new int[] { 12, 0, 0, 0 });
			this.nudMonth.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.nudMonth.Name = "nudMonth";
			this.nudMonth.Size = new System.Drawing.Size(50, 21);
			this.nudMonth.TabIndex = 3;
			this.nudMonth.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// chkLunar
			// 
			this.chkLunar.Location = new System.Drawing.Point(12, 42);
			this.chkLunar.Name = "chkLunar";
			this.chkLunar.Size = new System.Drawing.Size(150, 20);
			this.chkLunar.TabIndex = 4;
			this.chkLunar.Text = "显示农历";
			// 
			// lblHolidays
			// 
			this.lblHolidays.Location = new System.Drawing.Point(12, 70);
			this.lblHolidays.Name = "lblHolidays";
			this.lblHolidays.Size = new System.Drawing.Size(100, 17);
			this.lblHolidays.TabIndex = 5;
			this.lblHolidays.Text = "节假日：";
			// 
			// lstHolidays
			// 
			this.lstHolidays.IntegralHeight = false;
			this.lstHolidays.Location = new System.Drawing.Point(12, 90);
			this.lstHolidays.Name = "lstHolidays";
			this.lstHolidays.Size = new System.Drawing.Size(150, 120);
			this.lstHolidays.TabIndex = 6;
			// 
			// dtpHoliday
			// 
			this.dtpHoliday.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpHoliday.Location = new System.Drawing.Point(172, 90);
			this.dtpHoliday.Name = "dtpHoliday";
			this.dtpHoliday.Size = new System.Drawing.Size(110, 21);
			this.dtpHoliday.TabIndex = 7;
			// 
			// chkYearly
			// 
			this.chkYearly.Checked = true;
			this.chkYearly.Location = new System.Drawing.Point(172, 118);
			this.chkYearly.Name = "chkYearly";
			this.chkYearly.Size = new System.Drawing.Size(110, 20);
			this.chkYearly.TabIndex = 8;
			this.chkYearly.Text = "每年";
			// 
			// btnAdd
			// 
			this.btnAdd.Location = new System.Drawing.Point(172, 146);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(75, 23);
			this.btnAdd.TabIndex = 9;
			this.btnAdd.Text = "添加";
			this.btnAdd.UseVisualStyleBackColor = true;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Location = new System.Drawing.Point(172, 176);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(75, 23);
			this.btnDelete.TabIndex = 10;
			this.btnDelete.Text = "删除";
			this.btnDelete.UseVisualStyleBackColor = true;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(126, 222);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 11;
			this.btnOK.Text = "确定";
			this.btnOK.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(207, 222);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 12;
			this.btnCancel.Text = "取消";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// frmInsertCalendar
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(294, 257);
			this.Controls.Add(this.lblYear);
			this.Controls.Add(this.nudYear);
			this.Controls.Add(this.lblMonth);
			this.Controls.Add(this.nudMonth);
			this.Controls.Add(this.chkLunar);
			this.Controls.Add(this.lblHolidays);
			this.Controls.Add(this.lstHolidays);
			this.Controls.Add(this.dtpHoliday);
			this.Controls.Add(this.chkYearly);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmInsertCalendar";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "日历";
			this.Load += new System.EventHandler(this.frmInsertCalendar_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmInsertCalendar_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.nudYear)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudMonth)).EndInit();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Label lblYear;
		private System.Windows.Forms.NumericUpDown nudYear;
		private System.Windows.Forms.Label lblMonth;
		private System.Windows.Forms.NumericUpDown nudMonth;
		private System.Windows.Forms.CheckBox chkLunar;
		private System.Windows.Forms.Label lblHolidays;
		private System.Windows.Forms.ListBox lstHolidays;
		private System.Windows.Forms.DateTimePicker dtpHoliday;
		private System.Windows.Forms.CheckBox chkYearly;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
	}
}
