/*
 * An embedded document item (Insert > Object, Edit > Advanced Paste): a Word document, or another
 * host's document shown by its file name, kept as RTF. It is edited in the main window's rich text
 * box (BeginEdit); when the box loses the focus the edited RTF is taken back, the box hidden and
 * APPClosedCallBack called, as the host program's closing once did. The item draws the document's
 * text in its rectangle, in the font of its first character.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace MyGraphics
{
	[Serializable()]
	public class GWord : GBase
	{
		private string _strRtf = "";
		private string _strFilePath = "";
		private string _strObjectType = "Word";
		private SizeF _sfSize = new SizeF(100, 30);
		[NonSerialized]
		private string _strText;
		[NonSerialized]
		private Font _font;
		[NonSerialized]
		private CommonCallBackHandler _appClosedCallBack;
		[NonSerialized]
		private RichTextBox _editor;

		public GWord()
		{
			this._nID = ObjectIDs.Word;
		}

		/// <summary>
		/// Opens a document file as an item: RTF as it is, any other file by its name. Null when the
		/// file does not exist.
		/// </summary>
		public static GWord Open(string path)
		{
			if (!File.Exists(path))
			{
				return null;
			}
			GWord word = new GWord();
			word._strFilePath = path;
			string s = File.ReadAllText(path, Encoding.Default);
			if (s.StartsWith("{\\rtf"))
			{
				word._strRtf = s;
			}
			else
			{
				using (RichTextBox rtb = new RichTextBox())
				{
					rtb.Text = Path.GetFileName(path);
					word._strRtf = rtb.Rtf;
				}
			}
			word.OnReload();
			using (Bitmap bmp = new Bitmap(1, 1))
			using (Graphics g = Graphics.FromImage(bmp))
			{
				SizeF sf = g.MeasureString(word._strText, word._font);
				word._sfSize = new SizeF(Math.Max(sf.Width, 20f), Math.Max(sf.Height, 20f));
			}
			return word;
		}

		public SizeF Size
		{
			get { return _sfSize; }
			set { _sfSize = value; }
		}

		public string ObjectType
		{
			get { return _strObjectType; }
			set { _strObjectType = value; }
		}

		public CommonCallBackHandler APPClosedCallBack
		{
			set { _appClosedCallBack = value; }
		}

		/// <summary>
		/// Shows the document in the rich text box over the item for editing. False if it can't be.
		/// </summary>
		public bool BeginEdit(RichTextBox box)
		{
			try
			{
				box.ReadOnly = false;
				// Shown before the document goes in: under Mono a box first shown after its RTF is
				// set drops the keys typed into it until it is clicked.
				box.Visible = true;
				box.Rtf = _strRtf;
				// The box is on the canvas: its location is in the canvas's client area, which is scrolled.
				box.Location = Point.Round(new PointF(_pfLocation.X * _fZoom, _pfLocation.Y * _fZoom))
					+ (System.Drawing.Size)((ScrollableControl)box.Parent).AutoScrollPosition;
				box.Size = System.Drawing.Size.Round(new SizeF(Math.Max(_sfSize.Width * _fZoom, 100f), Math.Max(_sfSize.Height * _fZoom, 40f)));
				_editor = box;
				box.Leave += new EventHandler(Editor_Leave);
				box.BringToFront();
				// The window's active control, so the window gives it the keyboard back when it is
				// activated again (after Insert > Object's dialog) instead of ending the edit.
				box.FindForm().ActiveControl = box;
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		private void Editor_Leave(object sender, EventArgs e)
		{
			RichTextBox box = _editor;
			box.Leave -= new EventHandler(Editor_Leave);
			_editor = null;
			_strRtf = ReadableRtf(box.Rtf);
			OnReload();
			box.Visible = false;
			box.ReadOnly = true;
			if (_appClosedCallBack != null)
			{
				_appClosedCallBack();
			}
		}

		/// <summary>
		/// Mono's rich text box writes a character above 0xFF as \' and its whole hex code, which
		/// it then reads back as other characters; such a code is written as \uN? here. Four
		/// digits are taken as one code (CJK text and its full-width punctuation); three only where
		/// they can't be a Latin-1 character's two and the next letter.
		/// </summary>
		private static string ReadableRtf(string rtf)
		{
			return Regex.Replace(rtf, @"\\'([0-9A-F]{3,4})", m => m.Groups[1].Length == 4 || Convert.ToInt32(m.Groups[1].Value.Substring(0, 2), 16) < 0x80
				? "\\u" + (short)Convert.ToInt32(m.Groups[1].Value, 16) + "?" : m.Value);
		}

		public bool MyEquals(GWord g1, GWord g2)
		{
			return g1._strRtf == g2._strRtf && g1._pfLocation == g2._pfLocation && g1._sfSize == g2._sfSize
				&& g1._fAngle == g2._fAngle && g1._rftFlipType == g2._rftFlipType;
		}

		/// <summary>
		/// Takes the text and the first character's font from the RTF, for drawing.
		/// </summary>
		public override void OnReload()
		{
			using (RichTextBox rtb = new RichTextBox())
			{
				rtb.Rtf = _strRtf;
				_strText = rtb.Text;
				rtb.Select(0, 0);
				_font = (Font)(rtb.SelectionFont ?? rtb.Font).Clone();
			}
		}

		public override void Draw(Rectangle Rect, Graphics g)
		{
			if (_strText == null)
			{
				OnReload();
			}
			GraphicsState gstate = g.Save();
			g.Transform = GetMatrix(g.Transform);
			RectangleF rect = new RectangleF(_pfLocation, _sfSize);
			g.FillRectangle(Brushes.White, rect);
			g.DrawString(_strText, _font, Brushes.Black, rect);
			if (this.IsSelected)
			{
				using (Pen p = new Pen(Color.Gray))
				{
					p.DashStyle = DashStyle.Dash;
					g.DrawRectangle(p, rect.X, rect.Y, rect.Width, rect.Height);
				}
			}
			g.Restore(gstate);
		}

		public override Region GetRgn()
		{
			RectangleF rect = new RectangleF(_pfLocation, _sfSize);
			rect.Inflate(2f, 2f);
			Region rgn = new Region(rect);
			rgn.Transform(this.GetMatrix());
			return rgn;
		}

		public override bool PtInRgn(PointF point)
		{
			return PointInRgn(GetRgn(), point);
		}

		public override int HitTest(PointF point)
		{
			return this.PointInRgn(this.GetRgn(), point) ? 0 : -1;
		}

		public override RectangleF GetBound()
		{
			return new RectangleF(_pfLocation, _sfSize);
		}

		public override void SetRect(RectangleF rf)
		{
			_pfLocation = rf.Location;
			_sfSize = rf.Size;
		}

		public override PointF GetLocation()
		{
			return new PointF(_pfLocation.X, _pfLocation.Y);
		}

		public override SizeF GetSize()
		{
			return new SizeF(_sfSize.Width, _sfSize.Height);
		}

		public override void EndDrag(float cx, float cy)
		{
			this._pfLocation.X += cx;
			this._pfLocation.Y += cy;
			this._bFirstMove = true;
		}

		public override GBase Copy()
		{
			GWord word = new GWord();
			word._bSelected = false;
			word._strRtf = this._strRtf;
			word._strFilePath = this._strFilePath;
			word._strObjectType = this._strObjectType;
			word._sfSize = this._sfSize;
			word._pfLocation = this._pfLocation;
			word._fAngle = this._fAngle;
			word._rftFlipType = this._rftFlipType;
			return word;
		}
	}
}
