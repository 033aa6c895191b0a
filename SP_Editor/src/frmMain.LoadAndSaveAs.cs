/*
 * Loads a saved document into the editor, imports text and table items from two kinds of
 * spreadsheet files into pages, saves the document under a new path, and detects unsaved
 * page-setup changes. Loading and saving share one stream layout written with BinaryFormatter: a
 * string identifier, a float version number, the page setup object, then an ArrayList of page
 * items. LoadFile reads these back in the same order. After a successful load or save-as, the
 * stream stays assigned to _fsCurrentFile, and the _pgSetup_Before and _pageItems_Before snapshots
 * are rebuilt; ChangeFile and CheckPGsetup compare the live state against those snapshots. The
 * import handlers pass the current setup, font and page geometry to a dialog, then place the
 * returned items on pages from _nCurrentPage onward, appending new pages when they run past the
 * end.
 */
using System;
using System.IO;
using System.IO.IsolatedStorage;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;
using System.Drawing.Drawing2D;

namespace SP_Editor
{
    public partial class frmMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns true only when the whole document was read and installed. Every false path shows
        /// a message box and closes the stream it opened. The current pages are replaced only after
        /// the header, the page setup and a non-empty page list have all been read, so an early
        /// rejection leaves the existing pages in place.
        /// </summary>
        private bool LoadFile(string strFillPath)
        {
            bool bResult = true;
            try
            {
                // Takes the last four characters, lowercased, so FILE_EXTERNSION must be a
                // four-character lowercase string for any path to pass. A path shorter than four
                // characters makes Substring throw, and the outer catch handles that.
                string strExt = strFillPath.Substring(strFillPath.Length - 4, 4).ToLower();
                if (strExt != FILE_EXTERNSION)
                {
                    MessageBox.Show(this, "非预期的文件格式！未能打开文件！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    bResult = false;
                    return bResult;
                }
                // The previous document's stream was opened with FileShare.None. It has to be
                // released first, or reopening the same file below would fail.
                if (_fsCurrentFile != null)
                {
                    _fsCurrentFile.Close();
                    _fsCurrentFile = null;
                    GC.Collect();
                }
                try
                {
                    // ReadWrite with FileShare.None keeps an exclusive lock for as long as the
                    // document stays open. Any failure here, whatever its cause, is reported with
                    // the same "already open" message.
                    _fsCurrentFile = new FileStream(strFillPath, FileMode.Open, FileAccess.ReadWrite, FileShare.None);
                }
                catch
                {
                    MessageBox.Show(this, "文件已经被打开！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    if (_fsCurrentFile != null)
                    {
                        _fsCurrentFile.Close();
                        _fsCurrentFile = null;
                    }
                    return false;
                }
                BinaryFormatter myBinaryFormat = new BinaryFormatter();
                // Type resolution during deserialization goes through DocumentBinder instead of
                // the formatter's default lookup.
                myBinaryFormat.Binder = new DocumentBinder();
                // The type of the first object picks the layout. A bare float is a header with no
                // identifier string. Anything else is cast to string, and a non-string, non-float
                // object throws InvalidCastException into the outer catch.
                System.Object ogj = myBinaryFormat.Deserialize(_fsCurrentFile);
                float fFlag = 0;
                if (ogj.GetType() == typeof(float))
                {
                    fFlag = (float)ogj;
                    // Only the one float literal is accepted for the header without an identifier.
                    // The comparison is exact, which works because the value round-trips unchanged
                    // through serialization. On a match, reading goes straight on to the page
                    // setup.
                    if (fFlag != 0.891f)
                    {
                        MessageBox.Show(this, "未能打开文件！文件版本过低！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        if (_fsCurrentFile != null)
                        {
                            _fsCurrentFile.Close();
                            _fsCurrentFile = null;
                        }
                        return false;
                    }
                }
                else
                {
                    string flag;
                    flag = (string)ogj;
                    // The identifier string must equal FILE_GUID_SP exactly, and then a second
                    // float must equal FILE_VERSION_NUMBER. mniFileSaveAs_Click writes both values
                    // in this order.
                    if (flag != FILE_GUID_SP)
                    {
                        MessageBox.Show(this, "未能打开文件！文件类型不符！         ", "警告", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        if (_fsCurrentFile != null)
                        {
                            _fsCurrentFile.Close();
                        }
                        return false;
                    }
                    fFlag = (float)myBinaryFormat.Deserialize(_fsCurrentFile);
                    if (fFlag != FILE_VERSION_NUMBER)
                    {
                        MessageBox.Show(this, "未能打开文件！文件版本与软件版本不符！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        if (_fsCurrentFile != null)
                        {
                            _fsCurrentFile.Close();
                            _fsCurrentFile = null;
                        }
                        return false;
                    }
                }

                // The page setup comes before the page list, matching the write order in
                // mniFileSaveAs_Click. It is held in a local and assigned to _pgSetup only after
                // the pages are laid out.
                PageSetup.PGDatas pgsetup = (PageSetup.PGDatas)myBinaryFormat.Deserialize(_fsCurrentFile);

                // Despite its name, this is the thumbnail width basis: the preview panel's width
                // minus 16. Each thumbnail slot is half that tall.
                int nTotalHeight = pnlPreview.Width - 16;
                int nIndex = 0;

                ArrayList pageItems = (ArrayList)myBinaryFormat.Deserialize(_fsCurrentFile);
                // An empty page list is treated as a damaged file. The check runs before
                // _pageItems is touched, so the editor keeps its current pages.
                if (pageItems.Count == 0)
                {
                    MessageBox.Show(this, "加载文件失败！文件已损坏！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    if (_fsCurrentFile != null)
                    {
                        _fsCurrentFile.Close();
                        _fsCurrentFile = null;
                    }
                    return false;
                }
                // The old list is emptied and then replaced by the deserialized one, so _pageItems
                // now refers to the loaded ArrayList itself.
                _pageItems.Clear();
                _pageItems.TrimToSize();
                GC.Collect();
                _pageItems = pageItems;
                // Rebuilds the baseline used by change detection: one Copy() of each loaded page,
                // in the same order. IsSendTopOrBottom is reset together with it, the same way
                // save-as does.
                _pageItems_Before.Clear();
                IsSendTopOrBottom = false;
                for (int i = 0; i < _pageItems.Count; i++)
                {
                    MyGraphics.GPageItem pageItem = new MyGraphics.GPageItem();
                    pageItem = ((MyGraphics.GPageItem)_pageItems[i]).Copy();
                    _pageItems_Before.Add(pageItem);
                }

                foreach (MyGraphics.GPageItem pageItem in _pageItems)
                {
                    // Stacks preview thumbnails vertically. Example: a panel width of 216 gives a
                    // basis of 200. Index 0 gives (18, 7, 180, 92), which Inflate(-4,-2) shrinks
                    // to (22, 9, 172, 88). Index 1 starts at y = 200*1/2 + 7 = 107, then 109 after
                    // inflating.
                    Rectangle rect = new Rectangle(18, nTotalHeight * nIndex / 2 + 5 + 2, nTotalHeight - 20, nTotalHeight / 2 - 8);
                    rect.Inflate(-4, -2);
                    pageItem.DestRect = rect;
                    // Every loaded page is attached to the editing panel and given the current
                    // zoom before OnReload runs, so reloading works with the live view settings.
                    pageItem.Parent = pnlView;
                    pageItem.Zoom = _fZoom;
                    pageItem.OnReload();
                    nIndex++;
                }
                nTotalHeight = pnlPreview.Width - 16;
                // The scroll extent covers every thumbnail plus 20 pixels. With a basis of 200 and
                // 3 pages, it is 200 by 200*3/2 + 20 = 320.
                pnlPreview.AutoScrollMinSize = new Size(nTotalHeight, nTotalHeight * nIndex / 2 + 20);

                ResetPreviewScrollRange(_pageItems.Count);
                pnlPreview.Invalidate();

                _pgSetup = pgsetup;
                // Forces at least one sub-page. The import handlers divide by SubPageCount and
                // multiply by it to size the item limit, so zero or a negative value there would
                // break that arithmetic.
                if (_pgSetup.SubPageCount <= 0)
                {
                    _pgSetup.SubPageCount = 1;
                }

                // The page offset is rounded to whole points before it is stored. The view scroll
                // range and page paths are then rebuilt from the newly installed setup, which is
                // why _pgSetup is assigned first.
                _ptOffset = Point.Round(_pgSetup.GetOffsetInPoint());
                ResetViewScrollRang(_pgSetup.GetPageSizeInPoint().ToSize());
                CreatePagePaths(_pgSetup);
                // The setup snapshot is taken last, after all adjustments such as the SubPageCount
                // clamp, so a freshly loaded document does not report as changed.
                _pgSetup_Before = _pgSetup.Clone();
            }
            catch (Exception ee)
            {
                // Picks the message from the namespace of the type whose method threw. Exceptions
                // raised from System.IO types get the file-in-use message. Everything else,
                // including cast and deserialization errors, gets the version-mismatch message.
                if (ee.TargetSite.ReflectedType.Namespace == "System.IO")
                {
                    MessageBox.Show(this, "未能打开文件！文件已被另一程序打开！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(this, "未能打开文件！文件版本与软件版本不符！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                if (_fsCurrentFile != null)
                {
                    _fsCurrentFile.Close();
                    _fsCurrentFile = null;
                }
                bResult = false;
            }
            return bResult;
        }

        /// <summary>
        /// Checks the registry for the spreadsheet application and its major version, asks for a
        /// file, and runs frmImportExcel. It then places the returned text and table items on pages
        /// starting at _nCurrentPage.
        /// </summary>
        private void mniFileImport_Click(object sender, System.EventArgs e)
        {
            Microsoft.Win32.RegistryKey OfficeRK;
            string strCurVar = "";
            // On OS major version 5 or lower, the version string is the default value of ProgID
            // under a fixed CLSID key. On newer systems it is the default value of the application
            // key's CurVer subkey. A missing top-level key ends the import with a warning.
            if (Environment.OSVersion.Version.Major <= 5)
            {
                OfficeRK = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey("CLSID\\{00024500-0000-0000-c000-000000000046}");
                if (OfficeRK == null)
                {
                    MessageBox.Show(this, "使用本功能前请先安装 Microsoft Office Excel 2003 或更高版本！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                using (OfficeRK)
                using (var subRK = OfficeRK.OpenSubKey("ProgID"))
                    strCurVar = subRK.GetValue("").ToString();
            }
            else
            {
                OfficeRK = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey("Excel.Application");
                if (OfficeRK == null)
                {
                    MessageBox.Show(this, "使用本功能前请先安装 Microsoft Office Excel 2003 或更高版本！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                using (OfficeRK)
                using (var subRK = OfficeRK.OpenSubKey("CurVer"))
                    strCurVar = subRK.GetValue("").ToString();
            }
            // The version is the text after the last dot. For example, "Name.Application.12" gives
            // 12. With no dot, LastIndexOf returns -1, so the whole string is parsed.
            int nBeginIndex = strCurVar.LastIndexOf(".") + 1;
            int nVar = 0;
            // A non-numeric suffix throws, the exception is swallowed, and nVar stays 0. The
            // version check below then rejects it as too old.
            try
            {
                string strVar = strCurVar.Substring(nBeginIndex);
                nVar = Convert.ToInt32(strVar);
            }
            catch
            {
            }
            // Major versions below 11 are rejected before any file dialog is shown.
            if (nVar < 11)
            {
                MessageBox.Show(this, "您所安装的 Microsoft Office Excel 的版本过低 ！" +
                     "\r\n" + "请尝试安装　2003版　或更高版本！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (openExcelFile.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            string strFileName = openExcelFile.FileName;
            var f = new frmImportExcel();
            f.FilePatch = strFileName;
            f.TextFont = CurrentFont();
            f.PageSetup = _pgSetup;
            // Limits how many items the dialog may produce to the sub-page slots left up to page
            // 50. For example, current page 10 with 2 sub-pages gives (50 - 10) * 2 = 80.
            f.Maximum = (50 - _nCurrentPage) * _pgSetup.SubPageCount;
            f.PageSize = _pgSetup.GetRealPageSeizeInPoint();
            f.PageMargin = _ptMargin;
            f.PageOffset = _ptOffset;
            if (f.ShowDialog(this) == DialogResult.OK)
            {
                // New pages appended during the import copy the current page's destination and
                // source rectangles.
                Rectangle rcDest = CurrentPage.DestRect;
                Rectangle rcSource = CurrentPage.SourceRect;
                // With several sub-pages per sheet that are not united, items are packed
                // SubPageCount per page. When any tables were returned, only the table items are
                // distributed in this branch. Otherwise the text items are.
                if (_pgSetup.SubPageCount > 1 && !_pgSetup.UniteSubPages)
                {
                    if (f.GTableItems.Count == 0) //只有文本
                    {
                        // Ceiling division. For example, 5 text items with 2 sub-pages gives (5 +
                        // 1) / 2 = 3 pages. Page 0 receives items 0 and 1, page 1 receives 2 and
                        // 3, and page 2 receives 4, after which the inner loop breaks at index 5.
                        int nPgCount = (f.GTextItems.Count + _pgSetup.SubPageCount - 1) / _pgSetup.SubPageCount;
                        MyGraphics.GPageItem pgItem = null;
                        for (int i = 0; i < nPgCount; i++)
                        {
                            // Existing pages from _nCurrentPage onward are reused and get items
                            // added to what they already hold. Past the end of the list, fresh
                            // pages with a newly created background are appended.
                            if (_nCurrentPage + i < _pageItems.Count)
                            {
                                pgItem = (MyGraphics.GPageItem)_pageItems[_nCurrentPage + i];
                            }
                            else
                            {
                                pgItem = new MyGraphics.GPageItem();
                                pgItem.DestRect = rcDest;
                                pgItem.SourceRect = rcSource;
                                pgItem.Background = CreateBackground(_pgSetup);
                                pgItem.RefreshPreview();
                                _pageItems.Add(pgItem);
                            }
                            for (int j = 0; j < _pgSetup.SubPageCount; j++)
                            {
                                int nItemIndex = i * _pgSetup.SubPageCount + j;
                                if (nItemIndex >= f.GTextItems.Count)
                                    break;
                                MyGraphics.GText g1 = f.GTextItems[nItemIndex];
                                // Attaching the item to the editing panel and wiring these
                                // callbacks routes the item's font, selection, undo/redo and
                                // scroll events to this form's handlers. Zoom then sizes it to
                                // match the current view.
                                g1.Parent = pnlView;
                                g1.FontCallBack = new MyGraphics.FontCallBackHandler(GText_FontCallBack);
                                g1.SelectionChangedCallBack = new MyGraphics.SelectionChangedCallBackHandler(GText_TextSelectionChangedCallBack);
                                g1.UndoRedoCallBack = new MyGraphics.UndoRedoCallBackHandler(GText_UndoRedoCallBack);
                                g1.ScrollCallBack = new MyGraphics.ScrollHandler(GText_ScrollCallBack);
                                g1.Zoom(_fZoom);
                                pgItem.GraphicsItems.Add(g1);
                            }
                        }
                    }
                    else
                    {
                        int nPgCount = (f.GTableItems.Count + _pgSetup.SubPageCount - 1) / _pgSetup.SubPageCount;
                        MyGraphics.GPageItem pgItem = null;
                        for (int i = 0; i < nPgCount; i++)
                        {
                            if (_nCurrentPage + i < _pageItems.Count)
                            {
                                pgItem = (MyGraphics.GPageItem)_pageItems[_nCurrentPage + i];
                            }
                            else
                            {
                                pgItem = new MyGraphics.GPageItem();
                                pgItem.DestRect = rcDest;
                                pgItem.SourceRect = rcSource;
                                pgItem.Background = CreateBackground(_pgSetup);
                                pgItem.RefreshPreview();
                                _pageItems.Add(pgItem);
                            }
                            for (int j = 0; j < _pgSetup.SubPageCount; j++)
                            {
                                int nItemIndex = i * _pgSetup.SubPageCount + j;
                                if (nItemIndex >= f.GTableItems.Count)
                                    break;
                                // Tables get the same treatment as text, except that they carry
                                // cell-selection and text-selection callbacks and no scroll
                                // callback.
                                MyGraphics.GTable g1 = f.GTableItems[nItemIndex];
                                g1.Parent = pnlView;
                                g1.FontCallBack = new MyGraphics.FontCallBackHandler(GTable_FontCallBack);
                                g1.SelectedCellsChangedCallBack =
                                    new MyGraphics.CollectionChangedCallBackHandler(GTable_SelectedCellsChangedCallBack);
                                g1.TextSelectionChangedCallBack =
                                    new MyGraphics.SelectionChangedCallBackHandler(GTable_TextSelectionChangedCallBack);
                                g1.UndoRedoCallBack = new MyGraphics.UndoRedoCallBackHandler(GTable_UndoRedoCallBack);
                                g1.Zoom(_fZoom);
                                pgItem.GraphicsItems.Add(g1);
                            }
                        }
                    }
                    // Re-selects the starting page once all items have been placed, so the view
                    // shows the updated content.
                    SetCurrentPage(_nCurrentPage);
                }
                else//非多图打印模式和自动连续打印
                {
                    // In this branch, each item gets its own page: text item i goes to page
                    // _nCurrentPage + i. The table loop below also starts at 0, so table i shares
                    // page _nCurrentPage + i with text i. For example, on page 3 of 4 pages, with
                    // 2 texts and 1 table: text 0 goes to page 3, text 1 goes to a new page 4, and
                    // table 0 also goes to page 3.
                    for (int i = 0; i < f.GTextItems.Count; i++)
                    {
                        MyGraphics.GText g1 = f.GTextItems[i];
                        g1.Parent = pnlView;
                        g1.FontCallBack = new MyGraphics.FontCallBackHandler(GText_FontCallBack);
                        g1.SelectionChangedCallBack = new MyGraphics.SelectionChangedCallBackHandler(GText_TextSelectionChangedCallBack);
                        g1.UndoRedoCallBack = new MyGraphics.UndoRedoCallBackHandler(GText_UndoRedoCallBack);
                        g1.ScrollCallBack = new MyGraphics.ScrollHandler(GText_ScrollCallBack);
                        g1.Zoom(_fZoom);
                        if (_nCurrentPage + i < _pageItems.Count)
                        {
                            MyGraphics.GPageItem currentPage = (MyGraphics.GPageItem)_pageItems[_nCurrentPage + i];
                            currentPage.GraphicsItems.Add(g1);
                            // The starting page is re-selected after each item added to an
                            // existing page. Items that go on newly appended pages skip this step.
                            SetCurrentPage(_nCurrentPage);
                        }
                        else
                        {
                            MyGraphics.GPageItem pgItem = new MyGraphics.GPageItem();
                            pgItem.DestRect = rcDest;
                            pgItem.SourceRect = rcSource;
                            pgItem.GraphicsItems.Add(g1);
                            pgItem.Background = CreateBackground(_pgSetup);
                            pgItem.RefreshPreview();
                            _pageItems.Add(pgItem);
                        }
                    }
                    for (int i = 0; i < f.GTableItems.Count; i++)
                    {
                        MyGraphics.GTable g1 = f.GTableItems[i];
                        g1.Parent = pnlView;
                        g1.FontCallBack = new MyGraphics.FontCallBackHandler(GTable_FontCallBack);
                        g1.SelectedCellsChangedCallBack =
                            new MyGraphics.CollectionChangedCallBackHandler(GTable_SelectedCellsChangedCallBack);
                        g1.TextSelectionChangedCallBack =
                            new MyGraphics.SelectionChangedCallBackHandler(GTable_TextSelectionChangedCallBack);
                        g1.UndoRedoCallBack = new MyGraphics.UndoRedoCallBackHandler(GTable_UndoRedoCallBack);
                        g1.Zoom(_fZoom);
                        if (_nCurrentPage + i < _pageItems.Count)
                        {
                            MyGraphics.GPageItem currentPage = (MyGraphics.GPageItem)_pageItems[_nCurrentPage + i];
                            currentPage.GraphicsItems.Add(g1);
                            SetCurrentPage(_nCurrentPage);
                        }
                        else
                        {
                            MyGraphics.GPageItem pgItem = new MyGraphics.GPageItem();
                            pgItem.DestRect = rcDest;
                            pgItem.SourceRect = rcSource;
                            pgItem.GraphicsItems.Add(g1);
                            pgItem.Background = CreateBackground(_pgSetup);
                            pgItem.RefreshPreview();
                            _pageItems.Add(pgItem);
                        }
                    }
                }

                // After placement, the page rectangles and the preview scroll range are recomputed
                // for the possibly longer page list, and the preview is repainted.
                ResetDestRect();
                ResetSourceRect();

                ResetPreviewScrollRange();
                pnlPreview.Invalidate();
            }
        }

        /// <summary>
        /// Follows the same flow as mniFileImport_Click, but for the other spreadsheet format. It
        /// checks for a registry key under LocalMachine, then under CurrentUser, with no version
        /// parsing. It then uses openETFile and frmImportET.
        /// </summary>
        private void mniFileImportET_Click(object sender, System.EventArgs e)
        {
            var WPSRk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Kingsoft\\Office\\6.0\\et");
            if (WPSRk == null)
            {
                WPSRk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\Kingsoft\\Office\\6.0\\et");
                if (WPSRk == null)
                {
                    MessageBox.Show(this, "使用本功能前请先安装 WPS表格 2013版或更高版本！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            // Only the key's presence matters, so it is closed right away.
            WPSRk.Close();
            // Despite its name, nPgCount is used below as the flat item index, i * SubPageCount +
            // j. The number of pages to fill is held in nPgCount1.
            int nPgCount = 0;
            if (openETFile.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            string strFileName = openETFile.FileName;
            var f = new frmImportET();
            f.FilePatch = strFileName;
            f.TextFont = CurrentFont();
            f.PageSetup = _pgSetup;
            f.Maximum = (50 - _nCurrentPage) * _pgSetup.SubPageCount;
            f.PageSize = _pgSetup.GetRealPageSeizeInPoint();
            f.PageMargin = _ptMargin;
            f.PageOffset = _ptOffset;
            if (f.ShowDialog(this) == DialogResult.OK)
            {
                Rectangle rcDest = CurrentPage.DestRect;
                Rectangle rcSource = CurrentPage.SourceRect;
                // Placement follows exactly the same rules as in mniFileImport_Click: packing by
                // SubPageCount when there are several non-united sub-pages, otherwise one item per
                // page starting at _nCurrentPage.
                if (_pgSetup.SubPageCount > 1 && !_pgSetup.UniteSubPages)
                {
                    if (f.GTableItems.Count == 0) //只有文本
                    {
                        // Ceiling division of the text items into pages. For example, 7 items with
                        // 3 sub-pages gives (7 + 2) / 3 = 3 pages, the last holding only item 6.
                        int nPgCount1 = (f.GTextItems.Count + _pgSetup.SubPageCount - 1) / _pgSetup.SubPageCount;
                        MyGraphics.GPageItem pgItem = null;
                        for (int i = 0; i < nPgCount1; i++)
                        {
                            if (_nCurrentPage + i < _pageItems.Count)
                            {
                                pgItem = (MyGraphics.GPageItem)_pageItems[_nCurrentPage + i];
                            }
                            else
                            {
                                pgItem = new MyGraphics.GPageItem();
                                pgItem.DestRect = rcDest;
                                pgItem.SourceRect = rcSource;
                                pgItem.Background = CreateBackground(_pgSetup);
                                pgItem.RefreshPreview();
                                _pageItems.Add(pgItem);
                            }
                            for (int j = 0; j < _pgSetup.SubPageCount; j++)
                            {
                                nPgCount = i * _pgSetup.SubPageCount + j;
                                if (nPgCount >= f.GTextItems.Count)
                                    break;
                                MyGraphics.GText g1 = f.GTextItems[nPgCount];
                                g1.Parent = pnlView;
                                g1.FontCallBack = new MyGraphics.FontCallBackHandler(GText_FontCallBack);
                                g1.SelectionChangedCallBack = new MyGraphics.SelectionChangedCallBackHandler(GText_TextSelectionChangedCallBack);
                                g1.UndoRedoCallBack = new MyGraphics.UndoRedoCallBackHandler(GText_UndoRedoCallBack);
                                g1.ScrollCallBack = new MyGraphics.ScrollHandler(GText_ScrollCallBack);
                                g1.Zoom(_fZoom);
                                pgItem.GraphicsItems.Add(g1);
                            }
                        }
                    }
                    else
                    {
                        // Tables take precedence in this branch. When any tables exist, only they
                        // are packed, SubPageCount per page.
                        int nPgCount1 = (f.GTableItems.Count + _pgSetup.SubPageCount - 1) / _pgSetup.SubPageCount;
                        MyGraphics.GPageItem pgItem = null;
                        for (int i = 0; i < nPgCount1; i++)
                        {
                            if (_nCurrentPage + i < _pageItems.Count)
                            {
                                pgItem = (MyGraphics.GPageItem)_pageItems[_nCurrentPage + i];
                            }
                            else
                            {
                                pgItem = new MyGraphics.GPageItem();
                                pgItem.DestRect = rcDest;
                                pgItem.SourceRect = rcSource;
                                pgItem.Background = CreateBackground(_pgSetup);
                                pgItem.RefreshPreview();
                                _pageItems.Add(pgItem);
                            }
                            for (int j = 0; j < _pgSetup.SubPageCount; j++)
                            {
                                nPgCount = i * _pgSetup.SubPageCount + j;
                                if (nPgCount >= f.GTableItems.Count)
                                    break;
                                MyGraphics.GTable g1 = f.GTableItems[nPgCount];
                                g1.Parent = pnlView;
                                g1.FontCallBack = new MyGraphics.FontCallBackHandler(GTable_FontCallBack);
                                g1.SelectedCellsChangedCallBack =
                                    new MyGraphics.CollectionChangedCallBackHandler(GTable_SelectedCellsChangedCallBack);
                                g1.TextSelectionChangedCallBack =
                                    new MyGraphics.SelectionChangedCallBackHandler(GTable_TextSelectionChangedCallBack);
                                g1.UndoRedoCallBack = new MyGraphics.UndoRedoCallBackHandler(GTable_UndoRedoCallBack);
                                g1.Zoom(_fZoom);
                                pgItem.GraphicsItems.Add(g1);
                            }
                        }
                    }
                    SetCurrentPage(_nCurrentPage);
                }
                else//非多图打印模式和自动连续打印
                {
                    // Text item i and table item i both target page _nCurrentPage + i. Pages
                    // missing at the end are appended with the current page's rectangles.
                    for (int i = 0; i < f.GTextItems.Count; i++)
                    {
                        MyGraphics.GText g1 = f.GTextItems[i];
                        g1.Parent = pnlView;
                        g1.FontCallBack = new MyGraphics.FontCallBackHandler(GText_FontCallBack);
                        g1.SelectionChangedCallBack = new MyGraphics.SelectionChangedCallBackHandler(GText_TextSelectionChangedCallBack);
                        g1.UndoRedoCallBack = new MyGraphics.UndoRedoCallBackHandler(GText_UndoRedoCallBack);
                        g1.ScrollCallBack = new MyGraphics.ScrollHandler(GText_ScrollCallBack);
                        g1.Zoom(_fZoom);
                        if (_nCurrentPage + i < _pageItems.Count)
                        {
                            MyGraphics.GPageItem currentPage = (MyGraphics.GPageItem)_pageItems[_nCurrentPage + i];
                            currentPage.GraphicsItems.Add(g1);
                            SetCurrentPage(_nCurrentPage);
                        }
                        else
                        {
                            MyGraphics.GPageItem pgItem = new MyGraphics.GPageItem();
                            pgItem.DestRect = rcDest;
                            pgItem.SourceRect = rcSource;
                            pgItem.GraphicsItems.Add(g1);
                            pgItem.Background = CreateBackground(_pgSetup);
                            pgItem.RefreshPreview();
                            _pageItems.Add(pgItem);
                        }
                    }
                    for (int i = 0; i < f.GTableItems.Count; i++)
                    {
                        MyGraphics.GTable g1 = f.GTableItems[i];
                        g1.Parent = pnlView;
                        g1.FontCallBack = new MyGraphics.FontCallBackHandler(GTable_FontCallBack);
                        g1.SelectedCellsChangedCallBack =
                            new MyGraphics.CollectionChangedCallBackHandler(GTable_SelectedCellsChangedCallBack);
                        g1.TextSelectionChangedCallBack =
                            new MyGraphics.SelectionChangedCallBackHandler(GTable_TextSelectionChangedCallBack);
                        g1.UndoRedoCallBack = new MyGraphics.UndoRedoCallBackHandler(GTable_UndoRedoCallBack);
                        g1.Zoom(_fZoom);
                        if (_nCurrentPage + i < _pageItems.Count)
                        {
                            MyGraphics.GPageItem currentPage = (MyGraphics.GPageItem)_pageItems[_nCurrentPage + i];
                            currentPage.GraphicsItems.Add(g1);
                            SetCurrentPage(_nCurrentPage);
                        }
                        else
                        {
                            MyGraphics.GPageItem pgItem = new MyGraphics.GPageItem();
                            pgItem.DestRect = rcDest;
                            pgItem.SourceRect = rcSource;
                            pgItem.GraphicsItems.Add(g1);
                            pgItem.Background = CreateBackground(_pgSetup);
                            pgItem.RefreshPreview();
                            _pageItems.Add(pgItem);
                        }
                    }
                }

                // Page rectangles, scroll range and preview are refreshed once, after every
                // imported item has been placed.
                ResetDestRect();
                ResetSourceRect();

                ResetPreviewScrollRange();
                pnlPreview.Invalidate();
            }
        }

        private void mniFileSave_Click(object sender, EventArgs e)
        {
            // Delegates to SaveFile.
            SaveFile();
        }

        private void mniFileSaveAs_Click(object sender, EventArgs e)
        {            
            // Pre-fills the dialog with the file-name part of the current path, the text after its
            // last backslash. With an empty path, the dialog keeps whatever name it already had.
            saveFileDialog.Title = "另存为";
            if (_strFullDocPath != "")
            {
                saveFileDialog.FileName = _strFullDocPath.Substring(_strFullDocPath.LastIndexOf("\\") + 1);
            }
            if (saveFileDialog.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            // The new path becomes current and is registered in the recent-files list before
            // anything is written, so both steps have already happened if the write below fails.
            _strFullDocPath = saveFileDialog.FileName;
            RegLatestFiles(_strFullDocPath);
            try
            {
                // The previous stream is closed first. FileMode.Create then creates the target or
                // truncates an existing file.
                if (_fsCurrentFile != null)
                {
                    _fsCurrentFile.Close();
                }

                _fsCurrentFile = new FileStream(_strFullDocPath, FileMode.Create);
                BinaryFormatter myBinaryFormat = new BinaryFormatter();
                // Writes the identifier, the version, the page setup and the page list. LoadFile
                // reads them back in this exact order, so any change here must be matched there.
                myBinaryFormat.Serialize(_fsCurrentFile, FILE_GUID_SP);
                myBinaryFormat.Serialize(_fsCurrentFile, FILE_VERSION_NUMBER);
                myBinaryFormat.Serialize(_fsCurrentFile, _pgSetup);
                myBinaryFormat.Serialize(_fsCurrentFile, _pageItems);

                // After flushing, the stream stays open in _fsCurrentFile for later use.
                _fsCurrentFile.Flush();
                // Resets both snapshots to match what was just written, so ChangeFile reports no
                // changes right after a successful save.
                _pgSetup_Before = _pgSetup.Clone();
                _pageItems_Before.Clear();
                IsSendTopOrBottom = false;
                for (int i = 0; i < _pageItems.Count; i++)
                {
                    MyGraphics.GPageItem pageItem = new MyGraphics.GPageItem();
                    pageItem = ((MyGraphics.GPageItem)_pageItems[i]).Copy();
                    _pageItems_Before.Add(pageItem);
                }
            }
            catch (Exception ex)
            {
                // Any failure shows the exception text and closes the stream. The snapshots are
                // left as they were, so the document still counts as changed.
                MessageBox.Show(ex.Message);
                if (_fsCurrentFile != null)
                {
                    _fsCurrentFile.Close();
                }
            }
        }
        /// <summary>
        /// Returns true when either the page setup or the page items differ from the snapshots
        /// taken at the last load or save. The setup check runs first, and a difference there skips
        /// the page-item comparison.
        /// </summary>
        private bool ChangeFile()
        {
            if (CheckPGsetup())
            {
                return true;
            }
            if (CheckPageItems())
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Compares the live setup with _pgSetup_Before one field at a time. Fields not listed here
        /// never count as a change. Float fields are compared exactly, so any difference at all in
        /// a margin or size marks the document as changed.
        /// </summary>
        private bool CheckPGsetup()
        {
            if (_pgSetup.PageSize.Name != _pgSetup_Before.PageSize.Name ||
                _pgSetup.PageSize.Length != _pgSetup_Before.PageSize.Length ||
                _pgSetup.PageSize.Width != _pgSetup_Before.PageSize.Width ||
                _pgSetup.SubPageCount != _pgSetup_Before.SubPageCount ||
                _pgSetup.PageMargin.fTop != _pgSetup_Before.PageMargin.fTop ||
                _pgSetup.PageMargin.fBottom != _pgSetup_Before.PageMargin.fBottom ||
                _pgSetup.PageMargin.fLeft != _pgSetup_Before.PageMargin.fLeft ||
                _pgSetup.PageMargin.fRight != _pgSetup_Before.PageMargin.fRight ||
                _pgSetup.PageDirection != _pgSetup_Before.PageDirection ||
                _pgSetup.PagesLayout != _pgSetup_Before.PagesLayout  ||
                _pgSetup.MaterialType != _pgSetup_Before.MaterialType ||
                _pgSetup.HasHoleOrSpace != _pgSetup_Before.HasHoleOrSpace ||
                _pgSetup.HoleStyle != _pgSetup_Before.HoleStyle ||
                _pgSetup.HoleLayout != _pgSetup_Before.HoleLayout ||
                _pgSetup.HoleOrSpaceWidth != _pgSetup_Before.HoleOrSpaceWidth)
            {
                return true;
            }
            return false;
        }
    }
}
