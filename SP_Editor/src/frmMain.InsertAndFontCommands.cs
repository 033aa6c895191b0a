/*
 * Menu and toolbar handlers on the main editor form that turn user choices into changes on page
 * items. They insert symbols, barcodes, shapes, cut frames and tables, and apply font size,
 * family, style, shading, colour and effect to whichever item is being edited. Most handlers
 * branch on two fields, _curGText for a text block in edit and _curGTable for a table in edit.
 * They try the text block first, then the table, and otherwise only update form-level state. The
 * _bNeedChangeFont flag is the shared guard: code that sets toolbar controls itself clears it
 * first, so the controls' change handlers do not write the value back into the item, and then sets
 * it again. Inserts add the item to _gItems, record an Add undo entry with its index, invalidate
 * its region and end with RefreshPreview and UpdataPageLen, so the preview and page length follow
 * the edit.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using MyGraphics;
using HatchStyles = MyGraphics.WndAPI.HatchStyles;
namespace SP_Editor {
	public partial class frmMain : System.Windows.Forms.Form {
        #region  成员函数
        /// <summary>
        /// 插入符号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mniInsertSymbolAll_Click(object sender, System.EventArgs e)
        {
            // The dialog starts on the font currently shown in the font-name combo, so this
            // indexing needs a valid SelectedIndex, since an index of -1 makes Items throw.
            frmInsertSymbolAll frm = new frmInsertSymbolAll();
            frm.FontName = tsbTextFontNameCmb.Items[tsbTextFontNameCmb.SelectedIndex].ToString();
            // NewText stays null unless neither a text block nor a table is being edited, and
            // later tells the OK branch whether a new text block has to be added to the page.
            GText NewText = null;
            if (this._curGText != null)
            {
                frm.CurrentTextItem = this._curGText;
            }
            else if (this._curGTable != null)
            {
                frm.CurrentTableItem = this._curGTable;
            }
            else
            {
                // With nothing in edit, a temporary text block is built on pnlClient at a fixed
                // point with the form's current font. It is already in edit mode and wired to the
                // same callbacks an ordinary text block uses, so the dialog can type symbols into
                // it and the toolbar follows its font.
                TFont f = this.CurrentFont();
                NewText = new GText(this.pnlClient, new Point(50, 50), f);
                NewText.BeginEdit();
                NewText.FontCallBack = new FontCallBackHandler(this.GText_FontCallBack);
                NewText.SelectionChangedCallBack = new SelectionChangedCallBackHandler(this.GText_TextSelectionChangedCallBack);
                NewText.UndoRedoCallBack = new UndoRedoCallBackHandler(this.GText_UndoRedoCallBack);
                NewText.ScrollCallBack = new ScrollHandler(this.GText_ScrollCallBack);
                // Zooming to the view's factor makes its geometry match the items already on the
                // page before it is moved there.
                NewText.Zoom(this._fZoom);
                frm.CurrentTextItem = NewText;
            }

            if (frm.ShowDialog(this) == DialogResult.OK) //按了确定.若为应用按钮,则往下不执行
            {

                // Only a new block that received at least one character is kept; an empty one is
                // dropped without touching _gItems or the undo list.
                if (NewText != null && NewText.Length != 0)
                {
                    // The block moves from pnlClient to pnlView and to the top-left of the page
                    // area, 3 units inside margin plus offset; with margin (20,30) and offset
                    // (0,0) it lands at (23,33).
                    NewText.Parent = this.pnlView;
                    NewText.Position = new Point(this._ptMargin.X + this._ptOffset.X + 3, this._ptMargin.Y + this._ptOffset.Y + 3);
                    NewText.EndEdit();
                    // Calling Add before AddUndo makes Count - 1 the new block's index in _gItems,
                    // which the undo record needs.
                    this._gItems.Add(NewText);
                    this.AddUndo(DataRecordType.DRTObjectAdd, this._gItems.Count - 1, NewText);
                    this.SetSelectedItems(NewText, Keys.None);
                    this.pnlView.Invalidate(this.RegionToClient(NewText.GetRgn()));
                }
                else
                {
                    // When the dialog worked on the text block already in edit, the font family
                    // chosen in the dialog is applied to that block and the combo is set to match.
                    if (this._curGText != null)
                    {
                        frm.CurrentTextItem.DropSelection();
                        frm.CurrentTextItem.FamilyName = frm.FontName;
                        // Clearing the flag stops tsbTextFontNameCmb_SelectedIndexChanged, raised
                        // by the next assignment, from setting the family a second time; that
                        // handler still runs its font callback, so the rest of the toolbar
                        // reflects the block.
                        this._bNeedChangeFont = false;
                        this.tsbTextFontNameCmb.SelectedItem = frm.FontName;
                        this._bNeedChangeFont = true;
                    }
                }

                // IsInserted is checked for all three cases, so a symbol typed into an existing
                // text block or table also refreshes the preview and page length.
                if (frm.IsInserted)
                {
                    this.RefreshPreview(this._nCurrentPage);
                    this.UpdataPageLen();
                }
            }
        }
        /// <summary>
        /// 插入条形码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mniInsPicBarbolas_Click(object sender, System.EventArgs e)
        {
            // The dialog gets the page's top-left corner, margin plus offset, the same origin the
            // other inserts use.
            frmInsPicBarbolas frm = new frmInsPicBarbolas();
            frm.PageMargin = new Point(this._ptMargin.X + this._ptOffset.X, this._ptMargin.Y + this._ptOffset.Y);
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                // The page receives the object returned by Output.Copy(), not Output itself, cast
                // to GBarbolas; the cast throws if Copy returns another type.
                GBarbolas b = (GBarbolas)frm.Output.Copy();
                // It enters unselected and zoomed to the view, so it draws at the same scale as
                // the existing items.
                b.IsSelected = false;
                b.Zoom(this._fZoom);
                this._gItems.Add(b);
                // After Add, Count - 1 is the barcode's index, which the undo record needs to
                // remove it again.
                this.AddUndo(DataRecordType.DRTObjectAdd, this._gItems.Count - 1, b);
                this.pnlView.Invalidate(this.RegionToClient(b.GetRgn()));
                this.RefreshPreview(this._nCurrentPage);
                this.UpdataPageLen();
            }
        }

        /// <summary>
        /// 插入WORD
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mniInsertWord_Click(object sender, System.EventArgs e)
        {

        }
        /// <summary>
        /// 插入文字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mniInsertText_Click(object sender, System.EventArgs e)
        {
            // Checking the text tool button is the whole action, and it is skipped when that
            // button is disabled, so the menu never selects a tool the toolbar forbids.
            if (this.tsbToolsText.Enabled != false)
            {
                this.tsbToolsText.Checked = true;
            }
        }
        /// <summary>
        /// 插入图形
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mniInsertShape_Click(object sender, System.EventArgs e)
        {
            // One handler serves all shape menu items and tells them apart by comparing sender
            // with each item field; a sender that matches none of them changes nothing.
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            if (item == this.mniInsertRectangle)
            {
                // CurrentJob is set before the enabled check, so the job changes even when the
                // matching toolbar button is disabled and stays unchecked.
                CurrentJob = CurrentJobs.Rectangle;
                if (this.tsbToolsRectangle.Enabled != false)
                {
                    this.tsbToolsRectangle.Checked = true;
                }
                return;
            }
            if (item == this.mniInsertLine)
            {
                CurrentJob = CurrentJobs.DrawLine;
                if (this.tsbToolsLine.Enabled != false)
                {
                    this.tsbToolsLine.Checked = true;
                }
                return;
            }
            if (item == this.mniInsertEllipse)
            {
                CurrentJob = CurrentJobs.Ellipse;
                if (this.tsbToolsEllipse.Enabled != false)
                {
                    this.tsbToolsEllipse.Checked = true;
                }
                return;
            }
            if (item == this.mniInsertPolygon)
            {
                CurrentJob = CurrentJobs.Polygon;
                if (this.tsbToolsPolygon.Enabled != false)
                {
                    this.tsbToolsPolygon.Checked = true;
                }
                return;
            }
            if (item == this.mniInsertFreeLine)
            {
                CurrentJob = CurrentJobs.FreeLine;
                if (this.tsbToolsFreeLine.Enabled != false)
                {
                    this.tsbToolsFreeLine.Checked = true;
                }
            }
        }
        /// <summary>
        /// 插入割幅框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mniInsertCutFrameInsert_All(object sender, System.EventArgs e)
        {
            // The cut-frame items behave as a toggling radio group: clicking the checked item
            // turns the tool off, and clicking another item checks only that one.
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            if (item.Checked)
            {
                // This branch assigns the _job field directly, while the other branch goes through
                // the CurrentJob property.
                this._job = CurrentJobs.None;
                item.Checked = false;
            }
            else
            {
                // Exactly the first four drop-down items are unchecked, so the group needs at
                // least four entries and each must be a ToolStripMenuItem, or the index or the
                // cast throws.
                for (int i = 0; i < 4; i++)
                    ((ToolStripMenuItem)this.mniInsertCutFrameInsert.DropDownItems[i]).Checked = false;
                item.Checked = true;
                CurrentJob = CurrentJobs.CutFrame;
            }
        }
        /// <summary>
        /// 插入割幅框旋转
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mniInsertCutFrameTurn_Click(object sender, System.EventArgs e)
        {
        
        }
        /// <summary>
        /// 插入割幅框加框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mniInsertCutFrameAdd_Click(object sender, System.EventArgs e)
        {

        }
        /// <summary>
        /// 插入割幅框轮廓
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mniInsertCutFrameOutline_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// 插入拼接
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mniInsertMatrix_Click(object sender, System.EventArgs e)
        {
            // The menu item reuses the toolbar handler and passes null for sender and e, so that
            // handler must not read either argument.
            this.tsbMatrix_Click(null, null);
        }
        /// <summary>
        /// 插入水平镜像
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mniInsertMirrorH_Click(object sender, System.EventArgs e)
        {
            // Forwards to the toolbar handler with null arguments, the same way the tiling item
            // does.
            this.tsbMirrorH_Click(null, null);
        }
        /// <summary>
        /// 插入垂直镜像
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mniInsertMirrorV_Click(object sender, System.EventArgs e)
        {
            // Forwards with null arguments, like the horizontal mirror item.
            this.tsbMirrorV_Click(null, null);
        }
        /// <summary>
        /// 插入按键点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TlsInsertButtons_Click(object sender, System.EventArgs e)
        {
            // The cast requires every button wired to this handler to be a ToolStripButton. Each
            // button is matched by reference and forwarded to its menu handler with null
            // arguments, and the first match returns.
            ToolStripButton tsbSender = (ToolStripButton)sender;
            if (tsbSender == this.tsbInsertBarCode)
            {
                this.mniInsertBarCode_Click(null, null);
                return;
            }
            if (tsbSender == this.tsbInsertDateTime)
            {
                this.mniInsertDateTime_Click(null, null);
                return;
            }
            if (tsbSender == this.tsbInsertPageFrame)
            {
                this.mniInsertPageFrame_Click(null, null);
                return;
            }
            if (tsbSender == this.tsbInsertSymbol)
            {
                this.mniInsertSymbol_Click(null, null);
                return;
            }
            if (tsbSender == this.tsbInsertPortrait)
            {
                this.mniInsPicPortrait_Click(null, null);
                return;
            }
            if (tsbSender == this.tsbInsertSigns)
            {
                this.mniInsPicSigns_Click(null, null);
                return;
            }
            if (tsbSender == this.tsbInsertCalendar)
            {
                this.mniInsertCalendar_Click(null, null);
                return;
            }
            if (tsbSender == this.tsbInsertMakePicture)
            {
                this.mniInsPicMakePicture_Click(null, null);
                return;
            }
            if (tsbSender == this.tsbInsertFlowText)
            {
                this.mniInsertFlowText_Click(null, null);
            }
        }
        /// <summary>
        /// 文字字体大小发生变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbTextFontSizeCmb_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Both Enter and Esc are ignored while _bNeedChangeFont is false, that is, while the
            // form itself is moving focus or setting toolbar values.
            if (e.KeyChar == 13 && this._bNeedChangeFont) //Enter Key
            {
                string strFontSize = this.tsbTextFontSizeCmb.Text;
                // _lstStrFontSize and _lstFloatFontSize are parallel lists: the label at an index
                // in the first has its point size at the same index in the second, so a typed
                // preset label maps straight to a size.
                int nIndex = _lstStrFontSize.IndexOf(strFontSize);
                if (nIndex >= 0)
                {
                    this._fCurrentFontSize = _lstFloatFontSize[nIndex];
                    if (this._curGText != null && this._bNeedChangeFont)
                    {
                        this._curGText.FontSize = this._fCurrentFontSize;
                        // The flag is cleared around SetFocus2View and ReFocus because moving
                        // focus off the combo raises its Leave event, and tsbTextFontSizeCmb_Leave
                        // does nothing for a current item while the flag is false.
                        this._bNeedChangeFont = false;
                        this.SetFocus2View();
                        this._curGText.ReFocus();
                        this._bNeedChangeFont = true;
                    }
                    else if (this._curGTable != null && this._bNeedChangeFont)
                    {
                        this._curGTable.SetFontSize(this._fCurrentFontSize);
                        this._bNeedChangeFont = false;
                        this.SetFocus2View();
                        this._curGTable.ReFocus();
                        this._bNeedChangeFont = true;
                    }
                }
                else if (strFontSize != "")
                {
                    float fSize = 0;
                    try
                    {
                        fSize = (float)Convert.ToDouble(strFontSize);
                        // Sizes from 5 to 200 inclusive are applied. Outside that range the code
                        // throws to reuse the catch path's warning.
                        if (fSize >= 5 && fSize <= 200)
                        {
                            this._fCurrentFontSize = fSize;
                            if (this._curGText != null && this._bNeedChangeFont)
                            {
                                this._curGText.FontSize = this._fCurrentFontSize;
                                this._bNeedChangeFont = false;
                                this.SetFocus2View();
                                this._curGText.ReFocus();
                                this._bNeedChangeFont = true;
                            }
                            else if (this._curGTable != null && this._bNeedChangeFont)
                            {
                                this._curGTable.SetFontSize(this._fCurrentFontSize);
                                this._bNeedChangeFont = false;
                                this.SetFocus2View();
                                this._curGTable.ReFocus();
                                this._bNeedChangeFont = true;
                            }
                        }
                        else
                        {
                            throw new Exception("数值必须介于 5 和 200 之间!");
                        }
                    }
                    catch (Exception ex)
                    {
                        // After the warning, the combo shows the last accepted size again and
                        // keeps focus with its text selected, so the user can retype; with
                        // _fCurrentFontSize at 12 and input 300, the text returns to 12's preset
                        // label if it is in the list, or else to "12".
                        MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this._bNeedChangeFont = false;
                        if (this._fCurrentFontSize != 0)
                        {
                            if (_lstFloatFontSize.IndexOf(this._fCurrentFontSize) >= 0)
                                this.tsbTextFontSizeCmb.Text = _lstStrFontSize[_lstFloatFontSize.IndexOf(this._fCurrentFontSize)];
                            else this.tsbTextFontSizeCmb.Text = this._fCurrentFontSize.ToString();
                            this.tsbTextFontSizeCmb.SelectAll();
                            this.tsbTextFontSizeCmb.Focus();
                        }
                        else
                        {
                            // With no accepted size yet, the text is cleared and focus goes back
                            // to the text block.
                            this.tsbTextFontSizeCmb.Text = "";
                            this._bNeedChangeFont = false;
                            this.SetFocus2View();
                            this._curGText.ReFocus();
                            this._bNeedChangeFont = true;
                        }
                        this._bNeedChangeFont = true;
                    }
                }
                else
                {
                    // An empty entry changes no size and only hands focus back to the item in
                    // edit.
                    if (this._curGText != null)
                    {
                        this._bNeedChangeFont = false;
                        this.SetFocus2View();
                        this._curGText.ReFocus();
                        this._bNeedChangeFont = true;
                        return;
                    }
                    else if (this._curGTable != null)
                    {
                        this._bNeedChangeFont = false;
                        this.SetFocus2View();
                        this._curGTable.ReFocus();
                        this._bNeedChangeFont = true;
                        return;
                    }
                }
            }
            else if (e.KeyChar == 27 && this._bNeedChangeFont) //Esc Key
            {
                // Esc discards what was typed by rewriting the combo from _fCurrentFontSize,
                // preferring its preset label, then returns focus to the item, just as Enter does
                // on empty text.
                if (this._fCurrentFontSize != 0)
                {
                    if (_lstFloatFontSize.IndexOf(this._fCurrentFontSize) >= 0)
                        this.tsbTextFontSizeCmb.Text = _lstStrFontSize[_lstFloatFontSize.IndexOf(this._fCurrentFontSize)];
                    else this.tsbTextFontSizeCmb.Text = this._fCurrentFontSize.ToString();
                }
                else this.tsbTextFontSizeCmb.Text = "";
                if (this._curGText != null)
                {
                    this._bNeedChangeFont = false;
                    this.SetFocus2View();
                    this._curGText.ReFocus();
                    this._bNeedChangeFont = true;
                    return;
                }
                else if (this._curGTable != null)
                {
                    this._bNeedChangeFont = false;
                    this.SetFocus2View();
                    this._curGTable.ReFocus();
                    this._bNeedChangeFont = true;
                    return;
                }

            }
        }
        /// <summary>
        /// 文字字体大小发生变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbTextFontSizeCmb_Enter(object sender, System.EventArgs e)
        {
            // Each time the combo gains focus, ImeHelper.ChangeControlIme is called with the
            // handle of the inner ComboBox, the native control that receives the keyboard input.
            ImeHelper.ChangeControlIme(this.tsbTextFontSizeCmb.ComboBox.Handle);
        }
        /// <summary>
        /// 文字字体大小发生变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbTextFontSizeCmb_Leave(object sender, System.EventArgs e)
        {
            // Leaving the combo never applies a typed size; it only resets the shown text to
            // _fCurrentFontSize, so only Enter or a pick from the list changes the size.
            if (this._curGText != null && this._bNeedChangeFont)
            {
                if (this._fCurrentFontSize != 0)
                {
                    if (this.tsbTextFontSizeCmb.Text == "")
                    {
                        if (_lstFloatFontSize.IndexOf(this._fCurrentFontSize) >= 0)
                            this.tsbTextFontSizeCmb.Text = _lstStrFontSize[_lstFloatFontSize.IndexOf(this._fCurrentFontSize)];
                        else this.tsbTextFontSizeCmb.Text = this._fCurrentFontSize.ToString();
                    }
                    else
                    {
                        // Text that begins with a digit is always replaced by the numeric form of
                        // the current size, and other text by the preset label; with a current
                        // size of 14 and "20" typed but not confirmed, the combo shows "14" again.
                        // Char.IsDigit at index 0 needs a non-empty string, which the empty check
                        // above guarantees.
                        if (_lstFloatFontSize.IndexOf(this._fCurrentFontSize) >= 0 && !Char.IsDigit(this.tsbTextFontSizeCmb.Text, 0))
                            this.tsbTextFontSizeCmb.Text = _lstStrFontSize[_lstFloatFontSize.IndexOf(this._fCurrentFontSize)];
                        else this.tsbTextFontSizeCmb.Text = this._fCurrentFontSize.ToString();
                    }
                }
                else this.tsbTextFontSizeCmb.Text = "";
                if (this._curGText != null)
                {
                    this._bNeedChangeFont = false;
                    this.SetFocus2View();
                    this._curGText.ReFocus();
                    this._bNeedChangeFont = true;
                    return;
                }
            }
            else if (this._curGTable != null && this._bNeedChangeFont)
            {
                if (this._fCurrentFontSize != 0)
                {
                    if (this.tsbTextFontSizeCmb.Text == "")
                    {
                        if (_lstFloatFontSize.IndexOf(this._fCurrentFontSize) >= 0)
                            this.tsbTextFontSizeCmb.Text = _lstStrFontSize[_lstFloatFontSize.IndexOf(this._fCurrentFontSize)];
                        else this.tsbTextFontSizeCmb.Text = this._fCurrentFontSize.ToString();
                    }
                    else
                    {
                        if (_lstFloatFontSize.IndexOf(this._fCurrentFontSize) >= 0 && !Char.IsDigit(this.tsbTextFontSizeCmb.Text, 0))
                            this.tsbTextFontSizeCmb.Text = _lstStrFontSize[_lstFloatFontSize.IndexOf(this._fCurrentFontSize)];
                        else this.tsbTextFontSizeCmb.Text = this._fCurrentFontSize.ToString();
                    }
                }
                else this.tsbTextFontSizeCmb.Text = "";
                if (this._curGTable != null)
                {
                    this._bNeedChangeFont = false;
                    // For a table, the table's own BneedChangeFont is also cleared while focus
                    // moves back to it, and then both flags are restored.
                    this._curGTable.BneedChangeFont = false;
                    this.SetFocus2View();
                    this._curGTable.ReFocus();
                    this._bNeedChangeFont = true;
                    this._curGTable.BneedChangeFont = true;
                    return;
                }
            }
            else if (this._curGTable == null && this._curGText == null)
            {
                // With nothing in edit and no positive size stored, the combo falls back to 10.5,
                // the same default used when the list has no selection.
                if (this._fCurrentFontSize <= 0) this._fCurrentFontSize = 10.5f;
                if (_lstFloatFontSize.IndexOf(this._fCurrentFontSize) >= 0)
                {
                    this.tsbTextFontSizeCmb.Text = _lstStrFontSize[_lstFloatFontSize.IndexOf(this._fCurrentFontSize)];
                }
                else this.tsbTextFontSizeCmb.Text = this._fCurrentFontSize.ToString();
            }
        }
        /// <summary>
        /// 文字字体大小发生变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbTextFontSizeCmb_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // SelectedIndex indexes _lstFloatFontSize directly, so the combo's items must be in
            // the same order as the parallel lists; an index of -1 gives the 10.5 default.
            if (this.tsbTextFontSizeCmb.SelectedIndex != -1)
                this._fCurrentFontSize = _lstFloatFontSize[this.tsbTextFontSizeCmb.SelectedIndex];
            else this._fCurrentFontSize = 10.5f;
            // The text branch applies the size without clearing _bNeedChangeFont, while the table
            // branch clears both its flags around the refocus.
            if (this._curGText != null && this._bNeedChangeFont)
            {
                this._curGText.FontSize = this._fCurrentFontSize;
                this.RefreshPreview(this._nCurrentPage);
                this.SetFocus2View();
                this._curGText.ReFocus();
            }
            else if (this._curGTable != null && this._bNeedChangeFont)
            {
                this._curGTable.SetFontSize(this._fCurrentFontSize);
                this._bNeedChangeFont = false;
                this._curGTable.BneedChangeFont = false;
                this.RefreshPreview(this._nCurrentPage);
                this.SetFocus2View();
                this._curGTable.ReFocus();
                this._bNeedChangeFont = true;
                this._curGTable.BneedChangeFont = true;
            }
        }
        /// <summary>
        /// 文字属性发生变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TlsTextProButton_CheckedChanged(object sender, System.EventArgs e)
        {
            // One handler serves all the style buttons; they are matched by reference, and the
            // item in edit receives the button's new Checked state.
            ToolStripButton tsbSender = (ToolStripButton)sender;
            if (this._curGText != null && this._bNeedChangeFont)
            {
                if (tsbSender == this.tsbTextBold)
                {
                    this._curGText.FontBold = tsbSender.Checked;
                }
                else if (tsbSender == this.tsbTextItalic)
                {
                    // Turning italic off is refused for one named font family, checked on the
                    // form's CurrentFont() rather than on the block's font; setting Checked back
                    // to true raises this handler again, which then turns italic on.
                    if (!tsbSender.Checked && this.CurrentFont().FamilyName == "Vivaldi")
                    {
                        MessageBox.Show("字体“Vivaldi”不支持此操作！");
                        tsbSender.Checked = true;
                        return;
                    }
                    this._curGText.FontItalic = tsbSender.Checked;
                }
                else if (tsbSender == this.tsbTextUnderLine)
                {
                    this._curGText.FontUnderLine = tsbSender.Checked;
                }
                else if (tsbSender == this.tsbTextRim)
                {
                    this._curGText.FontRim = tsbSender.Checked;
                }
                else if (tsbSender == this.tsbTextSuperscript)
                {
                    this._curGText.FontSuperscript = tsbSender.Checked;
                }
                else if (tsbSender == this.tsbTextSubscript)
                {
                    this._curGText.FontSubscript = tsbSender.Checked;
                }
                else if (tsbSender == this.tsbTextVertical)
                {
                    this._curGText.SetDirection(tsbSender.Checked, VerticalTextType.UpDown);
                }
            }
            else if (this._curGTable != null && this._bNeedChangeFont)
            {
                // Tables get the same bold, italic, underline and rim changes through GTable
                // methods instead of properties.
                if (tsbSender == this.tsbTextBold)
                {
                    this._curGTable.SetFontBold(tsbSender.Checked);
                }
                else if (tsbSender == this.tsbTextItalic)
                {
                    this._curGTable.SetFontItalic(tsbSender.Checked);
                }
                else if (tsbSender == this.tsbTextUnderLine)
                {
                    this._curGTable.SetFontUnderLine(tsbSender.Checked);
                }
                else if (tsbSender == this.tsbTextRim)
                {
                    this._curGTable.SetFontRim(tsbSender.Checked);
                }
                else if (tsbSender == this.tsbTextSuperscript)//上下标暂时不可用
                {
                    // Setting Checked to false raises this handler again with Checked false; that
                    // call matches no action and ends in the preview refresh, so the button cannot
                    // stay on for a table.
                    if (tsbSender.Checked) tsbSender.Checked = false;
                }
                else if (tsbSender == this.tsbTextSubscript)
                {
                    if (tsbSender.Checked) tsbSender.Checked = false;
                }
                else if (tsbSender == this.tsbTextVertical)//复合文本块不能改文字方向
                {
                    if (tsbSender.Checked) tsbSender.Checked = false;
                }
            }
            // The preview refresh runs on every toggle, including when no item is in edit or
            // _bNeedChangeFont is false.
            this.RefreshPreview(this._nCurrentPage);
        }
        /// <summary>
        /// 字体阴影菜单项绘制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbTextShadow_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // The sample swatch is an inset of the paint clip rectangle, moved right 28 and down 2
            // and made 34 narrower and 6 shorter; a clip of (0,0,100,22) gives a swatch at (28,2)
            // sized 66 by 16.
            System.Drawing.Rectangle rct = e.ClipRectangle;
            rct.X += 28; rct.Y += 2; rct.Width -= 34; rct.Height -= 6;
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            HatchBrush brh = null;
            // Each item's Tag holds an integer that picks the preview hatch; values outside 0 to 5
            // draw nothing, and a Tag that is null or not numeric throws.
            switch (Convert.ToInt32(item.Tag.ToString()))
            {
                case 0:
                    brh = new HatchBrush(HatchStyle.Horizontal, Color.Black, Color.Transparent);
                    break;
                case 1:
                    brh = new HatchBrush(HatchStyle.Vertical, Color.Black, Color.Transparent);
                    break;
                case 2:
                    brh = new HatchBrush(HatchStyle.ForwardDiagonal, Color.Black, Color.Transparent);
                    break;
                case 3:
                    brh = new HatchBrush(HatchStyle.BackwardDiagonal, Color.Black, Color.Transparent);
                    break;
                case 4:
                    brh = new HatchBrush(HatchStyle.Cross, Color.Black, Color.Transparent);
                    break;
                case 5:
                    brh = new HatchBrush(HatchStyle.DiagonalCross, Color.Black, Color.Transparent);
                    break;
                default:
                    return;
            }
            e.Graphics.FillRectangle(brh, rct);
            e.Graphics.DrawRectangle(Pens.Black, rct);
            brh.Dispose();
        }
        /// <summary>
        /// 字体阴影菜单项点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbTextShadow_Click(object sender, System.EventArgs e)
        {
            // The shading items act as a radio group, and every drop-down entry must be a
            // ToolStripMenuItem for this foreach cast to hold.
            foreach (ToolStripMenuItem item in this.tsbTextShadow.DropDownItems) item.Checked = false;
            ToolStripMenuItem item1 = sender as ToolStripMenuItem;
            item1.Checked = true;
            // The same Tag that picks the painted preview is cast to HatchStyles here; -1 turns
            // shading off, with DarkDownwardDiagonal passed as the style argument.
            int nStyle = Convert.ToInt32(item1.Tag.ToString());
            if (this._curGText != null && this._bNeedChangeFont)
            {
                if (nStyle == -1)
                    this._curGText.SetFontShading(false, HatchStyles.DarkDownwardDiagonal);
                else
                    this._curGText.SetFontShading(true, (HatchStyles)nStyle);
            }
            else if (this._curGTable != null && this._bNeedChangeFont)
            {
                if (nStyle == -1)
                    this._curGTable.SetFontShading(false, HatchStyles.DarkDownwardDiagonal);
                else
                    this._curGTable.SetFontShading(true, (HatchStyles)nStyle);
            }
        }
        /// <summary>
        /// 字体变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbTextFontNameCmb_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // SelectedItem is read as a string, so a selection must exist whenever
            // _bNeedChangeFont is true and an item is in edit.
            if (this._curGText != null && this._bNeedChangeFont)
            {
                this._curGText.FamilyName = this.tsbTextFontNameCmb.SelectedItem.ToString();
                this.RefreshPreview(this._nCurrentPage);
                this.SetFocus2View();
            }
            else if (this._curGTable != null && this._bNeedChangeFont)
            {
                this._curGTable.SetFontFamily(this.tsbTextFontNameCmb.SelectedItem.ToString());
                this.RefreshPreview(this._nCurrentPage);
                this.SetFocus2View();
                this._curGTable.ReFocus();
            }
            // The font callback runs whatever the flag, so even a change made to the combo by code
            // updates the rest of the toolbar, from the item's resulting font or from the form's
            // CurrentFont() when nothing is in edit.
            if (this._curGText != null)
                this.GText_FontCallBack(this._curGText.CurrentFont);
            else if (this._curGTable != null)
                this.GTable_FontCallBack(this._curGTable.CurrentFont);
            else this.GText_FontCallBack(this.CurrentFont());
        }
        /// <summary>
        /// 字体颜色变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbTextColor_ButtonClick(object sender, System.EventArgs e)
        {
            // Clicking the colour button itself reapplies the drop-down's current colour, so the
            // same colour can be given to a new selection without reopening the list.
            if (this._curGText != null && this._bNeedChangeFont)
            {
                this._curGText.FontColor = this.colorDropDown.SelectedColor;
            }
            else if (this._curGTable != null && this._bNeedChangeFont)
            {
                this._curGTable.SetFontColor(this.colorDropDown.SelectedColor);
            }
        }
        /// <summary>
        /// 字体颜色变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cdpTextColor_SelectedColorChanged(object sender, System.EventArgs e)
        {
            // Picking a colour in the drop-down applies it at once; unlike the size and family
            // handlers, neither colour handler refreshes the preview.
            if (this._curGText != null && this._bNeedChangeFont)
            {
                this._curGText.FontColor = this.colorDropDown.SelectedColor;
            }
            else if (this._curGTable != null && this._bNeedChangeFont)
            {
                this._curGTable.SetFontColor(this.colorDropDown.SelectedColor);
            }
        }
        /// <summary>
        /// 文字动画效果
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbTextEffect_Click(object sender, System.EventArgs e)
        {
            // Uses the same radio-group handling as the shading menu; the Tag is converted to int
            // and cast to TextEffect, so Tag values must be TextEffect's numeric values.
            foreach (ToolStripMenuItem item in this.tsbTextEffect.DropDownItems) item.Checked = false;
            ToolStripMenuItem item1 = sender as ToolStripMenuItem;
            item1.Checked = true;
            TextEffect teffect = (TextEffect)Convert.ToInt32(item1.Tag);
            if (this._curGText != null && this._bNeedChangeFont)
            {
                this._curGText.TextEffect = teffect;
                this.RefreshPreview(this._nCurrentPage);
                this.SetFocus2View();
            }
            else if (this._curGTable != null && this._bNeedChangeFont)
            {
                this._curGTable.SetTextEffect(teffect);
                this.RefreshPreview(this._nCurrentPage);
                this.SetFocus2View();
                this._curGTable.ReFocus();
            }
        }
        /// <summary>
        /// 打开复合后续文本块下拉菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuTable_DropDownOpened(object sender, System.EventArgs e)
        {
            // Menu enablement is decided each time the menu opens, from whether a table is in
            // edit, so it needs no upkeep elsewhere.
            if (this._curGTable == null)
            {
                this.mniTableInsRow.Enabled = false;
                this.mniTableInsColumn.Enabled = false;
                this.mniTableDelRow.Enabled = false;
                this.mniTableDelColumn.Enabled = false;
                this.mniTableDelTable.Enabled = false;
                this.mniTableRowHeight.Enabled = false;
                this.mniTableRHSpecify.Enabled = false;
                this.mniTableRHFit.Enabled = false;
                this.mniTableCWSpecify.Enabled = false;
                this.mniTableCWFit.Enabled = false;
                this.mniTableColumnWidth.Enabled = false;
                this.mniTableUniteCells.Enabled = false;
                this.mniTableSplitCell.Enabled = false;
                this.mniTableBS.Enabled = false;
                this.mniTableAttribute.Enabled = false;
            }
            else
            {
                this.mniTableInsRow.Enabled = true;
                this.mniTableInsColumn.Enabled = true;
                this.mniTableDelRow.Enabled = true;
                this.mniTableDelColumn.Enabled = true;
                this.mniTableDelTable.Enabled = true;
                this.mniTableRowHeight.Enabled = true;
                this.mniTableRHSpecify.Enabled = true;
                this.mniTableRHFit.Enabled = true;
                this.mniTableCWSpecify.Enabled = true;
                this.mniTableCWFit.Enabled = true;
                this.mniTableColumnWidth.Enabled = true;
                // Merge and split follow their toolbar buttons, whose state SetTableButtonsState
                // sets, because they also depend on which cells are selected.
                this.mniTableUniteCells.Enabled = this.tsbTableUniteCells.Enabled;
                this.mniTableSplitCell.Enabled = this.tsbTableSplitCell.Enabled;
                this.mniTableBS.Enabled = true;
                this.mniTableAttribute.Enabled = true;
            }
        }
        /// <summary>
        /// 插入复合后续文本块
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mniTableInsTable_Click(object sender, System.EventArgs e)
        {
            frmInsertTalbe frmInsertTable = new frmInsertTalbe();
            // The dialog starts with the form's font, 1 unit inside the page origin, and with the
            // page size in points minus 2, so the default table fits inside the page by 1 on each
            // side; a 595 by 842 page gives 593 by 840.
            frmInsertTable.CurrentFont = this.CurrentFont();
            frmInsertTable.TablePosition = new Point(this._ptMargin.X + this._ptOffset.X + 1, this._ptMargin.Y + this._ptOffset.Y + 1);
            Size size = this._pgSetup.GetRealPageSeizeInPoint();
            frmInsertTable.TableSize = new SizeF(size.Width - 2, size.Height - 2);
            if (frmInsertTable.ShowDialog(this) == DialogResult.OK)
            {
                // rgn gathers every area that must be repainted, namely the item being closed and
                // the new table, and InvalidateView paints them in one call.
                Region rgn = new Region(Rectangle.Empty);
                if (this._curGText != null)
                {
                    rgn.Union(this._curGText.GetRgn());
                    // A text block in edit is closed first and removed if it holds no text, so the
                    // new table becomes the only item in edit.
                    this._curGText.EndEdit();
                    if (this._curGText.Length == 0)
                    {
                        this._gItems.Remove(this._curGText);
                        // The selection is cleared only when the empty block is removed.
                        this.SetSelectedItems(null, Keys.None);
                    }
                    this._curGText = null;
                    this.tsbTextVertical.Checked = false;

                    this.mniEditPaste.Enabled = this.CanPaste();
                    this.tsbComPaste.Enabled = this.mniEditPaste.Enabled;
                }
                else if (this._curGTable != null)
                {
                    rgn.Union(this._curGTable.GetRgn());
                    // A table already in edit is deselected and replaced, but it stays in _gItems.
                    this._curGTable.IsSelected = false;
                    this._curGTable = null;
                }
                // The stored size for the size combo follows the dialog's font, so later size
                // handling starts from the new table's size.
                this._fCurrentFontSize = frmInsertTable.CurrentFont.FontSize;
                if (this._curGText != null && this._bNeedChangeFont)
                {
                    this._curGText.FontSize = this._fCurrentFontSize;
                    this.SetFocus2View();
                    this._curGText.ReFocus();
                }
                else if (this._curGTable != null && this._bNeedChangeFont)
                {
                    this._curGTable.SetFontSize(this._fCurrentFontSize);
                    this._bNeedChangeFont = false;
                    this._curGTable.BneedChangeFont = false;
                    this.SetFocus2View();
                    this._curGTable.ReFocus();
                    this._bNeedChangeFont = true;
                    this._curGTable.BneedChangeFont = true;
                }
                // The table is built from the dialog's position, row and column counts, size and
                // font. It is then zoomed to the view and wired to the callbacks that keep the
                // toolbar, the undo buttons and the cell selection in step with it.
                this._curGTable = new GTable(this.pnlView, frmInsertTable.TablePosition, frmInsertTable.RowNum, frmInsertTable.ColNum, frmInsertTable.TableSize.Width, frmInsertTable.TableSize.Height, frmInsertTable.CurrentFont);
                this._curGTable.ChangeCellSize = frmInsertTable.ChangeSize;
                this._curGTable.KeepSize = frmInsertTable.KeepSize;
                this._curGTable.Parent = this.pnlView;
                this._curGTable.Zoom(this._fZoom);
                this._curGTable.FontCallBack = new FontCallBackHandler(this.GTable_FontCallBack);
                this._curGTable.TableButtonCallBack = new TableButtonCallBackHandler(SetTableButtonsState);
                this._curGTable.TextSelectionChangedCallBack = new SelectionChangedCallBackHandler(GTable_TextSelectionChangedCallBack);
                this._curGTable.UndoRedoCallBack = new UndoRedoCallBackHandler(GTable_UndoRedoCallBack);
                this._curGTable.SelectedCellsChangedCallBack = new CollectionChangedCallBackHandler(GTable_SelectedCellsChangedCallBack);
                this._gItems.Add(this._curGTable);
                rgn.Union(this._curGTable.GetRgn());
                this.InvalidateView(rgn);
                // The undo index comes from IndexOf, which equals Count - 1 right after Add.
                this.AddUndo(DataRecordType.DRTObjectAdd, this._gItems.IndexOf(this._curGTable), this._curGTable);
                // Drawing tools are disabled while a table is in edit; cut and copy start off, and
                // paste depends on what the table can accept.
                this.EnableTools(false);
                this.SetTableButtonsState();
                this.SetSelectedItems(this._curGTable, Keys.None);
                this.SetCutCopyPasteState(false, false, this._curGTable.CanPaste());
                this.RefreshPreview(this._nCurrentPage);
                // Last, the table reports its font to the toolbar through its callback and
                // reapplies its own size, so the combos show the new table's font.
                this._curGTable.SetCurrentFont_CallBack();
                this._curGTable.SetFontSize(this._curGTable.CurrentFont.FontSize);
                this.UpdataPageLen();
            }
        }
        /// <summary>
        /// 插入行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mniTableInsRow_Click(object sender, System.EventArgs e)
        {
            // Each table command forwards to the table in edit and then refreshes the preview and
            // page length, since row and column changes alter the table's size; with no table in
            // edit it does nothing.
            if (this._curGTable != null)
            {
                this._curGTable.InsertRow();
                this.RefreshPreview(this._nCurrentPage);
                this.UpdataPageLen();
            }
        }
        /// <summary>
        /// 插入列
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mniTableInsColumn_Click(object sender, System.EventArgs e)
        {
            if (this._curGTable != null)
            {
                // Same pattern as inserting a row, applied to a column.
                this._curGTable.InsertColumn();
                this.RefreshPreview(this._nCurrentPage);
                this.UpdataPageLen();
            }
        }
        /// <summary>
        /// 删除行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mniTableDelRow_Click(object sender, System.EventArgs e)
        {
            if (this._curGTable != null)
            {
                // Same forward-and-refresh pattern; the table decides which row is removed.
                this._curGTable.DeleteRow();
                this.RefreshPreview(this._nCurrentPage);
                this.UpdataPageLen();
            }
        }
        /// <summary>
        /// 删除列
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mniTableDelColumn_Click(object sender, System.EventArgs e)
        {
            if (this._curGTable != null)
            {
                // Same forward-and-refresh pattern for removing a column.
                this._curGTable.DeleteColumn();
                this.RefreshPreview(this._nCurrentPage);
                this.UpdataPageLen();
            }
        }
        /// <summary>
        /// 删除复合后续文本块
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mniTableDelTable_Click(object sender, System.EventArgs e)
        {
            if (this._curGTable != null)
            {
                // Recorded as Edit > 删除 records its removals, so Undo puts the table back.
                this.AddUndo(DataRecordType.DRTGroupAdd, new object[] { this._curGTable });
                // The table is removed from _gItems before its area is repainted and it is
                // deselected; SetSelectedItems gets Keys.Shift here, where the other calls pass
                // Keys.None.
                this._gItems.Remove(this._curGTable);
                this.InvalidateView(this._curGTable.GetRgn());
                this._curGTable.IsSelected = false;
                this.SetSelectedItems(this._curGTable, Keys.Shift);
                this._curGTable = null;
                // With no table in edit, the drawing tools come back, the table buttons are reset,
                // and paste state comes from the form's CanPaste() instead of from the table.
                this.EnableTools(true);
                this.RefreshPreview(this._nCurrentPage);
                this.SetTableButtonsState();
                this.mniEditPaste.Enabled = CanPaste();
                this.tsbComPaste.Enabled = this.mniEditPaste.Enabled;
                this.UpdataPageLen();
            }
        }
        /// <summary>
        /// 复合文本块合并单元格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mniTableUniteCells_Click(object sender, System.EventArgs e)
        {
            if (this._curGTable != null)
            {
                // Merging works on the cells the table has selected, and the page length is
                // updated because merged cells can change the table's height.
                this._curGTable.UnionCells();
                this.RefreshPreview(this._nCurrentPage);
                this.UpdataPageLen();
            }
        }
        /// <summary>
        /// 复合文本块拆分单元格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mniTableSplitCell_Click(object sender, System.EventArgs e)
        {
            if (this._curGTable != null)
            {
                // Splitting also runs on the table's own cell selection, followed by the same
                // preview and page-length refresh.
                this._curGTable.SplitCells();
                this.RefreshPreview(this._nCurrentPage);
                this.UpdataPageLen();
            }
        }
        #endregion
    }
}
