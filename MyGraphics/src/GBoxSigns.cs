/*
 * The common base of the items whose outline is their box (date and time, serial number, arranged
 * text, calendar, portrait, cut frame, page frame). The box, handles, moving and sizing are those
 * of GSigns; the box itself is the path, there is nothing to rebuild after loading, and Draw turns
 * the graphics to the item, lets DrawItem paint the box and then shows the handles of a selected
 * item, except while IsPrinting is set for output.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace MyGraphics
{
	[Serializable]
	public abstract class GBoxSigns : GSigns
	{
		[NonSerialized]
		protected bool _bPrinting = false;

		public bool IsPrinting
		{
			get { return _bPrinting; }
			set { _bPrinting = value; }
		}

		/// <summary>
		/// Copies what every box item holds into item, a new one of the same kind, and returns it.
		/// </summary>
		protected GBase CopyBoxTo(GBoxSigns item)
		{
			item._foreColor = _foreColor;
			item._bPrinting = _bPrinting;
			item._pfLocation = _pfLocation;
			item._sfSize = _sfSize;
			item._fAngle = _fAngle;
			item._rftFlipType = _rftFlipType;
			return item;
		}

		/// <summary>
		/// Paints the item in its box; the graphics are already turned to the item.
		/// </summary>
		protected abstract void DrawItem(Graphics g, RectangleF rfBox);

		public override void Draw(Rectangle Rect, Graphics g)
		{
			GraphicsState gs = g.Save();
			g.Transform = GetMatrix(g.Transform);
			DrawItem(g, new RectangleF(_pfLocation, _sfSize));
			if (IsSelected && !_bPrinting)
			{
				ShowSelectedPoint(g);
			}
			g.Restore(gs);
		}

		public override void OnReload()
		{
		}

		public override GraphicsPath GetGraphicsPath()
		{
			GraphicsPath gp = new GraphicsPath();
			gp.AddRectangle(new RectangleF(_pfLocation, _sfSize));
			gp.Transform(GetMatrix());
			return gp;
		}
	}
}
