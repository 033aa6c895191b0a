/*
 * Prints on printers of an older system version, as frmPrintCtrl does but with their frame
 * counts (PrintInfo0): exactly the frames the page's lines fill, no page head in the stream, and
 * up to 520 frames a buffer.
 */
using PrintingControlInfo;
using PrintSetup;

namespace SP_Editor
{
	public class frmPrintCtrlOld : frmPrintCtrl
	{
		protected override PageInfo CountFrames(PageSetup.PGDatas pgSetup, PTDatas ptSetup, out int nFrames, out int nFramesPerBuf, out int nHeadSize, out int nPagesCount, out ushort nMargin, out ushort nSpace)
		{
			PrintInfo0 info = new PrintInfo0(pgSetup, ptSetup);
			nFrames = info.FrameCount;
			nFramesPerBuf = PrintInfo0.MAX_FRAME_CNT;
			nHeadSize = 0;
			nPagesCount = info.PagesCount;
			nMargin = info.Margin;
			nSpace = info.Space;
			return info.PageInfo;
		}
	}
}
