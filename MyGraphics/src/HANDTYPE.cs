/*
 * The sizing handles of GImage.HitTest, by name, numbered as the hit-test codes of every item
 * (see GHitTestInfo): 1 to 4 the corners clockwise from the top left, 5 to 8 the edge middles
 * clockwise from the top.
 */
namespace MyGraphics
{
	public enum HANDTYPE
	{
		LeftTop			= 1,
		RightTop		= 2,
		RightBottom		= 3,
		LeftBottom		= 4,
		Top				= 5,
		Right			= 6,
		Bottom			= 7,
		Left			= 8,
	}
}
