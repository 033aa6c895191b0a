/*
 * Where the text of a table cell sits inside the cell.
 */
namespace MyGraphics
{
	public enum TableTextAlign
	{
		TopLeft,
		TopCenter,
		TopRight,
		CenterLeft,
		CenterCenter,
		CenterRight,
		BottomLeft,
		BottomCenter,
		BottomRight
	}
}
