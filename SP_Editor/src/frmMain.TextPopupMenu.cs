/*
 * Handles the editor's text pop-up and common pop-up commands. It sends the selection to the
 * bottom of the drawing list, forwards cut, copy, paste, select and symbol to the main handlers,
 * and opens spacing and direction dialogs for the text being edited. The font, position and
 * alignment commands share one pattern: the sender picks a page range in _pageItems, and each
 * page's GraphicsItems are shifted with EndDrag. Only the current page's area of pnlView is
 * invalidated, and RefreshPreview redraws each touched page's thumbnail. When several sub-pages
 * are not united, alignment targets each sub-page's rectangle instead of the whole page. Center
 * alignment on auto-length pages first runs the matching left or top alignment.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SP_Editor;

public partial class frmMain : Form
{
		/// <summary>
		/// Moves every selected item to the front of _gItems, which is the bottom of the drawing
		/// order, and records the whole move as one undo entry. Nothing happens when there are no
		/// items or when everything is selected, because moving all items to the bottom leaves the
		/// order as it was.
		/// </summary>
		private void tsbLayoutSend2Bottom_Click(object sender, EventArgs e)
		{
			if (_gItems.Count < 1 || _gItems.Count == _selectedItems.Count)
			{
				return;
			}
			// An active text edit is closed first so the moved items are in their final state. If
			// the edit left the text empty, that item is removed and the selection cleared, and
			// the tool and paste buttons return to their non-editing state.
			if (_curGText != null)
			{
				EnableTools(true);
				_curGText.EndEdit();
				if (_curGText.Length == 0)
				{
					_gItems.Remove(_curGText);
					SetSelectedItems(null, Keys.None);
				}
				_curGText = null;
				tsbTextVertical.Checked = false;
				mniEditPaste.Enabled = CanPaste();
				tsbComPaste.Enabled = mniEditPaste.Enabled;
			}
			// Checked again because removing an empty text item can leave the selection covering
			// every remaining item.
			if (_gItems.Count == _selectedItems.Count)
			{
				return;
			}
			MyGraphics.GBase item = null;
			int nIndex = 0;
			Region region = new Region(Rectangle.Empty);
			MyGraphics.DataRecord dataRecord = new MyGraphics.DataRecord(MyGraphics.DataRecordType.DRTObjectList2);
			System.Collections.ArrayList lsOriginal = (System.Collections.ArrayList)_gItems.Clone();
			// Each selected item is removed and inserted at index 0 in selection order, so the
			// last one selected ends lowest. Example: _gItems [A,B,C,D] with C then D selected
			// becomes [C,A,B,D] and then [D,C,A,B].
			for (int i = 0; i < _selectedItems.Count; i++)
			{
				item = (MyGraphics.GBase)_selectedItems[i];
				// The undo record keeps the item's index from before the whole move, which undo
				// puts it back at. It gets an entry even when IndexOf returns -1, but the list
				// only changes for items it actually holds.
				nIndex = _gItems.IndexOf(item);
				dataRecord.AddItem2List(lsOriginal.IndexOf(item), item);
				region.Union(item.GetRgn());
				if (nIndex != -1)
				{
					_gItems.RemoveAt(nIndex);
					_gItems.Insert(0, item);
				}
			}
			// The record is sorted once, after all entries are added, and then becomes a single
			// undo step on the current page.
			dataRecord.Sort();
			CurrentPage.AddUndo(dataRecord);
			// Only the union of the moved items' regions, converted to client coordinates, is
			// repainted, and then the current page's thumbnail is redrawn.
			pnlView.Invalidate(RegionToClient(region));
			RefreshPreview(_nCurrentPage);
			IsSendTopOrBottom = true;
		}

		/// <summary>
		/// Cut, copy and paste from the text pop-up call the Edit menu handlers with a null sender
		/// and arguments, so every path shares one implementation.
		/// </summary>
		private void popTextCut_Click(object sender, EventArgs e)
		{
			mniEditCut_Click(null, null);
		}

		private void popTextCopy_Click(object sender, EventArgs e)
		{
			mniEditCopy_Click(null, null);
		}

		private void popTextPaste_Click(object sender, EventArgs e)
		{
			mniEditPaste_Click(null, null);
		}

		/// <summary>
		/// Opens the spacing dialog filled with the row spacing of the text being edited. A
		/// returned Scale of -1 selects an absolute row spacing taken from Value; any other Scale
		/// is applied as a relative spacing. Cancel or an invalid entry leaves the text unchanged,
		/// and focus always goes back to the text so editing continues.
		/// </summary>
		private void popTextRowSpacing_Click(object sender, EventArgs e)
		{
			frmSpacing frmSpacing2 = new frmSpacing();
			frmSpacing2.Caption = "行距";
			frmSpacing2.Spacing = _curGText.GetRowSpacing();
			if (frmSpacing2.ShowDialog(this) == DialogResult.OK)
			{
				// Lets the form process pending window messages after the dialog closes and before
				// the text is changed.
				Application.DoEvents();
				if (frmSpacing2.Spacing.Valid)
				{
					if (frmSpacing2.Spacing.Scale == -1f)
					{
						_curGText.SetRowSpacing(bIsAbsoluteValue: true, frmSpacing2.Spacing.Value);
					} else
					{
						_curGText.SetRowSpacing(bIsAbsoluteValue: false, frmSpacing2.Spacing.Scale);
					}
				}
			}
			_curGText.ReFocus();
		}

		/// <summary>
		/// Uses the same dialog for character spacing, but only Spacing.Value is applied, so the
		/// Scale the dialog returns has no effect here.
		/// </summary>
		private void popTextJustification_Click(object sender, EventArgs e)
		{
			frmSpacing frmSpacing2 = new frmSpacing();
			frmSpacing2.Caption = "字符间距";
			frmSpacing2.Spacing = _curGText.GetTextJustification();
			if (frmSpacing2.ShowDialog(this) == DialogResult.OK)
			{
				Application.DoEvents();
				if (frmSpacing2.Spacing.Valid)
				{
					_curGText.TextJustification = frmSpacing2.Spacing.Value;
				}
			}
			_curGText.ReFocus();
		}

		/// <summary>
		/// Sends a fixed key command to the text item being edited, so deleting from the menu takes
		/// the same path as keyboard input. With no active text, nothing happens.
		/// </summary>
		private void popTextDelete_Click(object sender, EventArgs e)
		{
			if (_curGText != null)
			{
				_curGText.OnCmdKeyDown(46u, 1u, 0u);
			}
		}

		/// <summary>
		/// Shows the direction dialog with the text's current vertical flag and type, and applies
		/// both together on OK.
		/// </summary>
		private void popTextDirection_Click(object sender, EventArgs e)
		{
			if (_curGText == null)
			{
				return;
			}
			MyGraphics.frmTextDirection frmTextDirection2 = new MyGraphics.frmTextDirection();
			frmTextDirection2.VerticalText = _curGText.VerticalText;
			frmTextDirection2.VerticalType = _curGText.VerticalType;
			if (frmTextDirection2.ShowDialog(this) == DialogResult.OK)
			{
				_curGText.SetDirection(frmTextDirection2.VerticalText, frmTextDirection2.VerticalType);
				// _bNeedChangeFont is cleared while the toolbar button's checked state is synced,
				// so code that tests this flag does not apply a font change in response. The flag
				// is set back to true right after.
				_bNeedChangeFont = false;
				tsbTextVertical.Checked = frmTextDirection2.VerticalText;
				_bNeedChangeFont = true;
			}
		}

		/// <summary>
		/// Symbol insertion only runs while a text item is being edited.
		/// </summary>
		private void popTextSymbol_Click(object sender, EventArgs e)
		{
			if (_curGText != null)
			{
				mniInsertSymbol_Click(null, null);
			}
		}

		private void popTextSelect_Click(object sender, EventArgs e)
		{
			tsbToolsSelect_Click(null, null);
		}

		/// <summary>
		/// The layout submenu is hidden when the page setup uses automatic length, so the layout
		/// commands can only be reached for fixed-length pages.
		/// </summary>
		private void popCommon_Opening(object sender, CancelEventArgs e)
		{
			if (_pgSetup.AutoLength)
			{
				popComLayout.Visible = false;
			} else
			{
				popComLayout.Visible = true;
			}
		}

		/// <summary>
		/// Applies the font from CurrentFont to every text item on a page range chosen by the
		/// sender: the current page, the pages after it, or, for any other sender, all pages.
		/// Example with five pages and page 2 current: current gives 2..2, next gives 3..4 and all
		/// gives 0..4. With page 4 current, next gives 5..4 and returns at once.
		/// </summary>
		private void popComFontItem_Click(object sender, EventArgs e)
		{
			int FirstIndex = 0;
			int LastIndex = _pageItems.Count - 1;
			if (sender == popComFontCurrent || sender == mniLayOutApplyFontCurrent)
			{
				FirstIndex = (LastIndex = _nCurrentPage);
			}
			else if (sender == popComFontBack || sender == mniLayOutApplyFontNext)
			{
				FirstIndex = _nCurrentPage + 1;
			}
			if (FirstIndex > LastIndex)
			{
				return;
			}
			MyGraphics.GPageItem gPageItem = null;
			// One font object is reused for every text item. Its vertical flag and type are
			// overwritten from each item before SetFont, so a font change keeps each text's own
			// direction.
			MyGraphics.TFont font = CurrentFont();
			MyGraphics.GText gText = null;
			for (int i = FirstIndex; i <= LastIndex; i++)
			{
				gPageItem = (MyGraphics.GPageItem)_pageItems[i];
				// Only the current page is shown in pnlView, so only it is invalidated; other
				// pages change in memory and show through their previews.
				if (i == _nCurrentPage)
				{
					Region region = new Region(Rectangle.Empty);
					foreach (MyGraphics.GBase graphicsItem in gPageItem.GraphicsItems)
					{
						if (graphicsItem.ObjectID == MyGraphics.ObjectIDs.Text)
						{
							gText = (MyGraphics.GText)graphicsItem;
							// The region is taken before and after SetFont so that both the old
							// and the new extent of the text are repainted.
							region.Union(graphicsItem.GetRgn());
							font.Vertical = gText.VerticalText;
							font.VerticalType = gText.VerticalType;
							gText.SetFont(font);
							region.Union(graphicsItem.GetRgn());
						}
					}
					pnlView.Invalidate(RegionToClient(region));
				}
				else
				{
					foreach (MyGraphics.GBase graphicsItem in gPageItem.GraphicsItems)
					{
						if (graphicsItem.ObjectID == MyGraphics.ObjectIDs.Text)
						{
							gText = (MyGraphics.GText)graphicsItem;
							font.Vertical = gText.VerticalText;
							font.VerticalType = gText.VerticalType;
							gText.SetFont(font);
						}
					}
				}
				// UpdataPageLen runs once per page in the range, and the page's preview is redrawn
				// only when it returns false.
				if (!UpdataPageLen())
				{
					RefreshPreview(i);
				}
			}
		}

		/// <summary>
		/// Moves text items on the chosen page range so their Position lands on _ptOrg, with the
		/// same sender-to-range rules as the font command. With one sub-page every text item moves.
		/// With several, only text whose bounds start inside a sub-page moves, and the selection
		/// must start inside some sub-page.
		/// </summary>
		private void popComLocationItem_Click(object sender, EventArgs e)
		{
			int FirstIndex = 0;
			int LastIndex = _pageItems.Count - 1;
			if (sender == popComLocationCurrent || sender == mniLayOutApplyCoordCurrent)
			{
				FirstIndex = (LastIndex = _nCurrentPage);
			}
			else if (sender == popComLocationBack || sender == mniLayOutApplyCoordNext)
			{
				FirstIndex = _nCurrentPage + 1;
			}
			if (FirstIndex > LastIndex)
			{
				return;
			}
			int nSubPageIndex = -1;
			if (_pgSetup.SubPageCount == 1)
			{
				MyGraphics.GPageItem gPageItem = null;
				Point point = Point.Empty;
				for (int i = FirstIndex; i <= LastIndex; i++)
				{
					gPageItem = (MyGraphics.GPageItem)_pageItems[i];
					if (i == _nCurrentPage)
					{
						Region region = new Region(Rectangle.Empty);
						foreach (MyGraphics.GBase graphicsItem in gPageItem.GraphicsItems)
						{
							if (graphicsItem.ObjectID == MyGraphics.ObjectIDs.Text)
							{
								region.Union(graphicsItem.GetRgn());
								point = ((MyGraphics.GText)graphicsItem).Position;
								// EndDrag gets the offset from the text's position to the origin.
								// Example: origin (10,20) and position (35,50) give (-25,-30).
								graphicsItem.EndDrag(_ptOrg.X - point.X, _ptOrg.Y - point.Y);
								region.Union(graphicsItem.GetRgn());
							}
						}
						pnlView.Invalidate(RegionToClient(region));
					}
					else
					{
						foreach (MyGraphics.GBase graphicsItem in gPageItem.GraphicsItems)
						{
							if (graphicsItem.ObjectID == MyGraphics.ObjectIDs.Text)
							{
								point = ((MyGraphics.GText)graphicsItem).Position;
								graphicsItem.EndDrag(_ptOrg.X - point.X, _ptOrg.Y - point.Y);
							}
						}
					}
					RefreshPreview(i);
				}
				return;
			}
			// The first selected item is the reference; it must be text, and it must start inside
			// one of the sub-page rectangles.
			if (_selectedItems.Count == 0 || ((MyGraphics.GBase)_selectedItems[0]).ObjectID != MyGraphics.ObjectIDs.Text)
			{
				return;
			}
			MyGraphics.GBase gBase = (MyGraphics.GText)_selectedItems[0];
			RectangleF bound = gBase.GetBound();
			RectangleF rf = RectangleF.Empty;
			int n;
			for (n = 0; n < _pgSetup.SubPageCount; n++)
			{
				rf = new RectangleF(_pgSetup.GetSubPageLocation(n), _pgSetup.GetSubPageSizeInPoint());
				if (GetRectState(rf, bound) != -1)
				{
					nSubPageIndex = n;
					break;
				}
			}
			// nSubPageIndex only records whether a sub-page was found; when none was, an error box is
			// shown and nothing moves.
			if (nSubPageIndex == -1)
			{
				MessageBox.Show(this, "选中文本不在打印区域内，无法完成动作！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			Point ptOrg = _ptOrg;
			for (int j = FirstIndex; j <= LastIndex; j++)
			{
				ptOrg = _ptOrg;
				for (int k = 0; k < _pgSetup.SubPageCount; k++)
				{
					ptOrg.Y = _ptOrg.Y + (int)((float)k * _pgSetup.GetSubPageSizeInPoint().Height);
					rf = new RectangleF(_pgSetup.GetSubPageLocation(k), _pgSetup.GetSubPageSizeInPoint());
					MyGraphics.GPageItem gPageItem = (MyGraphics.GPageItem)_pageItems[j];
					if (j == _nCurrentPage)
					{
						Region region = new Region(Rectangle.Empty);
						foreach (MyGraphics.GBase graphicsItem in gPageItem.GraphicsItems)
						{
							if (graphicsItem.ObjectID == MyGraphics.ObjectIDs.Text)
							{
								bound = graphicsItem.GetBound();
								// Only text whose top-left corner lies inside this sub-page's
								// rectangle is moved; text that starts elsewhere is left alone.
								if (GetRectState(rf, bound) == 1)
								{
									region.Union(graphicsItem.GetRgn());
									Point position = ((MyGraphics.GText)graphicsItem).Position;
									graphicsItem.EndDrag(ptOrg.X - position.X, ptOrg.Y - position.Y);
									region.Union(graphicsItem.GetRgn());
								}
							}
						}
						pnlView.Invalidate(RegionToClient(region));
					}
					else
					{
						foreach (MyGraphics.GBase graphicsItem in gPageItem.GraphicsItems)
						{
							if (graphicsItem.ObjectID == MyGraphics.ObjectIDs.Text)
							{
								bound = graphicsItem.GetBound();
								if (GetRectState(rf, bound) == 1)
								{
									Point position = ((MyGraphics.GText)graphicsItem).Position;
									graphicsItem.EndDrag(ptOrg.X - position.X, ptOrg.Y - position.Y);
								}
							}
						}
					}
					// The page's preview is redrawn once for each sub-page pass.
					RefreshPreview(j);
				}
			}
		}

		/// <summary>
		/// Returns 1 when the top-left corner of rf2 lies inside rf1, and -1 otherwise.
		/// RectangleF.Contains includes the left and top edges but not the right and bottom ones.
		/// Example: with rf1 (0,0,100,100), a corner at (0,50) gives 1 and one at (100,50) gives
		/// -1. The size of rf2 plays no part.
		/// </summary>
		private int GetRectState(RectangleF rf1, RectangleF rf2)
		{
			if (rf1.Contains(rf2.Location))
			{
				return 1;
			}
			return -1;
		}

		/// <summary>
		/// Left-aligns every graphics item on the chosen page range, not only text. With one
		/// sub-page or united sub-pages, the target x is margin plus offset plus 1. Otherwise each
		/// item goes to the left edge of the first sub-page rectangle its bounds intersect, and
		/// items that intersect none stay where they are.
		/// </summary>
		private void popComLayHLeftItem_Click(object sender, EventArgs e)
		{
			int FirstIndex = 0;
			int LastIndex = _pageItems.Count - 1;
			if (sender == popComLayHLeftCurrent || sender == mniLayOutApplyLayOutHLeftCurrent)
			{
				FirstIndex = (LastIndex = _nCurrentPage);
			}
			else if (sender == popComLayHLeftBack || sender == mniLayOutApplyLayOutHLeftNext)
			{
				FirstIndex = _nCurrentPage + 1;
			}
			if (FirstIndex > LastIndex)
			{
				return;
			}
			MyGraphics.GPageItem gPageItem = null;
			SizeF size = _pgSetup.GetRealPageSeizeInPoint();
			// Example: margin x 20 and offset x 5 give a target of 26, so an item whose left edge
			// is at 40 gets EndDrag(-14, 0).
			float SubPageLeft = (float)_ptMargin.X + (float)_ptOffset.X + 1f;
			float itemLeft = 0f;
			if (_pgSetup.SubPageCount <= 1 || _pgSetup.UniteSubPages)
			{
				for (int i = FirstIndex; i <= LastIndex; i++)
				{
					gPageItem = (MyGraphics.GPageItem)_pageItems[i];
					if (i == _nCurrentPage)
					{
						Region region = new Region(Rectangle.Empty);
						foreach (MyGraphics.GBase graphicsItem in gPageItem.GraphicsItems)
						{
							region.Union(graphicsItem.GetRgn());
							itemLeft = graphicsItem.GetBound().Left;
							graphicsItem.EndDrag(SubPageLeft - itemLeft, 0f);
							region.Union(graphicsItem.GetRgn());
						}
						pnlView.Invalidate(RegionToClient(region));
					}
					else
					{
						foreach (MyGraphics.GBase graphicsItem in gPageItem.GraphicsItems)
						{
							itemLeft = graphicsItem.GetBound().Left;
							graphicsItem.EndDrag(SubPageLeft - itemLeft, 0f);
						}
					}
					RefreshPreview(i);
				}
			}
			else
			{
				// Each sub-page rectangle uses the valid sub-page size, truncated to whole points
				// by ToSize, placed at the rounded sub-page location and shifted by the margin.
				// The rectangles are built once and shared by every page.
				List<RectangleF> list = new List<RectangleF>();
				size = _pgSetup.GetSubPageValidSize().ToSize();
				for (int j = 0; j < _pgSetup.SubPageCount; j++)
				{
					RectangleF item = new RectangleF(Point.Round(_pgSetup.GetSubPageLocation(j)), size);
					item.Offset(_ptMargin);
					list.Add(item);
				}
				RectangleF rectangleF = RectangleF.Empty;
				for (int k = FirstIndex; k <= LastIndex; k++)
				{
					gPageItem = (MyGraphics.GPageItem)_pageItems[k];
					if (k == _nCurrentPage)
					{
						Region region = new Region(Rectangle.Empty);
						foreach (MyGraphics.GBase graphicsItem in gPageItem.GraphicsItems)
						{
							rectangleF = graphicsItem.GetBound();
							// The first intersecting rectangle wins, so an item spanning two
							// sub-pages aligns to the earlier one in sub-page order.
							foreach (RectangleF rtSub in list)
							{
								if (rtSub.IntersectsWith(rectangleF))
								{
									region.Union(graphicsItem.GetRgn());
									SubPageLeft = rtSub.Left;
									itemLeft = rectangleF.Left;
									graphicsItem.EndDrag(SubPageLeft - itemLeft, 0f);
									region.Union(graphicsItem.GetRgn());
									break;
								}
							}
						}
						pnlView.Invalidate(RegionToClient(region));
					}
					else
					{
						foreach (MyGraphics.GBase graphicsItem in gPageItem.GraphicsItems)
						{
							rectangleF = graphicsItem.GetBound();
							foreach (RectangleF rtSub in list)
							{
								if (rtSub.IntersectsWith(rectangleF))
								{
									SubPageLeft = rtSub.Left;
									itemLeft = rectangleF.Left;
									graphicsItem.EndDrag(SubPageLeft - itemLeft, 0f);
									break;
								}
							}
						}
					}
					RefreshPreview(k);
				}
			}
			// UpdataPageLen runs once after all pages have moved, in both branches.
			UpdataPageLen();
		}

		/// <summary>
		/// Centers items horizontally, using the same page range and sub-page rules as left
		/// alignment.
		/// </summary>
		private void popComLayHCenterItem_Click(object sender, EventArgs e)
		{
			int FirstIndex = 0;
			int LastIndex = _pageItems.Count - 1;
			if (sender == popComLayHCenterCurrent || sender == mniLayOutApplyLayOutHCenterCurrent)
			{
				FirstIndex = (LastIndex = _nCurrentPage);
			}
			else if (sender == popComLayHCenterBack || sender == mniLayOutApplyLayOutHCenterNext)
			{
				FirstIndex = _nCurrentPage + 1;
			}
			if (FirstIndex > LastIndex)
			{
				return;
			}
			// On auto-length pages, left alignment runs first: for the pop-up Current and Back
			// senders it uses the matching scope, and any other sender runs it for all pages.
			// Centering then starts from the left-aligned positions.
			if (_pgSetup.AutoLength)
			{
				if (sender == popComLayHCenterCurrent)
				{
					popComLayHLeftItem_Click(popComLayHLeftCurrent, null);
				}
				else if (sender == popComLayHCenterBack)
				{
					popComLayHLeftItem_Click(popComLayHLeftBack, null);
				}
				else
				{
					popComLayHLeftItem_Click(popComLayHLeftAll, null);
				}
			}
			MyGraphics.GPageItem gPageItem = null;
			SizeF size = _pgSetup.GetRealPageSeizeInPoint();
			// The target x is the page's horizontal middle. Example: margin 20, offset 0 and width
			// 600 give 320, so an item centered at 200 gets EndDrag(120, 0).
			float SubPageCenterX = (float)_ptMargin.X + (float)_ptOffset.X + size.Width / 2f;
			PointF point = Point.Empty;
			if (_pgSetup.SubPageCount <= 1 || _pgSetup.UniteSubPages)
			{
				for (int i = FirstIndex; i <= LastIndex; i++)
				{
					gPageItem = (MyGraphics.GPageItem)_pageItems[i];
					if (i == _nCurrentPage)
					{
						Region region = new Region(Rectangle.Empty);
						foreach (MyGraphics.GBase graphicsItem in gPageItem.GraphicsItems)
						{
							region.Union(graphicsItem.GetRgn());
							point = graphicsItem.Center;
							graphicsItem.EndDrag(SubPageCenterX - point.X, 0f);
							region.Union(graphicsItem.GetRgn());
						}
						pnlView.Invalidate(RegionToClient(region));
					}
					else
					{
						foreach (MyGraphics.GBase graphicsItem in gPageItem.GraphicsItems)
						{
							point = graphicsItem.Center;
							graphicsItem.EndDrag(SubPageCenterX - point.X, 0f);
						}
					}
					RefreshPreview(i);
				}
				return;
			}
			List<RectangleF> list = new List<RectangleF>();
			size = _pgSetup.GetSubPageValidSize().ToSize();
			for (int j = 0; j < _pgSetup.SubPageCount; j++)
			{
				RectangleF item = new RectangleF(Point.Round(_pgSetup.GetSubPageLocation(j)), size);
				item.Offset(_ptMargin);
				list.Add(item);
			}
			RectangleF rectangleF = RectangleF.Empty;
			for (int k = FirstIndex; k <= LastIndex; k++)
			{
				gPageItem = (MyGraphics.GPageItem)_pageItems[k];
				if (k == _nCurrentPage)
				{
					Region region = new Region(Rectangle.Empty);
					foreach (MyGraphics.GBase graphicsItem in gPageItem.GraphicsItems)
					{
						rectangleF = graphicsItem.GetBound();
						foreach (RectangleF rtSub in list)
						{
							if (rtSub.IntersectsWith(rectangleF))
							{
								region.Union(graphicsItem.GetRgn());
								// For sub-pages the target is the middle of the matched rectangle,
								// replacing the whole-page target computed above.
								SubPageCenterX = rtSub.Left + rtSub.Width / 2f;
								point = graphicsItem.Center;
								graphicsItem.EndDrag(SubPageCenterX - point.X, 0f);
								region.Union(graphicsItem.GetRgn());
								break;
							}
						}
					}
					pnlView.Invalidate(RegionToClient(region));
				}
				else
				{
					foreach (MyGraphics.GBase graphicsItem in gPageItem.GraphicsItems)
					{
						rectangleF = graphicsItem.GetBound();
						foreach (RectangleF rtSub in list)
						{
							if (rtSub.IntersectsWith(rectangleF))
							{
								SubPageCenterX = rtSub.Left + rtSub.Width / 2f;
								point = graphicsItem.Center;
								graphicsItem.EndDrag(SubPageCenterX - point.X, 0f);
								break;
							}
						}
					}
				}
				RefreshPreview(k);
			}
		}

		/// <summary>
		/// Right-aligns items the same way: the right edge goes to margin plus offset plus page
		/// width minus 1, or to the right edge of the first sub-page rectangle the item intersects.
		/// </summary>
		private void popComLayHRightItem_Click(object sender, EventArgs e)
		{
			int FirstIndex = 0;
			int LastIndex = _pageItems.Count - 1;
			if (sender == popComLayHRightCurrent || sender == mniLayOutApplyLayOutHRightCurrent)
			{
				FirstIndex = (LastIndex = _nCurrentPage);
			}
			else if (sender == popComLayHRightBack || sender == mniLayOutApplyLayOutHRightNext)
			{
				FirstIndex = _nCurrentPage + 1;
			}
			if (FirstIndex > LastIndex)
			{
				return;
			}
			MyGraphics.GPageItem gPageItem = null;
			SizeF size = _pgSetup.GetRealPageSeizeInPoint();
			// Example: margin 20, offset 0 and width 600 give 619, so an item whose right edge is
			// at 500 gets EndDrag(119, 0).
			float SubPageRight = (float)_ptMargin.X + (float)_ptOffset.X + size.Width - 1f;
			float itemRight = 0f;
			if (_pgSetup.SubPageCount <= 1 || _pgSetup.UniteSubPages)
			{
				for (int i = FirstIndex; i <= LastIndex; i++)
				{
					gPageItem = (MyGraphics.GPageItem)_pageItems[i];
					if (i == _nCurrentPage)
					{
						Region region = new Region(Rectangle.Empty);
						foreach (MyGraphics.GBase graphicsItem in gPageItem.GraphicsItems)
						{
							region.Union(graphicsItem.GetRgn());
							itemRight = graphicsItem.GetBound().Right;
							graphicsItem.EndDrag(SubPageRight - itemRight, 0f);
							region.Union(graphicsItem.GetRgn());
						}
						pnlView.Invalidate(RegionToClient(region));
					}
					else
					{
						foreach (MyGraphics.GBase graphicsItem in gPageItem.GraphicsItems)
						{
							itemRight = graphicsItem.GetBound().Right;
							graphicsItem.EndDrag(SubPageRight - itemRight, 0f);
						}
					}
					RefreshPreview(i);
				}
			}
			else
			{
				List<RectangleF> list = new List<RectangleF>();
				size = _pgSetup.GetSubPageValidSize().ToSize();
				for (int j = 0; j < _pgSetup.SubPageCount; j++)
				{
					RectangleF item = new RectangleF(Point.Round(_pgSetup.GetSubPageLocation(j)), size);
					item.Offset(_ptMargin);
					list.Add(item);
				}
				RectangleF rectangleF = default(RectangleF);
				for (int k = FirstIndex; k <= LastIndex; k++)
				{
					gPageItem = (MyGraphics.GPageItem)_pageItems[k];
					if (k == _nCurrentPage)
					{
						Region region = new Region(Rectangle.Empty);
						foreach (MyGraphics.GBase graphicsItem in gPageItem.GraphicsItems)
						{
							rectangleF = graphicsItem.GetBound();
							foreach (RectangleF rtSub in list)
							{
								if (rtSub.IntersectsWith(rectangleF))
								{
									region.Union(graphicsItem.GetRgn());
									SubPageRight = rtSub.Right;
									itemRight = rectangleF.Right;
									graphicsItem.EndDrag(SubPageRight - itemRight, 0f);
									region.Union(graphicsItem.GetRgn());
									break;
								}
							}
						}
						pnlView.Invalidate(RegionToClient(region));
					}
					else
					{
						foreach (MyGraphics.GBase graphicsItem in gPageItem.GraphicsItems)
						{
							rectangleF = graphicsItem.GetBound();
							foreach (RectangleF rtSub in list)
							{
								if (rtSub.IntersectsWith(rectangleF))
								{
									SubPageRight = rtSub.Right;
									itemRight = rectangleF.Right;
									graphicsItem.EndDrag(SubPageRight - itemRight, 0f);
									break;
								}
							}
						}
					}
					RefreshPreview(k);
				}
			}
			UpdataPageLen();
		}

		/// <summary>
		/// Top-aligns items with the y versions of the left-align rules. The target is margin y
		/// plus offset y plus 1, or the top of the first intersecting sub-page rectangle, and only
		/// the vertical offset passed to EndDrag is non-zero.
		/// </summary>
		private void popComLayVTopItem_Click(object sender, EventArgs e)
		{
			int FirstIndex = 0;
			int LastIndex = _pageItems.Count - 1;
			if (sender == popComLayVTopCurrent || sender == mniLayOutApplyLayOutVTopCurrent)
			{
				FirstIndex = (LastIndex = _nCurrentPage);
			}
			else if (sender == popComLayVTopBack || sender == mniLayOutApplyLayOutVTopNext)
			{
				FirstIndex = _nCurrentPage + 1;
			}
			if (FirstIndex > LastIndex)
			{
				return;
			}
			MyGraphics.GPageItem gPageItem = null;
			SizeF size = _pgSetup.GetRealPageSeizeInPoint();
			float SubPageTop = (float)_ptMargin.Y + (float)_ptOffset.Y + 1f;
			float itemTop = 0f;
			if (_pgSetup.SubPageCount <= 1 || _pgSetup.UniteSubPages)
			{
				for (int i = FirstIndex; i <= LastIndex; i++)
				{
					gPageItem = (MyGraphics.GPageItem)_pageItems[i];
					if (i == _nCurrentPage)
					{
						Region region = new Region(Rectangle.Empty);
						foreach (MyGraphics.GBase graphicsItem in gPageItem.GraphicsItems)
						{
							region.Union(graphicsItem.GetRgn());
							itemTop = graphicsItem.GetBound().Top;
							graphicsItem.EndDrag(0f, SubPageTop - itemTop);
							region.Union(graphicsItem.GetRgn());
						}
						pnlView.Invalidate(RegionToClient(region));
					}
					else
					{
						foreach (MyGraphics.GBase graphicsItem in gPageItem.GraphicsItems)
						{
							itemTop = graphicsItem.GetBound().Top;
							graphicsItem.EndDrag(0f, SubPageTop - itemTop);
						}
					}
					RefreshPreview(i);
				}
			}
			else
			{
				List<RectangleF> list = new List<RectangleF>();
				size = _pgSetup.GetSubPageValidSize().ToSize();
				for (int j = 0; j < _pgSetup.SubPageCount; j++)
				{
					RectangleF item = new RectangleF(Point.Round(_pgSetup.GetSubPageLocation(j)), size);
					item.Offset(_ptMargin);
					list.Add(item);
				}
				RectangleF rectangleF = default(RectangleF);
				for (int k = FirstIndex; k <= LastIndex; k++)
				{
					gPageItem = (MyGraphics.GPageItem)_pageItems[k];
					if (k == _nCurrentPage)
					{
						Region region = new Region(Rectangle.Empty);
						foreach (MyGraphics.GBase graphicsItem in gPageItem.GraphicsItems)
						{
							rectangleF = graphicsItem.GetBound();
							foreach (RectangleF rtSub in list)
							{
								if (rtSub.IntersectsWith(rectangleF))
								{
									region.Union(graphicsItem.GetRgn());
									SubPageTop = rtSub.Top;
									itemTop = rectangleF.Top;
									graphicsItem.EndDrag(0f, SubPageTop - itemTop);
									region.Union(graphicsItem.GetRgn());
									break;
								}
							}
						}
						pnlView.Invalidate(RegionToClient(region));
					}
					else
					{
						foreach (MyGraphics.GBase graphicsItem in gPageItem.GraphicsItems)
						{
							rectangleF = graphicsItem.GetBound();
							foreach (RectangleF rtSub in list)
							{
								if (rtSub.IntersectsWith(rectangleF))
								{
									SubPageTop = rtSub.Top;
									itemTop = rectangleF.Top;
									graphicsItem.EndDrag(0f, SubPageTop - itemTop);
									break;
								}
							}
						}
					}
					RefreshPreview(k);
				}
			}
			UpdataPageLen();
		}

		/// <summary>
		/// Centers items vertically. On auto-length pages the matching top alignment runs first,
		/// with the same sender mapping as horizontal centering.
		/// </summary>
		private void popComLayVCenterItem_Click(object sender, EventArgs e)
		{
			int FirstIndex = 0;
			int LastIndex = _pageItems.Count - 1;
			if (sender == popComLayVCenterCurrent || sender == mniLayOutApplyLayOutVCenterCurrent)
			{
				FirstIndex = (LastIndex = _nCurrentPage);
			}
			else if (sender == popComLayVCenterBack || sender == mniLayOutApplyLayOutVCenterNext)
			{
				FirstIndex = _nCurrentPage + 1;
			}
			if (FirstIndex > LastIndex)
			{
				return;
			}
			if (_pgSetup.AutoLength)
			{
				if (sender == popComLayVCenterCurrent)
				{
					popComLayVTopItem_Click(popComLayVTopCurrent, null);
				}
				else if (sender == popComLayVCenterBack)
				{
					popComLayVTopItem_Click(popComLayVTopBack, null);
				}
				else
				{
					popComLayVTopItem_Click(popComLayVTopAll, null);
				}
			}
			MyGraphics.GPageItem gPageItem = null;
			SizeF size = _pgSetup.GetRealPageSeizeInPoint();
			// The target y is the page's vertical middle. Example: margin y 30, offset y 0 and
			// height 800 give 430, so an item centered at 100 gets EndDrag(0, 330).
			float SubPageCenterY = (float)_ptMargin.Y + (float)_ptOffset.Y + size.Height / 2f;
			float itemCenterY = 0f;
			if (_pgSetup.SubPageCount <= 1 || _pgSetup.UniteSubPages)
			{
				for (int i = FirstIndex; i <= LastIndex; i++)
				{
					gPageItem = (MyGraphics.GPageItem)_pageItems[i];
					if (i == _nCurrentPage)
					{
						Region region = new Region(Rectangle.Empty);
						foreach (MyGraphics.GBase graphicsItem in gPageItem.GraphicsItems)
						{
							region.Union(graphicsItem.GetRgn());
							PointF pointF = graphicsItem.Center;
							itemCenterY = pointF.Y;
							graphicsItem.EndDrag(0f, SubPageCenterY - itemCenterY);
							region.Union(graphicsItem.GetRgn());
						}
						pnlView.Invalidate(RegionToClient(region));
					}
					else
					{
						foreach (MyGraphics.GBase graphicsItem in gPageItem.GraphicsItems)
						{
							PointF pointF = graphicsItem.Center;
							itemCenterY = pointF.Y;
							graphicsItem.EndDrag(0f, SubPageCenterY - itemCenterY);
						}
					}
					RefreshPreview(i);
				}
				return;
			}
			List<RectangleF> list = new List<RectangleF>();
			size = _pgSetup.GetSubPageValidSize().ToSize();
			for (int j = 0; j < _pgSetup.SubPageCount; j++)
			{
				RectangleF item = new RectangleF(Point.Round(_pgSetup.GetSubPageLocation(j)), size);
				item.Offset(_ptMargin);
				list.Add(item);
			}
			RectangleF rectangleF = default(RectangleF);
			for (int k = FirstIndex; k <= LastIndex; k++)
			{
				gPageItem = (MyGraphics.GPageItem)_pageItems[k];
				if (k == _nCurrentPage)
				{
					Region region = new Region(Rectangle.Empty);
					foreach (MyGraphics.GBase graphicsItem in gPageItem.GraphicsItems)
					{
						rectangleF = graphicsItem.GetBound();
						foreach (RectangleF rtSub in list)
						{
							if (rtSub.IntersectsWith(rectangleF))
							{
								region.Union(graphicsItem.GetRgn());
								// For each sub-page the target is the middle of the matched
								// rectangle's height.
								SubPageCenterY = rtSub.Top + rtSub.Height / 2f;
								PointF pointF = graphicsItem.Center;
								itemCenterY = pointF.Y;
								graphicsItem.EndDrag(0f, SubPageCenterY - itemCenterY);
								region.Union(graphicsItem.GetRgn());
								break;
							}
						}
					}
					pnlView.Invalidate(RegionToClient(region));
				}
				else
				{
					foreach (MyGraphics.GBase graphicsItem in gPageItem.GraphicsItems)
					{
						rectangleF = graphicsItem.GetBound();
						foreach (RectangleF rtSub in list)
						{
							if (rtSub.IntersectsWith(rectangleF))
							{
								SubPageCenterY = rtSub.Top + rtSub.Height / 2f;
								PointF pointF = graphicsItem.Center;
								itemCenterY = pointF.Y;
								graphicsItem.EndDrag(0f, SubPageCenterY - itemCenterY);
								break;
							}
						}
					}
				}
				RefreshPreview(k);
			}
		}
}
