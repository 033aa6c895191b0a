/*
 * A straight line between two points, drawn with a pen of a width, colour, dash style and
 * compound stripes. Turning and mirroring move the points themselves. Selected, it shows a handle on each end: dragging one (hit codes 1 and 2)
 * moves that end, dragging the line (hit code 0) moves both. The static DrawPreview and
 * GetPreviewRgn serve the line tool's rubber band, which is drawn twice to erase it.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MyGraphics
{
	[Serializable]
	public class Line : GBase
	{
		private PointF _pfFirst = PointF.Empty;
		private PointF _pfSecond = PointF.Empty;
		private Color _color = Color.Black;
		private float _fLineWidth = 1f;
		private DashStyle _dashStyle = DashStyle.Solid;
		private int _nCompoundArrayIndex = 0;

		public Line()
		{
			_nID = ObjectIDs.Line;
		}

		public override string Name
		{
			get { return "直线类"; }
		}

		#region 属性
		public Point FirstPoint
		{
			get { return Point.Round(_pfFirst); }
			set { _pfFirst = value; _pfLocation = _pfFirst; }
		}
		public Point SecondPoint
		{
			get { return Point.Round(_pfSecond); }
			set { _pfSecond = value; }
		}
		public Color Color
		{
			get { return _color; }
			set { _color = value; }
		}
		public override bool HasFillColor
		{
			get { return false; }
		}
		public override LineProperties LineProperty
		{
			get
			{
				LineProperties lp = new LineProperties();
				lp._bHasLine = true;
				lp._clrLine = _color;
				lp._dashStyle = _dashStyle;
				lp._nCompoundArrayIndex = _nCompoundArrayIndex;
				lp._fWidth = _fLineWidth;
				return lp;
			}
			set
			{
				// As the other items: width 0 or less and Color.Empty keep what is there.
				if (value._fWidth > 0f)
					_fLineWidth = Math.Max(1f, value._fWidth);
				if (value._clrLine != Color.Empty)
					_color = value._clrLine;
				_dashStyle = value._dashStyle;
				_nCompoundArrayIndex = value._nCompoundArrayIndex;
			}
		}
		public override PointF Center
		{
			get { return new PointF((_pfFirst.X + _pfSecond.X) / 2f, (_pfFirst.Y + _pfSecond.Y) / 2f); }
		}
		/// <summary>
		/// A line keeps no angle: setting one turns its two points about its centre by it.
		/// </summary>
		public override float Angle
		{
			get { return 0f; }
			set
			{
				Matrix m = new Matrix();
				m.RotateAt(value % 360, Center);
				PointF[] pfs = new PointF[] { _pfFirst, _pfSecond };
				m.TransformPoints(pfs);
				_pfFirst = pfs[0];
				_pfSecond = pfs[1];
				_pfLocation = _pfFirst;
			}
		}
		/// <summary>
		/// A line keeps no flip either: each mirror is made on its points, about its centre, so
		/// mirroring twice gives the line back.
		/// </summary>
		public override RotateFlipType FlipType
		{
			get { return RotateFlipType.RotateNoneFlipNone; }
			set
			{
				PointF c = Center;
				if (value == RotateFlipType.RotateNoneFlipX || value == RotateFlipType.Rotate180FlipNone)
				{
					_pfFirst.X = 2 * c.X - _pfFirst.X;
					_pfSecond.X = 2 * c.X - _pfSecond.X;
				}
				if (value == RotateFlipType.Rotate180FlipX || value == RotateFlipType.Rotate180FlipNone)
				{
					_pfFirst.Y = 2 * c.Y - _pfFirst.Y;
					_pfSecond.Y = 2 * c.Y - _pfSecond.Y;
				}
				_pfLocation = _pfFirst;
			}
		}
		#endregion

		#region 绘制
		private Pen CreatePen()
		{
			Pen pen = new Pen(_color, _fLineWidth);
			pen.DashStyle = _dashStyle;
			switch (_nCompoundArrayIndex)
			{
				case 1: pen.CompoundArray = new float[] { 0f, 0.35f, 0.65f, 1f }; break;
				case 2: pen.CompoundArray = new float[] { 0f, 0.2f, 0.4f, 1f }; break;
				case 3: pen.CompoundArray = new float[] { 0f, 0.6f, 0.8f, 1f }; break;
				case 4: pen.CompoundArray = new float[] { 0f, 0.15f, 0.35f, 0.65f, 0.85f, 1f }; break;
			}
			return pen;
		}

		public override void Draw(Rectangle Rect, Graphics g)
		{
			using (Pen pen = CreatePen())
			{
				g.DrawLine(pen, _pfFirst, _pfSecond);
			}
			if (IsSelected)
			{
				foreach (PointF pf in new PointF[] { _pfFirst, _pfSecond })
				{
					RectangleF rf = new RectangleF(pf.X - 3f, pf.Y - 3f, 6f, 6f);
					g.FillEllipse(Brushes.White, rf);
					g.DrawEllipse(Pens.Black, rf);
				}
			}
		}

		/// <summary>
		/// The rubber band of the line tool, inverted on the screen, so a second call with the same
		/// points takes it away. The points are in unzoomed client units.
		/// </summary>
		public static void DrawPreview(Graphics g, Point ptFirst, Point ptSecond, float zoom)
		{
			PointF[] pfs = new PointF[] { new PointF(ptFirst.X * zoom, ptFirst.Y * zoom), new PointF(ptSecond.X * zoom, ptSecond.Y * zoom) };
			WndAPI.DrawPoints32(g, pfs, 2, 1, Color.Black, WndAPI.DrawMode.R2_NOTXORPEN, false);
		}

		/// <summary>
		/// The area a rubber band between the two points covers, widened by nWidth and a margin.
		/// </summary>
		public static Region GetPreviewRgn(Point ptFirst, Point ptSecond, int nWidth)
		{
			RectangleF rf = WndAPI.RectAny(ptFirst, ptSecond);
			rf.Inflate(nWidth + 2, nWidth + 2);
			return new Region(rf);
		}
		#endregion

		#region 判断
		/// <summary>
		/// The band around the line, fHalf to each side of it and past each end.
		/// </summary>
		private Region GetBandRgn(PointF pf1, PointF pf2, float fHalf)
		{
			float dx = pf2.X - pf1.X, dy = pf2.Y - pf1.Y;
			float len = (float)Math.Sqrt(dx * dx + dy * dy);
			if (len < 0.001f)
			{
				return new Region(new RectangleF(pf1.X - fHalf, pf1.Y - fHalf, fHalf * 2, fHalf * 2));
			}
			float ux = dx / len * fHalf, uy = dy / len * fHalf;
			GraphicsPath gp = new GraphicsPath();
			gp.AddPolygon(new PointF[] {
				new PointF(pf1.X - ux - uy, pf1.Y - uy + ux),
				new PointF(pf2.X + ux - uy, pf2.Y + uy + ux),
				new PointF(pf2.X + ux + uy, pf2.Y + uy - ux),
				new PointF(pf1.X - ux + uy, pf1.Y - uy - ux) });
			return new Region(gp);
		}

		public override Region GetRgn()
		{
			Region rgn = GetBandRgn(_pfFirst, _pfSecond, _fLineWidth / 2f + 2f);
			if (IsSelected)
			{
				rgn.Union(new RectangleF(_pfFirst.X - 4f, _pfFirst.Y - 4f, 8f, 8f));
				rgn.Union(new RectangleF(_pfSecond.X - 4f, _pfSecond.Y - 4f, 8f, 8f));
			}
			return rgn;
		}

		public override bool PtInRgn(PointF point)
		{
			return GetRgn().IsVisible(point);
		}

		/// <summary>
		/// -1 off the line, 1 and 2 on the handles of the first and second point while selected,
		/// 0 on the line.
		/// </summary>
		public override int HitTest(PointF point)
		{
			if (!PtInRgn(point))
				return -1;
			if (IsSelected)
			{
				if (new RectangleF(_pfFirst.X - 4f, _pfFirst.Y - 4f, 8f, 8f).Contains(point))
					return 1;
				if (new RectangleF(_pfSecond.X - 4f, _pfSecond.Y - 4f, 8f, 8f).Contains(point))
					return 2;
			}
			return 0;
		}
		#endregion

		#region 拖曳及调整大小
		private void DrawOutline(Graphics g, PointF pf1, PointF pf2)
		{
			PointF[] pfs = new PointF[] { new PointF(pf1.X * _fZoom, pf1.Y * _fZoom), new PointF(pf2.X * _fZoom, pf2.Y * _fZoom) };
			WndAPI.DrawPoints32(g, pfs, 2, 1, Color.Black, WndAPI.DrawMode.R2_NOTXORPEN, false);
			if (_bFirstMove)
			{
				WndAPI.DrawPoints32(g, pfs, 2, 1, Color.Black, WndAPI.DrawMode.R2_NOTXORPEN, false);
				_bFirstMove = false;
			}
		}

		public override void DrawDragging(Graphics g, Point ptTopLeft, float cx, float cy)
		{
			float ox = ptTopLeft.X + cx, oy = ptTopLeft.Y + cy;
			DrawOutline(g, new PointF(_pfFirst.X + ox, _pfFirst.Y + oy), new PointF(_pfSecond.X + ox, _pfSecond.Y + oy));
		}

		public override void EndDrag(float cx, float cy)
		{
			_pfFirst.X += cx; _pfFirst.Y += cy;
			_pfSecond.X += cx; _pfSecond.Y += cy;
			_pfLocation = _pfFirst;
			_bFirstMove = true;
		}

		private void GetSizedPoints(float cx, float cy, int nHitTest, out PointF pf1, out PointF pf2)
		{
			pf1 = _pfFirst;
			pf2 = _pfSecond;
			if (nHitTest == 1)
				pf1 = new PointF(pf1.X + cx, pf1.Y + cy);
			else if (nHitTest == 2)
				pf2 = new PointF(pf2.X + cx, pf2.Y + cy);
		}

		public override void DrawSizing(Graphics g, Point ptTopLeft, float cx, float cy, int nHitTest, Keys key)
		{
			PointF pf1, pf2;
			GetSizedPoints(cx, cy, nHitTest, out pf1, out pf2);
			pf1.X += ptTopLeft.X; pf1.Y += ptTopLeft.Y;
			pf2.X += ptTopLeft.X; pf2.Y += ptTopLeft.Y;
			DrawOutline(g, pf1, pf2);
		}

		public override void EndSize(float cx, float cy, int nHitTest, Keys key)
		{
			GetSizedPoints(cx, cy, nHitTest, out _pfFirst, out _pfSecond);
			_pfLocation = _pfFirst;
			_bFirstMove = true;
		}
		#endregion

		#region 颜色
		public override void SetForeColor(Color c)
		{
			if (c != Color.Empty)
				_color = c;
		}
		public override Color GetForeColor()
		{
			return _color;
		}
		public override Color[] GetColorAll()
		{
			return new Color[] { _color };
		}
		#endregion

		#region 位置
		public override RectangleF GetBound()
		{
			RectangleF rf = WndAPI.RectAny(_pfFirst, _pfSecond);
			rf.Inflate(_fLineWidth / 2f, _fLineWidth / 2f);
			return rf;
		}

		public override PointF GetLocation()
		{
			return GetBound().Location;
		}

		public override SizeF GetSize()
		{
			return GetBound().Size;
		}

		/// <summary>
		/// Stretches the line so that its bound becomes rf; each end keeps its place in the bound.
		/// </summary>
		public override void SetRect(RectangleF rf)
		{
			RectangleF rfOld = GetBound();
			_pfFirst = MapPoint(_pfFirst, rfOld, rf);
			_pfSecond = MapPoint(_pfSecond, rfOld, rf);
			_pfLocation = _pfFirst;
		}

		private static PointF MapPoint(PointF pf, RectangleF rfFrom, RectangleF rfTo)
		{
			float fx = rfFrom.Width > 0 ? (pf.X - rfFrom.X) / rfFrom.Width : 0f;
			float fy = rfFrom.Height > 0 ? (pf.Y - rfFrom.Y) / rfFrom.Height : 0f;
			return new PointF(rfTo.X + fx * rfTo.Width, rfTo.Y + fy * rfTo.Height);
		}

		public override GraphicsPath GetGraphicsPath()
		{
			GraphicsPath gp = new GraphicsPath();
			gp.AddLine(_pfFirst, _pfSecond);
			return gp;
		}
		#endregion

		public override GBase Copy()
		{
			Line line = (Line)MemberwiseClone();
			line._bSelected = false;
			return line;
		}

		public bool MyEquals(Line l, Line l_b)
		{
			return l._pfFirst == l_b._pfFirst && l._pfSecond == l_b._pfSecond && l._color == l_b._color
				&& l._fLineWidth == l_b._fLineWidth && l._dashStyle == l_b._dashStyle
				&& l._nCompoundArrayIndex == l_b._nCompoundArrayIndex;
		}
	}
}
