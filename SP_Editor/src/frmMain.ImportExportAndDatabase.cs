/*
 * Imports a printer layout file into editor pages, exports the page list, and links the database
 * grid to data-bound items on the canvas. Import checks a five-byte marker and decodes the file
 * into a FileContent. It then copies material, size, margins and holes into _pgSetup, rebuilds the
 * view geometry, and walks each page's byte range to append text, barcode, serial-number or table
 * items to _pageItems. The database handlers share _dtTmpTable, dgvData and the connected GDbText
 * and GDbBarcode items; every change of current row or filter ends in ChangeGDbText, which pushes
 * that row's values into the linked items and repaints them. Switching tables first goes through
 * Disconnect, and _bInitializing with _nDbOrgIndex lets a declined switch restore the old
 * selection without asking again.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Text;
using MyGraphics;
using BarCodeSet;
using PageSetup;
using SPControls;

namespace SP_Editor
{
	public partial class frmMain : Form
    {
        #region 控件事件
        #region 文件菜单
        //菜单打开SPF文件
        void mniFileImportSPF_Click(object sender, EventArgs e)
		{
			// A cancelled dialog leaves the editor untouched; nothing below runs.
			if (openSPFDlg.ShowDialog(this) != DialogResult.OK) 
			{
				return;
			}
			
			// The whole file is read into memory at once; every later offset indexes into buf or
			// into the decoded fc.text.
			FileStream fs = File.Open(openSPFDlg.FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
			byte[] buf = new byte[fs.Length];
			fs.Read(buf, 0, buf.Length);
			fs.Close();
			// Nine bytes is the least that can hold the format marker read below, which sits at
			// offsets 4 through 8.
			if (buf.Length < 9)
			{
				MessageBox.Show(this, "文件已损坏！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// Bytes 4 to 8 are turned one per char into a string that must read exactly SP850; any
			// other value rejects the file before decoding.
			string sFlag = "";
			for (int i = 4; i < 9; i++)
			{
				sFlag += Convert.ToChar(buf[i]);
			}
			if(sFlag != "SP850")
			{
				MessageBox.Show(this, "非预期的文件格式！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			
            // From here on every field comes from the decoded FileContent, not from buf.
            FileContent fc = FileContent.FormByteArray(buf);

			#region 检查材料类型
			// Only codes 1 to 5 are mapped; any other code keeps whatever material type _pgSetup
			// already had.
			switch (fc.material_type)
            {
                case 1: _pgSetup.MaterialType = MaterialTypes.ContinuumLabel; break;
                case 2: _pgSetup.MaterialType = MaterialTypes.Plate_1MM; break;
                case 3: _pgSetup.MaterialType = MaterialTypes.Plate_2MM; break;
                case 4: _pgSetup.MaterialType = MaterialTypes.Plate_3MM; break;
                case 5: _pgSetup.MaterialType = MaterialTypes.GapLabel_Hole; break;
            }
			#endregion

            #region 检查长宽、边距
            // The file's height becomes the page Width, while the length maps across directly.
            _pgSetup.PageSize.Length = fc.material_length;
            _pgSetup.PageSize.Width = fc.material_high;
            // Each margin is scaled by 10/11.8, rounded to a whole number and divided by 10, which
            // keeps one decimal place: a raw value of 118 gives 100 and so 10.0, and 59 gives 50
            // and so 5.0.
            _pgSetup.PageMargin.fLeft = Convert.ToInt32((fc.left_margin * 10 / 11.8f)) / 10f;
            _pgSetup.PageMargin.fRight = Convert.ToInt32((fc.right_margin * 10 / 11.8f)) / 10f;
            _pgSetup.PageMargin.fTop = Convert.ToInt32((fc.up_margin * 10 / 11.8f)) / 10f;
            _pgSetup.PageMargin.fBottom = Convert.ToInt32((fc.down_margin * 10 / 11.8f)) / 10f;
			#endregion

			#region 检查孔
            // A zero hole count leaves the hole settings as they were; any non-zero count turns
            // them on.
            if (fc.hole_quantity != 0)
            {
                _pgSetup.HasHoleOrSpace = true;
				#region 一个孔
                // For a hole on one side, the hole width is the extra margin that side has over
                // its opposite, at least 6, and that side's margin is then cut back to the
                // opposite one. For example, left 15 and right 5 give width 10 and a left margin
                // of 5, while left 8 and right 5 give width 6.
                if (fc.hole_quantity == 1)
                {
                    _pgSetup.HoleStyle = HoleStyles.Single;
                    switch (fc.hole_pos)
                    {
                        case 0: _pgSetup.HoleLayout = HoleLayouts.Left; _pgSetup.HoleOrSpaceWidth = Math.Max(6, _pgSetup.PageMargin.fLeft - _pgSetup.PageMargin.fRight); _pgSetup.PageMargin.fLeft = _pgSetup.PageMargin.fRight; break;
                        case 1: _pgSetup.HoleLayout = HoleLayouts.Right; _pgSetup.HoleOrSpaceWidth = Math.Max(6, _pgSetup.PageMargin.fRight - _pgSetup.PageMargin.fLeft); _pgSetup.PageMargin.fRight = _pgSetup.PageMargin.fLeft; break;
                        case 2: _pgSetup.HoleLayout = HoleLayouts.Top; _pgSetup.HoleOrSpaceWidth = Math.Max(6, _pgSetup.PageMargin.fTop - _pgSetup.PageMargin.fBottom); _pgSetup.PageMargin.fTop = _pgSetup.PageMargin.fBottom; break;
                        case 3: _pgSetup.HoleLayout = HoleLayouts.Bottom; _pgSetup.HoleOrSpaceWidth = Math.Max(6, _pgSetup.PageMargin.fBottom - _pgSetup.PageMargin.fTop); _pgSetup.PageMargin.fBottom = _pgSetup.PageMargin.fTop; break;
                    }
                }
				#endregion
				
				#region 两个孔
                else if (fc.hole_quantity == 2)
                {
                    _pgSetup.HoleStyle = HoleStyles.Double;
                    switch (fc.hole_pos)
                    {
                        // Cases 0 to 3 apply the same margin rules as a single hole; only the hole
                        // style differs.
                        case 0: _pgSetup.HoleLayout = HoleLayouts.Left; _pgSetup.HoleOrSpaceWidth = Math.Max(6, _pgSetup.PageMargin.fLeft - _pgSetup.PageMargin.fRight); _pgSetup.PageMargin.fLeft = _pgSetup.PageMargin.fRight; break;
                        case 1: _pgSetup.HoleLayout = HoleLayouts.Right; _pgSetup.HoleOrSpaceWidth = Math.Max(6, _pgSetup.PageMargin.fRight - _pgSetup.PageMargin.fLeft); _pgSetup.PageMargin.fRight = _pgSetup.PageMargin.fLeft; break;
                        case 2: _pgSetup.HoleLayout = HoleLayouts.Top; _pgSetup.HoleOrSpaceWidth = Math.Max(6, _pgSetup.PageMargin.fTop - _pgSetup.PageMargin.fBottom); _pgSetup.PageMargin.fTop = _pgSetup.PageMargin.fBottom; break;
                        case 3: _pgSetup.HoleLayout = HoleLayouts.Bottom; _pgSetup.HoleOrSpaceWidth = Math.Max(6, _pgSetup.PageMargin.fBottom - _pgSetup.PageMargin.fTop); _pgSetup.PageMargin.fBottom = _pgSetup.PageMargin.fTop; break;
                        // With holes on two opposite sides the top margin is the reference: the
                        // width is left minus top, at least 6, and both side margins become the
                        // top margin. Case 5 mirrors this, using the left margin for top and
                        // bottom.
                        case 4: _pgSetup.HoleLayout = HoleLayouts.LeftRight; _pgSetup.HoleOrSpaceWidth = Math.Max(6, _pgSetup.PageMargin.fLeft - _pgSetup.PageMargin.fTop); _pgSetup.PageMargin.fLeft = _pgSetup.PageMargin.fRight = _pgSetup.PageMargin.fTop; break;
                        case 5: _pgSetup.HoleLayout = HoleLayouts.TopBottom; _pgSetup.HoleOrSpaceWidth = Math.Max(6, _pgSetup.PageMargin.fTop - _pgSetup.PageMargin.fLeft); _pgSetup.PageMargin.fTop = _pgSetup.PageMargin.fBottom = _pgSetup.PageMargin.fLeft; break;
                    }
                }
				#endregion
                else
                {
                    // Any count other than 1 or 2, including 3 or more, is treated as four holes.
                    _pgSetup.HoleStyle = HoleStyles.Four;
                    switch (fc.hole_pos)
                    {
                        case 0: _pgSetup.HoleLayout = HoleLayouts.LeftRight; _pgSetup.HoleOrSpaceWidth = Math.Max(6, _pgSetup.PageMargin.fLeft - _pgSetup.PageMargin.fTop); _pgSetup.PageMargin.fLeft = _pgSetup.PageMargin.fRight = _pgSetup.PageMargin.fTop; break;
                        case 1: _pgSetup.HoleLayout = HoleLayouts.TopBottom; _pgSetup.HoleOrSpaceWidth = Math.Max(6, _pgSetup.PageMargin.fTop - _pgSetup.PageMargin.fLeft); _pgSetup.PageMargin.fTop = _pgSetup.PageMargin.fBottom = _pgSetup.PageMargin.fLeft; break;
                        // Holes on all four sides take the width from the top margin less 2, at
                        // least 6, and every margin is forced to 2; a top margin of 10 gives width
                        // 8. A hole_pos with no matching case leaves the layout unchanged while
                        // HasHoleOrSpace stays true.
                        case 2: _pgSetup.HoleLayout = HoleLayouts.TBLR; _pgSetup.HoleOrSpaceWidth = Math.Max(6, _pgSetup.PageMargin.fTop - 2); _pgSetup.PageMargin.fTop = _pgSetup.PageMargin.fBottom = _pgSetup.PageMargin.fLeft = _pgSetup.PageMargin.fRight = 2; break;
                    }
                }
            }
			#endregion
			
			//设置好页面参数
            _ptOffset = Point.Round(_pgSetup.GetOffsetInPoint());
            // The offset has to be set first, because the source rectangle below and every item
            // origin in the import add _ptOffset to _ptMargin. These calls rebuild the scroll
            // range, page outline and background from the new setup.
            ResetViewScrollRang(_pgSetup.GetPageSizeInPoint().ToSize());
            CreatePagePaths(_pgSetup);
            RefreshBackground(_pgSetup);
            ResetSourceRect(new Rectangle(new Point(_ptMargin.X + _ptOffset.X, _ptMargin.Y + _ptOffset.Y), _pgSetup.GetRealPageSeizeInPoint()));
            
			// The ruler restarts at the current scroll position; AutoScrollPosition is reported as
			// negative, so its absolute value is used.
			PointF pf = _ruler.StartPoint;
            pf.X = Math.Abs(pnlView.AutoScrollPosition.X);
            pf.Y = Math.Abs(pnlView.AutoScrollPosition.Y);
            _ruler.StartPoint = Point.Round(pf);

            #region 将组件加入页面显示
            // Any malformed byte run surfaces as one of the three exceptions caught below, each
            // shown as a damaged file. Pages and items added before the failure remain in place.
            try
            {
            int nText = 0;
            PointF ptg;
            // A zero sheet flag means free layout, where each page is a series of records decoded
            // one after another; otherwise each page holds one table.
            if (fc.sheet == 0)//非制表
            {
                for (int i = 0; i < fc.page_quantity; i++)
                {
                    ptg = new Point(_ptMargin.X + _ptOffset.X, _ptMargin.Y + _ptOffset.Y);
                    // An imported page reuses the last page while it is still empty; otherwise
                    // AddNewPageItem appends a page after it and returns the new index.
                    int j = _pageItems.Count - 1;
                    GPageItem gpg = (GPageItem)_pageItems[j];
                    if (gpg.GraphicsItems.Count != 0)
                    {
                        j = AddNewPageItem(j);
                        gpg = (GPageItem)_pageItems[j];
                    }
                    // Consecutive plain-text records are joined with line breaks in sTemp. They
                    // become a single GText only when a barcode or serial number appears or the
                    // page ends.
                    string sTemp = "";
                    do
                    {
                        // Each record starts with a two-byte little-endian length, and six is
                        // subtracted from it. The byte at offset 5 selects the record kind and,
                        // for plain text, is also the first of the nTemp bytes decoded.
                        int nTemp = (fc.text[nText] + fc.text[nText + 1] * (int)Math.Pow(2, 8)) - 6; ;
                        switch (fc.text[nText + 5])
                        {
                            case 4://条码类型

                                #region 获取文本
                                //先把其前面的文本塞进去
                                if (sTemp != "")
                                {
                                    // Pending text goes in first, so it stays above the item that
                                    // follows. Each new item is placed at the page origin moved
                                    // down by 4 plus the height of the last item added; on an
                                    // empty page the previous ptg is kept.
                                    if (gpg.GraphicsItems.Count != 0)
                                    {
                                        ptg = new Point(_ptMargin.X + _ptOffset.X, _ptMargin.Y + _ptOffset.Y);
                                        GBase gb = (GBase)gpg.GraphicsItems[gpg.GraphicsItems.Count - 1];
                                        ptg.Y = ptg.Y + (4 + gb.GetBound().Height);
                                    }
                                    GText gt = new GText(pnlView, Point.Round(ptg));
                                    gt.PasteString(sTemp, false);
                                    gt.IsSelected = false;
                                    gpg.GraphicsItems.Add(gt);
                                    sTemp = "";
                                }

                                //获取条码数据
                                nTemp = fc.text[nText + 6] + fc.text[nText + 7] * (int)Math.Pow(2, 8); ;
                                // For a barcode, the two bytes at offsets 6 and 7 give the data
                                // length, replacing the header length. The barcode structure is
                                // then decoded from offset 7.
                                BarCodeStr BarData = BarCodeStr.FromByteArray(fc.text, nText + 7, nTemp);
                                BarCode barcode = new BarCode();

                                // Code128 is the default and protocol 1, which the export writes for
                                // Code 39, switches to Code39. A
                                // dis value outside 0 to 4 leaves ShowText and TextAlignment as
                                // the new BarCode set them.
                                barcode.Symbology = BarCodeSymbology.Code128;
                                if (BarData.protcol == 1)
                                {
                                    barcode.Symbology = BarCodeSymbology.Code39;
                                }
                                barcode.WideNarrowRatio = 2;
                                barcode.Module = 1;
                                barcode.CalcCheckSum = BarData.crc_bit == 0 ? false : true;
                                switch (BarData.dis)
                                {
                                    case 0: barcode.ShowText = false; break;
                                    case 1: barcode.ShowText = true; barcode.TextAlignment = TextAlignment.BelowCenter; break;
                                    case 2: barcode.ShowText = true; barcode.TextAlignment = TextAlignment.BelowLeft; break;
                                    case 3: barcode.ShowText = true; barcode.TextAlignment = TextAlignment.AboveRight; break;
                                    case 4: barcode.ShowText = true; barcode.TextAlignment = TextAlignment.AboveLeft; break;
                                }
                                // The data is the data_len bytes starting at buf[0], as the
                                // export writes them.
                                for (int k = 0; k < BarData.data_len; k++)
                                {
                                    barcode.CodeData += (char)BarData.buf[k];
                                }
                                if (gpg.GraphicsItems.Count != 0)
                                {
                                    ptg = new Point(_ptMargin.X + _ptOffset.X, _ptMargin.Y + _ptOffset.Y);
                                    GBase gb = (GBase)gpg.GraphicsItems[gpg.GraphicsItems.Count - 1];
                                    ptg.Y = ptg.Y + (4 + gb.GetBound().Height);
                                }
                                barcode.Location = ptg;
                                // The location is computed after any pending text was added, so
                                // the barcode sits below it. Height is fixed at 40, and
                                // PrepareDatas runs once all properties are set.
                                barcode.Height = 40f;
                                barcode.PrepareDatas();
                                barcode.IsSelected = false;
                                gpg.GraphicsItems.Add(barcode);
                                // The record is skipped as 5 + nTemp + 4 here plus 1 from the
                                // loop's ++nText, which makes nTemp + 10 bytes; with 12 data bytes
                                // the next record starts 22 bytes later.
                                nText += (5 + nTemp) + 4;
                                #endregion

                                break;
                            case 6://流水号类型
                                
								#region 获取文本
								//先把其前面的文本塞进去
                                if (sTemp != "")
                                {
                                    if (gpg.GraphicsItems.Count != 0)
                                    {
                                        ptg = new Point(_ptMargin.X + _ptOffset.X, _ptMargin.Y + _ptOffset.Y);
                                        GBase gb = (GBase)gpg.GraphicsItems[gpg.GraphicsItems.Count - 1];
                                        ptg.Y = ptg.Y + (4 + gb.GetBound().Height);
                                    }
                                    GText gt = new GText(pnlView, Point.Round(ptg));
                                    gt.PasteString(sTemp, false);
                                    gt.IsSelected = false;
                                    gpg.GraphicsItems.Add(gt);
                                    sTemp = "";
                                }

                                //获取文本数据
                                nTemp = fc.text[nText + 6];
                                // A serial-number record carries a one-byte data length at offset
                                // 6, and its structure is decoded from offset 7, the same as a
                                // barcode.
                                SNStr ba = SNStr.FromByteArray(fc.text, nText + 7, nTemp);
                                SerialNumber sn = new SerialNumber();
                                if (gpg.GraphicsItems.Count != 0)
                                {
                                    ptg = new Point(_ptMargin.X + _ptOffset.X, _ptMargin.Y + _ptOffset.Y);
                                    GBase gb = (GBase)gpg.GraphicsItems[gpg.GraphicsItems.Count - 1];
                                    ptg.Y = ptg.Y + (4 + gb.GetBound().Height);
                                }
                                sn.Location = ptg;
                                sn.SNFont =  new Font("黑体", 12);
                                // A state of 0 makes the whole text changeable, and StartIndex and
                                // EndIndex are copied as stored. ResetSize runs after text and
                                // font are set, so the bounds used to stack the next item are
                                // current.
                                sn.AllChangeable = ba.state == 0 ? true : false;
                                for (int k = 0; k < ba.data_len; k++)
                                    sn.Text += (char)ba.buf[k];
                                sn.StartIndex = ba.start;
                                sn.EndIndex = ba.end;
                                sn.IsSelected = false;
                                sn.ResetSize();
                                gpg.GraphicsItems.Add(sn);
                                // This is the same stride as a barcode record: nTemp + 10 bytes
                                // once the loop's increment is counted.
                                nText += (5 + nTemp) + 4;

                                #endregion

                                break;
                            default:
							
								#region 获取文本
								// A line break separates this text from text already pending.
								if (sTemp != "") sTemp += "\n";
                                // A negative length, from a header below 6, or a payload running
                                // past the buffer is rejected as damaged data before decoding.
                                if (nTemp < 0 || nText + 5 + nTemp > fc.text.Length)
                                    throw new InvalidDataException();
                                sTemp += BytesToString(fc.text, nText + 5, nTemp);
                                // Advancing 5 + nTemp here and then 1 in the loop condition moves
                                // exactly the record length; a header of 10 gives nTemp 4 and a
                                // step of 10 bytes.
                                nText += (5 + nTemp);

								#endregion

								break;
                        }
                        // When the cursor lands one byte before the end of used memory, the whole
                        // content is finished: pending text is flushed and the record loop ends
                        // without the increment. Otherwise the loop increments nText and continues
                        // while it stays below this page's end offset.
                        if (nText == (fc.used_memory - 1))
                        {
                            if (sTemp != "")
                            {
                                if (gpg.GraphicsItems.Count != 0)
                                {
                                    ptg = new Point(_ptMargin.X + _ptOffset.X, _ptMargin.Y + _ptOffset.Y);
                                    GBase gb = (GBase)gpg.GraphicsItems[gpg.GraphicsItems.Count - 1];
                                    ptg.Y = ptg.Y + (4 + gb.GetBound().Height);
                                }
                                GText gt = new GText(pnlView, Point.Round(ptg));
                                gt.PasteString(sTemp, false);
                                gt.IsSelected = false;
                                gpg.GraphicsItems.Add(gt);
                                sTemp = "";
                            }
                            break;
                        }
                    } while (++nText < GetPageEndIndex(fc, i));
                    // Text still pending when the page's byte range runs out is flushed here and
                    // placed the same way as above.
                    if (sTemp != "")
                    {
                        ptg = new Point(_ptMargin.X + _ptOffset.X, _ptMargin.Y + _ptOffset.Y);
                        if (gpg.GraphicsItems.Count != 0)
                        {
                            GBase gb = (GBase)gpg.GraphicsItems[gpg.GraphicsItems.Count - 1];
                            ptg.Y = ptg.Y + (4 + gb.GetBound().Height);
                        }
                        GText gt = new GText(pnlView, Point.Round(ptg));
                        gt.PasteString(sTemp, false);
                        gt.IsSelected = false;
                        gpg.GraphicsItems.Add(gt);
                        sTemp = "";
                    }
                    // The page preview is refreshed once, after all of the page's items are in.
                    gpg.RefreshPreview();
                }
            }
            #endregion
            #region 制表打印

            else//制表
            {
                // Table data starts 4 bytes in, and after each page another 4 bytes are skipped
                // before the next page's cells.
                nText += 4;
                // Every table page puts its table at the same page origin; rows, columns and cell
                // sizes come from the file header.
                ptg = new Point(_ptMargin.X + _ptOffset.X, _ptMargin.Y + _ptOffset.Y);
                for (int i = 0; i < fc.page_quantity; i++)
                {
                    int j = _pageItems.Count - 1;
                    GPageItem gpg = (GPageItem)_pageItems[j];
                    if (gpg.GraphicsItems.Count != 0)
                    {
                        j = AddNewPageItem(j);
                        gpg = (GPageItem)_pageItems[j];
                    }
                    GTable table = new GTable(pnlView, ptg, fc.sheet_row, fc.sheet_line, fc.sheet_length, fc.sheet_high);
                    List<string> lsTextList = new List<string>();

                    int nTemp;
                    // Cells are read up to the page's end offset. Byte 8 opens a cell whose text
                    // runs up to the next 8 or 10, byte 10 is a separator that is skipped, and any
                    // other byte marks the file as damaged.
                    while (nText < GetPageEndIndex(fc, i))
                    {
                        if (fc.text[nText] == 8)
                        {
                            nText++;
                            nTemp = 0;
                            // A cell with no closing 8 or 10 runs the index past the array, which
                            // ends the import with an IndexOutOfRangeException.
                            while (fc.text[nText + nTemp] != 8 && fc.text[nText + nTemp] != 10)
                                nTemp++;
                            lsTextList.Add(BytesToString(fc.text, nText, nTemp));
                            nText += nTemp;
                        }
                        else
                        {
                            if (fc.text[nText] == 10)
                            {
                                nText++;
                                continue;
                            }
                            throw new InvalidDataException();
                        }
                    }
                    table.BeginEdit();
                    // Cells are filled row by row, with row m, column n taking list entry m *
                    // sheet_line + n; with 3 columns, row 1, column 2 takes entry 5. Too few cells
                    // make the List indexer throw ArgumentOutOfRangeException, which the
                    // ArgumentException handler catches.
                    for (int m = 0; m < fc.sheet_row; m++)
                        for (int n = 0; n < fc.sheet_line; n++)
                            table.PasteString(lsTextList[m * fc.sheet_line + n], m, n, false);
                    table.EndEdit();
                    table.IsSelected = false;
                    gpg.GraphicsItems.Add(table);
                    gpg.RefreshPreview();
                    // This skips the 4 bytes after the page's cells. nText is shared across pages,
                    // so each page continues where the last one stopped.
                    nText += 4;
                }
            }
            }
            catch (IndexOutOfRangeException)
            {
                // All three handlers show the same message, and the code after them still runs.
                MessageBox.Show(this, "文件已损坏！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (ArgumentException)
            {
                MessageBox.Show(this, "文件已损坏！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (InvalidDataException)
            {
                MessageBox.Show(this, "文件已损坏！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            #endregion

            // This runs after success or after any caught failure, resetting _nCertainPage and
            // repainting the whole view.
            _nCertainPage = 0;
            pnlView.Invalidate();
        }
		
		//根据文件中的页总字节数获取该页的字节结束位置
        int GetPageEndIndex(FileContent fc, int nIndex)
        {
            // Page nIndex ends where page nIndex + 1 starts in page_addr, and the last page ends
            // at used_memory. With three pages, page_addr[1] = 40 and page_addr[2] = 90, page 0
            // ends at 40, page 1 at 90 and page 2 at used_memory.
            if (nIndex < fc.page_quantity - 1)
            {
                return fc.page_addr[nIndex + 1];
            }
            else
            {
                return fc.used_memory;
            }
        }
        
		string BytesToString(byte[] bytes, int nIndex, int nCnt)
        {
            // The decoder uses the printer's code page 936 (GBK). A multi-byte character turns
            // several bytes into one char, so a char buffer as long as the byte count is enough,
            // and only the nCharUsed chars actually produced are returned. Flush is true, so a
            // trailing partial character is not held back.
            char[] chars = new char[nCnt];
            int nUsed;
            int nCharUsed;
            bool bCompleted;
            string sRES = "";

            Encoding.GetEncoding(936).GetDecoder().Convert(bytes, nIndex, nCnt, chars, 0, nCnt, true,
                out nUsed, out nCharUsed, out bCompleted);
            for (int i = 0; i < nCharUsed; i++)
            {
                sRES += chars[i];
            }
            return sRES;
        }
		
        //菜单导出帐页文件
        void mniFileExport_Click(System.Object sender, EventArgs e)
        {
            // The export dialog receives the live page list but a clone of the page setup rather
            // than _pgSetup itself.
            frmExport frm = new frmExport();
            frm.Data = _pageItems;
            frm.PageSetup = _pgSetup.Clone();
            frm.ShowDialog(this);
        }
        #endregion
		
        #region 数据库菜单
        /// <summary>
        /// Pushes the current grid row into every connected data item in _gItems and repaints only
        /// what changed. The row is captured twice, as raw cell strings and as "column name：value"
        /// captions, and caption combo index 0 picks the raw form for text items.
        /// </summary>
        void ChangeGDbText()
        {
            // With no current row, for example in an empty grid, there is nothing to push.
            if (dgvData.CurrentRow == null || dgvData.CurrentRow.Index == -1)
            {
                return;
            }

            DataGridViewRow cdr = dgvData.CurrentRow;
            string[] sTemp = new string[cdr.Cells.Count];
            string[] sCaption = new string[cdr.Cells.Count];
            for (int i = 0; i < cdr.Cells.Count; i++)
            {
                sTemp[i] = cdr.Cells[i].Value.ToString();
            }
            for (int i = 0; i < cdr.Cells.Count; i++)
            {
                sCaption[i] = dgvData.Columns[i].Name + "：" + cdr.Cells[i].Value.ToString();
            }

            Region r = new Region();
            foreach (GBase gItem in _gItems)
            {
                if (gItem.ObjectID == ObjectIDs.DbText)
                {
                    GDbText gText = (GDbText)gItem;
                    if (gText.IsConnected)
                    {
                        // The item's region is added both before and after SetText, so the repaint
                        // covers the old extent as well as the new one when the text length
                        // changes.
                        r.Union(gText.GetRgn());
                        if (tsbDbCaptionCmb.SelectedIndex == 0)
                        {
                            gText.SetText(cdr.Index, sTemp);
                        }
                        else
                        {
                            gText.SetText(cdr.Index, sCaption);
                        }
                        r.Union(gText.GetRgn());
                    }
                }
                else
                        if (gItem.ObjectID == ObjectIDs.DbBarcode)
                        {
                            GDbBarcode gBarcode = (GDbBarcode)gItem;
                            if (gBarcode.IsConnected)
                            {
                                r.Union(gBarcode.GetRgn());
                                // Barcodes always take the raw value of their own bound column,
                                // whatever the caption setting.
                                gBarcode.SetText(cdr.Index, sTemp[gBarcode.ColumnIndex]);
                                r.Union(gBarcode.GetRgn());
                            }
                        }
            }
            // The repaint and the refresh of the current page's preview happen once, after all
            // items are updated.
            pnlView.Invalidate(RegionToClient(r));
            
            RefreshPreview(_nCurrentPage);
        }

        /// <summary>
        /// Asks before breaking links; on No it returns false and changes nothing. On Yes every
        /// data-bound text and barcode on every page is unlinked, so ChangeGDbText no longer
        /// updates them.
        /// </summary>
        public bool Disconnect()
        {
            if (MessageBox.Show(this, "若执行该命令，链接项将断开链接。\r\n确定要执行吗？",
                "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
            {
                return false;
            }
            foreach(GPageItem gpg in _pageItems)
            {
                foreach (GBase gItem in gpg.GraphicsItems)
                {
                    if (gItem.ObjectID == ObjectIDs.DbText)
                    {
                        GDbText gText = (GDbText)gItem;
                        if (gText.IsConnected)
                        {
                            gText.IsConnected = false;
                        }
                    }
                    else
                        if (gItem.ObjectID == ObjectIDs.DbBarcode)
                        {
                            GDbBarcode gBarcode = (GDbBarcode)gItem;
                            if (gBarcode.IsConnected)
                            {
                                gBarcode.IsConnected = false;
                            }
                        }
                }
            }
            // The current table selection is remembered as the one to restore if a later switch is
            // declined.
            _nDbOrgIndex = lsbDbTable.SelectedIndex;
            return true;
        }

        void lsbDbTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An index of -1 means the selection was cleared, so there is no table to load.
            if (lsbDbTable.SelectedIndex == -1)
            {
                return;
            }
            // The new table is bound as it is: a filter on the old one goes.
            tsbDbFilter.Checked = false;
            // While _bInitializing is set, the table loads without confirmation. This also covers
            // the re-entrant call made when a declined switch restores the old selection below.
            if (_bInitializing)
            {
                _dtTmpTable = _dbConnection.GetData(lsbDbTable.Items[lsbDbTable.SelectedIndex].ToString());
                dgvData.DataSource = _dtTmpTable;
                for (int i = 0; i < dgvData.ColumnCount; i++)
                {
                    // Column sorting is turned off on every load, so the grid's row order cannot
                    // be changed from the headers.
                    dgvData.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
                return;
            }
            if (Disconnect())
            {
                _dtTmpTable = _dbConnection.GetData(lsbDbTable.Items[lsbDbTable.SelectedIndex].ToString());
                dgvData.DataSource = _dtTmpTable;
                for (int i = 0; i < dgvData.ColumnCount; i++)
                {
                    dgvData.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
            }
            else
            {
                // On a declined switch the selection goes back to the remembered index. The flag
                // makes the resulting SelectedIndexChanged reload that table without asking again,
                // and it is cleared afterwards.
                _bInitializing = true;
                lsbDbTable.SelectedIndex = _nDbOrgIndex;
                _bInitializing = false;
            }
        }
        
        void tsbDbOpen_Click(object sender, EventArgs e)
        {
            // Reuses the menu handler, passing a null sender and null arguments.
            mniFileDbOpen_Click(null, null);
        }
        void tsbDbFirst_Click(object sender, EventArgs e)
        {
            // Each navigation button moves the current cell to column 0 of the target row and then
            // pushes that row to the linked items; with no rows nothing happens.
            if (dgvData.RowCount > 0)
            {
                dgvData.CurrentCell = dgvData.Rows[0].Cells[0];
                ChangeGDbText();
            }

        }
        void tsbDbPre_Click(object sender, EventArgs e)
        {
            if (dgvData.RowCount > 0)
            {
                int nIndex = dgvData.CurrentRow.Index;
                // On the first row already, nothing moves and nothing is updated.
                if (nIndex > 0)
                {
                    dgvData.CurrentCell = dgvData.Rows[nIndex - 1].Cells[0];
                    ChangeGDbText();
                }
            }
        }

        void tsbDbNext_Click(object sender, EventArgs e)
        {
            if (dgvData.RowCount > 0)
            {
                int nIndex = dgvData.CurrentRow.Index;
                // On the last row already, nothing moves and nothing is updated.
                if (nIndex < dgvData.Rows.Count - 1)
                {
                    dgvData.CurrentCell = dgvData.Rows[nIndex + 1].Cells[0];
                    ChangeGDbText();
                }
            }
        }
        void tsbDbLast_Click(object sender, EventArgs e)
        {
            if (dgvData.RowCount > 0)
            {
                dgvData.CurrentCell = dgvData.Rows[dgvData.Rows.Count - 1].Cells[0];
                ChangeGDbText();
            }
        }
        void tsbDbFilter_Click(object sender, EventArgs e)
        {
            // The button toggles: while unchecked it opens the filter dialog, and while checked it
            // removes the filter.
            if (!tsbDbFilter.Checked)
            {
                // Without a loaded table there are no fields to filter by.
                if (_dtTmpTable == null)
                {
                    return;
                }

                frmFilter frm = new frmFilter();
                List<string> lFields = new List<string>();
                foreach (DataColumn col in _dtTmpTable.Columns)
                {
                    lFields.Add(col.Caption);
                }
                frm.Fields = lFields;
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    try
                    {
                        // The filter goes on a copy's DefaultView, so _dtTmpTable keeps every row
                        // and can be shown again when the filter is turned off.
                        DataTable table = _dtTmpTable.Copy();
                        // An invalid filter expression throws on assignment, before the grid is
                        // rebound; the catch leaves the button unchecked and shows the message.
                        table.DefaultView.RowFilter = frm.Filter;
                        dgvData.DataSource = table.DefaultView;
                        for (int i = 0; i < dgvData.ColumnCount; i++)
                        {
                            dgvData.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                        }
                        tsbDbFilter.Checked = true;
                    }
                    catch (Exception ex)
                    {
                        tsbDbFilter.Checked = false;
                        MessageBox.Show(this, ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                // Sorting is switched off again after rebinding, as on every load.
                dgvData.DataSource = _dtTmpTable;
                for (int i = 0; i < dgvData.ColumnCount; i++)
                {
                    dgvData.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
                tsbDbFilter.Checked = false;
            }
            // This runs on every path, including a cancelled dialog, so the linked items follow
            // whatever row is now current.
            ChangeGDbText();
        }

        void dgvData_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A right-click on a data cell makes it current and opens the database menu at the
            // pointer. e.X and e.Y are relative to the cell, so the cell's display position is
            // added to them.
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                dgvData.CurrentCell = dgvData[e.ColumnIndex, e.RowIndex];
                Point pt = dgvData.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Location;
                popDataBase.Show(dgvData, pt.X + e.X, pt.Y + e.Y);
            }
            else
                if (e.Button == MouseButtons.Left && e.RowIndex >= 0)
                {
                    // A left-click anywhere in a row, including its row header at column -1, makes
                    // that row current, using column 0 for the header, and pushes the row to the
                    // linked items. Clicks on the column header row are ignored.
                    if (e.ColumnIndex >= 0)
                    {
                        dgvData.CurrentCell = dgvData[e.ColumnIndex, e.RowIndex];
                    }
                    else
                    {
                        dgvData.CurrentCell = dgvData[0, e.RowIndex];
                    }
                    ChangeGDbText();
                }
        }



        Font GetDbFont()
        {
            // The font for data items comes from the text toolbar: the selected face, the current
            // size in points, and the bold, italic and underline toggles combined as style flags.
            string sFontName = tsbTextFontNameCmb.SelectedItem.ToString();
            float fFontSize = _fCurrentFontSize;
            FontStyle fsFontStyle = FontStyle.Regular;
            if (tsbTextBold.Checked) fsFontStyle |= FontStyle.Bold;
            if (tsbTextItalic.Checked) fsFontStyle |= FontStyle.Italic;
            if (tsbTextUnderLine.Checked) fsFontStyle |= FontStyle.Underline;
            Font ft = new Font(sFontName, fFontSize, fsFontStyle, GraphicsUnit.Point, 4);
            return ft;
        }

        void popDbText_Click(object sender, EventArgs e)
        {
            // Creates a data text item from the current row at the page's top-left origin. It uses
            // raw values or "name：value" captions as the caption combo selects, and HasTitle
            // records which form was used.
            DataGridViewRow cdr = dgvData.CurrentRow;
            string[] sTemp = new string[cdr.Cells.Count];
            if (tsbDbCaptionCmb.SelectedIndex == 0)
            {
                for (int i = 0; i < cdr.Cells.Count; i++)
                {
                    sTemp[i] = cdr.Cells[i].Value.ToString();
                }
            }
            else
            {
                for (int i = 0; i < cdr.Cells.Count; i++)
                {
                    sTemp[i] = dgvData.Columns[i].Name + "：" + cdr.Cells[i].Value.ToString();
                }
            }
            GDbText gText = new GDbText(sTemp,
                new PointF(_ptMargin.X + _ptOffset.X, _ptMargin.Y + _ptOffset.Y), GetDbFont());
            if (tsbDbCaptionCmb.SelectedIndex == 0)
            {
                gText.HasTitle = false;
            }
            else
            {
                gText.HasTitle = true;
            }
            // The source row index is stored on the item.
            gText.RowIndex = cdr.Index;
            // The item goes into _gItems, the collection that ChangeGDbText scans.
            _gItems.Add(gText);
            pnlView.Invalidate(RegionToClient(gText.GetRgn()));
            
            RefreshPreview(_nCurrentPage);
        }
        void popDbEditItemFont_Click(object sender, EventArgs e)
        {
            Font ft = GetDbFont();
            // Only data text items among the selection are changed. Their regions before and after
            // the font change are unioned, so both extents repaint.
            Region r = new Region();
            foreach (GBase gItem in _selectedItems)
            {
                if (gItem.ObjectID == ObjectIDs.DbText)
                {
                    GDbText gText = (GDbText)gItem;
                    r.Union(gText.GetRgn());
                    gText.SetFont(ft);
                    r.Union(gText.GetRgn());
                }
            }
            // The partial repaint and preview refresh run only when UpdataPageLen returns false.
            if (!UpdataPageLen())
            {
                pnlView.Invalidate(RegionToClient(r));
                RefreshPreview(_nCurrentPage);
            }

        }

		#endregion
		
		#endregion
    }
}
