/*
 * The hit-test codes of GEllipse.HitTest, by name. The numbers are the codes every item's HitTest
 * returns and the canvas reads (cursor choice, GBase.SizeRectangleF, MakeRectangle): -1 nothing,
 * 0 the body (move), 1 to 4 the corners clockwise from the top left, 5 to 8 the edge middles
 * clockwise from the top.
 */
namespace MyGraphics
{
	public enum GHitTestInfo
	{
		Nothing			= -1,
		Normal			= 0,
		TopLeft			= 1,
		TopRight		= 2,
		BottomRight		= 3,
		BottomLeft		= 4,
		MiddleTop		= 5,
		MiddleRight		= 6,
		MiddleBottom	= 7,
		MiddleLeft		= 8,
	}
}
