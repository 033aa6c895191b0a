/*
 * Where a barcode's caption is placed. Left, Center, Right and Justify place it under the bars;
 * Top, Middle, Bottom and the Below/Above values are the positions the printer file format knows.
 */
namespace BarCodeSet
{
	public enum TextAlignment
	{
		Left,
		Center,
		Right,
		Justify,
		Top,
		Middle,
		Bottom,
		BelowCenter,
		BelowLeft,
		AboveRight,
		AboveLeft
	}
}
