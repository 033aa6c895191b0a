/*
 * How the characters of a vertical text stand: upright, one under the other (UpDown), or turned a
 * quarter to the right, as a horizontal line rotated (Rotate).
 */
namespace MyGraphics
{
	public enum VerticalTextType
	{
		UpDown,
		Rotate
	}
}
