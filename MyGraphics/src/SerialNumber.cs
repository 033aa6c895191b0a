/*
 * A serial number: a line of text drawn in one font, stretched to its box, part of which counts up
 * by one each time IncreaseSN runs (once per printed copy). Either the whole text changes
 * (AllChangeable) or only the characters from StartIndex to EndIndex, both counted from 0 and
 * included. Digits run 0-9 and letters A-Z or a-z, each carrying into the character on its left;
 * other characters are passed over, and a carry out of the first character wraps, so "A99"
 * becomes "B00" and "Z99" becomes "A00". The box, handles, moving and sizing are those of GBoxSigns;
 * ResetSize fits the box to the text. On screen the changing part is shaded; IsPrinting turns the
 * shading off for output. The two static helpers measure and draw a text stretched to a box and
 * are shared by the other text items.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace MyGraphics
{
	[Serializable]
	public class SerialNumber : GBoxSigns
	{
		private string _strText = "";
		private bool _bAllChangeable = true;
		private byte _btStartIndex = 0;
		private byte _btEndIndex = 0;
		private Font _ftFont = new Font("黑体", 12);

		public SerialNumber()
		{
			_nID = ObjectIDs.SerialNumber;
		}

		public override string Name
		{
			get { return "序号"; }
		}

		public string Text
		{
			get { return _strText; }
			set { _strText = value == null ? "" : value; }
		}

		public bool AllChangeable
		{
			get { return _bAllChangeable; }
			set { _bAllChangeable = value; }
		}

		public byte StartIndex
		{
			get { return _btStartIndex; }
			set { _btStartIndex = value; }
		}

		public byte EndIndex
		{
			get { return _btEndIndex; }
			set { _btEndIndex = value; }
		}

		public Font SNFont
		{
			get { return _ftFont; }
			set { _ftFont = value; }
		}

		/// <summary>
		/// The first and last index of the characters that count, clipped to the text.
		/// </summary>
		private void GetChangeableRange(out int first, out int last)
		{
			first = _bAllChangeable ? 0 : _btStartIndex;
			last = _bAllChangeable ? _strText.Length - 1 : Math.Min((int)_btEndIndex, _strText.Length - 1);
		}

		/// <summary>
		/// Counts the changeable part up by one.
		/// </summary>
		public void IncreaseSN()
		{
			int first, last;
			GetChangeableRange(out first, out last);
			char[] chars = _strText.ToCharArray();
			for (int i = last; i >= first; i--)
			{
				char ch = chars[i];
				if ((ch >= '0' && ch < '9') || (ch >= 'A' && ch < 'Z') || (ch >= 'a' && ch < 'z'))
				{
					chars[i]++;
					break;
				}
				// 9, Z and z wrap and carry on to the left; any other character is passed over.
				if (ch == '9') { chars[i] = '0'; }
				else if (ch == 'Z') { chars[i] = 'A'; }
				else if (ch == 'z') { chars[i] = 'a'; }
			}
			_strText = new string(chars);
		}

		/// <summary>
		/// Fits the box to the text in its font.
		/// </summary>
		public void ResetSize()
		{
			_sfSize = MeasureText(_strText, _ftFont);
		}

		public override GBase Copy()
		{
			SerialNumber sn = new SerialNumber();
			sn._strText = _strText;
			sn._bAllChangeable = _bAllChangeable;
			sn._btStartIndex = _btStartIndex;
			sn._btEndIndex = _btEndIndex;
			sn._ftFont = (Font)_ftFont.Clone();
			return CopyBoxTo(sn);
		}

		public bool MyEquals(SerialNumber sn, SerialNumber sn_b)
		{
			return base.MyEquals(sn, sn_b) && sn.Angle == sn_b.Angle &&
				sn.Text == sn_b.Text && sn.AllChangeable == sn_b.AllChangeable &&
				sn.StartIndex == sn_b.StartIndex && sn.EndIndex == sn_b.EndIndex &&
				sn.SNFont.Equals(sn_b.SNFont) && sn.GetForeColor() == sn_b.GetForeColor();
		}

		protected override void DrawItem(Graphics g, RectangleF rfBox)
		{
			if (!_bPrinting && _strText.Length != 0)
			{
				// The shading spans the changing characters, measured in the same stretched box.
				int first, last;
				GetChangeableRange(out first, out last);
				if (first <= last)
				{
					float fScale = _sfSize.Width / MeasureText(_strText, _ftFont).Width;
					float x0 = first == 0 ? 0 : MeasureText(_strText.Substring(0, first), _ftFont).Width;
					float x1 = MeasureText(_strText.Substring(0, last + 1), _ftFont).Width;
					g.FillRectangle(Brushes.Gainsboro, _pfLocation.X + x0 * fScale, _pfLocation.Y, (x1 - x0) * fScale, _sfSize.Height);
				}
			}
			DrawText(g, _strText, _ftFont, _foreColor, rfBox);
		}

		/// <summary>
		/// The size of a text in a font at 1:1; an empty text measures as one space.
		/// </summary>
		public static SizeF MeasureText(string text, Font font)
		{
			using (Bitmap bmp = new Bitmap(1, 1))
			using (Graphics g = Graphics.FromImage(bmp))
			{
				SizeF sf = g.MeasureString(text.Length == 0 ? " " : text, font, PointF.Empty, StringFormat.GenericTypographic);
				return new SizeF(Math.Max(1f, sf.Width), Math.Max(1f, sf.Height));
			}
		}

		/// <summary>
		/// Draws a text stretched from its measured size to fill the box.
		/// </summary>
		public static void DrawText(Graphics g, string text, Font font, Color color, RectangleF rfBox)
		{
			SizeF sf = MeasureText(text, font);
			GraphicsState gs = g.Save();
			g.TranslateTransform(rfBox.X, rfBox.Y);
			g.ScaleTransform(rfBox.Width / sf.Width, rfBox.Height / sf.Height);
			using (SolidBrush brush = new SolidBrush(color))
			{
				g.DrawString(text, font, brush, 0, 0, StringFormat.GenericTypographic);
			}
			g.Restore(gs);
		}
	}
}
