/*
 * The serial number dialog: the first number as text, whether the whole text counts up or only
 * the characters from one position to another (counted from 1 here, from 0 in the item), and the
 * font. The caller may hand in an item through SNInput, whose place, size and turn are kept; on OK
 * SNOutput holds the new item, its box fitted to the text again when the text or font changed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MyGraphics;

namespace SP_Editor
{
	public partial class frmSerialNumber : Form
	{
		private SerialNumber _snInput = null;
		private SerialNumber _snOutput = null;
		private Font _ftFont = new Font("黑体", 12);

		public SerialNumber SNInput
		{
			set { _snInput = value; }
		}

		public SerialNumber SNOutput
		{
			get { return _snOutput; }
		}

		public frmSerialNumber()
		{
			InitializeComponent();
		}

		private void frmSerialNumber_Load(object sender, EventArgs e)
		{
			if (_snInput != null)
			{
				txtText.Text = _snInput.Text;
				chkAllChangeable.Checked = _snInput.AllChangeable;
				nudStart.Value = Math.Min(nudStart.Maximum, _snInput.StartIndex + 1);
				nudEnd.Value = Math.Min(nudEnd.Maximum, _snInput.EndIndex + 1);
				_ftFont = _snInput.SNFont;
			}
			ShowFont();
			chkAllChangeable_CheckedChanged(null, null);
		}

		private void ShowFont()
		{
			lblFontName.Text = _ftFont.Name + "，" + _ftFont.SizeInPoints + "磅";
		}

		private void chkAllChangeable_CheckedChanged(object sender, EventArgs e)
		{
			nudStart.Enabled = !chkAllChangeable.Checked;
			nudEnd.Enabled = !chkAllChangeable.Checked;
		}

		private void btnFont_Click(object sender, EventArgs e)
		{
			fontDialog.Font = _ftFont;
			if (fontDialog.ShowDialog(this) == DialogResult.OK)
			{
				_ftFont = fontDialog.Font;
				ShowFont();
			}
		}

		private void frmSerialNumber_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (DialogResult != DialogResult.OK)
			{
				return;
			}
			string strText = txtText.Text;
			int nStart = chkAllChangeable.Checked ? 0 : (int)nudStart.Value - 1;
			int nEnd = chkAllChangeable.Checked ? strText.Length - 1 : (int)nudEnd.Value - 1;
			string strMessage = null;
			if (strText.Length == 0)
			{
				strMessage = "请输入起始序号！";
			}
			else if (nStart > nEnd || nEnd >= strText.Length)
			{
				strMessage = "可变位置超出了序号的长度！";
			}
			else if (!HasDigitOrLetter(strText.Substring(nStart, nEnd - nStart + 1)))
			{
				strMessage = "可变部分必须包含数字或字母！";
			}
			if (strMessage != null)
			{
				MessageBox.Show(this, strMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				e.Cancel = true;
				return;
			}
			_snOutput = _snInput == null ? new SerialNumber() : (SerialNumber)_snInput.Copy();
			bool bResize = _snInput == null || _snInput.Text != strText || !_snInput.SNFont.Equals(_ftFont);
			_snOutput.Text = strText;
			_snOutput.AllChangeable = chkAllChangeable.Checked;
			_snOutput.StartIndex = (byte)nStart;
			_snOutput.EndIndex = (byte)nEnd;
			_snOutput.SNFont = _ftFont;
			if (bResize)
			{
				_snOutput.ResetSize();
			}
		}

		private static bool HasDigitOrLetter(string str)
		{
			foreach (char ch in str)
			{
				if ((ch >= '0' && ch <= '9') || (ch >= 'A' && ch <= 'Z') || (ch >= 'a' && ch <= 'z'))
				{
					return true;
				}
			}
			return false;
		}
	}
}
