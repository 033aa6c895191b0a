/*
 * Tells the toolbar the fonts of the selected characters of a text or table being edited.
 */
using System.Collections.Generic;

namespace MyGraphics
{
	public delegate void SelectionChangedCallBackHandler(List<TFont> ls);
}
