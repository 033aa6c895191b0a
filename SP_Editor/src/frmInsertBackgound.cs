/*
 * The page background dialog: for each sub-page's background, none, one of the two built-in
 * patterns the printing draws, or a picture from a file. It works on copies of the backgrounds
 * handed in through Background, which holds the changed copies after OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MyGraphics;

namespace SP_Editor
{
	public partial class frmInsertBackgound : Form
	{
		private List<GBackground> _lsBackground = new List<GBackground>();
		private bool _bNeedReflect = false;

		public List<GBackground> Background
		{
			get { return _lsBackground; }
			set
			{
				_lsBackground = new List<GBackground>();
				foreach (GBackground bg in value)
				{
					_lsBackground.Add(bg.Copy());
				}
			}
		}

		public frmInsertBackgound()
		{
			InitializeComponent();
		}

		private void frmInsertBackgound_Load(object sender, EventArgs e)
		{
			for (int i = 0; i < _lsBackground.Count; i++)
			{
				cmbSubPage.Items.Add("第" + (i + 1) + "页");
			}
			_bNeedReflect = true;
			if (_lsBackground.Count > 0)
			{
				cmbSubPage.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// The kind list's entry for a background: none, pattern 1 or 2, or picture.
		/// </summary>
		private void cmbSubPage_SelectedIndexChanged(object sender, EventArgs e)
		{
			GBackground bg = _lsBackground[cmbSubPage.SelectedIndex];
			_bNeedReflect = false;
			cmbKind.SelectedIndex = bg.Type == BKType.bkFileRef ? (bg.Image == null ? 0 : 3) : Math.Min(2, bg.Index);
			_bNeedReflect = true;
			btnBrowse.Enabled = cmbKind.SelectedIndex == 3;
		}

		private void cmbKind_SelectedIndexChanged(object sender, EventArgs e)
		{
			btnBrowse.Enabled = cmbKind.SelectedIndex == 3;
			if (!_bNeedReflect || cmbSubPage.SelectedIndex < 0)
			{
				return;
			}
			GBackground bg = _lsBackground[cmbSubPage.SelectedIndex];
			if (cmbKind.SelectedIndex == 3)
			{
				if (bg.Image == null)
				{
					btnBrowse_Click(null, null);
				}
			}
			else if (cmbKind.SelectedIndex == 0)
			{
				// 无 is a picture background without a picture, which nothing draws.
				bg.Type = BKType.bkFileRef;
				bg.Image = null;
			}
			else
			{
				bg.Type = BKType.bkLocal;
				bg.Index = cmbKind.SelectedIndex;
			}
		}

		private void btnBrowse_Click(object sender, EventArgs e)
		{
			GBackground bg = _lsBackground[cmbSubPage.SelectedIndex];
			if (openImage.ShowDialog(this) == DialogResult.OK)
			{
				try
				{
					bg.Image = new Bitmap(openImage.FileName);
					bg.Type = BKType.bkFileRef;
				}
				catch (Exception ex)
				{
					MessageBox.Show(this, "无法打开图片：" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			cmbSubPage_SelectedIndexChanged(null, null);
		}
	}
}
