/*
 * A date and time field: each time it is drawn it shows the clock's current time in its format
 * (a DateTime format string), in one font stretched to its box, so a repaint after the clock
 * changes shows the new time. On screen the field is shaded; IsPrinting turns the shading off for
 * output. The box, handles, moving and sizing are those of GBoxSigns; ResetSize fits the box to the
 * text of the moment.
 */
using System;
using System.Drawing;
using System.Globalization;

namespace MyGraphics
{
	[Serializable]
	public class GDateTime : GBoxSigns
	{
		private string _strFormat = "yyyy'年'M'月'd'日'";
		private Font _ftFont = new Font("黑体", 12);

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
			return CopyBoxTo(dt);
		}

		public bool MyEquals(GDateTime dt, GDateTime dt_b)
		{
			return base.MyEquals(dt, dt_b) && dt.Angle == dt_b.Angle &&
				dt.Format == dt_b.Format && dt.TextFont.Equals(dt_b.TextFont) && dt.GetForeColor() == dt_b.GetForeColor();
		}

		protected override void DrawItem(Graphics g, RectangleF rfBox)
		{
			if (!_bPrinting)
			{
				g.FillRectangle(Brushes.Gainsboro, rfBox);
			}
			SerialNumber.DrawText(g, Text, _ftFont, _foreColor, rfBox);
		}
	}
}
