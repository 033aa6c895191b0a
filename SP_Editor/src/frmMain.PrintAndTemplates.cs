/*
 * Implements the main editor form's File menu: printing, data-source connection, the recent-files
 * list and template handling. Both print handlers run the same sequence. They warn about blank
 * pages, enumerate devices and test-open the first one, then take the data rows from the grid.
 * Next they show the print-setup dialog and apply any new page setup to the view. Last, they prune
 * blank pages from the selection and hand the pages, data table and cloned setups to a
 * print-control dialog. The handlers share form state: the page list _pageItems, the current
 * page's _gItems, the page and print setups, _devList and the grid's data source. The recent-files
 * list is kept both in _lsLatestFiles and in numbered registry values, and every change rewrites
 * both together with the menu.
 */
namespace SP_Editor
{
    using MyGraphics;
    using PageSetup;
    using PrintSetup;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Printing;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;
    using SPControls;
    using Timer = System.Windows.Forms.Timer;
    using Winreg = Microsoft.Win32;

    public partial class frmMain : Form
    {
        /// <summary>
        /// Prints to the first enumerated USB device. Before the setup dialog opens, the device
        /// must answer an open, possibly after one reset.
        /// </summary>
        private void mniFilePrint_Click(object sender, EventArgs e)
        {
            // CheckEmptyPage flags blank pages; the user can stop here, and No is the default
            // button.
            if (CheckEmptyPage())
            {
                if (MessageBox.Show(this, "发现空白页，是否继续？", "提示", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return;
                }
            }
            // Lets pending paint and input messages run before the device scan.
            Application.DoEvents();
            EnumerateDevs();
            if (_devList.Count == 0)
            {
                MessageBox.Show("无可用设备！\n请检查设备电源是否打开、USB连线是否正确连接、驱动是否被正确安装！", "信息",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Only _devList[0] is probed. A handle of -1 means the open failed; the device is then
            // reset by its ID and opened once more.
            IntPtr devHandle = UsbCtrlFunc.OpenByPath(_devList[0].DevPath);
            int nret;
            if (devHandle == (IntPtr)(-1))
            {
                nret = UsbCtrlFunc.ResetDev(_devList[0].DevID);
                // ResetDev reports success with 1; any other value ends the print with the
                // no-device message.
                if (nret != 1)
                {
                    MessageBox.Show("无可用设备！\n请检查设备电源是否打开、USB连线是否正确连接、驱动是否被正确安装！", "信息",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                devHandle = UsbCtrlFunc.OpenByPath(_devList[0].DevPath);
                if (devHandle == (IntPtr)(-1))
                {
                    MessageBox.Show("无可用设备！\n请检查设备电源是否打开、USB连线是否正确连接、驱动是否被正确安装！", "信息",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            // The open handle, first or after the reset, was only a reachability test and is
            // closed at once.
            UsbCtrlFunc.CloseHandle(devHandle);
            DataTable dataTable = null;
            // With the filter button on, the grid is bound to a DataView. ToTable turns the
            // visible, filtered rows into the table used for the merge.
            if (!tsbDbFilter.Checked)
            {
                dataTable = (DataTable)dgvData.DataSource;
            }
            else
            {
                dataTable = ((DataView)dgvData.DataSource).ToTable();
            }
            frmPtSetup frmPtSetup = new frmPtSetup();
            // HasSN is worked out from the current pages before the dialog reads _ptSetup.
            _ptSetup.HasSN = HasSN();
            frmPtSetup.DevList = _devList;
            frmPtSetup.PageSetup = _pgSetup;
            frmPtSetup.PrintSetup = _ptSetup;
            frmPtSetup.CurrentPage = _nCurrentPage;
            frmPtSetup.PageCount = _pageItems.Count;
            if (frmPtSetup.ShowDialog(this) == DialogResult.OK)
            {
                PGDatas pGDatas = _pgSetup;
                // If the dialog returned another page setup, the view is rebuilt. The union of the
                // old and new page regions is repainted so that no part of the old outline stays
                // on screen.
                if (pGDatas != frmPtSetup.PageSetup)
                {
                    _pgSetup = frmPtSetup.PageSetup;
                    Region pageSetupRgn = GetPageSetupRgn(pGDatas);
                    pageSetupRgn.Union(GetPageSetupRgn(_pgSetup));
                    ((Control)pnlView).Invalidate(RegionToClient(pageSetupRgn));
                    _ptOffset = Point.Round(_pgSetup.GetOffsetInPoint());
                    ResetViewScrollRang(_pgSetup.GetPageSizeInPoint().ToSize());
                    CreatePagePaths(_pgSetup);
                    RefreshBackground(_pgSetup);
                    // The source rectangle starts at margin plus offset. For example, margin
                    // (10,10) and offset (3,5) give a top-left of (13,15), sized to the real page.
                    ResetSourceRect(new Rectangle(new Point(_ptMargin.X + _ptOffset.X, _ptMargin.Y + _ptOffset.Y),
                        _pgSetup.GetRealPageSeizeInPoint()));
                }
                _ptSetup = frmPtSetup.PrintSetup;
                // Runs after _ptSetup takes the dialog's PageIndexs, so pruning works on the pages
                // the user just chose.
                DeleteNullPage();

                // The first character of the dialog's SystemVersion picks the print-control form:
                // '1' selects frmPrintCtrl and anything else selects frmPrintCtrlOld. Both get the
                // same inputs.
                if(frmPtSetup.SystemVersion[0] == '1')
                {
                    frmPrintCtrl frmPrintCtrl2 = new frmPrintCtrl();
                    frmPrintCtrl2.DbTable = dataTable;
                    frmPrintCtrl2.DevList = _devList;
                    // The setups are passed as Clone() results, not the editor's own objects.
                    // OriginalData gets the live page list, and CopyData gets it as a separate
                    // argument.
                    frmPrintCtrl2.PageSetup = (PGDatas)_pgSetup.Clone();
                    frmPrintCtrl2.PrintSetup = (PTDatas)_ptSetup.Clone();
                    // The paint margin includes the page offset, for the same reason the source
                    // rectangle above does.
                    frmPrintCtrl2.PaintMargin = new PointF(_ptMargin.X + _ptOffset.X, _ptMargin.Y + _ptOffset.Y);
                    frmPrintCtrl2.OriginalData = _pageItems;
                    frmPrintCtrl2.CopyData(_pageItems);
                    frmPrintCtrl2.ShowDialog(this);
                }
                else
                {
                    frmPrintCtrlOld frmPrintCtrl = new frmPrintCtrlOld();

                    frmPrintCtrl.DbTable = dataTable;
                    frmPrintCtrl.DevList = _devList;
                    frmPrintCtrl.PageSetup = (PGDatas)_pgSetup.Clone();
                    frmPrintCtrl.PrintSetup = (PTDatas)_ptSetup.Clone();
                    frmPrintCtrl.PaintMargin = new PointF(_ptMargin.X + _ptOffset.X, _ptMargin.Y + _ptOffset.Y);
                    frmPrintCtrl.OriginalData = _pageItems;
                    frmPrintCtrl.CopyData(_pageItems);
                    frmPrintCtrl.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// Returns true when the count pages starting at index hold anything printable, meaning any
        /// non-text item or a text item with a paragraph that is not blank. For example, index 2
        /// and count 3 check pages 2, 3 and 4; a count of 0 returns false.
        /// </summary>
        public bool CheckPage(int index, int count)
        {
            // count becomes the exclusive end index of the range.
            count += index;
            for (int i = index; i < count; i++)
            {
                System.Collections.ArrayList list = ((GPageItem)_pageItems[i]).GraphicsItems;
                foreach (GBase gras in list)
                {
                    if (gras.ObjectID == ObjectIDs.Text)
                    {
                        GText gtx = (GText)gras;
                        if (gtx.paragraphitem.Count > 0)
                        {
                            foreach (ParagraphItem item in gtx.paragraphitem)
                            {
                                // The first non-blank paragraph settles the answer;
                                // whitespace-only paragraphs do not count.
                                if (item.ToString().Trim() != "")
                                {
                                    return true;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Any item that is not text, such as a barcode or an image, makes the
                        // range printable.
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Removes blank pages from _ptSetup.PageIndexs. A page is blank when it has no items or
        /// when all its items are text with Length 0. The last remaining index is never removed, so
        /// the print job always keeps at least one page.
        /// </summary>
        private void DeleteNullPage()
        {
            bool bEmptyPage = false;
            for (int i = 0; i < _pageItems.Count; i++)
            {
                // Only pages the user selected for printing are examined.
                if (_ptSetup.PageIndexs.Contains(i))
                {
                    GPageItem gPageItem = (GPageItem)_pageItems[i];
                    if (gPageItem.GraphicsItems.Count <= 0)
                    {
                        bEmptyPage = true;
                    }
                    else
                    {
                        // nPrintableItems counts the printable items on the page: every non-text item,
                        // plus text items with non-zero Length.
                        int nPrintableItems = 0;
                        foreach (GBase graphicsItem in gPageItem.GraphicsItems)
                        {
                            if (graphicsItem.ObjectID == ObjectIDs.Text)
                            {
                                GText gText = (GText)graphicsItem;
                                if (gText.Length > 0)
                                {
                                    nPrintableItems++;
                                }
                            }
                            else
                            {
                                nPrintableItems++;
                            }
                        }
                        if (nPrintableItems <= 0)
                        {
                            bEmptyPage = true;
                        }
                    }
                    // The Count > 1 guard keeps a one-page job from losing its only page.
                    if (bEmptyPage && _ptSetup.PageIndexs.Count > 1)
                    {
                        _ptSetup.PageIndexs.Remove(i);
                        bEmptyPage = false;
                    }
                }
            }
        }

        /// <summary>
        /// Entry point for the chromatic print. It runs the same blank-page, device-probe and
        /// data-table steps as the normal print, but always uses frmPrintCtrl.
        /// </summary>
        private void mniFilePrintChromatic_Click(object sender, EventArgs e)
        {
            if (CheckEmptyPage())
            {
                if (MessageBox.Show(this, "发现空白页，是否继续？", "提示", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return;
                }
            }
            Application.DoEvents();
            EnumerateDevs();
            if (_devList.Count == 0)
            {
                MessageBox.Show("无可用设备！\n请检查设备电源是否打开、USB连线是否正确连接！", "信息", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            IntPtr devHandle = UsbCtrlFunc.OpenByPath(_devList[0].DevPath);
            int num;
            if (devHandle == (IntPtr)(-1))
            {
                num = UsbCtrlFunc.ResetDev(_devList[0].DevID);
                if (num != 1)
                {
                    MessageBox.Show("无可用设备！\n请检查设备电源是否打开、USB连线是否正确连接！", "信息", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                devHandle = UsbCtrlFunc.OpenByPath(_devList[0].DevPath);
                if (devHandle == (IntPtr)(-1))
                {
                    MessageBox.Show("无可用设备！\n请检查设备电源是否打开、USB连线是否正确连接！", "信息", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            UsbCtrlFunc.CloseHandle(devHandle);
            bool bHasSN = false;
            GBase gBase = null;
            DataTable dataTable = null;
            if (!tsbDbFilter.Checked)
            {
                dataTable = (DataTable)dgvData.DataSource;
            }
            else
            {
                dataTable = ((DataView)dgvData.DataSource).ToTable();
            }
            foreach (GPageItem pageItem in _pageItems)
            {
                for (num = 0; num < pageItem.GraphicsItems.Count; num++)
                {
                    gBase = (GBase)pageItem.GraphicsItems[num];
                    if (gBase.ObjectID == ObjectIDs.BarCode)
                    {
                        if (((BarCode)gBase).HasSN)
                        {
                            bHasSN = true;
                            break;
                        }
                        continue;
                    }
                    if (gBase.ObjectID == ObjectIDs.Text)
                    {
                        if (((GText)gBase).HasSN)
                        {
                            bHasSN = true;
                            break;
                        }
                        continue;
                    }
                    if (gBase.ObjectID == ObjectIDs.SerialNumber)
                    {
                        bHasSN = true;
                        break;
                    }
                    if (gBase.ObjectID == ObjectIDs.DbText)
                    {
                        if (((GDbText)gBase).IsConnected && dataTable != null && dataTable.Rows.Count > 0)
                        {
                            bHasSN = true;
                            break;
                        }
                        continue;
                    }
                    if (gBase.ObjectID == ObjectIDs.DbBarcode && dataTable != null && dataTable.Rows.Count > 0 && ((GDbBarcode)gBase).IsConnected)
                    {
                        bHasSN = true;
                        break;
                    }
                }
                if (bHasSN)
                {
                    break;
                }
            }
            bool bHasImage = false;
            bool bHasNonImage = false;
            foreach (GPageItem pageItem in _pageItems)
            {
                for (num = 0; num < pageItem.GraphicsItems.Count; num++)
                {
                    gBase = (GBase)pageItem.GraphicsItems[num];
                    if (gBase.ObjectID == ObjectIDs.Image)
                    {
                        if (!bHasImage)
                        {
                            bHasImage = true;
                        }
                    }
                    else if (!bHasNonImage)
                    {
                        bHasNonImage = true;
                    }
                }
                if (bHasImage && bHasNonImage)
                {
                    break;
                }
            }
            frmPtSetup frmPtSetup = new frmPtSetup();
            // HasSN is forced to false for this path instead of being computed.
            _ptSetup.HasSN = false;
            frmPtSetup.DevList = _devList;
            frmPtSetup.PageSetup = _pgSetup;
            frmPtSetup.PrintSetup = _ptSetup;
            frmPtSetup.CurrentPage = _nCurrentPage;
            frmPtSetup.PageCount = _pageItems.Count;
            if (frmPtSetup.ShowDialog(this) == DialogResult.OK)
            {
                // Each selected page is checked on its own, so pages left out of the selection
                // play no part. If nothing printable is found, the job ends before any setup is
                // applied.
                if (!frmPtSetup.PrintSetup.PageIndexs.Cast<int>().Any(page => CheckPage(page, 1)))
                {
                    MessageBox.Show("无打印内容！", "信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                PGDatas pGDatas = _pgSetup;
                if (pGDatas != frmPtSetup.PageSetup)
                {
                    _pgSetup = frmPtSetup.PageSetup;
                    Region pageSetupRgn = GetPageSetupRgn(pGDatas);
                    pageSetupRgn.Union(GetPageSetupRgn(_pgSetup));
                    ((Control)pnlView).Invalidate(RegionToClient(pageSetupRgn));
                    _ptOffset = Point.Round(_pgSetup.GetOffsetInPoint());
                    ResetViewScrollRang(_pgSetup.GetPageSizeInPoint().ToSize());
                    CreatePagePaths(_pgSetup);
                    ResetSourceRect(new Rectangle(new Point(_ptMargin.X + _ptOffset.X, _ptMargin.Y + _ptOffset.Y),
                        _pgSetup.GetRealPageSeizeInPoint()));
                }
                _ptSetup = frmPtSetup.PrintSetup;
                DeleteNullPage();
                frmPrintCtrl frmPrintCtrl = new frmPrintCtrl();
                frmPrintCtrl.DevList = _devList;
                frmPrintCtrl.PageSetup = (PGDatas)_pgSetup.Clone();
                frmPrintCtrl.PrintSetup = (PTDatas)_ptSetup.Clone();
                // This path passes PageMargin without the page offset, unlike the PaintMargin used
                // by the normal print.
                frmPrintCtrl.PageMargin = _ptMargin;
                frmPrintCtrl.OriginalData = _pageItems;
                frmPrintCtrl.CopyData(_pageItems);
                frmPrintCtrl.DbTable = dataTable;
                frmPrintCtrl.ShowDialog(this);
            }
        }

        /// <summary>
        /// Sets the state of File menu items each time the menu opens. Chromatic print is disabled
        /// when a page holds more than one sub-page. Save-as-template is enabled only when items
        /// are selected, because the template is built from _selectedItems.
        /// </summary>
        private void mnuFile_DropDownOpened(object sender, EventArgs e)
        {
            if (_pgSetup.SubPageCount != 1)
            {
                mniFilePrintChromatic.Enabled = false;
            }
            if (_selectedItems.Count <= 0)
            {
                mniFileSaveAsTemplate.Enabled = false;
            }
            else
            {
                mniFileSaveAsTemplate.Enabled = true;
            }
        }

        /// <summary>
        /// Sets the page width and selects the matching entry in cmbWidth. Entries come in groups
        /// of eight widths (6, 9, 12, 18, 24, 32, 36, 40) per sub-page count. The index is
        /// (SubPageCount - 1) * 8 + the width's position; for example, 2 sub-pages and width 18
        /// give 8 + 3 = 11.
        /// </summary>
        private void UpdatePageWidth(int nWidth)
        {
            if (nWidth != _pgSetup.PageSize.Width)
            {
                // cmbFormat goes back to its first entry because a hand-set width no longer
                // matches a preset format. The change is made while _bInitializing is raised.
                _bInitializing = true;
                cmbFormat.SelectedIndex = 0;
                _bInitializing = false;
                _pgSetup.PageSize.Width = nWidth;
                switch (nWidth)
                {
                    case 6:
                        cmbWidth.SelectedIndex = (_pgSetup.SubPageCount - 1) * 8;
                        break;
                    case 9:
                        cmbWidth.SelectedIndex = (_pgSetup.SubPageCount - 1) * 8 + 1;
                        break;
                    case 12:
                        cmbWidth.SelectedIndex = (_pgSetup.SubPageCount - 1) * 8 + 2;
                        break;
                    case 18:
                        cmbWidth.SelectedIndex = (_pgSetup.SubPageCount - 1) * 8 + 3;
                        break;
                    case 24:
                        cmbWidth.SelectedIndex = (_pgSetup.SubPageCount - 1) * 8 + 4;
                        break;
                    case 32:
                        cmbWidth.SelectedIndex = (_pgSetup.SubPageCount - 1) * 8 + 5;
                        break;
                    case 36:
                        cmbWidth.SelectedIndex = (_pgSetup.SubPageCount - 1) * 8 + 6;
                        break;
                    case 40:
                        cmbWidth.SelectedIndex = (_pgSetup.SubPageCount - 1) * 8 + 7;
                        break;
                    default:
                        // Widths outside the list select the first entry of the group, the same as
                        // width 6, although PageSize.Width still holds the given value.
                        cmbWidth.SelectedIndex = (_pgSetup.SubPageCount - 1) * 8;
                        break;
                }
            }
            // Runs even when the width is unchanged, so focus always goes back to the view.
            SetFocus2View();
        }

        /// <summary>
        /// Asks about saving only if the document has content, meaning items on the current page or
        /// more than one page. Yes saves and stays open if the save fails, Cancel stays open, and
        /// No closes without saving.
        /// </summary>
        private void mniFileExit_Click(object sender, EventArgs e)
        {
            if (_gItems.Count != 0 || _pageItems.Count != 1)
            {
                DialogResult dialogResult = MessageBox.Show(
                    this,
                    "是否保存对当前文件的更改？",
                    "提示",
                    MessageBoxButtons.YesNoCancel,
                    MessageBoxIcon.Exclamation);
                if (dialogResult == DialogResult.Yes)
                {
                    if (!SaveFile())
                    {
                        return;
                    }
                }
                else if (dialogResult == DialogResult.Cancel)
                {
                    return;
                }
            }
            base.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void mniFileDbConnect_Click(object sender, EventArgs e)
        {
            // On OS major version 6 and later, Excel must be registered before a data source can
            // be opened. The check reads the ProgID's CurVer default value and takes the number
            // after the last dot.
            if (Environment.OSVersion.Version.Major >= 6)
            {
                Winreg.RegistryKey registryKey = Winreg.Registry.ClassesRoot.OpenSubKey("Excel.Application");
                if (registryKey == null)
                {
                    MessageBox.Show(this, "使用本功能前请先安装 Microsoft Office 2010 或更高版本！", "提示", MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);
                    return;
                }
                // For example, "Excel.Application.16" gives the substring "16", which parses to
                // 16.
                string text = registryKey.OpenSubKey("CurVer").GetValue("").ToString();
                int startIndex = text.LastIndexOf(".") + 1;
                int int32 = 0;
                try
                {
                    string value = text.Substring(startIndex);
                    // If parsing fails, the empty catch leaves the value at 0, so it is rejected
                    // below like any version under 14.
                    int32 = Convert.ToInt32(value);
                }
                catch
                {
                }
                if (int32 < 14)
                {
                    MessageBox.Show(this, "您所安装的 Microsoft Office 的版本过低 ！\r\n请尝试安装\u30002010版\u3000或更高版本！", "提示", MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);
                    return;
                }
            }
            if (openDataBase.ShowDialog(this) == DialogResult.OK)
            {
                _dbConnection = new DbConnection(openDataBase.FileName);
                // The UI is updated only if the connection opens; otherwise the menus keep their
                // current state.
                if (_dbConnection.Open())
                {
                    // _bInitializing stays set while the table list, grid and selection are filled
                    // in, and is cleared only at the end.
                    _bInitializing = true;
                    ttbDbName.Text = _dbConnection.DbName;
                    lsbDbTable.Items.Clear();
                    lsbDbTable.Items.AddRange(_dbConnection.TableNames);
                    mniFileDbConnect.Enabled = false;
                    mniFileDbDisconnect.Enabled = true;
                    mniFileDbOpen.Enabled = true;
                    splView.Panel2Collapsed = false;
                    // CSV and text sources have a single table. The table list is hidden and
                    // TableNames[0] is loaded straight into the grid.
                    if (_dbConnection.Type == DataSourceType.CSV || _dbConnection.Type == DataSourceType.Text)
                    {
                        splDataBase.Panel1Collapsed = true;
                        _dtTmpTable = _dbConnection.GetData(_dbConnection.TableNames[0]);
                        dgvData.DataSource = _dtTmpTable;
                        for (int i = 0; i < dgvData.ColumnCount; i++)
                        {
                            // Columns are made non-sortable so header clicks cannot reorder the
                            // grid rows.
                            dgvData.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                        }
                    }
                    else
                    {
                        splDataBase.Panel1Collapsed = false;
                        // Other sources show the table list with the first table selected.
                        // _nDbOrgIndex records that starting index.
                        lsbDbTable.SelectedIndex = 0;
                        _nDbOrgIndex = 0;
                    }
                    _bInitializing = false;
                }
            }
        }

        /// <summary>
        /// Disconnect() decides whether the connection may be dropped; if it returns false, nothing
        /// changes. Otherwise the connection closes, the menus go back to the disconnected state,
        /// the filter is cleared and the data pane is hidden.
        /// </summary>
        private void mniFileDbDisconnect_Click(object sender, EventArgs e)
        {
            if (!Disconnect())
            {
                return;
            }
            _dbConnection.Close();
            mniFileDbConnect.Enabled = true;
            mniFileDbDisconnect.Enabled = false;
            mniFileDbOpen.Enabled = false;
            tsbDbFilter.Checked = false;
            splView.Panel2Collapsed = true;
        }

        /// <summary>
        /// Switches to another data source. The current one is disconnected first, then the same
        /// open-and-fill sequence as Connect runs, without the Excel check or the menu toggles.
        /// </summary>
        private void mniFileDbOpen_Click(object sender, EventArgs e)
        {
            if (!Disconnect())
            {
                return;
            }
            if (openDataBase.ShowDialog(this) == DialogResult.OK)
            {
                _dbConnection = new DbConnection(openDataBase.FileName);
                if (_dbConnection.Open())
                {
                    _bInitializing = true;
                    tsbDbFilter.Checked = false;
                    ttbDbName.Text = _dbConnection.DbName;
                    lsbDbTable.Items.Clear();
                    lsbDbTable.Items.AddRange(_dbConnection.TableNames);
                    if (_dbConnection.Type == DataSourceType.CSV || _dbConnection.Type == DataSourceType.Text)
                    {
                        splDataBase.Panel1Collapsed = true;
                        _dtTmpTable = _dbConnection.GetData(_dbConnection.TableNames[0]);
                        dgvData.DataSource = _dtTmpTable;
                        for (int i = 0; i < dgvData.ColumnCount; i++)
                        {
                            dgvData.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                        }
                    }
                    else
                    {
                        splDataBase.Panel1Collapsed = false;
                        lsbDbTable.SelectedIndex = 0;
                        _nDbOrgIndex = 0;
                    }
                    _bInitializing = false;
                }
            }
        }

        private void mniFileProperties_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reads the recent-file paths from values named "1", "2", … under the registry key, in
        /// numeric order. One menu item is built per path. If the key is missing, nothing loads and
        /// the menu is left as it is.
        /// </summary>
        private void LoadLatestFiles()
        {
            Winreg.RegistryKey registryKey = Winreg.Registry.CurrentUser.OpenSubKey("SOFTWARE\\SP Editor Files");
            if (registryKey == null)
            {
                return;
            }
            for (int i = 1; i <= registryKey.ValueCount; i++)
            {
                _lsLatestFiles.Add(registryKey.GetValue(i.ToString()).ToString());
            }
            if (_lsLatestFiles.Count <= 0)
            {
                mniFileLatest.Enabled = false;
                return;
            }
            mniFileLatest.Enabled = true;
            for (int j = 1; j <= _lsLatestFiles.Count; j++)
            {
                ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem();
                string text = _lsLatestFiles[j - 1];
                // Only the file name is shown. For example, "dir\\a.lab" becomes "&1 a.lab", where
                // & makes the digit the menu accelerator; the full path is kept in the tooltip and
                // Tag.
                text = text.Substring(text.LastIndexOf('\\') + 1);
                toolStripMenuItem.Text = "&" + j.ToString() + " " + text;
                toolStripMenuItem.ToolTipText = _lsLatestFiles[j - 1];
                toolStripMenuItem.Tag = _lsLatestFiles[j - 1];
                // LatestFilesItemClick opens the file from the item's Tag.
                toolStripMenuItem.Click += LatestFilesItemClick;
                mniFileLatest.DropDownItems.Add(toolStripMenuItem);
            }
        }

        /// <summary>
        /// Adds a path to the recent-files list, keeping at most four entries with the oldest
        /// first. A path already in the list is ignored and not moved. For example, adding E to
        /// [A,B,C,D] gives [B,C,D,E].
        /// </summary>
        private void RegLatestFiles(string strPath)
        {
            if (_lsLatestFiles.IndexOf(strPath) != -1)
            {
                return;
            }
            if (_lsLatestFiles.Count >= 4)
            {
                _lsLatestFiles.RemoveAt(0);
            }
            _lsLatestFiles.Add(strPath);
            // The key is the user's own, opened for writing and created if missing, so any user
            // may write it.
            Winreg.RegistryKey registryKey =
                Winreg.Registry.CurrentUser.OpenSubKey("SOFTWARE\\SP Editor Files", true);
            if (registryKey == null)
            {
                registryKey =
                    Winreg.Registry.CurrentUser.CreateSubKey("SOFTWARE\\SP Editor Files",
                        Winreg.RegistryKeyPermissionCheck.ReadWriteSubTree);
            }
            // The old numbered values are deleted, then the whole list is written back as
            // "1".."n", so the registry order matches _lsLatestFiles.
            for (int i = 1; i <= registryKey.ValueCount; i++)
            {
                registryKey.DeleteValue(i.ToString());
            }
            for (int j = 1; j <= _lsLatestFiles.Count; j++)
            {
                registryKey.SetValue(j.ToString(), _lsLatestFiles[j - 1]);
            }
            if (_lsLatestFiles.Count <= 0)
            {
                mniFileLatest.Enabled = false;
                return;
            }
            mniFileLatest.Enabled = true;
            // The menu is cleared and rebuilt from the list, matching what LoadLatestFiles builds
            // at startup.
            mniFileLatest.DropDownItems.Clear();
            for (int k = 1; k <= _lsLatestFiles.Count; k++)
            {
                ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem();
                string text = _lsLatestFiles[k - 1];
                text = text.Substring(text.LastIndexOf('\\') + 1);
                toolStripMenuItem.Text = "&" + k.ToString() + " " + text;
                toolStripMenuItem.ToolTipText = _lsLatestFiles[k - 1];
                toolStripMenuItem.Tag = _lsLatestFiles[k - 1];
                toolStripMenuItem.Click += LatestFilesItemClick;
                mniFileLatest.DropDownItems.Add(toolStripMenuItem);
            }
        }

        /// <summary>
        /// Opens a recent file. Unsaved edits or a pending send-to-top/bottom first trigger the
        /// save prompt, and Cancel or a failed save stops the open.
        /// </summary>
        private void LatestFilesItemClick(object sender, EventArgs e)
        {
            if (ChangeFile() || IsSendTopOrBottom)
            {
                DialogResult dialogResult = MessageBox.Show(
                    this,
                    "是否保存对当前文件的更改？",
                    "提示",
                    MessageBoxButtons.YesNoCancel,
                    MessageBoxIcon.Exclamation);
                if (dialogResult == DialogResult.Yes)
                {
                    if (!SaveFile())
                    {
                        return;
                    }
                }
                else if (dialogResult == DialogResult.Cancel)
                {
                    return;
                }
            }
            ToolStripMenuItem toolStripMenuItem = sender as ToolStripMenuItem;
            // Choosing the file that is already open only shows a notice.
            if (_strFullDocPath == toolStripMenuItem.Tag.ToString())
            {
                MessageBox.Show(this, "文件已经被打开！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (!File.Exists(toolStripMenuItem.Tag.ToString()))
            {
                MessageBox.Show(this, "文件不存在！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            _strFullDocPath = toolStripMenuItem.Tag.ToString();
            // The selection is cleared before loading so that no items from the old document stay
            // selected.
            SetSelectedItems(null, Keys.None);
            if (LoadFile(_strFullDocPath))
            {
                // After a successful load, the view goes to the first page and the preview scroll
                // resets to the top-left.
                _nCurrentPage = 0;
                SetCurrentPage(_nCurrentPage);
                ResetPreviewScrollRange();
                pnlPreview.AutoScrollPosition = new Point(0, 0);
            }
        }

        private void mniFileSaveAsTemplate_Click(object sender, EventArgs e)
        {
            frmSaveAsTemplate frmSaveAsTemplate = new frmSaveAsTemplate();
            // The Version and GUID given to the template dialogs label the templates. The create
            // and import handlers pass the same pair, so the values must stay the same in all
            // three places.
            frmSaveAsTemplate.Version = 0.9f;
            frmSaveAsTemplate.GUID = "a9f20dea-bbff-4459-a8a3-a10805d1f8ec";
            frmSaveAsTemplate.PageSetup = _pgSetup;
            frmSaveAsTemplate.Items = _selectedItems;
            frmSaveAsTemplate.ShowDialog(this);
        }

        /// <summary>
        /// Replaces the current document with a template. After the save prompt, the page list is
        /// reset to one new page, the template's page setup is applied, and its items are placed on
        /// that page.
        /// </summary>
        private void mniFileCreateFromTemplates_Click(object sender, EventArgs e)
        {
            frmCreateFromTemplates frmCreateFromTemplates = new frmCreateFromTemplates();
            frmCreateFromTemplates.Text = "从模板新建";
            frmCreateFromTemplates.Version = 0.9f;
            frmCreateFromTemplates.GUID = "a9f20dea-bbff-4459-a8a3-a10805d1f8ec";
            if (frmCreateFromTemplates.ShowDialog(this) == DialogResult.OK)
            {
                if (ChangeFile() || IsSendTopOrBottom)
                {
                    DialogResult dialogResult = MessageBox.Show(
                        this,
                        "是否保存对当前文件的更改？",
                        "提示",
                        MessageBoxButtons.YesNoCancel,
                        MessageBoxIcon.Exclamation);
                    if (dialogResult == DialogResult.Yes)
                    {
                        if (!SaveFile())
                        {
                            return;
                        }
                    }
                    else if (dialogResult == DialogResult.Cancel)
                    {
                        return;
                    }
                }
                // Any file stream held for the current document is closed, because the new
                // document has no file path.
                if (_fsCurrentFile != null)
                {
                    _fsCurrentFile.Close();
                    _fsCurrentFile = null;
                }
                _pageItems.Clear();
                // TrimToSize and GC.Collect free the old pages' memory before the new page is
                // built.
                _pageItems.TrimToSize();
                GC.Collect();
                _nCertainPage = -1;
                SetCurrentPage(AddNewPageItem());
                // The baseline copies of the page setup and the pages are taken here and compared
                // later for unsaved changes. At this point the setup is still the previous one,
                // and the pages hold only the new blank page.
                _pgSetup_Before = (PGDatas)_pgSetup.Clone();
                _pageItems_Before.Clear();
                IsSendTopOrBottom = false;
                for (int i = 0; i < _pageItems.Count; i++)
                {
                    GPageItem gPageItem = new GPageItem();
                    gPageItem = ((GPageItem)_pageItems[i]).Copy();
                    _pageItems_Before.Add(gPageItem);
                }
                _strFullDocPath = string.Empty;
                _pgSetup = frmCreateFromTemplates.PageSetup;
                // A template with a sub-page count of 0 or less is treated as one sub-page.
                if (_pgSetup.SubPageCount <= 0)
                {
                    _pgSetup.SubPageCount = 1;
                }
                _ptOffset = Point.Round(_pgSetup.GetOffsetInPoint());
                ResetViewScrollRang(_pgSetup.GetPageSizeInPoint().ToSize());
                CreatePagePaths(_pgSetup);
                foreach (GBase item in frmCreateFromTemplates.Items)
                {
                    // Text and table items must belong to the view panel before OnReload.
                    if (item.ObjectID == ObjectIDs.Text)
                    {
                        ((GText)item).Parent = pnlView;
                    }
                    else if (item.ObjectID == ObjectIDs.Table)
                    {
                        ((GTable)item).Parent = pnlView;
                    }
                    item.OnReload();
                    // Each item is scaled to the current zoom so it matches what is already drawn.
                    item.Zoom(_fZoom);
                    _gItems.Add(item);
                }
                pnlPreview.Invalidate();
                ResetPreviewScrollRange();
                ((Control)pnlView).Invalidate();
                RefreshPreview(0);
            }
        }

        /// <summary>
        /// Adds a template's items to the current page without changing the document, its page
        /// setup or the saved-state baseline. Only the current page's preview is refreshed.
        /// </summary>
        private void mniFileInputFromTemplates_Click(object sender, EventArgs e)
        {
            frmCreateFromTemplates frmCreateFromTemplates = new frmCreateFromTemplates();
            frmCreateFromTemplates.Text = "从模板导入";
            frmCreateFromTemplates.Version = 0.9f;
            frmCreateFromTemplates.GUID = "a9f20dea-bbff-4459-a8a3-a10805d1f8ec";
            if (frmCreateFromTemplates.ShowDialog(this) == DialogResult.OK)
            {
                foreach (GBase item in frmCreateFromTemplates.Items)
                {
                    if (item.ObjectID == ObjectIDs.Text)
                    {
                        ((GText)item).Parent = pnlView;
                    }
                    else if (item.ObjectID == ObjectIDs.Table)
                    {
                        ((GTable)item).Parent = pnlView;
                    }
                    item.OnReload();
                    item.Zoom(_fZoom);
                    _gItems.Add(item);
                }
                ((Control)pnlView).Invalidate();
                RefreshPreview(_nCurrentPage);
            }
        }
    }
}
