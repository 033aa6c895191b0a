/*
 * Hit-test codes shared by the canvas and the items: GBase.HitTest answers HTNone off the item and
 * HTMove on its body; the handles have codes of their own (1 to 8 resize, 10 to 13 rotate).
 */
namespace SP_Editor
{
	public static class GUtil
	{
		public const int HTNone = -1;
		public const int HTMove = 0;
	}
}
