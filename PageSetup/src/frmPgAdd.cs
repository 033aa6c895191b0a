/*
 * Asks for a new named paper size for the page setup dialog: a name not yet in ExistingNames,
 * the length and the width in millimetres. OK closes only with a valid name; PageSetupData then
 * holds a default page setup of that name and size.
 */
using System;
using System.Windows.Forms;

namespace PageSetup
{
	public partial class frmPgAdd : Form
	{
		private string[] _sExistingNames = new string[0];
		private PGDatas _pgData = null;

		public string[] ExistingNames
		{
			set { _sExistingNames = value; }
		}

		public PGDatas PageSetupData
		{
			get { return _pgData; }
		}

		public frmPgAdd()
		{
			InitializeComponent();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			string sName = txtName.Text.Trim();
			if (sName == "")
			{
				MessageBox.Show(this, "名称不能为空！", "提示");
				txtName.Focus();
				return;
			}
			if (Array.IndexOf(_sExistingNames, sName) != -1)
			{
				MessageBox.Show(this, "名称 \"" + sName + "\" 已存在！", "提示");
				txtName.Focus();
				txtName.SelectAll();
				return;
			}
			_pgData = new PGDatas();
			_pgData.PageSize.Name = sName;
			_pgData.PageSize.Length = (float)nudLength.Value;
			_pgData.PageSize.Width = (float)nudWidth.Value;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}
