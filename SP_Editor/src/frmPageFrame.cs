/*
 * The decorative frame dialog: a list of the frame kinds with a preview. The caller may hand in a
 * frame through PageFrameInput, whose place and size are kept; the caller fits a new frame to the
 * page. On OK PageFrameOutput holds the frame.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MyGraphics;

namespace SP_Editor
{
	public partial class frmPageFrame : Form
	{
		private PageFrame _pfInput = null;
		private PageFrame _pfOutput = null;

		public PageFrame PageFrameInput
		{
			set { _pfInput = value; }
		}

		public PageFrame PageFrameOutput
		{
			get { return _pfOutput; }
		}

		public frmPageFrame()
		{
			InitializeComponent();
		}

		private void frmPageFrame_Load(object sender, EventArgs e)
		{
			lstTypes.SelectedIndex = _pfInput == null ? (int)FrameType.SquareAndInner : (int)_pfInput.FrameType;
		}

		private void lstTypes_SelectedIndexChanged(object sender, EventArgs e)
		{
			pnlPreview.Invalidate();
		}

		private void pnlPreview_Paint(object sender, PaintEventArgs e)
		{
			if (lstTypes.SelectedIndex < 0)
			{
				return;
			}
			PageFrame pf = new PageFrame();
			pf.FrameType = (FrameType)lstTypes.SelectedIndex;
			pf.Position = new PointF(10, 10);
			pf.Size = new SizeF(pnlPreview.ClientSize.Width - 20, pnlPreview.ClientSize.Height - 20);
			pf.IsSelected = false;
			pf.Draw(pnlPreview.ClientRectangle, e.Graphics);
		}

		private void frmPageFrame_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (DialogResult != DialogResult.OK)
			{
				return;
			}
			_pfOutput = _pfInput == null ? new PageFrame() : (PageFrame)_pfInput.Copy();
			_pfOutput.FrameType = (FrameType)Math.Max(0, lstTypes.SelectedIndex);
		}
	}
}
