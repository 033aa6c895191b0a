/*
 * Handles pointer and IME input on the page panel of the main form, and works out a representative
 * font for a text item. While a text or table is being edited in place, it is held in _curGText or
 * _curGTable, and both double-clicks and IME composition events go to it first. Placed items live
 * in _gItems in drawing order, and _selectedItems holds the current selection. A double-click
 * either closes the polygon being drawn, puts the topmost unrotated text or table into editing, or
 * opens the settings dialog for the hit item. Most dialog branches write the result back at the
 * item's old index, zoom it to _fZoom, reselect it, and invalidate the old and new regions
 * together before refreshing the preview.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Resources;
using System.Windows.Forms;

namespace SP_Editor
{
    public partial class frmMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Passes the start of IME composition to the text item being edited, or to the table if no
        /// text is active; with neither active, the event is dropped.
        /// </summary>
        private void pnlView_ImeStartComposition()
        {
            if (_curGText != null)
            {
                _curGText.OnImeStartComposition();
            }
            else if (_curGTable != null)
            {
                _curGTable.OnImeStartComposition();
            }
        }

        /// <summary>
        /// Passes the end of IME composition to the active text or table editor, checking text
        /// first so that only one of them receives it.
        /// </summary>
        private void pnlView_ImeEndComposition()
        {
            if (_curGText != null)
            {
                _curGText.OnImeEndComposition();
            }
            else if (_curGTable != null)
            {
                _curGTable.OnImeEndComposition();
            }
        }
        /// <summary>
        /// Derives one summary font from a text item and reports it through GText_FontCallBack;
        /// items that are null or contain only whitespace report nothing.
        /// </summary>
        private void SetSelectTextBox(MyGraphics.GText gt)
        {
            if (gt != null)
            {
                // Any paragraph whose ToString is not blank after trimming counts as content; an
                // empty paragraph list leaves this false.
                bool hasChar = false;
                if (gt.paragraphitem.Count > 0)
                {
                    foreach (MyGraphics.ParagraphItem item in gt.paragraphitem)
                    {
                        if (item.ToString().Trim() != "")
                        {
                            hasChar = true;
                            break;
                        }
                    }
                }
                if (hasChar)
                {
                    // Starts from a copy of the current font with every style flag cleared, so the
                    // flags below come only from the characters that are scanned.
                    MyGraphics.TFont font = this.CurrentFont().Copy();
                    font.Bold = false;
                    font.UnderLine = false;
                    font.Rim = false;
                    font.Shading = false;
                    font.Effect = MyGraphics.TextEffect.None;
                    // Starting at zero means the first character always sets the size and family;
                    // the name given here is kept only if the row has no characters.
                    float fontsize = 0;
                    string name = "黑体";
                    bool italic = false;

                    // 判断选择文字中的字体大小, 粗体, 斜体, 下划线, 空心字, 阴影文字
                    for (int i = 0; i < gt.paragraphitem[0].rowItems[0].charItems.Count; i++)
                    {
                        // Only the characters of the first row in the first paragraph are scanned,
                        // even when the text has more rows or paragraphs.
                        MyGraphics.CharItem ci = gt.paragraphitem[0].rowItems[0].charItems[i];
                        MyGraphics.TFont cifont = gt.GetFont(ci.FontIndex);
                        // The largest size wins, and a tie keeps the earlier character, so for
                        // sizes 12, 18 and 18 the size is 18 and the family comes from the first
                        // 18-point character.
                        if (cifont.FontSize > fontsize)
                        {
                            fontsize = cifont.FontSize;
                            name = cifont.FamilyName;
                        }
                        // Style flags are OR-ed, so a single bold or underlined character marks
                        // the whole summary font that way.
                        italic |= cifont.Italic;
                        font.Bold |= cifont.Bold;
                        font.UnderLine |= cifont.UnderLine;
                        font.Rim |= cifont.Rim;
                        if (cifont.Shading)
                        {
                            // The shading style is overwritten by each shaded character, so the
                            // last shaded one in the row decides it.
                            font.Shading |= cifont.Shading;
                            font.ShadingStyle = cifont.ShadingStyle;
                        }
                        if (cifont.Effect != MyGraphics.TextEffect.None)
                        {
                            // Likewise, the last character with a non-None effect decides the
                            // effect.
                            font.Effect = cifont.Effect;
                        }
                        font.FontSize = fontsize;
                        font.FamilyName = name;
                    }

                    // Vivaldi is always reported as italic, whatever the characters' own italic
                    // flags say; other families take the OR-ed italic value.
                    if (font.FamilyName == "Vivaldi")
                    {
                        font.Italic = true;
                    }
                    else
                    {
                        font.Italic = italic;
                    }

                    GText_FontCallBack(font);
                }
            }
        }

        /// <summary>
        /// Dispatches a double-click on the page. It first closes an open polygon, then forwards to
        /// an active in-place editor, then searches _gItems from the top for text or tables to
        /// edit, and finally opens the dialog that matches the selected, hit item.
        /// </summary>
        private void pnlView_MouseDoubleClick(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (CurrentJob == CurrentJobs.Polygon)
            {
                // Closing the polygon ends the drawing job and releases the cursor clip, whether
                // or not a shape is actually created.
                this._job = CurrentJobs.None;
                this._bMouseMove = false;
                this._bMouseDown = false;
                Cursor.Clip = Rectangle.Empty;

                // With fewer than two collected points there is no shape to keep, so the points
                // are discarded and the polygon tool is unchecked.
                if (this._lsPointTmp.Count < 2)
                {
                    this._lsPointTmp.Clear();
                    this._lsPointTmp.TrimExcess();
                    _ctrlToolStripButtons.SetChecked(this.tsbToolsPolygon, false);
                    return;
                }

                // The last collected point is dropped before the count is checked, so three
                // collected points leave two. That case only repaints the rubber-band line and
                // creates no polygon.
                this._lsPointTmp.RemoveAt(this._lsPointTmp.Count - 1);

                if (this._lsPointTmp.Count >= 3)
                {
                    // The current selection is dropped before the new polygon is added and
                    // selected on its own.
                    DropSelection();

                    // 调整点坐标为视图坐标
                    for (int i = 0; i < this._lsPointTmp.Count; i++)
                    {
                        // Points are converted with PtToView before the path is built; Zoom then
                        // scales the new item to the current zoom factor.
                        this._lsPointTmp[i] = (PointF)PtToView(Point.Truncate(this._lsPointTmp[i]));
                    }

                    GraphicsPath gp = new GraphicsPath();
                    gp.AddLines(this._lsPointTmp.ToArray());
                    // CloseFigure joins the last point back to the first, so the user never has to
                    // click the starting point again.
                    gp.CloseFigure();

                    MyGraphics.GPolygon gitem = new MyGraphics.GPolygon(gp);
                    gitem.SetForeColor(this._clrCurrentColor);

                    gitem.Zoom(this._fZoom);
                    Region rgn = RegionToClient(gitem.GetRgn());
                    this.pnlView.Invalidate(rgn);
                    rgn.Dispose();

                    // The undo record uses Count - 1 because the polygon was just appended, so
                    // that is its index.
                    this._gItems.Add(gitem);
                    AddUndo(MyGraphics.DataRecordType.DRTObjectAdd, this._gItems.Count - 1, gitem);

                    SetSelectedItems(gitem, Keys.None);
                    RefreshPreview(this._nCurrentPage);
                }
                else if (this._lsPointTmp.Count == 2)
                {
                    // The region of the line between the two remaining points, at width 1, is
                    // invalidated to erase the preview line.
                    Region rgn = MyGraphics.Line.GetPreviewRgn(Point.Truncate(this._lsPointTmp[0]), Point.Truncate(this._lsPointTmp[1]), 1);
                    this.pnlView.Invalidate(RegionToClient(rgn));
                    rgn.Dispose();
                }

                // Both outcomes share this cleanup. The point list is emptied and trimmed, and the
                // toolbar button and menu item are unchecked.
                this._lsPointTmp.Clear();
                this._lsPointTmp.TrimExcess();
                _ctrlToolStripButtons.SetChecked(this.tsbToolsPolygon, false);
                this.mniInsertPolygon.Checked = false;
                UpdataPageLen();
                return;
            }


            // Builds panel-content coordinates. In WinForms, AutoScrollPosition is negative when
            // scrolled, so subtracting it adds the scroll offset: e.X = 150 with X = -50 gives
            // 200.
            MouseEventArgs mea = new MouseEventArgs(e.Button, e.Clicks, e.X - pnlView.AutoScrollPosition.X, e.Y - pnlView.AutoScrollPosition.Y, e.Delta);
            if (this._fZoom != 1.0f)
            {
                // Divides by the zoom factor and rounds to nearest: 200 at zoom 2.0 gives
                // (int)(100 + 0.5) = 100.
                mea = new MouseEventArgs(e.Button, e.Clicks, (int)(mea.X / this._fZoom + 0.5f), (int)(mea.Y / this._fZoom + 0.5f), e.Delta);

            }
            // While a text or table is being edited, the double-click belongs to that editor and
            // no other item is considered.
            if (this._curGText != null)
            {
                this._curGText.OnMouseDoubleClick(sender, mea);
                return;
            }
            if (this._curGTable != null)
            {
                this._curGTable.OnMouseDoubleClick(sender, mea);
                return;
            }

            // Holds the first result other than -1 returned by a non-text, non-table item; -1
            // means nothing has been hit yet.
            int hitTestDetail = -1;
            // 置顶对象(find to)
            for (int i = this._gItems.Count - 1; i >= 0; i--)
            {
                // The loop runs from the end of _gItems so that the item drawn on top is tested
                // first.
                MyGraphics.GBase item = (MyGraphics.GBase)this._gItems[i];
                if (item.ObjectID == MyGraphics.ObjectIDs.Text)
                {
                    // Hit tests use the stored _ptPre converted with PtToView, not the mea
                    // position built above.
                    if (item.HitTest(PtToView(_ptPre)) == 0)
                    {
                        // Rotated or flipped text is not edited in place. continue also skips the
                        // break check below, so the search goes on to the items underneath.
                        if (item.Angle != 0 || item.FlipType != RotateFlipType.RotateNoneFlipNone)
                        {
                            continue;
                        }

                        // Editing mode starts here. Tools are disabled, the item becomes
                        // _curGText, and the panel becomes its parent.
                        this.EnableTools(false);				// 当鼠标点击文字对象时，禁用工具栏按钮
                        this._curGText = (MyGraphics.GText)item;
                        this._curGText.Parent = this.pnlView;
                        this._curGText.IsSelected = true;
                        Region rgn = this._curGText.GetRgn();
                        SetSelectedItems(this._curGText, Keys.None);

                        // The callbacks are wired before BeginEdit so that font and selection
                        // changes raised when editing starts reach this form.
                        this._curGText.FontCallBack = new MyGraphics.FontCallBackHandler(this.GText_FontCallBack);
                        this._curGText.SelectionChangedCallBack = new MyGraphics.SelectionChangedCallBackHandler(this.GText_TextSelectionChangedCallBack);
                        this._curGText.UndoRedoCallBack = new MyGraphics.UndoRedoCallBackHandler(this.GText_UndoRedoCallBack);
                        // BeginEdit receives the same converted _ptPre point used for the hit
                        // test, so editing starts at the clicked position.
                        this._curGText.BeginEdit(PtToView(this._ptPre));
                        this._curGText.ScrollCallBack = new MyGraphics.ScrollHandler(this.GText_ScrollCallBack);
                        this.pnlView.Invalidate(RegionToClient(rgn));

                        // Update ToolsStrip
                        SetCutCopyPasteState(false, false, this.CanPaste(), 4);
                        Cursor.Clip = Rectangle.Empty;
                        this._job = CurrentJobs.None;
                        this._bMouseMove = false;
                        this._bMouseDown = false;
                        // The flag is cleared while the vertical-text button is synced to the item
                        // and set again afterwards, so anything reading it during that assignment
                        // sees false.
                        this._bNeedChangeFont = false;
                        this.tsbTextVertical.Checked = this._curGText.VerticalText;
                        this._bNeedChangeFont = true;

                        return;
                    }
                }
                else if (item.ObjectID == MyGraphics.ObjectIDs.Table)
                {
                    if (item.HitTest(PtToView(_ptPre)) == 0)
                    {
                        if (item.Angle != 0 || item.FlipType != RotateFlipType.RotateNoneFlipNone)
                        {
                            continue;
                        }

                        // A table enters editing the same way as text, but its cell-selection
                        // callback is also wired, and the click is replayed as a mouse-down.
                        this._curGTable = (MyGraphics.GTable)item;
                        this._curGTable.Parent = this.pnlView;
                        this._curGTable.IsSelected = true;
                        Region rgn = this._curGTable.GetRgn();
                        SetSelectedItems(this._curGTable, Keys.None);

                        this._curGTable.FontCallBack = new MyGraphics.FontCallBackHandler(this.GTable_FontCallBack);
                        this._curGTable.TextSelectionChangedCallBack = new MyGraphics.SelectionChangedCallBackHandler(this.GTable_TextSelectionChangedCallBack);
                        this._curGTable.UndoRedoCallBack = new MyGraphics.UndoRedoCallBackHandler(this.GTable_UndoRedoCallBack);
                        this._curGTable.SelectedCellsChangedCallBack = new MyGraphics.CollectionChangedCallBackHandler(this.GTable_SelectedCellsChangedCallBack);
                        this._curGTable.OnMouseDown(sender, mea);		// 使得在其内的文字有光标
                        // CheckCallBackState runs only after all table callbacks are assigned,
                        // because the table needs them in place.
                        this._curGTable.CheckCallBackState();

                        this.pnlView.Invalidate(RegionToClient(rgn));

                        // Update ToolsStrip
                        SetCutCopyPasteState(false, false, this._curGTable.CanPaste());
                        Cursor.Clip = Rectangle.Empty;
                        this._job = CurrentJobs.None;
                        this._bMouseMove = false;
                        this._bMouseDown = false;
                        this.EnableTools(false);	// 当鼠标点击表格对象时，禁用工具栏按钮
                        return;
                    }
                }
                else if (hitTestDetail == -1)
                {
                    // Only the first non-text, non-table item that returns something other than -1
                    // is recorded; items below it are no longer tested.
                    hitTestDetail = item.HitTest(PtToView(_ptPre));
                }

                // 如果仍没有找到合适的对象并且已经命中了一些对象，退出循环
                if (hitTestDetail == 0)
                {
                    break;
                }
            }


            // When nothing was hit, or only rotated or flipped text or tables were hit, the
            // double-click does nothing.
            if (hitTestDetail == -1)	// hit nothing
            {
                return;
            }

            // 在(!found) ，命中和(do hitTest with selected) 之间有一般对象的粒度是比较小的，为了
            // 避免这种情况，需要对已选对象进行命中测试，以使得鼠标双击不会错过对象。

            MyGraphics.GBase hitTestItem = null;
            // -1 cast to ObjectIDs marks that no dialog target was found yet; the final branch of
            // the dispatch returns on it.
            MyGraphics.ObjectIDs objid = (MyGraphics.ObjectIDs)(-1);

            // From here on the target comes from the selection, not from the item found by the
            // search, and only a left-button double-click with something selected continues.
            if (_selectedItems.Count == 0 || e.Button != MouseButtons.Left)
            {
                return;
            }

            // 仅有一个对象被选择，直接处理
            if (_selectedItems.Count == 1)
            {
                // With one selected item, any result other than -1 from its hit test picks its
                // type.
                hitTestItem = (MyGraphics.GBase)_selectedItems[0];
                if (hitTestItem.HitTest(PtToView(_ptPre)) != -1)
                {
                    objid = hitTestItem.ObjectID;
                }
            }
            else
            {
                for (int i = 0; i < _selectedItems.Count; i++)
                {
                    // With several selected items, the first one hit that is not a table or text
                    // picks the type, and the selection is then narrowed to that item.
                    hitTestItem = (MyGraphics.GBase)_selectedItems[i];
                    if (hitTestItem.HitTest(PtToView(_ptPre)) != -1 && hitTestItem.ObjectID != MyGraphics.ObjectIDs.Table && hitTestItem.ObjectID != MyGraphics.ObjectIDs.Text)
                    {
                        objid = hitTestItem.ObjectID;
                        break;
                    }
                }
                if (objid != 0)
                {
                    SetSelectedItems(hitTestItem, Keys.None);
                }
            }

            // Any pending key state and job are cleared before a dialog opens.
            this._keyPressed = Keys.None;
            this._job = CurrentJobs.None;
            if (this._curGTable != null && _selectedItems.Count == 1)
            {
                return;
            }

            // 处理对象编辑，预览
            if (objid == MyGraphics.ObjectIDs.BarCode)
            {
                // Each dialog branch keeps the old region and index first, because the item in
                // _gItems is replaced and both areas need repainting.
                Region rgn = hitTestItem.GetRgn();
                int index = _gItems.IndexOf(hitTestItem);

                frmBarCode frm = new frmBarCode();
                // The dialog is given a copy, so cancelling leaves the placed barcode untouched.
                // On OK, a copy of the dialog's output replaces it at the same index.
                frm.BarCodeInput = (MyGraphics.BarCode)hitTestItem.Copy();
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    MyGraphics.BarCode barCode = (MyGraphics.BarCode)frm.BarCodeOutput.Copy();
                    rgn.Union(barCode.GetRgn());

                    // Output from the dialog is scaled to the view's zoom before it is stored,
                    // matching how the other items in _gItems are held.
                    barCode.Zoom(this._fZoom);
                    this._gItems[index] = barCode;

                    SetSelectedItems(barCode, Keys.None);
                    this.pnlView.Invalidate(RegionToClient(rgn));
                    RefreshPreview(this._nCurrentPage);
                    UpdataPageLen();
                }
            }
            else if (objid == MyGraphics.ObjectIDs.PageFrame)
            {
                Region rgn = hitTestItem.GetRgn();
                int index = _gItems.IndexOf(hitTestItem);

                frmPageFrame frm = new frmPageFrame();
                frm.PageFrameInput = (MyGraphics.PageFrame)hitTestItem.Copy();
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    MyGraphics.PageFrame pf = (MyGraphics.PageFrame)frm.PageFrameOutput.Copy();
                    rgn.Union(pf.GetRgn());

                    pf.Zoom(this._fZoom);
                    this._gItems[index] = pf;

                    SetSelectedItems(pf, Keys.None);
                    pnlView.Invalidate(RegionToClient(rgn));
                    // Only these two frame types update the page length; other frame types only
                    // refresh the preview.
                    if (pf.FrameType == MyGraphics.FrameType.SquareAndInnerAndOuter || pf.FrameType == MyGraphics.FrameType.SquareAndInner)
                    {
                        UpdataPageLen();
                    }
                    else
                    {
                        RefreshPreview(this._nCurrentPage);
                    }
                }
            }
            else if (objid == MyGraphics.ObjectIDs.SerialNumber)
            {
                // The serial-number branch starts from an empty region and repaints the new item's
                // region after the dialog, instead of uniting old and new regions.
                Region rgn = new Region(Rectangle.Empty);
                MyGraphics.SerialNumber sn;
                int index = _gItems.IndexOf(hitTestItem);

                sn = (MyGraphics.SerialNumber)hitTestItem;
                frmSerialNumber frm = new frmSerialNumber();
                frm.SNInput = (MyGraphics.SerialNumber)sn.Copy();
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    this.pnlView.Invalidate(RegionToClient(rgn));

                    rgn.MakeEmpty();
                    // The dialog's output object itself is stored, not a copy of it.
                    sn = frm.SNOutput;
                    sn.Zoom(this._fZoom);
                    rgn = sn.GetRgn();
                    this._gItems[index] = sn;
                    SetSelectedItems(sn, Keys.None);

                    this.pnlView.Invalidate(RegionToClient(rgn));
                    this.RefreshPreview(this._nCurrentPage);
                    UpdataPageLen();
                }
            }
            else if (objid == MyGraphics.ObjectIDs.DateTime)
            {
                // Date and time items repaint the old area first, then replace the region with the
                // new item's region after zooming.
                Region rgn = hitTestItem.GetRgn();
                MyGraphics.GDateTime dt;
                int index = _gItems.IndexOf(hitTestItem);

                dt = (MyGraphics.GDateTime)hitTestItem;
                frmDateTime frm = new frmDateTime();
                frm.Input = (MyGraphics.GDateTime)dt.Copy();
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    this.pnlView.Invalidate(RegionToClient(rgn));

                    rgn.MakeEmpty();
                    dt = frm.Output;
                    dt.Zoom(this._fZoom);
                    rgn = dt.GetRgn();
                    this._gItems[index] = dt;
                    SetSelectedItems(dt, Keys.None);
                    pnlView.Invalidate(RegionToClient(rgn));
                    this.RefreshPreview(this._nCurrentPage);
                    UpdataPageLen();
                }
            }
            else if (objid == MyGraphics.ObjectIDs.Image)
            {
                Region rgn = hitTestItem.GetRgn();
                int index = this._gItems.IndexOf(hitTestItem);

                frmImage frm = new frmImage();
                // The image dialog gets the page origin as margin plus offset. It receives the
                // placed item itself rather than a copy, and frm.Item is written back at the same
                // index.
                frm.PageMargin = new Point(this._ptMargin.X + this._ptOffset.X, this._ptMargin.Y + this._ptOffset.Y);
                frm.Item = (MyGraphics.GImage)hitTestItem;
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    frm.Item.Zoom(this._fZoom);
                    this._gItems[index] = frm.Item;
                    rgn.Union(frm.Item.GetRgn());
                    this.SetSelectedItems(frm.Item, Keys.None);
                    pnlView.Invalidate(RegionToClient(rgn));

                    RefreshPreview(this._nCurrentPage);
                    this.UpdataPageLen();
                }
            }
            else if (objid == MyGraphics.ObjectIDs.Barbola)
            {
                Region rgn = hitTestItem.GetRgn();
                int index = this._gItems.IndexOf(hitTestItem);

                frmBarbola frm = new frmBarbola();
                // The graph dialog follows the same pattern, with the margin plus offset origin
                // and the item itself passed in.
                frm.PageMargin = new Point(this._ptMargin.X + this._ptOffset.X, this._ptMargin.Y + this._ptOffset.Y);
                frm.Item = (MyGraphics.GBarbola)hitTestItem;
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    frm.Item.Zoom(this._fZoom);
                    this._gItems[index] = frm.Item;
                    rgn.Union(frm.Item.GetRgn());
                    this.SetSelectedItems(frm.Item, Keys.None);
                    pnlView.Invalidate(RegionToClient(rgn));

                    RefreshPreview(this._nCurrentPage);
                    this.UpdataPageLen();
                }
            }
            else if (objid == MyGraphics.ObjectIDs.Portrait)
            {
                Region rgn = hitTestItem.GetRgn();
                int index = this._gItems.IndexOf(hitTestItem);

                frmInsertPortrait frm = new frmInsertPortrait();
                frm.PageMargin = new Point(this._ptMargin.X + this._ptOffset.X, this._ptMargin.Y + this._ptOffset.Y);
                // Portrait, sign and picture-set dialogs receive the item itself, while a copy of
                // their output is stored.
                frm.Input = (MyGraphics.GPortrait)hitTestItem;
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    MyGraphics.GPortrait gp = (MyGraphics.GPortrait)frm.Output.Copy();
                    gp.Zoom(this._fZoom);
                    this._gItems[index] = gp;
                    rgn.Union(gp.GetRgn());
                    this.SetSelectedItems(gp, Keys.None);
                    pnlView.Invalidate(RegionToClient(rgn));
                    RefreshPreview(this._nCurrentPage);
                    this.UpdataPageLen();
                }
            }
            else if (objid == MyGraphics.ObjectIDs.Signs)
            {
                Region rgn = hitTestItem.GetRgn();
                int index = this._gItems.IndexOf(hitTestItem);

                frmInsertSigns frm = new frmInsertSigns();
                frm.PageMargin = new Point(this._ptMargin.X + this._ptOffset.X, this._ptMargin.Y + this._ptOffset.Y);
                frm.Input = (MyGraphics.GSigns)hitTestItem;
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    MyGraphics.GSigns gp = (MyGraphics.GSigns)frm.Output.Copy();
                    gp.Zoom(this._fZoom);
                    this._gItems[index] = gp;
                    rgn.Union(gp.GetRgn());
                    this.SetSelectedItems(gp, Keys.None);
                    pnlView.Invalidate(RegionToClient(rgn));
                    RefreshPreview(this._nCurrentPage);
                    this.UpdataPageLen();
                }
            }
            else if (objid == MyGraphics.ObjectIDs.Barbolas)
            {
                Region rgn = hitTestItem.GetRgn();
                int index = this._gItems.IndexOf(hitTestItem);

                frmInsPicBarbolas frm = new frmInsPicBarbolas();
                frm.PageMargin = new Point(this._ptMargin.X + this._ptOffset.X, this._ptMargin.Y + this._ptOffset.Y);
                frm.Input = (MyGraphics.GBarbolas)hitTestItem;
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    MyGraphics.GBarbolas gp = (MyGraphics.GBarbolas)frm.Output.Copy();
                    gp.Zoom(this._fZoom);
                    this._gItems[index] = gp;
                    rgn.Union(gp.GetRgn());
                    this.SetSelectedItems(gp, Keys.None);
                    pnlView.Invalidate(RegionToClient(rgn));
                    RefreshPreview(this._nCurrentPage);
                    this.UpdataPageLen();
                }
            }
            else if (objid == MyGraphics.ObjectIDs.Calendar)
            {
                Region rgn = hitTestItem.GetRgn();
                int index = this._gItems.IndexOf(hitTestItem);

                frmInsertCalendar frm = new frmInsertCalendar();
                frm.PrintMargin = new Point(this._ptMargin.X + this._ptOffset.X, this._ptMargin.Y + this._ptOffset.Y);
                // The calendar and picture dialogs receive a copy through Input, and the page
                // origin through PrintMargin.
                frm.Input = (MyGraphics.GCalendar)hitTestItem.Copy();
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    MyGraphics.GCalendar gp = (MyGraphics.GCalendar)frm.Output.Copy();
                    gp.Zoom(this._fZoom);
                    this._gItems[index] = gp;
                    rgn.Union(gp.GetRgn());
                    this.SetSelectedItems(gp, Keys.None);
                    pnlView.Invalidate(RegionToClient(rgn));
                    RefreshPreview(this._nCurrentPage);
                    this.UpdataPageLen();
                }
            }
            else if (objid == MyGraphics.ObjectIDs.MakePicture)
            {
                Region rgn = hitTestItem.GetRgn();
                int index = this._gItems.IndexOf(hitTestItem);

                frmInsertMakePicture frm = new frmInsertMakePicture();
                frm.PrintMargin = new Point(this._ptMargin.X + this._ptOffset.X, this._ptMargin.Y + this._ptOffset.Y);
                frm.Input = (MyGraphics.GMakePicture)hitTestItem.Copy();
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    MyGraphics.GMakePicture gp = (MyGraphics.GMakePicture)frm.Output.Copy();
                    gp.Zoom(this._fZoom);
                    this._gItems[index] = gp;
                    rgn.Union(gp.GetRgn());
                    this.SetSelectedItems(gp, Keys.None);
                    pnlView.Invalidate(RegionToClient(rgn));
                    RefreshPreview(this._nCurrentPage);
                    this.UpdataPageLen();
                }
            }
            else if (objid == MyGraphics.ObjectIDs.FlowText)
            {
                Region rgn = hitTestItem.GetRgn();
                int index = this._gItems.IndexOf(hitTestItem);

                frmInsertFlowText frm = new frmInsertFlowText();
                // The flow-text dialog gets a copy through as, and its output is stored without
                // copying.
                frm.Input = hitTestItem.Copy() as MyGraphics.GFlowText;
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    MyGraphics.GFlowText gp = (MyGraphics.GFlowText)frm.Output;
                    gp.Zoom(this._fZoom);
                    this._gItems[index] = gp;
                    rgn.Union(gp.GetRgn());
                    this.SetSelectedItems(gp, Keys.None);
                    pnlView.Invalidate(RegionToClient(rgn));
                    RefreshPreview(this._nCurrentPage);
                    this.UpdataPageLen();
                }

            }
            else if (objid == MyGraphics.ObjectIDs.Word)
            {
                // Before editing, the zoom combo is switched to entry 3 and the whole panel is
                // repainted; the item is then edited through exRichTextBox, and APPClosed is
                // called back when that editing ends.
                this.tsbComZoom.SelectedIndex = 3;
                this.pnlView.Invalidate();

                Region rgn = hitTestItem.GetRgn();
                MyGraphics.GWord gp = (MyGraphics.GWord)hitTestItem;

                gp.APPClosedCallBack = new MyGraphics.CommonCallBackHandler(this.APPClosed);
                gp.BeginEdit(this.exRichTextBox);

                rgn.Union(gp.GetRgn());
                pnlView.Invalidate(RegionToClient(rgn));

                RefreshPreview(this._nCurrentPage);
                this.UpdataPageLen();
            }
            else if (objid == MyGraphics.ObjectIDs.DbText)
            {
                // bugfix:14803,14810,14956.当双击文字库，并且有对象被选中是，变化色不能被正确还原
                DropSelection();
                // Each double-click toggles all parts of a database text between selected and not
                // selected. Only when the result is fully selected is the item reselected and its
                // region repainted.
                MyGraphics.GDbText dbt = (MyGraphics.GDbText)hitTestItem;
                Region rgn = dbt.GetRgn();
                dbt.SetStateAll(!dbt.IsALlSelected());
                if (dbt.IsALlSelected())
                {
                    SetSelectedItems(hitTestItem, Keys.None);
                    rgn.Union(dbt.GetRgn());
                    this.pnlView.Invalidate(RegionToClient(rgn));
                }
            }
            else if (objid == MyGraphics.ObjectIDs.DbBarcode)
            {
                Region rgn = hitTestItem.GetRgn();
                int index = this._gItems.IndexOf(hitTestItem);

                frmDbBarcode frm = new frmDbBarcode();
                frm.Input = hitTestItem.Copy() as MyGraphics.GDbBarcode;
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    // The database barcode dialog receives a copy, and its output object is stored
                    // directly.
                    MyGraphics.GDbBarcode gp = frm.Output;
                    gp.Zoom(this._fZoom);
                    this._gItems[index] = gp;
                    rgn.Union(gp.GetRgn());
                    this.SetSelectedItems(gp, Keys.None);
                    pnlView.Invalidate(RegionToClient(rgn));
                    RefreshPreview(this._nCurrentPage);
                    this.UpdataPageLen();

                }

            }
            else if (objid == MyGraphics.ObjectIDs.MyExcel)
            {
                // do nothing
            }
            else if (objid == MyGraphics.ObjectIDs.ExtDbBarCode || objid == MyGraphics.ObjectIDs.ExtBarbola)		// 条码和图形库拉出属性页面
            {
                // do nothing;
            }
            else if (objid == (MyGraphics.ObjectIDs)(-1))
            {
                // No selected item was hit, so no dialog is opened.
                return;
            }
            else
            {
                // Every other type opens the general setup dialog for the whole selection, not
                // just the hit item.
                frmItemSetup frm = new frmItemSetup();
                frm.CopyData(_selectedItems);

                Region rgn = new Region(Rectangle.Empty);
                for (int i = 0; i < _selectedItems.Count; i++)
                {
                    hitTestItem = (MyGraphics.GBase)_selectedItems[i];
                    // Lines and rectangles also add their bounding rectangle to the repaint area,
                    // in addition to their region.
                    if (hitTestItem.ObjectID == MyGraphics.ObjectIDs.Line || hitTestItem.ObjectID == MyGraphics.ObjectIDs.Rectangle)
                    {
                        rgn.Union(RectToClient(hitTestItem.GetBound()));
                    }
                    rgn.Union(RegionToClient(hitTestItem.GetRgn()));
                }

                // The area is gathered both before the dialog (old shapes) and after OK (changed
                // shapes), so that both old and new outlines are repainted. The region is already
                // in client coordinates, so it is invalidated directly.
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    for (int i = 0; i < _selectedItems.Count; i++)
                    {
                        hitTestItem = (MyGraphics.GBase)_selectedItems[i];
                        rgn.Union(RegionToClient(hitTestItem.GetRgn()));
                        if (hitTestItem.ObjectID == MyGraphics.ObjectIDs.Line || hitTestItem.ObjectID == MyGraphics.ObjectIDs.Rectangle)
                        {
                            rgn.Union(RectToClient(hitTestItem.GetBound()));
                        }
                    }
                    this.pnlView.Invalidate(rgn);
                    this.RefreshPreview(this._nCurrentPage);
                }
            }



        }
    }
}
