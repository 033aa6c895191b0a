/*
 * A row spacing (Option 0) or character spacing (Option 1) as frmSpacing edits it. For a row
 * spacing a Scale of -1 means the fixed distance Value in points, no less than MinValue; any other
 * Scale is a multiple of the row's own height. A character spacing is Value points added after
 * each character (negative narrows). Valid is false when the characters asked about differ.
 */
using System;

namespace MyGraphics
{
	[Serializable]
	public class Spacing
	{
		public bool Valid { get; set; } = true;
		public float Scale { get; set; } = 1f;
		public float Value { get; set; }
		public int Option { get; set; }
		public float MinValue { get; set; } = 1f;

		public Spacing Copy()
		{
			return (Spacing)MemberwiseClone();
		}
	}
}
