/*
 * Implements the save, page-setup, preview and print paths of the label editor, plus the checks
 * run around them. SaveFile writes the document with BinaryFormatter and then takes a deep-copy
 * snapshot into _pgSetup_Before and _pageItems_Before; CheckPageItems later compares the live
 * _pageItems against that snapshot to decide whether there are unsaved changes. The page-setup
 * handler and the preview callback both swap in a new _pgSetup and then run the same rebuild
 * sequence: repaint region, offset, scroll range, page paths, backgrounds and source rectangle.
 * Printing fills _devList through EnumerateDevs and hands the page data to frmPrintCtrl.
 * CheckEmptyPage, CheckCutFrame and HasSN scan every page item, recursing into groups where
 * needed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Formatters;
using System.Windows.Forms;
using PageSetup;
using MyGraphics;
using SPDATA;
using SPControls;
using PrintSetup;

namespace SP_Editor
{
    public partial class frmMain : Form
    {
        #region 函数

        /// <summary>
        /// 是否页项目发生变化?
        /// </summary>
        private bool CheckPageItems()
        {
            //页面物品数量发生变化
            if (_pageItems.Count != _pageItems_Before.Count)
            {
                // A different number of page items means pages were added or removed since the
                // snapshot, so nothing further is compared.
                return true;
            }

            // Pages are compared by position, so the snapshot must keep the same order as
            // _pageItems; SaveFile builds it by copying each page in order.
            for (int i = 0; i < _pageItems.Count; i++)
            {
                // MyEquals is called on the new object with both objects as arguments, a pattern
                // repeated for every nested type below.
                GPageItem pgItemNew = (GPageItem)_pageItems[i];
                GPageItem pgItemOld = (GPageItem)_pageItems_Before[i];
                //页面参数发生变化
                if (!pgItemNew.MyEquals(pgItemNew, pgItemOld))
                {
                    return true;
                }

                // Backgrounds are indexed over the new page's count and read from the old page at
                // the same index.
                for (int j = 0; j < pgItemNew.Background.Count; j++)
                {
                    if (!pgItemNew.Background[j].MyEquals(pgItemNew.Background[j], pgItemOld.Background[j]))
                    {
                        return true;
                    }
                }

                // Graphics items are paired by position up to the smaller of the two counts; for
                // example, with 5 new items and 4 old ones, indexes 0 to 3 are compared.
                int icount = Math.Min(pgItemNew.GraphicsItems.Count, pgItemOld.GraphicsItems.Count);
                for (int j = 0; j < icount; j++)
                {
                    GBase gBaseNew = (GBase)pgItemNew.GraphicsItems[j];
                    GBase gBaseOld = (GBase)pgItemOld.GraphicsItems[j];
                    // A different ObjectID at the same position counts as a change, and this check
                    // must come first because each case below casts both objects to the same
                    // concrete type.
                    if (gBaseNew.ObjectID != gBaseOld.ObjectID)
                    {
                        return true;
                    }

                    // Each case casts both items to the class matching the ID and returns true at
                    // the first MyEquals that fails; a matching case only breaks, so the loop
                    // moves on to the next item.
                    switch (gBaseNew.ObjectID)
                    {
                        // The cases from here down to BASETEXT differ only in the concrete type
                        // they cast to.
                        case ObjectIDs.Barbola:
                            {
                                GBarbola _newobj = (GBarbola)gBaseNew;
                                GBarbola _oldobj = (GBarbola)gBaseOld;
                                if (!_newobj.MyEquals(_newobj, _oldobj))
                                {
                                    return true;
                                }

                            }
                            break;
                        case ObjectIDs.Barbolas:
                            {
                                GBarbolas _newobj = (GBarbolas)gBaseNew;
                                GBarbolas _oldobj = (GBarbolas)gBaseOld;
                                if (!_newobj.MyEquals(_newobj, _oldobj))
                                {
                                    return true;
                                }

                            }
                            break;
                        case ObjectIDs.BarCode:
                            {
                                BarCode _newobj = (BarCode)gBaseNew;
                                BarCode _oldobj = (BarCode)gBaseOld;
                                if (!_newobj.MyEquals(_newobj, _oldobj))
                                {
                                    return true;
                                }

                            }
                            break;
                        case ObjectIDs.Calendar:
                            {
                                GCalendar _newobj = (GCalendar)gBaseNew;
                                GCalendar _oldobj = (GCalendar)gBaseOld;
                                if (!_newobj.MyEquals(_newobj, _oldobj))
                                {
                                    return true;
                                }
                            }
                            break;
                        case ObjectIDs.DateTime:
                            {
                                GDateTime _newobj = (GDateTime)gBaseNew;
                                GDateTime _oldobj = (GDateTime)gBaseOld;
                                if (!_newobj.MyEquals(_newobj, _oldobj))
                                {
                                    return true;
                                }
                            }
                            break;
                        case ObjectIDs.Ellipse:
                            {
                                GEllipse _newobj = (GEllipse)gBaseNew;
                                GEllipse _oldobj = (GEllipse)gBaseOld;
                                if (!_newobj.MyEquals(_newobj, _oldobj))
                                {
                                    return true;
                                }
                            }
                            break;
                        case ObjectIDs.FlowText:
                            {
                                GFlowText _newobj = (GFlowText)gBaseNew;
                                GFlowText _oldobj = (GFlowText)gBaseOld;
                                if (!_newobj.MyEquals(_newobj, _oldobj))
                                {
                                    return true;
                                }
                            }
                            break;
                        case ObjectIDs.FreeLine:
                            {
                                GFreeLine _newobj = (GFreeLine)gBaseNew;
                                GFreeLine _oldobj = (GFreeLine)gBaseOld;
                                if (!_newobj.MyEquals(_newobj, _oldobj))
                                {
                                    return true;
                                }
                            }
                            break;
                        case ObjectIDs.Image:
                            {
                                GImage _newobj = (GImage)gBaseNew;
                                GImage _oldobj = (GImage)gBaseOld;
                                if (!_newobj.MyEquals(_newobj, _oldobj))
                                {
                                    return true;
                                }
                            }
                            break;
                        case ObjectIDs.Line:
                            {
                                MyGraphics.Line _newobj = (MyGraphics.Line)gBaseNew;
                                MyGraphics.Line _oldobj = (MyGraphics.Line)gBaseOld;
                                if (!_newobj.MyEquals(_newobj, _oldobj))
                                {
                                    return true;
                                }
                            }
                            break;
                        case ObjectIDs.MakePicture:
                            {
                                GMakePicture _newobj = (GMakePicture)gBaseNew;
                                GMakePicture _oldobj = (GMakePicture)gBaseOld;
                                if (!_newobj.MyEquals(_newobj, _oldobj))
                                {
                                    return true;
                                }
                            }
                            break;
                        case ObjectIDs.PageFrame:
                            {
                                MyGraphics.PageFrame _newobj = (MyGraphics.PageFrame)gBaseNew;
                                MyGraphics.PageFrame _oldobj = (MyGraphics.PageFrame)gBaseOld;
                                if (!_newobj.MyEquals(_newobj, _oldobj))
                                {
                                    return true;
                                }
                            }
                            break;
                        case ObjectIDs.Polygon:
                            {
                                GPolygon _newobj = (GPolygon)gBaseNew;
                                GPolygon _oldobj = (GPolygon)gBaseOld;
                                if (!_newobj.MyEquals(_newobj, _oldobj))
                                {
                                    return true;
                                }
                            }
                            break;
                        case ObjectIDs.Portrait:
                            {
                                GPortrait _newobj = (GPortrait)gBaseNew;
                                GPortrait _oldobj = (GPortrait)gBaseOld;
                                if (!_newobj.MyEquals(_newobj, _oldobj))
                                {
                                    return true;
                                }
                            }
                            break;
                        case ObjectIDs.Rectangle:
                            {
                                GRectangle _newobj = (GRectangle)gBaseNew;
                                GRectangle _oldobj = (GRectangle)gBaseOld;
                                if (!_newobj.MyEquals(_newobj, _oldobj))
                                {
                                    return true;
                                }
                            }
                            break;
                        case ObjectIDs.SerialNumber:
                            {
                                SerialNumber _newobj = (SerialNumber)gBaseNew;
                                SerialNumber _oldobj = (SerialNumber)gBaseOld;
                                if (!_newobj.MyEquals(_newobj, _oldobj))
                                {
                                    return true;
                                }
                            }
                            break;
                        case ObjectIDs.Signs:
                            {
                                GSigns _newobj = (GSigns)gBaseNew;
                                GSigns _oldobj = (GSigns)gBaseOld;
                                if (!_newobj.MyEquals(_newobj, _oldobj))
                                {
                                    return true;
                                }
                            }
                            break;
                        // A table is compared in layers: first its own fields, then vertical lines
                        // and their cells, horizontal lines and their cells, table cells with
                        // their paragraphs, rows and characters, and finally the font set.
                        case ObjectIDs.Table:
                            {
                                GTable _newobj = (GTable)gBaseNew;
                                GTable _oldobj = (GTable)gBaseOld;
                                if (!_newobj.MyEquals(_newobj, _oldobj))
                                {
                                    return true;
                                }

                                // Vertical lines are walked over the new table's count and paired
                                // by index with the old table's lines.
                                for (int k = 0; k < _newobj.LSVerticalLine.Count; k++)
                                {
                                    VerticalLine NewLine = _newobj.LSVerticalLine[k];
                                    VerticalLine OldLine = _oldobj.LSVerticalLine[k];
                                    if (!NewLine.MyEquals(NewLine, OldLine))
                                    {
                                        return true;
                                    }

                                    // Each vertical line's cells are compared pairwise by index as
                                    // well.
                                    for (int l = 0; l < NewLine.Cells.Count; l++)
                                    {
                                        VerticalLineCell NewLineCell = NewLine.Cells[l];
                                        VerticalLineCell OldLineCell = OldLine.Cells[l];
                                        if (!NewLineCell.MyEquals(NewLineCell, OldLineCell))
                                        {
                                            return true;
                                        }
                                    }
                                }

                                // Horizontal lines follow the same two-level comparison as the
                                // vertical lines.
                                for (int k = 0; k < _newobj.LSHorizontalLine.Count; k++)
                                {
                                    HorizontalLine NewLine = _newobj.LSHorizontalLine[k];
                                    HorizontalLine OldLine = _oldobj.LSHorizontalLine[k];
                                    if (!NewLine.MyEquals(NewLine, OldLine))
                                    {
                                        return true;
                                    }

                                    for (int l = 0; l < NewLine.Cells.Count; l++)
                                    {
                                        HorizontalLineCell NewLineCell = NewLine.Cells[l];
                                        HorizontalLineCell OldLineCell = OldLine.Cells[l];
                                        if (!NewLineCell.MyEquals(NewLineCell, OldLineCell))
                                        {
                                            return true;
                                        }
                                    }
                                }

                                // Table cells go four levels deep: cell, paragraph, row and
                                // character, with each level compared before its children.
                                for (int k = 0; k < _newobj.LSCell.Count; k++)
                                {
                                    TableCell NewTableCell = _newobj.LSCell[k];
                                    TableCell OldTableCell = _oldobj.LSCell[k];
                                    if (!NewTableCell.MyEquals(NewTableCell, OldTableCell))
                                    {
                                        return true;
                                    }

                                    for (int l = 0; l < NewTableCell.LsParagraphItems.Count; l++)
                                    {
                                        TableTextParagraphItem NewParagraph = NewTableCell.LsParagraphItems[l];
                                        TableTextParagraphItem OldParagraph = OldTableCell.LsParagraphItems[l];
                                        if (!NewParagraph.MyEquals(NewParagraph, OldParagraph))
                                        {
                                            return true;
                                        }

                                        for (int n = 0; n < NewParagraph.RowItems.Count; n++)
                                        {
                                            TableTextRowItem NewRowItem = NewParagraph.RowItems[n];
                                            TableTextRowItem OldRowItem = OldParagraph.RowItems[n];
                                            if (!NewRowItem.MyEquals(NewRowItem, OldRowItem))
                                            {
                                                return true;
                                            }

                                            // Character-level comparison is the innermost step, so
                                            // editing a single character in a table cell is enough
                                            // to report a change.
                                            for (int t = 0; t < NewRowItem.CharItems.Count; t++)
                                            {
                                                CharItem NewCharItem = NewRowItem.CharItems[t];
                                                CharItem OldCharItem = OldRowItem.CharItems[t];
                                                if (!NewCharItem.MyEquals(NewCharItem, OldCharItem))
                                                {
                                                    return true;
                                                }
                                            }
                                        }
                                    }
                                }

                                // The table's font list is compared last, entry by entry.
                                for (int k = 0; k < _newobj.LSFontSet.Count; k++)
                                {
                                    TFont NewFont = _newobj.LSFontSet[k];
                                    TFont OldFont = _oldobj.LSFontSet[k];
                                    if (!NewFont.MyEquals(NewFont, OldFont))
                                    {
                                        return true;
                                    }
                                }
                            }
                            break;
                        // Text objects compare their own fields, then their font set, then
                        // paragraphs, rows and characters in that order.
                        case ObjectIDs.Text:
                            {
                                GText _newobj = (GText)gBaseNew;
                                GText _oldobj = (GText)gBaseOld;
                                if (!_newobj.MyEquals(_newobj, _oldobj))
                                {
                                    return true;
                                }

                                for (int k = 0; k < _newobj.LSfontSet.Count; k++)
                                {
                                    TFont NewFont = _newobj.LSfontSet[k];
                                    TFont OldFont = _oldobj.LSfontSet[k];
                                    if (!NewFont.MyEquals(NewFont, OldFont))
                                    {
                                        return true;
                                    }
                                }

                                // Paragraph lists of a text object are paired by index over the
                                // new object's count.
                                for (int k = 0; k < _newobj.paragraphitem.Count; k++)
                                {
                                    ParagraphItem NewParagraph = _newobj.paragraphitem[k];
                                    ParagraphItem OldParagraph = _oldobj.paragraphitem[k];
                                    if (!NewParagraph.MyEquals(NewParagraph, OldParagraph))
                                    {
                                        return true;
                                    }

                                    for (int l = 0; l < NewParagraph.rowItems.Count; l++)
                                    {
                                        RowItem NewRowItem = NewParagraph.rowItems[l];
                                        RowItem OldRowItem = OldParagraph.rowItems[l];
                                        if (!NewRowItem.MyEquals(NewRowItem, OldRowItem))
                                        {
                                            return true;
                                        }

                                        // Any differing character inside any row reports the
                                        // document as changed.
                                        for (int n = 0; n < NewRowItem.charItems.Count; n++)
                                        {
                                            CharItem NewCharItem = NewRowItem.charItems[n];
                                            CharItem OldCharItem = OldRowItem.charItems[n];
                                            if (!NewCharItem.MyEquals(NewCharItem, OldCharItem))
                                            {
                                                return true;
                                            }
                                        }
                                    }
                                }
                                break;
                            }
                        // Word objects are compared only through their own MyEquals, with no
                        // nested lists.
                        case ObjectIDs.Word:
                            {
                                GWord _newobj = (GWord)gBaseNew;
                                GWord _oldobj = (GWord)gBaseOld;
                                if (!_newobj.MyEquals(_newobj, _oldobj))
                                {
                                    return true;
                                }
                                break;
                            }

                    }
                }
            }

            // Reached only when every compared level matched, meaning no change is detected
            // against the snapshot.
            return false;
        }

        /// <summary>
        /// Returns true when the two bitmaps differ in size or in any byte of their 24-bit RGB
        /// copies, and false only when every compared byte matches.
        /// </summary>
        public bool IsNotSameImg(Bitmap img, Bitmap bmp)
        {
            // A difference in width or height skips the pixel work and falls through to the final
            // return true.
            if (img.Width == bmp.Width && img.Height == bmp.Height)
            {
                // Both bitmaps are locked read-only in 24bpp RGB format, so each pixel is read as
                // three bytes whatever the bitmap's own format is.
                BitmapData bmData = img.LockBits(new Rectangle(0, 0, img.Width, img.Height), System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                IntPtr bmptr = bmData.Scan0;
                // The byte count is the row stride times the height, so every row is copied.
                int imgsize = Math.Abs(bmData.Stride) * bmData.Height;
                byte[] imgValue = new byte[imgsize];
                Marshal.Copy(bmptr, imgValue, 0, imgsize);
                // Each lock is released right after its bytes are copied into a managed array, so
                // the comparison loop runs on the arrays only.
                img.UnlockBits(bmData);

                BitmapData nmData = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                IntPtr nmptr = nmData.Scan0;
                int bmpsize = Math.Abs(nmData.Stride) * nmData.Height;
                byte[] bmpValue = new byte[bmpsize];
                Marshal.Copy(nmptr, bmpValue, 0, bmpsize);
                bmp.UnlockBits(nmData);

                // Because the sizes already matched, this check only guards the byte loop against
                // arrays of different length.
                if (imgsize != bmpsize)
                    return true;

                // The loop stops at the first differing byte; row padding bytes are skipped.
                int rowbytes = bmData.Width * 3;
                int stride = Math.Abs(bmData.Stride);
                for (int i = 0; i < imgsize; i++)
                {
                    if (i % stride < rowbytes && imgValue[i] != bmpValue[i])
                        return true;
                }

                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true after the document is written and the change snapshot is refreshed, and
        /// false if the user cancels the dialog or any step throws.
        /// </summary>
        private bool SaveFile()
        {
            bool bsuc = true;
            saveFileDialog.Title = "保存";
            // An empty path means the document has never been saved, so the user picks a file; on
            // cancel nothing is written and false is returned.
            if (_strFullDocPath == string.Empty)
            {
                if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    _strFullDocPath = saveFileDialog.FileName;
                }
                else
                {
                    return false;
                }
            }

            try
            {
                // TrimToSize drops unused ArrayList capacity on the page list and on each page's
                // item list before they are serialized.
                _pageItems.TrimToSize();
                foreach (GPageItem pageItem in _pageItems)
                {
                    pageItem.GraphicsItems.TrimToSize();
                }

                // Any stream from an earlier save is closed before a new one is opened on the
                // path; the new stream stays open in _fsCurrentFile after this method returns.
                if(_fsCurrentFile!=null)
                    _fsCurrentFile.Close();

                // Create empties an existing file or creates a new one at the chosen path.
                _fsCurrentFile = new FileStream(_strFullDocPath, FileMode.Create);
                BinaryFormatter bnFormatter = new BinaryFormatter();
                // Four objects are serialized in a fixed order: identifier, version number, page
                // setup and page items, so any reader must deserialize them in the same order.
                bnFormatter.Serialize(_fsCurrentFile, FILE_GUID_SP); //SP标识符
                bnFormatter.Serialize(_fsCurrentFile, FILE_VERSION_NUMBER); //文件版本号
                bnFormatter.Serialize(_fsCurrentFile, _pgSetup); //页信息
                bnFormatter.Serialize(_fsCurrentFile, _pageItems); //效果物品
                _fsCurrentFile.Flush();

                #region 保存数据

                // The snapshot is refreshed only after serialization succeeds; if an exception is
                // thrown, these steps are skipped and the earlier snapshot remains for
                // CheckPageItems.
                _pgSetup_Before = _pgSetup.Clone(); //页面设置
                _pageItems_Before.Clear(); //清空保存文件之前所有的变化

                // IsSendTopOrBottom is cleared once the document has been saved.
                IsSendTopOrBottom = false;//控制在发送到顶层或发送到最下面后，OnMouseUp中的把资源刷新删除

                //临时保存页的物品
                for (int i = 0; i < _pageItems.Count; i++)
                {
                    GPageItem newPageItem = new GPageItem();
                    newPageItem = ((GPageItem)_pageItems[i]).Copy();
                    _pageItems_Before.Add(newPageItem);
                }

                #endregion

                // The saved path is passed to RegLatestFiles only after a successful write.
                RegLatestFiles(_strFullDocPath);

            }
            catch (Exception ex)
            {
                // The exception text is shown to the user, the stream is closed, and false is
                // returned so the caller knows the save failed.
                MessageBox.Show(ex.Message);
                if (_fsCurrentFile != null)
                    _fsCurrentFile.Close();
                bsuc = false;
            }

            return bsuc;
        }

        /// <summary>
        /// 页信息设置按钮
        /// </summary>
        private void mniFilePageSetup_Click(object sender, EventArgs e)
        {
            //赋值
            frmPgSetup frm = new frmPgSetup();
            // The dialog gets a clone, so cancelling leaves _pgSetup untouched.
            frm.PageSetup = _pgSetup.Clone(); //PG_DATAS

            //页信息设置
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                //注销维护
                Region rgn = GetPageSetupRgn(_pgSetup);

                //赋页面设置值
                _pgSetup = frm.PageSetup;

                // 是否自动长度
                CalculatePageLen();

                //刷新页面
                rgn.Union(GetPageSetupRgn(_pgSetup));
                // The region of the old setup is captured before _pgSetup is replaced and then
                // joined with the new one, so that both the area the page used to cover and the
                // area it now covers are repainted.
                pnlView.Invalidate(RegionToClient(rgn));

                //计算偏移量,浮点数变为点结构.Point
                _ptOffset = Point.Round(_pgSetup.GetOffsetInPoint());

                //标签打印方向
                _bPrintDirection = _pgSetup.PageDirection;

                //调整滚动条
                ResetViewScrollRang(_pgSetup.GetPageSizeInPoint().ToSize());

                //页面整体全部路径值
                CreatePagePaths(_pgSetup);

                //刷新背景
                RefreshBackground(_pgSetup);

                //求出页边界
                ResetSourceRect(GetSourceRect(_pgSetup));

                // AutoScrollPosition is reported as negative offsets, so its absolute values give
                // the ruler's start as the scrolled distance in each direction.
                Point start = _ruler.StartPoint;

                start.X = Math.Abs(pnlView.AutoScrollPosition.X);
                start.Y = Math.Abs(pnlView.AutoScrollPosition.Y);
                _ruler.StartPoint = start;
            }
        }

        /// <summary>
        /// 刷新背景，主要是sub page的个数可能会发生变化
        /// </summary>
        private void RefreshBackground(PageSetup.PGDatas pgSetup)
        {
            // Each sub-page's top-left corner is shifted by _ptMargin, so backgrounds are placed
            // in the same coordinates as the drawn page.
            List<PointF> subPageLocations = new List<PointF>();

            //求每个sub页左上角的位置加上边距
            for (int i = 0; i < pgSetup.SubPageCount; i++)
            {
                PointF ptf = pgSetup.GetSubPageLocation(i);
                ptf.X += _ptMargin.X;
                ptf.Y += _ptMargin.Y;
                subPageLocations.Add(ptf);
            }

            List<GBackground> bgCol = null;

            //每个sub页的有效尺寸
            SizeF subPageSize = pgSetup.GetSubPageValidSize();


            // _lsBackground.Count is used as the old sub-page count for every page item; for
            // example, going from 3 sub-pages to 2 removes 1 background starting at index 2 on
            // each page.
            if (_lsBackground.Count > pgSetup.SubPageCount) //当原先的背景的个数大于pgSetup.SubPageCount(新的个数)
            {
                int icount = _lsBackground.Count - pgSetup.SubPageCount;//数量差为要去掉的个数
                for (int i = 0; i < _pageItems.Count; i++)
                {                    
                    bgCol = ((GPageItem)_pageItems[i]).Background; //取出背景集合
                    bgCol.RemoveRange(pgSetup.SubPageCount, icount); //根据个数移除相应的数量
                }
            }
            else if (_lsBackground.Count < pgSetup.SubPageCount)
            {
                // Growing the sub-page count appends fresh GBackground objects to the end of each
                // page's background list, such as 2 new ones when going from 1 to 3.
                int icount = pgSetup.SubPageCount - _lsBackground.Count; //数量差为要插入相应的个数，
                for (int i = 0; i < _pageItems.Count; i++)
                {
                    bgCol = ((GPageItem)_pageItems[i]).Background; //取出背景集合
                    for (int j = 0; j < icount; j++)
                    {
                        //插入多个相应的背景
                        GBackground newBg = new GBackground();
                        bgCol.Add(newBg);
                    }
                }
            }


            // After resizing, every background on every page has its location and size reset, so
            // backgrounds that were kept also follow the new layout.
            for (int i = 0; i < _pageItems.Count; i++)
            {
                //在插入数据节点的基础上重新修改每个背景GBackground的值
                bgCol = ((GPageItem)_pageItems[i]).Background;
                for (int j = 0; j < bgCol.Count; j++)
                {
                    GBackground oldBg = bgCol[j];
                    oldBg.Location = subPageLocations[j]; //子页面的偏移坐标
                    oldBg.Size = subPageSize; //子页面的大小
                    // The modified element is assigned back into the list, so the list holds the
                    // updated value whether GBackground is a class or a struct.
                    bgCol[j] = oldBg;
                }
            }
        }
        /// <summary>
        /// //进行区域转换
        /// </summary>
        private Region GetPageSetupRgn(PageSetup.PGDatas pgSetup)
        {
            // The single-argument overload uses the form's own _ptMargin.
            return GetPageSetupRgn(pgSetup, _ptMargin);
        }
        private Region GetPageSetupRgn(PageSetup.PGDatas pgSetup, PointF pfMargin)
        {
            // The region always starts at (0,0) and covers the page plus the margin on both sides
            // plus 3 points; for example, a 200 by 100 page with a 10 by 10 margin gives a 223 by
            // 123 rectangle.
            SizeF size = pgSetup.GetPageSizeInPoint();
            //偏移上下左右的十个像素
            size.Width += pfMargin.X * 2 + 3;
            size.Height += pfMargin.Y * 2 + 3;
            return new Region(new RectangleF(new Point(0, 0), size));
        }

        /// <summary>
        /// 查询设备
        /// </summary>
        private void EnumerateDevs()
        {
            // The list is cleared first, so after this call it holds only the devices reported by
            // this enumeration.
            _devList.Clear();
            // An OS major version below 6 uses EnumrateSPDevs, and 6 or higher uses
            // EnumrateTpDevs; both report each device path through EnumDevCallBack.
            if (Environment.OSVersion.Version.Major < 6)
            {
                UsbCtrlFunc.EnumrateSPDevs(new UsbCtrlFunc.EnumDevCallBack(this.EnumDevCallBack));
            }
            else
            {
                UsbCtrlFunc.EnumrateTpDevs(new UsbCtrlFunc.EnumDevCallBack(this.EnumDevCallBack));
            }
        }

        /// <summary>
        /// 获取设备名称回调
        /// </summary>
        /// <param name="devPath">设备名称</param>
        private void EnumDevCallBack(string devPath)
        {
            // Only devices whose DevName exactly equals the fixed name are added to _devList; all
            // others are ignored.
            DevInfo d = new DevInfo(devPath);
            if (d.DevName == "Vellevia SP Printer")
            {
                // 如果是SP设备
                _devList.Add(d);
            }
        }

        private void mniFilePreview_Click(object sender, EventArgs e)
        {

            #region 打印预览

            // The preview gets a clone of the page setup and its own copy of the page items, while
            // the page paths are passed as the same list reference.
            frmPreview frm = new frmPreview(this);
            frm.PageSetup = _pgSetup.Clone(); //纸张配置信息
            frm.PagePaths = _lsPagePaths; //打印页的路径
            frm.PrintDirection = _bPrintDirection; //页打印方向
            frm.PageMargin = _ptMargin; //页的偏移坐标
            // The paint margin is the page margin plus the fine print offset _ptOffset; for
            // example, a margin of (10,10) with an offset of (2,-1) gives (12,9).
            frm.PaintMargin = new Point(_ptMargin.X + _ptOffset.X, _ptMargin.Y + _ptOffset.Y); //每页的偏移坐标+页精确...
            frm.CopyData(_pageItems); //复制数据
            // Changes to the page setup made inside the preview come back through
            // Preview_pgSetupCallBack, which also updates the main editor.
            frm.PageSetupCallBack = new PageSetupCallBackHandler(Preview_pgSetupCallBack); //页配置回调
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                // After the preview is confirmed, the print job is set to one copy, a count of one
                // and no serial numbers, and every page index from 0 to _pageItems.Count-1 is
                // added.
                PTDatas _ptSetup = new PTDatas();
                _ptSetup.Copy = 1;
                _ptSetup.Count = 1;
                _ptSetup.HasSN = false;

                for (int i = 0; i < _pageItems.Count; i++)
                {
                    _ptSetup.PageIndexs.Add(i);
                }
                // Pending window messages are processed before the device scan.
                Application.DoEvents();
                EnumerateDevs();

                // The print form gets the freshly enumerated device list, a clone of the setup,
                // and the live _pageItems both as OriginalData and through CopyData.
                frmPrintCtrl frmP = new frmPrintCtrl();
                frmP.DevList = _devList; //usb设备列表
                frmP.PageSetup = _pgSetup.Clone();
                frmP.PrintSetup = _ptSetup;
                frmP.PageMargin = _ptMargin;
                frmP.OriginalData = _pageItems; //原始数据
                frmP.CopyData(_pageItems);

                frmP.ShowDialog(this);
                frmP.Dispose();

            }
            frm.Dispose();

            #endregion

        }

        /// <summary>
        /// Applies a setup chosen in the preview to the editor, then returns the rebuilt page
        /// paths, print direction and paint margin to the preview through the ref parameters.
        /// </summary>
        private void Preview_pgSetupCallBack(PageSetup.PGDatas pgSetup, ref List<GraphicsPath> pgPaths, ref bool bPrintDirection, ref System.Drawing.PointF pfPaintMargin)
        {
            //注销维护打印预览页面设置的范围
            Region rgn = GetPageSetupRgn(_pgSetup);

            // The incoming setup is cloned, so the editor and the preview do not share one setup
            // object afterwards.
            _pgSetup = pgSetup.Clone();

            // 拿到页面
            rgn.Union(GetPageSetupRgn(_pgSetup));
            // As in the page-setup handler, the old and new page areas are joined so that both are
            // repainted.
            pnlView.Invalidate(RegionToClient(rgn));

            //打印精细偏移
            _ptOffset = Point.Round(_pgSetup.GetOffsetInPoint());

            //打印标签调整滚动条
            ResetViewScrollRang(_pgSetup.GetPageSizeInPoint().ToSize());

            //生成区域,打印标签按照页面设置生成路径
            CreatePagePaths(_pgSetup);

            //刷新背景,进行背景的赋值
            RefreshBackground(_pgSetup);

            //返回页面的路径
            pgPaths = _lsPagePaths;

            //页面方向
            bPrintDirection = _bPrintDirection;

            //返回页面精细调整，页面物品的偏移也是在这里修改的
            pfPaintMargin = new Point(_ptMargin.X + _ptOffset.X, _ptMargin.Y + _ptOffset.Y);


            //返回可视化区域
            ResetSourceRect(GetSourceRect(_pgSetup));


            // The ruler origin is re-synced to the current scroll position, as in the page-setup
            // handler.
            Point start = _ruler.StartPoint;
            start.X = Math.Abs(pnlView.AutoScrollPosition.X);
            start.Y = Math.Abs(pnlView.AutoScrollPosition.Y);
            _ruler.StartPoint = start;
        }


        /// <summary>
        /// 检查空标签
        /// </summary>
        private bool CheckEmptyPage()
        {
            // One rectangle is built per sub-page at its location with its valid size, shifted by
            // the page margin into view coordinates.
            List<RectangleF> subPageFrame = new List<RectangleF>();

            //有几个子页有几个子页框
            for (int i = 0; i < _pgSetup.SubPageCount; i++)
            {
                RectangleF subPageRect = new RectangleF(_pgSetup.GetSubPageLocation(i), _pgSetup.GetSubPageValidSize());
                subPageRect.Offset(_ptMargin);
                subPageFrame.Add(subPageRect);
            }


            // Stays false when _pageItems is empty or when every page has something inside every
            // sub-page frame.
            bool bempty = false; //子页面是否有物品
            int count = 0;
            //从页容器中取出相应的子页面
            foreach (GPageItem pgItem in _pageItems)
            {
                //判断子页面里面是否有物品,没有物品为空页面
                if (pgItem.GraphicsItems.Count > 0)
                {
                    // A sub-page counts as empty when none of the page's items intersects its
                    // frame; for example, with 2 sub-pages and 3 items all inside the first, the
                    // second frame's count reaches 3 and the page is reported empty.
                    foreach (RectangleF rcSubFrame in subPageFrame)
                    {
                        // The counter is reset for each frame, because each sub-page is judged on
                        // its own.
                        count = 0;
                        //判断每个物品在子页面上的矩形值,只要物品矩形和子页面矩形相交就不删了
                        foreach (GBase gp in pgItem.GraphicsItems)
                        {
                            //正常情况下只有物品的个数少于1才能删除，做为子页面(子页面(物品数量0，子页面空),所以判断为判断没有交叉时++)
                            if (!rcSubFrame.IntersectsWith(gp.GetBound()))
                            {
                                ++count;
                            }
                        }

                        //证明整个标签都到子页面之外了
                        if (count == pgItem.GraphicsItems.Count)
                        {
                            // One empty sub-page is enough; the inner loop stops here, and the
                            // outer loop keeps scanning but cannot set the flag back to false.
                            bempty = true;
                            break;
                        }
                    }
                }
                else
                {
                    // A page with no items at all is empty, and the scan stops at once.
                    bempty = true;
                    break;
                }
            }

            return bempty;
        }

        private bool CheckCutFrame()
        {
            // The frame starts at the setup's offset rather than at a sub-page location, uses the
            // valid sub-page size, and is shifted by the page margin.
            RectangleF rf = new RectangleF(_pgSetup.GetOffsetInPoint(), _pgSetup.GetSubPageValidSize());
            rf.Offset(_ptMargin);

            //从页容器中取出相应的子页面
            foreach (GPageItem pgItem in _pageItems)
            {
                // With AutoLength on, the frame size is recomputed from each page's own items
                // before that page is checked; otherwise the same frame is used for every page.
                if (_pgSetup.AutoLength)
                {
                    rf.Size = (SizeF)CalculatePageLen(_pgSetup, pgItem.GraphicsItems);
                }
                // Returns true at the first page that has a clipped dynamic image.
                if (CheckCutFrame(rf, pgItem.GraphicsItems))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Only dynamic images are checked, and groups are searched recursively with the same
        /// frame; all other item kinds are skipped.
        /// </summary>
        private bool CheckCutFrame(RectangleF rf, ArrayList items)
        {
            RectangleF rect;

            foreach(GBase gBase in items)
            {
                if(gBase.ObjectID == ObjectIDs.DynImage)
                {
                    rect = gBase.GetBound();

                    // Intersect shrinks rect to the overlap with the frame, so it equals the
                    // original bound only when the image lies fully inside; for example, a bound
                    // of (0,0,50,50) against a frame at (10,0,100,100) becomes (10,0,40,50) and
                    // counts as clipped.
                    rect.Intersect(rf);
                    if(rect!=gBase.GetBound()) //子页面有没有相交过，这里和子页面进行相交是无效的，得用物品进行相交，因为是根据物品自适应长度的
                    {
                        return true;
                    }
                    
                }else if(gBase.ObjectID == ObjectIDs.Group)
                {
                    GGroup gg = (GGroup)gBase;

                    if(CheckCutFrame(rf, gg.Items))
                    {
                        return true;
                    }
                }
            }
            return false;            
        }

        /// <summary>
        /// Returns true as soon as any page holds serial-number content, stopping both loops at the
        /// first match.
        /// </summary>
        private bool HasSN()
        {
            bool _bHasSN = false;
            GBase gBase = null;

            for (int i = 0; i < _pageItems.Count; i++)
            {
                // Only top-level items are scanned here; groups are handed to the overload, which
                // applies the same rules.
                for (int j = 0; j < ((GPageItem)_pageItems[i]).GraphicsItems.Count; j++)
                {
                    gBase = (GBase)((GPageItem)_pageItems[i]).GraphicsItems[j];

                    // A barcode counts only when its HasSN is set, while a serial-number object
                    // always counts.
                    if (gBase.ObjectID == ObjectIDs.BarCode)
                    {
                        if (((BarCode)gBase).HasSN)
                        {
                            _bHasSN = true;
                            break;
                        }
                    }
                    else if (gBase.ObjectID == ObjectIDs.SerialNumber)
                    {
                        _bHasSN = true;
                        break;
                    }
                    else if (gBase.ObjectID == ObjectIDs.Group)
                    {
                        // The group's result overwrites the flag, which is still false at this
                        // point because any earlier match would already have broken out of the
                        // loop.
                        _bHasSN = HasSN((GGroup)gBase);
                        if (_bHasSN) break;
                    }
                    else if (gBase.ObjectID == ObjectIDs.DbBarcode)
                    {
                        // Dynamic barcodes and dynamic text count only while IsConnected is true.
                        GDbBarcode dbb = (GDbBarcode)gBase;
                        if (dbb.IsConnected)
                        {
                            _bHasSN = true;
                            break;
                        }
                    }
                    else if (gBase.ObjectID == ObjectIDs.DbText)
                    {
                        GDbText dbt = (GDbText)gBase;
                        if (dbt.IsConnected)
                        {
                            _bHasSN = true;
                            break;
                        }
                    }
                }

                // Stops the outer page loop once the inner loop has found a match.
                if (_bHasSN) break;
            }

            return _bHasSN;
        }

        /// <summary>
        /// Applies the same rules as the page-level HasSN to one group's items and recurses into
        /// nested groups, so serial content at any depth is found; an empty group returns false.
        /// </summary>
        private bool HasSN(GGroup gg)
        {
            bool _bHasSN = false;
            foreach (GBase gBase in gg.Items)
            {
                if (gBase.ObjectID == ObjectIDs.BarCode)
                {
                    if (((BarCode)gBase).HasSN)
                    {
                        _bHasSN = true;
                        break;
                    }
                }
                else if (gBase.ObjectID == ObjectIDs.SerialNumber)
                {
                    _bHasSN = true;
                    break;
                }
                else if (gBase.ObjectID == ObjectIDs.Group)
                {
                    _bHasSN = HasSN((GGroup)gBase);
                    if (_bHasSN) break;
                }
                else if (gBase.ObjectID == ObjectIDs.DbBarcode)
                {
                    GDbBarcode dbb = (GDbBarcode)gBase;
                    if (dbb.IsConnected)
                    {
                        _bHasSN = true;
                        break;
                    }
                }
                else if (gBase.ObjectID == ObjectIDs.DbText)
                {
                    GDbText dbt = (GDbText)gBase;
                    if (dbt.IsConnected)
                    {
                        _bHasSN = true;
                        break;
                    }
                }
            }

            return _bHasSN;
        }

        #endregion
    }
}
