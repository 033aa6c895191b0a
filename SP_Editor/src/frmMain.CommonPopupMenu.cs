/*
 * Carries out the editor's context-menu and layout-menu commands on page items. Most bulk handlers
 * choose a page range from the sender: the current page only, the pages after it, or every page
 * otherwise. They then read a setting from the first selected item or the current page and apply
 * it to matching items on each page in that range. On the page shown on screen, each changed
 * item's area is gathered into a region before and after the change, and that region is
 * invalidated on pnlView; every page touched also gets RefreshPreview. When a page has more than
 * one sub-page and they are not united, items are placed against each sub-page rectangle rather
 * than the whole page, and table commands forward to the main-menu handlers with null arguments.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using MyGraphics;
using SPDATA;
using SPControls;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Interop.Common;
using System.Drawing.Imaging;
using FileTypeRegist;
using Microsoft.Win32;

namespace SP_Editor
{
    public partial class frmMain : Form
    {
        #region 事件
        /// <summary>
        /// 版面底部对齐
        /// </summary>
        private void popComLayVBottomItem_Click(object sender, EventArgs e)
        {
            // The range starts as every page; the current-page and following-pages senders narrow
            // it, and any other sender keeps the full range.
            int FirstIndex = 0;
            int LastIndex = _pageItems.Count - 1;
            if (sender == popComLayVBottomCurrent || sender == mniLayOutApplyLayOutVBottomCurrent)
            { FirstIndex = LastIndex = _nCurrentPage; }
            else if (sender == popComLayVBottomBack || sender == mniLayOutApplyLayOutVBottomNext)
            { FirstIndex = _nCurrentPage + 1; }
            // An empty range ends the handler, for example when the current page is the last one
            // and "following pages" was chosen, or when there are no pages and LastIndex is -1.
            if (FirstIndex > LastIndex)
            { return; }
            GPageItem tmpGPageItem = null;
            // Both the page size and the target bottom are in points; the target is one point
            // above the page's lower edge, e.g. margin Y 20, offset Y 0 and height 800 give 819.
            SizeF tmpRealPageSeize = _pgSetup.GetRealPageSeizeInPoint();
            float SubPageBottom = _ptMargin.Y + _ptOffset.Y + tmpRealPageSeize.Height - 1;
            float itemBottom = 0;
            // Split layout: each item is aligned to the bottom of the sub-page it overlaps, not to
            // the bottom of the whole page.
            if (_pgSetup.SubPageCount > 1 && !_pgSetup.UniteSubPages)
            {
                List<RectangleF> tmpRects = new List<RectangleF>();
                // tmpRealPageSeize is reused here to hold the valid sub-page size, with its
                // fractions truncated by ToSize.
                tmpRealPageSeize = _pgSetup.GetSubPageValidSize().ToSize();
                for (int countp = 0; countp < _pgSetup.SubPageCount; countp++)
                {
                    RectangleF rt = new RectangleF(Point.Round(_pgSetup.GetSubPageLocation(countp)), tmpRealPageSeize);
                    // Sub-page rectangles are shifted by the margin only, so their Bottom values
                    // already carry the margin.
                    rt.Offset(_ptMargin);
                    tmpRects.Add(rt);
                }
                RectangleF itemBound = new RectangleF();
                // Loops over the page range chosen above; every page is moved, but only the
                // current one is repainted on screen.
                for (int countpi = FirstIndex; countpi <= LastIndex; countpi++)
                {
                    tmpGPageItem = (GPageItem)_pageItems[countpi];
                    if (countpi == _nCurrentPage)
                    {
                        // Starts empty and collects both the old and the new area of each moved
                        // item, so one invalidation clears the old image and draws the new one.
                        Region itemUnionRegion = new Region(Rectangle.Empty);
                        foreach (GBase item in tmpGPageItem.GraphicsItems)
                        {
                            itemBound = item.GetBound();
                            foreach (RectangleF rtSub in tmpRects)
                            {
                                // The first sub-page the item overlaps decides the target, and the
                                // break stops later sub-pages from moving it again; an item that
                                // overlaps no sub-page is left where it is.
                                if (rtSub.IntersectsWith(itemBound))
                                {
                                    itemUnionRegion.Union(item.GetRgn());
                                    SubPageBottom = rtSub.Bottom;
                                    itemBottom = item.GetBound().Bottom;
                                    // EndDrag moves the item by an offset, so only a vertical
                                    // shift is passed: sub-page bottom minus item bottom, e.g. 600
                                    // − 450 = 150 points down.
                                    item.EndDrag(0, SubPageBottom - itemBottom);
                                    itemUnionRegion.Union(item.GetRgn());
                                    break;
                                }
                            }
                        }
                        pnlView.Invalidate(RegionToClient(itemUnionRegion));
                    }
                    else
                    {
                        // Pages other than the current one are not on screen, so items are moved
                        // without collecting regions.
                        foreach (GBase item in tmpGPageItem.GraphicsItems)
                        {
                            itemBound = item.GetBound();
                            foreach (RectangleF rtSub in tmpRects)
                            {
                                if (rtSub.IntersectsWith(itemBound))
                                {
                                    SubPageBottom = rtSub.Bottom;
                                    itemBottom = item.GetBound().Bottom;
                                    item.EndDrag(0, SubPageBottom - itemBottom);
                                    break;
                                }
                            }
                        }
                    }
                    // The thumbnail of each changed page is redrawn, whether or not it is the
                    // current page.
                    this.RefreshPreview(countpi);
                }
            }
            else
            {
                // Whole-page layout: every item on each page in the range is shifted so its bottom
                // lands on the single SubPageBottom computed above.
                for (int countpi = FirstIndex; countpi <= LastIndex; countpi++)
                {
                    tmpGPageItem = (GPageItem)_pageItems[countpi];
                    if (countpi == _nCurrentPage)
                    {
                        Region itemUnionRegion = new Region(Rectangle.Empty);
                        foreach (GBase item in tmpGPageItem.GraphicsItems)
                        {
                            itemUnionRegion.Union(item.GetRgn());
                            itemBottom = item.GetBound().Bottom;
                            // The same shift as in the split case; e.g. SubPageBottom 819 and item
                            // bottom 500 give EndDrag(0, 319).
                            item.EndDrag(0, SubPageBottom - itemBottom);
                            itemUnionRegion.Union(item.GetRgn());
                        }
                        pnlView.Invalidate(RegionToClient(itemUnionRegion));
                    }
                    else
                    {
                        foreach (GBase item in tmpGPageItem.GraphicsItems)
                        {
                            itemBottom = item.GetBound().Bottom;
                            item.EndDrag(0, SubPageBottom - itemBottom);
                        }
                    }
                    this.RefreshPreview(countpi);
                }
            }
            // Runs once after all pages in the range are moved, because items may now sit at new
            // vertical positions.
            UpdataPageLen();
        }

        /// <summary>
        /// 菜单行距点击消息
        /// </summary>
        private void popComRowSpacing_Click(object sender, EventArgs e)
        {
            // Needs a selection; the first selected item is cast to GText, so it has to be a text
            // item.
            if (_selectedItems.Count == 0)
            { return; }
            frmSpacing f = new frmSpacing();
            f.Caption = "行距";
            GText t = (GText)_selectedItems[0];
            // Seeds the dialog with the text's current row spacing so the user edits the existing
            // value.
            f.Spacing = t.GetRowSpacing();
            if (f.ShowDialog(this) == DialogResult.OK)
            {
                // Lets pending window messages, such as the repaint after the dialog closes, run
                // before the text is changed.
                Application.DoEvents();
                if (f.Spacing.Valid)
                {
                    // A Scale of -1 marks an absolute spacing held in Value; any other Scale is
                    // passed as a relative factor, with the first argument false.
                    if (f.Spacing.Scale == -1)
                    { t.SetRowSpacingAll(true, f.Spacing.Value); }
                    else
                    { t.SetRowSpacingAll(false, f.Spacing.Scale); }
                }
            }
        }

        /// <summary>
        /// Copies the row spacing of the first selected text item to every text item on the chosen
        /// pages.
        /// </summary>
        private void popComRS_Click(object sender, EventArgs e)
        {
            int FirstIndex = 0;
            int LastIndex = _pageItems.Count - 1;
            if (sender == popComRSCurrent || sender == mniLayOutApplyRowSpacingCurrent)
            { FirstIndex = LastIndex = _nCurrentPage; }
            else if (sender == popComRSBack || sender == mniLayOutApplyRowSpacingNext)
            { FirstIndex = _nCurrentPage + 1; }
            // The page range is checked before the selection, so an empty range returns even when
            // items are selected.
            if (FirstIndex > LastIndex)
            { return; }
            if (_selectedItems.Count == 0)
            { return; }
            GPageItem tmpGPageItem = null;
            // The spacing is read once before the loop, so every page gets the same value, even
            // the page that holds the source item.
            if (((GBase)_selectedItems[0]).ObjectID != ObjectIDs.Text)
            { return; }
            Spacing tmp = ((GText)_selectedItems[0]).GetRowSpacing();
            for (int count = FirstIndex; count <= LastIndex; count++)
            {
                tmpGPageItem = (GPageItem)_pageItems[count];
                if (count == _nCurrentPage)
                {
                    // Region of text items on the visible page, taken before and after the change,
                    // because new spacing can make a text box grow or shrink.
                    Region rgn = new Region(Rectangle.Empty);
                    foreach (GBase item in tmpGPageItem.GraphicsItems)
                    {
                        if (item.ObjectID == ObjectIDs.Text)
                        {
                            rgn.Union(item.GetRgn());
                            // An invalid spacing leaves the text unchanged, but its area is still
                            // added to the region.
                            if (tmp.Valid)
                            {
                                if (tmp.Scale == -1)
                                { ((GText)item).SetRowSpacingAll(true, tmp.Value); }
                                else
                                { ((GText)item).SetRowSpacingAll(false, tmp.Scale); }
                            }
                            rgn.Union(item.GetRgn());
                        }
                    }
                    pnlView.Invalidate(RegionToClient(rgn));
                }
                else
                {
                    // On pages that are not visible, only the validity check and the Scale rule
                    // decide what is applied.
                    foreach (GBase item in tmpGPageItem.GraphicsItems)
                    {
                        if (item.ObjectID == ObjectIDs.Text && tmp.Valid)
                        {
                            if (tmp.Scale == -1)
                            { ((GText)item).SetRowSpacingAll(true, tmp.Value); }
                            else
                            { ((GText)item).SetRowSpacingAll(false, tmp.Scale); }
                        }
                    }
                }
                // Each page in the range gets its preview refreshed, even if it has no text items.
                this.RefreshPreview(count);
            }
        }

        /// <summary>
        /// 文字盒子菜单“位置调整”点击事件
        /// </summary>
        private void popComTextJust_Click(object sender, EventArgs e)
        {
            // Needs a selection; the first selected item is cast to GText, so it has to be a text
            // item.
            if (_selectedItems.Count == 0)
            { return; }
            frmSpacing f = new frmSpacing();
            f.Caption = "字符间距";
            GText t = (GText)_selectedItems[0];
            // Character spacing goes through the same dialog as row spacing; only Value is applied
            // here and Scale is ignored.
            f.Spacing = t.GetTextJustification();
            if (f.ShowDialog(this) == DialogResult.OK)
            {
                // Pending messages are processed before the change, as in the row-spacing handler.
                Application.DoEvents();
                if (f.Spacing.Valid)
                { t.SetTextJustificationAll(f.Spacing.Value); }
            }
        }

        /// <summary>
        /// Copies the character spacing of the first selected text item to every text item on the
        /// chosen pages.
        /// </summary>
        private void popComTJ_Click(object sender, EventArgs e)
        {
            int FirstIndex = 0;
            int LastIndex = _pageItems.Count - 1;
            if (sender == popComTJCurrent || sender == mniLayOutApplyCharSpacingCurrent)
            { FirstIndex = LastIndex = _nCurrentPage; }
            else if (sender == popComTJBack || sender == mniLayOutApplyCharSpacingNext)
            { FirstIndex = _nCurrentPage + 1; }
            if (FirstIndex > LastIndex)
            { return; }
            if (_selectedItems.Count == 0)
            { return; }
            GPageItem tmpGPageItem = null;
            // Read once from the source item; the loop applies only Value, and only when the
            // spacing is valid.
            if (((GBase)_selectedItems[0]).ObjectID != ObjectIDs.Text)
            { return; }
            Spacing tmp = ((GText)_selectedItems[0]).GetTextJustification();
            for (int count = FirstIndex; count <= LastIndex; count++)
            {
                tmpGPageItem = (GPageItem)_pageItems[count];
                if (count == _nCurrentPage)
                {
                    // The old and new areas are both collected, since a change in character
                    // spacing can change the text box's width.
                    Region rgn = new Region(Rectangle.Empty);
                    foreach (GBase item in tmpGPageItem.GraphicsItems)
                    {
                        if (item.ObjectID == ObjectIDs.Text)
                        {
                            rgn.Union(item.GetRgn());
                            if (tmp.Valid)
                            { ((GText)item).SetTextJustificationAll(tmp.Value); }
                            rgn.Union(item.GetRgn());
                        }
                    }
                    pnlView.Invalidate(RegionToClient(rgn));
                }
                else
                {
                    // Pages that are not visible get the same change without collecting regions.
                    foreach (GBase item in tmpGPageItem.GraphicsItems)
                    {
                        if (item.ObjectID == ObjectIDs.Text && tmp.Valid)
                        {
                            ((GText)item).SetTextJustificationAll(tmp.Value);
                        }
                    }
                }
                this.RefreshPreview(count);
            }
        }

        /// <summary>
        /// Changes the writing direction of a single selected text item through a dialog.
        /// </summary>
        private void popComTextDirection_Click(object sender, EventArgs e)
        {
            // Only one selected item is accepted, and it has to be text; any other selection is
            // ignored.
            if (_selectedItems.Count != 1)
            { return; }
            GBase item = (GBase)_selectedItems[0];
            if (item.ObjectID != ObjectIDs.Text)
            { return; }
            GText gt = (GText)item;
            frmTextDirection f = new frmTextDirection();
            // The dialog starts from the item's current direction and vertical type.
            f.VerticalText = gt.VerticalText;
            f.VerticalType = gt.VerticalType;
            if (f.ShowDialog(this) == DialogResult.OK)
            {
                // The region is taken before the change, since a change of direction can change
                // the item's bounds; the new area is added afterwards.
                Region rgn = gt.GetRgn();
                gt.SetDirectionQuiet(f.VerticalText, f.VerticalType);
                rgn.Union(gt.GetRgn());
                pnlView.Invalidate(RegionToClient(rgn));
                RefreshPreview(_nCurrentPage);
            }
        }

        /// <summary>
        /// “自适应区域”事件
        /// </summary>
        private void popComTextFit_Click(object sender, EventArgs e)
        {
            // The target is the valid area of the first sub-page, rounded to whole units and
            // shifted by the margin; the sub-page chosen does not depend on where the text is.
            Rectangle rtCont = new Rectangle(Point.Round(_pgSetup.GetSubPageLocation(0)), _pgSetup.GetSubPageValidSize().ToSize());
            rtCont.Offset(_ptMargin);
            GText t;
            foreach (GBase item in _selectedItems)
            {
                if (item.ObjectID == ObjectIDs.Text)
                {
                    t = (GText)item;
                    // Parent is set to the view panel before fitting, so FitToRect runs with the
                    // item attached to pnlView.
                    t.Parent = pnlView;
                    // Non-text selected items are skipped; each text item is fitted to the same
                    // rectangle.
                    t.FitToRect(rtCont);
                }
            }
            RefreshPreview(_nCurrentPage);
        }

        /// <summary>
        /// Copies the text direction of the first selected item, which has to be text, to every
        /// text item on the chosen pages.
        /// </summary>
        private void popComTD_Click(object sender, EventArgs e)
        {
            int FirstIndex = 0;
            int LastIndex = _pageItems.Count - 1;
            if (sender == popComTDCurrent || sender == mniLayOutApplyTextDirectionCurrent)
            { FirstIndex = LastIndex = _nCurrentPage; }
            else if (sender == popComTDBack || sender == mniLayOutApplyTextDirectionNext)
            { FirstIndex = _nCurrentPage + 1; }
            if (FirstIndex > LastIndex)
            { return; }
            if (_selectedItems.Count == 0)
            { return; }
            GBase t = (GBase)_selectedItems[0];
            if (t.ObjectID != ObjectIDs.Text)
            { return; }
            GText gt = (GText)t;
            GPageItem tmpGPageItem = null;
            // Both direction values are read before the loop so that every page gets the same
            // settings.
            bool bVerticalText = gt.VerticalText;
            VerticalTextType nVerticalType = gt.VerticalType;
            for (int count = FirstIndex; count <= LastIndex; count++)
            {
                tmpGPageItem = (GPageItem)_pageItems[count];
                if (count == _nCurrentPage)
                {
                    // The visible page's text items add their old and new areas, because switching
                    // between horizontal and vertical text changes their bounds.
                    Region rgn = new Region(Rectangle.Empty);
                    foreach (GBase item in tmpGPageItem.GraphicsItems)
                    {
                        if (item.ObjectID == ObjectIDs.Text)
                        {
                            rgn.Union(item.GetRgn());
                            ((GText)item).SetDirectionQuiet(bVerticalText, nVerticalType);
                            rgn.Union(item.GetRgn());
                        }
                    }
                    pnlView.Invalidate(RegionToClient(rgn));
                }
                else
                {
                    foreach (GBase item in tmpGPageItem.GraphicsItems)
                    {
                        if (item.ObjectID == ObjectIDs.Text)
                        { ((GText)item).SetDirectionQuiet(bVerticalText, nVerticalType); }
                    }
                }
                // Each page in the range gets its thumbnail refreshed after the change.
                this.RefreshPreview(count);
            }
        }

        /// <summary>
        /// 菜单背景点击消息
        /// </summary>
        private void popComBKItem_Click(object sender, EventArgs e)
        {
            // There is no current-page-only case: the following-pages sender starts after the
            // current page, and any other sender covers every page.
            int FirstIndex = 0;
            int LastIndex = _pageItems.Count - 1;
            if (sender == popComBKBack || sender == mniLayOutApplyBackGroundNext)
            { FirstIndex = _nCurrentPage + 1; }
            if (FirstIndex > LastIndex)
            { return; }
            GPageItem tmpGPageItem = null;
            // The source is always the current page's background list.
            List<GBackground> tmpBK = ((GPageItem)_pageItems[_nCurrentPage]).Background;
            for (int count = FirstIndex; count <= LastIndex; count++)
            {
                tmpGPageItem = (GPageItem)_pageItems[count];
                // The current page is the source, so it is skipped and its preview is left as it
                // is.
                if (count != _nCurrentPage)
                {
                    // Entries are replaced by index with each source entry's Copy() result; a List
                    // indexer cannot add entries, so every target page must already have at least
                    // tmpBK.Count backgrounds, and entries past that count keep their old values.
                    for (int c = 0; c < tmpBK.Count; c++)
                    { tmpGPageItem.Background[c] = tmpBK[c].Copy(); }
                    this.RefreshPreview(count);
                }
            }
        }

        /// <summary>
        /// 居中版面区域
        /// </summary>
        private void popComCenterSelected_Click(object sender, EventArgs e)
        {
            // The whole operation runs under a lock on the form, including finishing any text
            // being edited.
            lock (this)
            {
                // A page with no items has nothing to centre.
                if (_gItems.Count == 0)
                { return; }
                // Text that is still being edited is finished first: tools are re-enabled, an
                // empty text is removed and the selection cleared, and the paste controls are
                // updated.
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
                // The widest item on the page sets the band to centre in: its width when
                // PageDirection is true, its height otherwise; all page items count, not only the
                // selected ones.
                float maxWidth = 0;
                GBase tmpGBase = null;
                for (int count = 0; count < _gItems.Count; count++)
                {
                    tmpGBase = (GBase)_gItems[count];
                    if (_pgSetup.PageDirection)
                    { maxWidth = Math.Max(maxWidth, tmpGBase.GetBound().Width); }
                    else
                    { maxWidth = Math.Max(maxWidth, tmpGBase.GetBound().Height); }
                }
                Region rgn = new Region(Rectangle.Empty);
                if (_pgSetup.SubPageCount > 1 && !_pgSetup.UniteSubPages)
                {
                    List<Rectangle> tmpRects = new List<Rectangle>();
                    // Each sub-page rectangle keeps its valid size, except that one side is
                    // replaced by the rounded maximum extent, e.g. maxWidth 200.6 becomes 201.
                    Size tmpSize = _pgSetup.GetSubPageValidSize().ToSize();
                    if (_pgSetup.PageDirection)
                    { tmpSize.Width = (int)(maxWidth + 0.5f); }
                    else
                    { tmpSize.Height = (int)(maxWidth + 0.5f); }
                    for (int count = 0; count < _pgSetup.SubPageCount; count++)
                    {
                        Rectangle rt = new Rectangle(Point.Round(_pgSetup.GetSubPageLocation(count)), tmpSize);
                        rt.Offset(_ptMargin);
                        tmpRects.Add(rt);
                    }
                    // Moves each selected item so its centre lands in the middle of the first
                    // sub-page rectangle it overlaps.
                    float moveToX = 0, moveToY = 0;
                    int countRect = 0;
                    PointF ptItemCenter = PointF.Empty;
                    RectangleF rectInRect = new Rectangle();
                    RectangleF rectItem = new Rectangle();
                    for (int count = 0; count < _selectedItems.Count; count++)
                    {
                        tmpGBase = (GBase)_selectedItems[count];
                        rectItem = tmpGBase.GetBound();
                        for (countRect = 0; countRect < tmpRects.Count; countRect++)
                        {
                            rectInRect = (RectangleF)tmpRects[countRect];
                            // Regions here are turned into client coordinates before the union, so
                            // rgn is later invalidated as it stands.
                            if (rectInRect.IntersectsWith(rectItem))
                            {
                                rgn.Union(RegionToClient(tmpGBase.GetRgn()));
                                // Horizontal target: the rounded half-width plus one; e.g. X 100
                                // and width 301 give 100 + 151 + 1 = 252; vertical target: the
                                // exact middle.
                                moveToX = rectInRect.X + (int)(rectInRect.Width / 2 + 0.5f) + 1;
                                moveToY = rectInRect.Y + rectInRect.Height / 2;
                                ptItemCenter = tmpGBase.Center;
                                // EndDrag takes the offset between the target point and the item's
                                // current Center.
                                tmpGBase.EndDrag(moveToX - ptItemCenter.X, moveToY - ptItemCenter.Y);
                                Application.DoEvents();
                                rgn.Union(RegionToClient(tmpGBase.GetRgn()));
                                // The break leaves countRect below tmpRects.Count, which is how
                                // the check after the loop knows a rectangle was found.
                                break;
                            }
                        }
                        // An item that overlaps no sub-page is centred in the first sub-page
                        // instead.
                        if (countRect == tmpRects.Count)
                        {
                            rectInRect = (RectangleF)tmpRects[0];
                            rgn.Union(RegionToClient(tmpGBase.GetRgn()));
                            moveToX = rectInRect.X + (int)(rectInRect.Width / 2 + 0.5f) + 1;
                            moveToY = rectInRect.Y + rectInRect.Height / 2;
                            ptItemCenter = tmpGBase.Center;
                            tmpGBase.EndDrag(moveToX - ptItemCenter.X, moveToY - ptItemCenter.Y);
                            rgn.Union(RegionToClient(tmpGBase.GetRgn()));
                        }
                    }
                }
                else
                {
                    // Whole-page layout: with PageDirection true, the centre sits at half the
                    // maximum width from the left and at half the page height; e.g. maxWidth 201
                    // gives (int)101.0 = 101.
                    float ItemCenterX = (_ptMargin.X + _ptOffset.X + (int)(maxWidth / 2 + 0.5f));
                    float ItemCenterY = (_ptMargin.Y + _ptOffset.Y + _pgSetup.GetRealPageSeizeInPoint().Height / 2);
                    // With PageDirection false the axes swap: half the page width across, and half
                    // the maximum extent down, truncated without the +0.5, e.g. 201 gives 100.
                    if (!_pgSetup.PageDirection)
                    {
                        ItemCenterX = (_ptMargin.X + _ptOffset.X + _pgSetup.GetRealPageSeizeInPoint().Width / 2);
                        ItemCenterY = _ptMargin.Y + _ptOffset.Y + (int)(maxWidth / 2);
                    }
                    PointF ptItemCenter = PointF.Empty;
                    for (int count = 0; count < _selectedItems.Count; count++)
                    {
                        tmpGBase = (GBase)_selectedItems[count];
                        rgn.Union(RegionToClient(tmpGBase.GetRgn()));
                        ptItemCenter = tmpGBase.Center;
                        // Every selected item is moved to the same centre point, whatever its
                        // size.
                        tmpGBase.EndDrag(ItemCenterX - ptItemCenter.X, ItemCenterY - ptItemCenter.Y);
                        rgn.Union(RegionToClient(tmpGBase.GetRgn()));
                    }
                }
                // Both branches collect the old and new areas of the moved items, and those are
                // repainted together once.
                pnlView.Invalidate(rgn);
                RefreshPreview(this._nCurrentPage);
                UpdataPageLen();
            }
        }

        // 表格区域。
        private void popTableCut_Click(object sender, EventArgs e)
        { mniEditCut_Click(null, null); }

        /// <summary>
        /// The table commands below forward to the matching main-menu handler and pass null for
        /// both arguments.
        /// </summary>
        private void popTableCopy_Click(object sender, EventArgs e)
        { mniEditCopy_Click(null, null); }

        private void popTablePaste_Click(object sender, EventArgs e)
        { mniEditPaste_Click(null, null); }

        private void popTableAttribute_Click(object sender, EventArgs e)
        { mniTableAttribute_Click(null, null); }

        private void popTableUnite_Click(object sender, EventArgs e)
        { mniTableUniteCells_Click(null, null); }

        private void popTableSplit_Click(object sender, EventArgs e)
        { mniTableSplitCell_Click(null, null); }

        private void popTableInsRow_Click(object sender, EventArgs e)
        { mniTableInsRow_Click(null, null); }

        private void popTableInsColumn_Click(object sender, EventArgs e)
        { mniTableInsColumn_Click(null, null); }

        private void popTableDelRow_Click(object sender, EventArgs e)
        { mniTableDelRow_Click(null, null); }

        private void popTableDelColumn_Click(object sender, EventArgs e)
        { mniTableDelColumn_Click(null, null); }

        private void popTableDelete_Click(object sender, EventArgs e)
        { mniTableDelTable_Click(null, null); }

        private void popTableBS_Click(object sender, EventArgs e)
        { mniTableBS_Click(null, null); }

        /// <summary>
        /// Opens the same table attribute handler as popTableAttribute_Click.
        /// </summary>
        private void popTableProperty_Click(object sender, EventArgs e)
        { mniTableAttribute_Click(null, null); }

        /// <summary>
        /// Edits the character spacing of the table currently being edited; nothing happens when no
        /// table is active.
        /// </summary>
        private void popTableTextJustification_Click(object sender, EventArgs e)
        {
            if (_curGTable != null)
            {
                frmSpacing f = new frmSpacing();
                f.Caption = "字符间距";
                f.Spacing = _curGTable.GetTextJustification();
                if (f.ShowDialog(this) == DialogResult.OK)
                {
                    if (f.Spacing.Valid)
                    { _curGTable.SetTextJustification(f.Spacing.Value); }
                    // On OK the preview is refreshed even when the spacing was not valid and
                    // nothing changed.
                    this.RefreshPreview(_nCurrentPage);
                }
                // Focus is given back to the table whether the dialog was confirmed or cancelled.
                this._curGTable.ReFocus();
            }
        }

        private void popTableRowSpacing_Click(object sender, EventArgs e)
        {
            if (_curGTable != null)
            {
                frmSpacing f = new frmSpacing();
                f.Caption = "行距";
                f.Spacing = _curGTable.GetRowSpacing();
                // The table's row spacing is changed, and the preview refreshed, only when the
                // dialog is confirmed with a valid spacing.
                if (f.ShowDialog(this) == DialogResult.OK && f.Spacing.Valid)
                {
                    // As with text items, a Scale of -1 means an absolute Value, and any other
                    // Scale is a relative factor.
                    if (f.Spacing.Scale == -1)
                    { _curGTable.SetRowSpacing(true, f.Spacing.Value); }
                    else
                    { _curGTable.SetRowSpacing(false, f.Spacing.Scale); }
                    this.RefreshPreview(_nCurrentPage);
                }
                this._curGTable.ReFocus();
            }
        }

        /// <summary>
        /// Switches to the selection tool through the toolbar handler.
        /// </summary>
        private void popTalbeSelect_Click(object sender, EventArgs e)
        { tsbToolsSelect_Click(null, null); }

        /// <summary>
        /// 区域菜单
        /// </summary>
        private void popPageFrameAuto_Click(object sender, EventArgs e)
        {
            // By default a frame is fitted to the first sub-page: its location shifted by the
            // margin, sized to the real page size.
            PointF ptSubPage = _pgSetup.GetSubPageLocation(0);
            ptSubPage.X += _ptMargin.X;
            ptSubPage.Y += _ptMargin.Y;
            SizeF subPageValidSize = _pgSetup.GetRealPageSeizeInPoint();
            // In a split layout the user chooses the sub-page; cancelling ends the handler without
            // moving any frame, and the size becomes the sub-page's valid size.
            if (_pgSetup.SubPageCount > 1 && !_pgSetup.UniteSubPages)
            {
                frmSubPageSelecter f = new frmSubPageSelecter();
                f.SubPageCount = _pgSetup.SubPageCount;
                if (f.ShowDialog(this) == DialogResult.OK)
                {
                    ptSubPage = _pgSetup.GetSubPageLocation(f.SelectedSubPageIndex);
                    ptSubPage.X += _ptMargin.X;
                    ptSubPage.Y += _ptMargin.Y;
                    subPageValidSize = _pgSetup.GetSubPageValidSize();
                }
                else
                { return; }
            }
            GBase tmpGBase = null;
            Region itemRgn = new Region(Rectangle.Empty);
            // Only selected frames are moved and resized; other selected items are ignored.
            for (int counti = 0; counti < _selectedItems.Count; counti++)
            {
                tmpGBase = (GBase)_selectedItems[counti];
                if (tmpGBase.ObjectID == ObjectIDs.PageFrame)
                {
                    // The region is taken before and after the change so that both the old and the
                    // new frame area are repainted.
                    itemRgn.Union(tmpGBase.GetRgn());
                    ((PageFrame)tmpGBase).Position = ptSubPage;
                    ((PageFrame)tmpGBase).Size = subPageValidSize;
                    itemRgn.Union(tmpGBase.GetRgn());
                }
            }
            // The frame region is invalidated only when UpdataPageLen returns false.
            if (!UpdataPageLen())
            { pnlView.Invalidate(RegionToClient(itemRgn)); }
            this.RefreshPreview(_nCurrentPage);
        }

        /// <summary>
        /// Removes every frame from every page and clears the selection.
        /// </summary>
        private void popPageFrameClearAll_Click(object sender, EventArgs e)
        {
            Region itemRegion = new Region(Rectangle.Empty);
            ArrayList al = null;
            bool bRefreshPreview = false;
            for (int count = 0; count < _pageItems.Count; count++)
            {
                al = ((GPageItem)_pageItems[count]).GraphicsItems;
                DataRecord dr = new DataRecord(DataRecordType.DRTGroupAdd);
                // Each list is walked backwards so that RemoveAt does not shift items that have
                // not yet been checked.
                for (int counti = al.Count - 1; counti >= 0; counti--)
                {
                    GBase item = (GBase)al[counti];
                    if (item.ObjectID == ObjectIDs.PageFrame)
                    {
                        // Only the current page's frames are added to the repaint region; other
                        // pages are only previewed.
                        if (count == _nCurrentPage)
                        { itemRegion.Union(item.GetRgn()); }
                        dr.AddItem2List(counti, item.Copy());
                        al.RemoveAt(counti);
                        bRefreshPreview = true;
                    }
                }
                // The flag is cleared for each page, so only pages that actually lost a frame get
                // their preview redrawn.
                if (bRefreshPreview)
                {
                    AddUndo((GPageItem)_pageItems[count], dr);
                    RefreshPreview(count);
                    bRefreshPreview = false;
                }
            }
            this.pnlView.Invalidate(RegionToClient(itemRegion));
            this._selectedItems.Clear();
            // Cut and copy are turned off because the selection is now empty; paste follows
            // CanPaste().
            SetCutCopyPasteState(false, false, CanPaste());
        }

        /// <summary>
        /// Removes the frames on the current page from _gItems, walking backwards for the same
        /// reason as above, then clears the selection.
        /// </summary>
        private void popPageFrameClearCurrent_Click(object sender, EventArgs e)
        {
            Region itemRegion = new Region(Rectangle.Empty);
            DataRecord dr = new DataRecord(DataRecordType.DRTGroupAdd);
            for (int count = this._gItems.Count - 1; count >= 0; count--)
            {
                GBase item = (GBase)_gItems[count];
                if (item.ObjectID == ObjectIDs.PageFrame)
                {
                    itemRegion.Union(item.GetRgn());
                    dr.AddItem2List(count, item.Copy());
                    _gItems.RemoveAt(count);
                }
            }
            AddUndo(CurrentPage, dr);
            pnlView.Invalidate(RegionToClient(itemRegion));
            this.RefreshPreview(_nCurrentPage);
            _selectedItems.Clear();
            SetCutCopyPasteState(false, false, CanPaste());
        }

        /// <summary>
        /// Removes frames only from the pages after the current one; nothing is invalidated on
        /// pnlView, and only pages that lost a frame are previewed.
        /// </summary>
        private void popPageFrameClearBack_Click(object sender, EventArgs e)
        {
            ArrayList al = null;
            bool bRefresh = false;
            for (int count = _nCurrentPage + 1; count < _pageItems.Count; count++)
            {
                al = ((GPageItem)_pageItems[count]).GraphicsItems;
                DataRecord dr = new DataRecord(DataRecordType.DRTGroupAdd);
                for (int counti = al.Count - 1; counti >= 0; counti--)
                {
                    GBase item = (GBase)al[counti];
                    if (item.ObjectID == ObjectIDs.PageFrame)
                    {
                        dr.AddItem2List(counti, item.Copy());
                        al.RemoveAt(counti);
                        bRefresh = true;
                    }
                }
                if (bRefresh)
                {
                    AddUndo((GPageItem)_pageItems[count], dr);
                    this.RefreshPreview(count);
                    bRefresh = false;
                }
            }
        }

        /// <summary>
        /// Takes the scale of one selected image or BARBOLA item and applies it to every such item
        /// in the document.
        /// </summary>
        private void popImgScaleAll_Click(object sender, EventArgs e)
        {
            // Exactly one selected item is needed, and it has to be an IMAGE or BARBOLA item.
            if (_selectedItems.Count != 1)
            { return; }
            GBase item = (GBase)_selectedItems[0];
            if (item.ObjectID != ObjectIDs.Image && item.ObjectID != ObjectIDs.Barbola)
            { return; }
            // The scale for each axis is the displayed size divided by the image's own size; e.g.
            // 200×150 shown for a 400×300 image gives 0.5 × 0.5.
            SizeF sf = new SizeF();
            if (item.ObjectID == ObjectIDs.Barbola)
            {
                GBarbola gmf = (GBarbola)item;
                sf.Width = gmf.Size.Width / gmf.Image.Width;
                sf.Height = gmf.Size.Height / gmf.Image.Height;
            }
            else if (item.ObjectID == ObjectIDs.Image)
            {
                GImage gif = (GImage)item;
                sf.Width = gif.Size.Width / gif.Image.Width;
                sf.Height = gif.Size.Height / gif.Image.Height;
            }
            ArrayList al = null;
            bool bRefresh = false;
            // Every IMAGE and BARBOLA item on every page gets its own image size times the same
            // factors, so images of different sizes keep their own proportions.
            for (int count = 0; count < _pageItems.Count; count++)
            {
                al = ((GPageItem)_pageItems[count]).GraphicsItems;
                for (int counti = al.Count - 1; counti >= 0; counti--)
                {
                    item = (GBase)al[counti];
                    if (item.ObjectID == ObjectIDs.Barbola)
                    {
                        GBarbola gmf = (GBarbola)item;
                        gmf.Size = new SizeF(gmf.Image.Width * sf.Width, gmf.Image.Height * sf.Height);
                        bRefresh = true;
                    }
                    else if (item.ObjectID == ObjectIDs.Image)
                    {
                        GImage gif = (GImage)item;
                        gif.Size = new SizeF(gif.Image.Width * sf.Width, gif.Image.Height * sf.Height);
                        bRefresh = true;
                    }
                }
                // Only pages that had a scaled item get their preview refreshed.
                if (bRefresh)
                {
                    this.RefreshPreview(count);
                    bRefresh = false;
                }
            }
            // The whole view is repainted, since items anywhere on the current page may have
            // changed size.
            this.pnlView.Invalidate();
        }

        /// <summary>
        /// Works like popImgScaleAll_Click but resizes only the items on the current page.
        /// </summary>
        private void popImgScaleCurrent_Click(object sender, EventArgs e)
        {
            if (_selectedItems.Count != 1)
            { return; }
            GBase item = (GBase)_selectedItems[0];
            if (item.ObjectID != ObjectIDs.Image && item.ObjectID != ObjectIDs.Barbola)
            { return; }
            // The factor is computed the same way, e.g. a 100-unit-wide display of a 50-pixel
            // image gives a factor of 2.
            SizeF sf = new SizeF();
            if (item.ObjectID == ObjectIDs.Barbola)
            {
                GBarbola gmf = (GBarbola)item;
                sf.Width = gmf.Size.Width / gmf.Image.Width;
                sf.Height = gmf.Size.Height / gmf.Image.Height;
            }
            else if (item.ObjectID == ObjectIDs.Image)
            {
                GImage gif = (GImage)item;
                sf.Width = gif.Size.Width / gif.Image.Width;
                sf.Height = gif.Size.Height / gif.Image.Height;
            }
            for (int count = _gItems.Count - 1; count >= 0; count--)
            {
                item = (GBase)_gItems[count];
                if (item.ObjectID == ObjectIDs.Barbola)
                {
                    GBarbola gmf = (GBarbola)item;
                    gmf.Size = new SizeF(gmf.Image.Width * sf.Width, gmf.Image.Height * sf.Height);
                }
                else if (item.ObjectID == ObjectIDs.Image)
                {
                    GImage gif = (GImage)item;
                    gif.Size = new SizeF(gif.Image.Width * sf.Width, gif.Image.Height * sf.Height);
                }
            }
            // The preview is refreshed and the view repainted only when UpdataPageLen returns
            // false.
            if (!UpdataPageLen())
            {
                RefreshPreview(this._nCurrentPage);
                pnlView.Invalidate();
            }
        }
        #endregion 
    }
}
