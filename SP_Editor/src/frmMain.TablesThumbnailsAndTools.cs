/*
 * Handles the table menu and toolbar, help, the page-thumbnail strip and the drawing-tool buttons
 * of the main editor form. Table commands act on the table being edited in _curGTable and then
 * refresh that page's thumbnail, and the page length where sizes change. The thumbnail strip keeps
 * _pageItems, _nCurrentPage and _nCertainPage in step with each page's DestRect. Each page gets a
 * slot iWidth/2 pixels tall, where iWidth is the panel width minus 16, and clicks, drag lines and
 * new pages all work out their slot from that rule. Dragging runs MouseDown, then MouseMove, then
 * MouseUp and calls MovePage, sharing _bBeginDrag, _ptOrg and _ptPre.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO;
using MyGraphics;
using SPControls;
using SPDATA;
using System.Collections.Generic;

namespace SP_Editor
{
    public partial class frmMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Opens the border and shading settings of the table being edited. The thumbnail is
        /// redrawn only when SetBorderAndShading reports a change, and focus goes back to the table
        /// in every case.
        /// </summary>
        private void mniTableBS_Click(object sender, System.EventArgs e)
        {
            if (_curGTable != null)
            {
                if(_curGTable.SetBorderAndShading())
                {
                    RefreshPreview(_nCurrentPage);
                }
                _curGTable.ReFocus();
            }
        }

        /// <summary>
        /// Fills the table property dialog from the current table and applies it only on OK. Focus
        /// goes back to the table even when the dialog is cancelled.
        /// </summary>
        private void mniTableAttribute_Click(object sender, System.EventArgs e)
        {
            if (_curGTable != null)
            {
                frmTableProperties frm = new frmTableProperties();
                _curGTable.InitPropertyForm(ref frm);
                // The dialog gets the page origin in view coordinates, which is the margin plus
                // the view offset, the same point that new images are placed at.
                frm.PageMargin = new PointF(_ptMargin.X + _ptOffset.X, _ptMargin.Y + _ptOffset.Y);
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    _curGTable.SetTalbeProperties(frm);
                    RefreshPreview(_nCurrentPage);
                }
                _curGTable.ReFocus();
            }
        }

        /// <summary>
        /// Lets the user type a row height. GetRowHeight returns a pair of values: the smaller
        /// becomes the dialog's minimum and the larger its starting value. For (12, 20) the minimum
        /// is 12 and the field starts at 20.
        /// </summary>
        private void mniTableRHSpecify_Click(object sender, System.EventArgs e)
        {
            if (_curGTable != null)
            {
                SizeF sz = _curGTable.GetRowHeight();
                frmTableRCSet frm = new frmTableRCSet();
                frm.Title = "指定行高";
                frm.MinValue = Math.Min(sz.Width, sz.Height);
                frm.Value = Math.Max(sz.Width, sz.Height);
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    _curGTable.SetRowHeight(frm.Value);
                    RefreshPreview(_nCurrentPage);
                    // A change in row height can move content further down the page, so the page
                    // length is recalculated after the thumbnail.
                    UpdataPageLen();
                }
                _curGTable.ReFocus();
            }
        }

        /// <summary>
        /// Fits the row height to its content, then refreshes the thumbnail and page length the
        /// same way as setting a height by hand.
        /// </summary>
        private void mniTableRHFit_Click(object sender, System.EventArgs e)
        {
            if (_curGTable != null)
            {
                _curGTable.FitRowHeight();
                RefreshPreview(_nCurrentPage);
                UpdataPageLen();
                _curGTable.ReFocus();
            }
        }

        /// <summary>
        /// Same flow as the row-height dialog but for column width: the smaller of the two returned
        /// values is the minimum and the larger is the starting value.
        /// </summary>
        private void mniTableCWSpecify_Click(object sender, System.EventArgs e)
        {
            if (_curGTable != null)
            {
                SizeF sz = _curGTable.GetColumnWidth();
                frmTableRCSet frm = new frmTableRCSet();
                frm.Title = "指定列宽";
                frm.MinValue = Math.Min(sz.Width, sz.Height);
                frm.Value = Math.Max(sz.Width, sz.Height);
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    _curGTable.SetColumnWidth(frm.Value);
                    RefreshPreview(_nCurrentPage);
                    UpdataPageLen();
                }
                _curGTable.ReFocus();
            }
        }

        /// <summary>
        /// Fits the column width to its content, then refreshes the thumbnail, page length and
        /// table focus.
        /// </summary>
        private void mniTableCWFit_Click(object sender, System.EventArgs e)
        {
            if (_curGTable != null)
            {
                _curGTable.FitColumnWidth();
                RefreshPreview(_nCurrentPage);
                UpdataPageLen();
                _curGTable.ReFocus();
            }
        }

        /// <summary>
        /// Clicking the body of the split button repeats the last insert chosen from its drop-down,
        /// which is recorded in ImageIndex. An index with no case does nothing, and focus always
        /// goes back to the view.
        /// </summary>
        private void tsbTableInsert_ButtonClick(object sender, System.EventArgs e)
        {
            switch (tsbTableInsert.ImageIndex)
            {
                case 0:
                    tsmTableInsTable_Click(null, null);
                    break;
                case 1:
                    tsmTableInsRow_Click(null, null);
                    break;
                case 3:
                    tsmTableInsColumn_Click(null, null);
                    break;
            }
            SetFocus2View();
        }

        /// <summary>
        /// Each drop-down item first makes itself the button's remembered action by setting its
        /// image and tooltip, then runs the matching menu handler.
        /// </summary>
        private void tsmTableInsTable_Click(object sender, System.EventArgs e)
        {
            tsbTableInsert.ImageIndex = 0;
            tsbTableInsert.ToolTipText = tsmTableInsTable.ToolTipText;
            mniTableInsTable_Click(null, null);
        }

        private void tsmTableInsRow_Click(object sender, System.EventArgs e)
        {
            tsbTableInsert.ImageIndex = 1;
            tsbTableInsert.ToolTipText = tsmTableInsRow.ToolTipText;
            mniTableInsRow_Click(null, null);
        }

        private void tsmTableInsColumn_Click(object sender, System.EventArgs e)
        {
            tsbTableInsert.ImageIndex = 3;
            tsbTableInsert.ToolTipText = tsmTableInsColumn.ToolTipText;
            mniTableInsColumn_Click(null, null);
        }

        /// <summary>
        /// Repeats the last delete chosen from the drop-down, read from ImageIndex as for the
        /// insert button. Unlike the insert button, it does not send focus back to the view.
        /// </summary>
        private void tsbTableDelete_ButtonClick(object sender, System.EventArgs e)
        {
            switch (tsbTableDelete.ImageIndex)
            {
                case 5:
                    tsmTableDelTable_Click(null, null);
                    break;
                case 7:
                    tsmTableDelRow_Click(null, null);
                    break;
                case 9:
                    tsmTableDelColumn_Click(null, null);
                    break;
                default:
                    break;
            }
        }

        private void tsmTableDelTable_Click(object sender, System.EventArgs e)
        {
            tsbTableDelete.ImageIndex = 5;
            tsbTableDelete.ToolTipText = tsmTableDelTable.ToolTipText;
            mniTableDelTable_Click(null, null);
        }

        private void tsmTableDelRow_Click(object sender, System.EventArgs e)
        {
            tsbTableDelete.ImageIndex = 7;
            tsbTableDelete.ToolTipText = tsmTableDelRow.ToolTipText;
            mniTableDelRow_Click(null, null);
        }

        private void tsmTableDelColumn_Click(object sender, System.EventArgs e)
        {
            tsbTableDelete.ImageIndex = 9;
            tsbTableDelete.ToolTipText = tsmTableDelColumn.ToolTipText;
            mniTableDelColumn_Click(null, null);
        }

        private void tsbTableUniteCells_Click(object sender, System.EventArgs e)
        {
            mniTableUniteCells_Click(null, null);
        }

        private void tsbTableSplitCell_Click(object sender, System.EventArgs e)
        {
            mniTableSplitCell_Click(null, null);
        }

        private void tsbTableAttribute_Click(object sender, System.EventArgs e)
        {
            mniTableAttribute_Click(null, null);
        }

        /// <summary>
        /// Applies the alignment stored in the button's Tag, which TableAlignButton_Click sets to
        /// the last alignment picked from the drop-down.
        /// </summary>
        private void tsbTableAlign_ButtonClick(object sender, System.EventArgs e)
        {
            if (_curGTable != null)
            {
                _curGTable.SetTextAlign((TableTextAlign)tsbTableAlign.Tag);
            }
        }

        /// <summary>
        /// Sets Checked on every drop-down item except tsmExcept, which keeps its state. Passing
        /// false clears the check from all the other alignments.
        /// </summary>
        private void SetTableAlignButtonState(bool bChecked, ToolStripMenuItem tsmExcept)
        {
            foreach (ToolStripMenuItem tsmTmp in tsbTableAlign.DropDown.Items)
            {
                if (tsmTmp != tsmExcept)
                {
                    tsmTmp.Checked = bChecked;
                }
            }
        }

        /// <summary>
        /// Shared handler for the nine alignment items. It unchecks the others, shows the picked
        /// item's image on the split button, applies the alignment to the table and stores it in
        /// Tag so that a click on the button body repeats it.
        /// </summary>
        private void TableAlignButton_Click(object sender, System.EventArgs e)
        {
            if (_curGTable == null) { return; }

            ToolStripMenuItem tsmTemp = sender as ToolStripMenuItem;
            SetTableAlignButtonState(false, tsmTemp);

            tsbTableAlign.Image = tsmTemp.Image;
            if (tsmTemp == this.tsmTableAlignTopLeft)
            {
                _curGTable.SetTextAlign(TableTextAlign.TopLeft);
                tsbTableAlign.Tag = TableTextAlign.TopLeft;
            }
            else if (tsmTemp == this.tsmTableAlignTopCenter)
            {
                _curGTable.SetTextAlign(TableTextAlign.TopCenter);
                tsbTableAlign.Tag = TableTextAlign.TopCenter;
            }
            else if (tsmTemp == this.tsmTableAlignTopRight)
            {
                _curGTable.SetTextAlign(TableTextAlign.TopRight);
                tsbTableAlign.Tag = TableTextAlign.TopRight;
            }

            else if (tsmTemp == this.tsmTableAlignCenterLeft)
            {
                _curGTable.SetTextAlign(TableTextAlign.CenterLeft);
                tsbTableAlign.Tag = TableTextAlign.CenterLeft;
            }
            else if (tsmTemp == this.tsmTableAlignCenterCenter)
            {
                _curGTable.SetTextAlign(TableTextAlign.CenterCenter);
                tsbTableAlign.Tag = TableTextAlign.CenterCenter;
            }
            else if (tsmTemp == this.tsmTableAlignCenterRight)
            {
                _curGTable.SetTextAlign(TableTextAlign.CenterRight);
                tsbTableAlign.Tag = TableTextAlign.CenterRight;
            }

            else if (tsmTemp == this.tsmTableAlignBottomLeft)
            {
                _curGTable.SetTextAlign(TableTextAlign.BottomLeft);
                tsbTableAlign.Tag = TableTextAlign.BottomLeft;
            }
            else if (tsmTemp == this.tsmTableAlignBottomCenter)
            {
                _curGTable.SetTextAlign(TableTextAlign.BottomCenter);
                tsbTableAlign.Tag = TableTextAlign.BottomCenter;
            }
            else if (tsmTemp == this.tsmTableAlignBottomRight)
            {
                _curGTable.SetTextAlign(TableTextAlign.BottomRight);
                tsbTableAlign.Tag = TableTextAlign.BottomRight;
            }
        }

        /// <summary>
        /// Finds the help file next to the executable: X:\dir\app.exe gives X:\dir\help.chm.
        /// </summary>
        private void mniHelpHelp_Click(object sender, System.EventArgs e)
        {
            string help = Path.Combine(Application.StartupPath, "help.chm");
            if (!File.Exists(help))
            {
                MessageBox.Show(this, "无法打开帮助文件！指定的文件不存在！", "提示");
                return;
            }
            // Process.Start with a file path opens the file with its associated shell handler
            // rather than running it; where no handler can open it, the reason is shown.
            try
            {
                System.Diagnostics.Process.Start(help);
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                MessageBox.Show(this, ex.Message, "提示");
            }
        }

        private void mniHelpAbout_Click(object sender, System.EventArgs e)
        {
            frmAbout frm = new frmAbout();
            frm.ShowDialog(this);
        }

        /// <summary>
        /// Loads the sample document from the executable's folder, building the path the same way
        /// as the help file.
        /// </summary>
        private void mniHelpTest_Click(object sender, EventArgs e)
        {
            string path = Application.ExecutablePath;
            int spit = path.LastIndexOf("\\");
            path = path.Substring(0, spit);
            string test = path + "\\test.lbs";
            if (!File.Exists(test))
            {
                MessageBox.Show(this, "无法打开文件！指定的文件不存在！", "提示");
                return;
            }
            // The selection is cleared before loading so that no selected item from the previous
            // document stays active.
            SetSelectedItems(null, System.Windows.Forms.Keys.None);
            if (LoadFile(test))
            {
                _nCurrentPage = 0;
                SetCurrentPage(_nCurrentPage);
            }
            else
            {
                // On a failed load the document path is cleared and the method returns early, so
                // the scroll range and position are left unchanged.
                _strFullDocPath = "";
                return;
            }
            ResetPreviewScrollRange();
            pnlPreview.AutoScrollPosition = new Point(0, 0);
        }

        /// <summary>
        /// Thumbnail height depends on panel width, so moving the splitter means recalculating
        /// every page rectangle and the scroll range.
        /// </summary>
        private void splView_SplitterMoved(object sender, System.Windows.Forms.SplitterEventArgs e)
        {
            ResetDestRect();
            ResetPreviewScrollRange();
        }

        /// <summary>
        /// Paints the thumbnail strip into an off-screen buffer and copies it to the screen in one
        /// step. Any exception during painting is swallowed, so a failed paint leaves the panel as
        /// it was.
        /// </summary>
        private void pnlPreview_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                Font fontTmp = new Font("宋体", 12, FontStyle.Bold);

                BufferedGraphicsContext contextTmp = BufferedGraphicsManager.Current;
                BufferedGraphics grafixTmp = contextTmp.Allocate(e.Graphics, pnlPreview.ClientRectangle);
                Graphics graphics = grafixTmp.Graphics;
                graphics.Clear(pnlPreview.BackColor);

                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

                int x = pnlPreview.AutoScrollPosition.X;
                int y = pnlPreview.AutoScrollPosition.Y;
                // Translating by AutoScrollPosition, which is zero or negative, lets each page
                // draw at its content position in DestRect while appearing scrolled.
                graphics.TranslateTransform(x, y);

                GPageItem pageTmp = null;
                // The clip rectangle is moved into content coordinates and widened by one pixel on
                // each side, so page edges on the clip border are redrawn.
                Rectangle rcClip = RectToView(this.pnlPreview.AutoScrollPosition, e.ClipRectangle);
                rcClip.Inflate(1, 1);
                for (int i = 0; i < _pageItems.Count; i++)
                {
                    pageTmp = (GPageItem)_pageItems[i];
                    
                    // The one-based page number is drawn in a box 17 wide and one line of the font
                    // high (16 with 宋体) at x = 2, level with the top of the page's thumbnail.
                    graphics.DrawString((i + 1).ToString(), fontTmp, Brushes.Black, new Rectangle(2, pageTmp.DestRect.Top, 17, fontTmp.Height), StringFormat.GenericTypographic);
                    pageTmp.DrawPreview(rcClip, graphics);
                }
                grafixTmp.Render();
                grafixTmp.Dispose();
                fontTmp.Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// The scroll range is first widened for one more page so the new page has room, and is
        /// then set again from the real list once rectangles are recalculated.
        /// </summary>
        private void popPreviewNewPage_Click(object sender, EventArgs e)
        {
            ResetPreviewScrollRange(_pageItems.Count + 1);
            SetCurrentPage(AddNewPageItem());

            ResetDestRect();
            ResetPreviewScrollRange();
            ScrollCertainPageToView();
        }

        /// <summary>
        /// Removes every page that is marked Focused. The loop runs backwards so that RemoveAt does
        /// not shift the indices still to be visited.
        /// </summary>
        private void popPreviewRemovePage_Click(object sender, EventArgs e)
        {
            int nCount = 0;
            GPageItem pageTmp = null;
            Rectangle rcTmp = Rectangle.Empty;
            for (int i = _pageItems.Count - 1; i >= 0; i--)
            {
                pageTmp = (GPageItem)_pageItems[i];
                if (pageTmp.Focused)
                {
                    if (i == _nCurrentPage)
                    {
                        // The removed current page's rectangle is kept so the pages after it can
                        // move up into its slot.
                        rcTmp = pageTmp.DestRect;
                    }
                    _pageItems.RemoveAt(i);
                    nCount++;
                }
            }
            _pageItems.TrimToSize();
            GC.Collect();

            // With a single removal, the pages from the current index onward each take the slot of
            // the page before them. For example, if page 2 of 5 is removed, the old page 3 gets
            // the freed rectangle and the old page 4 gets the old page 3's rectangle.
            if (nCount == 1)
            {
                // If the current index is now past the end, it steps back one page. If no pages
                // are left, a new page is appended so the document always has at least one page.
                if (_nCurrentPage >= _pageItems.Count)
                {
                    if (_nCurrentPage >= 1)
                    {
                        _nCurrentPage--;
                        SetCurrentPage(_nCurrentPage);
                    }
                    else
                    {
                        _nCurrentPage = -1;
                        SetCurrentPage(AddNewPageItem(_nCurrentPage));
                    }
                }
                else
                {
                    Rectangle rcTmp2;
                    GPageItem pageTmp2;
                    for (int i = _nCurrentPage; i < _pageItems.Count; i++)
                    {
                        pageTmp2 = (GPageItem)_pageItems[i];
                        rcTmp2 = pageTmp2.DestRect;
                        pageTmp2.DestRect = rcTmp;
                        rcTmp = rcTmp2;
                    }
                    SetCurrentPage(_nCurrentPage);
                }
            }
            else
            {
                // When several pages were removed, the slots are not shifted one by one: the
                // current index is clamped to the new last page and every rectangle is
                // recalculated.
                if (_pageItems.Count > 0)
                {
                    _nCurrentPage = Math.Min(_nCurrentPage, _pageItems.Count - 1);
                    ResetDestRect();
                    SetCurrentPage(_nCurrentPage);
                }
                else
                {
                    SetCurrentPage(AddNewPageItem(-1));
                }
            }
            pnlPreview.Invalidate();
            ResetPreviewScrollRange();
            ScrollCertainPageToView();
        }

        /// <summary>
        /// Removes every page after the current one. For 6 pages with current index 2,
        /// RemoveRange(3, 3) leaves pages 0 to 2.
        /// </summary>
        private void popPreviewRemoveBack_Click(object sender, EventArgs e)
        {
            _pageItems.RemoveRange(_nCurrentPage + 1, _pageItems.Count - 1 - _nCurrentPage);
            _pageItems.TrimToSize();
            GC.Collect();
            pnlPreview.Invalidate();
            ResetPreviewScrollRange();
            ScrollCertainPageToView();
        }

        /// <summary>
        /// The dialog's maximum is 50 minus the current page count, so the document never grows
        /// past 50 pages. The new pages are inserted after the anchor page _nCertainPage.
        /// </summary>
        private void popPreviewNewPages_Click(object sender, EventArgs e)
        {
            frmNewPages frm = new frmNewPages();
            frm.Maximum = 50 - _pageItems.Count;
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                AddNewPageItem(_nCertainPage, frm.Value);
                ResetPreviewScrollRange();
                ScrollCertainPageToView();
                pnlPreview.Invalidate();
                pnlPreview.Focus();
            }
        }

        /// <summary>
        /// Inserts nCount blank pages straight after nCertainIndex. When nCertainIndex is -1 or the
        /// last page, the pages are appended instead. The first new page becomes the current page.
        /// </summary>
        private void AddNewPageItem(int nCertainIndex, int nCount)
        {
            int iWidth = pnlPreview.Width - 16;
            int i = 0;
            int k = 0;
            GPageItem pageTmp = null;
            if (nCertainIndex != -1 && nCertainIndex != (_pageItems.Count - 1))
            {
                nCertainIndex++;
                i = nCertainIndex;
                k = 0;
                while (k < nCount)
                {
                    pageTmp = new GPageItem();
                    pageTmp.Background = CreateBackground(_pgSetup);
                    pageTmp.Parent = pnlView;
                    pageTmp.SourceRect = GetSourceRect(_pgSetup);
                    // Slot rule: page i starts at y = iWidth·i/2 + 7, and the rectangle is then
                    // shrunk by 4 and 2 pixels. For a 216 px panel, iWidth is 200, so page 2 gets
                    // (18, 207, 180, 92), which shrinks to (22, 209, 172, 88).
                    Rectangle rcTmp = new Rectangle(18, iWidth * i / 2 + 7, iWidth - 20, (iWidth / 2) - 8);
                    rcTmp.Inflate(-4, -2);
                    pageTmp.DestRect = rcTmp;
                    pageTmp.RefreshPreview();
                    _pageItems.Insert(i, pageTmp);
                    k++;
                    i++;
                }
            }
            else
            {
                nCertainIndex = _pageItems.Count;
                i = nCertainIndex;
                k = 0;
                while (k < nCount)
                {
                    pageTmp = new GPageItem();
                    pageTmp.Background = CreateBackground(_pgSetup);
                    pageTmp.Parent = pnlView;
                    pageTmp.SourceRect = GetSourceRect(_pgSetup);
                    Rectangle rcTmp = new Rectangle(18, iWidth * i / 2 + 7, iWidth - 20, (iWidth / 2) - 8);
                    rcTmp.Inflate(-4, -2);
                    pageTmp.DestRect = rcTmp;
                    pageTmp.RefreshPreview();
                    _pageItems.Add(pageTmp);
                    k++;
                    i++;
                }
            }
            // Pages inserted in the middle push later pages down, so their rectangles are
            // recalculated from scratch. Appended pages already got their correct slots in the
            // loop.
            if (_nCertainPage != -1)
            {
                ResetDestRect();
            }
            SetCurrentPage(nCertainIndex);
        }

        /// <summary>
        /// Works out which thumbnail is under the pointer, toggles its selection, picks the current
        /// page and prepares the drop line for a drag. A right click also opens the page context
        /// menu.
        /// </summary>
        private void pnlPreview_MouseDown(object sender, MouseEventArgs e)
        {
            pnlPreview.Focus();
            Point pt = PtToView(this.pnlPreview.AutoScrollPosition, new Point(e.X, e.Y));
            int nIndex = -1;
            int iWidth = pnlPreview.Width - 16;
            int x = pnlPreview.AutoScrollPosition.X;
            int y = pnlPreview.AutoScrollPosition.Y;
            // The slot index is (content y) / (iWidth/2). AutoScrollPosition.Y is negative when
            // scrolled, so subtracting it adds the scroll offset. For example, scrolled by 150
            // with iWidth 200, a click at y = 60 gives (60 + 150) / 100 = 2.
            int i = (e.Y - y) / (iWidth / 2);
            if ((i >= 0) && (i < _pageItems.Count))
            {
                GPageItem pageTmp = (GPageItem)_pageItems[i];
                // The slot index alone is not enough: the point must also fall inside that page's
                // preview region, so clicks in the gaps hit no page.
                if (pageTmp.PtInPreviewRgn(pt))
                {
                    nIndex = i;
                }
            }
            if ((e.Button == MouseButtons.Left) || (e.Button == MouseButtons.Right))
            {
                if (nIndex != -1)
                {
                    GPageItem pageTmp = (GPageItem)_pageItems[nIndex];
                    // Clicking toggles the page's Focused flag. Selecting a page makes it current.
                    // Deselecting it makes the first page that is still selected current, or keeps
                    // the clicked page current if none is.
                    pageTmp.Focused = !pageTmp.Focused;
                    if (pageTmp.Focused)
                    {
                        SetCurrentPage(nIndex);
                    }
                    else
                    {
                        pnlPreview.Invalidate(RegionToClient(pageTmp.GetPreviewRgn()));
                        int j = 0;
                        for (j = 0; j < _pageItems.Count; j++)
                        {
                            pageTmp = (GPageItem)_pageItems[j];
                            if (pageTmp.Focused)
                            {
                                SetCurrentPage(j);
                                _nCurrentPage = j;
                                break;
                            }
                        }
                        if (j >= _pageItems.Count)
                        {
                            SetCurrentPage(nIndex);
                            _nCurrentPage = nIndex;
                        }
                    }
                    // The clicked page becomes the drag anchor, and the drop line starts at the
                    // top of its slot: 2 + (iWidth/2)·index + scroll Y.
                    _nCertainPage = _nCurrentPage;
                    _ptPre = _ptOrg = new Point(0, 0);
                    int top = (2 + (iWidth / 2) * _nCertainPage + pnlPreview.AutoScrollPosition.Y);
                    _ptPre.Y = _ptOrg.Y = top;
                }
                else
                {
                    // A click off any page sets the anchor to -1, which makes MouseMove ignore
                    // dragging.
                    _nCertainPage = -1;
                }
            }


            if (e.Button == MouseButtons.Right)
            {
                // Adding pages is allowed only below the 50-page limit, and the menu and
                // context-menu entries are enabled together.
                if (_pageItems.Count < 50)
                {
                    this.popPreviewNewPage.Enabled = true;
                    this.mniLayOutNewPageOne.Enabled = true;
                    this.mniLayOutNewPageMore.Enabled = true;
                    this.popPreviewNewPages.Enabled = true;
                }
                else
                {
                    this.popPreviewNewPage.Enabled = false;
                    this.mniLayOutNewPageOne.Enabled = false;
                    this.mniLayOutNewPageMore.Enabled = false;
                    this.popPreviewNewPages.Enabled = false;
                }
                if (nIndex == -1)
                {
                    this.popPreviewRemovePage.Enabled = false;
                    this.popPreviewRemoveBack.Enabled = false;
                }
                else
                {
                    this.popPreviewRemovePage.Enabled = true;
                    this.mniLayOutDeleteCurrentPage.Enabled = true;
                    // Removing the pages after this one is offered only when the clicked page is
                    // not the last page.
                    if (nIndex != (_pageItems.Count - 1))
                    {
                        this.popPreviewRemoveBack.Enabled = true;
                        this.mniLayOutDeleteNextPage.Enabled = true;
                    }
                    else
                    {
                        this.popPreviewRemoveBack.Enabled = false;
                        this.mniLayOutDeleteNextPage.Enabled = false;
                    }
                }
                popPreview.Show((Control)sender, new Point(e.X, e.Y));
            }
        }

        /// <summary>
        /// While the left button is held over an anchored page, draws a horizontal drop line at the
        /// top of the slot under the pointer. _nCertainPage is updated to that slot, which MouseUp
        /// then uses as the target.
        /// </summary>
        private void pnlPreview_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (_nCertainPage != -1)
                {
                    using Graphics graphics = pnlPreview.CreateGraphics();
                    int iWidth = pnlPreview.Width - 16;
                    int iTop = pnlPreview.AutoScrollPosition.Y;
                    int i = (e.Y - iTop) / (iWidth / 2);
                    if (!_bBeginDrag)
                    {
                        // The first move of a drag draws the line at its starting point and
                        // switches to the drag cursor, so plain clicks never show the line.
                        DrawDragDest(graphics, _ptOrg);
                        _bBeginDrag = true;
                        pnlPreview.Cursor = _csrDrag;
                    }
                    // The line is redrawn only when the pointer crosses into another slot. The old
                    // line is cleared by invalidating its band, because it was drawn straight onto
                    // the screen.
                    if (_nCertainPage != i)
                    {
                        EraseDestLine(_ptPre);
                        _nCertainPage = i;
                        int y = (2 + (iWidth / 2) * _nCertainPage + iTop);
                        _ptPre.Y = y;
                        DrawDragDest(graphics, _ptPre);
                    }
                }
            }
            else
            {
                // Without the left button, any cursor clip is released and the normal cursor is
                // restored.
                Cursor.Clip = Rectangle.Empty;
                pnlPreview.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Ends a drag by clearing the line and moving the current page to the slot under the
        /// pointer. Dropping on its own slot does nothing.
        /// </summary>
        private void pnlPreview_MouseUp(object sender, MouseEventArgs e)
        {
            if (_bBeginDrag)
            {
                _bBeginDrag = false;
                pnlPreview.Cursor = Cursors.Default;
                EraseDestLine(_ptPre);
                if (_nCurrentPage != _nCertainPage)
                {
                    MovePage(_nCurrentPage, _nCertainPage);
                }
            }
        }

        /// <summary>
        /// Leaving the panel cancels a drag without moving any page.
        /// </summary>
        private void pnlPreview_MouseLeave(object sender, EventArgs e)
        {
            if (_bBeginDrag)
            {
                _bBeginDrag = false;
                pnlPreview.Cursor = Cursors.Default;
                EraseDestLine(_ptPre);
            }
        }

        /// <summary>
        /// Invalidates a 6-pixel band from pt.Y − 3 to pt.Y + 3 across the whole panel, which
        /// covers the one-pixel drop line.
        /// </summary>
        private void EraseDestLine(Point pt)
        {
            Rectangle rect = new Rectangle(0, pt.Y - 3, pnlPreview.Width, 6);
            pnlPreview.Invalidate(rect);
        }

        /// <summary>
        /// The drop line runs from x = 2 to five pixels short of the thumbnail area width. Because
        /// it is drawn straight onto the screen, the next paint of that area erases it.
        /// </summary>
        private void DrawDragDest(Graphics graphics, Point pt)
        {
            graphics.DrawLine(Pens.Black, (float)2, (float)pt.Y, (float)((pnlPreview.Width - 16) - 5), (float)pt.Y);
        }

        /// <summary>
        /// Moves a page so that it lands before the page at nDestIndex. The slots shift between
        /// source and destination, so each page keeps a fixed column of positions, and only the
        /// affected area is repainted.
        /// </summary>
        private void MovePage(int nSourceIndex, int nDestIndex)
        {
            GPageItem itemSrc = null;
            GPageItem itemDst = null;
            Rectangle rcTop = Rectangle.Empty;
            Region rgnUpdate = new Region(Rectangle.Empty);
            if (nDestIndex > nSourceIndex)
            {
                // A target one past the source is the gap just below the page itself, so nothing
                // moves. Otherwise the target drops by one because removing the source shifts
                // later pages up.
                if ((nDestIndex - nSourceIndex) == 1) { return; }
                nDestIndex--;
                itemSrc = (GPageItem)_pageItems[nSourceIndex];
                rcTop = itemSrc.DestRect;
                if (nDestIndex > (_pageItems.Count - 1))
                {
                    nDestIndex = _pageItems.Count - 1;
                }
                itemDst = (GPageItem)_pageItems[nDestIndex];
                itemSrc.DestRect = itemDst.DestRect;
                _pageItems.RemoveAt(nSourceIndex);
                _pageItems.Insert(nDestIndex, itemSrc);
                _nCurrentPage = nDestIndex;
                itemSrc = null;
                // Forward move example: source 1, target 4, which becomes 3. After the reinsert
                // the list is [p0, p2, p3, src]. The loop gives p2 slot 1 and p3 slot 2, and src
                // keeps slot 3.
                for (int i = nSourceIndex; i <= nDestIndex; i++)
                {
                    itemSrc = (GPageItem)_pageItems[i];
                    Rectangle rcTmp = itemSrc.DestRect;
                    itemSrc.DestRect = rcTop;
                    rgnUpdate.Union(itemSrc.GetPreviewRgn());
                    rcTop = rcTmp;
                }
            }
            else
            {
                itemSrc = (GPageItem)_pageItems[nSourceIndex];
                rcTop = itemSrc.DestRect;
                itemDst = (GPageItem)_pageItems[nDestIndex];
                itemSrc.DestRect = itemDst.DestRect;
                _pageItems.RemoveAt(nSourceIndex);
                _pageItems.Insert(nDestIndex, itemSrc);
                rgnUpdate.Union(itemSrc.GetPreviewRgn());
                _nCurrentPage = nDestIndex;
                itemSrc = null;
                itemDst = null;
                // Backward move example: source 4, target 1. After the reinsert the list is [p0,
                // src, p1, p2, p3]. p1 takes p2's old slot, p2 takes p3's old slot, and p3 gets
                // the source's slot 4 from rcTop.
                for (int i = nDestIndex + 1; i < nSourceIndex; i++)
                {
                    itemSrc = (GPageItem)_pageItems[i];
                    itemDst = (GPageItem)_pageItems[i + 1];
                    itemSrc.DestRect = itemDst.DestRect;
                    rgnUpdate.Union(itemSrc.GetPreviewRgn());
                }
                itemSrc = (GPageItem)_pageItems[nSourceIndex];
                itemSrc.DestRect = rcTop;
                rgnUpdate.Union(itemSrc.GetPreviewRgn());
            }
            // The combined region of every page that moved is turned into client coordinates for
            // the current scroll, and only that region is repainted.
            pnlPreview.Invalidate(RgnToClient(pnlPreview.AutoScrollPosition, rgnUpdate));
        }

        private void pnlPreview_Resize(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Keeps the splitter from moving left of splBottom.Width − 240, so the panel after it is
        /// never wider than about 240 pixels. Then the thumbnail layout is recalculated for the new
        /// width.
        /// </summary>
        private void splForm_SplitterMoved(object sender, SplitterEventArgs e)
        {
            if (this.splForm.SplitterDistance < (this.splBottom.Width - 240))
            {
                this.splForm.SplitterDistance = this.splBottom.Width - 240;
            }
            ResetDestRect();
            ResetPreviewScrollRange();
        }

        /// <summary>
        /// Adds one page after the current page. It does nothing at the 50-page limit, and it sets
        /// the anchor page to the current page before handing over to the context-menu handler.
        /// </summary>
        private void btnPreviewNew_Click(object sender, EventArgs e)
        {
            if (_pageItems.Count >= 50) { return; }
            _nCertainPage = _nCurrentPage;
            popPreviewNewPage_Click(null, null);
        }

        private void btnPreveiwDel_Click(object sender, EventArgs e)
        {
            popPreviewRemovePage_Click(null, null);
        }

        /// <summary>
        /// Shared handler for the drawing-tool toggle buttons. Checking a button sets the matching
        /// job through the CurrentJob property, while unchecking sets the _job field straight to
        /// None.
        /// </summary>
        private void TlsToolsButton_CheckedChanged(object sender, System.EventArgs e)
        {
            ToolStripButton tmp = (ToolStripButton)sender;

            if (tmp == this.tsbToolsText)
            {
                if (tmp.Checked)
                {
                    CurrentJob = CurrentJobs.Text;
                }
                else
                {
                    _job = CurrentJobs.None;
                }
            }
            else if (tmp == this.tsbToolsLine)
            {
                if (tmp.Checked)
                {
                    CurrentJob = CurrentJobs.DrawLine;
                }
                else
                {
                    _job = CurrentJobs.None;
                }
            }
            else if (tmp == this.tsbToolsRectangle)
            {
                if (tmp.Checked)
                {
                    CurrentJob = CurrentJobs.Rectangle;
                }
                else
                {
                    _job = CurrentJobs.None;
                }
            }
            else if (tmp == this.tsbToolsEllipse)
            {
                if (tmp.Checked)
                {
                    CurrentJob = CurrentJobs.Ellipse;
                }
                else
                {
                    _job = CurrentJobs.None;
                }
            }
            else if (tmp == this.tsbToolsFreeLine)
            {
                if (tmp.Checked)
                {
                    CurrentJob = CurrentJobs.FreeLine;
                }
                else
                {
                    _job = CurrentJobs.None;
                }
            }
            else if (tmp == this.tsbToolsPolygon)
            {
                if (tmp.Checked)
                {
                    CurrentJob = CurrentJobs.Polygon;
                }
                else
                {
                    _job = CurrentJobs.None;
                }
            }
        }

        /// <summary>
        /// Unchecks the toolbar button, and for shapes also the Insert-menu item, that belongs to
        /// the given job. Jobs with no case here are left unchanged.
        /// </summary>
        private void ResetJob(CurrentJobs job)
        {
            switch (job)
            {
                case CurrentJobs.Text:
                    this.tsbToolsText.Checked = false;
                    break;
                case CurrentJobs.DrawLine:
                    this.tsbToolsLine.Checked = false;
                    this.mniInsertLine.Checked = false;
                    break;
                case CurrentJobs.Rectangle:
                    this.tsbToolsRectangle.Checked = false;
                    this.mniInsertRectangle.Checked = false;
                    break;
                case CurrentJobs.Ellipse:
                    this.tsbToolsEllipse.Checked = false;
                    this.mniInsertEllipse.Checked = false;
                    break;
                case CurrentJobs.FreeLine:
                    this.tsbToolsFreeLine.Checked = false;
                    break;
                case CurrentJobs.Polygon:
                    this.tsbToolsPolygon.Checked = false;
                    break;
            }
        }

        /// <summary>
        /// Lets the user pick an image file and places it at the page origin (margin plus offset)
        /// at its natural size, scaled by the current zoom. The insert is recorded for undo,
        /// selected, and the page and thumbnail are refreshed. A file that fails to load shows an
        /// error instead.
        /// </summary>
        private void tsbToolsImage_Click(object sender, System.EventArgs e)
        {
            ResetJob(_job);
            this.openImage.InitialDirectory = Application.StartupPath;
            if (this.openImage.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    GImage item = new GImage();
                    item.Image = new System.Drawing.Bitmap(openImage.FileName);
                    item.Location = new System.Drawing.Point(_ptMargin.X + _ptOffset.X, _ptMargin.Y + _ptOffset.Y);
                    item.Size = item.Image.Size;
                    item.Zoom(_fZoom);
                    _gItems.Add(item);
                    // The undo record stores the index the item was just added at, which is always
                    // the last position in _gItems.
                    AddUndo(DataRecordType.DRTObjectAdd, _gItems.Count - 1, item);
                    SetSelectedItems(item, System.Windows.Forms.Keys.None);
                    pnlView.Invalidate(RegionToClient(item.GetRgn()));

                    RefreshPreview(_nCurrentPage);
                    UpdataPageLen();
                }
                catch
                {
                    MessageBox.Show(this, "加载图像文件失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Same placement flow as the image tool but creates a GBarbola item. It is recorded for
        /// undo and selected in the same way.
        /// </summary>
        private void tsbToolsBarbola_Click(object sender, System.EventArgs e)
        {
            ResetJob(_job);
            this.openImage.InitialDirectory = Application.StartupPath;
            if (this.openImage.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    GBarbola item = new GBarbola();
                    item.Image = new System.Drawing.Bitmap(openImage.FileName);
                    item.Location = new System.Drawing.Point(_ptMargin.X + _ptOffset.X, _ptMargin.Y + _ptOffset.Y);
                    item.Size = item.Image.Size;
                    item.Zoom(_fZoom);
                    _gItems.Add(item);
                    AddUndo(DataRecordType.DRTObjectAdd, _gItems.Count - 1, item);
                    SetSelectedItems(item, System.Windows.Forms.Keys.None);
                    pnlView.Invalidate(RegionToClient(item.GetRgn()));

                    RefreshPreview(_nCurrentPage);
                    UpdataPageLen();
                }
                catch
                {
                    MessageBox.Show(this, "加载图像文件失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Switches back to the select tool. Any text or table being edited is closed, tools are
        /// enabled again, and the cut, copy and paste buttons are updated to match the selection
        /// and clipboard.
        /// </summary>
        private void tsbToolsSelect_Click(object sender, System.EventArgs e)
        {
            if (_curGText != null)
            {
                this.EnableTools(true);
                _curGText.EndEdit();
                // A text box left empty after editing is removed from the document and the
                // selection is cleared.
                if (_curGText.Length == 0)
                {
                    _gItems.Remove(_curGText);
                    SetSelectedItems(null, Keys.None);
                }
                SetCursor(-1);
                pnlView.Invalidate(RegionToClient(_curGText.GetRgn()));
                SetSelectTextBox(_curGText);
                _curGText = null;
                tsbTextVertical.Checked = false;
                this.mniEditPaste.Enabled = CanPaste();
                this.tsbComPaste.Enabled = this.mniEditPaste.Enabled;
                UpdataPageLen();
            }
            else if (_curGTable != null)
            {
                this.EnableTools(true);
                _curGTable.EndEdit();
                this.InvalidateView(_curGTable.GetRgn());
                _curGTable = null;
                SetCursor(-1);
                SetTableButtonsState();
                this.mniEditPaste.Enabled = CanPaste();
                this.tsbComPaste.Enabled = this.mniEditPaste.Enabled;
                UpdataPageLen();
            }
            // The active drawing job's button is unchecked, and the layout buttons are updated for
            // whatever is now selected.
            ResetJob(_job);
            SetLayOutButtonsState();
            if (_selectedItems.Count > 0)
            {
                this.mniEditCopy.Enabled = true;
                this.tsbComCopy.Enabled = true;
                this.mniEditCut.Enabled = true;
                this.tsbComCut.Enabled = true;
            }
            else
            {
                this.mniEditCopy.Enabled = false;
                this.tsbComCopy.Enabled = false;
                this.mniEditCut.Enabled = false;
                this.tsbComCut.Enabled = false;
            }
            this.mniEditPaste.Enabled = CanPaste();
            this.tsbComPaste.Enabled = this.mniEditPaste.Enabled;
        }

    }

}
