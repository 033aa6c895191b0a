/*
 * A composite portrait: four parts (face, eyes, nose, mouth) laid over each other in the item's
 * box, each one a glyph of its own installed font, "SP Face 1" to "SP Face 4". Part i's choice n
 * is the character 'A' + n of font "SP Face i+1"; each glyph is stretched from its measured size to
 * the box, so the parts line up. The box, handles, moving and sizing are those of GSigns.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace MyGraphics
{
	[Serializable]
	public class GPortrait : GSigns
	{
		public const int PartCount = 4;
		/// <summary>
		/// How many glyphs, 'A' to 'Z', each part's font offers.
		/// </summary>
		public const int ChoiceCount = 26;
		private int[] _nParts = new int[PartCount];

		public GPortrait()
		{
			_nID = ObjectIDs.Portrait;
			_sfSize = new SizeF(120, 120);
		}

		public override string Name
		{
			get { return "合成肖像"; }
		}

		/// <summary>
		/// The chosen glyph of each part, 0 to ChoiceCount - 1.
		/// </summary>
		public int[] Parts
		{
			get { return _nParts; }
		}

		private static string GetFontName(int nPart)
		{
			return "SP Face " + (nPart + 1);
		}

		public override GBase Copy()
		{
			GPortrait gp = new GPortrait();
			gp._nParts = (int[])_nParts.Clone();
			gp._foreColor = _foreColor;
			gp._pfLocation = _pfLocation;
			gp._sfSize = _sfSize;
			gp._fAngle = _fAngle;
			gp._rftFlipType = _rftFlipType;
			return gp;
		}

		public bool MyEquals(GPortrait gp, GPortrait gp_b)
		{
			for (int i = 0; i < PartCount; i++)
			{
				if (gp.Parts[i] != gp_b.Parts[i])
				{
					return false;
				}
			}
			return gp.Location == gp_b.Location && gp.Size == gp_b.Size && gp.Angle == gp_b.Angle &&
				gp.GetForeColor() == gp_b.GetForeColor();
		}

		public override void Draw(Rectangle Rect, Graphics g)
		{
			GraphicsState gs = g.Save();
			g.Transform = GetMatrix(g.Transform);
			RectangleF rfBox = new RectangleF(_pfLocation, _sfSize);
			for (int i = 0; i < PartCount; i++)
			{
				using (Font font = new Font(GetFontName(i), 72f))
				{
					SerialNumber.DrawText(g, ((char)('A' + _nParts[i])).ToString(), font, _foreColor, rfBox);
				}
			}
			if (IsSelected)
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
