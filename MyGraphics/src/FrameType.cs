/*
 * The kinds of decorative frame a PageFrame draws: two postal forms with a caption band, and two
 * plain square borders, one with an inner line and one with an inner and an outer line.
 */
namespace MyGraphics
{
	public enum FrameType
	{
		SIGNED_MAIL,			// 签收邮件: border with a caption band at the top
		DELIVERY_NOTICES,		// 投递通知: border with a caption band at the top
		SquareAndInnerAndOuter,	// thick border between a thin inner and a thin outer line
		SquareAndInner,			// border with a thin inner line
	}
}
