/*
 * The kind of a page background (GBackground.Type): a built-in pattern chosen by its index, or a
 * picture from a file that the background draws itself.
 */
namespace MyGraphics
{
	public enum BKType
	{
		bkLocal,		// built-in pattern, GBackground.Index
		bkFileRef		// picture from a file; none without one
	}
}
