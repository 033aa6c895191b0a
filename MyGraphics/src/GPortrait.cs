/*
 * A composite portrait: four parts (face, eyes, nose, mouth) laid over each other in the item's
 * box, each one a glyph of its own installed font, "SP Face 1" to "SP Face 4". Part i's choice n
 * is the character 'A' + n of font "SP Face i+1"; each glyph is stretched from its measured size to
 * the box, so the parts line up. The box, handles, moving and sizing are those of GBoxSigns.
 */
using System;
using System.Drawing;

namespace MyGraphics
{
	[Serializable]
	public class GPortrait : GBoxSigns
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
			return CopyBoxTo(gp);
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
			return base.MyEquals(gp, gp_b) && gp.Angle == gp_b.Angle &&
				gp.GetForeColor() == gp_b.GetForeColor();
		}

		protected override void DrawItem(Graphics g, RectangleF rfBox)
		{
			for (int i = 0; i < PartCount; i++)
			{
				using (Font font = new Font(GetFontName(i), 72f))
				{
					SerialNumber.DrawText(g, ((char)('A' + _nParts[i])).ToString(), font, _foreColor, rfBox);
				}
			}
		}
	}
}
