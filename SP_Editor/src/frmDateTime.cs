/*
 * The date and time dialog: a list of formats, each shown with the current time, and the font.
 * The caller may hand in an item through Input, whose format and font are chosen at the start and
 * whose place, size and turn are kept; on OK Output holds the new item, its box fitted to the text
 * again when the format or font changed.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using MyGraphics;

namespace SP_Editor
{
	public partial class frmDateTime : Form
	{
		private static readonly string[] _strFormats = {
			"yyyy'年'M'月'd'日'", "yyyy'年'M'月'd'日' dddd", "yyyy-MM-dd", "yyyy/M/d", "M'月'd'日'",
			"yyyy'年'M'月'd'日' H'时'm'分'", "yyyy-MM-dd HH:mm", "yyyy-MM-dd HH:mm:ss", "HH:mm", "HH:mm:ss", "H'时'm'分'" };
		private GDateTime _dtInput = null;
		private GDateTime _dtOutput = null;
		private Font _ftFont = new Font("黑体", 12);

		public GDateTime Input
		{
			set { _dtInput = value; }
		}

		public GDateTime Output
		{
			get { return _dtOutput; }
		}

		public frmDateTime()
		{
			InitializeComponent();
		}

		private void frmDateTime_Load(object sender, EventArgs e)
		{
			DateTime now = DateTime.Now;
			foreach (string strFormat in _strFormats)
			{
				lstFormats.Items.Add(now.ToString(strFormat, new CultureInfo("zh-CN")));
			}
			lstFormats.SelectedIndex = 0;
			if (_dtInput != null)
			{
				lstFormats.SelectedIndex = Math.Max(0, Array.IndexOf(_strFormats, _dtInput.Format));
				_ftFont = _dtInput.TextFont;
			}
			lblFontName.Text = _ftFont.Name + "，" + _ftFont.SizeInPoints + "磅";
		}

		private void btnFont_Click(object sender, EventArgs e)
		{
			fontDialog.Font = _ftFont;
			if (fontDialog.ShowDialog(this) == DialogResult.OK)
			{
				_ftFont = fontDialog.Font;
				lblFontName.Text = _ftFont.Name + "，" + _ftFont.SizeInPoints + "磅";
			}
		}

		private void frmDateTime_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (DialogResult != DialogResult.OK)
			{
				return;
			}
			string strFormat = _strFormats[Math.Max(0, lstFormats.SelectedIndex)];
			_dtOutput = _dtInput == null ? new GDateTime() : (GDateTime)_dtInput.Copy();
			bool bResize = _dtInput == null || _dtInput.Format != strFormat || !_dtInput.TextFont.Equals(_ftFont);
			_dtOutput.Format = strFormat;
			_dtOutput.TextFont = _ftFont;
			if (bResize)
			{
				_dtOutput.ResetSize();
			}
		}
	}
}
