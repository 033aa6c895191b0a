/*
 * How the characters of a text are drawn: plain, with a shadow, as an outline, or surrounded by a
 * white halo. The values are the Tags of the text toolbar's effect menu items.
 */
namespace MyGraphics
{
	public enum TextEffect
	{
		None = 0,
		Shadow = 1,
		Outline = 3,
		Surround = 5
	}
}
