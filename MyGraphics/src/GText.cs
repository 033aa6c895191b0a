/*
 * A text item: paragraphs of characters, each character with its own format (an index into
 * LSfontSet), placed at Position and sized to what it holds. It is typed into in place: the canvas
 * hands it characters (OnChar), keys (OnCmdKeyDown) and mouse events in page coordinates, and it
 * keeps a caret, a selection and its own undo list while it is edited, telling the toolbar the
 * font at the caret, the fonts of the selection and the undo depth through the call backs. Rows
 * break only where a paragraph ends. Text runs left to right, one row a paragraph, or, when
 * vertical, top to bottom in columns from right to left (UpDown), or as the horizontal text turned
 * a quarter to the right (Rotate). A position in the text counts its characters, with one more for
 * each paragraph break, as ToString writes them. One page unit is one point.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace MyGraphics
{
	[Serializable]
	public class GText : GBase
	{
		#region Variables
		private List<ParagraphItem> _paragraphs = new List<ParagraphItem>();
		private List<TFont> _lsFontSet = new List<TFont>();
		private bool _bVertical;
		private VerticalTextType _verticalType = VerticalTextType.UpDown;

		[NonSerialized]
		private Panel _parent;
		[NonSerialized]
		private FontCallBackHandler _fontCallBack;
		[NonSerialized]
		private SelectionChangedCallBackHandler _selectionChangedCallBack;
		[NonSerialized]
		private UndoRedoCallBackHandler _undoRedoCallBack;
		[NonSerialized]
		private ScrollHandler _scrollCallBack;
		[NonSerialized]
		private bool _bEditing;
		[NonSerialized]
		private bool _bMouseDown;
		/// <summary>
		/// The caret and the other end of the selection, as positions in the text.
		/// </summary>
		[NonSerialized]
		private int _nCaret;
		[NonSerialized]
		private int _nAnchor;
		/// <summary>
		/// The format of what is typed next.
		/// </summary>
		[NonSerialized]
		private TFont _typingFont;
		[NonSerialized]
		private List<TextState> _lsUndo;
		[NonSerialized]
		private List<TextState> _lsRedo;
		/// <summary>
		/// Where the next Find starts, and the match the last Find selected (-1: none).
		/// </summary>
		[NonSerialized]
		private int _nFindStart;
		[NonSerialized]
		private int _nFoundStart = -1;
		[NonSerialized]
		private int _nFoundLength;
		/// <summary>
		/// False until the characters are laid out, and after every change.
		/// </summary>
		[NonSerialized]
		private bool _bLaidOut;
		/// <summary>
		/// Size of the text laid out left to right, before a Rotate turn.
		/// </summary>
		[NonSerialized]
		private SizeF _sfLayout;
		[NonSerialized]
		private Dictionary<int, Font> _fontCache;

		private static Graphics _gMeasure;
		private static StringFormat _sfTypographic;

		/// <summary>
		/// A copy of what an undo step brings back.
		/// </summary>
		private class TextState
		{
			public List<ParagraphItem> Paragraphs;
			public List<TFont> Fonts;
			public bool Vertical;
			public VerticalTextType VerticalType;
			public int Caret;
		}
		#endregion

		#region Constructors
		public GText(Panel parent, Point pt)
			: this(parent, pt, new TFont(new Font("宋体", 12f)))
		{
		}

		public GText(Panel parent, Point pt, TFont font)
		{
			_nID = ObjectIDs.Text;
			_parent = parent;
			_pfLocation = pt;
			_typingFont = font.Copy();
			_lsFontSet.Add(font.Copy());
			_paragraphs.Add(new ParagraphItem());
			_bVertical = font.Vertical;
			_verticalType = font.VerticalType;
		}

		[OnDeserialized]
		private void OnDeserialized(StreamingContext sc)
		{
			_fZoom = 1;
			_nFoundStart = -1;
		}
		#endregion

		#region Properties
		public Panel Parent
		{
			get { return _parent; }
			set { _parent = value; }
		}
		public FontCallBackHandler FontCallBack { set { _fontCallBack = value; } }
		public SelectionChangedCallBackHandler SelectionChangedCallBack { set { _selectionChangedCallBack = value; } }
		public UndoRedoCallBackHandler UndoRedoCallBack { set { _undoRedoCallBack = value; } }
		public ScrollHandler ScrollCallBack { set { _scrollCallBack = value; } }

		public List<TFont> LSfontSet
		{
			get { return _lsFontSet; }
		}
		public List<ParagraphItem> paragraphitem
		{
			get { return _paragraphs; }
		}

		/// <summary>
		/// Positions in the text: the characters and the paragraph breaks.
		/// </summary>
		public int Length
		{
			get
			{
				int n = _paragraphs.Count - 1;
				foreach (ParagraphItem p in _paragraphs)
				{
					n += p.Chars.Count;
				}
				return n;
			}
		}

		/// <summary>
		/// A serial number is an item of its own (SerialNumber), never part of a text.
		/// </summary>
		public bool HasSN
		{
			get { return false; }
		}

		public Point Position
		{
			get { return Point.Round(_pfLocation); }
			set { _pfLocation = value; Changed(); }
		}

		public bool VerticalText
		{
			get { return _bVertical; }
		}
		public VerticalTextType VerticalType
		{
			get { return _verticalType; }
		}

		/// <summary>
		/// The format at the caret: what is typed next.
		/// </summary>
		public TFont CurrentFont
		{
			get { return TypingFont; }
		}

		public float FontSize { set { ApplyFormat(tf => tf.FontSize = value); } }
		public bool FontBold { set { ApplyFormat(tf => tf.Bold = value); } }
		public bool FontItalic { set { ApplyFormat(tf => tf.Italic = value); } }
		public bool FontUnderLine { set { ApplyFormat(tf => tf.UnderLine = value); } }
		public bool FontRim { set { ApplyFormat(tf => tf.Rim = value); } }
		public bool FontSuperscript { set { ApplyFormat(tf => { tf.Superscript = value; if (value) tf.Subscript = false; }); } }
		public bool FontSubscript { set { ApplyFormat(tf => { tf.Subscript = value; if (value) tf.Superscript = false; }); } }
		public string FamilyName { set { ApplyFormat(tf => tf.FamilyName = value); } }
		public Color FontColor { set { ApplyFormat(tf => tf.FontColor = value); } }
		public TextEffect TextEffect { set { ApplyFormat(tf => tf.Effect = value); } }

		/// <summary>
		/// Character spacing of the selection, or of the whole text when nothing is selected.
		/// </summary>
		public float TextJustification
		{
			set
			{
				PushUndo();
				foreach (CharItem ci in TargetChars())
				{
					ci.Spacing = value;
				}
				Changed();
			}
		}

		public override bool HasFillColor
		{
			get { return false; }
		}

		private TFont TypingFont
		{
			get
			{
				if (_typingFont == null)
				{
					_typingFont = FontAt(_nCaret).Copy();
				}
				return _typingFont;
			}
		}

		private List<TextState> Undos
		{
			get { return _lsUndo ?? (_lsUndo = new List<TextState>()); }
		}
		private List<TextState> Redos
		{
			get { return _lsRedo ?? (_lsRedo = new List<TextState>()); }
		}

		private int SelStart
		{
			get { return Math.Min(_nCaret, _nAnchor); }
		}
		private int SelEnd
		{
			get { return Math.Max(_nCaret, _nAnchor); }
		}

		/// <summary>
		/// The size on the page, after a Rotate turn.
		/// </summary>
		private SizeF Size
		{
			get
			{
				EnsureLayout();
				return IsRotated ? new SizeF(_sfLayout.Height, _sfLayout.Width) : _sfLayout;
			}
		}

		private bool IsRotated
		{
			get { return _bVertical && _verticalType == VerticalTextType.Rotate; }
		}
		private bool IsColumns
		{
			get { return _bVertical && _verticalType == VerticalTextType.UpDown; }
		}
		#endregion

		#region Editing
		public void BeginEdit()
		{
			BeginEdit(Length);
		}

		public void BeginEdit(Point pt)
		{
			BeginEdit(HitIndex(pt));
		}

		private void BeginEdit(int nIndex)
		{
			_bEditing = true;
			_nCaret = _nAnchor = nIndex;
			_typingFont = null;
			Undos.Clear();
			Redos.Clear();
			_undoRedoCallBack?.Invoke(0, 0);
			_fontCallBack?.Invoke(TypingFont);
			Invalidate();
		}

		public void EndEdit()
		{
			_bEditing = false;
			_bMouseDown = false;
			_nAnchor = _nCaret;
			Undos.Clear();
			Redos.Clear();
			CompactFonts();
			Changed();
		}

		public void ReFocus()
		{
			if (_parent != null)
			{
				_parent.Focus();
			}
			Invalidate();
		}

		public void DropSelection()
		{
			_nAnchor = _nCaret;
			Invalidate();
			SelectionChanged();
		}

		/// <summary>
		/// nChar is a character as WM_CHAR gives it: control codes 1 (select all), 3 (copy),
		/// 8 (backspace), 13 (new paragraph), 0x16 (paste) and 24 (cut); Esc is the host's.
		/// </summary>
		public void OnChar(uint nChar, uint nRepCnt, uint nFlags)
		{
			switch (nChar)
			{
				case 1:
					_nAnchor = 0;
					MoveCaret(Length, true);
					break;
				case 3:
					CopyToClipboard();
					break;
				case 24:
					if (CopyToClipboard())
					{
						PushUndo();
						DeleteSelection();
						Changed();
					}
					break;
				case 0x16:
					PasteFromClipboard();
					break;
				case 8:
					if (SelStart == SelEnd && _nCaret == 0)
						break;
					PushUndo();
					if (SelStart == SelEnd)
						_nAnchor = _nCaret - 1;
					DeleteSelection();
					Changed();
					break;
				case 13:
					InsertTyped("\n");
					break;
				default:
					if ((nChar >= 32 && nChar != 127) || nChar == 9)
					{
						InsertTyped(new string((char)nChar, (int)Math.Max(1, nRepCnt)));
					}
					break;
			}
		}

		/// <summary>
		/// nChar is a virtual key: the arrows, Home, End and Delete; Shift extends the selection.
		/// In vertical text the arrows follow what is seen: Up and Down walk the characters and Left
		/// goes on to the next column.
		/// </summary>
		public void OnCmdKeyDown(uint nChar, uint nRepCnt, uint nFlags)
		{
			bool bShift = (Control.ModifierKeys & Keys.Shift) == Keys.Shift;
			int nPara, nChar2;
			Locate(_nCaret, out nPara, out nChar2);
			switch ((Keys)nChar)
			{
				case Keys.Left:
					MoveCaret(_bVertical ? LineMove(_nCaret, 1) : _nCaret - 1, bShift);
					break;
				case Keys.Right:
					MoveCaret(_bVertical ? LineMove(_nCaret, -1) : _nCaret + 1, bShift);
					break;
				case Keys.Up:
					MoveCaret(_bVertical ? _nCaret - 1 : LineMove(_nCaret, -1), bShift);
					break;
				case Keys.Down:
					MoveCaret(_bVertical ? _nCaret + 1 : LineMove(_nCaret, 1), bShift);
					break;
				case Keys.Home:
					MoveCaret(_nCaret - nChar2, bShift);
					break;
				case Keys.End:
					MoveCaret(_nCaret - nChar2 + _paragraphs[nPara].Chars.Count, bShift);
					break;
				case Keys.Delete:
					if (SelStart == SelEnd && _nCaret >= Length)
						break;
					PushUndo();
					if (SelStart == SelEnd)
						_nAnchor = _nCaret + 1;
					DeleteSelection();
					Changed();
					break;
			}
		}

		/// <summary>
		/// Windows sends the composed characters as WM_CHAR; there is nothing to do around them.
		/// </summary>
		public void OnImeStartComposition()
		{
		}

		public void OnImeEndComposition()
		{
		}

		/// <summary>
		/// Inserts s at the caret, in place of the selection, in the format of what is typed next.
		/// bUndo records an undo step first.
		/// </summary>
		public void PasteString(string s, bool bUndo)
		{
			if (bUndo)
				PushUndo();
			DeleteSelection();
			_nCaret = _nAnchor = InsertText(_nCaret, s, FontIndexOf(TypingFont));
			Changed();
		}

		public void Undo()
		{
			if (Undos.Count == 0)
				return;
			Redos.Add(SaveState());
			RestoreState(Undos[Undos.Count - 1]);
			Undos.RemoveAt(Undos.Count - 1);
		}

		public void Redo()
		{
			if (Redos.Count == 0)
				return;
			Undos.Add(SaveState());
			RestoreState(Redos[Redos.Count - 1]);
			Redos.RemoveAt(Redos.Count - 1);
		}
		#endregion

		#region Mouse
		public void OnMouseDown(object sender, MouseEventArgs e)
		{
			if (!PtInRgn(new PointF(e.X, e.Y)))
			{
				if (_bEditing)
					EndHostEdit(_parent);
				return;
			}
			int nIndex = HitIndex(new Point(e.X, e.Y));
			// A right press inside the selection keeps it for the pop-up menu.
			if (e.Button == MouseButtons.Right && nIndex >= SelStart && nIndex <= SelEnd && SelStart != SelEnd)
				return;
			_bMouseDown = e.Button == MouseButtons.Left;
			MoveCaret(nIndex, (Control.ModifierKeys & Keys.Shift) == Keys.Shift);
		}

		public void OnMouseMove(object sender, MouseEventArgs e)
		{
			if (_bMouseDown && e.Button == MouseButtons.Left)
			{
				MoveCaret(HitIndex(new Point(e.X, e.Y)), true);
			}
		}

		public void OnMouseUp(object sender, MouseEventArgs e)
		{
			_bMouseDown = false;
		}

		/// <summary>
		/// Selects the word under the pointer: the characters around it up to a blank.
		/// </summary>
		public void OnMouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (!PtInRgn(new PointF(e.X, e.Y)))
				return;
			string s = ToString();
			int a = HitIndex(new Point(e.X, e.Y));
			int b = a;
			while (a > 0 && !char.IsWhiteSpace(s[a - 1]))
				a--;
			while (b < s.Length && !char.IsWhiteSpace(s[b]))
				b++;
			_nAnchor = a;
			MoveCaret(b, true);
		}
		#endregion

		#region Format
		public TFont GetFont(int nIndex)
		{
			return _lsFontSet[nIndex];
		}

		public void SetFontShading(bool bShading, WndAPI.HatchStyles style)
		{
			ApplyFormat(tf => { tf.Shading = bShading; tf.ShadingStyle = style; });
		}

		/// <summary>
		/// Gives every character the format tf, and the text tf's direction.
		/// </summary>
		public void SetFont(TFont tf)
		{
			int n = FontIndexOf(tf);
			foreach (ParagraphItem p in _paragraphs)
			{
				foreach (CharItem ci in p.Chars)
				{
					ci.FontIndex = n;
				}
			}
			_typingFont = tf.Copy();
			CompactFonts();
			SetDirectionQuiet(tf.Vertical, tf.VerticalType);
		}

		public void SetDirection(bool bVertical, VerticalTextType type)
		{
			PushUndo();
			SetDirectionQuiet(bVertical, type);
		}

		/// <summary>
		/// Changes the direction with no undo step.
		/// </summary>
		public void SetDirectionQuiet(bool bVertical, VerticalTextType type)
		{
			_bVertical = bVertical;
			_verticalType = type;
			Changed();
		}

		/// <summary>
		/// Row spacing of the paragraphs the selection touches, or of all of them; Valid is false
		/// when they differ.
		/// </summary>
		public Spacing GetRowSpacing()
		{
			List<ParagraphItem> ls = TargetParagraphs();
			Spacing sp = new Spacing();
			sp.Option = 0;
			sp.Scale = ls[0].RowScale;
			sp.Value = ls[0].RowValue;
			sp.Valid = ls.All(p => p.RowScale == sp.Scale && (sp.Scale != -1 || p.RowValue == sp.Value));
			return sp;
		}

		/// <summary>
		/// bIsAbsoluteValue: fValue is the distance from row to row in points; else a multiple of
		/// the row's own height.
		/// </summary>
		public void SetRowSpacing(bool bIsAbsoluteValue, float fValue)
		{
			PushUndo();
			SetRowSpacing(TargetParagraphs(), bIsAbsoluteValue, fValue);
		}

		public void SetRowSpacingAll(bool bIsAbsoluteValue, float fValue)
		{
			SetRowSpacing(_paragraphs, bIsAbsoluteValue, fValue);
		}

		private void SetRowSpacing(List<ParagraphItem> ls, bool bIsAbsoluteValue, float fValue)
		{
			foreach (ParagraphItem p in ls)
			{
				p.RowScale = bIsAbsoluteValue ? -1f : fValue;
				if (bIsAbsoluteValue)
					p.RowValue = fValue;
			}
			Changed();
		}

		/// <summary>
		/// Character spacing of the selection, or of the whole text; Valid is false when the
		/// characters differ.
		/// </summary>
		public Spacing GetTextJustification()
		{
			List<CharItem> ls = TargetChars();
			Spacing sp = new Spacing();
			sp.Option = 1;
			sp.Value = ls.Count > 0 ? ls[0].Spacing : 0f;
			sp.Valid = ls.All(ci => ci.Spacing == sp.Value);
			return sp;
		}

		public void SetTextJustificationAll(float fValue)
		{
			foreach (ParagraphItem p in _paragraphs)
			{
				foreach (CharItem ci in p.Chars)
				{
					ci.Spacing = fValue;
				}
			}
			Changed();
		}

		/// <summary>
		/// Scales the text so that it fills rt as far as it can without leaving it, and moves it
		/// to rt's top-left corner.
		/// </summary>
		public void FitToRect(Rectangle rt)
		{
			PushUndo();
			for (int i = 0; i < 2; i++)
			{
				SizeF sf = Size;
				if (sf.Width <= 0 || sf.Height <= 0)
					return;
				float f = Math.Min(rt.Width / sf.Width, rt.Height / sf.Height);
				foreach (TFont tf in _lsFontSet)
					tf.FontSize *= f;
				TypingFont.FontSize *= f;
				foreach (ParagraphItem p in _paragraphs)
				{
					p.RowValue *= f;
					foreach (CharItem ci in p.Chars)
						ci.Spacing *= f;
				}
				_pfLocation = rt.Location;
				Changed();
			}
		}

		public override void SetForeColor(Color c)
		{
			foreach (TFont tf in _lsFontSet)
				tf.FontColor = c;
			TypingFont.FontColor = c;
			Changed();
		}

		public override Color GetForeColor()
		{
			return _lsFontSet[0].FontColor;
		}

		public override Color[] GetColorAll()
		{
			return _lsFontSet.Select(tf => tf.FontColor).Distinct().ToArray();
		}
		#endregion

		#region Find and replace
		/// <summary>
		/// Looks for s from where the last search stopped; a match is selected and gives 1. No
		/// match gives 0 and starts the next search at the beginning again.
		/// </summary>
		public int Find(string s, bool bWholeWord, bool bMatchCase)
		{
			string text = ToString();
			StringComparison sc = bMatchCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
			int n = _nFindStart;
			while (n <= text.Length && (n = text.IndexOf(s, n, sc)) >= 0)
			{
				if (!bWholeWord || (IsWordBound(text, n - 1) && IsWordBound(text, n + s.Length)))
				{
					_nFoundStart = _nAnchor = n;
					_nFoundLength = s.Length;
					_nFindStart = _nCaret = n + s.Length;
					IsSelected = true;
					Invalidate();
					return 1;
				}
				n++;
			}
			ResetFindStartIndex();
			return 0;
		}

		/// <summary>
		/// Puts s in place of the last match Find selected: gives 1, or -1 when there is none.
		/// </summary>
		public int Replace(string s)
		{
			if (_nFoundStart < 0)
				return -1;
			PushUndo();
			int nFontIndex = FontIndexAtOrAfter(_nFoundStart);
			_nAnchor = _nFoundStart;
			_nCaret = _nFoundStart + _nFoundLength;
			DeleteSelection();
			_nCaret = _nAnchor = InsertText(_nFoundStart, s, nFontIndex);
			_nFindStart = _nCaret;
			_nFoundStart = -1;
			Changed();
			return 1;
		}

		public void ResetFindStartIndex()
		{
			_nFindStart = 0;
			_nFoundStart = -1;
		}

		private static bool IsWordBound(string s, int n)
		{
			return n < 0 || n >= s.Length || !char.IsLetterOrDigit(s[n]);
		}
		#endregion

		#region GBase
		public bool MyEquals(GText a, GText b)
		{
			return a._pfLocation == b._pfLocation && a._fAngle == b._fAngle && a._rftFlipType == b._rftFlipType
				&& a._bVertical == b._bVertical && a._verticalType == b._verticalType
				&& a._paragraphs.Count == b._paragraphs.Count && a._lsFontSet.Count == b._lsFontSet.Count;
		}

		public override GBase Copy()
		{
			return DeepCopy(this, _fZoom);
		}

		/// <summary>
		/// A copy of an item through the serialization documents use, at the view's zoom.
		/// </summary>
		internal static GBase DeepCopy(GBase item, float fZoom)
		{
			BinaryFormatter bf = new BinaryFormatter();
			using (MemoryStream ms = new MemoryStream())
			{
				bf.Serialize(ms, item);
				ms.Position = 0;
				GBase copy = (GBase)bf.Deserialize(ms);
				copy.Zoom(fZoom);
				return copy;
			}
		}

		public override string ToString()
		{
			return string.Join("\n", _paragraphs.Select(p => p.ToString()));
		}

		public override void Draw(Rectangle Rect, Graphics g)
		{
			EnsureLayout();
			GraphicsState gs = g.Save();
			// Set, not multiplied in: libgdiplus's MultiplyTransform draws nothing under a clip,
			// as a page's thumbnail has.
			Matrix m = g.Transform;
			m.Multiply(LocalMatrix());
			g.Transform = m;
			int n = 0;
			int a = SelStart;
			int b = SelEnd;
			foreach (ParagraphItem p in _paragraphs)
			{
				foreach (CharItem ci in p.Chars)
				{
					DrawChar(g, ci, n >= a && n < b);
					n++;
				}
				n++;
			}
			float fPixel = 1f / (_fZoom > 0 ? _fZoom : 1f);
			if (_bEditing || IsSelected)
			{
				using (Pen pen = new Pen(Color.Gray, fPixel))
				{
					pen.DashStyle = DashStyle.Dash;
					RectangleF rf = new RectangleF(PointF.Empty, _sfLayout);
					rf.Inflate(1, 1);
					g.DrawRectangle(pen, rf.X, rf.Y, rf.Width, rf.Height);
				}
			}
			if (_bEditing)
			{
				PointF[] caret = CaretLine(_nCaret);
				using (Pen pen = new Pen(Color.Black, fPixel))
				{
					g.DrawLine(pen, caret[0], caret[1]);
				}
			}
			g.Restore(gs);
		}

		public override bool PtInRgn(PointF point)
		{
			PointF pf = ToLocal(point);
			RectangleF rf = new RectangleF(PointF.Empty, _sfLayout);
			rf.Inflate(2, 2);
			return rf.Contains(pf);
		}

		/// <summary>
		/// 0 on the text (move), -1 off it.
		/// </summary>
		public override int HitTest(PointF point)
		{
			return PtInRgn(point) ? 0 : -1;
		}

		public override Region GetRgn()
		{
			return new Region(GetGraphicsPath(2));
		}

		public override GraphicsPath GetGraphicsPath()
		{
			return GetGraphicsPath(0);
		}

		private GraphicsPath GetGraphicsPath(float fInflate)
		{
			EnsureLayout();
			RectangleF rf = new RectangleF(PointF.Empty, _sfLayout);
			rf.Inflate(fInflate, fInflate);
			GraphicsPath gp = new GraphicsPath();
			gp.AddRectangle(rf);
			gp.Transform(LocalMatrix());
			return gp;
		}

		public override RectangleF GetBound()
		{
			return new RectangleF(_pfLocation, Size);
		}

		public override PointF GetLocation()
		{
			return _pfLocation;
		}

		public override SizeF GetSize()
		{
			return Size;
		}

		public override PointF Center
		{
			get
			{
				SizeF sf = Size;
				return new PointF(_pfLocation.X + sf.Width / 2, _pfLocation.Y + sf.Height / 2);
			}
		}

		public override void EndDrag(float cx, float cy)
		{
			_pfLocation.X += cx;
			_pfLocation.Y += cy;
		}

		public override void SetRect(RectangleF rf)
		{
			_pfLocation = rf.Location;
		}

		public override void OnReload()
		{
			_bLaidOut = false;
		}

		protected override void IsSeletedChanged(bool bNewValue)
		{
			// A text no longer selected shows no selected characters, as after a Find.
			if (!bNewValue && !_bEditing)
			{
				_nAnchor = _nCaret;
			}
		}
		#endregion

		#region Layout
		private static Graphics MeasureGraphics
		{
			get
			{
				if (_gMeasure == null)
				{
					_gMeasure = Graphics.FromImage(new Bitmap(1, 1));
				}
				return _gMeasure;
			}
		}

		private static StringFormat Typographic
		{
			get
			{
				if (_sfTypographic == null)
				{
					_sfTypographic = (StringFormat)StringFormat.GenericTypographic.Clone();
					_sfTypographic.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoClip;
				}
				return _sfTypographic;
			}
		}

		/// <summary>
		/// The GDI+ font a character is drawn with: one unit of its size a page unit (a point);
		/// superscript and subscript at two thirds of it.
		/// </summary>
		private static Font MakeDrawFont(TFont tf)
		{
			float fSize = Math.Max(tf.FontSize, 1f);
			if (tf.Superscript || tf.Subscript)
				fSize = fSize * 2 / 3;
			return new Font(tf.FamilyName, fSize, tf.BaseFont.Style, GraphicsUnit.Pixel);
		}

		private Font DrawFont(int nIndex)
		{
			if (_fontCache == null)
				_fontCache = new Dictionary<int, Font>();
			Font f;
			if (!_fontCache.TryGetValue(nIndex, out f))
			{
				f = MakeDrawFont(_lsFontSet[nIndex]);
				_fontCache[nIndex] = f;
			}
			return f;
		}

		/// <summary>
		/// Ascent and height of a row of the format tf, at its full size.
		/// </summary>
		private static void RowMetrics(TFont tf, out float fAscent, out float fHeight)
		{
			using (Font f = new Font(tf.FamilyName, Math.Max(tf.FontSize, 1f), tf.BaseFont.Style, GraphicsUnit.Pixel))
			{
				FontFamily ff = f.FontFamily;
				float fEm = ff.GetEmHeight(f.Style);
				fAscent = f.Size * ff.GetCellAscent(f.Style) / fEm;
				fHeight = f.Size * ff.GetLineSpacing(f.Style) / fEm;
			}
		}

		private static float GlyphAscent(Font f)
		{
			return f.Size * f.FontFamily.GetCellAscent(f.Style) / f.FontFamily.GetEmHeight(f.Style);
		}

		private void EnsureLayout()
		{
			if (!_bLaidOut)
			{
				Layout();
			}
		}

		/// <summary>
		/// Places every character: rows one under the other, or columns from the right.
		/// </summary>
		private void Layout()
		{
			if (_fontCache != null)
			{
				foreach (Font f in _fontCache.Values)
					f.Dispose();
				_fontCache.Clear();
			}
			int nCaretPara, nCaretChar;
			Locate(_nCaret, out nCaretPara, out nCaretChar);
			Dictionary<int, PointF> metrics = new Dictionary<int, PointF>();
			float fPos = 0;
			float fExtent = 1;
			float[] thickness = new float[_paragraphs.Count];
			for (int i = 0; i < _paragraphs.Count; i++)
			{
				ParagraphItem p = _paragraphs[i];
				float fAscent = 0, fDescent = 0, fA, fH;
				if (p.Chars.Count == 0)
				{
					RowMetrics(_bEditing && i == nCaretPara ? TypingFont : _lsFontSet[0], out fA, out fH);
					fAscent = fA;
					fDescent = fH - fA;
				}
				foreach (CharItem ci in p.Chars)
				{
					PointF pf;
					if (!metrics.TryGetValue(ci.FontIndex, out pf))
					{
						RowMetrics(_lsFontSet[ci.FontIndex], out fA, out fH);
						metrics[ci.FontIndex] = pf = new PointF(fA, fH);
					}
					fAscent = Math.Max(fAscent, pf.X);
					fDescent = Math.Max(fDescent, pf.Y - pf.X);
				}
				float fThick = fAscent + fDescent;
				thickness[i] = fThick;
				float fRun = 0;
				foreach (CharItem ci in p.Chars)
				{
					TFont tf = _lsFontSet[ci.FontIndex];
					Font f = DrawFont(ci.FontIndex);
					float w = MeasureGraphics.MeasureString(ci.Char.ToString(), f, PointF.Empty, Typographic).Width;
					if (IsColumns)
					{
						float fAdvance = Math.Max(f.Size, w);
						ci.Cell = new RectangleF(fPos, fRun, fThick, fAdvance);
						ci.Origin = new PointF(fPos + (fThick - w) / 2, fRun + (fAdvance - f.GetHeight(MeasureGraphics)) / 2);
						fRun += fAdvance + ci.Spacing;
					}
					else
					{
						float fShift = tf.Superscript ? -tf.FontSize * 0.35f : (tf.Subscript ? tf.FontSize * 0.15f : 0f);
						ci.Cell = new RectangleF(fRun, fPos, w, fThick);
						ci.Origin = new PointF(fRun, fPos + fAscent - GlyphAscent(f) + fShift);
						fRun += w + ci.Spacing;
					}
				}
				p.rowItems[0].Bound = IsColumns ? new RectangleF(fPos, 0, fThick, fRun) : new RectangleF(0, fPos, fRun, fThick);
				fExtent = Math.Max(fExtent, fRun);
				float fPitch = p.RowScale == -1f ? p.RowValue : fThick * p.RowScale;
				fPos += i == _paragraphs.Count - 1 ? fThick : fPitch;
			}
			if (IsColumns)
			{
				// Columns run from right to left: mirror them inside the width.
				foreach (ParagraphItem p in _paragraphs)
				{
					RowItem row = p.rowItems[0];
					float dx = fPos - row.Bound.Left - row.Bound.Width - row.Bound.Left;
					row.Bound.X += dx;
					foreach (CharItem ci in p.Chars)
					{
						ci.Cell.X += dx;
						ci.Origin.X += dx;
					}
				}
				_sfLayout = new SizeF(fPos, fExtent);
			}
			else
			{
				_sfLayout = new SizeF(fExtent, fPos);
			}
			_bLaidOut = true;
		}

		/// <summary>
		/// From the text's own coordinates to the page: position, the Rotate turn, and the item's
		/// rotation and mirror.
		/// </summary>
		private Matrix LocalMatrix()
		{
			EnsureLayout();
			Matrix m = GetMatrix();
			m.Translate(_pfLocation.X, _pfLocation.Y);
			if (IsRotated)
			{
				m.Translate(_sfLayout.Height, 0);
				m.Rotate(90);
			}
			return m;
		}

		private PointF ToLocal(PointF pf)
		{
			return Untransform(LocalMatrix(), pf);
		}

		/// <summary>
		/// A page point taken back through the matrix m.
		/// </summary>
		internal static PointF Untransform(Matrix m, PointF pf)
		{
			m.Invert();
			PointF[] pts = new PointF[] { pf };
			m.TransformPoints(pts);
			return pts[0];
		}

		/// <summary>
		/// A press outside the item being edited ends the edit as the Esc key does: the host's
		/// character handler ends it (and drops a text left empty).
		/// </summary>
		internal static void EndHostEdit(Panel parent)
		{
			if (parent != null)
			{
				MethodInfo mi = typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic);
				mi.Invoke(parent, new object[] { new KeyPressEventArgs((char)27) });
			}
		}

		/// <summary>
		/// The position nearest a page point.
		/// </summary>
		private int HitIndex(Point pt)
		{
			PointF pf = ToLocal(pt);
			int nPara = _paragraphs.Count - 1;
			for (int i = 0; i < _paragraphs.Count; i++)
			{
				RectangleF rf = _paragraphs[i].rowItems[0].Bound;
				if (IsColumns ? pf.X >= rf.Left : pf.Y < rf.Bottom)
				{
					nPara = i;
					break;
				}
			}
			return HitIndexInParagraph(nPara, pf);
		}

		private int HitIndexInParagraph(int nPara, PointF pf)
		{
			int k = 0;
			foreach (CharItem ci in _paragraphs[nPara].Chars)
			{
				float fMiddle = IsColumns ? ci.Cell.Top + ci.Cell.Height / 2 : ci.Cell.Left + ci.Cell.Width / 2;
				if ((IsColumns ? pf.Y : pf.X) < fMiddle)
					break;
				k++;
			}
			return IndexOf(nPara, k);
		}

		/// <summary>
		/// The caret's line at a position, in the text's own coordinates.
		/// </summary>
		private PointF[] CaretLine(int nIndex)
		{
			EnsureLayout();
			int p, k;
			Locate(nIndex, out p, out k);
			List<CharItem> chars = _paragraphs[p].Chars;
			RectangleF row = _paragraphs[p].rowItems[0].Bound;
			if (IsColumns)
			{
				float y = k < chars.Count ? chars[k].Cell.Top : (k > 0 ? chars[k - 1].Cell.Bottom : 0);
				return new PointF[] { new PointF(row.Left, y), new PointF(row.Right, y) };
			}
			float x = k < chars.Count ? chars[k].Cell.Left : (k > 0 ? chars[k - 1].Cell.Right : 0);
			return new PointF[] { new PointF(x, row.Top), new PointF(x, row.Bottom) };
		}

		/// <summary>
		/// The position one row (or column) before or after, nearest the caret's place in it.
		/// </summary>
		private int LineMove(int nIndex, int nDelta)
		{
			int p, k;
			Locate(nIndex, out p, out k);
			int q = p + nDelta;
			if (q < 0 || q >= _paragraphs.Count)
				return nIndex;
			PointF pf = CaretLine(nIndex)[0];
			return HitIndexInParagraph(q, pf);
		}

		internal static HatchStyle ToHatchStyle(WndAPI.HatchStyles hs)
		{
			switch ((int)hs)
			{
				case 0: return HatchStyle.Horizontal;
				case 1: return HatchStyle.Vertical;
				case 2: return HatchStyle.ForwardDiagonal;
				case 3: return HatchStyle.BackwardDiagonal;
				case 4: return HatchStyle.Cross;
				case 5: return HatchStyle.DiagonalCross;
				default: return HatchStyle.DarkDownwardDiagonal;
			}
		}

		/// <summary>
		/// One character with its shading, selection, effect and border.
		/// </summary>
		private void DrawChar(Graphics g, CharItem ci, bool bSelected)
		{
			TFont tf = _lsFontSet[ci.FontIndex];
			Font f = DrawFont(ci.FontIndex);
			RectangleF cell = ci.Cell;
			if (tf.Shading)
			{
				using (HatchBrush hb = new HatchBrush(ToHatchStyle(tf.ShadingStyle), Color.Black, Color.Transparent))
					g.FillRectangle(hb, cell);
			}
			if (bSelected)
			{
				using (SolidBrush sb = new SolidBrush(Color.FromArgb(96, SystemColors.Highlight)))
					g.FillRectangle(sb, cell);
			}
			string s = ci.Char.ToString();
			float fLine = Math.Max(0.5f, tf.FontSize / 30f);
			using (SolidBrush brush = new SolidBrush(tf.FontColor))
			{
				switch (tf.Effect)
				{
					case TextEffect.Shadow:
						float d = Math.Max(1f, tf.FontSize / 16f);
						g.DrawString(s, f, Brushes.Gray, ci.Origin.X + d, ci.Origin.Y + d, Typographic);
						g.DrawString(s, f, brush, ci.Origin, Typographic);
						break;
					case TextEffect.Outline:
					case TextEffect.Surround:
						using (GraphicsPath gp = new GraphicsPath())
						{
							gp.AddString(s, f.FontFamily, (int)f.Style, f.Size, ci.Origin, Typographic);
							if (tf.Effect == TextEffect.Outline)
							{
								using (Pen pen = new Pen(tf.FontColor, fLine))
									g.DrawPath(pen, gp);
							}
							else
							{
								// A line around the glyph, kept off it by a white band.
								using (Pen pen = new Pen(tf.FontColor, fLine * 6) { LineJoin = LineJoin.Round })
									g.DrawPath(pen, gp);
								using (Pen pen = new Pen(Color.White, fLine * 4) { LineJoin = LineJoin.Round })
									g.DrawPath(pen, gp);
								g.FillPath(brush, gp);
							}
						}
						break;
					default:
						g.DrawString(s, f, brush, ci.Origin, Typographic);
						break;
				}
			}
			if (tf.Rim)
			{
				using (Pen pen = new Pen(tf.FontColor, fLine))
					g.DrawRectangle(pen, cell.X, cell.Y, cell.Width, cell.Height);
			}
		}
		#endregion

		#region Helpers
		/// <summary>
		/// The paragraph and the place in it of a position.
		/// </summary>
		private void Locate(int nIndex, out int nPara, out int nChar)
		{
			nIndex = Math.Max(0, nIndex);
			for (nPara = 0; nPara < _paragraphs.Count - 1; nPara++)
			{
				int n = _paragraphs[nPara].Chars.Count;
				if (nIndex <= n)
					break;
				nIndex -= n + 1;
			}
			nChar = Math.Min(nIndex, _paragraphs[nPara].Chars.Count);
		}

		private int IndexOf(int nPara, int nChar)
		{
			int n = nChar;
			for (int i = 0; i < nPara; i++)
				n += _paragraphs[i].Chars.Count + 1;
			return n;
		}

		/// <summary>
		/// Inserts s at a position ('\n' breaks the paragraph) and gives the position after it.
		/// </summary>
		private int InsertText(int nIndex, string s, int nFontIndex)
		{
			int p, k;
			Locate(nIndex, out p, out k);
			List<CharItem> chars = _paragraphs[p].Chars;
			float fSpacing = k > 0 ? chars[k - 1].Spacing : (k < chars.Count ? chars[k].Spacing : 0f);
			foreach (char c in s.Replace("\r\n", "\n").Replace('\r', '\n'))
			{
				if (c == '\n')
				{
					ParagraphItem np = new ParagraphItem();
					np.RowScale = _paragraphs[p].RowScale;
					np.RowValue = _paragraphs[p].RowValue;
					np.Chars.AddRange(_paragraphs[p].Chars.Skip(k));
					_paragraphs[p].Chars.RemoveRange(k, _paragraphs[p].Chars.Count - k);
					_paragraphs.Insert(++p, np);
					k = 0;
				}
				else
				{
					_paragraphs[p].Chars.Insert(k++, new CharItem(c, nFontIndex, fSpacing));
				}
			}
			return IndexOf(p, k);
		}

		/// <summary>
		/// Removes the selected positions and puts the caret where they were.
		/// </summary>
		private void DeleteSelection()
		{
			int a = Math.Max(0, SelStart);
			int b = Math.Min(Length, SelEnd);
			_nCaret = _nAnchor = a;
			if (a >= b)
				return;
			int p1, k1, p2, k2;
			Locate(a, out p1, out k1);
			Locate(b, out p2, out k2);
			List<CharItem> first = _paragraphs[p1].Chars;
			if (p1 == p2)
			{
				first.RemoveRange(k1, k2 - k1);
				return;
			}
			first.RemoveRange(k1, first.Count - k1);
			first.AddRange(_paragraphs[p2].Chars.Skip(k2));
			_paragraphs.RemoveRange(p1 + 1, p2 - p1);
		}

		private void InsertTyped(string s)
		{
			PushUndo();
			DeleteSelection();
			_nCaret = _nAnchor = InsertText(_nCaret, s, FontIndexOf(TypingFont));
			Changed();
		}

		/// <summary>
		/// Moves the caret; bExtend keeps the other end of the selection where it is.
		/// </summary>
		private void MoveCaret(int nIndex, bool bExtend)
		{
			_nCaret = Math.Max(0, Math.Min(Length, nIndex));
			if (!bExtend)
				_nAnchor = _nCaret;
			_typingFont = null;
			Invalidate();
			ScrollToCaret();
			_fontCallBack?.Invoke(TypingFont);
			SelectionChanged();
		}

		/// <summary>
		/// The format of the character before a position, in its paragraph, else of the one after
		/// it, else of the nearest before it.
		/// </summary>
		private TFont FontAt(int nIndex)
		{
			int p, k;
			Locate(nIndex, out p, out k);
			List<CharItem> chars = _paragraphs[p].Chars;
			if (k > 0)
				return _lsFontSet[chars[k - 1].FontIndex];
			if (chars.Count > 0)
				return _lsFontSet[chars[0].FontIndex];
			for (int i = p - 1; i >= 0; i--)
			{
				if (_paragraphs[i].Chars.Count > 0)
					return _lsFontSet[_paragraphs[i].Chars.Last().FontIndex];
			}
			return _lsFontSet[0];
		}

		private int FontIndexAtOrAfter(int nIndex)
		{
			int p, k;
			Locate(nIndex, out p, out k);
			List<CharItem> chars = _paragraphs[p].Chars;
			return k < chars.Count ? chars[k].FontIndex : _lsFontSet.IndexOf(FontAt(nIndex));
		}

		/// <summary>
		/// The index of the format tf in the font list, added when it is not there.
		/// </summary>
		private int FontIndexOf(TFont tf)
		{
			for (int i = 0; i < _lsFontSet.Count; i++)
			{
				if (tf.MyEquals(tf, _lsFontSet[i]))
					return i;
			}
			_lsFontSet.Add(tf.Copy());
			return _lsFontSet.Count - 1;
		}

		/// <summary>
		/// Drops the formats no character uses; the first format stays for an empty text.
		/// </summary>
		private void CompactFonts()
		{
			List<TFont> ls = new List<TFont>();
			Dictionary<int, int> map = new Dictionary<int, int>();
			foreach (ParagraphItem p in _paragraphs)
			{
				foreach (CharItem ci in p.Chars)
				{
					int n;
					if (!map.TryGetValue(ci.FontIndex, out n))
					{
						n = ls.Count;
						map[ci.FontIndex] = n;
						ls.Add(_lsFontSet[ci.FontIndex]);
					}
					ci.FontIndex = n;
				}
			}
			if (ls.Count == 0)
				ls.Add(_typingFont != null ? _typingFont.Copy() : _lsFontSet[0]);
			_lsFontSet.Clear();
			_lsFontSet.AddRange(ls);
			_bLaidOut = false;
		}

		private List<CharItem> SelectedChars()
		{
			List<CharItem> ls = new List<CharItem>();
			int n = 0;
			foreach (ParagraphItem p in _paragraphs)
			{
				foreach (CharItem ci in p.Chars)
				{
					if (n >= SelStart && n < SelEnd)
						ls.Add(ci);
					n++;
				}
				n++;
			}
			return ls;
		}

		/// <summary>
		/// The selected characters, or all of them when nothing is selected.
		/// </summary>
		private List<CharItem> TargetChars()
		{
			return SelStart != SelEnd ? SelectedChars() : _paragraphs.SelectMany(p => p.Chars).ToList();
		}

		/// <summary>
		/// The paragraphs the selection touches, or all of them when nothing is selected.
		/// </summary>
		private List<ParagraphItem> TargetParagraphs()
		{
			if (SelStart == SelEnd)
				return _paragraphs;
			int p1, p2, k;
			Locate(SelStart, out p1, out k);
			Locate(SelEnd, out p2, out k);
			return _paragraphs.GetRange(p1, p2 - p1 + 1);
		}

		/// <summary>
		/// Changes the format of the selected characters and of what is typed next; a text not
		/// being edited changes all its characters.
		/// </summary>
		private void ApplyFormat(Action<TFont> change)
		{
			List<CharItem> ls = _bEditing ? SelectedChars() : TargetChars();
			if (ls.Count > 0)
			{
				PushUndo();
				foreach (CharItem ci in ls)
				{
					TFont tf = _lsFontSet[ci.FontIndex].Copy();
					change(tf);
					ci.FontIndex = FontIndexOf(tf);
				}
			}
			TFont typing = TypingFont.Copy();
			change(typing);
			_typingFont = typing;
			if (!_bEditing)
				CompactFonts();
			Changed();
			_fontCallBack?.Invoke(TypingFont);
			SelectionChanged();
		}

		private bool CopyToClipboard()
		{
			if (SelStart == SelEnd)
				return false;
			string s = ToString().Substring(SelStart, SelEnd - SelStart);
			DataObject data = new DataObject();
			data.SetData(typeof(List<CharItem>), SelectedChars().Select(ci => ci.Copy()).ToList());
			data.SetData(DataFormats.StringFormat, s);
			data.SetData(DataFormats.UnicodeText, s);
			Clipboard.SetDataObject(data, false);
			return true;
		}

		private void PasteFromClipboard()
		{
			IDataObject data = Clipboard.GetDataObject();
			string s = data == null ? null : (string)(data.GetData(DataFormats.UnicodeText) ?? data.GetData(DataFormats.StringFormat));
			if (string.IsNullOrEmpty(s) && data != null)
			{
				List<CharItem> ls = data.GetData(typeof(List<CharItem>)) as List<CharItem>;
				if (ls != null)
					s = new string(ls.Select(ci => ci.Char).ToArray());
			}
			if (!string.IsNullOrEmpty(s))
				PasteString(s, true);
		}

		private TextState SaveState()
		{
			TextState ts = new TextState();
			ts.Paragraphs = _paragraphs.Select(p =>
			{
				ParagraphItem np = new ParagraphItem();
				np.RowScale = p.RowScale;
				np.RowValue = p.RowValue;
				np.Chars.AddRange(p.Chars.Select(ci => ci.Copy()));
				return np;
			}).ToList();
			ts.Fonts = _lsFontSet.Select(tf => tf.Copy()).ToList();
			ts.Vertical = _bVertical;
			ts.VerticalType = _verticalType;
			ts.Caret = _nCaret;
			return ts;
		}

		private void RestoreState(TextState ts)
		{
			_paragraphs = ts.Paragraphs;
			_lsFontSet = ts.Fonts;
			_bVertical = ts.Vertical;
			_verticalType = ts.VerticalType;
			_nCaret = _nAnchor = Math.Min(ts.Caret, Length);
			_typingFont = null;
			_nFoundStart = -1;
			Changed();
			_fontCallBack?.Invoke(TypingFont);
		}

		/// <summary>
		/// Records an undo step while the text is edited.
		/// </summary>
		private void PushUndo()
		{
			if (!_bEditing)
				return;
			Undos.Add(SaveState());
			Redos.Clear();
		}

		/// <summary>
		/// After a change: lay out again, repaint, and tell the undo depth.
		/// </summary>
		private void Changed()
		{
			_bLaidOut = false;
			Invalidate();
			if (_bEditing)
			{
				ScrollToCaret();
				_undoRedoCallBack?.Invoke(Undos.Count, Redos.Count);
			}
		}

		private void Invalidate()
		{
			if (_parent != null)
				_parent.Invalidate();
		}

		private void SelectionChanged()
		{
			if (_selectionChangedCallBack == null)
				return;
			List<TFont> ls = new List<TFont>();
			foreach (CharItem ci in SelectedChars())
			{
				TFont tf = _lsFontSet[ci.FontIndex];
				if (!ls.Contains(tf))
					ls.Add(tf);
			}
			_selectionChangedCallBack(ls);
		}

		/// <summary>
		/// Scrolls the host so the caret is seen, and tells the new scroll position.
		/// </summary>
		private void ScrollToCaret()
		{
			if (_parent == null || !_parent.AutoScroll)
				return;
			PointF[] pts = CaretLine(_nCaret);
			LocalMatrix().TransformPoints(pts);
			Point pt = new Point((int)(pts[0].X * _fZoom), (int)(pts[0].Y * _fZoom));
			Point ptClient = new Point(pt.X + _parent.AutoScrollPosition.X, pt.Y + _parent.AutoScrollPosition.Y);
			Rectangle rc = _parent.ClientRectangle;
			if (rc.Contains(ptClient))
				return;
			_parent.AutoScrollPosition = new Point(Math.Max(0, pt.X - rc.Width / 2), Math.Max(0, pt.Y - rc.Height / 2));
			_scrollCallBack?.Invoke(_parent.AutoScrollPosition);
		}
		#endregion
	}
}
