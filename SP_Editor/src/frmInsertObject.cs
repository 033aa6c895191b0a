/*
 * Insert > Object: chooses the kind of object (Word, Excel or AutoCAD) and whether to create a new
 * document (Option 0) or to take an existing file (Option 1, FilePath).
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace SP_Editor
{
	public partial class frmInsertObject : Form
	{
		public frmInsertObject()
		{
			InitializeComponent();
			lbxType.SelectedIndex = 0;
		}

		public int Option
		{
			get { return rdoNew.Checked ? 0 : 1; }
		}

		public string ObjectType
		{
			get { return lbxType.SelectedItem.ToString(); }
		}

		public string FilePath
		{
			get { return tbxFile.Text; }
		}

		private void rdoNew_CheckedChanged(object sender, EventArgs e)
		{
			lbxType.Enabled = rdoNew.Checked;
			tbxFile.Enabled = btnBrowse.Enabled = !rdoNew.Checked;
		}

		private void btnBrowse_Click(object sender, EventArgs e)
		{
			if (openFile.ShowDialog(this) == DialogResult.OK)
			{
				tbxFile.Text = openFile.FileName;
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (Option == 1 && !File.Exists(FilePath))
			{
				MessageBox.Show(this, "指定的文件不存在！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			DialogResult = DialogResult.OK;
		}
	}
}
