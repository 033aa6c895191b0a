namespace SP_Editor
{
	partial class frmImportET
	{
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// frmImportET
			// 
			this.Name = "frmImportET";
			this.Text = "导入WPS表格";
			this.ResumeLayout(false);
		}
	}
}
