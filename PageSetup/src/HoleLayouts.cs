/*
 * The sides of the page that carry holes, in the order of frmPgSetup's hole pictures: one or two
 * holes take the first four or six, four holes the last three (index + 4).
 */
namespace PageSetup
{
	public enum HoleLayouts
	{
		Top,			// 上
		Bottom,			// 下
		Left,			// 左
		Right,			// 右
		TopBottom,		// 上下
		LeftRight,		// 左右
		TBLR,			// 上下左右
	}
}
