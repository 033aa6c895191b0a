/*
 * Tells the toolbar the font at the caret of a text or table being edited.
 */
using System.Collections.Generic;

namespace MyGraphics
{
	public delegate void FontCallBackHandler(TFont tf);
}
