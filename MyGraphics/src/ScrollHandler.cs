/*
 * Asks the view to scroll so that a point (the caret of a text being edited) is seen.
 */
using System.Drawing;

namespace MyGraphics
{
	public delegate void ScrollHandler(Point pt);
}
