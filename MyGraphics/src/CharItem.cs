/*
 * One character of a text (GText) or of a table cell: the character, the index of its format in
 * the owner's font list, and the character spacing added after it. Cell and Origin are where the
 * last layout put it, in the text's own coordinates; they are not stored.
 */
using System;
using System.Drawing;

namespace MyGraphics
{
	[Serializable]
	public class CharItem
	{
		public char Char { get; set; }
		public int FontIndex { get; set; }
		/// <summary>
		/// Character spacing in points after this character; negative narrows.
		/// </summary>
		public float Spacing { get; set; }
		[NonSerialized]
		internal RectangleF Cell;
		/// <summary>
		/// Top-left of the glyph's text box, in the text's own coordinates.
		/// </summary>
		[NonSerialized]
		internal PointF Origin;

		public CharItem(char c, int nFontIndex, float fSpacing)
		{
			Char = c;
			FontIndex = nFontIndex;
			Spacing = fSpacing;
		}

		public CharItem Copy()
		{
			return new CharItem(Char, FontIndex, Spacing);
		}

		public bool MyEquals(CharItem a, CharItem b)
		{
			return a.Char == b.Char && a.FontIndex == b.FontIndex && a.Spacing == b.Spacing;
		}
	}
}
