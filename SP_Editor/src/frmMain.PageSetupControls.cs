/*
 * Handles page-setup controls, reading the loaded tape from the USB printer, and editing commands
 * on the main editor form. Page-setup handlers write user choices into _pgSetup. When auto length
 * is on, they then recompute the page length from the items on the page, and RefreshPageSetup
 * pushes the result into the view. The shared _bInitializing flag keeps handlers from reacting to
 * control values that the code itself is setting. Editing commands work on _selectedItems within
 * the current page's _gItems, record undo before changing anything, and then repaint pnlView and
 * refresh the page preview.
 */
namespace SP_Editor
{
	using Microsoft.Win32;
	using System;
	using System.Collections;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Drawing.Imaging;
	using System.Windows.Forms;
	using FileTypeRegist;
	using MyGraphics;
	using PageSetup;
	using PrintSetup;

	public partial class frmMain : System.Windows.Forms.Form
	{
		private void popImgScaleBack_Click(object sender, System.EventArgs e)
		{
			// Only a single selected Image or BarBola item can serve as the scale template.
			if (_selectedItems.Count != 1)//控制选中数目只有1张时
				return;
			GBase gb;
			gb = (GBase)_selectedItems[0];
			if (gb.ObjectID != ObjectIDs.Image && gb.ObjectID != ObjectIDs.Barbola)
				return;//控制选中类型只有Image或BarBola时
			//保存原图的比率
			SizeF sfSelected = new SizeF();
			if (gb.ObjectID == ObjectIDs.Barbola)
			{
				GBarbola gbb = (GBarbola)gb;
				sfSelected.Width = gbb.Size.Width / gbb.Image.Width;
				sfSelected.Height = gbb.Size.Height / gbb.Image.Height;
			}
			else if (gb.ObjectID == ObjectIDs.Image)
			{
				GImage gbb = (GImage)gb;
				sfSelected.Width = gbb.Size.Width / gbb.Image.Width;
				sfSelected.Height = gbb.Size.Height / gbb.Image.Height;
			}
			//变量定义
			ArrayList al = null;
			bool bIsUpate = false;
			//操作
			for (int i = _nCurrentPage + 1; i < _pageItems.Count; i++)
			{
				al = ((GPageItem)_pageItems[i]).GraphicsItems;
				for (int j = al.Count - 1;
					j >= 0; j--)
				{
					gb = (GBase)al[j];
					if (gb.ObjectID == ObjectIDs.Barbola)
					{
						GBarbola gbb = (GBarbola)gb;
						gbb.Size = new SizeF(gbb.Image.Width * sfSelected.Width, gbb.Image.Height * sfSelected.Height);
						bIsUpate = true;
					}
					else if (gb.ObjectID == ObjectIDs.Image)
					{
						GImage gim = (GImage)gb;
						gim.Size = new SizeF(gim.Image.Width * sfSelected.Width, gim.Image.Height * sfSelected.Height);
						bIsUpate = true;
					}
				}
				// A page's preview is rebuilt only if an item on it changed, and the flag is reset
				// for the next page.
				if (bIsUpate)
				{
					RefreshPreview(i);
					bIsUpate = false;
				}
			}
			pnlView.Invalidate();
		}


		private bool UpdataPageLen()
		{
			// Returns false and leaves the length alone when auto length is off or the page is
			// empty.
			if (!_pgSetup.AutoLength || _gItems.Count == 0)
				return false;
			float h = 0;
			PointF ptOrigin = new PointF((float)_ptMargin.X, (float)_ptMargin.Y);
			PointF ptPageOffset = _pgSetup.GetOffsetInPoint();
			// Only items that intersect the current page rectangle count. Items lying wholly
			// outside the current length therefore never extend it.
			RectangleF rfPage = new RectangleF(new PointF(ptOrigin.X + ptPageOffset.X, ptOrigin.Y + ptPageOffset.Y), _pgSetup.GetRealPageSeizeInPoint());
			if (_pgSetup.PageDirection)
			{
				foreach (GBase gbase in _gItems)
				{
					RectangleF rfGBase = gbase.GetBound();
					if (rfPage.IntersectsWith(rfGBase))
						h = Math.Max(h, (float)rfGBase.Right);
				}
				// h becomes the furthest right edge measured from the page origin, plus 2 and four
				// times the right margin. Vertical pages use the bottom edge and bottom margin
				// instead.
				h -= ptOrigin.X;
				h += 2 + _pgSetup.PageMargin.fRight * 4;
			}
			else
			{
				foreach (GBase gbase in _gItems)
				{
					RectangleF rfGBase = gbase.GetBound();
					if (rfPage.IntersectsWith(rfGBase))
						h = Math.Max(h, (float)rfGBase.Bottom);
				}
				h -= ptOrigin.Y;
				h += 2 + _pgSetup.PageMargin.fBottom * 4;
			}
			// The length is h divided by the same factor of 4, clamped to 30..1000. For example, a
			// right edge 400 past the origin with a margin of 2 gives (400+2+8)/4 = 102.5.
			_pgSetup.PageSize.Length = Math.Min(h / 4, 1000);
			_pgSetup.PageSize.Length = Math.Max(_pgSetup.PageSize.Length, 30);
			RefreshPageSetup();
			return true;
		}
		/// <summary>
		/// 计算显示宽度
		/// </summary>
		private SizeF CalculatePageLen(PageSetup.PGDatas pgset, ArrayList items)
		{
			if (!pgset.AutoLength || items.Count == 0)
				return SizeF.Empty;
			float h = 0;
			PointF ptOrigin = new PointF((float)_ptMargin.X, (float)_ptMargin.Y);
			PointF ptPageOffset = pgset.GetOffsetInPoint();
			RectangleF rfPage = new RectangleF(new PointF(ptOrigin.X + ptPageOffset.X, ptOrigin.Y + ptPageOffset.Y), pgset.GetRealPageSeizeInPoint());
			// The direction tested here comes from _pgSetup while the page rectangle comes from
			// pgset, so both should describe the same orientation.
			if (_pgSetup.PageDirection)
			{
				foreach (GBase gbase in items)
				{
					RectangleF rfGBase = gbase.GetBound();
					if (rfPage.IntersectsWith(rfGBase))
						h = Math.Max(h, (float)rfGBase.Right);
				}
				h -= ptOrigin.X;
				h += 2 + _pgSetup.PageMargin.fRight * 4;
			}
			else
			{
				foreach (GBase gbase in items)
				{
					RectangleF rfGBase = gbase.GetBound();
					if (rfPage.IntersectsWith(rfGBase))
						h = Math.Max(h, (float)rfGBase.Bottom);
				}
				h -= ptOrigin.Y;
				h += 2 + _pgSetup.PageMargin.fBottom * 4;
			}

			{
				float H_Max = 0;
				if (pgset.PageDirection)
				{
					H_Max = pgset.PageMargin.fLeft + pgset.PageMargin.fRight;
				}
				else
				{
					H_Max = pgset.PageMargin.fTop + pgset.PageMargin.fBottom;
				}
				// Clamps h between 4000-120 and four times the larger of (the two cross margins +
				// 8) and 12. For example, margins of 2 and 2 give max(12, 12)*4 = 48, which keeps
				// the two margins from overlapping.
				h = Math.Min((float)h, 1000 * 4 - 120);//设置最大长度
				h = Math.Max(h, Math.Max(H_Max + 8, 12) * 4);//设置最小页边距，确保不交叉

				// Only the length axis is recomputed; the other axis keeps the page rectangle's
				// own width or height.
				if (pgset.PageDirection)
				{
					return new SizeF(h, rfPage.Height);
				}
				else
				{
					return new SizeF(rfPage.Width, h);
				}
			}
		}

		/// <summary>
		/// Same length rule as UpdataPageLen, but without refreshing the view, so callers follow it
		/// with RefreshPageSetup.
		/// </summary>
		private void CalculatePageLen()
		{
			if (!_pgSetup.AutoLength || _gItems.Count == 0)
				return;
			float h = 0;
			PointF ptOrigin = new PointF((float)_ptMargin.X, (float)_ptMargin.Y);
			PointF ptPageOffset = _pgSetup.GetOffsetInPoint();
			RectangleF rfPage = new RectangleF(new PointF(ptOrigin.X + ptPageOffset.X, ptOrigin.Y + ptPageOffset.Y), _pgSetup.GetRealPageSeizeInPoint());
			if (_pgSetup.PageDirection)
			{
				foreach (GBase gbase in _gItems)
				{
					RectangleF rfGBase = gbase.GetBound();
					if (rfPage.IntersectsWith(rfGBase))
						h = Math.Max(h, (float)rfGBase.Right);
				}
				h -= ptOrigin.X;
				h += 2 + _pgSetup.PageMargin.fRight * 4;
			}
			else
			{
				foreach (GBase gbase in _gItems)
				{
					RectangleF rfGBase = gbase.GetBound();
					if (rfPage.IntersectsWith(rfGBase))
						h = Math.Max(h, (float)rfGBase.Bottom);
				}
				h -= ptOrigin.Y;
				h += 2 + _pgSetup.PageMargin.fBottom * 4;
			}
			_pgSetup.PageSize.Length = Math.Min(h / 4, 1000);
			_pgSetup.PageSize.Length = Math.Max(_pgSetup.PageSize.Length, 30);
		}


		/// <summary>
		/// Copies _pgSetup into the view's state: orientation, rounded offset, and scroll range,
		/// then page outline paths and background. It then resets the current page's source
		/// rectangle and repaints, so it must run after every change to _pgSetup.
		/// </summary>
		private void RefreshPageSetup()
		{
			_bPrintDirection = _pgSetup.PageDirection;
			_ptOffset = Point.Round(_pgSetup.GetOffsetInPoint());
			ResetViewScrollRang(_pgSetup.GetPageSizeInPoint().ToSize());
			CreatePagePaths(_pgSetup);
			RefreshBackground(_pgSetup);
			ResetSourceRect(_nCurrentPage, GetSourceRect(_pgSetup));
			pnlView.Invalidate();
		}

		private void cmbFormat_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		}
		private void cmbWidth_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		}
		private void NumericUpDown_ValueChanged(object sender, System.EventArgs e)
		{
			// Values assigned by code while _bInitializing is set, for example by SetMargin, are
			// ignored here.
			if (!_bInitializing)
			{
				NumericUpDown nud = (NumericUpDown)sender;

				// Margin maxima depend on the length, so a new length also recomputes the allowed
				// margin ranges.
				if (nud == nudLength)
				{
					_pgSetup.PageSize.Length = (float)nud.Value;
					UpdateMarginRange();
				}
				else if (nud == nudLeft)
				{
					_pgSetup.PageMargin.fLeft = (float)nud.Value;
				}
				else if (nud == nudRight)
				{
					_pgSetup.PageMargin.fRight = (float)nud.Value;
				}
				else if (nud == nudTop)
				{
					_pgSetup.PageMargin.fTop = (float)nud.Value;
				}
				else if (nud == nudBottom)
				{
					_pgSetup.PageMargin.fBottom = (float)nud.Value;
				}
				// With auto length on, this recomputation replaces any typed length with the one
				// derived from the content.
				CalculatePageLen();
				RefreshPageSetup();
			}
		}
		/// <summary>
		/// The margins on the two length-axis sides get a minimum of 2 and a maximum just under
		/// half the length. The cross margins depend on the width. For example, width 50 gives
		/// 10..24, and width 12 gives 1..5, because (12-30)/2 is negative and max(1, ...) takes
		/// over. Changing Minimum or Maximum can move a control's Value into range, which raises
		/// ValueChanged.
		/// </summary>
		private void UpdateMarginRange()
		{
			if (_pgSetup.PageDirection)
			{
				nudLeft.Minimum = 2;
				nudLeft.Maximum = (decimal)(_pgSetup.PageSize.Length / 2 - 1);
				nudRight.Minimum = 2;
				nudRight.Maximum = nudLeft.Maximum;
				nudTop.Minimum = (decimal)Math.Max(1, (_pgSetup.PageSize.Width - 30) / 2);
				nudTop.Maximum = (decimal)(_pgSetup.PageSize.Width / 2 - 1);
				nudBottom.Minimum = nudTop.Minimum;
				nudBottom.Maximum = nudTop.Maximum;
			}
			else
			{
				nudLeft.Minimum = (decimal)Math.Max(1, (_pgSetup.PageSize.Width - 30) / 2);
				nudLeft.Maximum = (decimal)(_pgSetup.PageSize.Width / 2 - 1);
				nudRight.Minimum = nudLeft.Minimum;
				nudRight.Maximum = nudLeft.Maximum;
				nudTop.Minimum = 2;
				nudTop.Maximum = (decimal)(_pgSetup.PageSize.Length / 2 - 1);
				nudBottom.Minimum = 2;
				nudBottom.Maximum = nudTop.Maximum;
			}
		}
		/// <summary>
		/// Only raises each margin up to its control's minimum before showing it; values below the
		/// minimum are stored back into _pgSetup.
		/// </summary>
		private void SetMargin()
		{
			if (nudTop.Minimum > (decimal)_pgSetup.PageMargin.fTop)
				_pgSetup.PageMargin.fTop = (float)nudTop.Minimum;
			nudTop.Value = (decimal)_pgSetup.PageMargin.fTop;
			if (nudBottom.Minimum > (decimal)_pgSetup.PageMargin.fBottom)
				_pgSetup.PageMargin.fBottom = (float)nudBottom.Minimum;
			nudBottom.Value = (decimal)_pgSetup.PageMargin.fBottom;
			if (nudLeft.Minimum > (decimal)_pgSetup.PageMargin.fLeft)
				_pgSetup.PageMargin.fLeft = (float)nudLeft.Minimum;
			nudLeft.Value = (decimal)_pgSetup.PageMargin.fLeft;
			if (nudRight.Minimum > (decimal)_pgSetup.PageMargin.fRight)
				_pgSetup.PageMargin.fRight = (float)nudRight.Minimum;
			nudRight.Value = (decimal)_pgSetup.PageMargin.fRight;
		}
		private void RadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!_bInitializing)
			{
				// Held true so that the control values written by SetMargin do not re-enter
				// NumericUpDown_ValueChanged.
				_bInitializing = true;
				RadioButton rdo = (RadioButton)sender;


				if (rdo == rdoHorizontal)//横向
				{
					// CheckedChanged fires on both the button being cleared and the one being
					// checked, so only the newly checked button acts.
					if (rdo.Checked)
					{
						_pgSetup.PageDirection = true;
						// Ranges are set for the new orientation before the margins are swapped
						// and clamped. Left and right trade places with top and bottom because the
						// length axis has turned.
						UpdateMarginRange();
						float temp = 0;
						temp = _pgSetup.PageMargin.fLeft;
						_pgSetup.PageMargin.fLeft = _pgSetup.PageMargin.fTop;
						_pgSetup.PageMargin.fTop = temp;
						temp = _pgSetup.PageMargin.fRight;
						_pgSetup.PageMargin.fRight = _pgSetup.PageMargin.fBottom;
						_pgSetup.PageMargin.fBottom = temp;

						SetMargin();//将页边距放到合理区间
						CalculatePageLen();
						RefreshPageSetup();
					}
				}
				else if (rdo == rdoVertical)
				{
					if (rdo.Checked)
					{
						_pgSetup.PageDirection = false;
						UpdateMarginRange();
						float temp = 0;
						temp = _pgSetup.PageMargin.fLeft;
						_pgSetup.PageMargin.fLeft = _pgSetup.PageMargin.fTop;
						_pgSetup.PageMargin.fTop = temp;
						temp = _pgSetup.PageMargin.fRight;
						_pgSetup.PageMargin.fRight = _pgSetup.PageMargin.fBottom;
						_pgSetup.PageMargin.fBottom = temp;

						SetMargin();//将页边距放到合理区间
						CalculatePageLen();
						RefreshPageSetup();
					}
				}
				_bInitializing = false;
			}
			// Both labels repaint so that only the active orientation's label shows the blue
			// frame.
			lblVertical.Invalidate();
			lblHorizontal.Invalidate();
		}


		private void chkAutoLength_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!_bInitializing)
			{
				// Auto length disables manual length entry and recomputes the length at once.
				// Turning it off keeps the last computed length as the starting value.
				if (chkAutoLength.Checked)
				{
					nudLength.Enabled = false;
					_pgSetup.AutoLength = true;
					UpdataPageLen();
				}
				else
				{
					nudLength.Enabled = true;
					_pgSetup.AutoLength = false;
				}
				UpdateMarginRange();
			}
			RefreshPageSetup();
		}


		#region 控制区
		private void btnRead_Click(object sender, System.EventArgs e)
		{
			// Only the first enumerated device is used. If opening it fails, the device is reset
			// and opened once more before giving up.
			Application.DoEvents();
			EnumerateDevs();
			if (_devList.Count == 0)
			{
				MessageBox.Show("无可用设备！\n请检查设备电源是否打开、USB连线是否正确连接、驱动是否被正确安装！", "信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			IntPtr iptrUsb = UsbCtrlFunc.OpenByPath(_devList[0].DevPath);
			if (iptrUsb == (IntPtr)(-1))
			{
				int nret = UsbCtrlFunc.ResetDev(_devList[0].DevID);
				if (nret != 1)
				{
					MessageBox.Show("无可用设备！\n请检查设备电源是否打开、USB连线是否正确连接、驱动是否被正确安装！", "信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				iptrUsb = UsbCtrlFunc.OpenByPath(_devList[0].DevPath);
				if (iptrUsb == (IntPtr)(-1))
				{
					MessageBox.Show("无可用设备！\n请检查设备电源是否打开、USB连线是否正确连接、驱动是否被正确安装！", "信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
			}

			// Every failure path below closes the USB handle before returning.
			byte[] bts = new byte[8];

			//查询磁带
			if (UsbCtrlFunc.VendorReq(iptrUsb, 24, 0, bts, 500) < 0)
			{
				MessageBox.Show("读取标签带宽度出错！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				UsbCtrlFunc.CloseHandle(iptrUsb);
				return;
			}

			int nCount = 0;
			for (; nCount < 5; nCount++)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(100);

				if (UsbCtrlFunc.VendorReq(iptrUsb, 18, 0, bts, 500) < 0)
				{
					MessageBox.Show("读取标签带宽度出错！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					UsbCtrlFunc.CloseHandle(iptrUsb);
					return;
				}
				if ((bts[1] & 0x20) == 0x20)
					break;
			}
			// nCount reaches 5 only if the bit was never seen. A zero in byte 7 is reported as no
			// tape loaded.
			if (nCount >= 5)
			{
				MessageBox.Show("读取标签带宽度出错！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				UsbCtrlFunc.CloseHandle(iptrUsb);
				return;
			}
			else if (bts[7] == 0)
			{
				MessageBox.Show("未检测到标签带或标签带安放错误！", "信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				UsbCtrlFunc.CloseHandle(iptrUsb);
				return;
			}
			// Byte 7 minus 1 from 0 to 7 selects that width entry together with the first format.
			// Values 8, 9 and 10 select one of the last three formats with a fixed width entry.
			// For example, byte 7 = 9 gives 8, then 1, which selects format Count-3 and width 1.
			// Larger values change nothing.
			nCount = bts[7] - 1;
			if (nCount <= 7)
			{
				// Settings are refreshed only when the selection actually changes.
				if (cmbWidth.SelectedIndex != nCount)
				{
					cmbFormat.SelectedIndex = 0;
					cmbWidth.SelectedIndex = nCount;
					RefreshPageSetup();
				}
			}
			else
			{
				nCount = nCount - 7;
				if (nCount == 1)
				{
					if (cmbWidth.SelectedIndex != 1 || cmbFormat.SelectedIndex != cmbFormat.Items.Count - 3)
					{
						cmbFormat.SelectedIndex = cmbFormat.Items.Count - 3;
						cmbWidth.SelectedIndex = 1;
						RefreshPageSetup();
					}
				}
				else if (nCount == 2)
				{
					if (cmbWidth.SelectedIndex != 1 || cmbFormat.SelectedIndex != cmbFormat.Items.Count - 2)
					{
						cmbFormat.SelectedIndex = cmbFormat.Items.Count - 2;
						cmbWidth.SelectedIndex = 1;
						RefreshPageSetup();
					}
				}
				else if (nCount == 3)
				{
					if (cmbWidth.SelectedIndex != 2 || cmbFormat.SelectedIndex != cmbFormat.Items.Count - 1)
					{
						cmbFormat.SelectedIndex = cmbFormat.Items.Count - 1;
						cmbWidth.SelectedIndex = 2;
						RefreshPageSetup();
					}
				}
			}
			//---刷新预览---//
			ResetSourceRect(_nCurrentPage, GetSourceRect(_pgSetup));
			RefreshPreview(_nCurrentPage);

			UsbCtrlFunc.CloseHandle(iptrUsb);
		}


		#endregion

		private void lblVertical_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			if (!_pgSetup.PageDirection)
			{
				// Draws a blue ring 2 pixels wide, inset 1 pixel, as the region between the
				// shrunken rectangle and one shrunk 2 pixels further. Only the active
				// orientation's label gets it.
				RectangleF rfc = lblVertical.ClientRectangle;
				rfc.Inflate(-1f, -1f);
				Region rg = new Region(rfc);
				rfc.Inflate(-2f, -2f);
				rg.Exclude(rfc);
				e.Graphics.FillRegion(Brushes.Blue, rg);
				rg.Dispose();
			}
		}

		private void lblVertical_Click(object sender, System.EventArgs e)
		{
			rdoVertical.Checked = true;
			rdoVertical.Focus();
		}

		private void lblHorizontal_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			if (_pgSetup.PageDirection)
			{
				RectangleF rfc = (RectangleF)lblHorizontal.ClientRectangle;
				rfc.Inflate(-1f, -1f);
				Region rg = new Region(rfc);
				rfc.Inflate(-2f, -2f);
				rg.Exclude(rfc);
				e.Graphics.FillRegion(Brushes.Blue, rg);
				rg.Dispose();
			}
		}

		private void lblHorizontal_Click(object sender, System.EventArgs e)
		{
			rdoHorizontal.Checked = true;
			rdoHorizontal.Focus();
		}

		private void SystemEvents_TimeChanged(object sender, System.EventArgs e)
		{
			// Repaints only the date items on the current page, so they show the new system time
			// without redrawing the whole view.
			Region rg = new Region(System.Drawing.Rectangle.Empty);
			foreach (GBase gb in _gItems)
			{
				if (gb.ObjectID == ObjectIDs.DateTime)
				{
					rg.Union(gb.GetRgn());
				}
			}
			InvalidateView(rg);
		}

		private void tsbMatrix_Click(object sender, System.EventArgs e)
		{
			if (_selectedItems.Count <= 0)
				MessageBox.Show(this, "请至少选中一个阵列项！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
			else
			{
				// The dialog receives the selection and zoom, and calls back into this form when
				// it needs a mouse point on the view or when it confirms.
				_mtAction = MatrixActionType.Matrix;
				fm = new frmMatrix();
				fm.Zoom = _fZoom;
				fm.Items = _selectedItems;
				fm._cbOK = MatrixOKCallBack;
				fm._cbMouse = MatrixMouseCallBack;
				fm.PreLoad();
				fm.ShowDialog(this);
			}
		}
		private void MatrixMouseCallBack()
		{
			//获取截取鼠标范围
			Cursor.Clip = pnlView.RectangleToScreen(pnlView.ClientRectangle);
			Matrix_Get_Point = 1;
			pnlView.Cursor = Cursors.Cross;
		}
		private void MatrixOKCallBack()
		{
			// Undo is recorded before the new items are added. They are appended to the page and
			// the selection, and the dialog is disposed here rather than by its caller.
			AddUndo(DataRecordType.DRTObjectAdd, fm.NewItems);
			_gItems.AddRange(fm.NewItems);
			_selectedItems.AddRange(fm.NewItems);
			pnlView.Invalidate();
			RefreshPreview(_nCurrentPage);
			fm.Dispose();
		}

		private void tsbMirrorH_Click(object sender, System.EventArgs e)
		{
			if (_selectedItems.Count <= 0)
				MessageBox.Show(this, "请至少选中一个镜像项！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
			else
			{
				AddUndo(DataRecordType.DRTObjectChange, _selectedItems);
				foreach (GBase gb in _selectedItems)
				{
					// Assigns the flip rather than toggling it, so repeated clicks leave items
					// mirrored.
					gb.FlipType = RotateFlipType.RotateNoneFlipX;
				}
				pnlView.Invalidate();
				RefreshPreview(_nCurrentPage);
			}
		}

		private void tsbMirrorV_Click(object sender, System.EventArgs e)
		{
			if (_selectedItems.Count <= 0)
				MessageBox.Show(this, "请至少选中一个镜像项！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
			else
			{
				AddUndo(DataRecordType.DRTObjectChange, _selectedItems);
				foreach (GBase gb in _selectedItems)
				{
					// Rotate180FlipX is the same transform as a vertical flip, RotateNoneFlipY.
					gb.FlipType = RotateFlipType.Rotate180FlipX;
				}
				pnlView.Invalidate();
				RefreshPreview(_nCurrentPage);
			}
		}

		/// <summary>
		/// Unions the bounds of all items, so the list must contain at least one. For example,
		/// bounds 0,0,10,10 and 5,5,10,10 give 0,0,15,15.
		/// </summary>
		private RectangleF GetItemsRect(ArrayList ls)
		{
			RectangleF rect = ((GBase)ls[0]).GetBound();
			float left = rect.X;
			float top = rect.Y;
			float right = (float)rect.Right;
			float bottom = (float)rect.Bottom;

			for (int i = 1; i < ls.Count; i++)
			{
				rect = ((GBase)ls[i]).GetBound();
				left = Math.Min(rect.X, left);
				top = Math.Min(rect.Y, top);
				right = Math.Max(rect.Right, right);
				bottom = Math.Max(rect.Bottom, bottom);
			}
			return new RectangleF(left, top, right - left, bottom - top);
		}
		/// <summary>
		/// Adds selected copies that mirror the selection's bounding box about pt; the originals
		/// stay selected too.
		/// </summary>
		private void EndMirror(PointF pt, MatrixActionType mt)
		{
			RectangleF rect = GetItemsRect(_selectedItems);
			ArrayList al = new ArrayList();
			if (mt == MatrixActionType.MirrorH)
			{
				// EndDrag receives 2*offset + width. For example, with bounds 10..30 and pt.X =
				// 40, offset = 10 and the shift is 40, so the box lands at 50..70, its reflection
				// about 40.
				float offset = pt.X - rect.Right;
				foreach (GBase gb in _selectedItems)
				{
					GBase gbb = gb.Copy();
					gbb.EndDrag(offset * 2 + rect.Width, 0);
					gbb.IsSelected = true;
					al.Add(gbb);
				}
			}
			else
			{
				float offset = pt.Y - rect.Bottom;
				foreach (GBase gb in _selectedItems)
				{
					GBase gbb = gb.Copy();
					gbb.EndDrag(0, offset * 2 + rect.Height);
					gbb.IsSelected = true;
					al.Add(gbb);
				}
			}
			AddUndo(DataRecordType.DRTObjectAdd, al);
			_gItems.AddRange(al);
			_selectedItems.AddRange(al);
			pnlView.Invalidate();
		}
		private void tsbActionGroup_Click(object sender, System.EventArgs e)
		{
			// Grouping needs at least two items; otherwise the related commands are disabled and
			// nothing changes.
			if (_selectedItems.Count <= 1)
			{
				tsbActionDismissGroup.Enabled = false;
				mniEditActionGroupDel.Enabled = false;
				return;
			}
			DataRecord dr = new DataRecord(DataRecordType.DRTGroup);
			Region rg = new Region(System.Drawing.Rectangle.Empty);
			// Records each item's original index for undo and tracks the smallest one, where the
			// group will go.
			int nIndex = _gItems.IndexOf(_selectedItems[0]);
			foreach (GBase gb in _selectedItems)
			{
				rg.Union(gb.GetRgn());
				nIndex = Math.Min(_gItems.IndexOf(gb), nIndex);
				dr.AddItem2List(_gItems.IndexOf(gb), gb);
			}
			foreach (GBase gb in _selectedItems)
			{
				_gItems.Remove(gb);
			}
			// The smallest index is clamped after removal so Insert stays in range. For example,
			// items at 2 and 5 in a list of 7 leave 5 items, and the group goes in at 2.
			nIndex = Math.Min(nIndex, _gItems.Count);
			dr.Sort();
			GGroup gg = new GGroup(new ArrayList(dr.ItemList));
			// The invalidated region covers both the old items and the new group.
			rg.Union(gg.GetRgn());
			gg.IsSelected = true;
			_gItems.Insert(nIndex, gg);
			SetSelectedItems(gg, Keys.None);
			// The record keeps copies, as moving the group later moves its items in place.
			for (int i = 0; i < dr.ItemList.Count; i++)
				dr.ItemList[i] = dr.ItemList[i].Copy();
			dr.AddItem(nIndex, (GGroup)gg.Copy());
			CurrentPage.AddUndo(dr);

			pnlView.Invalidate(RegionToClient(rg));
		}
		private void tsbActionDismissGroup_Click(object sender, System.EventArgs e)
		{
			int nIndex = -1;
			GGroup gg = null;
			// Only the first group found in the selection is dissolved; any other selected groups
			// remain.
			foreach (GBase gb in _selectedItems)
			{
				if (gb.ObjectID == ObjectIDs.Group)
				{
					nIndex = _gItems.IndexOf(gb);
					gg = (GGroup)gb;
					break;
				}
			}
			if (nIndex == -1)
			{
				tsbActionDismissGroup.Enabled = false;
				mniEditActionGroupDel.Enabled = false;
				return;
			}
			DataRecord dr = new DataRecord(DataRecordType.DRTGroupFinish);
			Region rg = gg.GetRgn();
			// Children are inserted in order at the group's former index, selected and set to the
			// current zoom. The undo record keeps that index and the group.
			nIndex = Math.Min(nIndex, _gItems.Count);
			_gItems.Remove(gg);
			_selectedItems.Remove(gg);
			dr.Index = nIndex;
			dr.Item = gg.Copy();
			foreach (GBase gb in gg.Items)
			{
				gb.IsSelected = true;
				gb.Zoom(_fZoom);
				_gItems.Insert(nIndex, gb);
				_selectedItems.Add(gb);
				nIndex++;
			}
			CurrentPage.AddUndo(dr);
			SelectedItemsChanged();
			pnlView.Invalidate(RegionToClient(rg));
		}
		private void SelectedItemsChanged()
		{
			// Grouping needs two or more selected items; ungrouping needs at least one selected
			// group.
			if (_selectedItems.Count > 1)
			{
				tsbActionGroup.Enabled = true;
				mniEditActionGroupMake.Enabled = true;
			}
			else
			{
				tsbActionGroup.Enabled = false;
				mniEditActionGroupMake.Enabled = false;
			}
			if (_selectedItems.Count <= 0)
			{
				tsbActionDismissGroup.Enabled = false;
				return;
			}
			foreach (GBase gb in _selectedItems)
			{
				if (gb.ObjectID == ObjectIDs.Group)
				{
					tsbActionDismissGroup.Enabled = true;
					mniEditActionGroupDel.Enabled = true;
					return;
				}
			}
			tsbActionDismissGroup.Enabled = false;
			mniEditActionGroupDel.Enabled = false;
		}

		private void tsbLocationSize_Click(object sender, System.EventArgs e)
		{
			if (_selectedItems.Count == 0)
				return;
			// The dialog edits only the first selected item, and the selection is narrowed to it.
			frmItemRect fir = new frmItemRect();
			GBase gb = (GBase)_selectedItems[0];
			SetSelectedItems(gb, Keys.None);
			// Passes the page origin (margin plus page offset) to the dialog along with the item's
			// location.
			fir.PageOffset = new PointF(_ptMargin.X + _ptOffset.X, _ptMargin.Y + _ptOffset.Y);
			fir.ItemLocation = gb.GetLocation();
			fir.ItemSize = gb.GetSize();
			fir.Angle = (int)gb.Angle;
			if (fir.ShowDialog(this) == DialogResult.OK)
			{
				// Undo is recorded only when the dialog is confirmed, before the new rectangle and
				// angle are applied.
				AddUndo(DataRecordType.DRTObjectChange, _selectedItems);
				gb.SetRect(new RectangleF(fir.ItemLocation, fir.ItemSize));
				gb.Angle = fir.Angle;
				pnlView.Invalidate();
				RefreshPreview(_nCurrentPage);
			}
		}


		/// <summary>
		/// These menu items call the toolbar and popup handlers with null sender and null event
		/// args, so those handlers must not use either argument.
		/// </summary>
		private void mniLayOutNewPageOne_Click(object sender, System.EventArgs e)
		{
			popPreviewNewPage_Click(null, null);
		}

		private void mniLayOutNewPageMore_Click(object sender, System.EventArgs e)
		{
			popPreviewNewPages_Click(null, null);
		}

		private void mniLayOutDeleteCurrentPage_Click(object sender, System.EventArgs e)
		{
			popPreviewRemovePage_Click(null, null);
		}

		private void mniLayOutDeleteNextPage_Click(object sender, System.EventArgs e)
		{
			popPreviewRemoveBack_Click(null, null);
		}

		private void mniLayOutAlignLeft_Click(object sender, System.EventArgs e)
		{
			tsbLayoutLeft_Click(null, null);
		}

		private void mniLayOutAlignRight_Click(object sender, System.EventArgs e)
		{
			tsbLayoutRight_Click(null, null);
		}

		private void mniLayOutAlignCenter_Click(object sender, System.EventArgs e)
		{
			tsbLayoutLRCenter_Click(null, null);
		}

		private void mniLayOutAlignTop_Click(object sender, System.EventArgs e)
		{
			tsbLayoutTop_Click(null, null);
		}

		private void mniLayOutAlignMiddle_Click(object sender, System.EventArgs e)
		{
			tsbLayoutTBCenter_Click(null, null);
		}

		private void mniLayOutAlignBottom_Click(object sender, System.EventArgs e)
		{
			tsbLayoutBottom_Click(null, null);
		}

		private void mniLayOutAlignHLeft_Click(object sender, System.EventArgs e)
		{
			tsbLayoutHLeft_Click(null, null);
		}

		private void mniLayOutAlignHCenter_Click(object sender, System.EventArgs e)
		{
			tsbLayoutHCenter_Click(null, null);
		}

		private void mniLayOutAlignHRight_Click(object sender, System.EventArgs e)
		{
			tsbLayoutHRight_Click(null, null);
		}

		private void mniLayOutAlignVTop_Click(object sender, System.EventArgs e)
		{
			tsbLayoutVTop_Click(null, null);
		}
	}
}
