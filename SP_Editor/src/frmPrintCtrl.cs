/*
 * Prints the chosen pages on the label printer and shows how far it got. When shown, it renders
 * each page as the preview does (frmPreview, serial numbers moving on from the second round),
 * turns the bitmap into print lines of 672 dots (84 bytes, shifted by the page's Adjust) with
 * ImgConverter, packs the lines into 512-byte frames (a 6-byte head, 504 bytes of data, a 2-byte
 * checksum; the first frame of a page begins with an 84-byte page head) and sends them to the
 * first printer a buffer of frames at a time, once the printer grants it (PRT_FLAG). PrintInfo
 * gives the sizes and counts; frmPrintCtrlOld counts them for older printers. With serial
 * numbers, the pages are printed Count times; each page is printed Copy times; with a data table,
 * all that once for each record, shown by the linked items.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using MyGraphics;
using PrintingControlInfo;
using PrintSetup;

namespace SP_Editor
{
	public partial class frmPrintCtrl : Form
	{
		protected const int FRAME_SIZE = PrintInfo.FRAME_SIZE;
		protected const int FRAME_DATA_SIZE = PrintInfo.FRAME_DATA_SIZE;
		/// <summary>
		/// Bytes of one print line: 672 dots.
		/// </summary>
		protected const int LINE_SIZE = 84;
		private const int REQ_USUFRUCT = 0x15;
		private const int REQ_STATE = 0x12;
		private const int ERROR_TIMEOUT = 1460;
		private const string NO_DEVICE = "无可用设备！\n请检查设备电源是否打开、USB连线是否正确连接、驱动是否被正确安装！";

		private List<DevInfo> _devList = new List<DevInfo>();
		private PageSetup.PGDatas _pgSetup = new PageSetup.PGDatas();
		private PTDatas _ptSetup = new PTDatas();
		private Point _ptPageMargin = Point.Empty;
		private PointF _pfPaintMargin = PointF.Empty;
		private bool _bHasPaintMargin = false;
		private ArrayList _aOriginalData = new ArrayList();
		private ArrayList _aData = new ArrayList();
		private DataTable _dtTable = null;

		private PrintingControl _pc = new PrintingControl();
		private PRT_FLAG _prtFlag = new PRT_FLAG();
		private byte[] _btAnswer = new byte[8];

		public List<DevInfo> DevList
		{
			set { _devList = value; }
		}

		public PageSetup.PGDatas PageSetup
		{
			set { _pgSetup = value; }
		}

		public PTDatas PrintSetup
		{
			set { _ptSetup = value; }
		}

		/// <summary>
		/// Where the page lies in the editor; the printed area starts at it plus the page's offset,
		/// unless PaintMargin gives that start.
		/// </summary>
		public Point PageMargin
		{
			set { _ptPageMargin = value; }
		}

		public PointF PaintMargin
		{
			set
			{
				_pfPaintMargin = value;
				_bHasPaintMargin = true;
			}
		}

		/// <summary>
		/// The editor's own pages.
		/// </summary>
		public ArrayList OriginalData
		{
			set { _aOriginalData = value; }
		}

		public DataTable DbTable
		{
			set { _dtTable = value; }
		}

		public frmPrintCtrl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The pages to print from; the renderer prints copies of them.
		/// </summary>
		public void CopyData(ArrayList list)
		{
			_aData = list;
		}

		/// <summary>
		/// The printer's page and its frames for a page setup: the page, the frames of one page, the
		/// frames a buffer holds, the size of the page head in the first frame, and the pages the
		/// whole job prints.
		/// </summary>
		protected virtual PageInfo CountFrames(PageSetup.PGDatas pgSetup, PTDatas ptSetup, out int nFrames, out int nFramesPerBuf, out int nHeadSize, out int nPagesCount, out ushort nMargin, out ushort nSpace)
		{
			PrintInfo info = new PrintInfo(pgSetup, ptSetup);
			nFrames = info.FrameCount;
			nFramesPerBuf = PrintInfo.MAX_FRAME_CNT;
			nHeadSize = LINE_SIZE;
			nPagesCount = info.PagesCount;
			nMargin = info.Margin;
			nSpace = info.Space;
			return info.PageInfo;
		}

		private void frmPrintCtrl_Shown(object sender, EventArgs e)
		{
			Application.DoEvents();
			this.DialogResult = Print() ? DialogResult.OK : DialogResult.Cancel;
			this.Close();
		}

		private void btnStop_Click(object sender, EventArgs e)
		{
			_prtFlag.PrtStop = true;
			btnStop.Enabled = false;
		}

		private bool Print()
		{
			if (_devList.Count == 0)
			{
				MessageBox.Show(this, NO_DEVICE, "信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
			IntPtr hDev = UsbCtrlFunc.OpenByPath(_devList[0].DevPath);
			if (hDev == (IntPtr)(-1))
			{
				MessageBox.Show(this, NO_DEVICE, "信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
			_pc.DevHandle = hDev;
			_pc.Copy = _ptSetup.Copy;
			_pc.SNCount = _ptSetup.HasSN ? _ptSetup.Count : 1;
			_prtFlag.hDev = hDev;
			_prtFlag.PrtStop = false;

			int nRecords = _dtTable != null && _dtTable.Rows.Count > 0 ? _dtTable.Rows.Count : 1;
			bool bOK = true;
			try
			{
				for (int nRecord = 0; nRecord < nRecords && bOK && !_prtFlag.PrtStop; nRecord++)
				{
					using (frmPreview render = NewRender(nRecord))
					{
						bOK = PrintPages(hDev, render, nRecords);
					}
				}
			}
			finally
			{
				UsbCtrlFunc.CloseHandle(hDev);
			}
			if (!bOK)
			{
				MessageBox.Show(this, "打印失败！" + PrintingControl.FormatMessage(_pc.ErrorCode), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return bOK;
		}

		/// <summary>
		/// The renderer of the pages; with a data table, of copies whose linked items show the
		/// record nRecord.
		/// </summary>
		private frmPreview NewRender(int nRecord)
		{
			ArrayList aPages = _aData;
			if (_dtTable != null && _dtTable.Rows.Count > 0)
			{
				string[] sValues = new string[_dtTable.Columns.Count];
				string[] sCaptions = new string[sValues.Length];
				for (int i = 0; i < sValues.Length; i++)
				{
					sValues[i] = _dtTable.Rows[nRecord][i].ToString();
					sCaptions[i] = _dtTable.Columns[i].ColumnName + "：" + sValues[i];
				}
				aPages = new ArrayList();
				foreach (GPageItem page in _aData)
				{
					GPageItem copy = page.Copy();
					foreach (GBase gb in copy.GraphicsItems)
					{
						if (gb.ObjectID == ObjectIDs.DbText && ((GDbText)gb).IsConnected)
						{
							((GDbText)gb).SetText(nRecord, ((GDbText)gb).HasTitle ? sCaptions : sValues);
						}
						else if (gb.ObjectID == ObjectIDs.DbBarcode && ((GDbBarcode)gb).IsConnected)
						{
							((GDbBarcode)gb).SetText(nRecord, sValues[((GDbBarcode)gb).ColumnIndex]);
						}
					}
					aPages.Add(copy);
				}
			}
			frmPreview render = new frmPreview(this);
			render.PageSetup = _pgSetup;
			render.PrintSetup = _ptSetup;
			render.PageMargin = _ptPageMargin;
			render.PaintMargin = _bHasPaintMargin ? _pfPaintMargin
				: new PointF(_ptPageMargin.X + _pgSetup.GetOffsetInPoint().X, _ptPageMargin.Y + _pgSetup.GetOffsetInPoint().Y);
			render.CopyData(aPages);
			return render;
		}

		/// <summary>
		/// Prints the chosen pages, Copy times each, for every serial number; false when the
		/// printer failed.
		/// </summary>
		private bool PrintPages(IntPtr hDev, frmPreview render, int nRecords)
		{
			for (int nSN = 0; nSN < _pc.SNCount; nSN++)
			{
				foreach (int nPage in _ptSetup.PageIndexs)
				{
					_pc.CurrentPage = nPage;
					PageSetup.PGDatas pgPage;
					Bitmap bmp = render.RenderPage(nPage, nSN > 0, out pgPage);
					int nFrames, nFramesPerBuf, nHeadSize, nPagesCount;
					ushort nMargin, nSpace;
					PageInfo pgInfo = CountFrames(pgPage, _ptSetup, out nFrames, out nFramesPerBuf, out nHeadSize, out nPagesCount, out nMargin, out nSpace);
					nPagesCount *= nRecords;
					pgbPrint.Maximum = Math.Max(1, nPagesCount);
					byte[] btFrames = MakeFrames(GetLines(bmp, pgInfo), pgInfo, nFrames, nFramesPerBuf, nHeadSize, nMargin, nSpace);
					for (int nCopy = 0; nCopy < _pc.Copy; nCopy++)
					{
						if (_prtFlag.PrtStop)
						{
							return true;
						}
						if (!SendPage(hDev, btFrames, nFrames, nFramesPerBuf))
						{
							return false;
						}
						_pc.PagePrinted++;
						pgbPrint.Value = Math.Min(_pc.PagePrinted, pgbPrint.Maximum);
						lblInfo.Text = "已打印 " + _pc.PagePrinted.ToString() + " / " + nPagesCount.ToString() + " 页";
						Application.DoEvents();
					}
				}
			}
			return true;
		}

		/// <summary>
		/// The page's print lines: one line of 84 bytes for each column, the dots of the line
		/// shifted by Adjust. Lines run down the page when they are as long as its height.
		/// </summary>
		private byte[] GetLines(Bitmap bmp, PageInfo pgInfo)
		{
			if (pgInfo.PointPerLine != pgInfo.PageSize.Width)
			{
				bmp.RotateFlip(RotateFlipType.Rotate90FlipNone);
			}
			int nLines = bmp.Height;
			int nDots = bmp.Width;
			byte[] btLines = new byte[pgInfo.BufferSize];
			ImgConverter conv = new ImgConverter();
			conv.SetImg(bmp);
			for (int n = 0; n < nLines && (n + 1) * LINE_SIZE <= btLines.Length; n++)
			{
				byte[] btRow = conv.GetBytes(128, n, 1);
				if (btRow == null)
				{
					break;
				}
				for (int i = 0; i < nDots; i++)
				{
					int nDot = i + pgInfo.Adjust;
					if ((btRow[i / 8] & (1 << (i % 8))) != 0 && nDot < LINE_SIZE * 8)
					{
						btLines[n * LINE_SIZE + nDot / 8] |= (byte)(1 << (nDot % 8));
					}
				}
			}
			conv.Dispose();
			return btLines;
		}

		/// <summary>
		/// Packs the lines into nFrames frames. A frame: 0x55, its number and the data length (low
		/// byte first), 1 when it ends a buffer, the data, and the sum of the data. The page head
		/// holds the margin, the space, the columns, the dots a line and the shift.
		/// </summary>
		private byte[] MakeFrames(byte[] btLines, PageInfo pgInfo, int nFrames, int nFramesPerBuf, int nHeadSize, ushort nMargin, ushort nSpace)
		{
			byte[] btFrames = new byte[nFrames * FRAME_SIZE];
			int nDone = 0;
			for (int f = 0; f < nFrames; f++)
			{
				int nStart = f * FRAME_SIZE;
				int nPos = nStart + 6;
				int nRoom = FRAME_DATA_SIZE;
				if (f == 0 && nHeadSize > 0)
				{
					ushort[] head = { nMargin, nSpace, (ushort)pgInfo.ColumnCount, (ushort)pgInfo.PointPerLine, (ushort)pgInfo.Adjust };
					for (int i = 0; i < head.Length; i++)
					{
						btFrames[nPos + i * 2] = (byte)head[i];
						btFrames[nPos + i * 2 + 1] = (byte)(head[i] >> 8);
					}
					nPos += nHeadSize;
					nRoom -= nHeadSize;
				}
				int nLen = Math.Max(0, Math.Min(nRoom, btLines.Length - nDone));
				Array.Copy(btLines, nDone, btFrames, nPos, nLen);
				nDone += nLen;
				btFrames[nStart] = 0x55;
				btFrames[nStart + 1] = (byte)f;
				btFrames[nStart + 2] = (byte)(f >> 8);
				btFrames[nStart + 3] = (byte)nLen;
				btFrames[nStart + 4] = (byte)(nLen >> 8);
				btFrames[nStart + 5] = (byte)(((f + 1) % nFramesPerBuf == 0 || f == nFrames - 1) ? 1 : 0);
				ushort nSum = 0;
				for (int i = nStart + 6; i < nStart + 6 + FRAME_DATA_SIZE; i++)
				{
					nSum += btFrames[i];
				}
				btFrames[nStart + FRAME_SIZE - 2] = (byte)nSum;
				btFrames[nStart + FRAME_SIZE - 1] = (byte)(nSum >> 8);
			}
			return btFrames;
		}

		/// <summary>
		/// Sends a page a buffer at a time, each once the printer grants it, then waits until the
		/// printer is no longer busy.
		/// </summary>
		private bool SendPage(IntPtr hDev, byte[] btFrames, int nFrames, int nFramesPerBuf)
		{
			_pc.PrintingStarted = true;
			_pc.FrameLeft = nFrames;
			for (int f = 0; f < nFrames; f += nFramesPerBuf)
			{
				if (!WaitState(hDev, REQ_USUFRUCT, 0x0200, true))
				{
					return false;
				}
				int nCount = Math.Min(nFramesPerBuf, nFrames - f);
				byte[] btBuf = new byte[nCount * FRAME_SIZE];
				Array.Copy(btFrames, f * FRAME_SIZE, btBuf, 0, btBuf.Length);
				if (UsbCtrlFunc.BulkWrite(hDev, btBuf, btBuf.Length) != btBuf.Length)
				{
					_pc.ErrorCode = Marshal.GetLastWin32Error();
					return false;
				}
				_pc.CurrentBuf++;
				_pc.FrameTransferred += nCount;
				_pc.FrameLeft -= nCount;
				Application.DoEvents();
			}
			_pc.PrintingStarted = false;
			return WaitState(hDev, REQ_STATE, 0x0800, false);
		}

		/// <summary>
		/// Asks the printer with nRequest, then polls its state up to ten times, 100 ms apart,
		/// until the status bit nBit is set (bSet) or clear.
		/// </summary>
		private bool WaitState(IntPtr hDev, int nRequest, int nBit, bool bSet)
		{
			for (int n = 0; n < 10; n++)
			{
				if (UsbCtrlFunc.VendorReq(hDev, n == 0 ? nRequest : REQ_STATE, 0, _btAnswer, 500) < 0)
				{
					_pc.ErrorCode = Marshal.GetLastWin32Error();
					return false;
				}
				_prtFlag.Refresh(_btAnswer);
				if (((_prtFlag.mStaReg & nBit) != 0) == bSet)
				{
					return true;
				}
				Application.DoEvents();
				System.Threading.Thread.Sleep(100);
			}
			_pc.ErrorCode = ERROR_TIMEOUT;
			return false;
		}
	}
}
