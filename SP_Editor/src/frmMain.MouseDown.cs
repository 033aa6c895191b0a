/*
 * Routes each mouse press on the view panel to whichever mode is active. First, a pending
 * mirror-point pick takes the press and ends the handler. Next, a text or table being edited gets
 * the press and its own right-click menu. Otherwise a left press starts work that depends on _job:
 * hit-testing and selecting items, placing new text, or collecting line and polygon points. A
 * right press picks a context menu from the item under the cursor. The later move and release
 * handlers continue from the state set here, such as _job, _bMouseDown, _ptOrg, _nHitTest and the
 * cursor clip.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Linq;

using SPControls;
using SPDATA;
using MyGraphics;
using FileTypeRegist;






namespace SP_Editor
{
    public partial class frmMain : Form
    {

        private void pnlView_MouseDown(object sender, MouseEventArgs e)
        {
            SetFocus2View();
            //--镜象
            if (Matrix_Get_Point == 1)
            {
                // For the array copy the press gives the array dialog its point and shows it
                // again. Otherwise it supplies the final point straight to EndMirror. Either way,
                // the point is scaled by the zoom and rounded the same way as the general point
                // further down.
                if (_mtAction == MatrixActionType.Matrix)
                {
                    //先设置镜像界面位置
                    if (e.Button == MouseButtons.Left)
                    {
                        fm.SetXY((int)(e.X / _fZoom + 0.5f), (int)(e.Y / _fZoom + 0.5f));
                    }
                    fm.Items = _selectedItems;
                    fm._cbMouse = new MouseCallBack(this.MatrixMouseCallBack);
                    fm._cbOK = new OKCallBack(this.MatrixOKCallBack);
                    // The flag and the cursor clip are cleared before ShowDialog, because the
                    // modal dialog blocks here. Its mouse and OK callbacks then run against a view
                    // that no longer expects a mirror point.
                    Matrix_Get_Point = 0;
                    Cursor.Clip = Rectangle.Empty;
                    pnlView.Cursor = this._csrNone;
                    fm.ShowDialog(this);

                }
                else
                {
                    Matrix_Get_Point = 0;

                    Cursor.Clip = Rectangle.Empty;
                    pnlView.Cursor = this._csrNone;
                    EndMirror(new PointF((int)(e.X / _fZoom + 0.5f), (int)(e.Y / _fZoom + 0.5f)), this._mtAction);
                }

                return;
            }
            //--镜象--


            if (!IsKeyDown(_keyPressed))
            {
                // Drops a remembered modifier that is no longer held. A missed key-up therefore
                // cannot make this press add to the selection or toggle it.
                _keyPressed = Keys.None;
            }

            Point point = new Point(e.X, e.Y);
            // AutoScrollPosition is negative once the panel is scrolled, so subtracting it gives
            // document coordinates. For example, scrolled down 100 with e.Y = 50, ePoint.Y becomes
            // 150. The plain point stays relative to the visible client area.
            MouseEventArgs ePoint = new MouseEventArgs(e.Button, e.Clicks, e.X - pnlView.AutoScrollPosition.X, e.Y - pnlView.AutoScrollPosition.Y, e.Delta);

            if (_fZoom != 1f)
            {
                // Divides by the zoom and adds 0.5 before truncating, which rounds to the nearest
                // unit. At zoom 2, e.X = 300 gives 150 and e.X = 301 gives (int)151.0 = 151.
                point = new Point((int)(e.X / _fZoom + 0.5f), (int)(e.Y / _fZoom + 0.5f));
                ePoint = new MouseEventArgs(e.Button, e.Clicks, (int)(ePoint.X / _fZoom + 0.5f), (int)(ePoint.Y / _fZoom + 0.5f), e.Delta);
            }

            // While a text item is being edited, every press goes to it, and the rest of the
            // handler is skipped. The right-click menu copies its enabled states from the toolbar
            // buttons so the two stay consistent.
            if (_curGText != null)
            {
                _curGText.OnMouseDown(sender, ePoint);
                //判断鼠标右键，调出右键菜单
                if (e.Button == MouseButtons.Right)
                {
                    popTextCopy.Enabled = tsbComCopy.Enabled;
                    popTextCut.Enabled = tsbComCut.Enabled;
                    popTextPaste.Enabled = tsbComPaste.Enabled;
                    popTextDelete.Enabled = tsbComCopy.Enabled;
                    popText.Show(pnlView, new Point(e.X, e.Y));
                }
                return;
            }

            if (_curGTable != null)
            {
                // A table in edit mode gets the unzoomed, scroll-adjusted ePoint. The table
                // buttons are refreshed before the menu reads their Enabled state.
                _curGTable.OnMouseDown(sender, ePoint);
                SetTableButtonsState();
                if (e.Button == MouseButtons.Right)
                {
                    popTableCut.Enabled = tsbComCut.Enabled;
                    popTableCopy.Enabled = tsbComCopy.Enabled;
                    popTablePaste.Enabled = tsbComPaste.Enabled;
                    popTableSplit.Enabled = tsbTableSplitCell.Enabled;
                    popTableUnite.Enabled = tsbTableUniteCells.Enabled;

                    popTable.Show(pnlView, new Point(e.X, e.Y));
                }
                return;
            }

            if (e.Button == MouseButtons.Left)
            {
                _bMouseDown = true;
                // Confines the cursor to the panel on screen while the left button is down, so a
                // drag cannot leave the view. The Text case releases it at once because no drag
                // follows.
                Cursor.Clip = pnlView.RectangleToScreen(pnlView.ClientRectangle);
                _ptPre = _ptOrg = point;
                Region region = new Region(Rectangle.Empty);
                GBase gItem = null;
                int nItem = 0;

                switch (_job)
                {
                    // These jobs are already in progress, so a new press leaves them unchanged.
                    case CurrentJobs.Select:
                    case CurrentJobs.Move:
                    case CurrentJobs.Size:
                    case CurrentJobs.Rotate:
                        break;
                    case CurrentJobs.None:
                        _nHitTest = -1;
                        _nSizeMode = 1;
                        _nHitItemIndex = -1;
                        // Searches from the end of the list so the last-added item under the
                        // cursor wins. The break at the end means only that one item is handled.
                        for (nItem = _gItems.Count - 1; nItem >= 0; nItem--)
                        {
                            gItem = _gItems[nItem] as GBase;
                            if (gItem.PtInRgn(PtToView(point)))
                            {
                                if (gItem.IsSelected)
                                {
                                    _nHitTest = gItem.HitTest(PtToView(point));
                                    // Ctrl or Shift on the move area of an already selected item
                                    // toggles it off. The table in edit mode is dropped as well.
                                    if (_nHitTest == GUtil.HTMove &&
                                        (_keyPressed == Keys.ControlKey || _keyPressed == Keys.ShiftKey))
                                    {
                                        region.Union(gItem.GetRgn());
                                        gItem.IsSelected = false;
                                        _gItems[nItem] = gItem;
                                        pnlView.Invalidate(RegionToClient(region));
                                        region.MakeEmpty();
                                        SetSelectedItems(gItem, Keys.None);

                                        _curGTable = null;
                                        SetTableButtonsState();
                                    }
                                }
                                else
                                {
                                    if (gItem.ObjectID == ObjectIDs.Text)
                                    {
                                        GText gText = (GText)gItem;
                                        SetSelectTextBox(gText);
                                    }

                                    gItem.IsSelected = true;
                                    _gItems[nItem] = gItem;
                                    region.Union(gItem.GetRgn());
                                    _nHitTest = gItem.HitTest(PtToView(point));
                                    // Passing the held modifier lets SetSelectedItems decide
                                    // whether to add to the current selection or replace it.
                                    SetSelectedItems(gItem, _keyPressed);
                                    pnlView.Invalidate(RegionToClient(region));
                                    region.MakeEmpty();
                                }

                                _nHitItemIndex = nItem;
                                break;
                            }
                        }

                        // The loop fell through without a hit. Clicking empty space clears the
                        // selection unless Ctrl or Shift is held.
                        if (nItem < 0)
                        {
                            if (_keyPressed != Keys.ControlKey && _keyPressed != Keys.ShiftKey
                                && _selectedItems.Count > 0)
                            {
                                SetSelectedItems(null, Keys.None);
                            }
                        }

                        if (_nHitTest == GUtil.HTNone)
                        {
                            CurrentJob = CurrentJobs.Select;
                        }
                        else if (_nHitTest == GUtil.HTMove)
                        {
                            // Select and Move go through the CurrentJob property. The size and
                            // rotate cases below assign the _job field directly.
                            CurrentJob = CurrentJobs.Move;
                        }
                        else if (_nHitTest >= 1 && _nHitTest <= 8)
                        {
                            // Hit codes 1 through 8 and code 30 all lead to Size.
                            _job = CurrentJobs.Size;
                        }
                        else if (_nHitTest == 30)
                        {
                            _job = CurrentJobs.Size;
                        }
                        else if (_nHitTest >= 10 && _nHitTest <= 13)
                        {
                            _job = CurrentJobs.Rotate;
                            // Keeps the item whose rotate handle was hit for the later mouse
                            // handlers. gItem still holds the item the loop stopped on.
                            _curHitItem = gItem;
                        }
                        
                        
                        SetCursor(_nHitTest);
                        break;
                    case CurrentJobs.Text:
                        if (_curGTable != null)
                        {
                            _curGTable.IsSelected = false;
                            _curGTable = null;
                            SetTableButtonsState();
                        }
                        Cursor.Clip = Rectangle.Empty;
                        EnableTools(false);
                        TFont tFont = CurrentFont();
                        // Moves the new text's start point up by half the base font height, in the
                        // same zoomed units as point. A font 20 high shifts it up by 10.
                        point.Y -= tFont.BaseFont.Height / 2;
                        _curGText = new GText(pnlView, PtToView(point), tFont);

                        //--set handler
                        _curGText.FontCallBack = new FontCallBackHandler(this.GText_FontCallBack);
                        _curGText.SelectionChangedCallBack = new SelectionChangedCallBackHandler(this.GText_TextSelectionChangedCallBack);
                        _curGText.UndoRedoCallBack = new UndoRedoCallBackHandler(this.GText_UndoRedoCallBack);

                        _curGText.ScrollCallBack = new ScrollHandler(this.GText_ScrollCallBack);

                        //--set handler end

                        _curGText.BeginEdit();
                        _curGText.Zoom(_fZoom);
                        SetCutCopyPasteState(false, false, CanPaste(), 4);
                        _gItems.Add(_curGText);
                        SetSelectedItems(_curGText, Keys.None);
                        pnlView.Invalidate(RegionToClient(_curGText.GetRgn()));
                        _ctrlToolStripButtons.SetChecked(tsbToolsText, false);
                        // _bNeedChangeFont is held false only while the vertical-text button is
                        // synced to the new text, then restored to true.
                        _bNeedChangeFont = false;
                        tsbTextVertical.Checked = _curGText.VerticalText;
                        _bNeedChangeFont = true;
                        break;
                    case CurrentJobs.DrawLine:
                    case CurrentJobs.Rectangle:
                    case CurrentJobs.Ellipse:
                    case CurrentJobs.CutFrame:
                        if (_curGTable != null)
                        {
                            _curGTable.IsSelected = false;
                            _curGTable = null;
                            SetTableButtonsState();
                        }
                        // Starting a line, rectangle, ellipse or cut frame first clears any table
                        // editing and the current selection.
                        DropSelection();
                        break;
                    case CurrentJobs.FreeLine:
                        _lsPointTmp.Clear();
                        // Each freehand stroke starts from an empty point list. TrimExcess also
                        // releases the capacity left from the previous stroke.
                        _lsPointTmp.TrimExcess();
                        break;
                    case CurrentJobs.Polygon:
                        // Each left press adds one polygon vertex. The right-click branch below
                        // ends the shape.
                        _lsPointTmp.Add(point);
                        break;
                }
                region.Dispose();
            }

            if (e.Button == MouseButtons.Right)
            {
                if (_job == CurrentJobs.Polygon)
                {
                    // The final point is added twice, then the double-click handler runs to end
                    // the polygon just as a double-click would.
                    _lsPointTmp.Add(point);
                    _lsPointTmp.Add(point);
                    pnlView_MouseDoubleClick(sender, e);
                    return;
                }
                if (_curGTable != null && _curGTable.HitTest(PtToView(point)) != GUtil.HTNone)
                {
                    popTable.Show(pnlView, new Point(e.X, e.Y));
                    return;
                }

                // Items that apply only to text are hidden first. They become visible again only
                // when the loop below finds text under the cursor.
                popComLocation.Visible = false;
                popComRowSpacing.Visible = false;
                popComRS.Visible = false;
                popComTextJust.Visible = false;
                popComTJ.Visible = false;
                popComSeparator1.Visible = false;
                popComTextDirection.Visible = false;
                popComTD.Visible = false;
                popComTextFit.Visible = false;
                // Unlike the left-click search, this one walks the list from the start and acts on
                // the first matching item.
                foreach (GBase gb in _gItems)
                {
                    if (gb.ObjectID == ObjectIDs.Text && gb.HitTest(PtToView(point)) == GUtil.HTMove)
                    {
                        // Records the text's position in _ptOrg, so the location command on the
                        // menu can start from it.
                        _ptOrg = ((GText)gb).Position;
                        if (!gb.IsSelected)
                        {
                            gb.IsSelected = true;
                        }

                        SetSelectedItems(gb, Keys.None);
                        pnlView.Invalidate(RegionToClient(gb.GetRgn()));

                        popComLocation.Visible = true;
                        popComRowSpacing.Visible = true;
                        popComRS.Visible = true;
                        popComTextJust.Visible = true;
                        popComTJ.Visible = true;
                        popComSeparator1.Visible = true;
                        popComTextDirection.Visible = true;
                        popComTD.Visible = true;
                        popComTextFit.Visible = true;
                        // Leaves the loop and falls through to show the common menu, now with the
                        // text items enabled.
                        break;
                    }
                    else if (gb.ObjectID == ObjectIDs.PageFrame && gb.HitTest(PtToView(point)) == GUtil.HTMove)
                    {
                        if (!gb.IsSelected)
                        {
                            gb.IsSelected = true;
                        }
                        SetSelectedItems(gb, Keys.None);
                        pnlView.Invalidate(RegionToClient(gb.GetRgn()));

                        if (_pgSetup.SubPageCount > 1)
                        {
                            // With more than one sub-page the label gets an ellipsis, meaning the
                            // command asks for more input.
                            popPageFrameAuto.Text = "自动调整(&A)...";
                        }
                        else
                        {
                            popPageFrameAuto.Text = "自动调整(&A)";
                        }

                        // Menus are shown at the raw e.X and e.Y, because ContextMenuStrip.Show
                        // takes the control's client coordinates, not the zoomed or scrolled ones.
                        popPageFrame.Show(pnlView, new Point(e.X, e.Y));
                        return;
                    }
                    else if ((gb.ObjectID == ObjectIDs.Image || gb.ObjectID == ObjectIDs.SPNomenClature))
                    {
                        if (gb.HitTest(PtToView(point)) == GUtil.HTMove)
                        {
                            if (!gb.IsSelected)
                            {
                                gb.IsSelected = true;
                            }
                            SetSelectedItems(gb, Keys.None);
                            pnlView.Invalidate(RegionToClient(gb.GetRgn()));

                            popImage.Show(pnlView, new Point(e.X, e.Y));
                            return;
                        }
                    }
                    else if (gb.ObjectID == ObjectIDs.DBEdit && gb.HitTest(PtToView(point)) == GUtil.HTMove)
                    {
                        if (!gb.IsSelected)
                        {
                            gb.IsSelected = true;
                        }
                        SetSelectedItems(gb, Keys.None);
                        pnlView.Invalidate( RegionToClient(  gb.GetRgn()));

                        popDbEdit.Show(pnlView, new Point(e.X, e.Y));
                        return;
                    }
                    else if (gb.HitTest(PtToView(point)) != GUtil.HTNone)
                    {
                        // Any other item under the cursor suppresses the menu entirely. Only empty
                        // space or text reaches popCommon.
                        return;
                    }
                }
                popCommon.Show(pnlView, new Point(e.X, e.Y));
            }
        }
    }
}
