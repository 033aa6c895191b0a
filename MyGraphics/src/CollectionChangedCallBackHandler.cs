/*
 * Tells how many items a collection (the selected cells of a table) now holds.
 */
namespace MyGraphics
{
	public delegate void CollectionChangedCallBackHandler(int count);
}
