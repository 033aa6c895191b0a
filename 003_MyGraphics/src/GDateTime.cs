/*
 * A date and time field: each time it is drawn it shows the clock's current time in its format
 * (a DateTime format string), in one font stretched to its box, so a repaint after the clock
 * changes shows the new time. On screen the field is shaded; IsPrinting turns the shading off for
 * output. The box, handles, moving and sizing are those of GSigns; ResetSize fits the box to the
 * text of the moment.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;

namespace MyGraphics
{
	[Serializable]
	public class GDateTime : GSigns
	{
		private string _strFormat = "yyyy'年'M'月'd'日'";
		private Font _ftFont = new Font("黑体", 12);
		[NonSerialized]
		private bool _bPrinting = false;

		public GDateTime()
		{
			_nID = ObjectIDs.DateTime;
		}

		public override string Name
		{
			get { return "日期和时间"; }
		}

		public string Format
		{
			get { return _strFormat; }
			set { _strFormat = value; }
		}

		public Font TextFont
		{
			get { return _ftFont; }
			set { _ftFont = value; }
		}

		public bool IsPrinting
		{
			get { return _bPrinting; }
			set { _bPrinting = value; }
		}

		/// <summary>
		/// The current time in this item's format.
		/// </summary>
		public string Text
		{
			get { return DateTime.Now.ToString(_strFormat, new CultureInfo("zh-CN")); }
		}

		/// <summary>
		/// Fits the box to the text of the moment.
		/// </summary>
		public void ResetSize()
		{
			_sfSize = SerialNumber.MeasureText(Text, _ftFont);
		}

		public override GBase Copy()
		{
			GDateTime dt = new GDateTime();
			dt._strFormat = _strFormat;
			dt._ftFont = (Font)_ftFont.Clone();
			dt._foreColor = _foreColor;
			dt._bPrinting = _bPrinting;
			dt._pfLocation = _pfLocation;
			dt._sfSize = _sfSize;
			dt._fAngle = _fAngle;
			dt._rftFlipType = _rftFlipType;
			return dt;
		}

		public bool MyEquals(GDateTime dt, GDateTime dt_b)
		{
			return dt.Location == dt_b.Location && dt.Size == dt_b.Size && dt.Angle == dt_b.Angle &&
				dt.Format == dt_b.Format && dt.TextFont.Equals(dt_b.TextFont) && dt.GetForeColor() == dt_b.GetForeColor();
		}

		public override void Draw(Rectangle Rect, Graphics g)
		{
			GraphicsState gs = g.Save();
			g.Transform = GetMatrix(g.Transform);
			RectangleF rfBox = new RectangleF(_pfLocation, _sfSize);
			if (!_bPrinting)
			{
				g.FillRectangle(Brushes.Gainsboro, rfBox);
			}
			SerialNumber.DrawText(g, Text, _ftFont, _foreColor, rfBox);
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
