/*
 * A table item: rows and columns of cells on a page, each cell holding a text (a GText) placed in
 * it by the cell's alignment. While the table is edited the canvas hands it characters, keys and
 * mouse events in page coordinates; the cell with the caret gets them, and a drag over several
 * cells selects them for formatting, alignment, merging and shading; a drag of a rule resizes
 * its row or column. Rows grow to hold their cells' text. Undo and redo go back through whole
 * states of the table, so they reach every cell and the rows and columns.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace MyGraphics
{
	[Serializable]
	public class GTable : GBase
	{
		/// <summary>
		/// Space between a cell's border and its text.
		/// </summary>
		private const float Padding = 2f;

		[NonSerialized]
		private Panel _parent;
		[NonSerialized]
		private FontCallBackHandler _fontCallBack;
		[NonSerialized]
		private SelectionChangedCallBackHandler _textSelectionChangedCallBack;
		[NonSerialized]
		private UndoRedoCallBackHandler _undoRedoCallBack;
		[NonSerialized]
		private CollectionChangedCallBackHandler _selectedCellsChangedCallBack;
		[NonSerialized]
		private TableButtonCallBackHandler _tableButtonCallBack;
		private List<VerticalLine> _lsVerticalLine = new List<VerticalLine>();
		private List<HorizontalLine> _lsHorizontalLine = new List<HorizontalLine>();
		private List<TableCell> _lsCell = new List<TableCell>();
		private List<TFont> _lsFontSet = new List<TFont>();
		private List<float> _lsColumnWidth = new List<float>();
		private List<float> _lsRowHeight = new List<float>();
		private TFont _defaultFont;
		/// <summary>
		/// Whether the cells are ruled, and how wide the rules are.
		/// </summary>
		private bool _bBorder = true;
		private float _fBorderWidth = 1f;
		/// <summary>
		/// The cell with the caret, and the other corner of the selected cells.
		/// </summary>
		[NonSerialized]
		private int _nRow, _nColumn, _nAnchorRow, _nAnchorColumn;
		[NonSerialized]
		private bool _bEditing;
		[NonSerialized]
		private bool _bMouseDown;
		/// <summary>
		/// The cell the next Find starts in, and the cell the last match is in (-1: none).
		/// </summary>
		[NonSerialized]
		private int _nFindCell;
		[NonSerialized]
		private int _nFoundCell = -1;
		/// <summary>
		/// While the table is edited: the table as the last change left it, and the states undo
		/// and redo go back to (each a serialized TableState).
		/// </summary>
		[NonSerialized]
		private byte[] _state;
		[NonSerialized]
		private List<byte[]> _lsUndo, _lsRedo;
		/// <summary>
		/// The line being dragged: the column (or row) it ends; -1: none.
		/// </summary>
		[NonSerialized]
		private int _nDragLine = -1;
		[NonSerialized]
		private bool _bDragVertical;
		[NonSerialized]
		private Cursor _hostCursor;

		/// <summary>
		/// nRows by nColumns cells, each fWidth by fHeight.
		/// </summary>
		public GTable(Panel parent, PointF pfLocation, int nRows, int nColumns, float fWidth, float fHeight)
			: this(parent, pfLocation, nRows, nColumns, fWidth * nColumns, fHeight * nRows, new TFont(new Font("宋体", 12f)))
		{
		}

		/// <summary>
		/// nRows by nColumns cells sharing fWidth by fHeight, the text in font.
		/// </summary>
		public GTable(Panel parent, PointF pfLocation, int nRows, int nColumns, float fWidth, float fHeight, TFont font)
		{
			_nID = ObjectIDs.Table;
			_parent = parent;
			_pfLocation = pfLocation;
			_defaultFont = font.Copy();
			_lsFontSet.Add(_defaultFont);
			for (int i = 0; i < nColumns; i++)
				_lsColumnWidth.Add(fWidth / nColumns);
			for (int i = 0; i < nRows; i++)
				_lsRowHeight.Add(fHeight / nRows);
			for (int i = 0; i < nRows * nColumns; i++)
				_lsCell.Add(NewCell());
			Layout();
			// A new table is edited, with the caret in its first cell.
			MoveTo(0, 0, false);
		}

		[OnDeserialized]
		private void OnDeserialized(StreamingContext sc)
		{
			_fZoom = 1;
			_nFoundCell = -1;
		}

		#region Properties
		public Panel Parent { get { return _parent; } set { _parent = value; } }
		public FontCallBackHandler FontCallBack { set { _fontCallBack = value; Wire(); } }
		public SelectionChangedCallBackHandler TextSelectionChangedCallBack { set { _textSelectionChangedCallBack = value; Wire(); } }
		public UndoRedoCallBackHandler UndoRedoCallBack { set { _undoRedoCallBack = value; } }
		public CollectionChangedCallBackHandler SelectedCellsChangedCallBack { set { _selectedCellsChangedCallBack = value; } }
		public TableButtonCallBackHandler TableButtonCallBack { set { _tableButtonCallBack = value; } }
		public List<VerticalLine> LSVerticalLine { get { return _lsVerticalLine; } }
		public List<HorizontalLine> LSHorizontalLine { get { return _lsHorizontalLine; } }
		public List<TableCell> LSCell { get { return _lsCell; } }
		public List<TFont> LSFontSet { get { return _lsFontSet; } }
		public TFont CurrentFont { get { return Current.Text.CurrentFont; } }
		public bool HasUnitedCells { get { return _lsCell.Any(tc => tc.RowSpan != 1 || tc.ColumnSpan != 1); } }
		public bool BneedChangeFont { get; set; }
		public bool ChangeCellSize { get; set; }
		public bool KeepSize { get; set; }

		private int Rows { get { return _lsRowHeight.Count; } }
		private int Columns { get { return _lsColumnWidth.Count; } }
		private TableCell Current { get { return Cell(_nRow, _nColumn); } }
		private SizeF Size { get { return new SizeF(_lsColumnWidth.Sum(), _lsRowHeight.Sum()); } }
		#endregion

		#region Editing
		public void BeginEdit()
		{
			_bEditing = true;
			_nRow = _nColumn = _nAnchorRow = _nAnchorColumn = 0;
			Current.Text.BeginEdit();
		}

		public void EndEdit()
		{
			_bEditing = false;
			_bMouseDown = false;
			foreach (TableCell tc in _lsCell)
				tc.Text.EndEdit();
			Changed();
			_state = null;
		}

		public void ReFocus()
		{
			if (_parent != null)
				_parent.Focus();
			Invalidate();
		}

		/// <summary>
		/// Puts s into the cell at nRow, nColumn; bUndo records an undo step (a table filled by an
		/// import records none).
		/// </summary>
		public void PasteString(string s, int nRow, int nColumn, bool bUndo)
		{
			Cell(nRow, nColumn).Text.PasteString(s, false);
			if (bUndo)
				Changed();
		}

		/// <summary>
		/// Characters go to the cell with the caret; Tab moves on to the next cell.
		/// </summary>
		public void OnChar(uint nChar, uint nRepCnt, uint nFlags)
		{
			if (nChar == 9)
			{
				int n = _nRow * Columns + _nColumn;
				do
					n = (n + 1) % _lsCell.Count;
				while (_lsCell[n].RowSpan == 0);
				MoveTo(n / Columns, n % Columns, false);
				return;
			}
			Current.Text.OnChar(nChar, nRepCnt, nFlags);
			Changed();
		}

		public void OnCmdKeyDown(uint nChar, uint nRepCnt, uint nFlags)
		{
			Current.Text.OnCmdKeyDown(nChar, nRepCnt, nFlags);
			Changed();
		}

		public void OnImeStartComposition()
		{
		}

		public void OnImeEndComposition()
		{
		}

		/// <summary>
		/// Undo and redo work on the whole table, so they cross cells and reach rows, columns and
		/// merges as well as the text.
		/// </summary>
		public void TableUndo()
		{
			Restore(_lsUndo, _lsRedo);
		}

		public void TableRedo()
		{
			Restore(_lsRedo, _lsUndo);
		}

		public bool CanPaste()
		{
			IDataObject data = Clipboard.GetDataObject();
			return data != null && (data.GetDataPresent(DataFormats.StringFormat) || data.GetDataPresent(DataFormats.UnicodeText));
		}

		public void SetCurrentFont_CallBack()
		{
			_fontCallBack?.Invoke(CurrentFont);
		}

		/// <summary>
		/// Tells the main window the state of the cell with the caret.
		/// </summary>
		public void CheckCallBackState()
		{
			SetCurrentFont_CallBack();
			_selectedCellsChangedCallBack?.Invoke(SelectedCells().Count);
		}
		#endregion

		#region Mouse
		public void OnMouseDown(object sender, MouseEventArgs e)
		{
			int nRow, nColumn;
			// A press on a rule drags it, and the row or column before it follows.
			if (e.Button == MouseButtons.Left && LineAt(new PointF(e.X, e.Y), out _bDragVertical, out _nDragLine))
				return;
			if (!CellAt(new PointF(e.X, e.Y), out nRow, out nColumn))
			{
				if (_bEditing)
					GText.EndHostEdit(_parent);
				return;
			}
			// The right button keeps the selected cells for the pop-up menu.
			if (e.Button == MouseButtons.Right && SelectedRows().Contains(nRow) && SelectedColumns().Contains(nColumn))
				return;
			_bMouseDown = e.Button == MouseButtons.Left;
			MoveTo(nRow, nColumn, false);
			Current.Text.OnMouseDown(sender, InText(Current, e));
			Changed();
		}

		public void OnMouseMove(object sender, MouseEventArgs e)
		{
			int nRow, nColumn;
			PointF pf = ToLocal(new PointF(e.X, e.Y));
			if (_nDragLine >= 0)
			{
				List<float> ls = _bDragVertical ? _lsColumnWidth : _lsRowHeight;
				float fStart = (_bDragVertical ? _pfLocation.X : _pfLocation.Y) + ls.Take(_nDragLine).Sum();
				ls[_nDragLine] = Math.Max(2 * Padding, (_bDragVertical ? pf.X : pf.Y) - fStart);
				Layout();
				Invalidate();
				return;
			}
			// Over a rule the cursor tells which way it drags; elsewhere the host's cursor comes back.
			bool bVertical;
			int nLine;
			if (e.Button == MouseButtons.None && _parent != null && LineAt(new PointF(e.X, e.Y), out bVertical, out nLine))
			{
				_hostCursor = _hostCursor ?? _parent.Cursor;
				_parent.Cursor = bVertical ? Cursors.VSplit : Cursors.HSplit;
			}
			else if (_hostCursor != null)
			{
				_parent.Cursor = _hostCursor;
				_hostCursor = null;
			}
			if (!_bMouseDown || !CellAt(new PointF(e.X, e.Y), out nRow, out nColumn))
				return;
			if (nRow == _nAnchorRow && nColumn == _nAnchorColumn)
			{
				_nRow = nRow;
				_nColumn = nColumn;
				Current.Text.OnMouseMove(sender, InText(Current, e));
			}
			else
			{
				// The drag has left its cell: whole cells are selected.
				Current.Text.DropSelection();
				_nRow = nRow;
				_nColumn = nColumn;
				_selectedCellsChangedCallBack?.Invoke(SelectedCells().Count);
			}
			Invalidate();
		}

		public void OnMouseUp(object sender, MouseEventArgs e)
		{
			if (_nDragLine >= 0)
			{
				_nDragLine = -1;
				Changed();
				_tableButtonCallBack?.Invoke();
				return;
			}
			_bMouseDown = false;
			Current.Text.OnMouseUp(sender, e);
		}

		public void OnMouseDoubleClick(object sender, MouseEventArgs e)
		{
			Current.Text.OnMouseDoubleClick(sender, InText(Current, e));
			Invalidate();
		}
		#endregion

		#region Format
		public void SetFontSize(float fSize) { Format(t => t.FontSize = fSize); }
		public void SetFontBold(bool b) { Format(t => t.FontBold = b); }
		public void SetFontItalic(bool b) { Format(t => t.FontItalic = b); }
		public void SetFontUnderLine(bool b) { Format(t => t.FontUnderLine = b); }
		public void SetFontRim(bool b) { Format(t => t.FontRim = b); }
		public void SetFontShading(bool b, WndAPI.HatchStyles style) { Format(t => t.SetFontShading(b, style)); }
		public void SetFontFamily(string familyName) { Format(t => t.FamilyName = familyName); }
		public void SetFontColor(Color color) { Format(t => t.FontColor = color); }
		public void SetTextEffect(TextEffect effect) { Format(t => t.TextEffect = effect); }

		public void SetTextAlign(TableTextAlign align)
		{
			foreach (TableCell tc in SelectedCells())
				tc.Align = align;
			Changed();
		}

		public TableTextAlign GetTextAlign()
		{
			return Current.Align;
		}

		public Spacing GetTextJustification()
		{
			return Current.Text.GetTextJustification();
		}

		public void SetTextJustification(float fValue)
		{
			Format(t => t.TextJustification = fValue);
		}

		public Spacing GetRowSpacing()
		{
			return Current.Text.GetRowSpacing();
		}

		public void SetRowSpacing(bool bIsAbsoluteValue, float fValue)
		{
			Format(t => t.SetRowSpacing(bIsAbsoluteValue, fValue));
		}

		/// <summary>
		/// The row height the text needs (Width) and the height the row has (Height).
		/// </summary>
		public SizeF GetRowHeight()
		{
			return new SizeF(NeededHeight(_nRow), _lsRowHeight[_nRow]);
		}

		public void SetRowHeight(float fHeight)
		{
			foreach (int r in SelectedRows())
				_lsRowHeight[r] = fHeight;
			Changed();
		}

		public void FitRowHeight()
		{
			foreach (int r in SelectedRows())
				_lsRowHeight[r] = NeededHeight(r);
			Changed();
		}

		/// <summary>
		/// The column width the text needs (Width) and the width the column has (Height).
		/// </summary>
		public SizeF GetColumnWidth()
		{
			return new SizeF(NeededWidth(_nColumn), _lsColumnWidth[_nColumn]);
		}

		public void SetColumnWidth(float fWidth)
		{
			foreach (int c in SelectedColumns())
				_lsColumnWidth[c] = fWidth;
			Changed();
		}

		public void FitColumnWidth()
		{
			foreach (int c in SelectedColumns())
				_lsColumnWidth[c] = NeededWidth(c);
			Changed();
		}
		#endregion

		#region Rows and columns
		/// <summary>
		/// A row above the caret's row, as high as it.
		/// </summary>
		public void InsertRow()
		{
			LeaveCell();
			_lsRowHeight.Insert(_nRow, _lsRowHeight[_nRow]);
			_lsCell.InsertRange(_nRow * Columns, Enumerable.Range(0, Columns).Select(i => NewCell()));
			// A merged cell the new row cuts through covers it as well.
			for (int c = 0; c < Columns && _nRow > 0; c++)
			{
				int r0, c0;
				Owner(_nRow - 1, c, out r0, out c0);
				if (r0 + Cell(r0, c0).RowSpan - 1 >= _nRow)
				{
					Cell(_nRow, c).RowSpan = Cell(_nRow, c).ColumnSpan = 0;
					if (c == c0)
						Cell(r0, c0).RowSpan++;
				}
			}
			MoveTo(_nRow, _nColumn, false);
			Changed();
		}

		/// <summary>
		/// A column left of the caret's column, as wide as it.
		/// </summary>
		public void InsertColumn()
		{
			LeaveCell();
			int nColumns = Columns;
			_lsColumnWidth.Insert(_nColumn, _lsColumnWidth[_nColumn]);
			for (int r = Rows - 1; r >= 0; r--)
				_lsCell.Insert(r * nColumns + _nColumn, NewCell());
			for (int r = 0; r < Rows && _nColumn > 0; r++)
			{
				int r0, c0;
				Owner(r, _nColumn - 1, out r0, out c0);
				if (c0 + Cell(r0, c0).ColumnSpan - 1 >= _nColumn)
				{
					Cell(r, _nColumn).RowSpan = Cell(r, _nColumn).ColumnSpan = 0;
					if (r == r0)
						Cell(r0, c0).ColumnSpan++;
				}
			}
			MoveTo(_nRow, _nColumn, false);
			Changed();
		}

		/// <summary>
		/// Removes the selected rows; the last row stays.
		/// </summary>
		public void DeleteRow()
		{
			int nRow = SelectedRows().Min();
			LeaveCell();
			foreach (int r in SelectedRows().OrderByDescending(r => r).ToList())
			{
				if (Rows == 1)
					break;
				// Merged cells crossing the row lose it; one starting on it starts on the next.
				for (int c = 0; c < Columns; c++)
				{
					int r0, c0;
					Owner(r, c, out r0, out c0);
					TableCell tc = Cell(r0, c0);
					if (c != c0 || tc.RowSpan == 1)
						continue;
					if (r0 == r)
					{
						TableCell next = Cell(r + 1, c);
						next.Text = tc.Text;
						next.Align = tc.Align;
						next.ColumnSpan = tc.ColumnSpan;
						next.RowSpan = tc.RowSpan - 1;
					}
					else
					{
						tc.RowSpan--;
					}
				}
				_lsRowHeight.RemoveAt(r);
				_lsCell.RemoveRange(r * Columns, Columns);
			}
			MoveTo(Math.Min(nRow, Rows - 1), _nColumn, false);
			Changed();
		}

		/// <summary>
		/// Removes the selected columns; the last column stays.
		/// </summary>
		public void DeleteColumn()
		{
			int nColumn = SelectedColumns().Min();
			LeaveCell();
			foreach (int c in SelectedColumns().OrderByDescending(c => c).ToList())
			{
				if (Columns == 1)
					break;
				for (int r = 0; r < Rows; r++)
				{
					int r0, c0;
					Owner(r, c, out r0, out c0);
					TableCell tc = Cell(r0, c0);
					if (r != r0 || tc.ColumnSpan == 1)
						continue;
					if (c0 == c)
					{
						TableCell next = Cell(r, c + 1);
						next.Text = tc.Text;
						next.Align = tc.Align;
						next.RowSpan = tc.RowSpan;
						next.ColumnSpan = tc.ColumnSpan - 1;
					}
					else
					{
						tc.ColumnSpan--;
					}
				}
				int nColumns = Columns;
				for (int r = Rows - 1; r >= 0; r--)
					_lsCell.RemoveAt(r * nColumns + c);
				_lsColumnWidth.RemoveAt(c);
			}
			MoveTo(_nRow, Math.Min(nColumn, Columns - 1), false);
			Changed();
		}

		/// <summary>
		/// Several cells are selected, and no merged cell lies partly outside them.
		/// </summary>
		public bool CellsCanBeUnited()
		{
			if (_nRow == _nAnchorRow && _nColumn == _nAnchorColumn)
				return false;
			foreach (int r in SelectedRows())
			{
				foreach (int c in SelectedColumns())
				{
					int r0, c0;
					Owner(r, c, out r0, out c0);
					TableCell tc = Cell(r0, c0);
					if (!SelectedRows().Contains(r0) || !SelectedColumns().Contains(c0)
						|| !SelectedRows().Contains(r0 + tc.RowSpan - 1) || !SelectedColumns().Contains(c0 + tc.ColumnSpan - 1))
						return false;
				}
			}
			return true;
		}

		public bool CellsCanBeSplit()
		{
			return Current.RowSpan > 1 || Current.ColumnSpan > 1;
		}

		/// <summary>
		/// Merges the selected cells into the top-left one, which takes their texts, one paragraph
		/// each.
		/// </summary>
		public void UnionCells()
		{
			if (!CellsCanBeUnited())
				return;
			int r1 = SelectedRows().Min(), c1 = SelectedColumns().Min();
			LeaveCell();
			TableCell first = Cell(r1, c1);
			foreach (int r in SelectedRows())
			{
				foreach (int c in SelectedColumns())
				{
					TableCell tc = Cell(r, c);
					if (tc == first)
						continue;
					if (tc.Text.Length > 0)
					{
						first.Text.BeginEdit();
						first.Text.PasteString((first.Text.Length > 0 ? "\n" : "") + tc.Text.ToString(), false);
						first.Text.EndEdit();
					}
					tc.Text = NewCell().Text;
					tc.RowSpan = tc.ColumnSpan = 0;
				}
			}
			first.RowSpan = SelectedRows().Count();
			first.ColumnSpan = SelectedColumns().Count();
			MoveTo(r1, c1, false);
			Changed();
		}

		/// <summary>
		/// Makes the merged cell with the caret single cells again; its text stays in the first.
		/// </summary>
		public void SplitCells()
		{
			TableCell tc = Current;
			for (int r = _nRow; r < _nRow + tc.RowSpan; r++)
			{
				for (int c = _nColumn; c < _nColumn + tc.ColumnSpan; c++)
				{
					if (r != _nRow || c != _nColumn)
						Cell(r, c).RowSpan = Cell(r, c).ColumnSpan = 1;
				}
			}
			tc.RowSpan = tc.ColumnSpan = 1;
			_tableButtonCallBack?.Invoke();
			Changed();
		}

		/// <summary>
		/// Asks for the rules of the table and the shading of the selected cells: true when the
		/// dialog closed with OK.
		/// </summary>
		public bool SetBorderAndShading()
		{
			using (frmTableBorderShading frm = new frmTableBorderShading())
			{
				frm.Border = _bBorder;
				frm.BorderWidth = _fBorderWidth;
				frm.ShadingStyle = Current.Shading;
				if (frm.ShowDialog(_parent) != DialogResult.OK)
					return false;
				_bBorder = frm.Border;
				_fBorderWidth = frm.BorderWidth;
				foreach (TableCell tc in SelectedCells())
					tc.Shading = frm.ShadingStyle;
			}
			Changed();
			return true;
		}

		public void InitPropertyForm(ref SP_Editor.frmTableProperties frm)
		{
			frm.TableLocation = _pfLocation;
			frm.TableSize = GetBound().Size;
		}

		/// <summary>
		/// Moves the table, and stretches its rows and columns to the size asked for; rows still
		/// grow to hold their text.
		/// </summary>
		public void SetTalbeProperties(SP_Editor.frmTableProperties frm)
		{
			SizeF sf = Size;
			_pfLocation = frm.TableLocation;
			for (int c = 0; c < Columns; c++)
				_lsColumnWidth[c] *= frm.TableSize.Width / sf.Width;
			for (int r = 0; r < Rows; r++)
				_lsRowHeight[r] *= frm.TableSize.Height / sf.Height;
			Changed();
		}
		#endregion

		#region Find and replace
		/// <summary>
		/// Looks for s cell by cell from where the last search stopped: 1 when found (selected in
		/// its cell), 0 at the end, where the next search starts over.
		/// </summary>
		public int Find(string s, bool bWholeWord, bool bMatchCase)
		{
			for (; _nFindCell < _lsCell.Count; _nFindCell++)
			{
				if (_lsCell[_nFindCell].Text.Find(s, bWholeWord, bMatchCase) == 1)
				{
					_nFoundCell = _nFindCell;
					IsSelected = true;
					Invalidate();
					return 1;
				}
			}
			ResetFindStartIndex();
			return 0;
		}

		public int Replace(string s)
		{
			if (_nFoundCell < 0)
				return -1;
			int n = _lsCell[_nFoundCell].Text.Replace(s);
			_nFoundCell = -1;
			Changed();
			return n;
		}

		public void ResetFindStartIndex()
		{
			_nFindCell = 0;
			_nFoundCell = -1;
			foreach (TableCell tc in _lsCell)
				tc.Text.ResetFindStartIndex();
		}
		#endregion

		#region GBase
		public bool MyEquals(GTable a, GTable b)
		{
			return a._pfLocation == b._pfLocation && a._fAngle == b._fAngle && a._rftFlipType == b._rftFlipType
				&& a._lsCell.Count == b._lsCell.Count && a._lsRowHeight.SequenceEqual(b._lsRowHeight)
				&& a._lsColumnWidth.SequenceEqual(b._lsColumnWidth);
		}

		public override GBase Copy()
		{
			return GText.DeepCopy(this, _fZoom);
		}

		public override void Draw(Rectangle Rect, Graphics g)
		{
			Layout();
			GraphicsState gs = g.Save();
			// Set, not multiplied in: libgdiplus's MultiplyTransform draws nothing under a clip,
			// as a page's thumbnail has.
			g.Transform = GetMatrix(g.Transform);
			List<TableCell> selected = _bEditing && (_nRow != _nAnchorRow || _nColumn != _nAnchorColumn) ? SelectedCells() : new List<TableCell>();
			using (SolidBrush sb = new SolidBrush(Color.FromArgb(64, SystemColors.Highlight)))
			{
				for (int i = 0; i < _lsCell.Count; i++)
				{
					if (selected.Contains(_lsCell[i]))
						g.FillRectangle(sb, CellRect(i / Columns, i % Columns));
				}
			}
			// Unruled cells show a grey dashed grid while the table is edited.
			using (Pen pen = _bBorder ? new Pen(Color.Black, _fBorderWidth) : new Pen(Color.Gray, 0.5f) { DashStyle = DashStyle.Dash })
			{
				for (int i = 0; i < _lsCell.Count; i++)
				{
					RectangleF rf = CellRect(i / Columns, i % Columns);
					if (_lsCell[i].RowSpan == 0)
						continue;
					if (_lsCell[i].Shading >= 0)
					{
						using (HatchBrush hb = new HatchBrush(GText.ToHatchStyle((WndAPI.HatchStyles)_lsCell[i].Shading), Color.Black, Color.Transparent))
							g.FillRectangle(hb, rf);
					}
					if (_bBorder || _bEditing)
						g.DrawRectangle(pen, rf.X, rf.Y, rf.Width, rf.Height);
				}
			}
			foreach (TableCell tc in _lsCell)
				tc.Text.Draw(Rect, g);
			g.Restore(gs);
		}

		/// <summary>
		/// Printing draws the table as the screen does.
		/// </summary>
		public void OnPreparePrinting(Graphics g, Size size, Point ptOffset)
		{
			bool bEditing = _bEditing;
			_bEditing = false;
			Draw(new Rectangle(Point.Empty, size), g);
			_bEditing = bEditing;
		}

		/// <summary>
		/// The cells' texts row by row, each ended by '\a', as the export reads them.
		/// </summary>
		public override string ToString()
		{
			return string.Concat(_lsCell.Select(tc => tc.Text + "\a"));
		}

		public override bool PtInRgn(PointF point)
		{
			return GetBoundRect(2).Contains(ToLocal(point));
		}

		public override int HitTest(PointF point)
		{
			return PtInRgn(point) ? 0 : -1;
		}

		public override Region GetRgn()
		{
			GraphicsPath gp = new GraphicsPath();
			gp.AddRectangle(GetBoundRect(2));
			gp.Transform(GetMatrix());
			return new Region(gp);
		}

		public override GraphicsPath GetGraphicsPath()
		{
			GraphicsPath gp = new GraphicsPath();
			gp.AddRectangle(GetBound());
			return gp;
		}

		public override RectangleF GetBound()
		{
			Layout();
			return new RectangleF(_pfLocation, Size);
		}

		public override PointF GetLocation()
		{
			return _pfLocation;
		}

		public override SizeF GetSize()
		{
			return GetBound().Size;
		}

		public override void EndDrag(float cx, float cy)
		{
			_pfLocation.X += cx;
			_pfLocation.Y += cy;
			Layout();
		}

		public override void SetRect(RectangleF rf)
		{
			_pfLocation = rf.Location;
			Layout();
		}

		public override void SetForeColor(Color c)
		{
			foreach (TableCell tc in _lsCell)
				tc.Text.SetForeColor(c);
		}

		public override bool HasFillColor
		{
			get { return false; }
		}
		#endregion

		#region Helpers
		private TableCell NewCell()
		{
			TableCell tc = new TableCell();
			tc.Text = new GText(null, Point.Empty, _defaultFont);
			tc.Text.IsSelected = false;
			return tc;
		}

		private TableCell Cell(int nRow, int nColumn)
		{
			return _lsCell[nRow * Columns + nColumn];
		}

		/// <summary>
		/// Hands the main window's call backs to the cell texts.
		/// </summary>
		private void Wire()
		{
			foreach (TableCell tc in _lsCell)
			{
				tc.Text.FontCallBack = _fontCallBack;
				tc.Text.SelectionChangedCallBack = _textSelectionChangedCallBack;
			}
		}

		/// <summary>
		/// Ends the edit of the caret's cell before the cells are rearranged.
		/// </summary>
		private void LeaveCell()
		{
			Current.Text.EndEdit();
			_bEditing = false;
		}

		/// <summary>
		/// Puts the caret into another cell; bExtend keeps the other corner of the selection.
		/// </summary>
		private void MoveTo(int nRow, int nColumn, bool bExtend)
		{
			Wire();
			if (_state == null)
			{
				_state = SaveState();
				_lsUndo = new List<byte[]>();
				_lsRedo = new List<byte[]>();
				_undoRedoCallBack?.Invoke(0, 0);
			}
			if (nRow != _nRow || nColumn != _nColumn || !_bEditing)
			{
				if (_bEditing)
					Current.Text.EndEdit();
				_nRow = nRow;
				_nColumn = nColumn;
				_bEditing = true;
				Current.Text.BeginEdit();
				// Leaving a cell tidies its fonts, which is no step to undo.
				_state = SaveState();
			}
			if (!bExtend)
			{
				_nAnchorRow = nRow;
				_nAnchorColumn = nColumn;
			}
			_selectedCellsChangedCallBack?.Invoke(SelectedCells().Count);
			_tableButtonCallBack?.Invoke();
			Invalidate();
		}

		private IEnumerable<int> SelectedRows()
		{
			return Enumerable.Range(Math.Min(_nRow, _nAnchorRow), Math.Abs(_nRow - _nAnchorRow) + 1).Where(r => r < Rows);
		}

		private IEnumerable<int> SelectedColumns()
		{
			return Enumerable.Range(Math.Min(_nColumn, _nAnchorColumn), Math.Abs(_nColumn - _nAnchorColumn) + 1).Where(c => c < Columns);
		}

		private List<TableCell> SelectedCells()
		{
			return SelectedRows().SelectMany(r => SelectedColumns().Select(c => Cell(r, c))).ToList();
		}

		/// <summary>
		/// A format goes to the selection in the caret's cell, or to the whole text of every
		/// selected cell when several are.
		/// </summary>
		private void Format(Action<GText> change)
		{
			List<TableCell> ls = SelectedCells();
			if (ls.Count == 1)
			{
				change(Current.Text);
			}
			else
			{
				foreach (TableCell tc in ls)
				{
					tc.Text.EndEdit();
					change(tc.Text);
				}
				Current.Text.BeginEdit();
			}
			Changed();
		}

		/// <summary>
		/// The height the row's text needs, leaving out cells merged over several rows.
		/// </summary>
		private float NeededHeight(int nRow)
		{
			return Enumerable.Range(0, Columns).Where(c => Cell(nRow, c).RowSpan == 1).Select(c => Cell(nRow, c).Text.GetSize().Height)
				.DefaultIfEmpty(0).Max() + 2 * Padding;
		}

		private float NeededWidth(int nColumn)
		{
			return Enumerable.Range(0, Rows).Where(r => Cell(r, nColumn).ColumnSpan == 1).Select(r => Cell(r, nColumn).Text.GetSize().Width)
				.DefaultIfEmpty(0).Max() + 2 * Padding;
		}

		/// <summary>
		/// The cell's area, over all it covers when merged; empty for a covered cell.
		/// </summary>
		private RectangleF CellRect(int nRow, int nColumn)
		{
			TableCell tc = Cell(nRow, nColumn);
			return new RectangleF(_pfLocation.X + _lsColumnWidth.Take(nColumn).Sum(), _pfLocation.Y + _lsRowHeight.Take(nRow).Sum(),
				_lsColumnWidth.Skip(nColumn).Take(tc.ColumnSpan).Sum(), _lsRowHeight.Skip(nRow).Take(tc.RowSpan).Sum());
		}

		/// <summary>
		/// The top-left cell of the merged cell that covers nRow, nColumn (the cell itself when it
		/// is not covered).
		/// </summary>
		private void Owner(int nRow, int nColumn, out int r0, out int c0)
		{
			for (r0 = nRow; r0 >= 0; r0--)
			{
				for (c0 = nColumn; c0 >= 0; c0--)
				{
					TableCell tc = Cell(r0, c0);
					if (tc.RowSpan > 0 && r0 + tc.RowSpan > nRow && c0 + tc.ColumnSpan > nColumn)
						return;
				}
			}
			r0 = nRow;
			c0 = nColumn;
		}

		private RectangleF GetBoundRect(float fInflate)
		{
			RectangleF rf = new RectangleF(_pfLocation, Size);
			rf.Inflate(fInflate, fInflate);
			return rf;
		}

		private PointF ToLocal(PointF pf)
		{
			return GText.Untransform(GetMatrix(), pf);
		}

		private bool CellAt(PointF pf, out int nRow, out int nColumn)
		{
			Layout();
			pf = ToLocal(pf);
			nRow = nColumn = -1;
			if (!GetBoundRect(0).Contains(pf))
				return false;
			float y = _pfLocation.Y;
			for (nRow = 0; nRow < Rows - 1 && pf.Y >= y + _lsRowHeight[nRow]; nRow++)
				y += _lsRowHeight[nRow];
			float x = _pfLocation.X;
			for (nColumn = 0; nColumn < Columns - 1 && pf.X >= x + _lsColumnWidth[nColumn]; nColumn++)
				x += _lsColumnWidth[nColumn];
			Owner(nRow, nColumn, out nRow, out nColumn);
			return true;
		}

		/// <summary>
		/// The rule near pf: the column (bVertical) or row it ends.
		/// </summary>
		private bool LineAt(PointF pf, out bool bVertical, out int nLine)
		{
			const float fNear = 2f;
			pf = ToLocal(pf);
			RectangleF rf = GetBoundRect(fNear);
			float x = _pfLocation.X, y = _pfLocation.Y;
			for (nLine = 0; rf.Contains(pf) && nLine < Math.Max(Rows, Columns); nLine++)
			{
				x += nLine < Columns ? _lsColumnWidth[nLine] : float.NaN;
				y += nLine < Rows ? _lsRowHeight[nLine] : float.NaN;
				if (bVertical = Math.Abs(pf.X - x) <= fNear)
					return true;
				if (Math.Abs(pf.Y - y) <= fNear)
					return true;
			}
			bVertical = false;
			nLine = -1;
			return false;
		}

		/// <summary>
		/// The mouse event moved into the cell's text, so a press beside the text puts the caret
		/// at its nearest end.
		/// </summary>
		private static MouseEventArgs InText(TableCell tc, MouseEventArgs e)
		{
			RectangleF rf = tc.Text.GetBound();
			float x = Math.Max(rf.Left, Math.Min(rf.Right - 0.5f, e.X));
			float y = Math.Max(rf.Top, Math.Min(rf.Bottom - 0.5f, e.Y));
			return new MouseEventArgs(e.Button, e.Clicks, (int)Math.Round(x), (int)Math.Round(y), e.Delta);
		}

		/// <summary>
		/// Grows the rows to their text and places each text in its cell.
		/// </summary>
		private void Layout()
		{
			for (int r = 0; r < Rows; r++)
				_lsRowHeight[r] = Math.Max(_lsRowHeight[r], NeededHeight(r));
			// A merged cell's text that needs more room grows its last row.
			for (int i = 0; i < _lsCell.Count; i++)
			{
				TableCell tc = _lsCell[i];
				if (tc.RowSpan > 1)
				{
					float fMore = tc.Text.GetSize().Height + 2 * Padding - CellRect(i / Columns, i % Columns).Height;
					if (fMore > 0)
						_lsRowHeight[i / Columns + tc.RowSpan - 1] += fMore;
				}
			}
			for (int r = 0; r < Rows; r++)
			{
				for (int c = 0; c < Columns; c++)
				{
					TableCell tc = Cell(r, c);
					RectangleF cell = CellRect(r, c);
					cell.Inflate(-Padding, -Padding);
					SizeF sf = tc.Text.GetSize();
					int nAlign = (int)tc.Align;
					float x = cell.Left + (cell.Width - sf.Width) * (nAlign % 3) / 2;
					float y = cell.Top + (cell.Height - sf.Height) * (nAlign / 3) / 2;
					tc.Text.SetRect(new RectangleF(x, y, sf.Width, sf.Height));
				}
			}
		}

		/// <summary>
		/// After a change: lay out again, repaint, and while the table is edited record the state
		/// before it as an undo step when the change altered the table.
		/// </summary>
		private void Changed()
		{
			Layout();
			Invalidate();
			if (_state == null)
				return;
			byte[] state = SaveState();
			if (state.SequenceEqual(_state))
				return;
			_lsUndo.Add(_state);
			_lsRedo.Clear();
			_state = state;
			_undoRedoCallBack?.Invoke(_lsUndo.Count, _lsRedo.Count);
		}

		private byte[] SaveState()
		{
			BinaryFormatter bf = new BinaryFormatter();
			using (MemoryStream ms = new MemoryStream())
			{
				bf.Serialize(ms, new object[] { _lsCell, _lsRowHeight, _lsColumnWidth, _pfLocation, _bBorder, _fBorderWidth });
				return ms.ToArray();
			}
		}

		/// <summary>
		/// Goes back to the last state of from, which keeps the present one in to.
		/// </summary>
		private void Restore(List<byte[]> from, List<byte[]> to)
		{
			if (_state == null || from.Count == 0)
				return;
			to.Add(_state);
			_state = from[from.Count - 1];
			from.RemoveAt(from.Count - 1);
			object[] o;
			using (MemoryStream ms = new MemoryStream(_state))
				o = (object[])new BinaryFormatter().Deserialize(ms);
			_lsCell = (List<TableCell>)o[0];
			_lsRowHeight = (List<float>)o[1];
			_lsColumnWidth = (List<float>)o[2];
			_pfLocation = (PointF)o[3];
			_bBorder = (bool)o[4];
			_fBorderWidth = (float)o[5];
			_bEditing = false;
			int nRow, nColumn;
			Owner(Math.Min(_nRow, Rows - 1), Math.Min(_nColumn, Columns - 1), out nRow, out nColumn);
			MoveTo(nRow, nColumn, false);
			Layout();
			_undoRedoCallBack?.Invoke(_lsUndo.Count, _lsRedo.Count);
		}

		private void Invalidate()
		{
			if (_parent != null)
				_parent.Invalidate();
		}
		#endregion
	}
}
