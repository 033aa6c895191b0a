/*
 * A cut frame: the outline the cutter follows, here the item's box. On screen it is a dashed
 * outline; printing leaves the outline out and only fills the inside when IsFilled is set. No
 * command of the program makes one yet (the cut-frame menu items only choose the tool). The box,
 * handles, moving and sizing are those of GBoxSigns.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace MyGraphics
{
	[Serializable]
	public class GCutFrame : GBoxSigns
	{
		private bool _bFilled = false;
		private Color _cFillColor = Color.White;

		public GCutFrame()
		{
			_nID = ObjectIDs.CutFrame;
		}

		public bool IsFilled
		{
			get { return _bFilled; }
			set { _bFilled = value; }
		}

		public Color FillColor
		{
			get { return _cFillColor; }
			set { _cFillColor = value; }
		}

		public override GBase Copy()
		{
			GCutFrame cf = new GCutFrame();
			cf._bFilled = _bFilled;
			cf._cFillColor = _cFillColor;
			return CopyBoxTo(cf);
		}

		protected override void DrawItem(Graphics g, RectangleF rfBox)
		{
			if (_bFilled)
			{
				using (SolidBrush brush = new SolidBrush(_cFillColor))
				{
					g.FillRectangle(brush, rfBox);
				}
			}
			using (Pen pen = new Pen(_foreColor, 1f))
			{
				pen.DashStyle = DashStyle.Dash;
				g.DrawRectangle(pen, _pfLocation.X, _pfLocation.Y, _sfSize.Width, _sfSize.Height);
			}
		}
	}
}
