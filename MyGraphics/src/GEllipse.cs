/*
 * Models an ellipse by its top-left _pfLocation and its _sfSize, plus an angle and flip type from
 * GBase that GetMatrix turns into a transform pivoting on that top-left point. Draw paints the
 * fill and then the outline under that transform. DrawDragging and DrawSizing paint rubber-band
 * outlines through WndAPI, and EndDrag or EndSize then commit the offset to the model. Hit testing
 * builds a region from the outline ring, which covers the whole interior only when the fill is not
 * Transparent, plus handle squares while selected. The preview methods clear the shared
 * _bFirstMove flag and the commit methods set it again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Collections.Generic;

namespace MyGraphics
{
	/// <summary>
	/// 椭圆类
	/// </summary>
	[Serializable]
	public class GEllipse : GBase
	{
		/// <summary>
		/// Pen.CompoundArray tables: values come in start/end pairs, as fractions of the pen width,
		/// so {0, 0.35, 0.65, 1} draws two bands with a gap between 0.35 and 0.65. They are
		/// NonSerialized, so OnReload must rebuild them after deserialization.
		/// </summary>
		[NonSerialized]
		float[] _fCompoundArray_0 = new float[]{0f, 1f};		
		[NonSerialized]
		float[] _fCompoundArray_1 = new float[]{0f, 0.35f, 0.65f, 1f};
		[NonSerialized]
		float[] _fCompoundArray_2 = new float[]{0f, 0.2f, 0.4f, 1f};		
		[NonSerialized]
		float[] _fCompoundArray_3 = new float[]{0f, 0.6f, 0.8f, 1f};		
		[NonSerialized]
		float[] _fCompoundArray_4 = new float[]{0f, 0.15f, 0.35f, 0.65f, 0.85f, 1f};		

		private float _fLineWidth = 1.0f;
		private Color _colorLine = Color.Black;
		private Color _colorFill = Color.Transparent;
		private DashStyle _dashStyle = DashStyle.Solid;
		private SizeF _sfSize = new SizeF(10, 10);
		/// <summary>
		/// Selects the compound table used in Draw: 1 to 4 pick a table, and 0 or any other value
		/// leaves the pen a single solid band.
		/// </summary>
		int _nCompoundArrayIndex = 0;
		public GEllipse()
		{
			_nID = ObjectIDs.Ellipse;
		}
		public override string Name { get { return "椭圆类";}}
		public float LineWidth
		{
			// Widths below 1 are raised to 1, so 0.5 or a negative value becomes 1.
			set { if (value < 1) _fLineWidth = 1; else _fLineWidth = value; }
			get { return _fLineWidth; }
		}
		public Color ForeColor
		{
			set { _colorLine = value; }
			get { return _colorLine; }
		}
		public Color FillColor
		{
			set { _colorFill = value; }
			get { return _colorFill; }
		}
		public override bool HasFillColor { get { return false; }}
		public DashStyle DashStyle
		{
			set { _dashStyle = value; }
			get { return _dashStyle; }
		}
		public SizeF Size
		{
			set { _sfSize = value; }
			get { return _sfSize; }
		}
		public float Width
		{
			set { _sfSize.Width = value; }
			get { return _sfSize.Width; }
		}
		public float Height
		{
			set { _sfSize.Height = value; }
			get { return _sfSize.Height; }
		}
		public override PointF Center
		{
			// Midpoint of the unrotated bounding box; the angle and flip are not applied.
			get { return new PointF(_pfLocation.X + _sfSize.Width / 2, _pfLocation.Y + _sfSize.Height / 2); }
		}

		public override LineProperties LineProperty { get 
			{
				return new LineProperties()
				{
					_bHasLine = true,
					_bCanSetColor = false,
					_clrLine = _colorLine,
					_dashStyle = _dashStyle,
					_nCompoundArrayIndex = _nCompoundArrayIndex,
					_fWidth = _fLineWidth,
					_bHasCap = false
				};
			} 
			set 
			{ 
				// A width of 0 or less leaves the current width unchanged, while a width between 0
				// and 1 is raised to 1.
				if (value._fWidth > 0f)
				{
					if (value._fWidth < 1f) _fLineWidth = 1; else _fLineWidth = value._fWidth; 
				}
				// Color.Empty means "keep the current colour", but the dash style and compound
				// index are always overwritten.
				if (value._clrLine != Color.Empty) _colorLine = value._clrLine;
				_dashStyle = value._dashStyle;
				_nCompoundArrayIndex = value._nCompoundArrayIndex;;
			} 
		}

		/// <summary>
		/// 直接使用“程序”绘制笔迹预览
		/// </summary>
		public static void DrawPreview(Graphics g, Point ptFirst, Point ptSecond, float zoom)
		{
			// Scales to screen space, rounding by adding 0.5 before truncating: with zoom 1.5, X =
			// 3 gives 4.5 + 0.5 = 5.
			if (zoom != 1.0f)
			{
				ptFirst.X = (int)(ptFirst.X * zoom + 0.5f);
				ptFirst.Y = (int)(ptFirst.Y * zoom + 0.5f);
				ptSecond.X = (int)(ptSecond.X * zoom + 0.5f);
				ptSecond.Y = (int)(ptSecond.Y * zoom + 0.5f);
			}
			WndAPI.Ellipse32(g, ptFirst, ptSecond, 2, g.Transform);
		}

		public override void Draw(Rectangle Rect, Graphics g)
		{
			// Saving the state lets the Restore at the end undo the rotation and flip transform
			// set on the next line, so later shapes draw unaffected. The base's GetMatrix(Matrix)
			// fits any view (a thumbnail's too); this class's own is for the zoomed drag outline.
			GraphicsState originalState = g.Save();
			g.Transform = base.GetMatrix(g.Transform);
			Pen pen = new Pen(_colorLine, _fLineWidth);
			if (_nCompoundArrayIndex == 0)
			{
			}
			else if (_nCompoundArrayIndex == 1)
			{
				pen.CompoundArray = _fCompoundArray_1;
			}
			else if (_nCompoundArrayIndex == 2)
			{
				pen.CompoundArray = _fCompoundArray_2;
			}
			else if (_nCompoundArrayIndex == 3)
			{
				pen.CompoundArray = _fCompoundArray_3;
			}
			else if (_nCompoundArrayIndex == 4)
			{
				pen.CompoundArray = _fCompoundArray_4;
			}
			pen.DashStyle = _dashStyle;

			RectangleF rectangle = new RectangleF(_pfLocation, _sfSize);
			// The fill is painted before the outline so the pen stroke stays on top.
			using (SolidBrush brush = new SolidBrush(_colorFill))
			{
				g.FillEllipse(brush, rectangle);
			}
			g.DrawEllipse(pen, rectangle);
			pen.Dispose();

			// The handles are drawn while the shape's transform is still active, so they rotate
			// and flip with the ellipse.
			if (IsSelected)
			{
				ShowSelectedPoint(g);
			}
			g.Restore(originalState);
		}
		private void ShowSelectedPoint(Graphics g)
		{
			// Eight white circles of radius 3 mark the four corners and the four edge midpoints of
			// the unrotated box; the caller's transform positions them.
			SizeF s = Size;
			PointF pt = _pfLocation;
			float deference = 1f;
			RectangleF rect = RectangleF.Empty;
			Pen pen = new Pen(Brushes.Black, deference);

			pt = _pfLocation;
			rect = new RectangleF(pt, new SizeF(0, 0));
			rect.Inflate(deference * 3f, deference * 3f);
			g.FillEllipse(Brushes.White, rect);
			g.DrawEllipse(pen, rect);

			pt = _pfLocation;
			pt.X += s.Width / 2f;
			rect = new RectangleF(pt, new SizeF(0, 0));
			rect.Inflate(deference * 3f, deference * 3f);
			g.FillEllipse(Brushes.White, rect);
			g.DrawEllipse(pen, rect);

			pt = _pfLocation;
			pt.X += s.Width;
			rect = new RectangleF(pt, new SizeF(0, 0));
			rect.Inflate(deference * 3f, deference * 3f);
			g.FillEllipse(Brushes.White, rect);
			g.DrawEllipse(pen, rect);

			pt = _pfLocation;
			pt.Y += s.Height / 2f;
			rect = new RectangleF(pt, new SizeF(0, 0));
			rect.Inflate(deference * 3f, deference * 3f);
			g.FillEllipse(Brushes.White, rect);
			g.DrawEllipse(pen, rect);

			pt = _pfLocation;
			pt.Y += s.Height;
			rect = new RectangleF(pt, new SizeF(0, 0));
			rect.Inflate(deference * 3f, deference * 3f);
			g.FillEllipse(Brushes.White, rect);
			g.DrawEllipse(pen, rect);

			pt = _pfLocation;
			pt.X += s.Width / 2f;
			pt.Y += s.Height;
			rect = new RectangleF(pt, new SizeF(0, 0));
			rect.Inflate(deference * 3f, deference * 3f);
			g.FillEllipse(Brushes.White, rect);
			g.DrawEllipse(pen, rect);

			pt = _pfLocation;
			pt.X += s.Width;
			pt.Y += s.Height;
			rect = new RectangleF(pt, new SizeF(0, 0));
			rect.Inflate(deference * 3f, deference * 3f);
			g.FillEllipse(Brushes.White, rect);
			g.DrawEllipse(pen, rect);

			pt = _pfLocation;
			pt.X += s.Width;
			pt.Y += s.Height / 2f;
			rect = new RectangleF(pt, new SizeF(0, 0));
			rect.Inflate(deference * 3f, deference * 3f);
			g.FillEllipse(Brushes.White, rect);
			g.DrawEllipse(pen, rect);
			pen.Dispose();
		}

		public override void DrawDragging(Graphics g, Point ptTopLeft, float cx, float cy)
		{
			RectangleF rect = new RectangleF(_pfLocation.X, _pfLocation.Y, _sfSize.Width, _sfSize.Height);
			// The model rectangle is scaled by the zoom here, and the drag offset is scaled the
			// same way in the translation below.
			if (_fZoom != 1.0f)
			{
				rect.X *= _fZoom;
				rect.Y *= _fZoom;
				rect.Width *= _fZoom;
				rect.Height *= _fZoom;
			}

			Matrix m = GetMatrix(g.Transform);
			m.Translate((ptTopLeft.X + cx) * _fZoom, (ptTopLeft.Y + cy) * _fZoom, MatrixOrder.Append);
			WndAPI.Ellipse32(g, Point.Truncate(rect.Location), new Point((int)rect.Right, (int)rect.Bottom), 2, m);

			// Only the first preview after a commit draws the outline a second time; the flag
			// stays false until EndDrag or EndSize sets it again.
			if (_bFirstMove)
			{
				WndAPI.Ellipse32(g, Point.Truncate(rect.Location), new Point((int)rect.Right, (int)rect.Bottom), 2, m);
				_bFirstMove = false;
			}
		}
		public override void DrawSizing(Graphics g, Point ptTopLeft, float cx, float cy, int nHitTest, Keys key)
		{
			RectangleF rect = new RectangleF(_pfLocation.X, _pfLocation.Y, _sfSize.Width, _sfSize.Height);
			// The preview works on the rectangle moved by ptTopLeft, while EndSize works on the
			// model rectangle without that offset.
			rect.Offset(ptTopLeft.X, ptTopLeft.Y);
			PointF[] pf = SizeRectangleF(GetRectanglePoints(rect), nHitTest, cx, cy, _fAngle, _rftFlipType);
			// Only an exact Keys.ShiftKey value triggers MakeRectangle; any other key state or
			// modifier combination leaves the points as sized.
			if (key == Keys.ShiftKey) pf = MakeRectangle(pf, nHitTest, _fAngle);

			for (int i = 0; i < pf.Length; i++)
			{
				pf[i].X *= _fZoom;
				pf[i].Y *= _fZoom;
			}
			// R2_NOTXORPEN inverts the pixels it draws over, so drawing the same points again
			// restores the screen.
			WndAPI.DrawPoints32(g, pf, 2, 1, Color.Black, WndAPI.DrawMode.R2_NOTXORPEN);

			if (_bFirstMove)
			{
				WndAPI.DrawPoints32(g, pf, 2, 1, Color.Black, WndAPI.DrawMode.R2_NOTXORPEN);
				_bFirstMove = false;
			}
		}

		/// <summary>
		/// Builds the clickable area of the outline. The outer ellipse grows by half the pen width
		/// plus fAdditional; with width 2 and fAdditional 1 it grows by 2 on each side. ToSize
		/// truncates the size, so 10.7 becomes 10.
		/// </summary>
		Region GetEllipseRgn(float fLineWidth, float fAdditional)
		{
			RectangleF rectangle = new RectangleF(_pfLocation, _sfSize.ToSize());

			rectangle.Inflate(fLineWidth / 2 + fAdditional, fLineWidth / 2 + fAdditional);

			GraphicsPath path = new GraphicsPath();
			path.AddEllipse(rectangle);
			path.CloseFigure();

			Region rgn = new Region(path);

			// With a Transparent fill, an inner ellipse shrunk by the full width plus fAdditional
			// (3 in the example) is cut out, so clicks in the empty middle miss the shape.
			if (_colorFill == Color.Transparent)
			{
				rectangle = new RectangleF(_pfLocation, _sfSize.ToSize());
				rectangle.Inflate(-(fLineWidth + fAdditional), -(fLineWidth + fAdditional));
				GraphicsPath path1 = new GraphicsPath();
				path1.AddEllipse(rectangle);
				path1.CloseFigure();
				
				rgn.Exclude(path1);
			}

			// The region is built in unrotated coordinates and then taken through the same
			// rotation and flip that Draw applies.
			rgn.Transform(this.GetMatrix());
			return rgn;
		}

		/// <summary>
		/// Each handle gets an 8x8 square (Inflate 4), slightly larger than the radius-3 circle
		/// drawn for it, so handles are easier to grab.
		/// </summary>
		Region GetSelectedPointRegion()
		{
			// The region starts empty so the unions below hold only the handle squares.
			Region rgn = new Region(Rectangle.Empty);
			SizeF s = Size;
			PointF pt = _pfLocation;
			float deference = 1f;
			RectangleF rect = RectangleF.Empty;

			pt = _pfLocation;
			rect = new RectangleF(pt, new SizeF(0, 0));
			rect.Inflate(deference * 4f, deference * 4f);
			rgn.Union(rect);			

			pt = _pfLocation;
			pt.X += s.Width / 2f;
			rect = new RectangleF(pt, new SizeF(0, 0));
			rect.Inflate(deference * 4f, deference * 4f);
			rgn.Union(rect);			
			rgn.Union(rect);			

			pt = _pfLocation;
			pt.X += s.Width;
			rect = new RectangleF(pt, new SizeF(0, 0));
			rect.Inflate(deference * 4f, deference * 4f);
			rgn.Union(rect);			

			pt = _pfLocation;
			pt.Y += s.Height / 2f;
			rect = new RectangleF(pt, new SizeF(0, 0));
			rect.Inflate(deference * 4f, deference * 4f);
			rgn.Union(rect);			

			pt = _pfLocation;
			pt.Y += s.Height;
			rect = new RectangleF(pt, new SizeF(0, 0));
			rect.Inflate(deference * 4f, deference * 4f);
			rgn.Union(rect);			

			pt = _pfLocation;
			pt.X += s.Width / 2f;
			pt.Y += s.Height;
			rect = new RectangleF(pt, new SizeF(0, 0));
			rect.Inflate(deference * 4f, deference * 4f);
			rgn.Union(rect);			
			rgn.Union(rect);			

			pt = _pfLocation;
			pt.X += s.Width;
			pt.Y += s.Height;
			rect = new RectangleF(pt, new SizeF(0, 0));
			rect.Inflate(deference * 4f, deference * 4f);
			rgn.Union(rect);			

			pt = _pfLocation;
			pt.X += s.Width;
			pt.Y += s.Height / 2f;
			rect = new RectangleF(pt, new SizeF(0, 0));
			rect.Inflate(deference * 4f, deference * 4f);
			rgn.Union(rect);			


			rgn.Transform(GetMatrix());
			return rgn;
		}
		public override Region GetRgn()
		{
			// fAdditional of 1 widens the clickable ring by one unit beyond the visible stroke on
			// each side.
			Region rgn = GetEllipseRgn(_fLineWidth, 1f);

			if (IsSelected)
			{
				rgn.Union(GetSelectedPointRegion());
			}

			return rgn;
		}
		public override bool PtInRgn(PointF point)
		{
			return PointInRgn(GetRgn(), point);
		}

		public override int HitTest(PointF point)
		{
			Region rgn = GetRgn();
			// This cheap rejection against the full region (ring plus handles) runs before any
			// handle test.
			if (!PointInRgn(rgn, point)) return (int)GHitTestInfo.Nothing;

			// Handle squares are checked in a fixed order and the first square that contains the
			// point wins, so on a small ellipse with overlapping squares the earlier handle is
			// reported.
			if (IsSelected)
			{
				SizeF s = Size;
				PointF pt = _pfLocation;
				float deference = 1f;
				RectangleF rect = RectangleF.Empty;

				pt = _pfLocation;
				rect = new RectangleF(pt, new SizeF(0, 0));
				rect.Inflate(deference * 4f, deference * 4f);
				if (rect.Contains(point)) return (int)GHitTestInfo.TopLeft;

				pt = _pfLocation;
				pt.X += s.Width / 2f;
				pt = TransformPointF(pt);
				rect = new RectangleF(pt, new SizeF(0, 0));
				rect.Inflate(deference * 4f, deference * 4f);
				if (rect.Contains(point)) return (int)GHitTestInfo.MiddleTop;

				pt = _pfLocation;
				pt.X += s.Width;
				pt = TransformPointF(pt);
				rect = new RectangleF(pt, new SizeF(0, 0));
				rect.Inflate(deference * 4f, deference * 4f);
				if (rect.Contains(point)) return (int)GHitTestInfo.TopRight;

				pt = _pfLocation;
				pt.Y += s.Height / 2f;
				pt = TransformPointF(pt);
				rect = new RectangleF(pt, new SizeF(0, 0));
				rect.Inflate(deference * 4f, deference * 4f);
				if (rect.Contains(point)) return (int)GHitTestInfo.MiddleLeft;

				pt = _pfLocation;
				pt.Y += s.Height;
				pt = TransformPointF(pt);
				rect = new RectangleF(pt, new SizeF(0, 0));
				rect.Inflate(deference * 4f, deference * 4f);
				if (rect.Contains(point)) return (int)GHitTestInfo.BottomLeft;

				pt = _pfLocation;
				pt.X += s.Width / 2f;
				pt.Y += s.Height;
				pt = TransformPointF(pt);
				rect = new RectangleF(pt, new SizeF(0, 0));
				rect.Inflate(deference * 4f, deference * 4f);
				if (rect.Contains(point)) return (int)GHitTestInfo.MiddleBottom;

				pt = _pfLocation;
				pt.X += s.Width;
				pt.Y += s.Height;
				pt = TransformPointF(pt);
				rect = new RectangleF(pt, new SizeF(0, 0));
				rect.Inflate(deference * 4f, deference * 4f);
				if (rect.Contains(point)) return (int)GHitTestInfo.BottomRight;

				pt = _pfLocation;
				pt.X += s.Width;
				pt.Y += s.Height / 2f;
				pt = TransformPointF(pt);
				rect = new RectangleF(pt, new SizeF(0, 0));
				rect.Inflate(deference * 4f, deference * 4f);
				if (rect.Contains(point)) return (int)GHitTestInfo.MiddleRight;
			}

			// When no handle matched, the point still counts as a body hit only if it lies in the
			// ring, or in the interior when the ellipse has a fill.
			rgn = GetEllipseRgn(_fLineWidth, 1f);
			if (PointInRgn(rgn, point)) return (int)GHitTestInfo.Normal;
			else return (int)GHitTestInfo.Nothing;
		}
		public override void EndDrag(float cx, float cy)
		{
			// Commits the drag offset; cx and cy are in model units and are not scaled by the zoom
			// here.
			_pfLocation.X += cx;
			_pfLocation.Y += cy;
			_bFirstMove = true;
		}
		public override void EndSize(float cx, float cy, int nHitTest, Keys key)
		{
			RectangleF rect = new RectangleF(_pfLocation.X, _pfLocation.Y, _sfSize.Width, _sfSize.Height);
			// The same corner computation as DrawSizing, but on the model rectangle, so the
			// committed shape matches the last preview apart from the screen offset and zoom.
			PointF[] pf = SizeRectangleF(GetRectanglePoints(rect), nHitTest, cx, cy, _fAngle, _rftFlipType);
			if (key == Keys.ShiftKey) pf = MakeRectangle(pf, nHitTest, _fAngle);

			// pf[0] becomes the new top-left; width is the distance pf[0]-pf[1] and height the
			// distance pf[0]-pf[3], so the result is correct even when the sized corners are
			// rotated.
			this._pfLocation = pf[0];
			// Both sides have a minimum of 40: resizing to 25 wide leaves a width of 40.
			this._sfSize.Width = Math.Max(40f, GetLen(pf[0], pf[1]));
			this._sfSize.Height = Math.Max(40f, GetLen(pf[0], pf[3]));

			_bFirstMove = true;
		}
		public override Color GetFillColor()
		{
			return _colorFill;
		}

		public override void SetFillColor(Color c)
		{
			// Color.Empty is ignored, so callers can pass it to mean "no change".
			if (c != Color.Empty) _colorFill = c;
		}

		public override void SetForeColor(Color c)
		{
			if (c != Color.Empty) _colorLine = c;
		}

		public override Color GetForeColor()
		{
			return _colorLine;
		}

		public override GBase Copy()
		{
			// The constructor sets the ID; style, geometry, angle and flip are copied, and the
			// copy always starts unselected.
			GEllipse ret = new GEllipse();

			ret._bSelected = false;
			ret._colorFill = this._colorFill;
			ret._colorLine = this._colorLine;
			ret._dashStyle = this._dashStyle;
			ret._nCompoundArrayIndex = this._nCompoundArrayIndex;
			ret._fAngle = this._fAngle;
			ret._rftFlipType = this._rftFlipType;
			ret._fLineWidth = this._fLineWidth;
			ret._pfLocation = this._pfLocation;
			ret._sfSize = this._sfSize;
			return ret;
		}

		public bool MyEquals(GEllipse ge, GEllipse ge_b)
		{
			// Compares the two arguments and ignores this instance; the compound index and the
			// flip type are not compared, so ellipses that differ only in those count as equal.
			if (ge.FillColor != ge_b.FillColor ||
				ge.ForeColor != ge_b.ForeColor ||
				ge.DashStyle != ge_b.DashStyle ||
				ge.Angle != ge_b.Angle ||
				ge.LineWidth != ge_b.LineWidth ||
				ge.Location != ge_b.Location ||
				ge.Size != ge_b.Size)
				return false;

			return true;
		}

		/// <summary>
		/// 获取对象的原始矩形
		/// </summary>
		public override RectangleF GetBound()
		{
			// The bare model rectangle, without the half line width that GetLocation and GetSize
			// add.
			return new RectangleF(_pfLocation, _sfSize);
		}

		public override void OnReload()
		{
			// Deserialization leaves the NonSerialized arrays unset, so this must run after a
			// reload and before Draw assigns them to a pen.
			_fCompoundArray_0 = new float[]{0f, 1f};		
			_fCompoundArray_1 = new float[]{0f, 0.35f, 0.65f, 1f};
			_fCompoundArray_2 = new float[]{0f, 0.2f, 0.4f, 1f};		
			_fCompoundArray_3 = new float[]{0f, 0.6f, 0.8f, 1f};		
			_fCompoundArray_4 = new float[]{0f, 0.15f, 0.35f, 0.65f, 0.85f, 1f};		
		}

		public override GraphicsPath GetGraphicsPath()
		{
			RectangleF rectangle = new RectangleF(_pfLocation, _sfSize);
			// The outer edge of the stroke: half the pen width beyond the model ellipse.
			rectangle.Inflate(_fLineWidth / 2, _fLineWidth / 2);

			GraphicsPath path = new GraphicsPath();
			path.AddEllipse(rectangle);
			// An unfilled ellipse adds a second ellipse at the inner edge of the stroke, giving a
			// ring-shaped path.
			if (_colorFill == Color.Transparent)
			{
				rectangle = new RectangleF(_pfLocation, _sfSize);
				rectangle.Inflate(-_fLineWidth / 2, -_fLineWidth / 2);
				path.AddEllipse(rectangle);
			}

			// Applies only to a path with exactly 13 points. The closing point is dropped, the
			// list is rotated left by nine points, and the new first point is appended again to
			// close it. The original point types are reused unchanged.
			if (path.PointCount == 13)
			{
				List<PointF> list = new List<PointF>(path.PathPoints);
				list.RemoveAt(list.Count - 1);

				PointF pt = list[0];
				for (int i = 0; i < 9; i++)
				{
					pt = list[0];
					list.RemoveAt(0);
					list.Add(pt);
				}
				list.Add(list[0]);
				path = new GraphicsPath(list.ToArray(), path.PathTypes);
			}

			return path;
		}

		public override Color[] GetColorAll()
		{
			// Returns one entry when the line and fill colours are equal and two otherwise, line
			// colour first.
			if (_colorFill != _colorLine)
			{
				return new Color[2] {_colorLine, _colorFill};
			}
			else
			{
				return new Color[1] {_colorLine};
			}
		}

		public override void SetRect(RectangleF rf)
		{
			// rf is the outer bounds including the stroke. With line width 4, the rectangle
			// (0,0,100,50) becomes location (2,2) and size (96,46), and GetLocation and GetSize
			// give back (0,0) and (100,50).
			_pfLocation.X = rf.X + this._fLineWidth / 2;
			_pfLocation.Y = rf.Y + this._fLineWidth / 2;
			_sfSize.Width = rf.Width - this._fLineWidth;
			_sfSize.Height = rf.Height - this._fLineWidth;
		}

		public override PointF GetLocation()
		{
			return new PointF(this._pfLocation.X - _fLineWidth / 2, this._pfLocation.Y - _fLineWidth / 2);
		}

		public override SizeF GetSize()
		{
			return new SizeF(_sfSize.Width + _fLineWidth, _sfSize.Height + _fLineWidth);
		}

		/// <summary>
		/// Rotation and flip both pivot on _pfLocation (the top-left), not on Center. For a flip in
		/// X about location (10,20), the point (30,25) moves to (20,5), then (-20,5), then
		/// (-10,25).
		/// </summary>
		public override Matrix GetMatrix()
		{
			Matrix matrix = new Matrix();

			if (_fAngle != 0f)
			{
				Matrix matrix1 = new Matrix();
				matrix1.Translate(-_pfLocation.X, -_pfLocation.Y, MatrixOrder.Append);
				matrix1.Rotate(_fAngle, MatrixOrder.Append);
				matrix1.Translate(_pfLocation.X, _pfLocation.Y, MatrixOrder.Append);
				matrix.Multiply(matrix1, MatrixOrder.Append);
			}
			if (_rftFlipType == RotateFlipType.RotateNoneFlipX)
			{
				matrix.Translate(-_pfLocation.X, -_pfLocation.Y, MatrixOrder.Append);
				Matrix matrix1 = new Matrix(-1, 0, 0, 1, 0, 0);
				matrix.Multiply(matrix1, MatrixOrder.Append);
				matrix.Translate(_pfLocation.X, _pfLocation.Y, MatrixOrder.Append);
			}
			else if (_rftFlipType == RotateFlipType.Rotate180FlipX || _rftFlipType == RotateFlipType.Rotate180FlipX)
			{
				matrix.Translate(-_pfLocation.X, -_pfLocation.Y, MatrixOrder.Append);
				Matrix matrix1 = new Matrix(1, 0, 0, -1, 0, 0);
				matrix.Multiply(matrix1, MatrixOrder.Append);
				matrix.Translate(_pfLocation.X, _pfLocation.Y, MatrixOrder.Append);
			}
			else if (_rftFlipType == RotateFlipType.Rotate180FlipNone || _rftFlipType == RotateFlipType.Rotate180FlipNone)
			{
				matrix.Translate(-_pfLocation.X, -_pfLocation.Y, MatrixOrder.Append);
				Matrix matrix1 = new Matrix(-1, 0, 0, -1, 0, 0);
				matrix.Multiply(matrix1, MatrixOrder.Append);
				matrix.Translate(_pfLocation.X, _pfLocation.Y, MatrixOrder.Append);
			}

			return matrix;
		}

		public override Matrix GetMatrix(Matrix m)
		{
			// The matrix passed in is changed in place and also returned. Its translation is
			// divided by the zoom to find where the shape's pivot sits in unzoomed space.
			PointF ptOffset = new PointF(m.OffsetX / _fZoom, m.OffsetY / _fZoom);

			if (_fAngle != 0f)
			{
				Matrix matrix1 = new Matrix();
				// Each block removes the zoom, pivots about the offset location and reapplies the
				// zoom, so the rotation and flip act at model scale and the zoom is left intact.
				matrix1.Scale(1f / _fZoom, 1f / _fZoom, MatrixOrder.Append);
				matrix1.Translate(-_pfLocation.X - ptOffset.X, -_pfLocation.Y - ptOffset.Y, MatrixOrder.Append);
				matrix1.Rotate(_fAngle, MatrixOrder.Append);
				matrix1.Translate(_pfLocation.X + ptOffset.X, _pfLocation.Y + ptOffset.Y, MatrixOrder.Append);
				matrix1.Scale(_fZoom, _fZoom, MatrixOrder.Append);
				m.Multiply(matrix1, MatrixOrder.Append);
			}
			if (_rftFlipType == RotateFlipType.RotateNoneFlipX)
			{
				m.Scale(1f / _fZoom, 1f / _fZoom, MatrixOrder.Append);
				m.Translate(-_pfLocation.X - ptOffset.X, -_pfLocation.Y - ptOffset.Y, MatrixOrder.Append);
				Matrix matrix1 = new Matrix(-1, 0, 0, 1, 0, 0);
				m.Multiply(matrix1, MatrixOrder.Append);
				m.Translate(_pfLocation.X + ptOffset.X, _pfLocation.Y + ptOffset.Y, MatrixOrder.Append);
				m.Scale(_fZoom, _fZoom, MatrixOrder.Append);
			}
			else if (_rftFlipType == RotateFlipType.Rotate180FlipX || _rftFlipType == RotateFlipType.Rotate180FlipX)
			{
				m.Scale(1f / _fZoom, 1f / _fZoom, MatrixOrder.Append);
				m.Translate(-_pfLocation.X - ptOffset.X, -_pfLocation.Y - ptOffset.Y, MatrixOrder.Append);
				Matrix matrix1 = new Matrix(1, 0, 0, -1, 0, 0);
				m.Multiply(matrix1, MatrixOrder.Append);
				m.Translate(_pfLocation.X + ptOffset.X, _pfLocation.Y + ptOffset.Y, MatrixOrder.Append);
				m.Scale(_fZoom, _fZoom, MatrixOrder.Append);
			}
			else if (_rftFlipType == RotateFlipType.Rotate180FlipNone || _rftFlipType == RotateFlipType.Rotate180FlipNone)
			{
				m.Scale(1f / _fZoom, 1f / _fZoom, MatrixOrder.Append);
				m.Translate(-_pfLocation.X - ptOffset.X, -_pfLocation.Y - ptOffset.Y, MatrixOrder.Append);
				Matrix matrix1 = new Matrix(-1, 0, 0, -1, 0, 0);
				m.Multiply(matrix1, MatrixOrder.Append);
				m.Translate(_pfLocation.X + ptOffset.X, _pfLocation.Y + ptOffset.Y, MatrixOrder.Append);
				m.Scale(_fZoom, _fZoom, MatrixOrder.Append);
			}

			return m;
		}

		public override PointF TransformPointF(PointF pf)
		{
			// With no angle and no flip the point is returned unchanged, which avoids building a
			// transform.
			if (_fAngle == 0 && _rftFlipType == RotateFlipType.RotateNoneFlipNone) return pf;
			return TransformPointF(_pfLocation, pf, _fAngle, _rftFlipType);
		}
	}
}
