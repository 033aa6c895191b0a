/*
 * Models a rectangle in a drawing editor whose geometry is a top-left point plus a size measured
 * along the centre of its stroke, drawn with a pen width, dash style, optional compound stripes
 * and a fill. Draw and HitTest both run through the object's matrix from GetMatrix, and GetRgn
 * builds the clickable area that both of them use. Moving and resizing happen in two steps:
 * DrawDragging or DrawSizing draws an inverting outline while the mouse moves, then EndDrag or
 * EndSize writes the new geometry and resets _bFirstMove for the next gesture. SetRect,
 * GetLocation and GetSize convert between centre-line geometry and outer bounds that include the
 * stroke.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MyGraphics
{
	/// <summary>
	/// Summary description for GRectangle.
	/// </summary>
	[Serializable()]
	public class GRectangle : GBase
	{
		#region 构造
		public GRectangle()
		{
			this._nID = ObjectIDs.Rectangle;
		}
		#endregion

		/// <summary>
		/// 类的名称
		/// </summary>
		public override string Name
		{
			get
			{
				return "GRectangle Class";
			}
		}
		/// <summary>
		/// 线条宽度
		/// </summary>
		private float _fLineWidth = 1f;
		public float LineWidth
		{
			get { return _fLineWidth; }
			set
			{
				// Widths below 1, including zero and negatives, are stored as 1, so the pen is
				// never thinner than one unit.
				if (value < 1f)
				{
					_fLineWidth = 1f;
				}
				else
				{
					_fLineWidth = value;
				}
			}
		}
		/// <summary>
		/// 约束所选颜色为前景色
		/// </summary>
		private Color _colorLine = Color.Black;
		public Color ForeColor
		{
			get { return _colorLine; }
			set { _colorLine = value; }
		}
		/// <summary>
		/// 约束所选颜色为背景色
		/// </summary>
		private Color _colorFill = Color.Transparent;
		public Color FillColor
		{
			get { return _colorFill; }
			set { _colorFill = value; }
		}
		/// <summary>
		/// 是否具有背景颜色
		/// </summary>
		public override bool HasFillColor
		{
			get
			{
				return true;
			}
		}
		/// <summary>
		/// 线型
		/// </summary>
		private DashStyle _dashStyle = DashStyle.Solid;
		public DashStyle DashStyle
		{
			get { return _dashStyle; }
			set { _dashStyle = value; }
		}
		/// <summary>
		/// 版面
		/// </summary>
		private SizeF _sfSize = new SizeF(10, 10);
		public SizeF Size
		{
			get { return _sfSize; }
			set { _sfSize = value; }
		}
		public float Width
		{
			get { return _sfSize.Width; }
			set { _sfSize.Width = value; }
		}
		public float Height
		{
			get { return _sfSize.Height; }
			set { _sfSize.Height = value; }
		}
		public override PointF Center
		{
			get
			{
				// Midpoint of the untransformed box; for example, location (10,20) and size 100x40
				// give (60,40).
				return new PointF(this._pfLocation.X + this._sfSize.Width / 2, this._pfLocation.Y + this._sfSize.Height / 2);
			}
		}
		/// <summary>
		/// Chooses which _fCompoundArray_N Draw puts on the pen; any value other than 1 to 4 leaves
		/// the pen a single solid band.
		/// </summary>
		private int _nCompoundArrayIndex = 0;
		/// <summary>
		/// 设置图元属性
		/// </summary>
		public override LineProperties LineProperty
		{
			get
			{
				// Hands a snapshot to the caller; changing the returned object does not affect
				// this shape until it is assigned back through the setter.
				LineProperties lp = new LineProperties();
				lp._bHasLine = true;
				lp._bCanSetColor = false;
				lp._clrLine = this._colorLine;
				lp._dashStyle = this._dashStyle;
				lp._nCompoundArrayIndex = this._nCompoundArrayIndex;
				lp._fWidth = this._fLineWidth;
				lp._bHasCap = false;
				return lp;
			}
			set
			{
				// Width 0 or less leaves the current width unchanged, and a width between 0 and 1
				// becomes 1; for example, 0.5 is stored as 1 and 3 stays 3.
				if (value._fWidth > 0f)
				{
					if (value._fWidth >= 1f)
					{
						this._fLineWidth = value._fWidth;
					}
					else
					{
						this._fLineWidth = 1f;
					}
				}
				// Color.Empty means keep the current colour, while the dash style and compound
				// index below are always taken from the value.
				if (value._clrLine != Color.Empty)
				{
					this._colorLine = value._clrLine;
				}
				this._dashStyle = value._dashStyle;
				this._nCompoundArrayIndex = value._nCompoundArrayIndex;
			}
		}
		#region 绘制
		[NonSerialized]
		private float[] _fCompoundArray_0 = new float[] { 0f, 1f };
		[NonSerialized]
		private float[] _fCompoundArray_1 = new float[] { 0f, 0.35f, 0.65f, 1f };
		[NonSerialized]
		private float[] _fCompoundArray_2 = new float[] { 0f, 0.2f, 0.4f, 1f };
		[NonSerialized]
		private float[] _fCompoundArray_3 = new float[] { 0f, 0.6f, 0.8f, 1f };
		[NonSerialized]
		private float[] _fCompoundArray_4 = new float[] { 0f, 0.15f, 0.35f, 0.65f, 0.85f, 1f };
		public static void DrawPreview(Graphics g, Point ptFirst, Point ptSecond, float zoom)
		{
			// Rounds each scaled coordinate to the nearest pixel; for example, X = 3 at zoom 1.5
			// gives 4.5 + 0.5 = 5.
			if (zoom != 1f)
			{
				ptFirst.X = (int)(ptFirst.X * zoom + 0.5f);
				ptFirst.Y = (int)(ptFirst.Y * zoom + 0.5f);
				ptSecond.X = (int)(ptSecond.X * zoom + 0.5f);
				ptSecond.Y = (int)(ptSecond.Y * zoom + 0.5f);
			}
			WndAPI.Rectangle32(g, ptFirst, ptSecond, 2);
		}
		public override void Draw(Rectangle Rect, Graphics g)
		{
			GraphicsState gstate = g.Save();
			// Applies the object's matrix on top of the caller's transform; the Save and Restore
			// pair makes sure the caller's transform and clip come back unchanged.
			g.Transform = GetMatrix(g.Transform);
			Region region = g.Clip;
			// Intersects the current clip with this shape's hit region, so nothing is painted when
			// the shape lies entirely outside the area being repainted.
			region.Intersect(this.GetRgn());
			if (!region.IsEmpty(g))
			{
				Pen p = new Pen(this._colorLine, this._fLineWidth);
				if (_nCompoundArrayIndex == 0)
				{
				}
				else if (_nCompoundArrayIndex == 1)
				{
					p.CompoundArray = _fCompoundArray_1;
				}
				else if (_nCompoundArrayIndex == 2)
				{
					p.CompoundArray = _fCompoundArray_2;
				}
				else if (_nCompoundArrayIndex == 3)
				{
					p.CompoundArray = _fCompoundArray_3;
				}
				else if (_nCompoundArrayIndex == 4)
				{
					p.CompoundArray = _fCompoundArray_4;
				}
				p.DashStyle = this._dashStyle;
				var rect = new RectangleF(this._pfLocation, this._sfSize);
				// Fill comes first so the outline is painted over the edge of the fill; with a
				// Transparent fill the FillRectangle call leaves no visible mark.
				using (SolidBrush brush = new SolidBrush(_colorFill))
				{
					g.FillRectangle(brush, rect);
				}
				g.DrawRectangle(p, rect.X, rect.Y, rect.Width, rect.Height);
				p.Dispose();
				if (this.IsSelected)
				{
					// Handles are drawn while the object's matrix is still applied, so they rotate
					// and flip together with the rectangle.
					this.ShowSelectedPoint(g);
				}
			}
			g.Restore(gstate);
		}
		/// <summary>
		/// Draws eight white circles with black outlines, one at each corner and one at each edge
		/// midpoint, each with radius 3 (twice the width of 1 in the Inflate calls).
		/// </summary>
		private void ShowSelectedPoint(Graphics g)
		{
			SizeF sf = this.Size;
			PointF pf = this._pfLocation;
			float width = 1f;
			RectangleF rect = RectangleF.Empty;
			Pen pen = new Pen(Brushes.Black, width);
			pf = this._pfLocation;
			rect = new RectangleF(pf, new SizeF(0F, 0F));
			rect.Inflate(width * 3, width * 3);
			g.FillEllipse(Brushes.White, rect);
			g.DrawEllipse(pen, rect);
			pf = this._pfLocation;
			pf.X += sf.Width / 2;
			rect = new RectangleF(pf, new SizeF(0F, 0F));
			rect.Inflate(width * 3, width * 3);
			g.FillEllipse(Brushes.White, rect);
			g.DrawEllipse(pen, rect);
			pf = this._pfLocation;
			pf.X += sf.Width;
			rect = new RectangleF(pf, new SizeF(0F, 0F));
			rect.Inflate(width * 3, width * 3);
			g.FillEllipse(Brushes.White, rect);
			g.DrawEllipse(pen, rect);

			pf = this._pfLocation;
			pf.Y += sf.Height / 2;
			rect = new RectangleF(pf, new SizeF(0F, 0F));
			rect.Inflate(width * 3, width * 3);
			g.FillEllipse(Brushes.White, rect);
			g.DrawEllipse(pen, rect);
			pf = this._pfLocation;
			pf.Y += sf.Height;
			rect = new RectangleF(pf, new SizeF(0F, 0F));
			rect.Inflate(width * 3, width * 3);
			g.FillEllipse(Brushes.White, rect);
			g.DrawEllipse(pen, rect);

			pf = this._pfLocation;
			pf.X += sf.Width / 2;
			pf.Y += sf.Height;
			rect = new RectangleF(pf, new SizeF(0F, 0F));
			rect.Inflate(width * 3, width * 3);
			g.FillEllipse(Brushes.White, rect);
			g.DrawEllipse(pen, rect);
			pf = this._pfLocation;
			pf.X += sf.Width;
			pf.Y += sf.Height;
			rect = new RectangleF(pf, new SizeF(0F, 0F));
			rect.Inflate(width * 3, width * 3);
			g.FillEllipse(Brushes.White, rect);
			g.DrawEllipse(pen, rect);
			pf = this._pfLocation;
			pf.X += sf.Width;
			pf.Y += sf.Height / 2;
			rect = new RectangleF(pf, new SizeF(0F, 0F));
			rect.Inflate(width * 3, width * 3);
			g.FillEllipse(Brushes.White, rect);
			g.DrawEllipse(pen, rect);
			pen.Dispose();
		}
		#endregion

		#region 判断
		/// <summary>
		/// Builds the hit area around the stroke: an outer box grown by fWidth + fAdditional, and
		/// for a Transparent fill an inner box shrunk by the same amount is cut out, leaving only a
		/// frame. For example, location (0,0), size 100x50, width 1 and additional 2 give outer
		/// (-3,-3,106,56) and inner (3,3,94,44), so clicks in the middle of an unfilled rectangle
		/// miss.
		/// </summary>
		private Region GetBaseRgn(PointF ptTopLeft, SizeF size, float fWidth, float fAdditional)
		{
			RectangleF rectBound = new RectangleF(ptTopLeft, size);

			rectBound.Inflate(fWidth + fAdditional, fWidth + fAdditional);

			Region rgn = new Region(rectBound);

			if (this._colorFill == Color.Transparent)
			{
				rectBound = new RectangleF(ptTopLeft, size);
				rectBound.Inflate(-(fWidth + fAdditional), -(fWidth + fAdditional));
				rgn.Exclude(rectBound);
			}
			// Transformed last, so the region is in the same space as the drawn shape.
			rgn.Transform(this.GetMatrix());
			return rgn;
		}
		/// <summary>
		/// 获得选择状态下显示的锚点及虚线矩形
		/// </summary>
		private Region GetSelectedPointRegion()
		{
			// Starts from an empty region and adds four strips 8 units thick, centred on the four
			// edges, so the handles that stick out past the frame also count as hits.
			Region rgn = new Region(Rectangle.Empty);
			float fEdge = 8f; //锚点直径
			float fDelt = 4f; //锚点半径
			RectangleF rectBound = new RectangleF(this._pfLocation.X - fDelt, this._pfLocation.Y - fDelt, this._sfSize.Width + fEdge, fEdge);
			rgn.Union(rectBound);
			rectBound = new RectangleF(this._pfLocation.X - fDelt, this._pfLocation.Y - fDelt, fEdge, this._sfSize.Height + fEdge);
			rgn.Union(rectBound);
			rectBound = new RectangleF(this._pfLocation.X + this._sfSize.Width - fDelt, this._pfLocation.Y - fDelt, fEdge, this._sfSize.Height + fEdge);
			rgn.Union(rectBound);
			rectBound = new RectangleF(this._pfLocation.X - fDelt, this._pfLocation.Y + this._sfSize.Height - fDelt, this._sfSize.Width + fEdge, fEdge);
			rgn.Union(rectBound);
			rgn.Transform(this.GetMatrix());
			return rgn;
		}
		/// <summary>
		/// 旋转控制点
		/// </summary>
		private Region GetRotateControlPointsRgn()
		{
			// Builds four 15x15 squares placed just outside each corner, moved outward by half the
			// line width; unlike the other regions, this one is not passed through GetMatrix.
			Region rgn = new Region(Rectangle.Empty);
			float cx = 15f;
			RectangleF rectBound = new RectangleF(this._pfLocation.X - this._fLineWidth / 2f - cx, this._pfLocation.Y - this._fLineWidth / 2f - cx, cx, cx);
			rgn = new Region(rectBound);
			rectBound = new RectangleF(this._pfLocation.X + this._sfSize.Width + this._fLineWidth / 2f, this._pfLocation.Y - this._fLineWidth / 2f - cx, cx, cx);
			rgn.Union(rectBound);
			rectBound = new RectangleF(this._pfLocation.X + this._sfSize.Width + this._fLineWidth / 2f, this._pfLocation.Y + this._sfSize.Height + this._fLineWidth / 2f, cx, cx);
			rgn.Union(rectBound);
			rectBound = new RectangleF(this._pfLocation.X - this._fLineWidth / 2f - cx, this._pfLocation.Y + this._sfSize.Height + this._fLineWidth / 2f, cx, cx);
			rgn.Union(rectBound);
			return rgn;
		}

		public override Region GetRgn()
		{
			Region rgn = this.GetBaseRgn(this._pfLocation, this._sfSize, this._fLineWidth, 2f);
			// Handle strips are added only while the object is selected, so an unselected shape
			// has a slightly smaller hit area.
			if (this.IsSelected)
			{
				rgn.Union(this.GetSelectedPointRegion());
			}
			return rgn;
		}
		public override bool PtInRgn(PointF point)
		{
			Region rgn = this.GetRgn();
			return this.PointInRgn(rgn, point);
		}

		/// <summary>
		/// 测试点击的点是否在筛选区域
		/// </summary>
		/// <param name="point">需要测试的点</param>
		/// <returns>【-1、0...8】</returns>
		public override int HitTest(PointF point)
		{
			//选择状态下对锚点正常的响应
			Region region = this.GetRgn();
			// Returns -1 for a miss, 0 for a move on the body, and 1 to 8 for the handles: 1
			// top-left, 5 top-middle, 2 top-right, 8 left-middle, 4 bottom-left, 7 bottom-middle,
			// 3 bottom-right, 6 right-middle. Handles are checked in that order, so on a very
			// small rectangle where handle boxes overlap, the earlier one wins.
			if (!this.PointInRgn(region, point))
			{
				return -1; //没有选中
			}
			if (this.IsSelected)
			{
				SizeF sf = this.Size;
				PointF pf = this._pfLocation;
				float width = 1f;
				RectangleF rect = RectangleF.Empty;

				pf = this._pfLocation;
				pf = TransformPointF(pf);
				rect = new RectangleF(pf, new SizeF(0F, 0F));
				// The hit box extends 4 units around the transformed handle centre, one unit
				// larger than the drawn circle of radius 3.
				rect.Inflate(width * 4, width * 4);
				if (rect.Contains(point))
				{
					return 1;
				}

				pf = this._pfLocation;
				pf.X += sf.Width / 2;
				pf = TransformPointF(pf);
				rect = new RectangleF(pf, new SizeF(0F, 0F));
				rect.Inflate(width * 4, width * 4);
				if (rect.Contains(point))
				{
					return 5;
				}

				pf = this._pfLocation;
				pf.X += sf.Width;
				pf = TransformPointF(pf);
				rect = new RectangleF(pf, new SizeF(0F, 0F));
				rect.Inflate(width * 4, width * 4);
				if (rect.Contains(point))
				{
					return 2;
				}

				pf = this._pfLocation;
				pf.Y += sf.Height / 2;
				pf = TransformPointF(pf);
				rect = new RectangleF(pf, new SizeF(0F, 0F));
				rect.Inflate(width * 4, width * 4);
				if (rect.Contains(point))
				{
					return 8;
				}

				pf = this._pfLocation;
				pf.Y += sf.Height;
				pf = TransformPointF(pf);
				rect = new RectangleF(pf, new SizeF(0F, 0F));
				rect.Inflate(width * 4, width * 4);
				if (rect.Contains(point))
				{
					return 4;
				}

				pf = this._pfLocation;
				pf.X += sf.Width / 2;
				pf.Y += sf.Height;
				pf = TransformPointF(pf);
				rect = new RectangleF(pf, new SizeF(0F, 0F));
				rect.Inflate(width * 4, width * 4);
				if (rect.Contains(point))
				{
					return 7;
				}

				pf = this._pfLocation;
				pf.X += sf.Width;
				pf.Y += sf.Height;
				pf = TransformPointF(pf);
				rect = new RectangleF(pf, new SizeF(0F, 0F));
				rect.Inflate(width * 4, width * 4);
				if (rect.Contains(point))
				{
					return 3;
				}

				pf = this._pfLocation;
				pf.X += sf.Width;
				pf.Y += sf.Height / 2;
				pf = TransformPointF(pf);
				rect = new RectangleF(pf, new SizeF(0F, 0F));
				rect.Inflate(width * 4, width * 4);
				if (rect.Contains(point))
				{
					return 6;
				}
			}
			//判断鼠标位置
			if (this.PointInRgn(this.GetBaseRgn(this._pfLocation, this._sfSize, this._fLineWidth, 1f), point))
			{
				return 0;    //移动
			}
			return -1;
		}

		#endregion

		#region 拖曳及调整大小
		#region 拖曳
		public override void DrawDragging(Graphics g, Point ptTopLeft, float cx, float cy)
		{
			RectangleF rf = new RectangleF(this._pfLocation.X, this._pfLocation.Y, this._sfSize.Width, this._sfSize.Height);
			// The outline is shifted by the canvas origin plus the drag distance, and then scaled
			// by zoom, so the shifts are in unzoomed units.
			rf.Offset(ptTopLeft.X + cx, ptTopLeft.Y + cy);
			if (_fZoom != 1f)
			{
				rf.X = rf.X * _fZoom;
				rf.Y = rf.Y * _fZoom;
				rf.Width = rf.Width * _fZoom;
				rf.Height = rf.Height * _fZoom;
			}
			PointF[] ptfs = this.TransformRectangleF(rf, this._fAngle, this._rftFlipType);
			// R2_NOTXORPEN inverts pixels, so drawing the same outline a second time restores what
			// was underneath; this is how the moving outline is erased and redrawn.
			WndAPI.DrawPoints32(g, ptfs, 2, 1, Color.Black, WndAPI.DrawMode.R2_NOTXORPEN);
			if (this._bFirstMove)
			{
				WndAPI.DrawPoints32(g, ptfs, 2, 1, Color.Black, WndAPI.DrawMode.R2_NOTXORPEN);
				this._bFirstMove = false;
			}
		}
		/// <summary>
		/// cx and cy are in the same unzoomed units that DrawDragging used; resetting _bFirstMove
		/// makes the next gesture start on its first-move branch again.
		/// </summary>
		public override void EndDrag(float cx, float cy)
		{
			this._pfLocation.X += cx;
			this._pfLocation.Y += cy;
			this._bFirstMove = true;
		}
		#endregion

		#region 改变大小（8-0）（改变大小）
		/// <summary>
		/// 画调整大小时的辅助线
		/// </summary>
		public override void DrawSizing(Graphics g, Point ptTopLeft, float cx, float cy, int nHitTest, Keys key)
		{
			RectangleF rf = new RectangleF(this._pfLocation.X, this._pfLocation.Y, this._sfSize.Width, this._sfSize.Height);
			rf.Offset(ptTopLeft.X, ptTopLeft.Y);
			PointF[] ptfSizes = this.SizeRectangleF(this.GetRectanglePoints(rf), nHitTest, cx, cy, this._fAngle, this._rftFlipType);
			// Only an exact Keys.ShiftKey value triggers MakeRectangle; key combinations that
			// include other keys or modifier bits do not.
			if (key == Keys.ShiftKey)
			{
				ptfSizes = MakeRectangle(ptfSizes, nHitTest, this._fAngle);
			}
			// Zoom is applied after sizing and Shift are handled, so SizeRectangleF works in
			// document units.
			for (int i = 0; i < ptfSizes.Length; i++)
			{
				ptfSizes[i].X *= _fZoom;
				ptfSizes[i].Y *= _fZoom;
			}
			WndAPI.DrawPoints32(g, ptfSizes, 2, 1, Color.Black, WndAPI.DrawMode.R2_NOTXORPEN);
			if (this._bFirstMove)
			{
				WndAPI.DrawPoints32(g, ptfSizes, 2, 1, Color.Black, WndAPI.DrawMode.R2_NOTXORPEN);
				this._bFirstMove = false;
			}
		}
		/// <summary>
		/// 结束调整大小（改变属性）
		/// </summary>
		public override void EndSize(float cx, float cy, int nHitTest, Keys key)
		{
			RectangleF rf = new RectangleF(this._pfLocation.X, this._pfLocation.Y, this._sfSize.Width, this._sfSize.Height);
			PointF[] ptfSizes = this.SizeRectangleF(this.GetRectanglePoints(rf), nHitTest, cx, cy, this._fAngle, this._rftFlipType);
			if (key == Keys.ShiftKey)
			{
				ptfSizes = MakeRectangle(ptfSizes, nHitTest, this._fAngle);
			}
			// Takes the new top-left from the first corner, the width from the distance from
			// corner 0 to 1, and the height from corner 0 to 3; each side is at least 40, so a
			// drag that leaves a 25-unit side gives 40.
			this._pfLocation = ptfSizes[0];
			this._sfSize.Width = Math.Max(40f, this.GetLen(ptfSizes[0], ptfSizes[1]));
			this._sfSize.Height = Math.Max(40f, this.GetLen(ptfSizes[0], ptfSizes[3]));
			this._bFirstMove = true;
		}
		#endregion
		#endregion

		#region 颜色
		public override Color GetFillColor()
		{
			return this.FillColor;
		}
		public override void SetFillColor(Color c)
		{
			// Color.Empty is ignored, so passing it keeps the current colour; SetForeColor follows
			// the same rule.
			if (c != Color.Empty)
			{
				this.FillColor = c;
			}

		}
		public override void SetForeColor(Color c)
		{
			if (c != Color.Empty)
			{
				this._colorLine = c;
			}
		}
		public override Color GetForeColor()
		{
			return this._colorLine;
		}
		#endregion

		#region 复制
		public override GBase Copy()
		{
			// The copy is always unselected; its compound arrays come from the new instance's
			// field initialisers rather than from this object.
			GRectangle rect = new GRectangle();
			rect._bSelected = false;
			rect._colorFill = this._colorFill;
			rect._colorLine = this._colorLine;
			rect._dashStyle = this._dashStyle;
			rect._nCompoundArrayIndex = this._nCompoundArrayIndex;
			rect._fAngle = this._fAngle;
			rect._rftFlipType = this._rftFlipType;
			rect._fLineWidth = this._fLineWidth;
			rect._pfLocation = this._pfLocation;
			rect._sfSize = this._sfSize;
			return rect;
		}
		#endregion

		#region 值比较
		/// <summary>
		/// Compares only the two arguments and never uses this instance; the compound index and the
		/// flip type are not part of the comparison.
		/// </summary>
		public bool MyEquals(GRectangle r, GRectangle r_b)
		{
			if (r.FillColor != r_b.FillColor ||
				r.ForeColor != r_b.ForeColor ||
				r.DashStyle != r_b.DashStyle ||
				r.Angle != r_b.Angle ||
				r.LineWidth != r_b.LineWidth ||
				r.Location != r_b.Location ||
				r.Size != r_b.Size
				)
			{
				return false;
			}
			return true;
		}
		#endregion

		#region unknow
		/// <summary>
		/// 获得 客户矩形
		/// </summary>
		public override RectangleF GetBound()
		{
			// Grows by half the pen width because the stroke straddles the edge; for example,
			// (10,10,100,50) with width 4 gives (8,8,104,54).
			RectangleF rf = new RectangleF(this._pfLocation, this._sfSize);
			rf.Inflate(this._fLineWidth / 2f, this._fLineWidth / 2f);
			return rf;
		}
		/// <summary>
		/// The compound arrays are NonSerialized, so after binary deserialization they come back
		/// null; calling this restores them before Draw assigns one to a pen.
		/// </summary>
		public override void OnReload()
		{
			_fCompoundArray_0 = new float[] { 0f, 1f };
			_fCompoundArray_1 = new float[] { 0f, 0.35f, 0.65f, 1f };
			_fCompoundArray_2 = new float[] { 0f, 0.2f, 0.4f, 1f };
			_fCompoundArray_3 = new float[] { 0f, 0.6f, 0.8f, 1f };
			_fCompoundArray_4 = new float[] { 0f, 0.15f, 0.35f, 0.65f, 0.85f, 1f };
		}
		#endregion

		#region 图形路径
		public override GraphicsPath GetGraphicsPath()
		{
			RectangleF rect = new RectangleF(this._pfLocation, this._sfSize);
			rect.Inflate(_fLineWidth / 2f, _fLineWidth / 2f);
			GraphicsPath gp = new GraphicsPath();
			gp.AddRectangle(rect);
			// Under the path's default alternate fill mode, the second rectangle inside the first
			// makes the filled area a frame only as wide as the stroke.
			if (_colorFill == Color.Transparent)
			{
				rect = new RectangleF(this._pfLocation, this._sfSize);
				rect.Inflate(-_fLineWidth / 2f, -_fLineWidth / 2f);
				gp.AddRectangle(rect);
			}
			return gp;
		}
		public override Color[] GetColorAll()
		{
			// Index 0 is the line colour and index 1 is the fill colour.
			Color[] clrs = new Color[2];
			clrs[0] = this._colorLine;
			clrs[1] = this._colorFill;
			return clrs;
		}
		#endregion

		/// <summary>
		/// Takes outer bounds that include the stroke and stores centre-line geometry. For width 4,
		/// SetRect(0,0,100,50) gives location (2,2) and size 96x46, and GetLocation and GetSize
		/// convert back to (0,0) and 100x50.
		/// </summary>
		public override void SetRect(RectangleF rf)
		{
			this._pfLocation.X = rf.X + this._fLineWidth / 2;
			this._pfLocation.Y = rf.Y + this._fLineWidth / 2;
			this._sfSize.Width = rf.Width - this._fLineWidth;
			this._sfSize.Height = rf.Height - this._fLineWidth;
		}

		public override PointF GetLocation()
		{
			return new PointF(this._pfLocation.X - this._fLineWidth / 2, this._pfLocation.Y - this._fLineWidth / 2);
		}

		public override SizeF GetSize()
		{
			return new SizeF(this._sfSize.Width + this._fLineWidth, this._sfSize.Height + this._fLineWidth);
		}
	}
}
