/*
 * Called by the print preview when its page setup changes, so that the editor takes the new
 * setup and hands back the page outlines, the print direction and the paint margin.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace SP_Editor
{
	public delegate void PageSetupCallBackHandler(PageSetup.PGDatas pgSetup, ref List<GraphicsPath> pgPaths, ref bool bPrintDirection, ref PointF pfPaintMargin);
}
