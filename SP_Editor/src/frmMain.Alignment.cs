/*
 * Toolbar click handlers of the main editor form that move selected drawing items so their edges
 * or centres line up. The first six handlers align every selected item to the first one in
 * _selectedItems. The H and V handlers align each item to the page, or, when there are several
 * sub-pages and they are not united, to the sub-page the item overlaps. Each handler records an
 * undo step with AddUndo before moving anything and moves items only through GBase.EndDrag, using
 * an offset worked out from transformed bounds or centres; it then repaints the old and new screen
 * regions and refreshes the preview. The page-relative handlers run under lock(this) and first
 * close any text edit in progress, while tsbLayoutSend2Top_Click instead reorders _gItems so
 * selected items are drawn last and stores its own Raise undo record.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.PropertyGridInternal;

using MyGraphics;
using SPControls;
using PageSetup;
using System.Drawing.Imaging;

using System.Drawing.Printing;

namespace SP_Editor
{
	/// <summary>
	/// 返回的主界面窗口.
	/// </summary>
	public partial class frmMain : Form
	{
		/// <summary>
		/// Aligns the left edges of all other selected items to the left edge of the first selected
		/// item, which does not move; with one item or none selected, nothing happens and no undo
		/// step is recorded.
		/// </summary>
		private void tsbLayoutLeft_Click(object sender, EventArgs e)
		{
			if (_selectedItems.Count <= 1)
				return;

			// The undo snapshot is taken before any EndDrag call, so the whole alignment is undone
			// as one step.
			AddUndo(DataRecordType.DRTObjectChange, _selectedItems);
			Region rgn = new Region(Rectangle.Empty);
			GBase gItem = (GBase)_selectedItems[0];
			RectangleF bound = gItem.GetTransformedBound();

			// The anchor's transformed left edge is the target: with the anchor's left at 100 and
			// an item's left at 130, the item gets EndDrag(-30, 0).
			PointF point0 = bound.Location, point1 = Point.Empty;
			for (int i = 1; i < _selectedItems.Count; i++)
			{
				gItem = (GBase)_selectedItems[i];

				// Invalidating before and after the move repaints both the area the item leaves
				// and the area it now covers.
				pnlView.Invalidate(RegionToClient(gItem.GetRgn()));

				point1 = gItem.GetTransformedBound().Location;
				gItem.EndDrag(point0.X - point1.X, 0f);
				pnlView.Invalidate(RegionToClient(gItem.GetRgn()));
			}
			RefreshPreview(_nCurrentPage);
			UpdataPageLen();
		}

		/// <summary>
		/// Same pattern as left alignment, but it matches horizontal centres: anchor centre X 150
		/// and item centre X 90 give EndDrag(60, 0), and vertical positions stay unchanged.
		/// </summary>
		private void tsbLayoutLRCenter_Click(object sender, EventArgs e)
		{
			if (_selectedItems.Count <= 1)
				return;

			AddUndo(DataRecordType.DRTObjectChange, _selectedItems);
			Region rgn = new Region(Rectangle.Empty);
			GBase gItem = (GBase)_selectedItems[0];
			PointF point0 = gItem.GetTransformedCenter(), point1 = Point.Empty;
			for (int i = 1; i < _selectedItems.Count; i++)
			{
				gItem = (GBase)_selectedItems[i];

				pnlView.Invalidate(RegionToClient(gItem.GetRgn()));

				point1 = gItem.GetTransformedCenter();
				gItem.EndDrag(point0.X - point1.X, 0f);
				pnlView.Invalidate(RegionToClient(gItem.GetRgn()));
			}
			RefreshPreview(_nCurrentPage);

			UpdataPageLen();
		}

		private void tsbLayoutRight_Click(object sender, EventArgs e)
		{
			if (_selectedItems.Count <= 1)
				return;

			AddUndo(DataRecordType.DRTObjectChange, _selectedItems);
			Region rgn = new Region(Rectangle.Empty);
			GBase gItem = (GBase)_selectedItems[0];
			// Right edges are compared, so items of different widths end flush on the right:
			// anchor right 300 and item right 260 move the item by +40.
			float R0 = gItem.GetTransformedBound().Right, R1 = 0f;
			for (int i = 1; i < _selectedItems.Count; i++)
			{
				gItem = (GBase)_selectedItems[i];

				pnlView.Invalidate(RegionToClient(gItem.GetRgn()));

				R1 = gItem.GetTransformedBound().Right;
				gItem.EndDrag(R0 - R1, 0f);
				pnlView.Invalidate(RegionToClient(gItem.GetRgn()));
			}
			RefreshPreview(_nCurrentPage);
			UpdataPageLen();
		}

		private void tsbLayoutTop_Click(object sender, EventArgs e)
		{
			if (_selectedItems.Count <= 1)
				return;

			AddUndo(DataRecordType.DRTObjectChange, _selectedItems);
			Region rgn = new Region(Rectangle.Empty);
			GBase gItem = (GBase)_selectedItems[0];
			RectangleF bound = gItem.GetTransformedBound();

			// Only the Y part of the anchor location is used; the item gets a vertical offset and
			// a zero horizontal one.
			PointF point0 = bound.Location, point1 = Point.Empty;
			for (int i = 1; i < _selectedItems.Count; i++)
			{
				gItem = (GBase)_selectedItems[i];

				pnlView.Invalidate(RegionToClient(gItem.GetRgn()));

				point1 = gItem.GetTransformedBound().Location;
				gItem.EndDrag(0f, point0.Y - point1.Y);
				pnlView.Invalidate(RegionToClient(gItem.GetRgn()));
			}
			RefreshPreview(_nCurrentPage);
			UpdataPageLen();
		}

		private void tsbLayoutTBCenter_Click(object sender, EventArgs e)
		{
			if (_selectedItems.Count <= 1)
				return;

			AddUndo(DataRecordType.DRTObjectChange, _selectedItems);
			Region rgn = new Region(Rectangle.Empty);
			GBase gItem = (GBase)_selectedItems[0];
			// Matches vertical centres against the first selected item's transformed centre; X is
			// left untouched.
			PointF point0 = gItem.GetTransformedCenter(), point1 = Point.Empty;
			for (int i = 1; i < _selectedItems.Count; i++)
			{
				gItem = (GBase)_selectedItems[i];

				pnlView.Invalidate(RegionToClient(gItem.GetRgn()));

				point1 = gItem.GetTransformedCenter();
				gItem.EndDrag(0f, point0.Y - point1.Y);
				pnlView.Invalidate(RegionToClient(gItem.GetRgn()));
			}
			RefreshPreview(_nCurrentPage);

			UpdataPageLen();
		}

		private void tsbLayoutBottom_Click(object sender, EventArgs e)
		{
			if (_selectedItems.Count <= 1)
				return;

			AddUndo(DataRecordType.DRTObjectChange, _selectedItems);
			Region rgn = new Region(Rectangle.Empty);
			GBase gItem = (GBase)_selectedItems[0];
			// Bottom edges are compared: anchor bottom 500 and item bottom 520 move the item up by
			// 20.
			float B0 = gItem.GetTransformedBound().Bottom, B1 = 0f;
			for (int i = 1; i < _selectedItems.Count; i++)
			{
				gItem = (GBase)_selectedItems[i];

				pnlView.Invalidate(RegionToClient(gItem.GetRgn()));

				B1 = gItem.GetTransformedBound().Bottom;
				gItem.EndDrag(0f, B0 - B1);
				pnlView.Invalidate(RegionToClient(gItem.GetRgn()));
			}
			RefreshPreview(_nCurrentPage);
			UpdataPageLen();
		}

		/// <summary>
		/// Moves every selected item so its left edge sits one unit inside the page's left margin,
		/// or inside the left edge of its own sub-page when sub-pages are separate; a single
		/// selected item is enough.
		/// </summary>
		private void tsbLayoutHLeft_Click(object sender, EventArgs e)
		{
			// Monitor locks are re-entrant on the same thread, so tsbLayoutHCenter_Click can call
			// this handler while already holding the lock.
			lock(this)
			{
				if (_selectedItems.Count <= 0) return;

				// A text item still being edited is closed first; if it ends up empty, it is
				// removed from _gItems and the selection is cleared before the undo snapshot.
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

				AddUndo(DataRecordType.DRTObjectChange, _selectedItems);
				Region rgn = new Region(Rectangle.Empty);

				// Sub-page mode builds one rectangle per sub-page at its rounded location, shifted
				// by _ptMargin and all of the same valid size, which ToSize truncates to whole
				// units; _ptOffset is not added here, unlike in the single-page target.
				if (_pgSetup.SubPageCount > 1 && !_pgSetup.UniteSubPages)
				{
					List<Rectangle> coors = new List<Rectangle>();
					Size szPage = _pgSetup.GetSubPageValidSize().ToSize();
					for (int i = 0; i < _pgSetup.SubPageCount; i++)
					{
						Rectangle rec = new Rectangle(Point.Round(_pgSetup.GetSubPageLocation(i)), szPage);
						rec.Offset(_ptMargin);
						coors.Add(rec);
					}
					GBase gItem = null;
					float disX0 = 0f, disX1 = _ptMargin.X + _ptOffset.X + 1, disX = 0f;
					RectangleF coor = Rectangle.Empty, bound;
					for (int i = 0; i < _selectedItems.Count; i++)
					{
						gItem = (GBase)_selectedItems[i];
						bound = gItem.GetTransformedBound();

						// disX serves as the sub-page index; the first rectangle in list order
						// that overlaps the item's bound wins, so an item straddling two sub-pages
						// goes to the earlier one.
						for (disX = 0; disX < coors.Count; disX++)
						{
							coor = coors[(int)disX];
							if (coor.IntersectsWith(bound))
							{
								rgn.Union(RegionToClient(gItem.GetRgn()));
								// The target is one unit right of the sub-page's left edge:
								// sub-page X 300 and item left 320 give EndDrag(-19, 0).
								disX1 = coor.X + 1;
								disX0 = bound.Left;
								gItem.EndDrag(disX1 - disX0, 0f);
								// Pumps pending window messages between items while the lock is
								// held.
								Application.DoEvents();
								rgn.Union(RegionToClient(gItem.GetRgn()));
								break;
							}
						}

						// The index reaches Count only when no sub-page overlapped the item; the
						// item is then aligned to the first sub-page, which exists because
						// SubPageCount is above 1 in this branch.
						if (disX == coors.Count)
						{
							coor = coors[0];
							rgn.Union(RegionToClient(gItem.GetRgn()));
							disX1 = coor.X + 1;
							disX0 = bound.Left;
							gItem.EndDrag(disX1 - disX0, 0f);
							rgn.Union(RegionToClient(gItem.GetRgn()));
						}
					}
				}
				else
				{
					// For a single page or united sub-pages, the target is margin plus view offset
					// plus one: _ptMargin.X 20 and _ptOffset.X 5 give 26, so an item with left 40
					// moves by -14.
					float disX1 = _ptMargin.X + _ptOffset.X + 1, disX0 = 0f;
					GBase gItem = null;
					for (int i = 0; i < _selectedItems.Count; i++)
					{
						gItem = (GBase)_selectedItems[i];

						// Old and new regions are gathered into rgn and invalidated once, after
						// the loop.
						rgn.Union(RegionToClient(gItem.GetRgn()));

						disX0 = gItem.GetTransformedBound().Left;
						gItem.EndDrag(disX1 - disX0, 0f);

						rgn.Union(RegionToClient(gItem.GetRgn()));
					}
				}

				pnlView.Invalidate(rgn);
				RefreshPreview(_nCurrentPage);
				UpdataPageLen();
			}
		}

		/// <summary>
		/// Centres the selected items horizontally on the page, or on the sub-page each one
		/// overlaps.
		/// </summary>
		private void tsbLayoutHCenter_Click(object sender, EventArgs e)
		{
			lock(this)
			{
				if (_selectedItems.Count <= 0) return;

				// With automatic length and PageDirection set, the right margin is first set equal
				// to the left one and nudRight is updated while _bInitializing is true.
				// tsbLayoutHLeft_Click then runs, records its own undo step and pushes the items
				// to the left edge before they are centred, so this case adds two undo steps.
				if (_pgSetup.AutoLength && _pgSetup.PageDirection)
				{
					_pgSetup.PageMargin.fRight = _pgSetup.PageMargin.fLeft;
					_bInitializing = true;
					nudRight.Value = (decimal)_pgSetup.PageMargin.fRight;
					_bInitializing = false;

					tsbLayoutHLeft_Click(null, null);
				}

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

				AddUndo(DataRecordType.DRTObjectChange, _selectedItems);
				Region rgn = new Region(Rectangle.Empty);

				if (_pgSetup.SubPageCount > 1 && !_pgSetup.UniteSubPages)
				{
					List<Rectangle> coors = new List<Rectangle>();
					Size szPage = _pgSetup.GetSubPageValidSize().ToSize();
					for (int i = 0; i < _pgSetup.SubPageCount; i++)
					{
						Rectangle rec = new Rectangle(Point.Round(_pgSetup.GetSubPageLocation(i)), szPage);
						rec.Offset(_ptMargin);
						coors.Add(rec);
					}
					GBase gItem = null;
					// The initial disX1 is replaced before use in both the overlap path and the
					// fallback path.
					float disX0 = 0f, disX1 = _ptMargin.X + _ptOffset.X + szPage.Width / 2, disX = 0f;
					RectangleF coor = Rectangle.Empty, bound = Rectangle.Empty;
					for (int i = 0; i < _selectedItems.Count; i++)
					{
						gItem = (GBase)_selectedItems[i];
						bound = gItem.GetTransformedBound();

						for (disX = 0; disX < coors.Count; disX++)
						{
							coor = coors[(int)disX];
							if (coor.IntersectsWith(bound))
							{
								rgn.Union(RegionToClient(gItem.GetRgn()));
								// coor is a RectangleF, so Width / 2 keeps fractions: sub-page X
								// 300 and width 201 give a target of 400.5, and an item centred at
								// 350 moves +50.5.
								disX1 = coor.X + coor.Width / 2;
								disX0 = gItem.GetTransformedCenter().X;
								gItem.EndDrag(disX1 - disX0, 0f);
								Application.DoEvents();
								rgn.Union(RegionToClient(gItem.GetRgn()));
								break;
							}
						}

						if (disX == coors.Count)
						{
							coor = coors[0];
							rgn.Union(RegionToClient(gItem.GetRgn()));
							disX1 = coor.X + coor.Width / 2;
							disX0 = gItem.GetTransformedCenter().X;
							gItem.EndDrag(disX1 - disX0, 0f);
							rgn.Union(RegionToClient(gItem.GetRgn()));
						}
					}
				}
				else
				{
					Size szPage = _pgSetup.GetRealPageSeizeInPoint();

					// szPage is an integer Size, so Width / 2 is integer division: width 201
					// contributes 100, and with margin 20 and offset 5 the target is 125.
					float disX1 = _ptMargin.X + _ptOffset.X + szPage.Width / 2, disX0 = 0f;
					GBase gItem = null;
					for (int i = 0; i < _selectedItems.Count; i++)
					{
						gItem = (GBase)_selectedItems[i];

						rgn.Union(RegionToClient(gItem.GetRgn()));

						disX0 = gItem.GetTransformedCenter().X;
						gItem.EndDrag(disX1 - disX0, 0f);

						rgn.Union(RegionToClient(gItem.GetRgn()));
					}
				}

				pnlView.Invalidate(rgn);
				RefreshPreview(_nCurrentPage);
			}
		}

		/// <summary>
		/// Moves every selected item so its right edge meets the page's right side, or sits one
		/// unit inside the right edge of its sub-page.
		/// </summary>
		private void tsbLayoutHRight_Click(object sender, EventArgs e)
		{
			lock(this)
			{
				if (_selectedItems.Count <= 0) return;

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

				AddUndo(DataRecordType.DRTObjectChange, _selectedItems);

				Region rgn = new Region(Rectangle.Empty);

				if (_pgSetup.SubPageCount > 1 && !_pgSetup.UniteSubPages)
				{
					List<Rectangle> coors = new List<Rectangle>();
					Size szPage = _pgSetup.GetSubPageValidSize().ToSize();
					for (int i = 0; i < _pgSetup.SubPageCount; i++)
					{
						Rectangle rec = new Rectangle(Point.Round(_pgSetup.GetSubPageLocation(i)), szPage);
						rec.Offset(_ptMargin);
						coors.Add(rec);
					}
					GBase gItem = null;
					float disX0 = 0f, disX1 = _ptMargin.X + _ptOffset.X + szPage.Width, disX = 0f;
					RectangleF coor = Rectangle.Empty, bound;
					for (int i = 0; i < _selectedItems.Count; i++)
					{
						gItem = (GBase)_selectedItems[i];
						bound = gItem.GetTransformedBound();

						for (disX = 0; disX < coors.Count; disX++)
						{
							coor = coors[(int)disX];
							if (coor.IntersectsWith(bound))
							{
								rgn.Union(RegionToClient(gItem.GetRgn()));
								// One unit inside the sub-page's right edge: coor.Right 500 and
								// item right 470 move the item by +29.
								disX1 = coor.Right - 1f;
								disX0 = bound.Right;
								gItem.EndDrag(disX1 - disX0, 0f);
								Application.DoEvents();
								rgn.Union(RegionToClient(gItem.GetRgn()));
								break;
							}
						}

						if (disX == coors.Count)
						{
							coor = coors[0];
							rgn.Union(RegionToClient(gItem.GetRgn()));
							disX1 = coor.Right - 1f;
							disX0 = bound.Right;
							gItem.EndDrag(disX1 - disX0, 0f);
							rgn.Union(RegionToClient(gItem.GetRgn()));
						}
					}
				}
				else
				{
					Size szPage = _pgSetup.GetRealPageSeizeInPoint();
					// The single-page target is the full page width past margin and offset, with
					// no one-unit inset as in the sub-page branch.
					float disX1 = _ptMargin.X + _ptOffset.X + szPage.Width, disX0 = 0f;
					GBase gItem = null;
					for (int i = 0; i < _selectedItems.Count; i++)
					{
						gItem = (GBase)_selectedItems[i];

						rgn.Union(RegionToClient(gItem.GetRgn()));

						disX0 = gItem.GetTransformedBound().Right;
						gItem.EndDrag(disX1 - disX0, 0f);

						rgn.Union(RegionToClient(gItem.GetRgn()));
					}
				}

				pnlView.Invalidate(rgn);
				RefreshPreview(_nCurrentPage);
				UpdataPageLen();
			}
		}

		/// <summary>
		/// Moves every selected item so its top edge sits one unit below the page's top margin, or
		/// one unit below the top of its sub-page.
		/// </summary>
		private void tsbLayoutVTop_Click(object sender, EventArgs e)
		{
			lock(this)
			{
				if (_selectedItems.Count <= 0) return;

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

				AddUndo(DataRecordType.DRTObjectChange, _selectedItems);

				Region rgn = new Region(Rectangle.Empty);

				if (_pgSetup.SubPageCount > 1 && !_pgSetup.UniteSubPages)
				{
					List<Rectangle> coors = new List<Rectangle>();
					Size szPage = _pgSetup.GetSubPageValidSize().ToSize();
					for (int i = 0; i < _pgSetup.SubPageCount; i++)
					{
						Rectangle rec = new Rectangle(Point.Round(_pgSetup.GetSubPageLocation(i)), szPage);
						rec.Offset(_ptMargin);
						coors.Add(rec);
					}
					GBase gItem = null;
					float disY0 = 0f, disY1 = 0f;
					RectangleF coor = Rectangle.Empty, bound = Rectangle.Empty;
					for (int i = 0; i < _selectedItems.Count; i++)
					{
						gItem = (GBase)_selectedItems[i];
						bound = gItem.GetTransformedBound();

						// j is the sub-page index; if it reaches coors.Count, no sub-page
						// overlapped the item and the first sub-page is used.
						float j = 0;
						for (; j < coors.Count; j++)
						{
							coor = coors[(int)j];
							if (coor.IntersectsWith(bound))
							{
								rgn.Union(RegionToClient(gItem.GetRgn()));
								// Sub-page top 40 and item top 75 give EndDrag(0, -34).
								disY1 = coor.Top + 1f;
								disY0 = bound.Top;
								gItem.EndDrag(0f, disY1 - disY0);
								Application.DoEvents();
								rgn.Union(RegionToClient(gItem.GetRgn()));
								break;
							}
						}

						if (j == coors.Count)
						{
							coor = coors[0];

							rgn.Union(RegionToClient(gItem.GetRgn()));
							disY1 = coor.Top + 1f;
							disY0 = bound.Top;
							gItem.EndDrag(0f, disY1 - disY0);
							rgn.Union(RegionToClient(gItem.GetRgn()));
						}
					}
				}
				else
				{
					// disX1 holds the vertical target here: _ptMargin.Y + _ptOffset.Y + 1.
					float disX1 = _ptMargin.Y + _ptOffset.Y + 1, disY0 = 0f;
					GBase gItem = null;
					for (int i = 0; i < _selectedItems.Count; i++)
					{
						gItem = (GBase)_selectedItems[i];

						rgn.Union(RegionToClient(gItem.GetRgn()));

						disY0 = gItem.GetTransformedBound().Top;
						gItem.EndDrag(0f, disX1 - disY0);

						rgn.Union(RegionToClient(gItem.GetRgn()));
					}
				}

				pnlView.Invalidate(rgn);
				RefreshPreview(_nCurrentPage);
				UpdataPageLen();
			}
		}

		/// <summary>
		/// Centres the selected items vertically on the page, or on the sub-page each one overlaps.
		/// </summary>
		private void tsbLayoutVCenter_Click(object sender, EventArgs e)
		{
			lock(this)
			{
				if (_selectedItems.Count <= 0) return;

				// This mirrors the horizontal case, taken when PageDirection is false: the bottom
				// margin is copied from the top one, nudBottom is updated under _bInitializing,
				// and tsbLayoutVTop_Click runs first with its own undo step.
				if (_pgSetup.AutoLength && !_pgSetup.PageDirection)
				{
					_pgSetup.PageMargin.fBottom = _pgSetup.PageMargin.fTop;
					_bInitializing = true;
					nudBottom.Value = (decimal)_pgSetup.PageMargin.fBottom;
					_bInitializing = false;

					tsbLayoutVTop_Click(null, null);
				}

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

				AddUndo(DataRecordType.DRTObjectChange, _selectedItems);

				Region rgn = new Region(Rectangle.Empty);

				if (_pgSetup.SubPageCount > 1 && !_pgSetup.UniteSubPages)
				{
					List<Rectangle> coors = new List<Rectangle>();
					Size szPage = _pgSetup.GetSubPageValidSize().ToSize();
					for (int i = 0; i < _pgSetup.SubPageCount; i++)
					{
						Rectangle rec = new Rectangle(Point.Round(_pgSetup.GetSubPageLocation(i)), szPage);
						rec.Offset(_ptMargin);
						coors.Add(rec);
					}
					GBase gItem = null;
					float disY0 = 0f, disY1 = 0f;
					RectangleF coor = Rectangle.Empty, bound = Rectangle.Empty;
					for (int i = 0; i < _selectedItems.Count; i++)
					{
						gItem = (GBase)_selectedItems[i];
						bound = gItem.GetTransformedBound();

						float j = 0;
						for (; j < coors.Count; j++)
						{
							coor = coors[(int)j];
							if (coor.IntersectsWith(bound))
							{
								rgn.Union(RegionToClient(gItem.GetRgn()));
								// Height / 2f keeps fractions: sub-page Y 0 and height 301 give
								// 150.5.
								disY1 = coor.Y + coor.Height / 2f;
								disY0 = gItem.GetTransformedCenter().Y;
								gItem.EndDrag(0f, disY1 - disY0);
								Application.DoEvents();
								rgn.Union(RegionToClient(gItem.GetRgn()));
								break;
							}
						}

						if (j == coors.Count)
						{
							coor = coors[0];

							rgn.Union(RegionToClient(gItem.GetRgn()));
							disY1 = coor.Y + coor.Height / 2f;
							disY0 = gItem.GetTransformedCenter().Y;
							gItem.EndDrag(0f, disY1 - disY0);
							rgn.Union(RegionToClient(gItem.GetRgn()));
						}
					}
				}
				else
				{
					Size szPage = _pgSetup.GetRealPageSeizeInPoint();

					// Integer division of szPage.Height, as in the horizontal single-page case.
					float disY1 = _ptMargin.Y + _ptOffset.Y + szPage.Height / 2, disY0 = 0f;
					GBase gItem = null;
					for (int i = 0; i < _selectedItems.Count; i++)
					{
						gItem = (GBase)_selectedItems[i];

						rgn.Union(RegionToClient(gItem.GetRgn()));

						disY0 = gItem.GetTransformedCenter().Y;
						gItem.EndDrag(0f, disY1 - disY0);

						rgn.Union(RegionToClient(gItem.GetRgn()));
					}
				}

				// This handler invalidates rgn and refreshes the preview itself only when
				// UpdataPageLen returns false; when it returns true, neither call is made here.
				if (!UpdataPageLen())
				{
					pnlView.Invalidate(rgn);
					RefreshPreview(_nCurrentPage);
				}
			}
		}

		/// <summary>
		/// Moves every selected item so its bottom edge sits one unit above the page's bottom, or
		/// one unit above the bottom of its sub-page.
		/// </summary>
		private void tsbLayoutVBottom_Click(object sender, EventArgs e)
		{
			lock(this)
			{
				if (_selectedItems.Count <= 0) return;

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

				AddUndo(DataRecordType.DRTObjectChange, _selectedItems);

				Region rgn = new Region(Rectangle.Empty);

				if (_pgSetup.SubPageCount > 1 && !_pgSetup.UniteSubPages)
				{
					List<Rectangle> coors = new List<Rectangle>();
					Size szPage = _pgSetup.GetSubPageValidSize().ToSize();
					for (int i = 0; i < _pgSetup.SubPageCount; i++)
					{
						Rectangle rec = new Rectangle(Point.Round(_pgSetup.GetSubPageLocation(i)), szPage);
						rec.Offset(_ptMargin);
						coors.Add(rec);
					}
					GBase gItem = null;
					float disY0 = 0f, disY1 = 0f;
					RectangleF coor = Rectangle.Empty, bound = Rectangle.Empty;
					for (int i = 0; i < _selectedItems.Count; i++)
					{
						gItem = (GBase)_selectedItems[i];
						bound = gItem.GetTransformedBound();

						float j = 0;
						for (; j < coors.Count; j++)
						{
							coor = coors[(int)j];
							if (coor.IntersectsWith(bound))
							{
								rgn.Union(RegionToClient(gItem.GetRgn()));
								// Sub-page bottom 600 and item bottom 580 give EndDrag(0, 19).
								disY1 = coor.Bottom - 1f;
								disY0 = bound.Bottom;
								gItem.EndDrag(0f, disY1 - disY0);
								Application.DoEvents();
								rgn.Union(RegionToClient(gItem.GetRgn()));
								break;
							}
						}

						if (j == coors.Count)
						{
							coor = coors[0];
							rgn.Union(RegionToClient(gItem.GetRgn()));
							disY1 = coor.Bottom - 1f;
							disY0 = bound.Bottom;
							gItem.EndDrag(0f, disY1 - disY0);
							rgn.Union(RegionToClient(gItem.GetRgn()));
						}
					}
				}
				else
				{
					Size szPage = _pgSetup.GetRealPageSeizeInPoint();
					// Margin 20, offset 5 and height 800 give a target of 824.
					float disY1 = _ptMargin.Y + _ptOffset.Y + szPage.Height - 1, disY0 = 0f;

					GBase gItem = null;
					for (int i = 0; i < _selectedItems.Count; i++)
					{
						gItem = (GBase)_selectedItems[i];

						rgn.Union(RegionToClient(gItem.GetRgn()));

						disY0 = gItem.GetTransformedBound().Bottom;
						gItem.EndDrag(0f, disY1 - disY0);

						rgn.Union(RegionToClient(gItem.GetRgn()));
					}
				}
				pnlView.Invalidate(rgn);
				RefreshPreview(_nCurrentPage);
				UpdataPageLen();
			}
		}

		/// <summary>
		/// Moves the selected items to the end of _gItems and records a Raise undo record that
		/// holds each item's previous index.
		/// </summary>
		private void tsbLayoutSend2Top_Click(object sender, EventArgs e)
		{
			// Returns early when there are no items or when every item is selected.
			if (_gItems.Count < 1 || _gItems.Count == _selectedItems.Count)
				return;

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

			// Checked again because closing an empty text item can remove it from _gItems and
			// clear the selection, which changes both counts.
			if (_gItems.Count == _selectedItems.Count)
				return;

			GBase gItem = null;
			Int32 idx = 0;
			Region rgn = new Region(Rectangle.Empty);

			DataRecord drs = new DataRecord(DataRecordType.DRTObjectList1);
			System.Collections.ArrayList lsOriginal = (System.Collections.ArrayList)_gItems.Clone();
			// Walking the selection backwards and appending each item puts the first selected item
			// last: with _gItems A,B,C,D and B,D selected, D is moved first (still A,B,C,D), then
			// B, giving A,C,D,B.
			for (int i = _selectedItems.Count - 1; i >= 0; i--)
			{
				gItem = (GBase)_selectedItems[i];

				idx = _gItems.IndexOf(gItem);
				// The index from before the whole move is recorded, for undo to put the item
				// back at, including -1 for an item not found in _gItems, which is then left where
				// it is.
				drs.AddItem2List(lsOriginal.IndexOf(gItem), gItem);

				// Regions are collected here without conversion and turned into client coordinates
				// once, with RegionToClient, when invalidating.
				rgn.Union(gItem.GetRgn());

				if (idx != -1)
				{
					_gItems.RemoveAt(idx);
					_gItems.Add(gItem);
				}
			}
			// The record is sorted before it goes onto the current page's undo list.
			drs.Sort();
			CurrentPage.AddUndo(drs);
			pnlView.Invalidate(RegionToClient(rgn));
			RefreshPreview(_nCurrentPage);

			// The flag is set only after the reorder, undo record and repaint are done.
			IsSendTopOrBottom = true;
		}
	}
}
