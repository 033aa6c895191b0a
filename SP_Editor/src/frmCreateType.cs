/*
 * Names a new template category. The caller sets FolderNames (the categories that exist) and on
 * OK reads FolderName, which is not empty, not taken, and fit to be a folder name.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace SP_Editor
{
	public partial class frmCreateType : Form
	{
		private List<string> _folderNames = new List<string>();

		public frmCreateType()
		{
			InitializeComponent();
		}

		public List<string> FolderNames
		{
			set { _folderNames = value; }
		}

		public string FolderName
		{
			get { return tbxName.Text.Trim(); }
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			string name = FolderName;
			if (name == "")
			{
				MessageBox.Show(this, "分类名称不能为空！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else if (name.IndexOfAny(Path.GetInvalidFileNameChars()) != -1 || name.IndexOf('\\') != -1)
			{
				MessageBox.Show(this, "分类名称不能包含下列字符：\\ / : * ? \" < > |", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else if (_folderNames.Exists(s => string.Equals(s, name, System.StringComparison.OrdinalIgnoreCase)))
			{
				MessageBox.Show(this, "该分类已存在！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else
			{
				DialogResult = DialogResult.OK;
				return;
			}
			tbxName.Focus();
			tbxName.SelectAll();
		}
	}
}
