/*
 * A character format of a text or table: the family, size in points and style of the font, plus
 * what GDI+ fonts lack: the character border (Rim), shading with a hatch style, the text effect,
 * superscript, subscript, colour and the vertical direction. BaseFont builds the GDI+ font; it is
 * not stored, so documents keep only the plain values.
 */
using System;
using System.Drawing;

namespace MyGraphics
{
	[Serializable]
	public class TFont
	{
		private string _familyName;
		private float _fontSize;
		private bool _bold;
		private bool _italic;
		private bool _underLine;
		private byte _charSet;
		private Color _fontColor = Color.Black;
		[NonSerialized]
		private Font _baseFont;

		public TFont(Font font)
		{
			_familyName = font.FontFamily.Name;
			_fontSize = font.SizeInPoints;
			_bold = font.Bold;
			_italic = font.Italic;
			_underLine = font.Underline;
			_charSet = font.GdiCharSet;
		}

		public string FamilyName { get { return _familyName; } set { _familyName = value; _baseFont = null; } }
		public float FontSize { get { return _fontSize; } set { _fontSize = value; _baseFont = null; } }
		public bool Bold { get { return _bold; } set { _bold = value; _baseFont = null; } }
		public bool Italic { get { return _italic; } set { _italic = value; _baseFont = null; } }
		public bool UnderLine { get { return _underLine; } set { _underLine = value; _baseFont = null; } }
		public bool Rim { get; set; }
		public TextEffect Effect { get; set; }
		public bool Shading { get; set; }
		public WndAPI.HatchStyles ShadingStyle { get; set; }
		public Color FontColor { get { return _fontColor; } set { _fontColor = value; } }
		public bool Superscript { get; set; }
		public bool Subscript { get; set; }
		public bool Vertical { get; set; }
		public VerticalTextType VerticalType { get; set; }

		/// <summary>
		/// The GDI+ font of these values, in points. Superscript and subscript characters are
		/// drawn at two thirds of the size.
		/// </summary>
		public Font BaseFont
		{
			get
			{
				if (_baseFont == null)
				{
					FontStyle style = FontStyle.Regular;
					if (_bold)
						style |= FontStyle.Bold;
					if (_italic)
						style |= FontStyle.Italic;
					if (_underLine)
						style |= FontStyle.Underline;
					_baseFont = new Font(_familyName, Math.Max(_fontSize, 1f), style, GraphicsUnit.Point, _charSet);
				}
				return _baseFont;
			}
		}

		public TFont Copy()
		{
			TFont tf = (TFont)MemberwiseClone();
			tf._baseFont = null;
			return tf;
		}

		public bool MyEquals(TFont a, TFont b)
		{
			return a._familyName == b._familyName && a._fontSize == b._fontSize && a._bold == b._bold
				&& a._italic == b._italic && a._underLine == b._underLine && a.Rim == b.Rim
				&& a.Effect == b.Effect && a.Shading == b.Shading && a.ShadingStyle == b.ShadingStyle
				&& a._fontColor.ToArgb() == b._fontColor.ToArgb() && a.Superscript == b.Superscript
				&& a.Subscript == b.Subscript && a.Vertical == b.Vertical && a.VerticalType == b.VerticalType;
		}
	}
}
