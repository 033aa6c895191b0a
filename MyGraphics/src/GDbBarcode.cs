/*
 * Wraps a BarCode controller that encodes and draws the barcode, forwarding position, angle, flip
 * and encoding settings to it while keeping its own cached size in _sfSize. That size is copied
 * back from the controller's bound whenever PrepareDatas succeeds or a resize with data ends. Draw
 * hands off to the controller when there is code data, or fills a hatched box otherwise, then
 * applies this element's rotation and flip to draw selection handles. Bounds, regions, hit tests
 * and the drag and resize outlines all start from Location plus _sfSize and pass through GetMatrix
 * or TransformPointF. Zoom and reload are passed on to the controller so both stay in step.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace MyGraphics
{
	[Serializable]
	//==================================================
	public class GDbBarcode : GBase
	{
		/// <summary>
		/// Holds the position, angle, flip and encoding settings; Copy, OnReload and Zoom keep it
		/// matched to this element.
		/// </summary>
		private BarCode		_bcController	= new BarCode();
		
		/// <summary>
		/// Last text assigned through Text; Symbology pushes it into the controller's CodeData
		/// again before re-encoding.
		/// </summary>
		private string		_strText		= "";

		/// <summary>
		/// Cached size used for bounds, handles and hit tests; starts at 120 by 80 and is replaced
		/// only from the controller's bound.
		/// </summary>
		private SizeF		_sfSize			= new SizeF(120, 80);

		/// <summary>
		/// Row whose value was last passed to SetText.
		/// </summary>
		private int			_nRowIndex		= 0;
		private int			_nColumnIndex	= 0;
		private bool		_bIsConnected	= true;

		private bool		_bHasTitle		= false;

		#region 构造方法
		/// <summary>
		/// Tags the element with the DbBarcode object ID and starts the controller unselected.
		/// </summary>
		public GDbBarcode()
			: base()
		{
			_nID = ObjectIDs.DbBarcode;
			_bcController.IsSelected = false;
		}

		/// <summary>
		/// The controller is copied through its own Copy and then forced unselected, so the copy
		/// never starts with handles showing.
		/// </summary>
		public override GBase Copy()
		{
			GDbBarcode gnew = new GDbBarcode();
			gnew._fAngle = _fAngle;
			gnew._rftFlipType = _rftFlipType;
			gnew._sfSize = _sfSize;
			gnew._strText = _strText;
			gnew._bcController = (BarCode)_bcController.Copy();
			gnew._bcController.IsSelected = false;
			gnew._nRowIndex = _nRowIndex;
			gnew._nColumnIndex = _nColumnIndex;
			gnew._bIsConnected = _bIsConnected;
			gnew._bHasTitle = _bHasTitle;

			return gnew;
		}
		#endregion

		#region 属性
		/// <summary>
		/// Location, X and Y live only in the controller, so moving the element moves the drawn
		/// barcode with no extra sync step.
		/// </summary>
		public override PointF Location
		{
			get { return  _bcController.Location; }
			set { _bcController.Location = value; }
		}

		public override float X
		{
			set { _bcController.X = value; }
			get { return  _bcController.X; }
		}

		public override float Y
		{
			set { _bcController.Y = value; }
			get { return _bcController.Y; }
		}

		/// <summary>
		/// The angle is kept both in the base, which GetMatrix reads, and in the controller, which
		/// draws with its own copy.
		/// </summary>
		public override float Angle
		{
			get { return base.Angle; }
			set
			{
				base.Angle = value;
				_bcController.Angle = value;
			}
		}

		public override RotateFlipType FlipType
		{
			get { return base.FlipType; }
			set
			{
				// The controller's flip changes only when SetFlip accepts the value, so the two
				// stay equal.
				if (SetFlip(value))
				{
					_bcController.FlipType = value;
				}
			}
		}

		public string Text
		{
			get { return _strText; }
			set
			{
				// Re-encodes, but _sfSize is left as it was; SetText and PrepareDatas are the
				// calls that copy the new size back.
				_strText = value;
				_bcController.CodeData = _strText;
				if (_bcController.PrepareDatas())
				{
				}
			}
		}

		public SizeF Size
		{
			get { return _sfSize; }
			set
			{
			}
		}

		public float Width
		{
			get { return _sfSize.Width; }
		}

		public float Height
		{
			get { return _sfSize.Height; }
			// Writes go to the controller, and the getter's _sfSize changes only when a later call
			// copies the controller's bound back.
			set { _bcController.Height = value; }
		}

		public int RowIndex
		{
			get { return _nRowIndex; }
			set { _nRowIndex = value; }
		}

		public int ColumnIndex
		{
			get { return _nColumnIndex; }
			set { _nColumnIndex = value; }
		}

		public bool IsConnected
		{
			get { return _bIsConnected; }
			set { _bIsConnected = value; }
		}

		public bool HasTitle
		{
			get { return _bHasTitle; }
			set { _bHasTitle = value; }
		}

		public override PointF Center
		{
			get
			{
				// Centre of the unrotated box, e.g. Location (10,20) and size 120 by 80 give
				// (70,60).
				return new PointF(Location.X + _sfSize.Width / 2, Location.Y + _sfSize.Height / 2);
			}
		}
		#endregion

		#region BarCode参数
		public BarCodeSet.BarCodeSymbology Symbology
		{
			get { return _bcController.Symbology; }
			set
			{
				_bcController.Symbology = value;
				// Encoding works on CodeData, so the current text is applied again under the new
				// symbology.
				_bcController.CodeData = _strText;
				if (_bcController.PrepareDatas())
				{
				}
			}
		}

		public bool CalcCheckSum
		{
			get { return _bcController.CalcCheckSum; }
			set
			{
				_bcController.CalcCheckSum = value;
				if (_bcController.PrepareDatas())
				{
				}
			}
		}

		public float WideNarrowRatio
		{
			get { return _bcController.WideNarrowRatio; }
			// These settings go straight to the controller without a PrepareDatas call here.
			set { _bcController.WideNarrowRatio = value; }
		}

		public float Module
		{
			get { return _bcController.Module; }
			set { _bcController.Module = value; }
		}

		public BarCodeSet.TextAlignment TextAlignment
		{
			get { return _bcController.TextAlignment; }
			set { _bcController.TextAlignment = value; }
		}

		public bool ShowText
		{
			get { return _bcController.ShowText; }
			set { _bcController.ShowText = value; }
		}

		public bool HasPadding
		{
			get { return _bcController.HasPadding; }
			set { _bcController.HasPadding = value; }
		}

		public int Length
		{
			get { return _bcController.Length; }
			set { _bcController.Length = value; }
		}
		#endregion

		#region 绘图方法
		public override void Draw(Rectangle Rect, Graphics g)
		{
			// The saved state is restored at the end, so the caller's transform is unchanged after
			// drawing.
			GraphicsState gstate = g.Save();

			if (_bcController.CodeData != "")
			{
				_bcController.Draw(Rect, g);
			}
			else
			{
				g.Transform = GetMatrix(g.Transform);
				HatchBrush hbr = new HatchBrush(HatchStyle.ForwardDiagonal, Color.Black, Color.Transparent);
				g.FillRectangle(hbr, new RectangleF(Location, _sfSize));
				hbr.Dispose();
				// Restoring first makes the handle transform below build on the caller's transform
				// rather than on one already rotated.
				g.Restore(gstate);
				gstate = g.Save();
			}
			
			g.Transform = GetMatrix(g.Transform);
			if (IsSelected)
			{
				ShowSelectedPoint(g);
			}
			
			g.Restore(gstate);
		}

		/// <summary>
		/// Draws eight white circles, 6 units across with a 1-unit black outline: corners pushed 4
		/// units out diagonally and edge midpoints 4 units out. With Location (0,0) and size 120 by
		/// 80, centres fall at (-4,-4), (60,-4), (124,-4), (-4,40), (-4,84), (60,84), (124,84) and
		/// (124,40).
		/// </summary>
		private void ShowSelectedPoint(Graphics g)
		{
			SizeF sf = _sfSize;
			PointF pt = Location;
			float poffset = 1;	//poffset是用来扩大矩形使得显示更美观的变量
			RectangleF rf = RectangleF.Empty;

			Pen p = new Pen(Brushes.Black, poffset);

			pt = Location;
			pt.X -= poffset * 4;
			pt.Y -= poffset * 4;

			// Inflating an empty rectangle by 3 gives a 6 by 6 box centred on pt.
			rf = new RectangleF(pt, new SizeF(0, 0));
			rf.Inflate(poffset * 3, poffset * 3);
			g.FillEllipse(Brushes.White, rf);
			g.DrawEllipse(p, rf);

			pt = Location;
			pt.X += sf.Width / 2;
			pt.Y -= poffset * 4;
			rf = new RectangleF(pt, new SizeF(0, 0));
			rf.Inflate(poffset * 3, poffset * 3);
			g.FillEllipse(Brushes.White, rf);
			g.DrawEllipse(p, rf);

			pt = Location;
			pt.X += sf.Width + poffset * 4;
			pt.Y -= poffset * 4;
			rf = new RectangleF(pt, new SizeF(0, 0));
			rf.Inflate(poffset * 3, poffset * 3);
			g.FillEllipse(Brushes.White, rf);
			g.DrawEllipse(p, rf);

			pt = Location;
			pt.X -= poffset * 4;
			pt.Y += sf.Height / 2;
			rf = new RectangleF(pt, new SizeF(0, 0));
			rf.Inflate(poffset * 3, poffset * 3);
			g.FillEllipse(Brushes.White, rf);
			g.DrawEllipse(p, rf);
			pt = Location;
			pt.X -= poffset * 4;
			pt.Y += sf.Height + poffset * 4;
			rf = new RectangleF(pt, new SizeF(0, 0));
			rf.Inflate(poffset * 3, poffset * 3);
			g.FillEllipse(Brushes.White, rf);
			g.DrawEllipse(p, rf);
			pt = Location;
			pt.X += sf.Width / 2;
			pt.Y += sf.Height + poffset * 4;
			rf = new RectangleF(pt, new SizeF(0, 0));
			rf.Inflate(poffset * 3, poffset * 3);
			g.FillEllipse(Brushes.White, rf);
			g.DrawEllipse(p, rf);
			pt = Location;
			pt.X += sf.Width + poffset * 4;
			pt.Y += sf.Height + poffset * 4;
			rf = new RectangleF(pt, new SizeF(0, 0));
			rf.Inflate(poffset * 3, poffset * 3);
			g.FillEllipse(Brushes.White, rf);
			g.DrawEllipse(p, rf);
			pt = Location;
			pt.X += sf.Width + poffset * 4;
			pt.Y += sf.Height / 2;
			rf = new RectangleF(pt, new SizeF(0, 0));
			rf.Inflate(poffset * 3, poffset * 3);
			g.FillEllipse(Brushes.White, rf);
			g.DrawEllipse(p, rf);
			p.Dispose();
		}

		public override void DrawDragging(Graphics g, Point ptTopLeft, float cx, float cy)
		{
			// The bound is shifted by the view origin plus the drag offset, then zoomed. With
			// bound (10,20) 120 by 80, ptTopLeft (5,5), cx 3, cy 2 and zoom 2, the outline is
			// (36,54) 240 by 160.
			RectangleF rf = GetBound();

			rf.Offset((float)(ptTopLeft.X + cx), (float)(ptTopLeft.Y + cy));
			if (_fZoom != 1)
			{
				rf.X *= _fZoom;
				rf.Y *= _fZoom;
				rf.Width *= _fZoom;
				rf.Height *= _fZoom;
			}

			PointF[] rfpts = TransformRectangleF(rf, _fAngle, _rftFlipType);
			// The NOT-XOR pen means drawing the same points a second time restores the pixels
			// underneath.
			WndAPI.DrawPoints32(g, rfpts, 2, 1, Color.Black, WndAPI.DrawMode.R2_NOTXORPEN);

			if (_bFirstMove)
			{
				WndAPI.DrawPoints32(g, rfpts, 2, 1, Color.Black, WndAPI.DrawMode.R2_NOTXORPEN);

				// EndDrag and EndSize set the flag back to true.
				_bFirstMove = false;
			}
		}

		public override void EndDrag(float cx, float cy)
		{
			// X and Y write straight into the controller's location.
			X += cx;
			Y += cy;

			_bFirstMove = true;
		}

		public override void DrawSizing(Graphics g, Point ptTopLeft, float cx, float cy, int nHitTest)
		{
			RectangleF rf = GetBound();

			// Only the view origin is added here; cx and cy go to SizeRectangleF with the hit
			// code, and zoom is applied to each point afterwards.
			rf.Offset((float)ptTopLeft.X, (float)ptTopLeft.Y);
			PointF[] rfpts = SizeRectangleF(GetRectanglePoints(rf), nHitTest, cx, cy, _fAngle, _rftFlipType);
			for (int i = 0; i < rfpts.Length; i++)
			{
				rfpts[i].X *= _fZoom;
				rfpts[i].Y *= _fZoom;
			}
			WndAPI.DrawPoints32(g, rfpts, 2, 1, Color.Black, WndAPI.DrawMode.R2_NOTXORPEN);

			if (_bFirstMove)
			{
				WndAPI.DrawPoints32(g, rfpts, 2, 1, Color.Black, WndAPI.DrawMode.R2_NOTXORPEN);

				_bFirstMove = false;
			}
		}

		public override void EndSize(float cx, float cy, int nHitTest, Keys key)
		{
			// A resize takes effect only when there is code data; with empty data the size stays
			// unchanged.
			if (_bcController.CodeData != "")
			{
				_bcController.EndSize(cx, cy, nHitTest, key);
				_sfSize = _bcController.GetBound().Size;
			}

			_bFirstMove = true;
		}
		#endregion

		/// <summary>
		/// Returns -1 outside the region, 5 near the top-middle handle, 7 near the bottom-middle
		/// handle and 0 elsewhere inside. Handle centres go through TransformPointF so they follow
		/// rotation and flip, and each test box is 8 by 8.
		/// </summary>
		public override int HitTest(PointF point)
		{
			if (PointInRgn(GetRgn(), point))
			{
				SizeF sf = _sfSize;
				PointF pt = Location;
				float poffset = 1;	//poffset是用来扩大矩形使得显示更美观的变量
				RectangleF rf = RectangleF.Empty;

				pt = Location;
				pt.X += sf.Width / 2;
				pt.Y -= poffset * 4;
				pt = TransformPointF(pt);
				rf = new RectangleF(pt, new SizeF(0, 0));
				rf.Inflate(poffset * 4, poffset * 4);
				if (rf.Contains(point))
				{
					return 5;
				}
				
				pt = Location;
				pt.X += sf.Width / 2;
				pt.Y += sf.Height + poffset * 4;
				pt = TransformPointF(pt);
				rf = new RectangleF(pt, new SizeF(0, 0));
				rf.Inflate(poffset * 4, poffset * 4);
				if (rf.Contains(point))
				{
					return 7;
				}
				
				return 0;
			}
			else
			{
				return -1;
			}
		}

		public override bool PtInRgn(PointF point, int nFlags)
		{
			return PointInRgn(GetRgn(), point);
		}

		public override RectangleF GetBound()
		{
			return new RectangleF(Location, _sfSize);
		}

		public override GraphicsPath GetGraphicsPath()
		{
			GraphicsPath gpath = new GraphicsPath();
			gpath.AddRectangle(GetBound());
			return gpath;
		}

		public override Region GetRgn()
		{
			RectangleF rf = GetBound();
			if(_bSelected)
			{
				// Growing the region by 10 on each side keeps the handles drawn just outside the
				// box hittable; a 120 by 80 box at (0,0) becomes (-10,-10) 140 by 100.
				rf.Inflate(10, 10);
			}
			Region rgn = new Region(rf);
			rgn.Transform(GetMatrix());
			return rgn;
		}

		// 设置一行数据库的数据
		public void SetText(int nRowIndex, string str)
		{
			_nRowIndex = nRowIndex;
			Text = str;
			if (_bcController.PrepareDatas())
			{
				_sfSize = _bcController.GetBound().Size;
			}
		}

		/// <summary>
		/// Re-encodes and refreshes the cached size; on failure the old size is kept.
		/// </summary>
		public void PrepareDatas()
		{
			if (_bcController.PrepareDatas())
			{
				_sfSize = _bcController.GetBound().Size;
			}
		}

		public void SetAngle(int a)
		{
			// Rotation can change the controller's bound, so the size is read back after encoding.
			Angle = a;
			if (_bcController.PrepareDatas())
			{
				_sfSize = _bcController.GetBound().Size;
			}
		}

		#region 各种GPaint子类所通用的方法
		public override Color[] GetColorAll()
		{
			Color[] clrs = new Color[1];
			clrs[0] = Color.Black;

			return clrs;
		}

		public override void SetRect(RectangleF rf)
		{
			// Only the location is used; the rectangle's size is ignored.
			_bcController.Location = rf.Location;
		}

		public override PointF GetLocation()
		{
			return _bcController.Location;
		}

		public override SizeF GetSize()
		{
			return new SizeF(_sfSize.Width, _sfSize.Height);
		}

		/// <summary>
		/// Rotates about Location, the top-left corner, then flips about the same point. Rotating
		/// 90 degrees about (10,20) sends (130,20) to (10,140). RotateNoneFlipX mirrors x,
		/// Rotate180FlipX mirrors y, Rotate180FlipNone negates both, and any other flip type adds
		/// no flip.
		/// </summary>
		public override Matrix GetMatrix()
		{
			Matrix matrix = new Matrix();
			PointF p = Location;
			Matrix m;
			
			if (_fAngle != 0)
			{
				m = new Matrix();
				m.Translate(-p.X, -p.Y, MatrixOrder.Append);
				m.Rotate(_fAngle, MatrixOrder.Append);
				m.Translate(p.X, p.Y, MatrixOrder.Append);
				matrix.Multiply(m, MatrixOrder.Append);
			}

			if (_rftFlipType == RotateFlipType.RotateNoneFlipX)
			{
				matrix.Translate(-p.X, -p.Y, MatrixOrder.Append);
				m = new Matrix(-1, 0, 0, 1, 0, 0);
				matrix.Multiply(m, MatrixOrder.Append);
				matrix.Translate(p.X, p.Y, MatrixOrder.Append);
			}
			else if (_rftFlipType == RotateFlipType.Rotate180FlipX || _rftFlipType == RotateFlipType.Rotate180FlipX)
			{
				matrix.Translate(-p.X, -p.Y, MatrixOrder.Append);
				m = new Matrix(1, 0, 0, -1, 0, 0);
				matrix.Multiply(m, MatrixOrder.Append);
				matrix.Translate(p.X, p.Y, MatrixOrder.Append);
			}
			else if (_rftFlipType == RotateFlipType.Rotate180FlipNone || _rftFlipType == RotateFlipType.Rotate180FlipNone)
			{
				matrix.Translate(-p.X, -p.Y, MatrixOrder.Append);
				m = new Matrix(-1, 0, 0, -1, 0, 0);
				matrix.Multiply(m, MatrixOrder.Append);
				matrix.Translate(p.X, p.Y, MatrixOrder.Append);
			}

			return matrix;
		}

		#endregion

		public override PointF TransformPointF(PointF pf)
		{
			// Skips the transform when there is neither rotation nor flip.
			if (_fAngle == 0 && _rftFlipType == RotateFlipType.RotateNoneFlipNone)
			{
				return pf;
			}
			return TransformPointF(Location, pf, _fAngle, _rftFlipType);
		}

		public override void OnReload()
		{
			// Recreates the controller when it is missing, then copies this element's angle and
			// flip into it before its own reload.
			if (_bcController == null)
			{
				_bcController = new BarCode();
			}
			_bcController.Angle = _fAngle;
			_bcController.FlipType = _rftFlipType;
			_bcController.OnReload();
		}

		public override void Zoom(float zoom)
		{
			// Both the base and the controller take the new zoom, since drawing and outlines each
			// read their own.
			base.Zoom(zoom);
			_bcController.Zoom(zoom);
		}
	}
}
