/*
 * Keeps the main editor window's toolbars and menus matched to the text or table being edited and
 * to the page items, and reacts to window, keyboard and paint events. Text and table editors
 * report fonts, selections and undo depth through callbacks, and each callback sets the font,
 * style, shading, effect, alignment and undo/redo controls. _bNeedChangeFont is false while those
 * controls are set from code. Deleting items writes an undo record, repaints the area they covered
 * and re-binds the current page's undo lists. Page settings are read from the registry or a file
 * beside the executable and written back when the form closes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;

using SPControls;
using MyGraphics;
using PageSetup;
using PrintSetup;

namespace SP_Editor
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		#region Drow Tools
		#region GText
		/// <summary>
		/// Mirrors one font onto the text toolbar. _bNeedChangeFont is false from the first
		/// control update until the last one and is set back to true at the end.
		/// </summary>
		private void GText_FontCallBack(TFont tf)
		{
			_bNeedChangeFont = false;
			try
			{
				int index = 0;
				index = tsbTextFontNameCmb.Items.IndexOf(tf.FamilyName);
				if (index != -1)
				{
					tsbTextFontNameCmb.SelectedIndex = index;
				}
				// _lstFloatFontSize and _lstStrFontSize are parallel lists: the index found by
				// value in the float list picks the display string. A size not in the list, such
				// as 13.5, leaves the selection unchanged and shows "13.5" as typed text.
				index = _lstFloatFontSize.IndexOf(tf.FontSize);
				if (index != -1)
				{
					tsbTextFontSizeCmb.SelectedIndex = index;
					tsbTextFontSizeCmb.Text =  _lstStrFontSize[index];
				}
				else
				{
					tsbTextFontSizeCmb.Text = tf.FontSize.ToString();
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
			}

			tsbTextItalic.Checked = tf.Italic;
			tsbTextBold.Checked = tf.Bold;
			tsbTextUnderLine.Checked = tf.UnderLine;
			tsbTextRim.Checked = tf.Rim;
			tsbTextSuperscript.Checked = tf.Superscript;
			tsbTextSubscript.Checked = tf.Subscript;
			SetTextShadow(tf);
			SetTextEffect(tf.Effect);
			_bNeedChangeFont = true;
		}
		private void SetTextShadow(TFont tf)
		{
			SetTextShadow(tf.Shading, tf.ShadingStyle);
		}
		/// <summary>
		/// Only one shading entry ends up checked: all are cleared, then None is checked when
		/// shading is off, or the entry matching the hatch style. A style with no case in the
		/// switch leaves every entry unchecked. Each drop-down entry is cast to ToolStripMenuItem,
		/// so the drop-down is expected to hold only menu items.
		/// </summary>
		private void SetTextShadow(bool bShading, WndAPI.HatchStyles hsShadingStyle)
		{
			//Remove All Check
			foreach (ToolStripMenuItem tsmItem in tsbTextShadow.DropDownItems)
			{
				tsmItem.Checked = false;
			}
			if (!bShading)
			{
				tsbTextShadowNone.Checked = true;
				return;
			}
			switch (hsShadingStyle)
			{
				case WndAPI.HatchStyles.Horizontal:
					tsbTextShadowHorizontal.Checked = true;
					break;
				case WndAPI.HatchStyles.Vertical:
					tsbTextShadowVertical.Checked = true;
					break;
				case WndAPI.HatchStyles.BackwardDiagonal:
					tsbTextShadowBDiagonal.Checked = true;
					break;
				case WndAPI.HatchStyles.Cross:
					tsbTextShadowCross.Checked = true;
					break;
				case WndAPI.HatchStyles.DiagonalCross:
					tsbTextShadowDiagonalCross.Checked = true;
					break;
				case WndAPI.HatchStyles.ForwardDiagonal:
					tsbTextShadowFDiagonal.Checked = true;
					break;
			}
		}
		/// <summary>
		/// Same clear-then-check pattern as shading, keyed by TextEffect. An effect without a case
		/// leaves nothing checked.
		/// </summary>
		private void SetTextEffect(TextEffect te)
		{
			//Remove All Check
			foreach (ToolStripMenuItem tsmItem in tsbTextEffect.DropDownItems)
			{
				tsmItem.Checked = false;
			}
			switch (te)
			{
				case TextEffect.None:
					tsbTextEffNone.Checked = true;
					break;
				case TextEffect.Shadow:
					tsbTextEffShadow.Checked = true;
					break;
				case TextEffect.Outline:
					tsbTextEffOutline.Checked = true;
					break;
				case TextEffect.Surround:
					tsbTextEffSurround.Checked = true;
					break;
			}
		}

		/// <summary>
		/// Cut and copy follow whether any text is selected, and paste is passed as false here.
		/// With zero or one font there is nothing to compare, so the style controls keep whatever
		/// they last showed.
		/// </summary>
		private void GText_TextSelectionChangedCallBack(List<TFont> ls)
		{
			//Edit
			if (ls.Count != 0)
			{
				SetCutCopyPasteState(true, true, false, 3);
			}
			else
			{
				SetCutCopyPasteState(false, false, false, 3);
			}
			if (ls.Count <= 1)
			{
				return;
			}

			_bNeedChangeFont = false;
			TFont tf1 = ls[0];
			TFont tf2 = null;
			bool bName = true;     //True:和tf1.FamilyName相同
			bool bSize = true;     //True:和tf1.FontSize相同
			bool bItalic = true;   //True:和tf1.Italic相同
			bool bBold = true;     //True:和tf1.Bold相同
			bool bUnder = true;    //True:和tf1.UnderLine相同
			bool bRim = true;      //True:和tf1.Rim相同
			bool bShading = true;  //True:和tf1.Shading, hsShadingStyle相同
			bool bEffect = true;   //True:和tf1.Effect相同
			bool bSuper = true;    //True:和tf1.Superscript相同
			bool bSub = true;    //True:和tf1.Subscript相同
			// Each flag stays true only while every later font matches ls[0] in that attribute.
			// The loop stops early once all flags are false. Example: [Arial 12 bold, Arial 14
			// bold] clears only bSize.
			for (int i = 1; i < ls.Count; i++)
			{
				tf2 = ls[i];
				if (bName && tf1.FamilyName != tf2.FamilyName)
				{
					bName = false;
				}
				if (bSize && tf1.FontSize != tf2.FontSize)
				{
					bSize = false;
				}
				if (bItalic && tf1.Italic != tf2.Italic)
				{
					bItalic = false;
				}
				if (bBold && tf1.Bold != tf2.Bold)
				{
					bBold = false;
				}
				if (bUnder && tf1.UnderLine != tf2.UnderLine)
				{
					bUnder = false;
				}
				if (bRim && tf1.Rim != tf2.Rim)
				{
					bRim = false;
				}
				if (bShading && (tf1.Shading != tf2.Shading || tf1.ShadingStyle != tf2.ShadingStyle))
				{
					bShading = false;
				}
				if (bEffect && tf1.Effect != tf2.Effect)
				{
					bEffect = false;
				}
				if (bSuper && tf1.Superscript != tf2.Superscript)
				{
					bSuper = false;
				}
				if (bSub && tf1.Subscript != tf2.Subscript)
				{
					bSub = false;
				}
				if (!bName && !bSize && !bItalic && !bBold && !bUnder && !bRim && !bShading && !bEffect && !bSuper && !bSub)
				{
					break;
				}
			}
			//Set MenuItem State
			//bName
			if (!bName)
			{
				tsbTextFontNameCmb.SelectedIndex = -1;
			}
			//bSize
			if (!bSize)
			{
				tsbTextFontSizeCmb.SelectedIndex = -1;
			}
			//bItalic
			if (!bItalic)
			{
				tsbTextItalic.Checked = false;
			}
			//bBold
			if (!bBold)
			{
				tsbTextBold.Checked = false;
			}
			//bUnder
			if (!bUnder)
			{
				tsbTextUnderLine.Checked = false;
			}
			//bRim
			if (!bRim)
			{
				tsbTextRim.Checked = false;
			}
			//bShading
			if (!bShading)
			{
				// Passing false shows the None entry, so a mixed shading selection reads as no
				// shading. The hatch style argument is ignored on that path.
				SetTextShadow(false, WndAPI.HatchStyles.ForwardDiagonal);
			}
			//bEffect
			if (!bEffect)
			{
				SetTextEffect(TextEffect.None);
			}
			//bSuper
			if (!bSuper)
			{
				tsbTextSuperscript.Checked = false;
			}
			//bSub
			if (!bSub)
			{
				tsbTextSubscript.Checked = false;
			}
			_bNeedChangeFont = true;
		}

		/// <summary>
		/// The menu item and toolbar button for undo are kept in the same state, as are those for
		/// redo. Each is enabled only when its count is non-zero.
		/// </summary>
		private void GText_UndoRedoCallBack(int nUndo, int nRedo)
		{
			if (nUndo == 0)
			{
				mniEditUndo.Enabled = false;
				tsbComUndo.Enabled = false;
			}
			else
			{
				mniEditUndo.Enabled = true;
				tsbComUndo.Enabled = true;
			}
			if (nRedo == 0)
			{
				mniEditRedo.Enabled = false;
				tsbComRedo.Enabled = false;
			}
			else
			{
				mniEditRedo.Enabled = true;
				tsbComRedo.Enabled = true;
			}
		}

		/// <summary>
		/// The absolute value makes the ruler offset non-negative whatever the sign of the reported
		/// point. For example (-120,-40) becomes (120,40).
		/// </summary>
		private void GText_ScrollCallBack(Point pt)
		{
			_ruler.StartPoint = new Point(Math.Abs(pt.X), Math.Abs(pt.Y));
		}
		private void tsbTextSN_Click(object sender, EventArgs e)
		{
			// Forwards with null sender and args, so the menu handler must not depend on either.
			mniInsertSN_Click(null, null);
		}
		#endregion

		#region GTable
		/// <summary>
		/// Table counterpart of GText_FontCallBack with the same flag handling and size lookup. It
		/// sets the superscript button but not the subscript button.
		/// </summary>
		private void GTable_FontCallBack(TFont tf)
		{
			_bNeedChangeFont = false;
			try
			{
				int index = 0;
				index = tsbTextFontNameCmb.Items.IndexOf(tf.FamilyName);
				if (index != -1)
				{
					tsbTextFontNameCmb.SelectedIndex = index;
				}
				index = _lstFloatFontSize.IndexOf(tf.FontSize);
				if (index != -1)
				{
					tsbTextFontSizeCmb.SelectedIndex = index;
					tsbTextFontSizeCmb.Text = _lstStrFontSize[index];
				}
				else
				{
					tsbTextFontSizeCmb.Text = tf.FontSize.ToString();
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
			}

			tsbTextItalic.Checked = tf.Italic;
			tsbTextBold.Checked = tf.Bold;
			tsbTextUnderLine.Checked = tf.UnderLine;
			tsbTextRim.Checked = tf.Rim;
			tsbTextSuperscript.Checked = tf.Superscript;
			SetTextShadow(tf);
			SetTextEffect(tf.Effect);
			_bNeedChangeFont = true;
		}

		/// <summary>
		/// Same comparison as the text version, over eight attributes instead of ten. Superscript
		/// and subscript are not compared or reset here.
		/// </summary>
		private void GTable_TextSelectionChangedCallBack(List<TFont> ls)
		{
			//Edit
			if (ls.Count != 0)
			{
				SetCutCopyPasteState(true, true, false, 3);
			}
			else
			{
				SetCutCopyPasteState(false, false, false, 3);
			}
			if (ls.Count <= 1)
			{
				return;
			}

			_bNeedChangeFont = false;
			TFont tf1 = ls[0];
			TFont tf2 = null;
			bool bName = true;     //True:和tf1.FamilyName相同
			bool bSize = true;     //True:和tf1.FontSize相同
			bool bItalic = true;   //True:和tf1.Italic相同
			bool bBold = true;     //True:和tf1.Bold相同
			bool bUnder = true;    //True:和tf1.UnderLine相同
			bool bRim = true;      //True:和tf1.Rim相同
			bool bShading = true;  //True:和tf1.Shading, hsShadingStyle相同
			bool bEffect = true;   //True:和tf1.Effect相同
			for (int i = 1; i < ls.Count; i++)
			{
				tf2 = ls[i];
				if (bName && tf1.FamilyName != tf2.FamilyName)
				{
					bName = false;
				}
				if (bSize && tf1.FontSize != tf2.FontSize)
				{
					bSize = false;
				}
				if (bItalic && tf1.Italic != tf2.Italic)
				{
					bItalic = false;
				}
				if (bBold && tf1.Bold != tf2.Bold)
				{
					bBold = false;
				}
				if (bUnder && tf1.UnderLine != tf2.UnderLine)
				{
					bUnder = false;
				}
				if (bRim && tf1.Rim != tf2.Rim)
				{
					bRim = false;
				}
				if (bShading && (tf1.Shading != tf2.Shading || tf1.ShadingStyle != tf2.ShadingStyle))
				{
					bShading = false;
				}
				if (bEffect && tf1.Effect != tf2.Effect)
				{
					bEffect = false;
				}
				if (!bName && !bSize && !bItalic && !bBold && !bUnder && !bRim && !bShading && !bEffect )
				{
					break;
				}
			}
			//Set MenuItem State
			//bName
			if (!bName)
			{
				tsbTextFontNameCmb.SelectedIndex = -1;
			}
			//bSize
			if (!bSize)
			{
				tsbTextFontSizeCmb.SelectedIndex = -1;
			}
			//bItalic
			if (!bItalic)
			{
				tsbTextItalic.Checked = false;
			}
			//bBold
			if (!bBold)
			{
				tsbTextBold.Checked = false;
			}
			//bUnder
			if (!bUnder)
			{
				tsbTextUnderLine.Checked = false;
			}
			//bRim
			if (!bRim)
			{
				tsbTextRim.Checked = false;
			}
			//bShading
			if (!bShading)
			{
				SetTextShadow(false, WndAPI.HatchStyles.Horizontal);
			}
			//bEffect
			if (!bEffect)
			{
				SetTextEffect(TextEffect.None);
			}
			_bNeedChangeFont = true;
		}

		private void GTable_UndoRedoCallBack(int nUndo, int nRedo)
		{
			if (nUndo == 0)
			{
				mniEditUndo.Enabled = false;
				tsbComUndo.Enabled = false;
			}
			else
			{
				mniEditUndo.Enabled = true;
				tsbComUndo.Enabled = true;
			}
			if (nRedo == 0)
			{
				mniEditRedo.Enabled = false;
				tsbComRedo.Enabled = false;
			}
			else
			{
				mniEditRedo.Enabled = true;
				tsbComRedo.Enabled = true;
			}
		}

		/// <summary>
		/// While a table is current, paste depends on the table itself and the alignment controls
		/// follow its cells. Otherwise the clipboard check in CanPaste decides. The menu item
		/// always copies the toolbar button's state.
		/// </summary>
		private void GTable_SelectedCellsChangedCallBack(int count)
		{
			//Set Button State
			if (_curGTable != null)
			{
				tsbComPaste.Enabled = _curGTable.CanPaste();
				SetTableAlignButtonState(_curGTable.GetTextAlign());
			}
			else
			{
				tsbComPaste.Enabled = CanPaste();
			}
			mniEditPaste.Enabled = tsbComPaste.Enabled;
		}

		/// <summary>
		/// Picks the menu entry for the alignment, checks it, copies its image onto the drop-down
		/// button and stores the enum value as an int in Tag. An unknown value falls back to
		/// TopLeft for both the entry and Tag.
		/// </summary>
		private void SetTableAlignButtonState(TableTextAlign ta)
		{
			ToolStripMenuItem curTsmi = null;
			switch (ta)
			{
				case TableTextAlign.TopLeft:
					curTsmi = tsmTableAlignTopLeft;
					break;
				case TableTextAlign.TopCenter:
					curTsmi = tsmTableAlignTopCenter;
					break;
				case TableTextAlign.TopRight:
					curTsmi = tsmTableAlignTopRight;
					break;

				case TableTextAlign.CenterLeft:
					curTsmi = tsmTableAlignCenterLeft;
					break;
				case TableTextAlign.CenterCenter:
					curTsmi = tsmTableAlignCenterCenter;
					break;
				case TableTextAlign.CenterRight:
					curTsmi = tsmTableAlignCenterRight;
					break;

				case TableTextAlign.BottomLeft:
					curTsmi = tsmTableAlignBottomLeft;
					break;
				case TableTextAlign.BottomCenter:
					curTsmi = tsmTableAlignBottomCenter;
					break;
				case TableTextAlign.BottomRight:
					curTsmi = tsmTableAlignBottomRight;
					break;

				default:
					curTsmi = tsmTableAlignTopLeft;
					ta = TableTextAlign.TopLeft;
					break;
			}
			SetTableAlignButtonState(false, curTsmi);
			curTsmi.Checked = true;
			tsbTableAlign.Image = curTsmi.Image;
			tsbTableAlign.Tag = (int)ta;
		}

		/// <summary>
		/// Returns focus to the view and repaints only the LINK items. Their regions are unioned
		/// into a region that starts empty, so with no links nothing is invalidated.
		/// </summary>
		private void APPClosed()
		{
			SetFocus2View();
			//Refresh Invalidate
			Region rgn = new Region(System.Drawing.Rectangle.Empty);
			foreach (GBase gb in _gItems)
			{
				//Link
				if (gb.ObjectID == ObjectIDs.Word)
				{
					rgn.Union(gb.GetRgn());
				}
			}
			InvalidateView(rgn);
		}
		#endregion

		#region Delete Selected Items
		/// <summary>
		/// An empty selection returns before any undo record is written. The undo record is taken
		/// before removal, while the items are still in _gItems.
		/// </summary>
		private void DeleteSelectedItems()
		{
			if (_selectedItems.Count == 0)
			{
				return;
			}
			AddUndo(DataRecordType.DRTGroupAdd, _selectedItems);
			Region rgn = new Region(System.Drawing.Rectangle.Empty);
			GBase gb = null;

			for (int i = 0; i < _selectedItems.Count; i++)
			{
				gb = (GBase)_selectedItems[i];
				// The region collects each removed item's area before removal, so the whole
				// vacated area can be repainted in one call after the loop.
				rgn.Union(gb.GetRgn());
				if (gb.ObjectID == ObjectIDs.Text || gb.ObjectID == ObjectIDs.GMULTEXT)
				{
					rgn.Union(gb.GetRgn());
				}
				_gItems.Remove(gb);
				//Delete GTable
				if (gb.ObjectID == ObjectIDs.Table)
				{
					// Deleting a table re-enables the drawing tools, turns off the row, column and
					// table commands and clears _curGTable, so later table callbacks take the
					// non-table paths.
					EnableTools(true);
					tsmTableInsRow.Enabled = false;
					tsmTableInsColumn.Enabled = false;
					tsmTableDelTable.Enabled = false;
					tsbTableDelete.Enabled = false;    //Table
					mniTableDelete.Enabled = false;    //Table
					tsmTableDelRow.Enabled = false;
					tsmTableDelColumn.Enabled = false;
					_curGTable = null;
				}
			}
			pnlView.Invalidate(RegionToClient(rgn));
			_gItems.TrimToSize();
			// Clearing the selection comes after repaint and removal. The preview and page length
			// are then updated to the reduced item list.
			SetSelectedItems(null, Keys.None);
			RefreshPreview(_nCurrentPage);

			//Update Pagelen
			UpdataPageLen();

			//Undo
			GPageItem pageItem = (GPageItem)_pageItems[_nCurrentPage];
			// The working undo and redo lists are re-bound to the current page item's lists so the
			// button states match that page's history.
			_lsUndo = pageItem.UndoData;
			_lsRedo = pageItem.RedoData;
			SetUndoRedoButtonSate(_lsUndo.Count, _lsRedo.Count);
		}
		#endregion

		#region Can Paste
		/// <summary>
		/// Text editing accepts either a CharItem list or a plain string, and needs at least one to
		/// be non-empty. Tables decide for themselves. Otherwise the clipboard must hold a
		/// non-empty ArrayList of items.
		/// </summary>
		private bool CanPaste()
		{
			if (_curGText != null)
			{
				// Mono gives no data object while the clipboard holds nothing.
				IDataObject data = Clipboard.GetDataObject();
				if (data == null)
				{
					return false;
				}
				List<CharItem> lsChars = (List<CharItem>)data.GetData(typeof(List<CharItem>));
				string strText = (string)data.GetData("System.String");
				// Only CR and LF are trimmed, so a clipboard holding just "\r\n" counts as empty,
				// while one holding spaces does not.
				char[] trimChars = new char[] { '\n', '\r' };
				if (lsChars == null && strText == null)
				{
					return false;
				}
				if (lsChars == null && strText != null)
				{
					strText = strText.Trim(trimChars);
					if (strText == "")
					{
						return false;
					}
				}
				else if (lsChars != null && strText == null)
				{
					if (lsChars.Count == 0)
					{
						return false;
					}
				}
				else
				{
					strText = strText.Trim(trimChars);
					if (lsChars.Count == 0)
					{
						lsChars = null;
					}
					if (lsChars == null && strText == "")
					{
						return false;
					}
				}
			}
			else
			{
				if (_curGTable != null)
				{
					return _curGTable.CanPaste();
				}
				ArrayList lsClip = GetClipboardItems();
				if (lsClip == null)
				{
					return false;
				}
				if (lsClip.Count == 0)
				{
					return false;
				}
			}
			return true;
		}
		#endregion

		#region Tools
		/// <summary>
		/// Grows the shorter side of the rectangle spanned by the two points until it matches the
		/// longer side, keeping pt1 as a fixed corner. Example: pt1 (10,10), pt2 (40,20) gives a 30
		/// by 10 rectangle, which becomes (10,10,30,30).
		/// </summary>
		private Rectangle MakeSquare(Point pt1, Point pt2)
		{
			RectangleF rcf = WndAPI.RectAny(pt1, pt2);
			if (pt2.X >= pt1.X && pt2.Y >= pt1.Y)
			{
				if (rcf.Width >= rcf.Height)  //Bottom.Width
				{
					rcf.Height = rcf.Width;
				}
				else
				{
					rcf.Width = rcf.Height;
				}
			}
			else if (pt2.X <= pt1.X && pt2.Y <= pt1.Y)
			{
				// Dragging up and left, the growth must happen toward pt2, so X or Y moves back by
				// the difference. Example: pt1 (50,50), pt2 (20,40), with the rectangle at (20,40)
				// 30 wide and 10 high: Y becomes 20 and height 30, and (50,50) stays a corner.
				if (rcf.Width >= rcf.Height)
				{
					rcf.Y -= (rcf.Width - rcf.Height);
					rcf.Height = rcf.Width;
				}
				else
				{
					rcf.X -= (rcf.Height - rcf.Width);
					rcf.Width = rcf.Height;
				}
			}
			else if (pt2.X > pt1.X && pt2.Y < pt1.Y)
			{
				if (rcf.Width >= rcf.Height)
				{
					rcf.Y -= (rcf.Width - rcf.Height);
					rcf.Height = rcf.Width;
				}
				else
				{
					rcf.Width = rcf.Height;
				}
			}
			else if (pt2.X < pt1.X && pt2.Y > pt1.Y)
			{
				if (rcf.Width >= rcf.Height)
				{
					rcf.Height = rcf.Width;
				}
				else
				{
					rcf.X -= (rcf.Height - rcf.Width);
					rcf.Width = rcf.Height;
				}
			}

			// Truncate drops any fractional part of the float rectangle.
			return Rectangle.Truncate(rcf);
		}
		#endregion
		#endregion

		#region ToolBars
		/// <summary>
		/// Toolbar locations are recorded right after the toolbars are built. The UI starts with
		/// cut and copy off, paste set by the clipboard, and undo and redo off through the (0,0)
		/// callback.
		/// </summary>
		public void InitToolBars()
		{
			InitTlbTextPro();
			InitTlbTable();
			InitTlbTools();
			_ptTlsCommon = tlsCommon.Location;
			_ptTlsLayout = tlsLayout.Location;
			_ptTlsInsert = tlsInsert.Location;
			_ptTlsPositions[1] = tlsAction.Location;
			SetCutCopyPasteState(false, false, CanPaste());
			SetTableButtonsState();
			GText_UndoRedoCallBack(0, 0);
		}

		public void InitTlbTextPro()
		{
			_ptTlsTextPro = tlsTextPro.Location;
			//Font Names
			foreach (FontFamily ff in FontFamily.Families)
			{
				// Five family names are left out of the list. A preferred family is selected when
				// installed, otherwise the last listed family is selected.
				if (ff.Name != "SP Face 1" && ff.Name != "SP Face 2" && ff.Name != "SP Face 3" && ff.Name != "SP Face 4" && ff.Name != "宋体-PUA")
				{
					tsbTextFontNameCmb.Items.Add(ff.Name);
				}
			}
			if (tsbTextFontNameCmb.Items.Count != 0)
			{
				int index = tsbTextFontNameCmb.Items.IndexOf("黑体");
				if (index >= 0)
				{
					tsbTextFontNameCmb.SelectedIndex = index;
				}
				else
				{
					tsbTextFontNameCmb.SelectedIndex = tsbTextFontNameCmb.Items.Count - 1;
				}
			}
			//Font Sizes
			tsbTextFontSizeCmb.Items.AddRange(_lstStrFontSize.ToArray());
			// Entry 10 is the default size when the list has more than ten entries. With fewer,
			// the last entry is selected but _fCurrentFontSize is set to 0.
			if (tsbTextFontSizeCmb.Items.Count > 10)
			{
				tsbTextFontSizeCmb.SelectedIndex = 10;
				_fCurrentFontSize = _lstFloatFontSize[10];
			}
			else
			{
				tsbTextFontSizeCmb.SelectedIndex = tsbTextFontSizeCmb.Items.Count - 1;
				_fCurrentFontSize = 0f;
			}
			//Color
			colorDropDown = new ColorDropDown(tsbTextColor);
			colorDropDown.ColorMode = ColorMode.Text;
			colorDropDown.MoreColors = false;
			colorDropDown.SelectedColorChanged += new EventHandler(cdpTextColor_SelectedColorChanged);
		}

		private void InitTlbTable()
		{
			tlsTable.ImageList = imlTlsTable;
			// Image indexes point into imlTlsTable, which must be assigned to the toolbar before
			// the indexes are set.
			tsbTableInsert.ImageIndex = 0;
			tsbTableDelete.ImageIndex = 5;
			_ptTlsTable = tlsTable.Location;
		}

		private void InitTlbTools()
		{
			_ptTlsTools = tlsTools.Location;
			// The six drawing tool buttons are grouped with CanMultiChecked off.
			_ctrlToolStripButtons.CanMultiChecked = false;
			_ctrlToolStripButtons.Add(tsbToolsText);
			_ctrlToolStripButtons.Add(tsbToolsLine);
			_ctrlToolStripButtons.Add(tsbToolsRectangle);
			_ctrlToolStripButtons.Add(tsbToolsEllipse);
			_ctrlToolStripButtons.Add(tsbToolsFreeLine);
			_ctrlToolStripButtons.Add(tsbToolsPolygon);
		}

		/// <summary>
		/// Sets the insert and drawing commands on both the toolbars and the menus. Table insert
		/// and delete are changed only when no table is current, so while a table is being edited
		/// they keep the state set elsewhere.
		/// </summary>
		private void EnableTools(bool bEnable)
		{
			tsbToolsText.Enabled = bEnable;
			tsbToolsLine.Enabled = bEnable;
			tsbToolsRectangle.Enabled = bEnable;
			tsbToolsEllipse.Enabled = bEnable;
			tsbToolsFreeLine.Enabled = bEnable;
			tsbToolsPolygon.Enabled = bEnable;
			tsbToolsBarbola.Enabled = bEnable;
			mniInsPicBarbola.Enabled = bEnable;
			tsbToolsImage.Enabled = bEnable;
			mniInsPicFromFile.Enabled = bEnable;
			mniInsPicBarbolas.Enabled = bEnable;
			tsbInsertBarCode.Enabled = bEnable;
			mniInsertBarCode.Enabled = bEnable;
			tsbInsertDateTime.Enabled = bEnable;
			mniInsertDateTime.Enabled = bEnable;
			tsbInsertPageFrame.Enabled = bEnable;
			mniInsertPageFrame.Enabled = bEnable;
			tsbInsertCalendar.Enabled = bEnable;
			mniInsertCalendar.Enabled = bEnable;
			tsbInsertPortrait.Enabled = bEnable;
			mniInsPicPortrait.Enabled = bEnable;
			tsbInsertMakePicture.Enabled = bEnable;
			mniInsPicMakePicture.Enabled = bEnable;
			tsbInsertSigns.Enabled = bEnable;
			mniInsPicSigns.Enabled = bEnable;
			tsbInsertFlowText.Enabled = bEnable;
			mniInsertFlowText.Enabled = bEnable;
			mniInsertObject.Enabled = bEnable;
			mniInsertBackground.Enabled = bEnable;
			mniInsertWord.Enabled = bEnable;
			mniInsertPolygon.Enabled = bEnable;
			mniInsertFreeLine.Enabled = bEnable;
			mniInsertEllipse.Enabled = bEnable;
			mniInsertRectangle.Enabled = bEnable;
			mniInsertLine.Enabled = bEnable;
			if (_curGTable == null)
			{
				tsbTableInsert.Enabled = bEnable;
				mniTableInsert.Enabled = bEnable;
				tsbTableDelete.Enabled = bEnable;
				mniTableDelete.Enabled = bEnable;
			}
		}
		#endregion

		#region Form Events
		private void frmMain_SizeChanged(object sender, EventArgs e)
		{
			//Close the start window
			if (!_bKilled)
			{
				try
				{
					Process[] processes = Process.GetProcesses();
					foreach (Process process in processes)
					{
						if (process.ProcessName == "InitWin")
						{
							process.Kill();
						}
					}
				}
				catch
				{
				}
				_bKilled = true;
			}
			// The preview panel is hidden when the window is narrower than the panel plus 80
			// pixels.
			if (this.Width < pnlPreview.Width + 80)
			{
				pnlPreview.Visible = false;
			}
			else
			{
				pnlPreview.Visible = true;
			}
			// The splitter is pushed right so the pane beyond it is never wider than 240 pixels.
			if (splForm.SplitterDistance < this.Width - 240)
			{
				splForm.SplitterDistance = this.Width - 240;
			}
			ResetDestRect();
			//Ruler
			Point ptScroll = pnlView.AutoScrollPosition;
			ptScroll.X = Math.Abs(ptScroll.X);
			ptScroll.Y = Math.Abs(ptScroll.Y);
			// The ruler is created on the first resize and keeps the margin from then on. Every
			// resize updates its start point from the absolute scroll position.
			if (_ruler == null)
			{
				_ruler = new Ruler(pnlClient);
				_ruler.Margin = new Point(_ptMargin.X, _ptMargin.Y);
			}
			_ruler.StartPoint = ptScroll;
			pnlClient.Invalidate();
		}

		private void frmMain_Activated(object sender, EventArgs e)
		{
			// The document load is deferred to the first activation. A failed load closes the form
			// instead of showing an empty editor.
			if (_bNeedForeLoad)
			{
				_bNeedForeLoad = false;
				if (LoadFile(_strFullDocPath))
				{
					_nCurrentPage = 0;
					SetCurrentPage(_nCurrentPage);
				}
				else
				{
					Close();
				}
			}
			SetFocus2View();
			//Caps Lock
			if (Control.IsKeyLocked(Keys.CapsLock))
			{
				tslCAP.Enabled = true;
			}
			else
			{
				tslCAP.Enabled = false;
			}
			//Num Lock
			if (Control.IsKeyLocked(Keys.NumLock))
			{
				tslNUM.Enabled = true;
			}
			else
			{
				tslNUM.Enabled = false;
			}
		}

		/// <summary>
		/// Losing focus ends any gesture in progress: pressed-key and mouse flags are reset and the
		/// cursor clip is released. Move and rotate are cancelled.
		/// </summary>
		private void frmMain_Deactivate(object sender, EventArgs e)
		{
			_keyPressed = Keys.None;
			_keysDown.Clear();
			_bMouseDown = false;
			_bMouseMove = false;
			Cursor.Clip = Rectangle.Empty;
			if (_job == CurrentJobs.Move || _job == CurrentJobs.Rotate)
			{
				CurrentJob = CurrentJobs.None;
				SetCursor(-1);
			}
			else if (_job == CurrentJobs.FreeLine)
			{
				// A freehand stroke is completed, not dropped: the flags are set the way a real
				// drag leaves them, and then the mouse-up handler is called.
				_bMouseDown = true;
				if (_lsPointTmp.Count > 0)
				{
					_bMouseMove = true;
				}
				pnlView_MouseUp(null, new MouseEventArgs(MouseButtons.Left, 0, 0, 0, 0));
			}
			else if (_job == CurrentJobs.Polygon)
			{
				// A polygon being drawn is completed through the double-click handler, which must
				// accept null arguments.
				pnlView_MouseDoubleClick(null, null);
			}
			if (_bBeginDrag)
			{
				_bBeginDrag = false;
				Cursor.Clip = Rectangle.Empty;
			}
		}

		private void frmMain_KeyDown(object sender, KeyEventArgs e)
		{
			_keysDown.Add(e.KeyCode);
			if (e.KeyCode == Keys.Capital)
			{
				// The lamp shows whether the lock is on, not whether the key is held.
				if (Control.IsKeyLocked(Keys.CapsLock))
				{
					tslCAP.Enabled = true;
				}
				else
				{
					tslCAP.Enabled = false;
				}
				return;
			}
			if (e.KeyCode == Keys.NumLock)
			{
				if (Control.IsKeyLocked(Keys.NumLock))
				{
					tslNUM.Enabled = true;
				}
				else
				{
					tslNUM.Enabled = false;
				}
				return;
			}
			if (e.KeyCode == Keys.PageDown)
			{
				// Paging stops at both ends. With three pages and page index 2 current, PageDown
				// does nothing.
				if (_nCurrentPage < _pageItems.Count - 1)
				{
					SetFocus2View();
					SetCurrentPage(_nCurrentPage + 1);
				}
			}
			else if (e.KeyCode == Keys.PageUp && _nCurrentPage > 0)
			{
				SetFocus2View();
				SetCurrentPage(_nCurrentPage - 1);
			}
		}

		private void frmMain_KeyUp(object sender, KeyEventArgs e)
		{
			_keysDown.Remove(e.KeyCode);
		}

		private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			// A form closed with DialogResult OK (File > Exit, which has already asked) skips the
			// prompt but still saves the page setup.
			if (DialogResult == DialogResult.OK)
			{
				SavePageSetup();
				return;
			}
			if (winWordControl1 != null && winWordControl1.Visible)
			{
				try
				{
					winWordControl1.ColseAndSave();
				}
				catch
				{
				}
			}
			// The prompt appears when the file has changed or when IsSendTopOrBottom is set. Yes
			// closes the database connection before saving, and a failed save cancels the close.
			// No closes without saving, and Cancel keeps the form open.
			if (ChangeFile() || IsSendTopOrBottom)
			{
				DialogResult dr = MessageBox.Show(this, "是否保存对当前文件的更改？", "提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
				if (dr == DialogResult.Yes)
				{
					if (_dbConnection != null)
					{
						_dbConnection.Close();
					}
					if (!SaveFile())
					{
						e.Cancel = true;
					}
				}
				else if (dr == DialogResult.Cancel)
				{
					e.Cancel = true;
				}
			}
			// Runs whether or not the close was cancelled, so page settings are written on every
			// close attempt.
			SavePageSetup();
		}
		#endregion

		#region Page Setup
		private void LoadPageSetup()
		{
			// The registry value is tried first, and the PageSetup.Dat file beside the executable
			// is tried only when the key is absent. A key without the value throws, skipping the
			// file. Any failure leaves _pgSetup as it was.
			try
			{
				RegistryKey regKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\SP Editor Setup", true);
				PGDatas pgDatas = null;
				if (regKey != null)
				{
					MemoryStream ms = new MemoryStream((byte[])regKey.GetValue("PageSetup"));
					BinaryFormatter bf = new BinaryFormatter();
					pgDatas = (PGDatas)bf.Deserialize(ms);
					ms.Close();
					regKey.Close();
				}
				else
				{
					string strPath = Path.Combine(Application.StartupPath, "PageSetup.Dat");
					if (File.Exists(strPath))
					{
						try
						{
							List<PGDatas> lsPGDatas = new List<PGDatas>();
							FileStream fs = new FileStream(strPath, FileMode.Open);
							BinaryFormatter bf = new BinaryFormatter();
							// The file holds a list of page settings, and only its first entry is
							// used. An empty list leaves pgDatas null.
							lsPGDatas = (List<PGDatas>)bf.Deserialize(fs);
							fs.Close();
							if (lsPGDatas.Count >= 1)
							{
								pgDatas = lsPGDatas[0];
							}
						}
						catch
						{
						}
					}
				}
				if (pgDatas != null)
				{
					_pgSetup = pgDatas;
				}
			}
			catch
			{
			}
		}

		private void SavePageSetup()
		{
			try
			{
				// The key is opened for writing under LocalMachine and created if missing. Any
				// failure, such as lacking rights to write there, is silently ignored.
				RegistryKey regKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\SP Editor Setup", true);
				if (regKey == null)
				{
					regKey = Registry.LocalMachine.CreateSubKey("SOFTWARE\\SP Editor Setup", RegistryKeyPermissionCheck.ReadWriteSubTree);
				}
				MemoryStream ms = new MemoryStream();
				BinaryFormatter bf = new BinaryFormatter();
				bf.Serialize(ms, _pgSetup);
				regKey.SetValue("PageSetup", ms.GetBuffer(), RegistryValueKind.Binary);
				regKey.Close();
				ms.Close();
			}
			catch
			{
			}
		}
		#endregion

		#region Paint
		private void pnlView_Paint(object sender, PaintEventArgs e)
		{
			// Each paint draws into a buffer made from the panel's client rectangle and then
			// renders it in one step.
			lock (this)
			{
				try
				{
					BufferedGraphicsContext context = BufferedGraphicsManager.Current;
					BufferedGraphics buffer = context.Allocate(e.Graphics, pnlView.ClientRectangle);
					Graphics g = buffer.Graphics;
					g.Clear(pnlView.BackColor);
					g.SmoothingMode = SmoothingMode.AntiAlias;
					// The scroll offset is applied before the zoom, so items draw in unzoomed page
					// coordinates and the offset stays in screen pixels.
					g.TranslateTransform(pnlView.AutoScrollPosition.X, pnlView.AutoScrollPosition.Y);
					g.ScaleTransform(_fZoom, _fZoom);
					// Drawing order sets the stacking: page setup first, then backgrounds, then
					// items in list order, so later items cover earlier ones.
					ShowPageSetup(g);
					foreach (GBackground gbg in _lsBackground)
					{
						gbg.Draw(g);
					}
					foreach (GBase gb in _gItems)
					{
						gb.Draw(pnlView.ClientRectangle, g);
					}
					buffer.Render();
					buffer.Dispose();
				}
				catch (Exception ex)
				{
					Console.WriteLine(ex.Message);
				}
			}
		}
		#endregion
	}
}
