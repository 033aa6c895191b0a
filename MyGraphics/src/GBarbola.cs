/*
 * A bitmap clip-art item: a picture placed on the page like GImage, with its own kind
 * (ObjectIDs.Barbola) so that the editor opens its own dialog for it and applies picture scales
 * to it.
 */
using System;

namespace MyGraphics
{
	[Serializable]
	public class GBarbola : GImage
	{
		public GBarbola()
		{
			_nID = ObjectIDs.Barbola;
		}

		public override string Name
		{
			get { return "剪贴图类"; }
		}

		/// <summary>
		/// GImage's copy, carried over into a clip-art item.
		/// </summary>
		public override GBase Copy()
		{
			GImage gi = (GImage)base.Copy();
			GBarbola gb = new GBarbola();
			gb.Location = gi.Location;
			gb._fAngle = gi.Angle;
			gb._rftFlipType = gi.FlipType;
			gb.CutMargin = gi.CutMargin;
			gb.ColorType = gi.ColorType;
			gb.Compared = gi.Compared;
			gb.Image = gi.Image;
			gb.Size = gi.Size;
			gb.Brightness = gi.Brightness;
			return gb;
		}

		public bool MyEquals(GBarbola gb, GBarbola gb_b)
		{
			return base.MyEquals(gb, gb_b);
		}
	}
}
