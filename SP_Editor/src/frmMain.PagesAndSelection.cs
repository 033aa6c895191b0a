/*
 * Switches the active page, keeps menu and toolbar enabled states in step with the selection, the
 * undo history and table editing, and lays out the page thumbnail panel. Each page is a GPageItem
 * in _pageItems. Switching pages reassigns the shared fields _gItems, _lsBackground, _lsUndo and
 * _lsRedo from that item, so the rest of the editor works on whichever page is current. Every
 * thumbnail slot is (pnlPreview.Width - 16) / 2 pixels tall, and scrolling, invalidation and
 * DestRect layout all use this same spacing. Auto-length pages take their length from the bounds
 * of their items, using the same factor of 4 between margin values and drawing coordinates
 * throughout.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using MyGraphics;

namespace SP_Editor
{
	public partial class frmMain : Form
	{
		#region 页面切换

		/// <summary>
		/// Ends any text or table edit on the old page before the shared fields are reassigned. An
		/// ArrayList index outside the range of _pageItems throws at the cast below.
		/// </summary>
		private void SetCurrentPage(int nIndex)
		{
			lock(this)
			{
				SetSelectedItems(null,Keys.None);
				Region rgnInvalid = new Region(Rectangle.Empty);
				// Old thumbnail focus is cleared only when the page really changes and Ctrl is not
				// held, so Ctrl-clicking keeps earlier thumbnails focused; their preview regions
				// are collected so they repaint in one go.
				if(_nCurrentPage != nIndex && _nCurrentPage < _pageItems.Count && _nCurrentPage >= 0 && !IsKeyDown(Keys.ControlKey))
				{
					foreach(GPageItem pgi in _pageItems)
					{
						if(pgi.Focused)
						{
							rgnInvalid.Union(pgi.GetPreviewRgn());
							pgi.Focused = false;
						}
					}
				}
				// This must run while _gItems still refers to the old page, so that an empty text
				// box is removed from the page it was typed on.
				if(_curGText != null)
				{
					EnableTools(true);
					_curGText.EndEdit();
					if(_curGText.Length == 0)
						_gItems.Remove(_curGText);
					_curGText = null;
					tsbTextVertical.Checked = false;
					SetSelectedItems(null,Keys.None);
				}
				if(_curGTable != null)
				{
					EnableTools(true);
					((GBase)_curGTable).IsSelected = false;
					_curGTable = null;
					SetSelectedItems(null,Keys.None);
					SetTableButtonsState();
				}
				// The old page's items are deselected before _gItems is replaced, otherwise their
				// IsSelected flags would still be set when the user returns to that page.
				foreach(GBase gb in _gItems)
					gb.IsSelected = false;

				GPageItem item = (GPageItem)_pageItems[nIndex];
				_lsBackground = item.Background;
				// From here on, editing, undo and redo code reads the fields set below, so they
				// are all assigned before any repaint.
				_gItems = item.GraphicsItems;
				foreach(GBase gb in _gItems)
				{
					if(gb.ObjectID == ObjectIDs.Text)
						((GText)gb).Parent = pnlView;
					// Items are rezoomed to the current zoom factor, which may have changed while
					// another page was active.
					gb.Zoom(_fZoom);
				}
				item.Focused = true;
				_nCurrentPage = nIndex;
				_lsUndo = item.UndoData;
				_lsRedo = item.RedoData;
				SetUndoRedoButtonSate(_lsUndo.Count,_lsRedo.Count);
				// Returns false when the page is not auto-length, and only then does the view need
				// invalidating here; otherwise the call has already invalidated it.
				if(!UpdataCurrentPreview())
					((Control)pnlView).Invalidate();

				int nWidth = pnlPreview.Width - 16;
				// Slot of page nIndex in content coordinates, reaching 10 pixels past the slot.
				// Example: panel width 216 gives nWidth 200, and page 3 gives (0, 300, 200, 110).
				Rectangle rcPage = new Rectangle(0,nWidth*nIndex/2,nWidth,nWidth/2+10);
				rgnInvalid.Union(rcPage);
				// The region is in scrolled content coordinates and is shifted by the scroll
				// position into client coordinates before invalidating.
				pnlPreview.Invalidate(RgnToClient(pnlPreview.AutoScrollPosition,rgnInvalid));
				ScrollCertainPageToView(nIndex);
			}
		}
		#endregion

		#region 撤销/重做按钮状态

		private void SetUndoRedoButtonSate()
		{
			SetUndoRedoButtonSate(_lsUndo.Count,_lsRedo.Count);
		}

		/// <summary>
		/// Each pair of menu item and toolbar button is enabled exactly when its count is nonzero.
		/// </summary>
		private void SetUndoRedoButtonSate(int nUndo,int nRedo)
		{
			if(nUndo == 0)
			{
				mniEditUndo.Enabled = false;
				tsbComUndo.Enabled = false;
			}
			else
			{
				mniEditUndo.Enabled = true;
				tsbComUndo.Enabled = true;
			}
			if(nRedo == 0)
			{
				mniEditRedo.Enabled = false;
				tsbComRedo.Enabled = false;
			}
			else
			{
				mniEditRedo.Enabled = true;
				tsbComRedo.Enabled = true;
			}
		}
		#endregion

		#region 预览

		/// <summary>
		/// For auto-length pages, sets _pgSetup.PageSize.Length from the farthest edge of the
		/// items, then rebuilds the paths, the background, the scroll range and the current
		/// thumbnail. An empty page gets length 80.
		/// </summary>
		private bool UpdataCurrentPreview()
		{
			if(!_pgSetup.AutoLength)
				return false;
			if(_gItems.Count == 0)
			{
				_pgSetup.PageSize.Length = 80f;
			}
			else
			{
				float fLength = 0f;
				PointF ptMargin = new PointF(_ptMargin.X,_ptMargin.Y);
				PointF ptOffset = _pgSetup.GetOffsetInPoint();
				// The page area starts at margin plus offset, and items whose bounds lie wholly
				// outside it do not count toward the length.
				RectangleF rcPage = new RectangleF(new PointF(ptMargin.X + ptOffset.X,ptMargin.Y + ptOffset.Y),_pgSetup.GetRealPageSeizeInPoint());
				if(_pgSetup.PageDirection)
				{
					foreach(GBase gb in _gItems)
					{
						RectangleF rcBound = gb.GetBound();
						if(rcPage.IntersectsWith(rcBound))
							fLength = Math.Max(fLength,rcBound.Right);
					}
					// If no item intersects, fLength stays 0, the result becomes small or
					// negative, and the clamp below raises it to 30.
					fLength -= ptMargin.X;
					fLength += 2f + _pgSetup.PageMargin.fRight * 4f;
				}
				else
				{
					foreach(GBase gb in _gItems)
					{
						RectangleF rcBound = gb.GetBound();
						if(rcPage.IntersectsWith(rcBound))
							fLength = Math.Max(fLength,rcBound.Bottom);
					}
					fLength -= ptMargin.Y;
					fLength += 2f + _pgSetup.PageMargin.fBottom * 4f;
				}
				// Divides by 4 and clamps to the range 30 to 1000. Example: greatest Bottom 842,
				// _ptMargin.Y 20, fBottom 5 gives 842 - 20 + 2 + 20 = 844, so the length is 211.
				_pgSetup.PageSize.Length = Math.Min(fLength / 4f,1000f);
				_pgSetup.PageSize.Length = Math.Max(_pgSetup.PageSize.Length,30f);
			}
			_bPrintDirection = _pgSetup.PageDirection;
			// _ptOffset must be refreshed before GetSourceRect below, which reads it to place the
			// thumbnail source.
			_ptOffset = Point.Round(_pgSetup.GetOffsetInPoint());
			ResetViewScrollRang(_pgSetup.GetPageSizeInPoint().ToSize());
			CreatePagePaths(_pgSetup);
			RefreshBackground(_pgSetup);
			((Control)pnlView).Invalidate();

			GPageItem item = (GPageItem)_pageItems[_nCurrentPage];
			item.SourceRect = GetSourceRect(_pgSetup);
			item.RefreshPreview();
			pnlPreview.Invalidate();
			return true;
		}

		private void ScrollCertainPageToView()
		{
			ScrollCertainPageToView(_nCurrentPage);
		}

		/// <summary>
		/// Scrolls the preview so the page's slot is at the top. Example: nWidth 200 gives nHeight
		/// 100, so page 4 scrolls to y = 400.
		/// </summary>
		private void ScrollCertainPageToView(int nIndex)
		{
			int nHeight = (pnlPreview.Width - 16) / 2;
			Point pt = new Point(0,nHeight*nIndex);
			pnlPreview.AutoScrollPosition = pt;
		}

		private void RefreshPreview(int nIndex)
		{
			GPageItem item = (GPageItem)_pageItems[nIndex];
			item.RefreshPreview();
			int nWidth = pnlPreview.Width - 16;
			// Unlike the rectangle in SetCurrentPage, this one starts at x = -2 and has no extra
			// 10 pixels of height.
			Rectangle rc = new Rectangle(-2,nWidth*nIndex/2,nWidth,nWidth/2);
			pnlPreview.Invalidate(RectToClient(pnlPreview.AutoScrollPosition,rc));
		}
		#endregion

		#region 选择

		/// <summary>
		/// Each item's old region is invalidated before its flag is cleared, so its selection marks
		/// are erased on the next paint.
		/// </summary>
		private void DropSelection()
		{
			GBase gb = null;
			for(int n=0;n<_selectedItems.Count;n++)
			{
				gb = (GBase)_selectedItems[n];
				((Control)pnlView).Invalidate(RegionToClient(gb.GetRgn()));
				gb.IsSelected = false;
			}
			_selectedItems.Clear();
			_selectedItems.TrimToSize();
			GC.Collect();
		}

		/// <summary>
		/// A null gb clears the selection. Ctrl or Shift adds gb to the list without checking
		/// whether it is already there.
		/// </summary>
		private void SetSelectedItems(GBase gb,Keys key)
		{
			if(gb != null)
			{
				if(gb.IsSelected)
				{
					if(key == Keys.ControlKey || key == Keys.ShiftKey)
					{
						_selectedItems.Add(gb);
					}
					else
					{
						// gb is taken out of the list before DropSelection, so DropSelection does
						// not clear gb's IsSelected flag; gb is then left as the only selection.
						int idx = _selectedItems.IndexOf(gb);
						if(idx != -1)
							_selectedItems.RemoveAt(idx);
						DropSelection();
						_selectedItems.Add(gb);
					}
				}
				else
				{
					// An item that is no longer selected is just removed from the list when it is
					// there; if it is not in the list, the whole selection is dropped.
					int idx = _selectedItems.IndexOf(gb);
					if(idx != -1)
						_selectedItems.RemoveAt(idx);
					else
						DropSelection();
					if(gb.ObjectID == ObjectIDs.Table)
					{
						tsmTableInsRow.Enabled = false;
						tsmTableInsColumn.Enabled = false;
						tsmTableDelTable.Enabled = false;
						mniTableDelete.Enabled = false;
						tsbTableDelete.Enabled = false;
						tsmTableDelRow.Enabled = false;
						tsmTableDelColumn.Enabled = false;
					}
				}
			}
			else
			{
				DropSelection();
			}
			// Once the list is final, the layout, cut, copy and paste states are derived from it,
			// and SelectedItemsChanged runs last so it sees the updated state.
			SetLayOutButtonsState();
			if(_selectedItems.Count > 0)
			{
				mniEditCopy.Enabled = true;
				tsbComCopy.Enabled = true;
				mniEditCut.Enabled = true;
				tsbComCut.Enabled = true;
			}
			else
			{
				mniEditCopy.Enabled = false;
				tsbComCopy.Enabled = false;
				mniEditCut.Enabled = false;
				tsbComCut.Enabled = false;
			}
			mniEditPaste.Enabled = CanPaste();
			tsbComPaste.Enabled = mniEditPaste.Enabled;
			SelectedItemsChanged();
		}
		#endregion

		#region 按钮状态

		/// <summary>
		/// Single-item alignment needs one selected item, ordering needs at least two items on the
		/// page, and alignment relative to other items needs two or more selected.
		/// </summary>
		private void SetLayOutButtonsState()
		{
			if(_selectedItems.Count >= 1)
			{
				tsbLayoutHLeft.Enabled = true;
				tsbLayoutHCenter.Enabled = true;
				tsbLayoutHRight.Enabled = true;
				mniLayOutAlignHLeft.Enabled = true;
				mniLayOutAlignHCenter.Enabled = true;
				mniLayOutAlignHRight.Enabled = true;
				mniLayOutAlignVTop.Enabled = true;
				mniLayOutAlignVCenter.Enabled = true;
				mniLayOutAlignVBottom.Enabled = true;
				tsbLayoutVTop.Enabled = true;
				tsbLayoutVCenter.Enabled = true;
				tsbLayoutVBottom.Enabled = true;
				if(_gItems.Count > 1)
				{
					tsbLayoutSend2Top.Enabled = true;
					tsbLayoutSend2Bottom.Enabled = true;
					mniLayOutOrderTop.Enabled = true;
					mniLayOutOrderBottom.Enabled = true;
				}
				else
				{
					tsbLayoutSend2Top.Enabled = false;
					tsbLayoutSend2Bottom.Enabled = false;
					mniLayOutOrderTop.Enabled = false;
					mniLayOutOrderBottom.Enabled = false;
				}
				if(_selectedItems.Count > 1)
				{
					tsbLayoutLeft.Enabled = true;
					mniLayOutAlignLeft.Enabled = true;
					mniLayOutAlignRight.Enabled = true;
					mniLayOutAlignCenter.Enabled = true;
					mniLayOutAlignTop.Enabled = true;
					mniLayOutAlignMiddle.Enabled = true;
					mniLayOutAlignBottom.Enabled = true;
					tsbLayoutLRCenter.Enabled = true;
					tsbLayoutRight.Enabled = true;
					tsbLayoutTop.Enabled = true;
					tsbLayoutBottom.Enabled = true;
					tsbLayoutTBCenter.Enabled = true;
				}
				else
				{
					tsbLayoutLeft.Enabled = false;
					mniLayOutAlignLeft.Enabled = false;
					mniLayOutAlignRight.Enabled = false;
					mniLayOutAlignCenter.Enabled = false;
					mniLayOutAlignTop.Enabled = false;
					mniLayOutAlignMiddle.Enabled = false;
					mniLayOutAlignBottom.Enabled = false;
					tsbLayoutLRCenter.Enabled = false;
					tsbLayoutRight.Enabled = false;
					tsbLayoutTop.Enabled = false;
					tsbLayoutBottom.Enabled = false;
					tsbLayoutTBCenter.Enabled = false;
				}
			}
			else
			{
				tsbLayoutHLeft.Enabled = false;
				tsbLayoutHCenter.Enabled = false;
				tsbLayoutHRight.Enabled = false;
				tsbLayoutVTop.Enabled = false;
				tsbLayoutVCenter.Enabled = false;
				tsbLayoutVBottom.Enabled = false;
				tsbLayoutSend2Top.Enabled = false;
				tsbLayoutSend2Bottom.Enabled = false;
				mniLayOutAlignLeft.Enabled = false;
				mniLayOutAlignRight.Enabled = false;
				mniLayOutAlignCenter.Enabled = false;
				mniLayOutAlignTop.Enabled = false;
				mniLayOutAlignMiddle.Enabled = false;
				mniLayOutAlignBottom.Enabled = false;
				mniLayOutAlignHLeft.Enabled = false;
				mniLayOutAlignHCenter.Enabled = false;
				mniLayOutAlignHRight.Enabled = false;
				mniLayOutAlignVTop.Enabled = false;
				mniLayOutAlignVCenter.Enabled = false;
				mniLayOutAlignVBottom.Enabled = false;
				mniLayOutOrderTop.Enabled = false;
				mniLayOutOrderBottom.Enabled = false;
				tsbLayoutLeft.Enabled = false;
				tsbLayoutLRCenter.Enabled = false;
				tsbLayoutRight.Enabled = false;
				tsbLayoutTop.Enabled = false;
				tsbLayoutBottom.Enabled = false;
				tsbLayoutTBCenter.Enabled = false;
			}
		}

		private void SetTableButtonsState()
		{
			if(_curGTable == null)
			{
				tsmTableInsRow.Enabled = false;
				tsmTableInsColumn.Enabled = false;
				// Insert image indexes come in pairs, 1 with 2 and 3 with 4. Each one is switched
				// to its partner so the image follows the enabled state, and any other index is
				// left as it is.
				switch(tsbTableInsert.ImageIndex)
				{
					case 1:
						tsbTableInsert.ImageIndex = 2;
						break;
					case 3:
						tsbTableInsert.ImageIndex = 4;
						break;
				}
				tsmTableDelTable.Enabled = false;
				tsmTableDelRow.Enabled = false;
				mniTableDelete.Enabled = false;
				tsbTableDelete.Enabled = false;
				tsmTableDelColumn.Enabled = false;
				// Delete images pair 5 with 6, 7 with 8 and 9 with 10, and follow the same rule as
				// the insert images.
				switch(tsbTableDelete.ImageIndex)
				{
					case 5:
						tsbTableDelete.ImageIndex = 6;
						break;
					case 7:
						tsbTableDelete.ImageIndex = 8;
						break;
					case 9:
						tsbTableDelete.ImageIndex = 10;
						break;
				}
				tsbTableUniteCells.Enabled = false;
				tsbTableSplitCell.Enabled = false;
				tsbTableAttribute.Enabled = false;
				tsbTableAlign.Enabled = false;
				return;
			}
			tsmTableInsRow.Enabled = true;
			tsmTableInsColumn.Enabled = true;
			switch(tsbTableInsert.ImageIndex)
			{
				case 2:
					tsbTableInsert.ImageIndex = 1;
					break;
				case 4:
					tsbTableInsert.ImageIndex = 3;
					break;
			}
			tsmTableDelTable.Enabled = true;
			tsbTableDelete.Enabled = true;
			mniTableDelete.Enabled = true;
			tsmTableDelRow.Enabled = true;
			tsmTableDelColumn.Enabled = true;
			switch(tsbTableDelete.ImageIndex)
			{
				case 6:
					tsbTableDelete.ImageIndex = 5;
					break;
				case 8:
					tsbTableDelete.ImageIndex = 7;
					break;
				case 10:
					tsbTableDelete.ImageIndex = 9;
					break;
			}
			// Unite and split are enabled only as far as the focused table allows for its current
			// cells.
			tsbTableUniteCells.Enabled = _curGTable.CellsCanBeUnited();
			tsbTableSplitCell.Enabled = _curGTable.CellsCanBeSplit();
			tsbTableAttribute.Enabled = true;
			tsbTableAlign.Enabled = true;
		}

		private void SetCutCopyPasteState(bool bCut,bool bCopy,bool bPaste)
		{
			tsbComCut.Enabled = bCut;
			mniEditCut.Enabled = bCut;
			tsbComCopy.Enabled = bCopy;
			mniEditCopy.Enabled = bCopy;
			tsbComPaste.Enabled = bPaste;
			mniEditPaste.Enabled = bPaste;
		}

		/// <summary>
		/// nFlag is a bit mask: 1 cut, 2 copy, 4 paste. Example: nFlag 5 updates cut and paste and
		/// leaves copy as it is.
		/// </summary>
		private void SetCutCopyPasteState(bool bCut,bool bCopy,bool bPaste,int nFlag)
		{
			if((nFlag & 1) == 1)
			{
				tsbComCut.Enabled = bCut;
				mniEditCut.Enabled = bCut;
			}
			if((nFlag & 2) == 2)
			{
				tsbComCopy.Enabled = bCopy;
				mniEditCopy.Enabled = bCopy;
			}
			if((nFlag & 4) == 4)
			{
				tsbComPaste.Enabled = bPaste;
				mniEditPaste.Enabled = bPaste;
			}
		}
		#endregion

		#region 页面项

		/// <summary>
		/// Inserts after _nCertainPage, which follows the rules of the overload below.
		/// </summary>
		private int AddNewPageItem()
		{
			return AddNewPageItem(_nCertainPage);
		}

		private int AddNewPageItem(int nCertainIndex)
		{
			int nWidth = pnlPreview.Width - 16;
			GPageItem item = new GPageItem();
			item.Parent = pnlView;
			item.SourceRect = GetSourceRect(_pgSetup);
			item.Background = CreateBackground(_pgSetup);
			int idx = 0;
			// The new page goes right after nCertainIndex, unless that is -1 or the last index, in
			// which case it is appended.
			if(nCertainIndex != -1 && nCertainIndex != _pageItems.Count - 1)
			{
				idx = nCertainIndex + 1;
				_pageItems.Insert(idx,item);
			}
			else
			{
				idx = _pageItems.Add(item);
			}
			// After Inflate the rectangle is (22, nWidth*idx/2 + 9, nWidth - 28, nWidth/2 - 12).
			// Example: nWidth 200 and idx 2 give (22, 209, 172, 88).
			Rectangle rcDest = new Rectangle(18,nWidth*idx/2+5+2,nWidth-20,nWidth/2-8);
			rcDest.Inflate(-4,-2);
			item.DestRect = rcDest;
			item.RefreshPreview();
			// An insert can push later pages down one slot, so every DestRect is recomputed. With
			// -1 the page was appended and no other page moves.
			if(nCertainIndex != -1)
				ResetDestRect();
			return idx;
		}

		/// <summary>
		/// Uses the same slot formula as AddNewPageItem, invalidates the panel once only when some
		/// rectangle changed, and returns whether one did.
		/// </summary>
		private bool ResetDestRect()
		{
			int nWidth = pnlPreview.Width - 16;
			GPageItem item = null;
			bool bChanged = false;
			for(int n=0;n<_pageItems.Count;n++)
			{
				Rectangle rcDest = new Rectangle(18,nWidth*n/2+5+2,nWidth-20,nWidth/2-8);
				rcDest.Inflate(-4,-2);
				item = (GPageItem)_pageItems[n];
				if(item.DestRect != rcDest)
				{
					item.DestRect = rcDest;
					bChanged = true;
				}
			}
			if(bChanged)
				pnlPreview.Invalidate();
			return bChanged;
		}

		private Rectangle GetSourceRect(PageSetup.PGDatas pgSetup)
		{
			// One sub-page's valid area placed at margin plus offset. Multiple sub-pages extend it
			// along the page direction.
			Rectangle rc = new Rectangle(new Point(_ptMargin.X + _ptOffset.X,_ptMargin.Y + _ptOffset.Y),Size.Round(pgSetup.GetSubPageValidSize()));
			if(pgSetup.SubPageCount > 1)
			{
				int nSpace = 0;
				if(!pgSetup.UniteSubPages)
				{
					if(pgSetup.PageDirection)
					{
						// Separate sub-pages are joined by gaps equal to both margins times 4,
						// rounded. Example: height 400, 3 sub-pages, margins 5 and 5 give a gap of
						// 40, so the height is 1280.
						nSpace = (int)((pgSetup.PageMargin.fTop + pgSetup.PageMargin.fBottom) * 4f + 0.5f);
						rc.Height = rc.Height * pgSetup.SubPageCount + nSpace * (pgSetup.SubPageCount - 1);
					}
					else
					{
						nSpace = (int)((pgSetup.PageMargin.fLeft + pgSetup.PageMargin.fRight) * 4f + 0.5f);
						rc.Width = rc.Width * pgSetup.SubPageCount + nSpace * (pgSetup.SubPageCount - 1);
					}
				}
				else
				{
					// United sub-pages overlap by UnitedWidth times 4 at each join. Example: 400,
					// 3 sub-pages, UnitedWidth 2 gives 1200 - 16 = 1184.
					nSpace = (int)(pgSetup.UnitedWidth * 4f + 0.5f);
					if(pgSetup.PageDirection)
						rc.Height = rc.Height * pgSetup.SubPageCount - nSpace * (pgSetup.SubPageCount - 1);
					else
						rc.Width = rc.Width * pgSetup.SubPageCount - nSpace * (pgSetup.SubPageCount - 1);
				}
			}
			return rc;
		}

		private Rectangle GetSourceRect(PageSetup.PGDatas pgSetup,ArrayList items)
		{
			// Computes the length from the given items, like UpdataCurrentPreview, but in drawing
			// units. The bounds 120 and 4000 are the 30 and 1000 limits times 4.
			if(!pgSetup.AutoLength || items.Count == 0)
				return GetSourceRect(pgSetup);

			float fLength = 0f;
			PointF ptMargin = new PointF(_ptMargin.X,_ptMargin.Y);
			PointF ptOffset = pgSetup.GetOffsetInPoint();
			RectangleF rcPage = new RectangleF(new PointF(ptMargin.X + ptOffset.X,ptMargin.Y + ptOffset.Y),pgSetup.GetRealPageSeizeInPoint());
			if(pgSetup.PageDirection)
			{
				foreach(GBase gb in items)
				{
					RectangleF rcBound = gb.GetBound();
					if(rcPage.IntersectsWith(rcBound))
						fLength = Math.Max(fLength,rcBound.Right);
				}
				fLength -= ptMargin.X;
				fLength += 2f + pgSetup.PageMargin.fRight * 4f;
			}
			else
			{
				foreach(GBase gb in items)
				{
					RectangleF rcBound = gb.GetBound();
					if(rcPage.IntersectsWith(rcBound))
						fLength = Math.Max(fLength,rcBound.Bottom);
				}
				fLength -= ptMargin.Y;
				fLength += 2f + pgSetup.PageMargin.fBottom * 4f;
			}
			fLength = Math.Min(fLength,4000f);
			fLength = Math.Max(fLength,120f);

			// Only the length along the page direction is replaced, rounded to the nearest
			// integer; the other side and the origin come from the base rectangle.
			Rectangle rc = GetSourceRect(pgSetup);
			if(pgSetup.PageDirection)
				rc.Width = (int)(fLength + 0.5f);
			else
				rc.Height = (int)(fLength + 0.5f);
			return rc;
		}

		private void ResetSourceRect()
		{
			GPageItem item = null;
			for(int n=0;n<_pageItems.Count;n++)
			{
				item = (GPageItem)_pageItems[n];
				// Each page gets a source rectangle from its own items, so auto-length pages can
				// differ in length.
				item.SourceRect = GetSourceRect(_pgSetup,item.GraphicsItems);
				item.RefreshPreview();
				pnlPreview.Invalidate(item.GetPreviewRgn());
			}
		}

		private void ResetSourceRect(Rectangle rect)
		{
			GPageItem item = null;
			for(int n=0;n<_pageItems.Count;n++)
			{
				item = (GPageItem)_pageItems[n];
				// Every page gets the same rectangle, and the panel is invalidated once after the
				// loop.
				item.SourceRect = rect;
				item.RefreshPreview();
			}
			pnlPreview.Invalidate();
		}

		private void ResetSourceRect(int nIndex,Rectangle rect)
		{
			// An out-of-range index is silently ignored.
			if(nIndex < 0 || nIndex >= _pageItems.Count)
				return;
			GPageItem item = (GPageItem)_pageItems[nIndex];
			item.SourceRect = rect;
			item.RefreshPreview();
			pnlPreview.Invalidate(item.GetPreviewRgn());
		}

		private void ResetPreviewScrollRange()
		{
			lock(this)
			{
				int nHeight = (pnlPreview.Width - 16) / 2;
				// Total height is one slot per page plus 20 pixels.
				int nTotal = nHeight * _pageItems.Count + 20;
				pnlPreview.AutoScrollMinSize = new Size(0,nTotal);
			}
		}

		/// <summary>
		/// The scroll range uses the given count, but DestRect is laid out for every page actually
		/// in _pageItems, using the AddNewPageItem formula.
		/// </summary>
		private void ResetPreviewScrollRange(int nPageCouont)
		{
			int nWidth = (pnlPreview.Width - 16) / 2;
			int nTotal = nWidth * nPageCouont + 20;
			pnlPreview.AutoScrollMinSize = new Size(0,nTotal);
			nWidth = pnlPreview.Width - 16;
			GPageItem item = null;
			for(int n=0;n<_pageItems.Count;n++)
			{
				Rectangle rcDest = new Rectangle(18,nWidth*n/2+5+2,nWidth-20,nWidth/2-8);
				rcDest.Inflate(-4,-2);
				item = (GPageItem)_pageItems[n];
				item.DestRect = rcDest;
			}
			pnlPreview.Invalidate();
		}
		#endregion

		#region 光标

		private void SetCursor(Point pt)
		{
			int nHit = -1;
			// Searches from the last item backward and takes the hit code of the first item whose
			// region contains pt; -1 means no item was hit.
			for(int n=_gItems.Count-1;n>=0;n--)
			{
				if(((GBase)_gItems[n]).PtInRgn(pt))
				{
					nHit = ((GBase)_gItems[n]).HitTest(pt);
					break;
				}
			}
			SetCursor(nHit);
		}

		private void SetCursor(int nIndex)
		{
			// Hit codes not listed here leave the current cursor unchanged.
			switch(nIndex)
			{
				case -1:
				case 27:
					((Control)pnlView).Cursor = _csrNone;
					break;
				case 0:
					((Control)pnlView).Cursor = _csrMove;
					break;
				case 1:
				case 3:
					((Control)pnlView).Cursor = Cursors.SizeNWSE;
					break;
				case 2:
				case 4:
					((Control)pnlView).Cursor = Cursors.SizeNESW;
					break;
				case 5:
				case 7:
					((Control)pnlView).Cursor = Cursors.SizeNS;
					break;
				case 6:
				case 8:
					((Control)pnlView).Cursor = Cursors.SizeWE;
					break;
				case 9:
				case 20:
					((Control)pnlView).Cursor = Cursors.IBeam;
					break;
				case 10:
				case 11:
				case 12:
				case 13:
					((Control)pnlView).Cursor = _csrRotate;
					break;
				case 14:
					((Control)pnlView).Cursor = _csrRotating;
					break;
				case 21:
					((Control)pnlView).Cursor = Cursors.VSplit;
					break;
				case 22:
					((Control)pnlView).Cursor = Cursors.HSplit;
					break;
				case 23:
					((Control)pnlView).Cursor = _csrCell;
					break;
				case 24:
					((Control)pnlView).Cursor = _csrColumn;
					break;
				case 25:
					((Control)pnlView).Cursor = _csrRow;
					break;
				case 26:
				case 30:
					((Control)pnlView).Cursor = Cursors.SizeAll;
					break;
			}
		}

		private void CurrentJobChanged(CurrentJobs job)
		{
			// Jobs not listed here keep whatever cursor is set.
			switch(job)
			{
				case CurrentJobs.None:
				case CurrentJobs.Select:
					((Control)pnlView).Cursor = _csrNone;
					break;
				case CurrentJobs.Move:
					((Control)pnlView).Cursor = _csrMove;
					break;
				case CurrentJobs.Text:
					((Control)pnlView).Cursor = Cursors.IBeam;
					break;
				case CurrentJobs.DrawLine:
				case CurrentJobs.Rectangle:
				case CurrentJobs.Ellipse:
				case CurrentJobs.FreeLine:
				case CurrentJobs.Polygon:
				case CurrentJobs.CutFrame:
					((Control)pnlView).Cursor = Cursors.Cross;
					break;
			}
		}
		#endregion

		#region 字体

		private TFont CurrentFont()
		{
			string sFontName = tsbTextFontNameCmb.SelectedItem.ToString();
			float fSize = _fCurrentFontSize;
			FontStyle style = FontStyle.Regular;
			// This family is always given Italic, before the Bold and Italic buttons are applied.
			if(sFontName == "Vivaldi")
				style = FontStyle.Italic;
			if(tsbTextBold.Checked)
				style |= FontStyle.Bold;
			if(tsbTextItalic.Checked)
				style |= FontStyle.Italic;
			Font font = new Font(sFontName,fSize,style,GraphicsUnit.Point,(byte)4);
			TFont tf = new TFont(font);
			tf.UnderLine = tsbTextUnderLine.Checked;
			tf.Rim = tsbTextRim.Checked;
			// Only the first checked effect item is used, and its Tag is the TextEffect value. If
			// none is checked, the TFont default is kept.
			foreach(ToolStripMenuItem mi in tsbTextEffect.DropDownItems)
			{
				if(mi.Checked)
				{
					tf.Effect = (TextEffect)Convert.ToInt32(mi.Tag);
					break;
				}
			}
			foreach(ToolStripMenuItem mi in tsbTextShadow.DropDownItems)
			{
				if(mi.Checked)
				{
					int nStyle = Convert.ToInt32(mi.Tag.ToString());
					// A Tag of -1 turns shading off, and any other Tag is used as the hatch style.
					if(nStyle == -1)
					{
						tf.Shading = false;
						break;
					}
					tf.Shading = true;
					tf.ShadingStyle = (WndAPI.HatchStyles)nStyle;
					break;
				}
			}
			tf.FontColor = _clrCurrentColor;
			return tf;
		}
		#endregion

		#region 缩放辅助

		private Point GetHitPoint(Rectangle rt,int nHit)
		{
			Point pt = rt.Location;
			// Codes 2, 3 and 4 give the top-right, bottom-right and bottom-left corners; all other
			// codes give the top-left. Example: (10, 20, 100, 50) with code 3 gives (110, 70).
			switch(nHit)
			{
				case 2:
					pt.X = rt.Right;
					break;
				case 3:
					pt.X = rt.Right;
					pt.Y = rt.Bottom;
					break;
				case 4:
					pt.Y = rt.Bottom;
					break;
			}
			return pt;
		}

		private SizeF MakeSameScaleCXCY(Point ptMouse,Point ptPre,float fx,float fy,SizeF szItem,int nHit)
		{
			// One factor, the larger of |fx| and |fy|, scales both sides, so the aspect ratio is
			// kept. Example: 100x50 with fx 1.2 and fy -0.8 gives 120x60.
			float fScale = Math.Max(Math.Abs(fx),Math.Abs(fy));
			SizeF sz = SizeF.Empty;
			sz.Width = szItem.Width * fScale;
			sz.Height = szItem.Height * fScale;
			switch(nHit)
			{
				case 1:
				case 3:
					// For codes 1 and 3, moving left or up from ptPre negates both sides. Example:
					// 120x60 becomes -120x-60.
					if(ptMouse.X < ptPre.X || ptMouse.Y < ptPre.Y)
					{
						sz.Width = -sz.Width;
						sz.Height = -sz.Height;
					}
					break;
				case 2:
				case 4:
					// For codes 2 and 4, moving right and up or level negates only the height; any
					// other move negates only the width. Other codes keep both sides positive.
					if(ptMouse.X >= ptPre.X && ptMouse.Y <= ptPre.Y)
						sz.Height = -sz.Height;
					else
						sz.Width = -sz.Width;
					break;
			}
			return sz;
		}
		#endregion
	}
}
