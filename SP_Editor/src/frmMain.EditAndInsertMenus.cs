/*
 * Runs the main window's Edit and Insert menu commands, and all of them work on the same shared
 * state. That state is the current page's item list _gItems, the selection list _selectedItems,
 * the in-place editors _curGText and _curGTable, the zoom factor _fZoom and the printable origin
 * _ptMargin plus _ptOffset. Insert commands share one path: show a dialog, take its output item,
 * place it at the printable origin, scale it to the current zoom, append it to _gItems, record an
 * undo entry for its index, repaint only its region and refresh the page preview. Edit commands
 * either end any in-place text or table editing first (Find, Replace) or do nothing while it is
 * active (Select All, and Delete during text editing). Several menu items only forward to toolbar
 * handlers, so the menu and the toolbar run the same code.
 */
namespace SP_Editor
{
    using FileTypeRegist;
    using Microsoft.Win32;
    using MyGraphics;
    using PageSetup;
    using PrintSetup;
    using SPControls;
    using SPControls.MyRichTextBox;
    using System;
    using System.Collections;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.IO;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;

    public partial class frmMain : Form
    {
        /// <summary>
        /// Forwards to the toolbar's dismiss-group handler with null arguments, so the menu item
        /// and the toolbar button behave the same.
        /// </summary>
        private void mniEditActionGroupDel_Click(object sender, EventArgs e)
        {
            this.tsbActionDismissGroup_Click(null, null);
        }

        /// <summary>
        /// Forwards to the toolbar's group handler with null arguments, so the menu item and the
        /// toolbar button behave the same.
        /// </summary>
        private void mniEditActionGroupMake_Click(object sender, EventArgs e)
        {
            this.tsbActionGroup_Click(null, null);
        }

        /// <summary>
        /// Deletion is skipped only when a text item is in edit mode and no table is in edit mode.
        /// In every other state the selected items are deleted.
        /// </summary>
        private void mniEditDelete_Click(object sender, EventArgs e)
        {
            if ((this._curGText == null) || (this._curGTable != null))
            {
                this.DeleteSelectedItems();
            }
        }

        /// <summary>
        /// Opens the find/replace dialog in find mode. Any in-place text or table edit is ended
        /// first, and the selection is dropped before the dialog appears.
        /// </summary>
        private void mniEditFind_Click(object sender, EventArgs e)
        {
            // The region is taken before EndEdit so the area the editor covered can be repainted
            // afterwards. A text item left with zero length is removed from _gItems and the
            // selection is cleared, so an empty text box never stays on the page.
            if (this._curGText != null)
            {
                Region rgn = this._curGText.GetRgn();
                this.EnableTools(true);
                this._curGText.EndEdit();
                if (this._curGText.Length == 0)
                {
                    this._gItems.Remove(this._curGText);
                    this.SetSelectedItems(null, Keys.None);
                }
                this._curGText = null;
                // The vertical-text toggle is reset and paste availability is recomputed from
                // CanPaste. With no text editor active, the paste handler works on whole items
                // instead of forwarding to the editor.
                this.tsbTextVertical.Checked = false;
                this.mniEditPaste.Enabled = this.CanPaste();
                this.tsbComPaste.Enabled = this.mniEditPaste.Enabled;
                this.pnlView.Invalidate(this.RegionToClient(rgn));
            }
            // A table in edit mode is closed the same way. Its region is invalidated before
            // _curGTable is cleared, because GetRgn is called on that reference.
            if (this._curGTable != null)
            {
                this.EnableTools(true);
                this._curGTable.EndEdit();
                this.InvalidateView(this._curGTable.GetRgn());
                this._curGTable = null;
                this.SetCursor(-1);
                this.SetTableButtonsState();
                this.mniEditPaste.Enabled = this.CanPaste();
                this.tsbComPaste.Enabled = this.mniEditPaste.Enabled;
            }
            this.DropSelection();
            // The dialog is kept in ffr and rebuilt only once it has been disposed, for example
            // after the user closed the modeless form. While it merely exists, the same instance
            // is reused.
            if ((this.ffr == null) || this.ffr.IsDisposed)
            {
                this.ffr = new frmFindReplace();
            }
            // If the dialog is already visible, only its mode is switched. Otherwise it receives
            // the main window bounds, all pages, the current page index, the view panel and a
            // SetCurrentPage callback for moving between pages, and is shown modeless with this
            // form as owner.
            if (!this.ffr.Visible)
            {
                // Mode 0 is the value the Find command uses; the Replace command uses 1.
                this.ffr.Mode = 0;
                this.ffr.ParentRect = new Rectangle(this.Location, this.Size);
                this.ffr.PageItems = this._pageItems;
                this.ffr.CurrentPage = this._nCurrentPage;
                this.ffr.ViewPanel = this.pnlView;
                this.ffr.SetCurrentPageFuction = new SetCurrentPageCallBack(this.SetCurrentPage);
                this.ffr.Show(this);
            }
            else
            {
                this.ffr.Mode = 0;
            }
        }

        private void mniEditPaste_Click(object sender, EventArgs e)
        {
            // _bWorkComplete guards against re-entry. It is cleared while a paste runs and set
            // back at the end, so a second paste arriving mid-way is ignored.
            if (this._bWorkComplete)
            {
                this._bWorkComplete = false;
                // While a text or table item is in edit mode, the paste is not an item paste. The
                // character code 0x16 is passed to that editor's OnChar instead, and the preview
                // is refreshed.
                if (this._curGText != null)
                {
                    this._curGText.OnChar(0x16, 1, 0);
                    this.RefreshPreview(this._nCurrentPage);
                }
                else if (this._curGTable != null)
                {
                    this._curGTable.OnChar(0x16, 1, 0);
                    this.RefreshPreview(this._nCurrentPage);
                }
                else if (this.CanPaste())
                {
                    // The clipboard is expected to hold an ArrayList of GBase items. A null or
                    // empty list ends the paste with nothing added, and later pastes still run.
                    ArrayList data = GetClipboardItems();
                    if (data == null)
                    {
                        this._bWorkComplete = true;
                        return;
                    }
                    if (data.Count == 0)
                    {
                        this._bWorkComplete = true;
                        return;
                    }
                    // The current selection is cleared, but its region is kept in region, so the
                    // deselected items repaint in the same invalidation as the pasted ones.
                    GBase inst = null;
                    Region region = new Region(Rectangle.Empty);
                    for (int i = 0; i < this._selectedItems.Count; i++)
                    {
                        inst = (GBase) this._selectedItems[i];
                        region.Union(inst.GetRgn());
                        inst.IsSelected = false;
                    }
                    this._selectedItems.Clear();
                    this._selectedItems.TrimToSize();
                    GC.Collect();
                    // One undo record of type DRTObjectAdd is added for the whole pasted batch, before
                    // any copy is appended.
                    this.AddUndo(MyGraphics.DataRecordType.DRTObjectAdd, data.ToArray());
                    // remainingChecks limits the overlap search for one pasted item to Count
                    // squared comparisons, so repeated shifting cannot loop without end. It is
                    // recomputed after each insert from the grown Count. For example, with 3 items
                    // on the page the budget is 9 comparisons.
                    int remainingChecks = this._gItems.Count * this._gItems.Count;
                    for (int j = 0; j < data.Count; j++)
                    {
                        // Each clipboard entry enters the page through Copy(). The clipboard list
                        // itself is not changed here, so the same content can be pasted again.
                        inst = ((GBase) data[j]).Copy();
                        // Text and table copies get the view panel as Parent; other item kinds get
                        // no parent here.
                        if (inst.ObjectID == MyGraphics.ObjectIDs.Text)
                        {
                            ((GText) inst).Parent = this.pnlView;
                        }
                        else if (inst.ObjectID == MyGraphics.ObjectIDs.Table)
                        {
                            ((GTable) inst).Parent = this.pnlView;
                        }
                        // Overlap avoidance: when an existing item starts at the same location as
                        // the copy, EndDrag(10, 10) is applied to the copy and k is set to -1. The
                        // loop increment then restarts the scan at index 0, so every item is
                        // checked again against the new location. Items already pasted in this
                        // batch are in _gItems too, so the copies in a batch are also kept from
                        // sharing a location.
                        for (int k = 0; k < this._gItems.Count; k++)
                        {
                            if (((GBase) this._gItems[k]).GetBound().Location == inst.GetBound().Location)
                            {
                                inst.EndDrag(10f, 10f);
                                k = -1;
                            }
                            remainingChecks--;
                            if (remainingChecks <= 0)
                            {
                                break;
                            }
                        }
                        // Each copy is selected, reloaded and scaled to the current zoom, then
                        // appended to both _gItems and _selectedItems. After the paste, exactly
                        // the pasted items are selected.
                        inst.IsSelected = true;
                        inst.OnReload();
                        inst.Zoom(this._fZoom);
                        this._gItems.Add(inst);
                        this._selectedItems.Add(inst);
                        region.Union(inst.GetRgn());
                        remainingChecks = this._gItems.Count * this._gItems.Count;
                    }
                    this.SetLayOutButtonsState();
                    this.SetCutCopyPasteState(true, true, true);
                    this.pnlView.Invalidate(this.RegionToClient(region));
                    this.RefreshPreview(this._nCurrentPage);
                }
                this._bWorkComplete = true;
            }
        }

        /// <summary>
        /// Pastes clipboard RTF as an embedded document item. The RTF text is written to tmp002.rtf
        /// in the temp folder using the system default code page (Encoding.Default), then opened
        /// with GWord.Open.
        /// </summary>
        private void mniEditPasteAdv_Click(object sender, EventArgs e)
        {
            Application.DoEvents();
            string fileName = Path.GetTempPath() + "tmp002.rtf";
            try
            {
                // If the clipboard holds no RTF, GetData returns null and ToString throws. The
                // catch then shows the error box and returns before any file is opened.
                string s = Clipboard.GetData(DataFormats.Rtf).ToString();
                File.WriteAllBytes(fileName, Encoding.Default.GetBytes(s));
            }
            catch
            {
                MessageBox.Show(this, "粘贴失败！数据非法！                                 \r\n请尝试直接粘贴。", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Any failure while opening or placing the item is swallowed, so nothing is added and
            // no message appears.
            try
            {
                GWord inst = GWord.Open(fileName);
                if (inst != null)
                {
                    // Placed one point inside the printable origin, with each side capped at 50.
                    // For example, an opened size of 120 x 30 becomes 50 x 30.
                    inst.Location = new Point(this._ptMargin.X + this._ptOffset.X + 1, this._ptMargin.Y + this._ptOffset.Y + 1);
                    inst.Size = new SizeF(Math.Min((float) 50f, inst.Size.Width), Math.Min((float) 50f, inst.Size.Height));
                    // The item joins the page only if BeginEdit succeeds with the shared
                    // exRichTextBox. Before it is added, APPClosedCallBack is set to APPClosed and
                    // the item becomes the single selection.
                    if (inst.BeginEdit(this.exRichTextBox))
                    {
                        inst.APPClosedCallBack = new CommonCallBackHandler(this.APPClosed);
                        this._gItems.Add(inst);
                        this.pnlView.Invalidate(this.RegionToClient(inst.GetRgn()));
                        this.SetSelectedItems(inst, Keys.None);
                        this.RefreshPreview(this._nCurrentPage);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens the find/replace dialog in replace mode. The teardown is the same as for Find: an
        /// active text edit is ended (an empty text item is removed), an active table edit is
        /// ended, and the selection is dropped.
        /// </summary>
        private void mniEditReplace_Click(object sender, EventArgs e)
        {
            if (this._curGText != null)
            {
                Region rgn = this._curGText.GetRgn();
                this.EnableTools(true);
                this._curGText.EndEdit();
                if (this._curGText.Length == 0)
                {
                    this._gItems.Remove(this._curGText);
                    this.SetSelectedItems(null, Keys.None);
                }
                this._curGText = null;
                this.tsbTextVertical.Checked = false;
                this.mniEditPaste.Enabled = this.CanPaste();
                this.tsbComPaste.Enabled = this.mniEditPaste.Enabled;
                this.pnlView.Invalidate(this.RegionToClient(rgn));
            }
            if (this._curGTable != null)
            {
                this.EnableTools(true);
                this._curGTable.EndEdit();
                this.InvalidateView(this._curGTable.GetRgn());
                this._curGTable = null;
                this.SetCursor(-1);
                this.SetTableButtonsState();
                this.mniEditPaste.Enabled = this.CanPaste();
                this.tsbComPaste.Enabled = this.mniEditPaste.Enabled;
            }
            this.DropSelection();
            if ((this.ffr == null) || this.ffr.IsDisposed)
            {
                this.ffr = new frmFindReplace();
            }
            // A visible dialog is only switched to mode 1. A hidden one is first given the pages,
            // current page, view panel and page-change callback, and is then shown.
            if (!this.ffr.Visible)
            {
                this.ffr.Mode = 1;
                this.ffr.ParentRect = new Rectangle(this.Location, this.Size);
                this.ffr.PageItems = this._pageItems;
                this.ffr.CurrentPage = this._nCurrentPage;
                this.ffr.ViewPanel = this.pnlView;
                this.ffr.SetCurrentPageFuction = new SetCurrentPageCallBack(this.SetCurrentPage);
                this.ffr.Show(this);
            }
            else
            {
                this.ffr.Mode = 1;
            }
        }

        /// <summary>
        /// Selects every item, then updates the layout buttons for the new selection.
        /// </summary>
        private void mniEditSelectAll_Click(object sender, EventArgs e)
        {
            this.SelectAllItems();
            this.SetLayOutButtonsState();
        }

        /// <summary>
        /// Does nothing while a text or table item is in edit mode. Otherwise it rebuilds the
        /// selection from scratch: each item in _gItems is marked selected and passed to
        /// SetSelectedItems with Keys.ShiftKey, adding the items one by one instead of each
        /// replacing the last.
        /// </summary>
        private void SelectAllItems()
        {
            if ((this._curGText != null) || (this._curGTable != null))
            {
                return;
            }
            this._selectedItems.Clear();
            this._selectedItems.TrimToSize();
            GC.Collect();
            foreach (GBase item in this._gItems)
            {
                item.IsSelected = true;
                this.SetSelectedItems(item, Keys.ShiftKey);
            }
            // The whole view is repainted only if at least one item was selected, so an empty page
            // causes no repaint. Focus then goes back to the view in either case.
            if (this._selectedItems.Count != 0)
            {
                this.pnlView.Invalidate();
            }
            this.SetFocus2View();
        }

        /// <summary>
        /// The chosen background is stored both in _lsBackground and on the current page's
        /// GPageItem. Because the dialog is pre-filled from _lsBackground, it opens with the last
        /// choice. Cancelling changes nothing.
        /// </summary>
        private void mniInsertBackground_Click(object sender, EventArgs e)
        {
            GPageItem item = (GPageItem) this._pageItems[this._nCurrentPage];
            frmInsertBackgound gound = new frmInsertBackgound();
            gound.Background = this._lsBackground;
            if (gound.ShowDialog(this) == DialogResult.OK)
            {
                this._lsBackground = gound.Background;
                item.Background = this._lsBackground;
                this.pnlView.Invalidate();
                this.RefreshPreview(this._nCurrentPage);
                this.UpdataPageLen();
            }
        }

        /// <summary>
        /// The barcode dialog receives _pgSetup.Clone() rather than _pgSetup itself. Undo is
        /// recorded with Count - 1, the index Add has just given the item; for example, index 4
        /// when four items were already on the page. All insert handlers below use the same
        /// convention.
        /// </summary>
        private void mniInsertBarCode_Click(object sender, EventArgs e)
        {
            frmBarCode code = new frmBarCode();
            code.PageSetup = this._pgSetup.Clone();
            if (code.ShowDialog(this) == DialogResult.OK)
            {
                BarCode barCodeOutput = code.BarCodeOutput;
                barCodeOutput.Location = new Point(this._ptMargin.X + this._ptOffset.X, this._ptMargin.Y + this._ptOffset.Y);
                barCodeOutput.IsSelected = false;
                barCodeOutput.Zoom(this._fZoom);
                this._gItems.Add(barCodeOutput);
                this.AddUndo(MyGraphics.DataRecordType.DRTObjectAdd, this._gItems.Count - 1, barCodeOutput);
                this.pnlView.Invalidate(this.RegionToClient(barCodeOutput.GetRgn()));
                this.RefreshPreview(this._nCurrentPage);
                this.UpdataPageLen();
            }
        }

        /// <summary>
        /// The calendar enters the page through Copy() of the dialog's Output. Before zooming it is
        /// sized to the valid area of one sub-page, so its size comes from the page setup, not from
        /// the dialog.
        /// </summary>
        private void mniInsertCalendar_Click(object sender, EventArgs e)
        {
            frmInsertCalendar calendar = new frmInsertCalendar();
            if (calendar.ShowDialog(this) == DialogResult.OK)
            {
                GCalendar calendar2 = (GCalendar) calendar.Output.Copy();
                calendar2.IsSelected = false;
                calendar2.Location = new Point(this._ptMargin.X + this._ptOffset.X, this._ptMargin.Y + this._ptOffset.Y);
                calendar2.Size = this._pgSetup.GetSubPageValidSize();
                calendar2.Zoom(this._fZoom);
                this._gItems.Add(calendar2);
                this.AddUndo(MyGraphics.DataRecordType.DRTObjectAdd, this._gItems.Count - 1, calendar2);
                this.pnlView.Invalidate(this.RegionToClient(calendar2.GetRgn()));
                this.RefreshPreview(this._nCurrentPage);
                this.UpdataPageLen();
            }
        }

        /// <summary>
        /// The colour sign is built from the dialog's two graphics paths, its type and its two
        /// colours. Its origin uses _pgSetup.GetOffsetInPoint() as a PointF instead of the integer
        /// _ptOffset used by the other inserts. Page length is not updated afterwards.
        /// </summary>
        private void mniInsertColorSigns_Click(object sender, EventArgs e)
        {
            frmInsertColorSign sign = new frmInsertColorSign();
            if (sign.ShowDialog(this) == DialogResult.OK)
            {
                PointF subPageOffsetInPoint = this._pgSetup.GetOffsetInPoint();
                GColorSign inst = new GColorSign(sign.GraphicsPathA, sign.GraphicsPathB);
                inst.Type = sign.Type;
                inst.ColorA = sign.ColorA;
                inst.ColorB = sign.ColorB;
                inst.Location = new PointF(this._ptMargin.X + subPageOffsetInPoint.X, this._ptMargin.Y + subPageOffsetInPoint.Y);
                inst.IsSelected = false;
                inst.Zoom(this._fZoom);
                this._gItems.Add(inst);
                this.AddUndo(MyGraphics.DataRecordType.DRTObjectAdd, this._gItems.Count - 1, inst);
                this.pnlView.Invalidate(this.RegionToClient(inst.GetRgn()));
                this.RefreshPreview(this._nCurrentPage);
            }
        }

        /// <summary>
        /// The date/time item is placed one point inside the printable origin. ResetSize runs after
        /// Location is set and before Zoom, so the size is recomputed first and then scaled.
        /// </summary>
        private void mniInsertDateTime_Click(object sender, EventArgs e)
        {
            frmDateTime time = new frmDateTime();
            if (time.ShowDialog(this) == DialogResult.OK)
            {
                GDateTime output = time.Output;
                output.IsSelected = false;
                output.Location = new Point(this._ptMargin.X + this._ptOffset.X + 1, this._ptMargin.Y + this._ptOffset.Y + 1);
                output.ResetSize();
                output.Zoom(this._fZoom);
                this._gItems.Add(output);
                this.AddUndo(MyGraphics.DataRecordType.DRTObjectAdd, this._gItems.Count - 1, output);
                this.pnlView.Invalidate(this.RegionToClient(output.GetRgn()));
                this.RefreshPreview(this._nCurrentPage);
                this.UpdataPageLen();
            }
        }

        /// <summary>
        /// Flow text follows the common insert path unchanged: origin placement, zoom, append,
        /// undo, partial repaint, preview and page length update.
        /// </summary>
        private void mniInsertFlowText_Click(object sender, EventArgs e)
        {
            frmInsertFlowText text = new frmInsertFlowText();
            if (text.ShowDialog(this) == DialogResult.OK)
            {
                GFlowText output = text.Output;
                output.Location = new Point(this._ptMargin.X + this._ptOffset.X, this._ptMargin.Y + this._ptOffset.Y);
                output.IsSelected = false;
                output.Zoom(this._fZoom);
                this._gItems.Add(output);
                this.AddUndo(MyGraphics.DataRecordType.DRTObjectAdd, this._gItems.Count - 1, output);
                this.pnlView.Invalidate(this.RegionToClient(output.GetRgn()));
                this.RefreshPreview(this._nCurrentPage);
                this.UpdataPageLen();
            }
        }

        /// <summary>
        /// Inserts an embedded Word, Excel or AutoCAD object once the installed Office version
        /// passes a registry check. The new item is selected and the whole view is repainted.
        /// </summary>
        private void mniInsertObject_Click(object sender, EventArgs e)
        {
            string versionString;
            int wordVersion;
            // On Windows with a major version below 6, only Word is checked, through a fixed CLSID
            // key and its ProgID value. Otherwise the CurVer values of Excel.Application and then
            // Word.Application are checked, and both must pass. A missing key stops the command
            // with a message.
            if (Environment.OSVersion.Version.Major < 6)
            {
                RegistryKey key = Registry.ClassesRoot.OpenSubKey(@"CLSID\{000209FF-0000-0000-C000-000000000046}");
                if (key == null)
                {
                    MessageBox.Show(this, "使用本功能前请先安装 Microsoft Office Word 2003 或更高版本！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // The version is the number after the last dot of the value; for example, a value
                // ending in ".12" gives 12. With no dot, LastIndexOf returns -1 and the whole
                // string is parsed. Any parse failure leaves 0, which is below 11 and so rejected.
                versionString = key.OpenSubKey("ProgID").GetValue("").ToString();
                int startIndex = versionString.LastIndexOf(".") + 1;
                wordVersion = 0;
                try
                {
                    string versionText = versionString.Substring(startIndex);
                    wordVersion = Convert.ToInt32(versionText);
                }
                catch
                {
                }
                if (wordVersion < 11)
                {
                    MessageBox.Show(this, "您所安装的 Microsoft Office Word 的版本过低 ！\r\n请尝试安装　2003版　或更高版本！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            else
            {
                int officeVersion;
                RegistryKey key2 = Registry.ClassesRoot.OpenSubKey("Excel.Application");
                if (key2 == null)
                {
                    MessageBox.Show(this, "使用本功能前请先安装 Microsoft Office Excel 2003 或更高版本！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // Excel's CurVer value is parsed the same way: the text after the last dot, or 0
                // if it does not convert.
                versionString = key2.OpenSubKey("CurVer").GetValue("").ToString();
                int versionIndex = versionString.LastIndexOf(".") + 1;
                officeVersion = 0;
                try
                {
                    string versionText = versionString.Substring(versionIndex);
                    officeVersion = Convert.ToInt32(versionText);
                }
                catch
                {
                }
                if (officeVersion < 11)
                {
                    MessageBox.Show(this, "您所安装的 Microsoft Office Word 的版本过低 ！\r\n请尝试安装　2003版　或更高版本！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // Word is checked after Excel with the same parsing and the same threshold of 11.
                RegistryKey key3 = Registry.ClassesRoot.OpenSubKey("Word.Application");
                if (key3 == null)
                {
                    MessageBox.Show(this, "使用本功能前请先安装 Microsoft Office Excel 2003 或更高版本！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                versionString = key3.OpenSubKey("CurVer").GetValue("").ToString();
                versionIndex = versionString.LastIndexOf(".") + 1;
                officeVersion = 0;
                try
                {
                    string versionText = versionString.Substring(versionIndex);
                    officeVersion = Convert.ToInt32(versionText);
                }
                catch
                {
                }
                if (officeVersion < 11)
                {
                    MessageBox.Show(this, "您所安装的 Microsoft Office Word 的版本过低 ！\r\n请尝试安装　2003版　或更高版本！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            frmInsertObject dialog = new frmInsertObject();
            if (dialog.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            // Option 0 creates a new document through InsertObjectControllor in the application
            // named by ObjectType ("Word" or "Excel"; any other value goes to AutoCAD), then opens
            // the file it reports in FilePath. Any other Option opens the file chosen in the
            // dialog.
            GWord inst = null;
            if (dialog.Option == 0)
            {
                InsertObjectControllor controllor = new InsertObjectControllor();
                if (dialog.ObjectType == "Word")
                {
                    if (controllor.OpenWordApp())
                    {
                        // Only the Word branch pumps pending messages and waits 300 ms before
                        // opening the created file.
                        Application.DoEvents();
                        Thread.Sleep(300);
                        inst = GWord.Open(controllor.FilePath.ToString());
                    }
                    else
                    {
                        MessageBox.Show(this, "创建文件失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }
                else if (dialog.ObjectType == "Excel")
                {
                    if (controllor.OpenExcelApp())
                    {
                        inst = GWord.Open(controllor.FilePath.ToString());
                    }
                    else
                    {
                        MessageBox.Show(this, "创建文件失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }
                else if (controllor.OpenAutoCADApp())
                {
                    inst = GWord.Open(controllor.FilePath.ToString());
                }
                else
                {
                    MessageBox.Show(this, "创建文件失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
            else
            {
                inst = GWord.Open(dialog.FilePath);
            }
            // When GWord.Open yields null nothing is added, but the page length update at the end
            // still runs.
            if (inst != null)
            {
                inst.APPClosedCallBack = new CommonCallBackHandler(this.APPClosed);
                inst.ObjectType = dialog.ObjectType;
                inst.Location = new Point(this._ptMargin.X + this._ptOffset.X + 1, this._ptMargin.Y + this._ptOffset.Y + 1);
                SizeF subPageValidSize = this._pgSetup.GetSubPageValidSize();
                // The initial size is the sub-page's valid area capped at 200 by 50. For example,
                // a valid area of 180 x 260 gives 180 x 50.
                inst.Size = new Size(Math.Min((int) subPageValidSize.Width, 200), Math.Min((int) subPageValidSize.Height, 50));
                // If BeginEdit fails, an error is shown and the item is left out of _gItems and
                // the undo history.
                if (!inst.BeginEdit(this.exRichTextBox))
                {
                    MessageBox.Show(this, "操作失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                this._gItems.Add(inst);
                this.AddUndo(MyGraphics.DataRecordType.DRTObjectAdd, this._gItems.Count - 1, inst);
                this.SetSelectedItems(inst, Keys.None);
                this.pnlView.Invalidate();
            }
            this.UpdataPageLen();
        }

        /// <summary>
        /// Inserts a page frame whose placement depends on how many sub-pages the page setup has
        /// and whether they are united.
        /// </summary>
        private void mniInsertPageFrame_Click(object sender, EventArgs e)
        {
            frmPageFrame frame = new frmPageFrame();
            if (frame.ShowDialog(this) == DialogResult.OK)
            {
                Point point;
                int nSubPageIndex;
                PageFrame frame2 = (PageFrame) frame.PageFrameOutput.Copy();
                // With a single sub-page, the frame sits at sub-page 0's location shifted by the
                // margin and takes the real page size.
                if (this._pgSetup.SubPageCount == 1)
                {
                    PointF subPageLocation = this._pgSetup.GetSubPageLocation(0);
                    subPageLocation.X += this._ptMargin.X;
                    subPageLocation.Y += this._ptMargin.Y;
                    frame2.Position = subPageLocation;
                    frame2.Size = this._pgSetup.GetRealPageSeizeInPoint();
                    frame2.IsSelected = false;
                    frame2.Zoom(this._fZoom);
                    this._gItems.Add(frame2);
                    this.AddUndo(MyGraphics.DataRecordType.DRTObjectAdd, this._gItems.Count - 1, frame2);
                    this.pnlView.Invalidate(this.RegionToClient(frame2.GetRgn()));
                }
                else if (!this._pgSetup.UniteSubPages)
                {
                    // With several separate sub-pages, frame2 itself is never added. One Copy per
                    // sub-page goes onto the page at that sub-page's rounded location plus the
                    // margin, sized to the valid sub-page area, so four sub-pages add four frames.
                    // Their regions are joined, so one invalidation covers all of them.
                    SizeF subPageValidSize = this._pgSetup.GetSubPageValidSize();
                    Region region = new Region(Rectangle.Empty);
                    for (nSubPageIndex = 0; nSubPageIndex < this._pgSetup.SubPageCount; nSubPageIndex++)
                    {
                        point = Point.Round(this._pgSetup.GetSubPageLocation(nSubPageIndex));
                        point.Offset(this._ptMargin);
                        PageFrame frame3 = (PageFrame) frame2.Copy();
                        frame3.Position = point;
                        frame3.Size = subPageValidSize;
                        frame3.IsSelected = false;
                        frame3.Zoom(this._fZoom);
                        this._gItems.Add(frame3);
                        this.AddUndo(MyGraphics.DataRecordType.DRTObjectAdd, this._gItems.Count - 1, frame3);
                        region.Union(frame3.GetRgn());
                    }
                    this.pnlView.Invalidate(this.RegionToClient(region));
                }
                else
                {
                    // United sub-pages are treated as one page: a single frame at sub-page 0's
                    // location covering the real page size, as in the one-sub-page case.
                    PointF subPageLocation = this._pgSetup.GetSubPageLocation(0);
                    subPageLocation.X += this._ptMargin.X;
                    subPageLocation.Y += this._ptMargin.Y;
                    frame2.Position = subPageLocation;
                    frame2.Size = this._pgSetup.GetRealPageSeizeInPoint();
                    frame2.IsSelected = false;
                    frame2.Zoom(this._fZoom);
                    this._gItems.Add(frame2);
                    this.AddUndo(MyGraphics.DataRecordType.DRTObjectAdd, this._gItems.Count - 1, frame2);
                    this.pnlView.Invalidate(this.RegionToClient(frame2.GetRgn()));
                }
                // SIGNED_MAIL and DELIVERY_NOTICES frames trigger UpdataPageLen. All other frame
                // types only refresh the preview.
                if ((frame2.FrameType == MyGraphics.FrameType.SIGNED_MAIL) || (frame2.FrameType == MyGraphics.FrameType.DELIVERY_NOTICES))
                {
                    this.UpdataPageLen();
                }
                else
                {
                    this.RefreshPreview(this._nCurrentPage);
                }
            }
        }

        /// <summary>
        /// Like date/time, the serial number is placed one point inside the printable origin, and
        /// ResetSize runs before Zoom.
        /// </summary>
        private void mniInsertSN_Click(object sender, EventArgs e)
        {
            frmSerialNumber number = new frmSerialNumber();
            if (number.ShowDialog(this) == DialogResult.OK)
            {
                SerialNumber snOutput = number.SNOutput;
                snOutput.Location = new Point(this._ptMargin.X + this._ptOffset.X + 1, this._ptMargin.Y + this._ptOffset.Y + 1);
                snOutput.ResetSize();
                snOutput.IsSelected = false;
                snOutput.Zoom(this._fZoom);
                this._gItems.Add(snOutput);
                this.AddUndo(MyGraphics.DataRecordType.DRTObjectAdd, this._gItems.Count - 1, snOutput);
                this.pnlView.Invalidate(this.RegionToClient(snOutput.GetRgn()));
                this.RefreshPreview(this._nCurrentPage);
                this.UpdataPageLen();
            }
        }

        /// <summary>
        /// Inserts symbols either into the text or table being edited, or into a new text item that
        /// is added only if it receives content.
        /// </summary>
        private void mniInsertSymbol_Click(object sender, EventArgs e)
        {
            frmInsertSymbol symbol = new frmInsertSymbol();
            GText text = null;
            // With a text or table in edit mode, the dialog writes into that editor. Otherwise a
            // temporary GText is created on pnlClient at (50, 50) with the current font and put
            // into edit mode to receive the symbols.
            if (this._curGText != null)
            {
                symbol.CurrentTextItem = this._curGText;
            }
            else if (this._curGTable != null)
            {
                symbol.CurrentTableItem = this._curGTable;
            }
            else
            {
                TFont tfont = this.CurrentFont();
                text = new GText(this.pnlClient, new Point(50, 50), tfont);
                text.BeginEdit();
                symbol.CurrentTextItem = text;
            }
            if (symbol.ShowDialog(this) == DialogResult.OK)
            {
                // The temporary text becomes a page item only if the dialog put something in it.
                // It then gets the editor callbacks, is zoomed, moved to pnlView three points
                // inside the printable origin, closed for editing, added with undo and selected.
                // An empty one is dropped.
                if ((text != null) && (text.Length != 0))
                {
                    text.FontCallBack = new FontCallBackHandler(this.GText_FontCallBack);
                    text.SelectionChangedCallBack = new SelectionChangedCallBackHandler(this.GText_TextSelectionChangedCallBack);
                    text.UndoRedoCallBack = new UndoRedoCallBackHandler(this.GText_UndoRedoCallBack);
                    text.ScrollCallBack = new ScrollHandler(this.GText_ScrollCallBack);
                    text.Zoom(this._fZoom);
                    text.Parent = this.pnlView;
                    text.Position = new Point(this._ptMargin.X + this._ptOffset.X + 3, this._ptMargin.Y + this._ptOffset.Y + 3);
                    text.EndEdit();
                    this._gItems.Add(text);
                    this.AddUndo(MyGraphics.DataRecordType.DRTObjectAdd, this._gItems.Count - 1, text);
                    this.SetSelectedItems(text, Keys.None);
                    this.pnlView.Invalidate(this.RegionToClient(text.GetRgn()));
                }
                // IsInserted drives the preview refresh and page length update, so an insertion
                // into an existing editor, which creates no item, still updates the page.
                if (symbol.IsInserted)
                {
                    this.RefreshPreview(this._nCurrentPage);
                    this.UpdataPageLen();
                }
            }
        }

        /// <summary>
        /// Forwards to the toolbar's Barbola handler with null arguments.
        /// </summary>
        private void mniInsPicBarbola_Click(object sender, EventArgs e)
        {
            this.tsbToolsBarbola_Click(null, null);
        }

        /// <summary>
        /// Forwards to the toolbar's image handler with null arguments, so inserting a picture from
        /// file shares that code.
        /// </summary>
        private void mniInsPicFromFile_Click(object sender, EventArgs e)
        {
            this.tsbToolsImage_Click(null, null);
        }

        /// <summary>
        /// The dialog receives the printable origin as PrintMargin and the item's position is not
        /// set here. The copied output is only deselected, zoomed and added with undo.
        /// </summary>
        private void mniInsPicMakePicture_Click(object sender, EventArgs e)
        {
            frmInsertMakePicture picture = new frmInsertMakePicture();
            picture.PrintMargin = new PointF((float) (this._ptMargin.X + this._ptOffset.X), (float) (this._ptMargin.Y + this._ptOffset.Y));
            if (picture.ShowDialog(this) == DialogResult.OK)
            {
                GMakePicture output = (GMakePicture) picture.Output.Copy();
                output.IsSelected = false;
                output.Zoom(this._fZoom);
                this._gItems.Add(output);
                this.AddUndo(MyGraphics.DataRecordType.DRTObjectAdd, this._gItems.Count - 1, output);
                this.pnlView.Invalidate(this.RegionToClient(output.GetRgn()));
                this.RefreshPreview(this._nCurrentPage);
                this.UpdataPageLen();
            }
        }

        /// <summary>
        /// CheckFont must succeed before the portrait dialog opens. Otherwise only a message is
        /// shown and nothing is inserted.
        /// </summary>
        private void mniInsPicPortrait_Click(object sender, EventArgs e)
        {
            if (!this.CheckFont())
            {
                MessageBox.Show(this, "缺少必要的资源，功能无法使用！请尝试重新安装软件。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                frmInsertPortrait portrait = new frmInsertPortrait();
                portrait.PageMargin = new Point(this._ptMargin.X + this._ptOffset.X, this._ptMargin.Y + this._ptOffset.Y);
                if (portrait.ShowDialog(this) == DialogResult.OK)
                {
                    GPortrait output = (GPortrait) portrait.Output.Copy();
                    output.IsSelected = false;
                    output.Zoom(this._fZoom);
                    this._gItems.Add(output);
                    this.AddUndo(MyGraphics.DataRecordType.DRTObjectAdd, this._gItems.Count - 1, output);
                    this.pnlView.Invalidate(this.RegionToClient(output.GetRgn()));
                    this.RefreshPreview(this._nCurrentPage);
                    this.UpdataPageLen();
                }
            }
        }

        /// <summary>
        /// The signs dialog receives the printable origin as PageMargin and the item's position is
        /// not set here. The copied output is deselected, zoomed and added with undo.
        /// </summary>
        private void mniInsPicSigns_Click(object sender, EventArgs e)
        {
            frmInsertSigns signs = new frmInsertSigns();
            signs.PageMargin = new Point(this._ptMargin.X + this._ptOffset.X, this._ptMargin.Y + this._ptOffset.Y);
            if (signs.ShowDialog(this) == DialogResult.OK)
            {
                GSigns output = (GSigns) signs.Output.Copy();
                output.IsSelected = false;
                output.Zoom(this._fZoom);
                this._gItems.Add(output);
                this.AddUndo(MyGraphics.DataRecordType.DRTObjectAdd, this._gItems.Count - 1, output);
                this.pnlView.Invalidate(this.RegionToClient(output.GetRgn()));
                this.RefreshPreview(this._nCurrentPage);
                this.UpdataPageLen();
            }
        }
    }
}
