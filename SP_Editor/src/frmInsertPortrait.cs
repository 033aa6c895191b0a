/*
 * The composite portrait dialog: one choice for each of the four parts (face, eyes, nose, mouth),
 * each a glyph of its part's installed font, with a preview. The caller may hand in a portrait
 * through Input, whose choices are shown at the start and whose place, size, turn and mirror are
 * kept; a new portrait is placed at PageMargin. On OK Output holds the portrait.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MyGraphics;

namespace SP_Editor
{
	public partial class frmInsertPortrait : Form
	{
		private GPortrait _gpInput = null;
		private GPortrait _gpOutput = null;
		private Point _ptPageMargin = Point.Empty;
		private NumericUpDown[] _nudParts;

		public GPortrait Input
		{
			set { _gpInput = value; }
		}

		public GPortrait Output
		{
			get { return _gpOutput; }
		}

		public Point PageMargin
		{
			set { _ptPageMargin = value; }
		}

		public frmInsertPortrait()
		{
			InitializeComponent();
			_nudParts = new NumericUpDown[] { nudFace, nudEyes, nudNose, nudMouth };
		}

		private void frmInsertPortrait_Load(object sender, EventArgs e)
		{
			for (int i = 0; i < GPortrait.PartCount; i++)
			{
				_nudParts[i].Maximum = GPortrait.ChoiceCount;
				if (_gpInput != null)
				{
					_nudParts[i].Value = _gpInput.Parts[i] + 1;
				}
			}
		}

		private GPortrait MakeItem()
		{
			GPortrait gp = _gpInput == null ? new GPortrait() : (GPortrait)_gpInput.Copy();
			for (int i = 0; i < GPortrait.PartCount; i++)
			{
				gp.Parts[i] = (int)_nudParts[i].Value - 1;
			}
			if (_gpInput == null)
			{
				gp.Location = _ptPageMargin;
			}
			return gp;
		}

		private void Part_ValueChanged(object sender, EventArgs e)
		{
			pnlPreview.Invalidate();
		}

		private void pnlPreview_Paint(object sender, PaintEventArgs e)
		{
			GPortrait gp = MakeItem();
			gp.Location = new PointF(10, 10);
			gp.Size = new SizeF(pnlPreview.ClientSize.Width - 20, pnlPreview.ClientSize.Height - 20);
			gp.Angle = 0;
			gp.IsSelected = false;
			gp.Draw(pnlPreview.ClientRectangle, e.Graphics);
		}

		private void frmInsertPortrait_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (DialogResult == DialogResult.OK)
			{
				_gpOutput = MakeItem();
			}
		}
	}
}
