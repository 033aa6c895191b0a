namespace SP_Editor
{
	partial class frmPrintCtrl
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
			this.lblInfo = new System.Windows.Forms.Label();
			this.pgbPrint = new System.Windows.Forms.ProgressBar();
			this.btnStop = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblInfo
			// 
			this.lblInfo.Location = new System.Drawing.Point(12, 12);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(290, 17);
			this.lblInfo.TabIndex = 0;
			this.lblInfo.Text = "正在打印...";
			// 
			// pgbPrint
			// 
			this.pgbPrint.Location = new System.Drawing.Point(12, 36);
			this.pgbPrint.Name = "pgbPrint";
			this.pgbPrint.Size = new System.Drawing.Size(290, 20);
			this.pgbPrint.TabIndex = 1;
			// 
			// btnStop
			// 
			this.btnStop.Location = new System.Drawing.Point(227, 66);
			this.btnStop.Name = "btnStop";
			this.btnStop.Size = new System.Drawing.Size(75, 23);
			this.btnStop.TabIndex = 2;
			this.btnStop.Text = "停止(&S)";
			this.btnStop.UseVisualStyleBackColor = true;
			this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
			// 
			// frmPrintCtrl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(314, 100);
			this.ControlBox = false;
			this.Controls.Add(this.btnStop);
			this.Controls.Add(this.pgbPrint);
			this.Controls.Add(this.lblInfo);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmPrintCtrl";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "打印";
			this.Shown += new System.EventHandler(this.frmPrintCtrl_Shown);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.ProgressBar pgbPrint;
		private System.Windows.Forms.Button btnStop;
	}
}
