/*
 * Handles the editor form's data-binding, toolbar, zoom and edit commands for the designed pages.
 * Handlers that change items first collect the screen region the items cover before and after the
 * change. They then repaint that region of pnlView and refresh the page preview. Undo and redo pop
 * a DataRecord from _lsUndo or _lsRedo, apply it to the _gItems list, and push the inverse record
 * through CurrentPage.AddRedo or AddUndo. The _bWorkComplete flag keeps undo, redo and the
 * copy-to-page commands from starting while another is running. Text or table items being edited
 * keep their own undo, redo, cut and copy, and these take priority.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using PageSetup;
using SPControls;
using MyGraphics;
using Excel = Microsoft.Office.Interop.Excel;
using Word = Microsoft.Office.Interop.Word;
using System.Drawing.Printing;
namespace SP_Editor
{
    public partial class frmMain : Form
    {
        #region 提供的基本属性

        /// <summary>
        /// 数据编辑 --单元格自动适应
        /// </summary>
        private void popDbEditAuto_Click(object sender, EventArgs e)
        {
            // Accumulates the area to repaint: each auto-adjusted item adds its region both before
            // and after the change, so the area it left behind is redrawn too.
            Region rgnSave = new Region();
            foreach (GBase gbase in _selectedItems)
            {
                // Only selected data-bound text items are adjusted; other selected item types are
                // skipped.
                if (gbase.ObjectID == ObjectIDs.DbText)
                {
                    GDbText dbText = gbase as GDbText;

                    rgnSave.Union(dbText.GetRgn());

                    dbText.AutoAdjust();

                    rgnSave.Union(dbText.GetRgn());
                }
            }

            // The partial repaint and the preview refresh run only when UpdataPageLen returns
            // false; a true result skips both here.
            if (!this.UpdataPageLen())
            {
                pnlView.Invalidate(RegionToClient(rgnSave));
                this.RefreshPreview(_nCurrentPage);
            }
        }
        /// <summary>
        /// 数据编辑 --单元格分配
        /// </summary>
        private void popDbEditDisperse_Click(object sender, EventArgs e)
        {
            // Builds one rectangle per sub-page, each at the sub-page location shifted by the
            // margin and sized to the sub-page's valid area.
            List<RectangleF> rects = new List<RectangleF>();
            SizeF szLen = _pgSetup.GetSubPageValidSize();
            for (int i = 0; i < _pgSetup.SubPageCount; i++)
            {
                // Example with two sub-pages and margin (10, 20): sub-page 1 at (0, 300) gives a
                // rectangle at (10, 320) with the valid size.
                PointF pt = _pgSetup.GetSubPageLocation(i);

                pt.X += _ptMargin.X;
                pt.Y += _ptMargin.Y;

                rects.Add(new RectangleF(pt, szLen));
            }

            Region rgnSave = new Region();

            foreach (GBase gbase in _selectedItems)
            {
                if (gbase.ObjectID == ObjectIDs.DbText)
                {
                    GDbText dbText = gbase as GDbText;

                    rgnSave.Union(dbText.GetRgn());

                    // Each data text is spread into the first sub-page rectangle that meets its
                    // bounds, and the loop stops there. An item that meets no sub-page is left
                    // unchanged, although its region is still added for repainting.
                    foreach (RectangleF rt in rects)
                    {
                        if (rt.IntersectsWith(dbText.GetBound()))
                        {
                            dbText.Disperse(rt);
                            break;
                        }
                    }

                    rgnSave.Union(dbText.GetRgn());
                }
            }

            // As in the auto-adjust handler, a true result from UpdataPageLen skips the local
            // repaint and preview refresh.
            if (!this.UpdataPageLen())
            {
                pnlView.Invalidate(RegionToClient(rgnSave));
                this.RefreshPreview(_nCurrentPage);
            }
        }
        /// <summary>
        /// 数据编辑 --设置当前数据连接所用字体(用于所有页面)
        /// </summary>
        private void popDbEditFontAll_Click(object sender, EventArgs e)
        {
            // One font is read once and applied to every data-bound text on every page.
            Font ft = this.GetDbFont();

            Region rgnSave = null;

            // Only the current page is on screen, so only its items gather a repaint region. Items
            // on the other pages just get the font. Every page's preview is refreshed, whichever
            // branch runs.
            for (int i = 0; i < _pageItems.Count; i++)
            {
                GPageItem item = _pageItems[i] as GPageItem;

                if (i == _nCurrentPage)
                {
                    rgnSave = new Region();

                    foreach (GBase gbase in item.GraphicsItems)
                    {
                        if (ObjectIDs.DbText == gbase.ObjectID)
                        {
                            GDbText dbText = gbase as GDbText;

                            rgnSave.Union(dbText.GetRgn());

                            dbText.SetFontAll(ft);

                            rgnSave.Union(dbText.GetRgn());
                        }
                    }
                    // The page-length check runs only inside the current page's branch, after its
                    // items have changed.
                    if (!this.UpdataPageLen())
                    {
                        pnlView.Invalidate(RegionToClient(rgnSave));
                    }
                }
                else
                {
                    foreach (GBase gbase in item.GraphicsItems)
                    {
                        if (ObjectIDs.DbText == gbase.ObjectID)
                        {
                            GDbText dbText = gbase as GDbText;

                            dbText.SetFontAll(ft);
                        }
                    }
                }

                this.RefreshPreview(i);
            }
        }
        /// <summary>
        /// 数据编辑 --设置当前数据连接所用字体(用于当前页)
        /// </summary>
        private void popDbEditFontCurrent_Click(object sender, EventArgs e)
        {
            // Applies the data font only to the items of _nCurrentPage, gathering their old and
            // new regions for one repaint.
            Font ft = this.GetDbFont();

            Region rgnSave = new Region();

            GPageItem item = _pageItems[_nCurrentPage] as GPageItem;

            foreach (GBase gbase in item.GraphicsItems)
            {
                if (ObjectIDs.DbText == gbase.ObjectID)
                {
                    GDbText dbText = gbase as GDbText;

                    rgnSave.Union(dbText.GetRgn());

                    dbText.SetFontAll(ft);

                    rgnSave.Union(dbText.GetRgn());
                }
            }
            // The repaint and preview refresh are skipped when UpdataPageLen returns true.
            if (!this.UpdataPageLen())
            {
                pnlView.Invalidate(RegionToClient(rgnSave));
                this.RefreshPreview(_nCurrentPage);
            }
        }
        /// <summary>
        /// 数据编辑 --设置当前数据连接所用字体(用于当前页之后的页面)
        /// </summary>
        private void popDbEditFontBack_Click(object sender, EventArgs e)
        {
            // Starts at the page after the current one, so the current page keeps its font. When
            // the current page is the last page, the loop body never runs.
            Font ft = this.GetDbFont();

            for (int i = _nCurrentPage + 1; i < _pageItems.Count; i++)
            {
                GPageItem item = _pageItems[i] as GPageItem;

                foreach (GBase gbase in item.GraphicsItems)
                {
                    if (ObjectIDs.DbText == gbase.ObjectID)
                    {
                        GDbText dbText = gbase as GDbText;

                        dbText.SetFontAll(ft);
                    }
                }

                // These pages are not on screen, so only their previews are refreshed; no view
                // invalidation happens here.
                this.RefreshPreview(i);
            }
        }

        #endregion

        #region 菜单与工具栏事件

        #region 数据库连接

        /// <summary>
        /// 处理后两个菜单
        /// </summary>
        private void tsbDbCaptionCmb_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Without a database connection the title setting is ignored and no items change.
            if (_dbConnection == null)
            {
                return;
            }


            // Index 0 of the caption combo means no title; any other index turns titles on.
            bool isTitle = false;

            if (tsbDbCaptionCmb.SelectedIndex == 0)
            {
                isTitle = false;
            }
            else
            {
                isTitle = true;
            }

            // Walks every item in _gItems and changes only data text and data barcodes that report
            // IsConnected; unconnected data items keep their current HasTitle.
            foreach (Object obj in _gItems)
            {
                GBase gb = obj as GBase;

                if (gb.ObjectID == ObjectIDs.DbText)
                {
                    GDbText gDbText = obj as GDbText;

                    if (gDbText.IsConnected)
                    {
                        gDbText.HasTitle = isTitle;
                    }
                }
                else if (gb.ObjectID == ObjectIDs.DbBarcode)
                {
                    GDbBarcode gDbBarcode = obj as GDbBarcode;

                    if (gDbBarcode.IsConnected)
                    {
                        gDbBarcode.HasTitle = isTitle;
                    }
                }
            }

            // Called after the flags are set so that ChangeGDbText sees the new HasTitle values.
            ChangeGDbText();
        }

        /// <summary>
        /// Adds a data-bound barcode for the grid cell that currently has focus. It does nothing
        /// when the grid has no current cell.
        /// </summary>
        private void popDbBarcode_Click(object sender, EventArgs e)
        {
            if (dgvData.CurrentCell == null)
            {
                return;
            }

            GDbBarcode dbBarcode = new GDbBarcode();
            // The new barcode takes its title setting from the caption combo by the same rule as
            // the other data items: index 0 gives no title.
            if (tsbDbCaptionCmb.SelectedIndex == 0)
            {
                dbBarcode.HasTitle = false;
            }
            else
            {
                dbBarcode.HasTitle = true;
            }
            // The barcode remembers the cell's row and column and copies the cell's current value
            // as text. It is placed at the margin point shifted by _ptOffset.
            dbBarcode.RowIndex = dgvData.CurrentCell.RowIndex;
            dbBarcode.ColumnIndex = dgvData.CurrentCell.ColumnIndex;
            dbBarcode.Location = new PointF(_ptMargin.X + _ptOffset.X, _ptMargin.Y + _ptOffset.Y);
            dbBarcode.Text = dgvData.CurrentCell.Value.ToString();

            // PrepareDatas runs after Text and the cell indices are set and before the first
            // repaint, so GetRgn below measures the prepared barcode.
            dbBarcode.PrepareDatas();

            dbBarcode.IsSelected = false;

            // The barcode is added unselected at the end of _gItems. Only its own region is
            // repainted.
            _gItems.Add(dbBarcode);

            pnlView.Invalidate(this.RegionToClient(dbBarcode.GetRgn()));

            this.RefreshPreview(_nCurrentPage);
        }

        private void tsbDbDisconnect_Click(object sender, EventArgs e)
        {
            // Reuses the menu handler with null arguments, so both controls disconnect the same
            // way.
            mniFileDbDisconnect_Click(null, null);
        }
        #endregion

        #region 工具栏按钮处理
        /// <summary>
        /// 处理工具栏中的按钮
        /// </summary>
        private void TlsCommonButton_Click(object sender, EventArgs e)
        {
            // Routes each toolbar button to the matching menu handler by comparing object
            // references. A sender that is not one of these buttons, or not a ToolStripButton,
            // does nothing.
            ToolStripButton tButton = sender as ToolStripButton;

            if (tButton == tsbComNew)
            {
                mniFileNew_Click(null, null);
            }
            else if (tButton == tsbComOpen)
            {
                mniFileOpen_Click(null, null);
            }
            else if (tButton == tsbComSave)
            {
                mniFileSave_Click(null, null);
            }
            else if (tButton == tsbComPageSetup)
            {
                mniFilePageSetup_Click(null, null);
            }
            else if (tButton == tsbComPrint)
            {
                mniFilePrint_Click(null, null);
            }
            else if (tButton == tsbComPreview)
            {
                mniFilePreview_Click(null, null);
            }
            else if (tButton == tsbComCut)
            {
                mniEditCut_Click(null, null);
            }
            else if (tButton == tsbComCopy)
            {
                mniEditCopy_Click(null, null);
            }
            else if (tButton == tsbComPaste)
            {
                mniEditPaste_Click(null, null);
            }
            else if (tButton == tsbComHelp)
            {
                mniHelpHelp_Click(null, null);
            }
            else if (tButton == tsbComUndo)
            {
                mniEditUndo_Click(null, null);
            }
            else if (tButton == tsbComRedo)
            {
                mniEditRedo_Click(null, null);
            }
        }
        #endregion
        /// <summary>
        /// 处理显示比例改变
        /// </summary>
        private void tsbComZoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While _bNeedChangeView is false, changes to the combo selection are ignored, so code
            // can change the selection without rezooming.
            if (_bNeedChangeView)
            {
                float fZoom = 0;
                // Maps the combo index to a scale factor: index 0 gives 5x, index 3 gives 1x and
                // index 7 gives 0.1x. An unknown index falls back to 1x.
                switch (tsbComZoom.SelectedIndex)
                {
                    case 0:
                        fZoom = 5.0f;
                        break;
                    case 1:
                        fZoom = 2.0f;
                        break;
                    case 2:
                        fZoom = 1.5f;
                        break;
                    case 3:
                        fZoom = 1f;
                        break;
                    case 4:
                        fZoom = 0.75f;
                        break;
                    case 5:
                        fZoom = 0.5f;
                        break;
                    case 6:
                        fZoom = 0.25f;
                        break;
                    case 7:
                        fZoom = 0.1f;
                        break;
                    default:
                        fZoom = 1;
                        break;
                }

                // Picking the scale already in use returns early, so no page paths are rebuilt and
                // no items are rezoomed.
                if (fZoom == _fZoom)
                {
                    return;
                }

                // ChangeMinViewZoomState gets the new index before _fZoom is changed.
                // CreatePagePaths runs after the new scale is stored.
                this.ChangeMinViewZoomState(tsbComZoom.SelectedIndex);

                _fZoom = fZoom;

                this.CreatePagePaths(_pgSetup);

                pnlView.Invalidate();

                // Every item on every page is rescaled, not only the items of the visible page, so
                // switching pages later shows them at the new scale.
                foreach (GPageItem ithPage in _pageItems)
                {
                    foreach (GBase gb in ithPage.GraphicsItems)
                    {
                        gb.Zoom(_fZoom);
                    }
                }

                // The scroll range is reset from the page size in points.
                ResetViewScrollRang(_pgSetup.GetPageSizeInPoint().ToSize());

                _ruler.Zoom = _fZoom;

                {
                    Point pt = _ruler.StartPoint;

                    // AutoScrollPosition is reported as negative offsets in Windows Forms. The
                    // absolute values give the scrolled distance, which becomes the ruler's start
                    // point so the ruler matches the scrolled view.
                    pt.Y = Math.Abs(pnlView.AutoScrollPosition.Y);
                    pt.X = Math.Abs(pnlView.AutoScrollPosition.X);

                    _ruler.StartPoint = pt;

                    SetFocus2View();
                }

            }
        }
        #region 编辑方法处理

        /// <summary>
        /// 处理编辑菜单
        /// </summary>
        private void mnuEdit_DropDownOpened(object sender, EventArgs e)
        {
            //通过是否有图元被选择来设置菜单可用状态
            if (_selectedItems.Count > 0)
            {
                // Delete is enabled exactly when at least one item is selected; it may be turned
                // off again below while text is being edited.
                mniEditDelete.Enabled = true;
            }
            else
            {
                mniEditDelete.Enabled = false;
            }
            //复制菜单
            if ((_curGTable == null) && (_curGText == null))
            {
                // Copy-to-page is offered only when no table or text is being edited, something is
                // selected and more than one page exists.
                if (_selectedItems.Count > 0)
                {
                    if (_pageItems.Count > 1)
                    {
                        mniEditCopyTo.Enabled = true;

                        // On the last page there are no pages after it, so copy-to-following-pages
                        // is disabled.
                        if (_nCurrentPage == _pageItems.Count - 1)
                        {
                            mniEditCopyToBack.Enabled = false;
                        }
                        else
                        {
                            mniEditCopyToBack.Enabled = true;
                        }

                    }
                    else
                    {
                        mniEditCopyTo.Enabled = false;
                    }
                }
                else
                {
                    mniEditCopyTo.Enabled = false;
                }
            }
            else
            {
                mniEditCopyTo.Enabled = false;
                //当当前操作对象为文本编辑框时，通过下面设置避免在文本编辑过程中出现图元方式的删除操作
                if (_curGText != null)
                {
                    mniEditDelete.Enabled = false;
                }
            }
        }

        /// <summary>
        /// 设置图元的父容器
        /// </summary>
        /// <param name="gb">图元</param>
        private void SetParent(ref GBase gb)
        {
            // Only tables and text items get pnlView as their parent, and the method returns after
            // the first match; any other item type is left untouched.
            if (gb.ObjectID == ObjectIDs.Table)
            {
                (gb as GTable).Parent = pnlView;

                return;
            }

            if (gb.ObjectID == ObjectIDs.Text)
            {
                (gb as GText).Parent = pnlView;

                return;
            }
        }
        /// <summary>
        /// 处理撤消方法
        /// </summary>
        private void mniEditUndo_Click(object sender, EventArgs e)
        {
            // _bWorkComplete is cleared for the whole operation. A second undo or redo that
            // arrives before it is set again returns at once.
            if (!_bWorkComplete)
            {
                return;
            }

            _bWorkComplete = false;

            // A text or table that is being edited handles undo itself, and the page-level undo
            // list is left alone.
            if (_curGText != null)
            {
                _curGText.Undo();

                RefreshPreview(_nCurrentPage);
            }
            else if (_curGTable != null)
            {
                _curGTable.TableUndo();

                RefreshPreview(_nCurrentPage);
            }
            else
            {
                //获取撤消列表中的最后一条记录
                DataRecord undoDr = _lsUndo[_lsUndo.Count - 1];

                //删除撤消列表中的最后一条记录
                _lsUndo.RemoveAt(_lsUndo.Count - 1);

                // Starts from an empty region, so only the regions of items touched below are
                // repainted.
                Region rgnSave = new Region(Rectangle.Empty);

                GBase gb = null;

                DataRecord redoDr = null;

                switch (undoDr.Type)
                {
                    // A single add, marked by an Index other than -1, is undone by removing that
                    // item. A multi-item add assumes the items were appended, so it removes the
                    // last IndexList.Count entries from the end. Example: 5 items with 2 added
                    // gives removals at 4, then 3.
                    case DataRecordType.DRTObjectAdd:

                        redoDr = new DataRecord(DataRecordType.DRTObjectAdd);

                        if (undoDr.Index != -1)
                        {
                            gb = (GBase)_gItems[undoDr.Index];

                            // The redo record keeps the removed object itself, so redoing can
                            // reinsert the same instance at the same index.
                            redoDr.Index = undoDr.Index; redoDr.Item = gb;

                            rgnSave = gb.GetRgn();

                            // Each item is marked unselected before SetSelectedItems is called
                            // with ControlKey.
                            gb.IsSelected = false; SetSelectedItems(gb, Keys.ControlKey);

                            _gItems.RemoveAt(undoDr.Index);
                        }
                        else
                        {
                            for (int i = 0; i < undoDr.IndexList.Count; i++)
                            {
                                int index = _gItems.Count - 1;

                                redoDr.IndexList.Add(index);
                                redoDr.ItemList.Add((GBase)_gItems[index]);

                                _gItems.RemoveAt(index);

                                gb = undoDr.ItemList[i];

                                rgnSave.Union(gb.GetRgn());

                                gb.IsSelected = false; SetSelectedItems(gb, Keys.ControlKey);
                            }

                            // Indices were gathered from the end of the list downwards, so Sort
                            // puts the redo record into the order it will use when re-adding.
                            redoDr.Sort();
                        }

                        InvalidateView(rgnSave);

                        CurrentPage.AddRedo(redoDr);

                        break;
                    case DataRecordType.DRTGroupAdd:

                        redoDr = new DataRecord(DataRecordType.DRTGroupAdd);

                        // Reinserts the saved items at their recorded indices in list order. When
                        // IndexList is ascending, each item ends at its recorded position.
                        // Example: inserting x at 1 and y at 3 into [a, b] gives [a, x, b] and
                        // then [a, x, b, y].
                        for (int i = 0; i < undoDr.IndexList.Count; i++)
                        {
                            gb = undoDr.ItemList[i];

                            redoDr.IndexList.Add(undoDr.IndexList[i]);
                            // The redo record keeps copies, while the saved instances themselves
                            // go back into _gItems.
                            redoDr.ItemList.Add(gb.Copy());

                            SetParent(ref gb);

                            _gItems.Insert(undoDr.IndexList[i], gb);

                            gb.IsSelected = true; rgnSave.Union(gb.GetRgn());

                            SetSelectedItems(gb, Keys.ControlKey);
                        }

                        InvalidateView(rgnSave);

                        CurrentPage.AddRedo(redoDr);

                        break;
                    // The group is removed from its recorded Index, and its members are reinserted
                    // at their own recorded indices and selected.
                    case DataRecordType.DRTGroup:

                        redoDr = undoDr.Copy();

                        DropSelection();

                        _gItems.RemoveAt(undoDr.Index);

                        undoDr.Item.IsSelected = true;

                        rgnSave.Union(undoDr.Item.GetRgn());

                        for (int i = 0; i < undoDr.IndexList.Count; i++)
                        {
                            gb = undoDr.ItemList[i];

                            SetParent(ref gb);

                            _gItems.Insert(undoDr.IndexList[i], gb);

                            gb.IsSelected = true; rgnSave.Union(gb.GetRgn());

                            SetSelectedItems(gb, Keys.ControlKey);
                        }

                        InvalidateView(rgnSave);

                        CurrentPage.AddRedo(redoDr);

                        // After the group is split again, the make-group commands are enabled and
                        // the dismiss-group commands are disabled.
                        tsbActionGroup.Enabled = true;
                        mniEditActionGroupMake.Enabled = true;

                        tsbActionDismissGroup.Enabled = false;
                        mniEditActionGroupDel.Enabled = false;

                        break;
                    case DataRecordType.DRTGroupFinish:
                        {
                            redoDr = undoDr.Copy();

                            DropSelection();

                            // A copy of the saved group replaces its members: Items.Count entries
                            // starting at Index are removed, and the single group object is
                            // inserted there.
                            GGroup gp = (undoDr.Item.Copy() as GGroup);

                            _gItems.RemoveRange(undoDr.Index, gp.Items.Count);
                            _gItems.Insert(undoDr.Index, gp);
                            gp.IsSelected = true; rgnSave = gp.GetRgn();

                            // Selection is rebuilt with Keys.None, so the group becomes the whole
                            // selection.
                            SetSelectedItems(gp, Keys.None);

                            InvalidateView(rgnSave); CurrentPage.AddRedo(redoDr);

                            tsbActionGroup.Enabled = false;
                            mniEditActionGroupMake.Enabled = false;

                            tsbActionDismissGroup.Enabled = true;
                            mniEditActionGroupDel.Enabled = true;

                        }
                        break;
                    // Deleted items are restored by overwriting the entries at their recorded
                    // indices, so the list length does not change. The redo record keeps whatever
                    // object sat at each index before the overwrite.
                    case DataRecordType.DRTObjectDel:

                        redoDr = new DataRecord(DataRecordType.DRTObjectDel);

                        DropSelection();

                        for (int i = 0; i < undoDr.IndexList.Count; i++)
                        {
                            gb = undoDr.ItemList[i];

                            redoDr.IndexList.Add(undoDr.IndexList[i]);
                            redoDr.ItemList.Add((GBase)_gItems[undoDr.IndexList[i]]);

                            SetParent(ref gb);

                            _gItems[undoDr.IndexList[i]] = gb;

                            gb.IsSelected = true; rgnSave.Union(gb.GetRgn());

                            SetSelectedItems(gb, Keys.ControlKey);
                        }

                        InvalidateView(rgnSave);

                        CurrentPage.AddRedo(redoDr);
                        break;
                    // Undoes a move to the end of the list: the last N items are removed, and the
                    // saved items are reinserted at their original indices in order.
                    case DataRecordType.DRTObjectList1:

                        redoDr = undoDr.Copy();

                        DropSelection();

                        _gItems.RemoveRange(_gItems.Count - undoDr.IndexList.Count, undoDr.IndexList.Count);

                        for (int i = 0; i < undoDr.IndexList.Count; i++)
                        {
                            gb = undoDr.ItemList[i];

                            SetParent(ref gb);

                            _gItems.Insert(undoDr.IndexList[i], gb);

                            gb.IsSelected = true; rgnSave.Union(gb.GetRgn());

                            SetSelectedItems(gb, Keys.ControlKey);
                        }

                        InvalidateView(rgnSave);

                        CurrentPage.AddRedo(redoDr);

                        break;
                    // Undoes a move to the front of the list: the first N items are removed, and
                    // the saved items are reinserted at their original indices.
                    case DataRecordType.DRTObjectList2:

                        redoDr = undoDr.Copy();

                        DropSelection();

                        _gItems.RemoveRange(0, undoDr.IndexList.Count);

                        for (int i = 0; i < undoDr.IndexList.Count; i++)
                        {
                            gb = undoDr.ItemList[i];

                            SetParent(ref gb);

                            _gItems.Insert(undoDr.IndexList[i], gb);

                            gb.IsSelected = true; rgnSave.Union(gb.GetRgn());

                            SetSelectedItems(gb, Keys.ControlKey);
                        }

                        InvalidateView(rgnSave);

                        CurrentPage.AddRedo(redoDr);

                        break;
                    // Swaps each changed item with its saved state. The redo record gets a copy of
                    // the current object, and the saved object goes back into the list, so undo
                    // and redo can alternate indefinitely.
                    case DataRecordType.DRTObjectChange:
                        redoDr = new DataRecord(DataRecordType.DRTObjectChange);

                        DropSelection();

                        for (int i = 0; i < undoDr.IndexList.Count; i++)
                        {
                            gb = (GBase)_gItems[undoDr.IndexList[i]]; rgnSave.Union(gb.GetRgn());

                            redoDr.IndexList.Add(undoDr.IndexList[i]);
                            redoDr.ItemList.Add(gb.Copy());

                            _gItems[undoDr.IndexList[i]] = undoDr.ItemList[i];

                            // The item is read back from the list after the swap, so parenting and
                            // selection act on the restored object.
                            gb = (GBase)_gItems[undoDr.IndexList[i]];

                            SetParent(ref gb);

                            gb.IsSelected = true; rgnSave.Union(gb.GetRgn());

                            SetSelectedItems(gb, Keys.ControlKey);
                        }

                        InvalidateView(rgnSave);

                        CurrentPage.AddRedo(redoDr);
                        break;

                }
                // Button states are refreshed from both list counts after the record has been
                // moved between the lists.
                SetUndoRedoButtonSate(_lsUndo.Count, _lsRedo.Count);

                RefreshPreview(_nCurrentPage);
            }
            // The guard is released only after every step, including the preview refresh, has run.
            _bWorkComplete = true;
        }
        /// <summary>
        /// 处理重做方法
        /// </summary>
        private void mniEditRedo_Click(object sender, EventArgs e)
        {
            // Redo uses the same _bWorkComplete guard as undo.
            if (!_bWorkComplete)
            {
                return;
            }

            _bWorkComplete = false;

            // As with undo, a text or table being edited handles redo itself.
            if (_curGText != null)
            {
                _curGText.Redo();

                RefreshPreview(_nCurrentPage);
            }
            else if (_curGTable != null)
            {
                _curGTable.TableRedo();

                RefreshPreview(_nCurrentPage);
            }
            else
            {
                //获取重做列表的最后一条记录
                DataRecord redoDr = _lsRedo[_lsRedo.Count - 1];

                //删除当前重做列表中的最后一条记录
                _lsRedo.RemoveAt(_lsRedo.Count - 1);

                Region rgnSave = new Region(Rectangle.Empty);

                GBase gb = null;

                DataRecord undoDr = null;

                switch (redoDr.Type)
                {
                    // A single add reinserts the saved object at its original Index, and it
                    // becomes the whole selection. A multi-item add appends the items at the end,
                    // and the undo record gets the new end positions, which the multi-item undo
                    // later removes from the end.
                    case DataRecordType.DRTObjectAdd:
                        undoDr = new DataRecord(DataRecordType.DRTObjectAdd);

                        if (redoDr.Index != -1)
                        {
                            _gItems.Insert(redoDr.Index, redoDr.Item);

                            gb = (GBase)_gItems[redoDr.Index];

                            SetParent(ref gb);

                            undoDr.Index = redoDr.Index; undoDr.Item = gb;

                            gb.IsSelected = true;

                            SetSelectedItems(gb, Keys.None);

                            rgnSave.Union(gb.GetRgn());
                        }
                        else
                        {
                            DropSelection();

                            for (int i = 0; i < redoDr.IndexList.Count; i++)
                            {
                                gb = redoDr.ItemList[i];

                                SetParent(ref gb);

                                _gItems.Add(gb);

                                undoDr.IndexList.Add(_gItems.Count - 1);
                                undoDr.ItemList.Add(gb);

                                gb.IsSelected = true;

                                rgnSave.Union(gb.GetRgn());

                                SetSelectedItems(gb, Keys.ControlKey);
                            }
                        }

                        InvalidateView(rgnSave);

                        CurrentPage.AddUndo(undoDr);

                        break;
                    // Members are removed in descending index order, so removing one does not
                    // shift the indices still to be removed. Example: removing indices 1 and 3
                    // removes 3 first, then 1. The undo record is then sorted back into ascending
                    // order.
                    case DataRecordType.DRTGroupAdd:

                        undoDr = new DataRecord(DataRecordType.DRTGroupAdd);

                        DropSelection();

                        for (int i = redoDr.IndexList.Count - 1; i >= 0; i--)
                        {
                            gb = redoDr.ItemList[i];

                            rgnSave.Union(gb.GetRgn());

                            undoDr.IndexList.Add(redoDr.IndexList[i]);
                            undoDr.ItemList.Add(gb.Copy());

                            _gItems.RemoveAt(redoDr.IndexList[i]);

                            gb.IsSelected = false; SetSelectedItems(gb, Keys.ControlKey);
                        }

                        undoDr.Sort();

                        InvalidateView(rgnSave);

                        CurrentPage.AddUndo(undoDr);

                        break;
                    // Members are removed in descending order, and a copy of the group is inserted
                    // at its recorded Index and selected.
                    case DataRecordType.DRTGroup:

                        undoDr = redoDr.Copy();

                        DropSelection();

                        for (int i = redoDr.IndexList.Count - 1; i >= 0; i--)
                        {
                            gb = redoDr.ItemList[i];

                            _gItems.RemoveAt(redoDr.IndexList[i]);

                            gb.IsSelected = true; rgnSave.Union(gb.GetRgn());
                        }

                        gb = redoDr.Item.Copy();

                        SetParent(ref gb);

                        _gItems.Insert(redoDr.Index, gb);

                        gb.IsSelected = true; rgnSave.Union(gb.GetRgn());

                        SetSelectedItems(gb, Keys.ControlKey);

                        InvalidateView(rgnSave);

                        CurrentPage.AddUndo(undoDr);

                        // After regrouping, make-group is disabled and dismiss-group is enabled,
                        // the reverse of the group undo.
                        tsbActionGroup.Enabled = false;
                        mniEditActionGroupMake.Enabled = false;

                        tsbActionDismissGroup.Enabled = true;
                        mniEditActionGroupDel.Enabled = true;

                        break;
                    case DataRecordType.DRTGroupFinish:
                        {
                            undoDr = redoDr.Copy();

                            DropSelection();

                            // A copy of the saved group is used, so the instance stored in the
                            // undo record stays unchanged.
                            GGroup gp = (redoDr.Item.Copy() as GGroup);

                            gp.IsSelected = true; rgnSave.Union(gp.GetRgn());

                            // The group at Index is replaced by its members, inserted one after
                            // another from Index, which keeps their order.
                            _gItems.RemoveAt(redoDr.Index);

                            int index = redoDr.Index;

                            for (int i = 0; i < gp.Items.Count; i++)
                            {
                                gb = (GBase)gp.Items[i];

                                SetParent(ref gb);

                                gb.IsSelected = true; _gItems.Insert(index, gb); index++;

                                SetSelectedItems(gb, Keys.ControlKey);

                                rgnSave.Union(gb.GetRgn());
                            }

                            InvalidateView(rgnSave);

                            CurrentPage.AddUndo(undoDr);

                            tsbActionGroup.Enabled = true;
                            mniEditActionGroupMake.Enabled = true;

                            tsbActionDismissGroup.Enabled = false;
                            mniEditActionGroupDel.Enabled = false;

                        }
                        break;
                    // Same overwrite-in-place swap as the delete undo, with the roles of the two
                    // records swapped.
                    case DataRecordType.DRTObjectDel:

                        undoDr = new DataRecord(DataRecordType.DRTObjectDel);

                        DropSelection();

                        for (int i = 0; i < redoDr.IndexList.Count; i++)
                        {
                            gb = redoDr.ItemList[i];

                            undoDr.IndexList.Add(redoDr.IndexList[i]);
                            undoDr.ItemList.Add((GBase)_gItems[redoDr.IndexList[i]]);

                            SetParent(ref gb);

                            _gItems[redoDr.IndexList[i]] = gb;

                            gb.IsSelected = true; rgnSave.Union(gb.GetRgn());

                            SetSelectedItems(gb, Keys.ControlKey);
                        }

                        InvalidateView(rgnSave);

                        CurrentPage.AddUndo(undoDr);
                        break;
                    case DataRecordType.DRTObjectList1:

                        undoDr = redoDr.Copy();

                        DropSelection();

                        // Removes the recorded items in descending index order, then appends them
                        // in record order, so they end up last in _gItems.
                        for (int i = redoDr.IndexList.Count - 1; i >= 0; i--)
                        {
                            _gItems.RemoveAt(redoDr.IndexList[i]);
                        }

                        for (int i = 0; i < redoDr.IndexList.Count; i++)
                        {
                            gb = redoDr.ItemList[i];

                            SetParent(ref gb);

                            _gItems.Add(gb);

                            gb.IsSelected = true; rgnSave.Union(gb.GetRgn());

                            SetSelectedItems(gb, Keys.ControlKey);
                        }

                        InvalidateView(rgnSave);

                        CurrentPage.AddUndo(undoDr);
                        break;
                    case DataRecordType.DRTObjectList2:

                        undoDr = redoDr.Copy();

                        DropSelection();

                        // All the recorded items are removed first, so no insert shifts an index
                        // still to be removed. Then walking the indices in descending order and
                        // inserting each item at 0 puts the items at the front in their original
                        // order. Example: for items p and q, q is inserted first, then p, giving
                        // [p, q, ...].
                        for (int i = redoDr.IndexList.Count - 1; i >= 0; i--)
                        {
                            _gItems.RemoveAt(redoDr.IndexList[i]);
                        }

                        for (int i = redoDr.IndexList.Count - 1; i >= 0; i--)
                        {
                            gb = redoDr.ItemList[i];

                            SetParent(ref gb);

                            _gItems.Insert(0, gb);

                            gb.IsSelected = true; rgnSave.Union(gb.GetRgn());

                            SetSelectedItems(gb, Keys.ControlKey);
                        }

                        InvalidateView(rgnSave);

                        CurrentPage.AddUndo(undoDr);
                        break;
                    // Swaps each item at a recorded index with the redo record's saved object, and
                    // keeps a copy of the current one for undo.
                    case DataRecordType.DRTObjectChange:
                        undoDr = new DataRecord(DataRecordType.DRTObjectChange);

                        DropSelection();

                        for (int i = 0; i < redoDr.IndexList.Count; i++)
                        {
                            gb = (GBase)_gItems[redoDr.IndexList[i]]; rgnSave.Union(gb.GetRgn());

                            undoDr.IndexList.Add(redoDr.IndexList[i]);
                            undoDr.ItemList.Add(gb.Copy());

                            rgnSave.Union(gb.GetRgn());

                            _gItems[redoDr.IndexList[i]] = redoDr.ItemList[i];

                            gb = (GBase)_gItems[redoDr.IndexList[i]];

                            SetParent(ref gb);

                            gb.IsSelected = true; rgnSave.Union(gb.GetRgn());

                            SetSelectedItems(gb, Keys.ControlKey);
                        }

                        InvalidateView(rgnSave);

                        CurrentPage.AddUndo(undoDr);
                        break;
                }

                // As in undo, buttons are refreshed from the list counts after the record moves.
                SetUndoRedoButtonSate(_lsUndo.Count, _lsRedo.Count);

                RefreshPreview(_nCurrentPage);
            }

            // The guard is released only after every redo step has completed.
            _bWorkComplete = true;
        }
        /// <summary>
        /// The items last cut or copied here. Mono's clipboard keeps no objects of the program's own
        /// types and then holds nothing (no data object, or one with no format); these items stand
        /// in for it only then.
        /// </summary>
        private static ArrayList _clipItems = null;
        private static ArrayList GetClipboardItems()
        {
            IDataObject data = Clipboard.GetDataObject();
            if (data == null)
            {
                return _clipItems;
            }
            ArrayList items = (ArrayList)data.GetData(typeof(ArrayList));
            if (items == null && data.GetFormats().Length == 0)
            {
                items = _clipItems;
            }
            return items;
        }
        /// <summary>
        /// 处理剪切方法
        /// </summary>
        private void mniEditCut_Click(object sender, EventArgs e)
        {
            // A text or table being edited gets the same OnChar call with code 24. Paste is then
            // enabled unconditionally.
            if (_curGText != null)
            {
                _curGText.OnChar(24, 1, 0);

                tsbComPaste.Enabled = true;
                mniEditPaste.Enabled = true;

                RefreshPreview(_nCurrentPage);
            }
            else if (_curGTable != null)
            {
                _curGTable.OnChar(24, 1, 0);

                tsbComPaste.Enabled = true;
                mniEditPaste.Enabled = true;

                RefreshPreview(_nCurrentPage);
            }
            else
            {
                if (_selectedItems.Count == 0)
                {
                    return;
                }

                // The clipboard receives copies of the selected items, so deleting the originals
                // afterwards does not change what is pasted.
                ArrayList arrayX = new ArrayList();

                foreach (GBase item in this._selectedItems)
                {
                    arrayX.Add(item.Copy());
                }

                Clipboard.SetDataObject(arrayX);
                _clipItems = arrayX;

                // The delete runs after the clipboard is filled, because it empties the selection
                // being copied.
                this.DeleteSelectedItems();

                mniEditPaste.Enabled = true;
                tsbComPaste.Enabled = true;

                // The final paste state comes from CanPaste, which overrides the two assignments
                // just above.
                mniEditPaste.Enabled = CanPaste();

                tsbComPaste.Enabled = mniEditPaste.Enabled;
            }
        }
        /// <summary>
        /// 处理拷贝方法
        /// </summary>
        private void mniEditCopy_Click(object sender, EventArgs args)
        {
            if (_curGText != null)
            {
                // During text or table editing, copying goes through OnChar with code 3, and paste
                // is then enabled without checking the clipboard.
                _curGText.OnChar(3, 1, 0);

                tsbComPaste.Enabled = true;
                mniEditPaste.Enabled = true;
            }
            else if (_curGTable != null)
            {
                _curGTable.OnChar(3, 1, 0);

                tsbComPaste.Enabled = true;
                mniEditPaste.Enabled = true;
            }
            else
            {
                if (_selectedItems.Count == 0)
                {
                    return;
                }

                // Puts copies of the selected items on the clipboard as an ArrayList and leaves
                // the page unchanged.
                ArrayList arrayX = new ArrayList();

                foreach (GBase item in this._selectedItems)
                {
                    arrayX.Add(item.Copy());
                }

                Clipboard.SetDataObject(arrayX);
                _clipItems = arrayX;

                mniEditPaste.Enabled = true;
                tsbComPaste.Enabled = true;
            }
        }
        /// <summary>
        /// 处理复制到其他页面
        /// </summary>
        private void mniEditCopyToOther_Click(object sender, EventArgs e)
        {
            //图元选择集中必须有元素
            //正在执行操作复制到其他页面方法
            if ((_selectedItems.Count == 0) || (!_bWorkComplete))
            {
                return;
            }

            _bWorkComplete = false;

            //保存当前页面上的图元列表
            ArrayList pageDatas = null;

            // Every page except the current one gets its own fresh copy of each selected item, so
            // items on different pages are separate objects.
            for (int i = 0; i < _pageItems.Count; i++)
            {
                if (i != _nCurrentPage)
                {
                    //当前页的图元列表
                    pageDatas = (_pageItems[i] as GPageItem).GraphicsItems;

                    foreach (GBase gb in _selectedItems)
                    {
                        GBase newGb = gb.Copy();

                        // A copied text or table gets pnlView as its parent, as SetParent would
                        // do.
                        if (newGb.ObjectID == ObjectIDs.Text)
                        {
                            (newGb as GText).Parent = pnlView;
                        }
                        else if (newGb.ObjectID == ObjectIDs.Table)
                        {
                            (newGb as GTable).Parent = pnlView;
                        }

                        // Copies are added unselected at the end of each target page's list, and
                        // that page's preview is refreshed.
                        newGb.IsSelected = false;

                        pageDatas.Add(newGb);
                    }

                    RefreshPreview(i);
                }
            }

            _bWorkComplete = true;
        }
        /// <summary>
        /// 处理复制到后面页面
        /// </summary>
        private void mniEditCopyToBack_Click(object sender, EventArgs e)
        {
            //图元选择集中必须有元素
            //正在执行操作复制到其他页面方法
            if ((_selectedItems.Count == 0) || (!_bWorkComplete))
            {
                return;
            }

            _bWorkComplete = false;

            //保存当前页面上的图元列表
            ArrayList pageDatas = null;

            // Covers only the pages after the current one, so the inner current-page check never
            // excludes anything here. On the last page nothing is copied.
            for (int i = _nCurrentPage + 1; i < _pageItems.Count; i++)
            {
                if (i != _nCurrentPage)
                {
                    //当前页的图元列表
                    pageDatas = (_pageItems[i] as GPageItem).GraphicsItems;

                    foreach (GBase gb in _selectedItems)
                    {
                        GBase newGb = gb.Copy();

                        if (newGb.ObjectID == ObjectIDs.Text)
                        {
                            (newGb as GText).Parent = pnlView;
                        }
                        else if (newGb.ObjectID == ObjectIDs.Table)
                        {
                            (newGb as GTable).Parent = pnlView;
                        }

                        newGb.IsSelected = false;

                        pageDatas.Add(newGb);
                    }
                }

                RefreshPreview(i);
            }

            // The guard is released after every following page has received its copies and had its
            // preview refreshed.
            _bWorkComplete = true;
        }


        #endregion

        #endregion
    }
}
