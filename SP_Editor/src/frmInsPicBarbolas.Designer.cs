namespace SP_Editor
{
	partial class frmInsPicBarbolas
	{
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// frmInsPicBarbolas
			// 
			this.Name = "frmInsPicBarbolas";
			this.Text = "剪贴图集";
			this.ResumeLayout(false);
		}
	}
}
