/*
 * Implements a filled vector symbol whose outline is kept as path points and types, scaled to a
 * stored size, placed at a location and then rotated by the base matrix. The live GraphicsPath is
 * not serialised, so the point, type and fill-mode fields are the persistent form and OnReload
 * rebuilds the path from them. HitTest maps a point to the body or a handle code, which DrawSizing
 * and EndSize take as nHitTest. DrawDragging and DrawSizing draw NOT-XOR previews repeatedly, and
 * EndDrag or EndSize commits the final change and resets the preview flag.
 */
using System;
using System.Drawing;
using System.IO.Compression;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Collections.Generic;

namespace MyGraphics
{
	[Serializable]
	public class GSigns : GBase
	{
		// path information
		public GraphicsPath GPath
		{
			get
			{
				return _gpGPath;
			}
		}

		// path bounding box size (may not be same with "Size")
		public SizeF PhysicsSize
		{
			get
			{
				try
				{
					// Bounds of the raw path in its own coordinates; GetScaledPath divides the
					// stored size by these. With no path the call throws and Empty is returned.
					return _gpGPath.GetBounds().Size;
				}
				catch
				{
					return SizeF.Empty;
				}

			}
		}

		// size (with bounding box constraint, min value = 4.0)
		public SizeF Size
		{
			get
			{
				return _sfSize;
			}
			set
			{
				// Each side is raised to at least 4, so 2 x 10 is stored as 4 x 10; SetRect and
				// EndSize write the field directly with their own rules.
				_sfSize = new SizeF((float)Math.Max(4.0, value.Width), (float)Math.Max(4.0, value.Height));
			}
		}
		// width (with bounding box constraint, min = 4.0)
		public float Width
		{
			get
			{
				return _sfSize.Width;
			}
			set
			{
				_sfSize.Width = (float)Math.Max(4.0, value);
			}
		}
		// height (with bounding box constraint, min = 4.0)
		public float Height
		{
			get
			{
				return _sfSize.Height;
			}
			set
			{
				_sfSize.Height = (float)Math.Max(4.0, value);
			}
		}

		// color
		public Color ForeColor
		{
			get
			{
				return _foreColor;
			}
			set
			{
				_foreColor = value;
			}
		}

		public string GroupName
		{
			get{return _strGroupName;}
			set{_strGroupName = value;}
		}

		public string ItemName
		{
			get{return _strItemName;}
			set{_strItemName = value;}
		}

		public override PointF Center
		{
			get
			{ 
				// Centre of the unrotated box; GetMatrix rotates about this same point, so
				// rotating or flipping leaves it in place.
				return new PointF(_pfLocation.X + _sfSize.Width / 2, _pfLocation.Y + _sfSize.Height / 2);
			}
		}

		// fill mode
		protected FillMode _fillMode = System.Drawing.Drawing2D.FillMode.Alternate;
		// array of apertures
		protected PointF[] _pfPathPoints = null;
		// aperture array
		protected byte[] _btPathTypes = null;
		// path array of figures
		[NonSerialized]
		protected GraphicsPath _gpGPath = null;
		// size (w,h)
		protected SizeF _sfSize = new SizeF(4, 4);
		// color
		protected Color _foreColor = Color.Black;
		// group name and item name used for identification
		protected String _strGroupName = "";
		protected String _strItemName = "";


		// constructor
		public GSigns():base()
		{
			_nID = ObjectIDs.Signs;
		}

		// constructor (overload)
		public GSigns(string strGroupName, string strItemName, GraphicsPath gp) : base()
		{
			_nID = ObjectIDs.Signs;
			_strGroupName = strGroupName;
			_strItemName = strItemName;
			_gpGPath = gp;
			// If gp is null, reading its properties throws and is swallowed, leaving the arrays
			// null and the fill mode Alternate.
			try
			{
				// fill mode
				_fillMode = gp.FillMode;
				// path array
				_pfPathPoints = gp.PathPoints;
				// aperture array
				_btPathTypes = gp.PathTypes;
			}
			catch
			{
			}

		}

        // deep copy
		public override GBase Copy()
		{
			// The copy receives the same GraphicsPath object, while the point and type arrays
			// below are duplicated element by element; selection and zoom keep their defaults.
			GSigns gSigns = new GSigns(_strGroupName, _strItemName, _gpGPath);

			gSigns._pfLocation = _pfLocation;	// position
			gSigns._sfSize = _sfSize;	// size
			gSigns._fAngle = _fAngle;	// angle
			gSigns._rftFlipType = _rftFlipType;	// flip flag

			// duplicate path array
			gSigns._pfPathPoints = new PointF[_pfPathPoints.Length];
			for (int i = 0; i < _pfPathPoints.Length; i++)
			{
				gSigns._pfPathPoints[i] = _pfPathPoints[i];
			}

			// duplicate aperture array
			gSigns._btPathTypes = new byte[_btPathTypes.Length];
			for (int i = 0; i < _btPathTypes.Length; i++)
			{
				gSigns._btPathTypes[i] = _btPathTypes[i];
			}
			gSigns._foreColor = _foreColor;	// color
			return gSigns;
		}

		// get color
		public override Color GetForeColor()
		{
			return _foreColor;
		}

		// compare items
		public bool MyEquals(GSigns gs, GSigns gs_b)
		{
			// Only the location and size of the two arguments are compared; the instance it is
			// called on plays no part.
			if (gs.Location != gs_b.Location || gs.Size != gs_b.Size )
			{
				return false;
			}

			return true;
		}
		// Draw
		public override void Draw(System.Drawing.Rectangle Rect, Graphics g)
		{
			if (_gpGPath == null)
			{
				return;
			}

			GraphicsState gs = g.Save();	// current graphics state

			// The state saved above lets Restore undo this item's rotation before the next item is
			// drawn with the same Graphics.
			g.Transform = GetMatrix(g.Transform);	// coordinate transformation

			try
			{
				using (SolidBrush sbBrush = new SolidBrush(_foreColor))
				using (GraphicsPath gpScaled = GetScaledPath())
				{
					g.FillPath(sbBrush, gpScaled);	// draw
				}
			}
			catch
			{
			}

			if (IsSelected)
			{
				// Handles are drawn while the rotation is still in effect, so they turn with the
				// symbol.
				ShowSelectedPoint(g);	// show expanding points
			}

			g.Restore(gs);	// reset state
		}

		// create scaled and translated path
		protected GraphicsPath GetScaledPath()
		{
			SizeF sfPathSize = PhysicsSize;	// original size
			Matrix mtxScale = new Matrix();	// transform matrix
			// Both calls prepend, so path points are scaled first and then moved: for a path 10 x
			// 20 and size 40 x 40 at (100, 50), point (10, 20) becomes (40, 40), then (140, 90).
			// Any offset of the raw path from (0, 0) is scaled too.
			mtxScale.Translate(_pfLocation.X, _pfLocation.Y, MatrixOrder.Prepend);	// translate
			mtxScale.Scale(_sfSize.Width / sfPathSize.Width, _sfSize.Height / sfPathSize.Height);	// scale

			// new path
			GraphicsPath gpResult = new GraphicsPath(_pfPathPoints, _btPathTypes, _fillMode);
			gpResult.Transform(mtxScale);	// transform path
			mtxScale.Dispose();

			return gpResult;
		}

		// show shadow while moving
		public override void DrawDragging(Graphics g, Point ptTopLeft, float cx, float cy)
		{
			// The box is moved by the canvas offset plus the drag delta and then multiplied by
			// zoom, position included: at zoom 2, a box at (10, 10) dragged by (5, 0) is drawn at
			// (30, 20).
			RectangleF rfRect = new RectangleF(_pfLocation, _sfSize); // inner rectangle
			rfRect.Offset(ptTopLeft.X + cx, ptTopLeft.Y + cy);	// translate
			if (_fZoom != 1f)
			{
				rfRect.X = rfRect.X * _fZoom;	// scale
				rfRect.Y = rfRect.Y * _fZoom;
				rfRect.Width = rfRect.Width * _fZoom;
				rfRect.Height = rfRect.Height * _fZoom;
			}

			System.Drawing.PointF[] pt = TransformRectangleF(rfRect, _fAngle, _rftFlipType);	// transformation
			WndAPI.DrawPoints32(g, pt, 2,1, Color.Black, WndAPI.DrawMode.R2_NOTXORPEN);	// draw rectangle

			// erase last shadow
			if (_bFirstMove)
			{
				// The NOT-XOR pen inverts the pixels under the outline, so a second identical draw
				// restores them; on the first call the two draws cancel and the canvas is
				// unchanged, and later calls toggle it once until EndDrag or EndSize sets the flag
				// again.
				WndAPI.DrawPoints32(g, pt, 2, 1, Color.Black, WndAPI.DrawMode.R2_NOTXORPEN);
				_bFirstMove = false;
			}
		}

		// finish moving
		public override void EndDrag(float cx, float cy)
		{
			_pfLocation.X += cx;	// translate
			_pfLocation.Y += cy;	// translate
			_bFirstMove = true;
		}

		// draw shadow while expanding
		public override void DrawSizing(Graphics g, Point ptTopLeft, float cx, float cy, int nHitTest, Keys key)
		{
			RectangleF rfRect = new RectangleF(_pfLocation, _sfSize);
			// Only the canvas offset is applied here; the delta goes to SizeRectangleF with the
			// handle code, angle and flip state, and zoom is applied to the resulting points
			// afterwards.
			rfRect.Offset(ptTopLeft.X, ptTopLeft.Y);	// translate
			PointF[] ptResult = SizeRectangleF(GetRectanglePoints(rfRect), nHitTest, cx, cy, _fAngle, _rftFlipType);	// calculate shadow points
			// Compared with Keys.ShiftKey exactly, so a value combined with other modifiers does
			// not match.
			if (key == System.Windows.Forms.Keys.ShiftKey)
			{
				ptResult = MakeRectangle(ptResult, nHitTest, _fAngle);	// shift key pressed(for keeping angle)
			}
			for (int i = 0; i < ptResult.Length; i++)
			{
				ptResult[i].X *= _fZoom;	// scale
				ptResult[i].Y *= _fZoom;
			}
			WndAPI.DrawPoints32(g, ptResult, 2,1, Color.Black, WndAPI.DrawMode.R2_NOTXORPEN);	// draw rectangle

			// erase last shadow
			if (_bFirstMove)
			{
				WndAPI.DrawPoints32(g, ptResult, 2, 1, Color.Black, WndAPI.DrawMode.R2_NOTXORPEN);
				_bFirstMove = false;
			}
		}

		// finish expanding
		public override void EndSize(float cx, float cy, int nHitTest, Keys key)
		{
			// Repeats the preview calculation without canvas offset or zoom, so the stored box
			// matches the last preview in item coordinates.
			RectangleF rfResult = new RectangleF(_pfLocation.X, _pfLocation.Y, _sfSize.Width, _sfSize.Height);
			// calculate points
			PointF[] ptResult = SizeRectangleF(GetRectanglePoints(rfResult), nHitTest, cx, cy, _fAngle, _rftFlipType);
			if (key == Keys.ShiftKey)
			{
				ptResult = MakeRectangle(ptResult, nHitTest, _fAngle);	// shift key pressed (keep angle)
			}

			// The first point becomes the location; width and height are the distances to the
			// second and fourth points, each at least 40, so a resize to 25 x 60 is stored as 40 x
			// 60.
			_pfLocation = ptResult[0];
			_sfSize.Width = (float)Math.Max(40, GetLen(ptResult[0], ptResult[1]));
			_sfSize.Height = (float)Math.Max(40,GetLen(ptResult[0], ptResult[3]));
			_bFirstMove = true; // for next shadow
			_bFirstMove = true; // same
		}

		// get region
		public override Region GetRgn()
		{
			RectangleF rfRect = new RectangleF(_pfLocation, _sfSize);	// inner rectangle
			if (IsSelected)
			{
				// The margin of 8 covers the handles: their centres sit 4 outside the box and
				// their hit squares reach 4 further.
				rfRect.Inflate(8, 8);	// add margin if selected
			}
			else
			{
				rfRect.Inflate(1, 1);	// add margin
			}
			Region rgn = new Region(rfRect);
			// Rotated with the drawing matrix, so the hit area follows the visible symbol.
			rgn.Transform(GetMatrix());	// transform
			return rgn;
		}

		// get enclosing rectangle
		public override RectangleF GetBound()
		{
			return new RectangleF(_pfLocation, _sfSize);
		}

		// show expanding points
		protected void ShowSelectedPoint(Graphics g)
		{
			SizeF sfSize = _sfSize;	// item size
			PointF ptPoint = _pfLocation;	// item location
			// Each handle is a circle of radius 3 centred 4 units outside a corner or edge
			// midpoint; for a 40 x 20 box at (0, 0), the top-left handle is at (-4, -4) and the
			// right one at (44, 10).
			float ff = 1f;	// "simulate expandibility" for future
			RectangleF rfRect = RectangleF.Empty;	// a temp area
			Pen p = new Pen(Brushes.Black, ff);	// a temp pen

			// LeftTop point
			ptPoint = _pfLocation;
			ptPoint.X = ptPoint.X - ff * 4;
			ptPoint.Y = ptPoint.Y - ff * 4;
			rfRect = new RectangleF(ptPoint, new SizeF(0,0));
			rfRect.Inflate(ff * 3, ff * 3);	// inflate
			g.FillEllipse(Brushes.White, rfRect);	// fill
			g.DrawEllipse(p, rfRect);	// border
			
			// Top point
			ptPoint = _pfLocation;
			ptPoint.X = ptPoint.X + sfSize.Width / 2;
			ptPoint.Y = ptPoint.Y - ff * 4;
			rfRect = new RectangleF(ptPoint, new SizeF(0,0));
			rfRect.Inflate(ff * 3, ff * 3);
			g.FillEllipse(Brushes.White, rfRect);
			g.DrawEllipse(p, rfRect);
			
			// RightTop point
			ptPoint = _pfLocation;
			ptPoint.X = ptPoint.X + sfSize.Width + ff * 4;
			ptPoint.Y = ptPoint.Y - ff * 4;
			rfRect = new RectangleF(ptPoint, new SizeF(0,0));
			rfRect.Inflate(ff * 3, ff * 3);
			g.FillEllipse(Brushes.White, rfRect);
			g.DrawEllipse(p, rfRect);
			
			// Left
			ptPoint = _pfLocation;
			ptPoint.X = ptPoint.X - ff * 4;
			ptPoint.Y = ptPoint.Y + sfSize.Height / 2;
			rfRect = new RectangleF(ptPoint, new SizeF(0,0));
			rfRect.Inflate(ff * 3, ff * 3);
			g.FillEllipse(Brushes.White, rfRect);
			g.DrawEllipse(p, rfRect);
			
			// LeftBottom point
			ptPoint = _pfLocation;
			ptPoint.X = ptPoint.X - ff * 4;
			ptPoint.Y = ptPoint.Y + sfSize.Height + ff * 4;
			rfRect = new RectangleF(ptPoint, new SizeF(0,0));
			rfRect.Inflate(ff * 3, ff * 3);
			g.FillEllipse(Brushes.White, rfRect);
			g.DrawEllipse(p, rfRect);
			
			// Bottom point
			ptPoint = _pfLocation;
			ptPoint.X = ptPoint.X + sfSize.Width / 2;
			ptPoint.Y = ptPoint.Y + sfSize.Height + ff * 4;
			rfRect = new RectangleF(ptPoint, new SizeF(0,0));
			rfRect.Inflate(ff * 3, ff * 3);
			g.FillEllipse(Brushes.White, rfRect);
			g.DrawEllipse(p, rfRect);
			
			// RightBottom point
			ptPoint = _pfLocation;
			ptPoint.X = ptPoint.X + sfSize.Width + ff * 4;
			ptPoint.Y = ptPoint.Y + sfSize.Height + ff * 4;
			rfRect = new RectangleF(ptPoint, new SizeF(0,0));
			rfRect.Inflate(ff * 3, ff * 3);
			g.FillEllipse(Brushes.White, rfRect);
			g.DrawEllipse(p, rfRect);
			
			// Right
			ptPoint = _pfLocation;
			ptPoint.X = ptPoint.X + sfSize.Width + ff * 4;
			ptPoint.Y = ptPoint.Y + sfSize.Height / 2;
			rfRect = new RectangleF(ptPoint, new SizeF(0,0));
			rfRect.Inflate(ff * 3, ff * 3);
			g.FillEllipse(Brushes.White, rfRect);
			g.DrawEllipse(p, rfRect);
			p.Dispose();
		}

		
		// determine whether there's a point(screen coordinates) in the inner region
		public override bool PtInRgn(PointF point)
		{
			return PointInRgn(GetRgn(), point);
		}

		// determine whether there's a point(screen coordinates) in the selected region
		public override int HitTest(System.Drawing.PointF point)
		{
			// select inner part
			Region rgn = GetRgn();
			// Returns -1 outside, 0 on the body, or a handle code: 1 top-left, 2 top-right, 3
			// bottom-right, 4 bottom-left, 5 top, 6 right, 7 bottom, 8 left. The body is tested
			// first, so a point in both counts as the body.
			if (!PointInRgn(rgn, point))
			{
				return -1;
			}

			// inner region
			rgn = new Region(new RectangleF(_pfLocation, _sfSize));
			rgn.Transform(GetMatrix());
			if (PointInRgn(rgn, point))
			{
				return 0;
			}

			// judge whether operation editing point is selected
			if (IsSelected)
			{
				SizeF sfSize = _sfSize;	// item size
				PointF ptPoint;
				// Each hit box is an 8 x 8 square centred on the handle position, one unit beyond
				// the drawn circle on each side.
				float ff = 1f;	// margins
				RectangleF rfRect = RectangleF.Empty;

				// LeftTop point
				ptPoint = _pfLocation;
				ptPoint.X = ptPoint.X - ff * 4;
				ptPoint.Y = ptPoint.Y - ff * 4;
				ptPoint = TransformPointF(ptPoint);
				rfRect = new RectangleF(ptPoint, new SizeF(0,0));
				rfRect.Inflate(ff * 4, ff * 4);
				if (rfRect.Contains(point))
				{
					return 1;
				}
			
				// TopPoint
				ptPoint = _pfLocation;
				ptPoint.X = ptPoint.X + sfSize.Width / 2;
				ptPoint.Y = ptPoint.Y - ff * 4.5f;
				ptPoint = TransformPointF(ptPoint);
				rfRect = new RectangleF(ptPoint, new SizeF(0,0));
				rfRect.Inflate(ff * 4, ff * 4);
				if (rfRect.Contains(point))
				{
					return 5;
				}
			
				// RightTop point
				ptPoint = _pfLocation;
				ptPoint.X = ptPoint.X + sfSize.Width + ff * 4;
				ptPoint.Y = ptPoint.Y - ff * 4;
				ptPoint = TransformPointF(ptPoint);
				rfRect = new RectangleF(ptPoint, new SizeF(0,0));
				rfRect.Inflate(ff * 4, ff * 4);
				if (rfRect.Contains(point))
				{
					return 2;
				}
			
				// LeftPoint
				ptPoint = _pfLocation;
				ptPoint.X = ptPoint.X - ff * 4;
				ptPoint.Y = ptPoint.Y + sfSize.Height / 2;
				ptPoint = TransformPointF(ptPoint);
				rfRect = new RectangleF(ptPoint, new SizeF(0,0));
				rfRect.Inflate(ff * 4, ff * 4);
				if (rfRect.Contains(point))
				{
					return 8;
				}
			
				// LeftBottom point
				ptPoint = _pfLocation;
				ptPoint.X = ptPoint.X - ff * 4;
				ptPoint.Y = ptPoint.Y + sfSize.Height + ff * 4;
				ptPoint = TransformPointF(ptPoint);
				rfRect = new RectangleF(ptPoint, new SizeF(0,0));
				rfRect.Inflate(ff * 4, ff * 4);
				if (rfRect.Contains(point))
				{
					return 4;
				}
			
				// Bottom point
				ptPoint = _pfLocation;
				ptPoint.X = ptPoint.X + sfSize.Width / 2;
				ptPoint.Y = ptPoint.Y + sfSize.Height + ff * 4;
				ptPoint = TransformPointF(ptPoint);
				rfRect = new RectangleF(ptPoint, new SizeF(0,0));
				rfRect.Inflate(ff * 4, ff * 4);
				if (rfRect.Contains(point))
				{
					return 7;
				}
			
				// RightBottom point
				ptPoint = _pfLocation;
				ptPoint.X = ptPoint.X + sfSize.Width + ff * 4;
				ptPoint.Y = ptPoint.Y + sfSize.Height + ff * 4;
				ptPoint = TransformPointF(ptPoint);
				rfRect = new RectangleF(ptPoint, new SizeF(0,0));
				rfRect.Inflate(ff * 4, ff * 4);
				if (rfRect.Contains(point))
				{
					return 3;
				}
			
				// RightPoint
				ptPoint = _pfLocation;
				ptPoint.X = ptPoint.X + sfSize.Width + ff * 4;
				ptPoint.Y = ptPoint.Y + sfSize.Height / 2;
				ptPoint = TransformPointF(ptPoint);
				rfRect = new RectangleF(ptPoint, new SizeF(0,0));
				rfRect.Inflate(ff * 4, ff * 4);
				if (rfRect.Contains(point))
				{
					return 6;
				}
			}
			// Points in the margin but on no handle, and any margin point when not selected, give
			// -1.
			return -1;
		}

		// final process after reload (may not be uneeded any more)
		public override void OnReload()
		{
			// Rebuilds the live path from the stored arrays and fill mode; until this runs after
			// loading, _gpGPath is null and Draw draws nothing.
			_gpGPath = new GraphicsPath(_pfPathPoints, _btPathTypes, _fillMode);
		}

		// get path list
		public override GraphicsPath GetGraphicsPath()
		{
			// Only the first figure is kept: copying stops at the first later point of type 0, the
			// start of a new figure, so a path of figures with 5 and 4 points yields the first 5,
			// closed.
			GraphicsPath gpTemp = GetScaledPath();
			List<PointF> ptValues = new List<PointF>();
			List<byte> btTypes = new List<byte>();
			for (int i=0; i<gpTemp.PointCount; i++) 
			{  // list enclosing points
				if (i != 0 && gpTemp.PathTypes[i] == 0) 
				{  // all of them obtained
					break;
				}
				btTypes.Add(gpTemp.PathTypes[i]);
				ptValues.Add(gpTemp.PathPoints[i]);
			}
			gpTemp = new GraphicsPath(ptValues.ToArray(), btTypes.ToArray());
			gpTemp.CloseAllFigures();
			return gpTemp;
		}

		// set color
		public override void SetForeColor(Color c)
		{
			_foreColor = c;
		}

		// get the array of pens
		public override Color[] GetColorAll()
		{
			Color[] c = new Color[1];
			c[0] = _foreColor;
			return c;
		}

		// set rect
		public override void SetRect(System.Drawing.RectangleF rf)
		{
			// No minimum is applied here, unlike the Size setter, so a zero or negative size is
			// stored as given.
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
	}
}
