/*
 * Handles the editor view's mouse-up, keyboard, scroll, ruler, toolbar, zoom and file New/Open
 * events of the main form. Mouse-up first converts panel coordinates to unscrolled, unzoomed ones
 * and hands them to an active text or table editor. Otherwise it finishes the job held in _job:
 * rubber-band selection, move, resize, rotate, or creating a line, rectangle, ellipse or freehand
 * shape. The fields _job, _bMouseDown, _bMouseMove, _ptPre, _ptOrg, _gItems and _selectedItems are
 * shared across the form's handlers and are reset here when a gesture ends. Key handlers likewise
 * serve the active editor first and otherwise nudge or delete the selection. Every edit adds an
 * undo record before items change, then invalidates the view and refreshes the page preview.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MyGraphics;

namespace SP_Editor
{
	/// <summary>
	/// 条码编辑器的主文件
	/// </summary>
	public partial class frmMain : System.Windows.Forms.Form
	{
		#region 菜单和工具条事件处理函数
		/// <summary> 控件的鼠标按起事件 </summary>
		/// <param name="sender">事件的触发者</param>
		/// <param name="e">鼠标事件的参数</param>
		private void pnlView_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// 转换鼠标参数到视图坐标中
			System.Windows.Forms.MouseEventArgs e1 = new System.Windows.Forms.MouseEventArgs(e.Button, e.Clicks,
				e.X - pnlView.AutoScrollPosition.X, e.Y - pnlView.AutoScrollPosition.Y, e.Delta);
			// 如果视更大于1，则转换到实际坐标
			if(_fZoom != 1) e1 = new System.Windows.Forms.MouseEventArgs(e.Button, e.Clicks,
							(int)(e1.X /_fZoom +0.5f), (int)(e1.Y /_fZoom + 0.5f), e.Delta);

			// 向编辑对象发送鼠标事件
			if(_curGText != null)
			{
				// An active text editor takes the event, and the early return also skips the state
				// reset at the end of this method.
				_curGText.OnMouseUp(sender, e1);
				return;
			}
			if(_curGTable != null)
			{
				// Table editing can change the selected cells, so the table toolbar state is
				// refreshed after the event.
				_curGTable.OnMouseUp(sender, e1);
				SetTableButtonsState();
				return;
			}

			// A job is finished only by a left-button release that follows a press recorded in
			// _bMouseDown.
			if(e.Button == System.Windows.Forms.MouseButtons.Left && _bMouseDown)
			{
				Point pt = new Point(e.X, e.Y);
				int nDx1 = 0;
				int nDy1 = 0;
				// rgnTmp collects the areas to repaint, starting empty.
				Region rgnTmp = new Region(Rectangle.Empty);

				switch(_job)
				{
					case CurrentJobs.None:
						if(_curGText != null)
						{
							_curGText.OnMouseUp(sender, e1);
							break;
						}
						if(_curGTable != null) break;
						break;
					case CurrentJobs.Select:
						if(_bMouseMove)
						{
							using Graphics cg = pnlView.CreateGraphics();
							// 描绘一下用户看到的选择框
							MyGraphics.GRectangle.DrawPreview(cg, _ptPre, _ptOrg, _fZoom);
							// The box between _ptPre and _ptOrg is turned into view coordinates.
							// An item is hit if its region overlaps the box at all; it does not
							// need to lie fully inside.
							RectangleF r = RectToView(MyGraphics.WndAPI.RectAny(_ptPre, _ptOrg));
							foreach(GBase gTmp in _gItems)
							{
								// Items that are already selected are skipped, so each one is
								// added to the selection only once.
								if(!gTmp.IsSelected)
								{
									Region rgn = gTmp.GetRgn();
									rgn.Intersect(r);

									// 如果命中
									if(!rgn.IsEmpty(cg))
									{
										// The region is taken both before and after selecting, so
										// the repaint covers both the old and the new look of the
										// item.
										rgnTmp.Union(gTmp.GetRgn());
										gTmp.IsSelected = true;
										// 把命中的该对象添加到_selectObjs列表中去
										SetSelectedItems(gTmp, Keys.ShiftKey);
										rgnTmp.Union(gTmp.GetRgn());
									}
								}
							}
							Region rClient = RegionToClient(rgnTmp);
							pnlView.Invalidate(rClient);
						}
						break;
					case CurrentJobs.Move:
						if(_bMouseMove)
						{
							// The offset is end point minus start point. For example, _ptPre
							// (100,50) and _ptOrg (130,40) give nDx1 = 30 and nDy1 = -10.
							nDx1 = _ptOrg.X - _ptPre.X;
							nDy1 = _ptOrg.Y - _ptPre.Y;
							// The undo snapshot is taken before EndDrag, so it still holds the old
							// positions.
							AddUndo(DataRecordType.DRTObjectChange, _selectedItems);
							Region rgn1 = new Region(Rectangle.Empty);
							foreach(GBase gTmp in _selectedItems)
							{
								// The old area of the items is invalidated before they move. The
								// whole panel is invalidated again after EndDrag.
								rgnTmp.Union(gTmp.GetRgn());
							}
							Region rClient = RegionToClient(rgnTmp);
							pnlView.Invalidate(rClient);

							rgnTmp.MakeEmpty();
							foreach(GBase gTmp in _selectedItems)
							{
								gTmp.EndDrag(nDx1, nDy1);
								rgnTmp.Union(gTmp.GetRgn());
							}
							pnlView.Invalidate();
							RefreshPreview(_nCurrentPage);
							UpdataPageLen();
						}
						break;
					case CurrentJobs.Size:
						if(_bMouseMove)
						{
							nDx1 = _ptOrg.X - _ptPre.X;
							nDy1 = _ptOrg.Y - _ptPre.Y;
							// As with a move, undo is recorded before EndSize changes any item.
							AddUndo(DataRecordType.DRTObjectChange, _selectedItems);

							Region rgn1 = new Region(Rectangle.Empty);
							foreach(GBase gTmp in _selectedItems)
							{
								rgnTmp.Union(gTmp.GetRgn());
							}
							Region rClient = RegionToClient(rgnTmp);
							pnlView.Invalidate(rClient);

							rgnTmp.MakeEmpty();

							// 如果是图片，校正Cx,Cy
							SizeF delta = SizeF.Empty;
							// The bound of the item under the mouse is the reference for scaling.
							// Multiplying by 1f forces float division: a 20-unit drag on a
							// 100-wide item gives 0.2, not 0.
							RectangleF size = ((MyGraphics.GBase)_gItems[_nHitItemIndex]).GetBound();
							foreach(GBase gTmp in _selectedItems)
							{
								// With Shift held and hit-test codes 1 to 4, MakeSameScaleCXCY
								// works out a change for each item's own size from the shared
								// ratios. Every other case passes the raw offset.
								if(IsKeyDown(Keys.ShiftKey))
								{
									if(_nHitTest == 1 || _nHitTest == 2 || _nHitTest == 3 || _nHitTest == 4)
									{
										delta = MakeSameScaleCXCY(_ptOrg, _ptPre, nDx1*1f/size.Width, nDy1*1f/size.Height, gTmp.GetBound().Size, _nHitTest);
										gTmp.EndSize(delta.Width, delta.Height, _nHitTest, _keyPressed);
									}
									else
									{
										gTmp.EndSize(nDx1, nDy1, _nHitTest, _keyPressed);
									}
								}
								else
								{
									gTmp.EndSize(nDx1, nDy1, _nHitTest, _keyPressed);
								}
								rgnTmp.Union(gTmp.GetRgn());
							}
							pnlView.Invalidate();

							RefreshPreview(_nCurrentPage);
							UpdataPageLen();
						}
						break;
					case CurrentJobs.Rotate:
						if(_bMouseMove)
						{
							float angle = 0;
							// The angle comes from the hit item, measured from the press point to
							// the release point. With no hit item it stays 0, so EndRotate gets 0.
							if(_curHitItem != null)
								angle = _curHitItem.GetRotatedAngle(_ptPre, _ptOrg);
							AddUndo(DataRecordType.DRTObjectChange, _selectedItems);

							foreach(GBase gTmp in _selectedItems)
							{
								// The region is added before and after rotating so that both the
								// old and the new outline are repainted.
								rgnTmp.Union(gTmp.GetRgn());
								gTmp.EndRotate(angle);
								rgnTmp.Union(gTmp.GetRgn());
							}
							Region rClient = RegionToClient(rgnTmp);
							pnlView.Invalidate(rClient);

							_curHitItem = null;
							RefreshPreview(_nCurrentPage);
						}
						break;
					case CurrentJobs.DrawLine:
						if(_bMouseMove)
						{
							// A drag no longer than 10 counts as a click. For example, (0,0) to
							// (6,8) is exactly 10, so no line is made and only the preview area is
							// cleared.
							if(MyGraphics.WndAPI.GetDistance(_ptPre, _ptOrg) > 10)
							{
								// The existing selection is dropped first, so the new shape
								// becomes the only selected item.
								DropSelection();
								if(_curGText != null)
								{
									rgnTmp = RegionToClient(_curGText.GetRgn());
									_curGText.IsSelected = false;
									rgnTmp.Union(RegionToClient(_curGText.GetRgn()));
									pnlView.Invalidate(rgnTmp);
								}
								MyGraphics.Line line = new MyGraphics.Line();
								// The end points go through PtToView, and then Zoom(_fZoom) scales
								// the stored shape to the current zoom.
								line.FirstPoint = PtToView(_ptPre);
								line.SecondPoint = PtToView(_ptOrg);
								line.Color = _clrCurrentColor;
								line.Zoom(_fZoom);
								rgnTmp = RegionToClient(line.GetRgn());
								pnlView.Invalidate(rgnTmp);
								_gItems.Add(line);
								// After Add, the new item's index is Count - 1. The undo record
								// needs that index to remove the item again.
								AddUndo(DataRecordType.DRTObjectAdd, _gItems.Count - 1, line);
								SetSelectedItems(line, Keys.None);
								rgnTmp.Dispose();
							}
							else
							{
								rgnTmp = MyGraphics.Line.GetPreviewRgn(_ptPre, _ptOrg, 1);
								pnlView.Invalidate(RegionToClient(rgnTmp));
								rgnTmp.Dispose();
							}
							RefreshPreview(_nCurrentPage);
							UpdataPageLen();
						}
						// The tool button and menu item are unchecked after every release, even a
						// short click, so each draw tool works for a single shape.
						_ctrlToolStripButtons.SetChecked(tsbToolsLine, false);
						mniInsertLine.Checked = false;
						break;
					case CurrentJobs.Rectangle:
						if(_bMouseMove)
						{
							if(MyGraphics.WndAPI.GetDistance(_ptPre, _ptOrg) > 10)
							{
								DropSelection();
								if(_curGText != null)
								{
									rgnTmp = RegionToClient(_curGText.GetRgn());
									_curGText.IsSelected = false;
									rgnTmp.Union(RegionToClient(_curGText.GetRgn()));
									pnlView.Invalidate(rgnTmp);
								}
								// The rectangle is built from the two view-space corner points.
								RectangleF rect = MyGraphics.WndAPI.RectAny(PtToView(_ptPre), PtToView(_ptOrg));
								MyGraphics.GRectangle rectangle =
									new MyGraphics.GRectangle();
								rectangle.Location = rect.Location;
								rectangle.Size = rect.Size;
								rectangle.SetForeColor(_clrCurrentColor);
								rectangle.Zoom(_fZoom);
								rgnTmp = RegionToClient(rectangle.GetRgn());
								pnlView.Invalidate(rgnTmp);
								_gItems.Add(rectangle);
								AddUndo(DataRecordType.DRTObjectAdd, _gItems.Count - 1, rectangle);
								SetSelectedItems(rectangle, Keys.None);
								rgnTmp.Dispose();
							}
							else
							{
								// A short drag only clears the preview area. The Line preview
								// region is reused for rectangles.
								rgnTmp = MyGraphics.Line.GetPreviewRgn(_ptPre, _ptOrg, 1);
								pnlView.Invalidate(RegionToClient(rgnTmp));
								rgnTmp.Dispose();
							}
							RefreshPreview(_nCurrentPage);
							UpdataPageLen();
						}
						_ctrlToolStripButtons.SetChecked(tsbToolsRectangle, false);
						mniInsertRectangle.Checked = false;
						break;
					case CurrentJobs.Ellipse:
						if(_bMouseMove)
						{
							if(MyGraphics.WndAPI.GetDistance(_ptPre, _ptOrg) > 10)
							{
								DropSelection();
								if(_curGText != null)
								{
									rgnTmp = RegionToClient(_curGText.GetRgn());
									_curGText.IsSelected = false;
									rgnTmp.Union(RegionToClient(_curGText.GetRgn()));
									pnlView.Invalidate(rgnTmp);
								}
								RectangleF rect = MyGraphics.WndAPI.RectAny(PtToView(_ptPre), PtToView(_ptOrg));
								MyGraphics.GEllipse ellip = new MyGraphics.GEllipse();
								ellip.Location = rect.Location;
								ellip.Size = rect.Size;
								ellip.SetForeColor(_clrCurrentColor);
								ellip.Zoom(_fZoom);
								rgnTmp = RegionToClient(ellip.GetRgn());
								pnlView.Invalidate(rgnTmp);
								_gItems.Add(ellip);
								AddUndo(DataRecordType.DRTObjectAdd, _gItems.Count - 1, ellip);
								SetSelectedItems(ellip, Keys.None);
								rgnTmp.Dispose();
							}
							else
							{
								// Ellipses reuse the Line preview region for short drags, as
								// rectangles do.
								rgnTmp = MyGraphics.Line.GetPreviewRgn(_ptPre, _ptOrg, 1);
								pnlView.Invalidate(RegionToClient(rgnTmp));
								rgnTmp.Dispose();
							}
							RefreshPreview(_nCurrentPage);
							UpdataPageLen();
						}
						_ctrlToolStripButtons.SetChecked(tsbToolsEllipse, false);
						mniInsertEllipse.Checked = false;
						break;
					case CurrentJobs.FreeLine:
						if(_bMouseMove)
						{
							// Freehand strokes have no length threshold: any release after
							// movement creates a shape.
							DropSelection();
							for(int i=0; i<_lsPointTmp.Count; i++)
							{
								// The collected points are replaced in place with view
								// coordinates. Point.Truncate drops fractions first, so (10.7,
								// 4.2) becomes (10,4).
								_lsPointTmp[i] = PtToView(Point.Truncate(_lsPointTmp[i]));
							}
							System.Drawing.Drawing2D.GraphicsPath path = new
								System.Drawing.Drawing2D.GraphicsPath();
							path.AddLines(_lsPointTmp.ToArray());
							MyGraphics.GFreeLine line = new MyGraphics.GFreeLine(path);
							line.SetForeColor(_clrCurrentColor);
							line.Zoom(_fZoom);
							rgnTmp = RegionToClient(line.GetRgn());
							pnlView.Invalidate(rgnTmp);
							rgnTmp.Dispose();
							_gItems.Add(line);
							AddUndo(DataRecordType.DRTObjectAdd, _gItems.Count - 1, line);
							SetSelectedItems(line, Keys.None);
							RefreshPreview(_nCurrentPage);
							// The point buffer is emptied once the path is built, so the next
							// stroke starts fresh.
							_lsPointTmp.Clear();
							UpdataPageLen();
						}
						_ctrlToolStripButtons.SetChecked(tsbToolsFreeLine, false);
						mniInsertFreeLine.Checked = false;
						break;
					case CurrentJobs.Polygon:
						// Polygon returns before the reset below, so _job, _bMouseDown and
						// _bMouseMove keep their values after this release.
						return;
				}
			}

			// 重置状态：
			_job = CurrentJobs.None;
			// Setting Cursor.Clip to Rectangle.Empty ends any limit on where the mouse pointer can
			// move.
			_bMouseMove = false;
			_bMouseDown = false;
			System.Windows.Forms.Cursor.Clip = Rectangle.Empty;
		}

		/// <summary> 鼠标离开客户区 </summary>
		private void pnlView_MouseLeave(object sender, System.EventArgs e)
		{
			_ruler.OrientationLine = new Point(-1, -1);
		}

		/// <summary> 键盘输入的处理函数 </summary>
		private void pnlView_OnChar(uint nChar, uint nRepCnt, uint nFlags)
		{
			// Esc ends text or table editing. With no editor active, Esc clears the selection.
			if(nChar == 27) // 如果是Esc键
			{
				if(_curGText != null)
				{
					EnableTools(true);
					_curGText.EndEdit();

					// Text left empty is removed from _gItems instead of being recorded for undo.
					if(_curGText.Length == 0)
					{
						_gItems.Remove(_curGText);
						SetSelectedItems(null, Keys.None);
						SetUndoRedoButtonSate();
					}
					else
					{ // 添加Undo记录，如果修改前是空字符的话，则添加的就是修改后的文字了
						// The undo record uses the item's current index in _gItems.
						AddUndo(DataRecordType.DRTObjectAdd, _gItems.IndexOf(_curGText), _curGText);
					}
					SetCursor(-1);
					// The text's region is invalidated while _curGText still refers to it. The
					// field is cleared only afterwards.
					pnlView.Invalidate(RegionToClient(_curGText.GetRgn()));
					_curGText = null;

					tsbTextVertical.Checked = false;

					// Cut and Copy are turned back on only when something is selected. Paste
					// follows CanPaste.
					if(_selectedItems.Count > 0)
					{
						tsbComCut.Enabled	 = true;
						mniEditCut.Enabled	 = true;
						tsbComCopy.Enabled	 = true;
						mniEditCopy.Enabled	 = true;   
					}
					mniEditPaste.Enabled = CanPaste();
					tsbComPaste.Enabled	 = mniEditPaste.Enabled;
					UpdataPageLen();
					return;
				}
				if(_curGTable != null)
				{
					EnableTools(true);
					_curGTable.EndEdit();
					// The table's callbacks are removed, so it no longer updates the form's font,
					// selection and undo controls once editing ends.
					_curGTable.FontCallBack				= null;
					_curGTable.TextSelectionChangedCallBack = null;
					_curGTable.UndoRedoCallBack			= null;
					_curGTable.SelectedCellsChangedCallBack = null;

					// 添加Undo记录，如果修改前是空字符的话，则添加的就是修改后的文字了
					AddUndo(DataRecordType.DRTObjectAdd, _gItems.IndexOf(_curGTable), _curGTable);
					pnlView.Invalidate(RegionToClient(_curGTable.GetRgn()));
					_curGTable = null;

					SetCursor(-1);
					
					if(_selectedItems.Count > 0)
					{
						tsbComCut.Enabled	 = true;
						mniEditCut.Enabled	 = true;
						tsbComCopy.Enabled	 = true;
						mniEditCopy.Enabled	 = true;   
					}
					tsbComPaste.Enabled	 = CanPaste();
					mniEditPaste.Enabled = tsbComPaste.Enabled;
					SetTableButtonsState();
					UpdataPageLen();
					return;
				}
				SetSelectedItems(null, Keys.None);
				return;
			}
			// Other characters go to whichever editor is active, and the preview is then
			// refreshed.
			if(_curGText != null)
			{
				_curGText.OnChar(nChar, nRepCnt /* Repeat count */, nFlags);
				RefreshPreview(_nCurrentPage);
			}
			else if(_curGTable != null)
			{
				_curGTable.OnChar(nChar, nRepCnt /* Repeat count */, nFlags);				
				RefreshPreview(_nCurrentPage);
			}
		}

		/// <summary> 键盘按下时的处理函数 </summary>
		private void pnlView_OnCmdKeyDown(uint nChar, uint nRepCnt, uint nFlags)
		{
			// 保存键盘按键信息
			_keyPressed = (Keys)nChar;
			
			// 如果有编辑对象正在进行中，优先
			if(_curGText != null)
			{
				_curGText.OnCmdKeyDown(nChar, nRepCnt, nFlags);
				// Keys are forwarded to the active editor. Delete also refreshes the preview and
				// page length before returning.
				if (nChar == (uint)Keys.Delete)
				{
					RefreshPreview(_nCurrentPage);
					UpdataPageLen();
					return;
				}
			}
			else if (_curGTable != null)
			{
				_curGTable.OnCmdKeyDown(nChar, nRepCnt, nFlags);
				if (nChar == (uint)Keys.Delete)
				{
					RefreshPreview(_nCurrentPage);
					UpdataPageLen();
					return;
				}
			}
			else if(_selectedItems.Count != 0)
			{
				switch(nChar)
				{
					case (uint)Keys.Up:
					case (uint)Keys.Down:
					case (uint)Keys.Left:
					case (uint)Keys.Right:
						// Arrow keys move every selected item by one unit with EndDrag, for
						// example Left calls EndDrag(-1, 0). A single undo record covers the whole
						// group.
						Region rgnTmp = new Region(Rectangle.Empty);
						AddUndo(DataRecordType.DRTObjectChange, _selectedItems);
						foreach(GBase gTmp in _selectedItems)
						{
							rgnTmp.Union(gTmp.GetRgn());
							if(gTmp.ObjectID == ObjectIDs.Table && _curGTable != null)
							{
								GTable gTable = (GTable)gTmp;
								gTable.OnCmdKeyDown(nChar, nRepCnt, nFlags);
							}
							else
							{
								switch((Keys)nChar)
								{
									case Keys.Up:
										gTmp.EndDrag(0,(float)-1); break;
									case Keys.Down:
										gTmp.EndDrag(0,(float)1); break;
									case Keys.Left:
										gTmp.EndDrag(-1,(float)0); break;
									case Keys.Right:
										gTmp.EndDrag(1,(float)0); break;
								}
								rgnTmp.Union(gTmp.GetRgn());
							}
						}
						if(nChar != (uint)Keys.Delete)
						{
							Region rClient = RegionToClient(rgnTmp);
							pnlView.Invalidate(rClient);
							RefreshPreview(_nCurrentPage);
						}
						UpdataPageLen();
						break;
				}
			}
		}

		private void pnlView_OnCmdKeyUp(uint nChar, uint nRepCnt, uint nFlags)
		{
			_keyPressed = Keys.None;
			
			// While an editor is active, Delete belongs to it, so items are deleted here only when
			// no editor is active.
			if(_curGText != null) return;
			if(_curGTable != null) return;
			
			if(nChar == (uint)Keys.Delete)
			{
				// DeleteSelectedItems records the undo step itself, as for Edit > Delete.
				DeleteSelectedItems();
			}
		}

		/// <summary> 控件的水平滚动事件处理函数 </summary>
		private void pnlView_OnHScroll(int nSBCode, int nPos, IntPtr pScrollBar)
		{
			lock(this)
			{
				// With no horizontal overflow there is nothing to scroll, and the ruler stays
				// where it is.
				if(pnlView.AutoScrollMinSize.Width - pnlView.ClientSize.Width <= 0) return;
				Point pt = _ruler.StartPoint;
				// AutoScrollPosition reports negative offsets, so the absolute value is used. For
				// example, scrolling 120 pixels right gives -120, and the ruler starts at 120.
				pt.X = Math.Abs(pnlView.AutoScrollPosition.X);
				_ruler.StartPoint = pt;
			}
		}

		/// <summary> 控件的垂直滚动事件处理函数 </summary>
		private void pnlView_OnVScroll(int nSBCode, int nPos, IntPtr pScrollBar)
		{
			lock(this)
			{
				if(pnlView.AutoScrollMinSize.Height - pnlView.ClientSize.Height <= 0) return;
				Point pt = _ruler.StartPoint;
				// As with horizontal scrolling, the negative vertical offset is turned into the
				// ruler's start.
				pt.Y = Math.Abs(pnlView.AutoScrollPosition.Y);
				_ruler.StartPoint = pt;
			}
		}

		/// <summary> 菜单项标尺的Checked改变事件处理函数 </summary>
		private void mniViewRuler_CheckedChanged(object sender, System.EventArgs e)
		{
			if(mniViewRuler.Checked)
			{
				// A padding of 36 on the top and left leaves room for the rulers.
				pnlClient.Padding = new Padding(36, 36, 0, 0);
			}
			else
			{
				pnlClient.Padding = new Padding(0, 0, 0, 0);
			}
		}

		/// <summary> 工具条改变时触发的时间处理函数 </summary>
		private void MenuViewItem_CheckedChanged(object sender, System.EventArgs e)
		{
			// When a toolbar is shown again, it goes back to the location that
			// ToolStrip_VisibleChanged saved for it.
			ToolStripMenuItem mni = (ToolStripMenuItem)sender;
			if(mni == mniViewTlbCommon)
			{
				tlsCommon.Visible = mni.Checked;
				tlsCommon.Location = _ptTlsCommon;
			}
			else if(mni == mniViewTlbInsert)
			{
				tlsInsert.Visible = mni.Checked;
				tlsInsert.Location = _ptTlsInsert;
			}
			else if(mni == mniViewTlbLayout)
			{
				tlsLayout.Visible = mni.Checked;
				tlsLayout.Location = _ptTlsLayout;
			}
			else if(mni == mniViewTlbTable)
			{
				tlsTable.Visible = mni.Checked;
				tlsTable.Location = _ptTlsTable;
			}
			else if(mni == mniViewTlbTextPro)
			{
				tlsTextPro.Visible = mni.Checked;
				tlsTextPro.Location = _ptTlsTextPro;
			}
			else if(mni == mniViewTlbTools)
			{
				tlsTools.Visible = mni.Checked;
				tlsTools.Location = _ptTlsTools;
			}
			else if(mni == mniViewTlbCutFrame)
			{
			}
			else if(mni == mniViewTlbAction)
			{
				tlsAction.Visible = mni.Checked;
				tlsAction.Location = _ptTlsPositions[1];
			}
		}

		/// <summary> 菜单项网格的Checked改变时的处理函数 </summary>
		private void mniViewGrid_CheckedChanged(object sender, System.EventArgs e)
		{
			pnlView.Invalidate();
		}

		/// <summary> 改变视图的显示比例的处理函数 </summary>
		private void minViewZoomChange_Click(object sender, System.EventArgs e)
		{
			// index follows the menu order from 500% down to 10%, and the same index is used for
			// the tsbComZoom combo box.
			ToolStripMenuItem mni = (ToolStripMenuItem)sender;
			int index = 0;

			if(mni == minViewZoom500)
			{
				ZoomScaling(5.0f);
				ChangeMinViewZoomState(0);
				index = 0;
			}
			else if(mni == minViewZoom200)
			{
				ZoomScaling(2.0f);
				ChangeMinViewZoomState(1);
				index = 1;
			}
			else if(mni == minViewZoom150)
			{
				ZoomScaling(1.5f);
				ChangeMinViewZoomState(2);
				index = 2;
			}
			else if(mni == minViewZoom100)
			{
				ZoomScaling(1.0f);
				ChangeMinViewZoomState(3);
				index = 3;
			}
			else if(mni == minViewZoom75)
			{
				ZoomScaling(0.75f);
				ChangeMinViewZoomState(4);
				index = 4;
			}
			else if(mni == minViewZoom50)
			{
				ZoomScaling(0.5f);
				ChangeMinViewZoomState(5);
				index = 5;
			}
			else if(mni == minViewZoom25)
			{
				ZoomScaling(0.25f);
				ChangeMinViewZoomState(6);
				index = 6;
			}
			else if(mni == minViewZoom10)
			{
				ZoomScaling(0.1f);
				ChangeMinViewZoomState(7);
				index = 7;
			}
			// _bNeedChangeView is false only while SelectedIndex is set, so code that checks the
			// flag sees this change as not needing a view change.
			_bNeedChangeView = false;
			tsbComZoom.SelectedIndex = index;
			_bNeedChangeView = true;
		}

		/// <summary> 改变视图选择比例菜单项的选择状态 </summary>
		private void ChangeMinViewZoomState(int index)
		{
			// There are eight zoom menu items. Only the one at index is checked, and all others
			// are unchecked.
			for(int i=0; i<8; i++)
			{
				if(i == index)
				{
					((ToolStripMenuItem)minViewZoom.DropDownItems[i]).Checked = true;
					continue;
				}
				((ToolStripMenuItem)minViewZoom.DropDownItems[i]).Checked = false;
			}
		}

		/// <summary> 缩放视图中的条码图形 </summary>
		private void ZoomScaling(float f)
		{
			// Choosing the current zoom again does nothing, which avoids rescaling every item.
			if(f == _fZoom) return;
			_fZoom = f;

			CreatePagePaths(_pgSetup);
			pnlView.Invalidate();
			_ruler.Zoom = _fZoom;
			
			// 计算所有对象的新位置
			foreach(MyGraphics.GPageItem item in _pageItems)
			{
				// Items on every page are rescaled, not only on the current page.
				foreach(MyGraphics.GBase gTmp in item.GraphicsItems)
				{
					gTmp.Zoom(_fZoom);
				}
			}
			// The scroll range is rebuilt from the page size in points.
			ResetViewScrollRang(_pgSetup.GetPageSizeInPoint().ToSize());
			SetFocus2View();
		}
		#endregion		

		/// <summary> 工具条的可视属性改变事件触发的事件处理函数 </summary>
		/// <param name="sender">事件的触发者</param>
		/// <param name="e">事件的参数</param>
		private void ToolStrip_VisibleChanged(object sender, EventArgs e)
		{
			// Keeps the View menu checks in step with toolbar visibility and saves each toolbar's
			// location, which MenuViewItem_CheckedChanged restores when the toolbar is shown
			// again.
			ToolStrip ts = (ToolStrip)sender;

			if(ts == tlsCommon)
			{
				mniViewTlbCommon.Checked = ts.Visible;
				_ptTlsCommon = ts.Location;
				return;
			}
			if(ts == tlsInsert)
			{
				mniViewTlbInsert.Checked = ts.Visible;
				_ptTlsInsert = ts.Location;
				return;
			}
			if(ts == tlsLayout)
			{
				mniViewTlbLayout.Checked = ts.Visible;
				_ptTlsLayout = ts.Location;
				return;
			}
			if(ts == tlsTable)
			{
				mniViewTlbTable.Checked = ts.Visible;
				_ptTlsTable = ts.Location;
				return;
			}
			if(ts == tlsTextPro)
			{
				mniViewTlbTextPro.Checked = ts.Visible;
				_ptTlsTextPro = ts.Location;
				return;
			}
			if(ts == tlsTools)
			{
				mniViewTlbTools.Checked = ts.Visible;
				_ptTlsTools = ts.Location;
			}
		}

		/// <summary> 菜单项“新建”的事件处理函数 </summary>
		private void mniFileNew_Click(object sender, System.EventArgs e)
		{
			// Unsaved changes or a pending IsSendTopOrBottom trigger a prompt. Yes saves and stops
			// if saving fails, Cancel stops, and No discards the changes.
			if(ChangeFile() || IsSendTopOrBottom)
			{
				DialogResult result = System.Windows.Forms.MessageBox.Show(this, "是否保存对当前文件的更改？",
					"提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
				if(result == DialogResult.Yes)
				{
					if(!SaveFile())return;
				}
				else if(result == DialogResult.Cancel) return;
			}
			if(_fsCurrentFile != null)
			{
				// The stream kept open on the current file is closed and dropped.
				_fsCurrentFile.Close(); _fsCurrentFile = null;
			}

			_pageItems.Clear();
			// TrimToSize and GC.Collect free the memory held by the old pages.
			_pageItems.TrimToSize();
			GC.Collect();

			_nCertainPage = -1;
			SetCurrentPage(AddNewPageItem());
			// The page setup and copies of every page are stored in the _Before fields as a
			// snapshot of the new document.
			_pgSetup_Before = _pgSetup.Clone();
			_pageItems_Before.Clear();
			IsSendTopOrBottom = false;
			
			for(int i=0; i<_pageItems.Count; i++)
			{
				MyGraphics.GPageItem itemNew = new MyGraphics.GPageItem();
				itemNew = ((MyGraphics.GPageItem)_pageItems[i]).Copy();
				_pageItems_Before.Add(itemNew);
			}
			
			ResetPreviewScrollRange();
			pnlView.Invalidate();
			pnlPreview.Invalidate();
			// An empty path marks the new document as not yet saved to a file.
			_strFullDocPath = String.Empty;
		}

		/// <summary> 菜单项“打开”的事件处理函数 </summary>
		private void mniFileOpen_Click(object sender, System.EventArgs e)
		{
			if(this.ChangeFile() || this.IsSendTopOrBottom)
			{
				DialogResult result = System.Windows.Forms.MessageBox.Show(this, "是否保存对当前文件的更改？",
					"提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
				if(result == DialogResult.Yes)
				{
					if(!SaveFile())return;
				}
				else if(result == DialogResult.Cancel) return;
			}			
			if(openFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				string path = openFileDialog.FileName;
				// Choosing the file that is already open only shows a message.
				if(_strFullDocPath == path)
				{
					MessageBox.Show(this, "文件已经被打开！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
				// The old path is kept so it can be restored if loading fails.
				string strOldPath = _strFullDocPath;
				_strFullDocPath = path;

				SetSelectedItems(null, Keys.None);
				// The form is disabled and shows a wait cursor while the file loads.
				this.Enabled = false;
				Cursor = System.Windows.Forms.Cursors.WaitCursor;
				try
				{
					if(this.LoadFile(_strFullDocPath))
					{
						this.RegLatestFiles(_strFullDocPath);
						
						_nCurrentPage = 0;
						SetCurrentPage(_nCurrentPage);
					}
					else
					{
						// When LoadFile reports failure, the previous path, cursor and enabled
						// state are restored.
						_strFullDocPath = strOldPath;
						Cursor = Cursors.Default;
						Enabled = true;
						return;
					}
					ResetPreviewScrollRange();
				}
				catch(Exception ex)
				{
					_strFullDocPath = strOldPath;
					MessageBox.Show(this, ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				// Any exception from loading restores the previous path and is shown to the user,
				// and the form is then re-enabled here.
				Cursor = System.Windows.Forms.Cursors.Default;
				this.Enabled = true;

				// The preview panel is scrolled back to the top-left after opening a file.
				pnlPreview.AutoScrollPosition = new Point(0,0);
			}
		}
	}
}
