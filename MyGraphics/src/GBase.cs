/*
 * Stores a pivot location, a rotation angle in degrees, a mirror state and a zoom factor for a
 * shape, and turns them into GDI+ matrices that rotate and then mirror about that location.
 * Subclasses override the empty drawing, dragging, sizing, rotating and hit-test hooks. The shared
 * helpers here transform points and rectangles, measure lengths and angles, test a point against a
 * region, and build stroked custom line caps. The two MakeRectangle helpers square a dragged
 * rectangle. One works axis-aligned from two points; the other works rotated from four corners
 * ordered top-left, top-right, bottom-right, bottom-left, as GetRectanglePoints returns them. The
 * flip state changes only through SetFlip, which combines each new mirror with the current one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization.Formatters.Binary;

namespace MyGraphics
{
	/// <summary>
	/// All graphic components inherited from this class.
	/// </summary>
	[Serializable()]
	public class GBase
	{
		/// <summary>
		/// Exposed through ObjectID; the base value is ObjectIDs.GBase and nothing in this class
		/// changes it.
		/// </summary>
		protected	ObjectIDs			_nID		= ObjectIDs.GBase;
		/// <summary>
		/// Rotation in degrees about _pfLocation, clockwise on a y-down surface as Matrix.Rotate
		/// applies it. The Angle setter keeps it between -360 and 360, and a zero value lets every
		/// transform helper skip rotation.
		/// </summary>
		protected	float				_fAngle		= 0;
		/// <summary>
		/// Not serialized: BinaryFormatter runs no constructors or field initializers, so a
		/// deserialized object starts with false here and 0 in _fZoom, not the values written
		/// below.
		/// </summary>
		[NonSerialized()]
		protected	bool				_bSelected	= true;
		/// <summary>
		/// View scale, set by Zoom; the subclasses scale their drag and size outlines by it.
		/// </summary>
		[NonSerialized()]
		protected	float				_fZoom		= 1;

		/// <summary>
		/// Reported by PropertyIsChanged; nothing in this class sets it.
		/// </summary>
		protected	 bool				_bChanged	= false;

		/// <summary>
		/// SetFlip keeps this at one of four values: RotateNoneFlipNone, RotateNoneFlipX (mirror
		/// left-right), Rotate180FlipX (the same enum value as RotateNoneFlipY, mirror top-bottom)
		/// or Rotate180FlipNone (both mirrors). These are the only values the transform methods act
		/// on.
		/// </summary>
		protected	RotateFlipType		_rftFlipType= RotateFlipType.RotateNoneFlipNone;
		
		/// <summary>
		/// Pivot for both rotation and mirroring in every transform built from the object's own
		/// state.
		/// </summary>
		protected	PointF				_pfLocation	= new PointF(0,0);
		/// <summary>
		/// Set true by ResetFirstMove and false by ForbidFirstMove; this class does not read it.
		/// </summary>
		protected	bool				_bFirstMove	= true;

		#region we add
		public ObjectIDs ObjectID
		{
			get
			{
				return _nID;
			}
		}
		#endregion
		#region constructor and destructor

		public GBase()
		{
		}

		#endregion
		#region We first define some property
		/// <summary>
		/// The base returns (-1, -1); GetTransformedCenter passes whatever an override returns
		/// through the object's rotation and flip.
		/// </summary>
		public virtual PointF Center
		{
			get
			{
				return new PointF(-1, -1);
			}
		}

		public virtual float Angle
		{
			get
			{
				return _fAngle;
			}
			// C# % keeps the sign of the dividend, so 725 becomes 5 and -450 becomes -90; negative
			// angles stay negative.
			set
			{
				_fAngle	= value % 360;
			}
		}

		public virtual bool IsSelected
		{
			get
			{
				return _bSelected;
			}
			set
			{
				// The hook runs before the field is assigned, so inside IsSeletedChanged the field
				// still holds the old value and the new one arrives as the argument. Assigning the
				// current value calls nothing.
				if (_bSelected != value)
				{
					IsSeletedChanged(value);
				}
				_bSelected	= value;
			}
		}

		public bool PropertyIsChanged
		{
			get
			{
				return _bChanged;
			}
		}

		public virtual bool HasFillColor
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// The base reports no line and no cap, and its setter discards whatever is assigned.
		/// </summary>
		public virtual LineProperties LineProperty
		{
			get
			{
				return new LineProperties() { _bHasLine = false, _bHasCap = false };
			}
			set
			{
				;
			}
		}

		public virtual string Name
		{
			get
			{
				return "Graphic Base Class";
			}
		}

		public virtual RotateFlipType FlipType
		{
			get
			{
				return _rftFlipType;
			}
			// Goes through SetFlip, so assigning a mirror combines it with the current one instead
			// of replacing it: setting RotateNoneFlipX twice returns to no flip. SetFlip's result
			// is dropped, so unsupported types are ignored without notice.
			set
			{
				SetFlip(value);
			}
		}

		public virtual PointF Location
		{
			get
			{
				return _pfLocation;
			}
			set
			{
				_pfLocation	= value;
			}
		}

		public virtual float X
		{
			get
			{
				return _pfLocation.X;
			}
			// Assigning a member works here because _pfLocation is a field; through the
			// struct-typed Location property the assignment would target a copy and not compile.
			set
			{
				_pfLocation.X	= value;
			}
		}

		public virtual float Y
		{
			get
			{
				return _pfLocation.Y;
			}
			set
			{
				_pfLocation.Y	= value;
			}
		}

		#endregion
		#region public functions

		/// <summary>
		/// The base has nothing to copy and returns null; a real copy comes only from overrides.
		/// </summary>
		public virtual GBase Copy()
		{
			return null;
		}

		/// <summary>
		/// Draws the cap inside a 6 x 6 design box, then scales it by scale and shifts it so a
		/// chosen anchor of the shape lands on the origin, the point GDI+ attaches to the line end.
		/// Caps meant to look solid are built as stacks of ever smaller outlines, because the path
		/// is handed to CustomLineCap as a stroke path, not a fill path.
		/// </summary>
		protected CustomLineCap CreateCustomCap(LineCap capType, SizeF scale)
		{
			GraphicsPath path	= new GraphicsPath();
			Matrix translate	= new Matrix();
			int		i = 0;

			// SquareAnchor and RoundAnchor have empty cases, and any other type has no case, so
			// all of these leave path empty.
			switch(capType)
			{
				case LineCap.Round:
				{
					float		diameter = 6.0f;
					float		step = 0.31f;
					// Each pass adds a circle inset by step on every side and 2 * step smaller:
					// diameters 6, 5.38, 4.76 and so on down to 0.42, ten circles in all, all
					// centred on (3, 3).
					while (diameter > 0)
					{
						path.AddEllipse(step * i, step * i, diameter, diameter);
						path.CloseFigure();

						diameter -= step * 2;
						i += 1;
					}
					// A short diagonal through (3, 3) marks the centre.
					path.AddLine(2.9f, 2.9f, 3.1f, 3.1f);
					// Translate and the later Scale both prepend, so points are scaled first and
					// then shifted: (3, 3) becomes (3 * sw, 3 * sh) and then (0, 0), putting the
					// circle's centre on the line end.
					translate.Translate(-3.0f * scale.Width, -3.0f * scale.Height);
				}
					break;

				case LineCap.DiamondAnchor:
				{
					float		step = 0.47f;
					PointF[]	pfPoints = new PointF[4];
					// Nested diamonds with vertices on the midlines x = 3 and y = 3, each pulled
					// in by 0.47. i runs from 0 to 6, since 3 - 0.47 * 7 is below zero, giving
					// seven figures.
					while (3.0f - step * i > 0)
					{
						float	fLeft= 6 - step * i,
								fRight = 0 + step * i,
								fTop = 0 + step * i,
								fBottom = 6 - step * i;

										pfPoints[0] = new PointF(3, fBottom);
										pfPoints[1] = new PointF(fRight, 3);
										pfPoints[2] = new PointF(3, fTop);
										pfPoints[3] = new PointF(fLeft, 3);

						path.AddLines(pfPoints);
						path.CloseFigure();
						i +=1;
					}
					translate.Translate(-3.0f * scale.Width, -3.0f * scale.Height);
				}
					break;

				case LineCap.Triangle:
				{
					float		step = 0.33f;
					PointF[]	pfPoints = new PointF[3];
					// Ten nested triangles, i = 0 to 9, since 3 - 0.33 * 10 < 0. The base lies
					// along y = 0 from 0 to 6 and the apex sits at (3, 6 * cos 30°) = (3, 5.196),
					// an equilateral triangle. Each pass moves the base corners inward along the
					// 30° edges by step and lowers the apex by step.
					while (3.0f - step * i > 0)
					{
						float	fInc = (float) (step * i * Math.Cos(Math.PI / 6.0)),
								fIns = (float) (step * i * Math.Sin(Math.PI / 6.0)),
								fTopY = (float) (6 * Math.Cos(Math.PI / 6.0)) - step * i;

										pfPoints[0] = new PointF(0 + fInc, 0 + fIns);
										pfPoints[1] = new PointF(6 - fInc, 0 + fIns);
										pfPoints[2] = new PointF(3, fTopY);

						path.AddLines(pfPoints);
						path.CloseFigure();
						i +=1;
					}
					// The anchor moved to the origin is (3, 2.598), half the triangle's height,
					// not its centroid.
					translate.Translate(-3.0f * scale.Width, -((float) (6.0 * Math.Cos(Math.PI / 6.0) / 2.0)) * scale.Height);
				}
					break;

				case LineCap.ArrowAnchor:
				{
					float		step = 0.2f;
					PointF[]	pfPoints = new PointF[4];
					// Eight figures, i = 0 to 7, since 0.2 * 8 exceeds 1.5. Each is a four-point
					// arrowhead: outer base corners pulled in along 45° and stretched by 2.3 and
					// 2.8, a notch at (3, 2 + 0.2i) and the tip at (3, 5.196 - 0.2i).
					while (1.5 - step * i > 0)
					{
						float	fInc = (float) (step * i * Math.Cos(Math.PI / 4.0)),
								fIns = (float) (step * i * Math.Sin(Math.PI / 4.0)),
								fTopY = (float) (6 * Math.Cos(Math.PI / 6.0)) - step * i;

										pfPoints[0] = new PointF(0 + fInc * 2.3f, 0 + fIns * 2.8f);
										pfPoints[1] = new PointF(3, 2 + step * i);
										pfPoints[2] = new PointF(6 - fInc * 2.3f, 0 + fIns * 2.8f);
										pfPoints[3] = new PointF(3, fTopY);

						path.AddLines(pfPoints);
						path.CloseFigure();
						i +=1;
					}
					// As in the Triangle case, (3, 2.598) is moved to the origin.
					translate.Translate(-3.0f * scale.Width, -((float) (3.0 * Math.Cos(Math.PI / 6.0))) * scale.Height);
				}
					break;

				case LineCap.NoAnchor:
				{
					// Builds an open V from (0, 0) over the apex (3, 5.196) to (6, 0), plus a stem
					// from the apex down to (3, 2.098). CloseAllFigures closes only the stem; the
					// V added after it stays open. Setting the translation before AddLines makes
					// no difference, since the matrix is applied to the whole path only after the
					// switch.
					PointF[]	pfPoints = new PointF[3];
										pfPoints[0] = new PointF(0    , 0);
										pfPoints[1] = new PointF(3    , (float) (6 * Math.Cos(Math.PI / 6.0)));
										pfPoints[2] = new PointF(6    , 0);
					path.StartFigure();
					path.AddLine(3, (float) (6 * Math.Cos(Math.PI / 6.0)), 3, (float) (3 * Math.Cos(Math.PI / 6.0)) - 0.5f);
					path.CloseAllFigures();
					translate.Translate(-3.0f * scale.Width, -((float) (3.0 * Math.Cos(Math.PI / 6.0))) * scale.Height);
					path.AddLines(pfPoints);
				}
					break;

				case LineCap.SquareAnchor:
				{
				}
					break;

				case LineCap.RoundAnchor:
				{
				}
					break;
			}
			// Scale prepends like Translate, so every case is scaled before it is shifted;
			// path.Transform then writes both into the points.
			translate.Scale(scale.Width, scale.Height);
			path.Transform(translate);
			// With a null fill path the shape is only stroked.
			CustomLineCap customCap = new CustomLineCap(null, path);
			
			// Only the last call's values remain: round start and end caps on the outline strokes.
			customCap.SetStrokeCaps(LineCap.Flat, LineCap.Flat);
			customCap.SetStrokeCaps(LineCap.Round, LineCap.Round);

			return customCap;
		}

		#region Graphic Operation functions

		public virtual void Draw(Rectangle Rect,Graphics g)
		{
			;
		}

		public virtual void DrawDragging(Graphics g, Point ptTopLeft, float cx, float cy)
		{
			;
		}

		/// <summary>
		/// Forwards with Keys.None, so an override of the Keys overload alone covers both entry
		/// points.
		/// </summary>
		public virtual void DrawSizing(Graphics g, Point ptTopLeft, float cx, float cy, int nHitTest)
		{
			DrawSizing(g, ptTopLeft, cx, cy, nHitTest, Keys.None);
		}
		
		public virtual void DrawSizing(Graphics g, Point ptTopLeft, float cx, float cy, int nHitTest, Keys key)
		{
			;
		}

		/// <summary>
		/// Get total radian
		/// </summary>
		/// <param name="ptPre"></param>
		/// <param name="ptOrg"></param>
		/// <returns></returns>
		public virtual float GetRotatedAngle(PointF ptPre, PointF ptOrg)
		{
			return 0;
		}

		public virtual void DrawRotating(Graphics graphics, PointF ptTopLeft, float fAngleAdd)
		{
			;
		}

		public virtual void SetCursor(int n)
		{
			;
		}

		/// <summary>
		/// Forwards with nFlags 0; the base two-argument version always returns false.
		/// </summary>
		public virtual bool PtInRgn(PointF point)
		{
			return PtInRgn(point, 0);
		}

		public virtual bool PtInRgn(PointF point, int nFlags)
		{
			return false;
		}

		protected bool PointInRgn(Region rgn, PointF point)
		{
			// Same test as the Graphics overload below, asked of the region itself: a hit is
			// counted when the region touches the 2 x 2 box centred on the point. Every caller
			// builds the region for this test alone, so it is released here.
			RectangleF rectangle = new RectangleF(point, new Size(0, 0));
			rectangle.Inflate(1.0f, 1.0f);
			bool bIn = rgn.IsVisible(rectangle);
			rgn.Dispose();
			return bIn;
		}

		protected bool PointInRgn(Region rgn, PointF point, Graphics graphics)
		{
			// A hit is counted when the region touches a 2 x 2 box centred on the point: point
			// (10, 10) gives the box (9, 9) to (11, 11), a one-unit tolerance in every direction.
			RectangleF rectangle = new RectangleF(point, new Size(0, 0));
			rectangle.Inflate(1.0f, 1.0f);
			// Intersect changes rgn itself, so after this call the caller's region holds only its
			// part inside the box.
			rgn.Intersect(rectangle);
			if (rgn.IsEmpty(graphics))
				return false;
			else
				return true;
		}

		public virtual void OnReload()
		{
			;
		}

		public virtual void EndDrag(float cx, float cy)
		{
			;
		}

		public virtual void EndSize(float cx, float cy, int nHitTest, Keys key)
		{
			;
		}

		public virtual void EndRotate(float fAngleAdd)
		{
			;
		}

		/// <summary>
		/// Detect specified point in which region of graphic, return -1
		/// of no regions.
		/// </summary>
		/// <param name="point"></param>
		/// <returns></returns>
		public virtual int HitTest(PointF point)
		{
			// -1 means the point lies in no region of the shape; the base never reports a hit.
			return -1;
		}

		private void ShowSelectedPoint(Graphics g)
		{
		}

		#endregion

		#region region property

		/// <summary>
		/// Get region of graphic object
		/// </summary>
		/// <returns></returns>
		public virtual Region GetRgn()
		{
			// A parameterless GDI+ Region is infinite, so the base region contains every point.
			return new Region();
		}

		/// <summary>
		/// Set the object foecolor
		/// </summary>
		/// <param name="c"></param>
		public virtual void SetForeColor(Color c)
		{
		}

		/// <summary>
		/// Set the graphics object fillcolor
		/// </summary>
		/// <param name="c"></param>
		public virtual void SetFillColor(Color c)
		{
		}

		/// <summary>
		/// Get the graphic foreColor
		/// </summary>
		/// <returns></returns>
		public virtual Color GetForeColor()
		{
			return Color.Empty;
		}

		/// <summary>
		/// Get the graphic fillColor
		/// </summary>
		/// <returns></returns>
		public virtual Color GetFillColor()
		{
			return Color.Empty;
		}

		#endregion	//region property
		
		public virtual RectangleF GetBound()
		{
			// Rectangle.Empty converts to a RectangleF with zero location and size.
			return Rectangle.Empty;
		}

		public virtual void Zoom(float zoom)
		{
			// Only stores the factor; the subclasses read it each time they draw an outline.
			_fZoom	= zoom;

		}
		public virtual GraphicsPath GetGraphicsPath()
		{
			return new GraphicsPath();
		}

		public void ResetFirstMove()
		{
			_bFirstMove	= true;
		}

		public void ForbidFirstMove()
		{
			_bFirstMove	= false;
		}

		public virtual Color[] GetColorAll()
		{
			return new Color[0];
		}

		public virtual void SetRect(RectangleF rf)
		{
			;
		}
		#endregion
		#region particular functions

		public virtual Matrix GetMatrix()
		{
			// Rotates by _fAngle about _pfLocation, then mirrors about the same point; each step
			// is appended, so rotation acts first. Example: with location (10, 10) and angle 90,
			// point (20, 10) moves to (10, 0), rotates to (0, 10) and comes back as (10, 20). With
			// no rotation and no flip the result is the identity.
			Matrix matrix = new Matrix();
			if (_fAngle != 0)
			{
				Matrix newmatrix	= new Matrix();
				// Moving the pivot to the origin first is what makes Rotate turn about _pfLocation
				// rather than about (0, 0).
				newmatrix.Translate(-_pfLocation.X, -_pfLocation.Y, MatrixOrder.Append);
				newmatrix.Rotate(_fAngle, MatrixOrder.Append);
				newmatrix.Translate(_pfLocation.X, _pfLocation.Y, MatrixOrder.Append);
				matrix.Multiply(newmatrix, MatrixOrder.Append);
			}
			if (_rftFlipType == RotateFlipType.RotateNoneFlipX)
			{
				// With RotateNoneFlipX and location (10, 10), point (20, 15) goes to (10, 5), then
				// (-10, 5), then back to (0, 15).
				matrix.Translate(-_pfLocation.X, -_pfLocation.Y, MatrixOrder.Append);
				Matrix		flip		= new Matrix(-1, 0, 0, 1, 0, 0);
				matrix.Multiply(flip, MatrixOrder.Append);
				matrix.Translate(_pfLocation.X, _pfLocation.Y, MatrixOrder.Append);
			}
			else if ((_rftFlipType == RotateFlipType.Rotate180FlipX) || 
				(_rftFlipType == RotateFlipType.Rotate180FlipX))
			{
				matrix.Translate(-_pfLocation.X, -_pfLocation.Y, MatrixOrder.Append);
				// Negating y mirrors top-bottom about the pivot's horizontal line.
				Matrix		flip		= new Matrix(1, 0, 0, -1, 0, 0);
				matrix.Multiply(flip, MatrixOrder.Append);
				matrix.Translate(_pfLocation.X, _pfLocation.Y, MatrixOrder.Append);
			}
			else if ((_rftFlipType == RotateFlipType.Rotate180FlipNone) || 
				(_rftFlipType == RotateFlipType.Rotate180FlipNone))
			{
				matrix.Translate(-_pfLocation.X, -_pfLocation.Y, MatrixOrder.Append);
				// Negating both axes is a half turn about the pivot, the combined effect of the
				// two mirrors.
				Matrix		flip		= new Matrix(-1, 0, 0, -1, 0, 0);
				matrix.Multiply(flip, MatrixOrder.Append);
				matrix.Translate(_pfLocation.X, _pfLocation.Y, MatrixOrder.Append);
			}


			return matrix;
		}

		public virtual Matrix GetMatrix(Matrix m)
		{
			// Puts the rotate-then-mirror of GetMatrix() before the view matrix m, so the item
			// turns about _pfLocation whatever scale and offset m carries: the canvas's zoom and
			// scroll, or a thumbnail's fit. m is changed in place and also returned.
			m.Multiply(GetMatrix(), MatrixOrder.Prepend);
			return m;
		}

		public PointF[] GetRectanglePoints(RectangleF rf)
		{
			// Corners in the order top-left, top-right, bottom-right, bottom-left, so 0 and 2 are
			// opposite corners, as MakeRectangle(PointF[], ...) expects.
			PointF[]		pfPoints = new PointF[4];
												pfPoints[0].X	= rf.Left;
			pfPoints[0].Y	= rf.Top;
												pfPoints[1].X	= rf.Right;
			pfPoints[1].Y	= rf.Top;
			pfPoints[2].X	= rf.Right;
																pfPoints[2].Y	= rf.Bottom;
												pfPoints[3].X	= rf.Left;
			pfPoints[3].Y	= rf.Bottom;
			return pfPoints;
		}

		public virtual PointF TransformPointF(PointF pf)
		{
			// Skips building a matrix when there is nothing to apply; otherwise pivots about
			// _pfLocation exactly as GetMatrix() does.
			if ((_fAngle == 0) && (_rftFlipType == RotateFlipType.RotateNoneFlipNone))
				return pf;
			return TransformPointF(_pfLocation, pf, _fAngle, _rftFlipType);
		}

		/// <summary>
		/// Transform PointF with graphics rotation if rotated
		/// </summary>
		/// <param name="pfCorner"></param>
		/// <param name="pfInput"></param>
		/// <param name="fAngle"></param>
		/// <param name="type"></param>
		/// <returns></returns>
		public PointF TransformPointF(PointF pfCorner, PointF pfInput, float fAngle, RotateFlipType type)
		{
			// Builds the same rotate-then-mirror matrix as GetMatrix(), but about pfCorner and
			// with the given angle and flip.
			Matrix		matrix		= new Matrix();
			if (fAngle != 0)
			{
				matrix.Translate(-pfCorner.X, -pfCorner.Y, MatrixOrder.Append);
				matrix.Rotate(fAngle, MatrixOrder.Append);
				matrix.Translate(pfCorner.X, pfCorner.Y, MatrixOrder.Append);
			}
			if (type == RotateFlipType.RotateNoneFlipX)
			{
				matrix.Translate(-pfCorner.X, -pfCorner.Y, MatrixOrder.Append);
				Matrix		flip		= new Matrix(-1, 0, 0, 1, 0, 0);
				matrix.Multiply(flip, MatrixOrder.Append);
				matrix.Translate(pfCorner.X, pfCorner.Y, MatrixOrder.Append);
			}
			else if ((type == RotateFlipType.Rotate180FlipX) || 
				(type == RotateFlipType.Rotate180FlipX))
			{
				matrix.Translate(-pfCorner.X, -pfCorner.Y, MatrixOrder.Append);
				Matrix		flip		= new Matrix(1, 0, 0, -1, 0, 0);
				matrix.Multiply(flip, MatrixOrder.Append);
				matrix.Translate(pfCorner.X, pfCorner.Y, MatrixOrder.Append);
			}
			else if ((type == RotateFlipType.Rotate180FlipNone) || 
				(type == RotateFlipType.Rotate180FlipNone))
			{
				matrix.Translate(-pfCorner.X, -pfCorner.Y, MatrixOrder.Append);
				Matrix		flip		= new Matrix(-1, 0, 0, -1, 0, 0);
				matrix.Multiply(flip, MatrixOrder.Append);
				matrix.Translate(pfCorner.X, pfCorner.Y, MatrixOrder.Append);
			}

			// A two-point path carries the input through the matrix. The pivot pfCorner maps to
			// itself, so only PathPoints[1], the transformed pfInput, is returned. Example: pivot
			// (0, 0), input (5, 0) and angle 90 give (0, 5).
			GraphicsPath gph		= new GraphicsPath();
			gph.AddLine(pfCorner, pfInput);
			gph.Transform(matrix);

			return gph.PathPoints[1];
		}

		public PointF[] TransformRectangleF(RectangleF rf, float fAngle, RotateFlipType type)
		{
			// When fAngle and type are both unset, the four corners come back untouched, top-left
			// first and clockwise. Otherwise rf is rotated and mirrored about its own top-left
			// corner.
			if ((fAngle == 0) && (type == RotateFlipType.RotateNoneFlipNone))
			{
				PointF[]		pfPoints = new PointF[4];
				pfPoints[0] = rf.Location;
				pfPoints[1] = new PointF(rf.Right, rf.Top);
				pfPoints[2] = new PointF(rf.Right, rf.Bottom);
				pfPoints[3] = new PointF(rf.Left, rf.Bottom);
				return pfPoints;
			}
			// PathPoints returns the corners in the order AddRectangle added them: top-left,
			// top-right, bottom-right, bottom-left.
			return TransformRectangleF(rf.Location, rf, fAngle, type).PathPoints;
		}

		public GraphicsPath TransformRectangleF(PointF pfCorner, RectangleF rfInput, float fAngle, RotateFlipType type)
		{
			// Same pivot matrix as TransformPointF; the rectangle comes back as a closed
			// four-point path.
			Matrix		matrix		= new Matrix();
			if (fAngle != 0)
			{
				matrix.Translate(-pfCorner.X, -pfCorner.Y, MatrixOrder.Append);
				matrix.Rotate(fAngle, MatrixOrder.Append);
				matrix.Translate(pfCorner.X, pfCorner.Y, MatrixOrder.Append);
			}
			if (type == RotateFlipType.RotateNoneFlipX)
			{
				matrix.Translate(-pfCorner.X, -pfCorner.Y, MatrixOrder.Append);
				Matrix		flip		= new Matrix(-1, 0, 0, 1, 0, 0);
				matrix.Multiply(flip, MatrixOrder.Append);
				matrix.Translate(pfCorner.X, pfCorner.Y, MatrixOrder.Append);
			}
			else if ((type == RotateFlipType.Rotate180FlipX) || 
				(type == RotateFlipType.Rotate180FlipX))
			{
				matrix.Translate(-pfCorner.X, -pfCorner.Y, MatrixOrder.Append);
				Matrix		flip		= new Matrix(1, 0, 0, -1, 0, 0);
				matrix.Multiply(flip, MatrixOrder.Append);
				matrix.Translate(pfCorner.X, pfCorner.Y, MatrixOrder.Append);
			}
			else if ((type == RotateFlipType.Rotate180FlipNone) || 
				(type == RotateFlipType.Rotate180FlipNone))
			{
				matrix.Translate(-pfCorner.X, -pfCorner.Y, MatrixOrder.Append);
				Matrix		flip		= new Matrix(-1, 0, 0, -1, 0, 0);
				matrix.Multiply(flip, MatrixOrder.Append);
				matrix.Translate(pfCorner.X, pfCorner.Y, MatrixOrder.Append);
			}

			GraphicsPath gph	= new GraphicsPath();
			gph.AddRectangle(rfInput);
			gph.Transform(matrix);

			return gph;
		}

		/// <summary>
		/// Make a select rectangle into change size.
		/// </summary>
		/// <returns></returns>
		public RectangleF MakeRectangle(PointF pf1, PointF pf2)
		{
			// Turns the drag from pf1 to pf2 into a square: the shorter side of rf grows to match
			// the longer one. The four cases below choose which edges stay put, so the square
			// grows toward pf2. Ties, such as pf2 equal to pf1 or level with it, fall into the
			// first or second case.
			RectangleF		rf	= WndAPI.RectAny(pf1, pf2);
			if ((pf2.X >= pf1.X) && (pf2.Y >= pf1.Y))
			{
				// pf2 is right of and below pf1, so the top and left edges stay and the right or
				// bottom edge moves out.
				if (rf.Width >= rf.Height)
				{
					rf.Height	= rf.Width;
				}
				else
				{
					rf.Width	= rf.Height;
				}
			}
			else if ((pf2.X <= pf1.X) && (pf2.Y <= pf1.Y))
			{
				// pf2 is above and left of pf1, so Y or X moves back by the amount the side grows,
				// keeping rf.Bottom and rf.Right fixed. Example: rf (0, 4, 10, 6) becomes (0, 0,
				// 10, 10), with its bottom still at 10.
				if (rf.Width >= rf.Height)
				{
					rf.Y		-= rf.Width - rf.Height;
					rf.Height	= rf.Width;
				}
				else
				{
					rf.X		-= rf.Height - rf.Width;
					rf.Width	= rf.Height;
				}
			}
			else if ((pf2.X > pf1.X) && (pf2.Y < pf1.Y))
			{
				// pf2 is right of and above pf1: a short height grows upward, keeping rf.Bottom,
				// and a short width grows rightward, keeping rf.Left.
				if (rf.Width >= rf.Height)
				{
					rf.Y		-= rf.Width - rf.Height;
					rf.Height	= rf.Width;
				}
				else
				{
					rf.Width	= rf.Height;
				}
			}
			else if ((pf2.X < pf1.X) && (pf2.Y > pf1.Y))
			{
				// pf2 is left of and below pf1: a short height grows downward, keeping rf.Top, and
				// a short width grows leftward, keeping rf.Right.
				if (rf.Width >= rf.Height)
				{
					rf.Height	= rf.Width;
				}
				else
				{
					rf.X		-= rf.Height - rf.Width;
					rf.Width	= rf.Height;
				}
			}
			return rf;
		}

		/// <summary>
		/// Squares a rotated rectangle, given as four corners in GetRectanglePoints order, while
		/// one corner is dragged. nHitTest n means corner n-1 moves and the opposite corner stays:
		/// 1 keeps corner 2, 2 keeps 3, 3 keeps 0 and 4 keeps 1. The side is the diagonal to the
		/// kept corner times sin 45°, both neighbours of the kept corner move to that distance
		/// along their current directions, and the moving corner then completes the parallelogram.
		/// pfPoints is changed in place and returned; any other nHitTest leaves it unchanged.
		/// </summary>
		public PointF[] MakeRectangle(PointF[] pfPoints, int nHitTest, float fAngle)
		{
			if (fAngle % 360 == 0)
			{
				// A whole number of turns means the rectangle is axis-aligned, so a new square is
				// built from corners 0 and 2 through the two-point overload.
				return GetRectanglePoints(MakeRectangle(pfPoints[0], pfPoints[2]));
			}
			else
			{
				float		fLength	= 0;
				float		fCross	= 0;
				// A negative angle, which the Angle setter keeps, is taken to its turn in 0 to 360
				// for the quadrant tests below: -100 is 260.
				fAngle = (fAngle % 360 + 360) % 360;
				if (nHitTest == 1)
				{
					// In a square the side equals the diagonal times sin 45°: a diagonal of 10
					// gives a side of 7.071.
					fCross	= (float) (Math.Sin(0.25 * Math.PI) * GetLen(pfPoints[0], pfPoints[2]));
					// The quadrant of fAngle picks the signs, because each edge contributes only
					// its absolute x and y components. (|dx|, |dy|) / fLength is a unit vector, so
					// each neighbour lands exactly fCross from the kept corner. A neighbour lying
					// on the kept corner gives fLength 0 and a division by zero.
					if (fAngle >= 0 && fAngle <= 90)
					{
						fLength	= GetLen(pfPoints[2], pfPoints[1]);
						pfPoints[1].X = pfPoints[2].X + fCross * (Math.Abs(pfPoints[2].X - pfPoints[1].X)) / fLength;
						pfPoints[1].Y = pfPoints[2].Y - fCross * (Math.Abs(pfPoints[2].Y - pfPoints[1].Y)) / fLength;

						fLength	= GetLen(pfPoints[2], pfPoints[3]);
						pfPoints[3].X = pfPoints[2].X - fCross * (Math.Abs(pfPoints[2].X - pfPoints[3].X)) / fLength;
						pfPoints[3].Y = pfPoints[2].Y - fCross * (Math.Abs(pfPoints[2].Y - pfPoints[3].Y)) / fLength;
					}
					else if (fAngle > 90 && fAngle <= 180)
					{
						fLength	= GetLen(pfPoints[2], pfPoints[1]);
						pfPoints[1].X = pfPoints[2].X + fCross * (Math.Abs(pfPoints[2].X - pfPoints[1].X)) / fLength;
						pfPoints[1].Y = pfPoints[2].Y + fCross * (Math.Abs(pfPoints[2].Y - pfPoints[1].Y)) / fLength;

						fLength	= GetLen(pfPoints[2], pfPoints[3]);
						pfPoints[3].X = pfPoints[2].X + fCross * (Math.Abs(pfPoints[2].X - pfPoints[3].X)) / fLength;
						pfPoints[3].Y = pfPoints[2].Y - fCross * (Math.Abs(pfPoints[2].Y - pfPoints[3].Y)) / fLength;
					}
					else if (fAngle > 180 && fAngle <= 270)
					{
						fLength	= GetLen(pfPoints[2], pfPoints[1]);
						pfPoints[1].X = pfPoints[2].X - fCross * (Math.Abs(pfPoints[2].X - pfPoints[1].X)) / fLength;
						pfPoints[1].Y = pfPoints[2].Y + fCross * (Math.Abs(pfPoints[2].Y - pfPoints[1].Y)) / fLength;

						fLength	= GetLen(pfPoints[2], pfPoints[3]);
						pfPoints[3].X = pfPoints[2].X + fCross * (Math.Abs(pfPoints[2].X - pfPoints[3].X)) / fLength;
						pfPoints[3].Y = pfPoints[2].Y + fCross * (Math.Abs(pfPoints[2].Y - pfPoints[3].Y)) / fLength;
					}
					else
					{
						fLength	= GetLen(pfPoints[2], pfPoints[1]);
						pfPoints[1].X = pfPoints[2].X - fCross * (Math.Abs(pfPoints[2].X - pfPoints[1].X)) / fLength;
						pfPoints[1].Y = pfPoints[2].Y - fCross * (Math.Abs(pfPoints[2].Y - pfPoints[1].Y)) / fLength;

						fLength	= GetLen(pfPoints[2], pfPoints[3]);
						pfPoints[3].X = pfPoints[2].X - fCross * (Math.Abs(pfPoints[2].X - pfPoints[3].X)) / fLength;
						pfPoints[3].Y = pfPoints[2].Y + fCross * (Math.Abs(pfPoints[2].Y - pfPoints[3].Y)) / fLength;
					}
					// The moving corner completes the parallelogram: corner 3 plus the edge vector
					// from corner 2 to corner 1.
					pfPoints[0].X	= pfPoints[3].X + (pfPoints[1].X - pfPoints[2].X);
					pfPoints[0].Y	= pfPoints[3].Y + (pfPoints[1].Y - pfPoints[2].Y);
				}
				else if (nHitTest == 2)
				{
					// Keeps corner 3, takes the diagonal from corner 1, and moves neighbours 2 and
					// 0.
					fCross	= (float) (Math.Sin(0.25 * Math.PI) * GetLen(pfPoints[1], pfPoints[3]));
					if (fAngle >= 0 && fAngle <= 90)
					{
						fLength	= GetLen(pfPoints[2], pfPoints[3]);
						pfPoints[2].X = pfPoints[3].X + fCross * (Math.Abs(pfPoints[2].X - pfPoints[3].X)) / fLength;
						pfPoints[2].Y = pfPoints[3].Y + fCross * (Math.Abs(pfPoints[2].Y - pfPoints[3].Y)) / fLength;

						fLength	= GetLen(pfPoints[0], pfPoints[3]);
						pfPoints[0].X = pfPoints[3].X + fCross * (Math.Abs(pfPoints[0].X - pfPoints[3].X)) / fLength;
						pfPoints[0].Y = pfPoints[3].Y - fCross * (Math.Abs(pfPoints[0].Y - pfPoints[3].Y)) / fLength;
					}
					else if (fAngle > 90 && fAngle <= 180)
					{
						fLength	= GetLen(pfPoints[2], pfPoints[3]);
						pfPoints[2].X = pfPoints[3].X - fCross * (Math.Abs(pfPoints[2].X - pfPoints[3].X)) / fLength;
						pfPoints[2].Y = pfPoints[3].Y + fCross * (Math.Abs(pfPoints[2].Y - pfPoints[3].Y)) / fLength;

						fLength	= GetLen(pfPoints[0], pfPoints[3]);
						pfPoints[0].X = pfPoints[3].X + fCross * (Math.Abs(pfPoints[0].X - pfPoints[3].X)) / fLength;
						pfPoints[0].Y = pfPoints[3].Y + fCross * (Math.Abs(pfPoints[0].Y - pfPoints[3].Y)) / fLength;
					}
					else if (fAngle > 180 && fAngle <= 270)
					{
						fLength	= GetLen(pfPoints[2], pfPoints[3]);
						pfPoints[2].X = pfPoints[3].X - fCross * (Math.Abs(pfPoints[2].X - pfPoints[3].X)) / fLength;
						pfPoints[2].Y = pfPoints[3].Y - fCross * (Math.Abs(pfPoints[2].Y - pfPoints[3].Y)) / fLength;

						fLength	= GetLen(pfPoints[0], pfPoints[3]);
						pfPoints[0].X = pfPoints[3].X - fCross * (Math.Abs(pfPoints[0].X - pfPoints[3].X)) / fLength;
						pfPoints[0].Y = pfPoints[3].Y + fCross * (Math.Abs(pfPoints[0].Y - pfPoints[3].Y)) / fLength;
					}
					else
					{
						fLength	= GetLen(pfPoints[2], pfPoints[3]);
						pfPoints[2].X = pfPoints[3].X + fCross * (Math.Abs(pfPoints[2].X - pfPoints[3].X)) / fLength;
						pfPoints[2].Y = pfPoints[3].Y - fCross * (Math.Abs(pfPoints[2].Y - pfPoints[3].Y)) / fLength;

						fLength	= GetLen(pfPoints[0], pfPoints[3]);
						pfPoints[0].X = pfPoints[3].X - fCross * (Math.Abs(pfPoints[0].X - pfPoints[3].X)) / fLength;
						pfPoints[0].Y = pfPoints[3].Y - fCross * (Math.Abs(pfPoints[0].Y - pfPoints[3].Y)) / fLength;
					}
					// Corner 1 = corner 0 + (corner 2 - corner 3).
					pfPoints[1].X	= pfPoints[0].X + (pfPoints[2].X - pfPoints[3].X);
					pfPoints[1].Y	= pfPoints[0].Y + (pfPoints[2].Y - pfPoints[3].Y);
				}
				else if (nHitTest == 3)
				{
					// Keeps corner 0, takes the diagonal to corner 2, and moves neighbours 1 and
					// 3.
					fCross	= (float) (Math.Sin(0.25 * Math.PI) * GetLen(pfPoints[0], pfPoints[2]));
					if (fAngle >= 0 && fAngle <= 90)
					{
						fLength	= GetLen(pfPoints[0], pfPoints[1]);
						pfPoints[1].X = pfPoints[0].X + fCross * (Math.Abs(pfPoints[0].X - pfPoints[1].X)) / fLength;
						pfPoints[1].Y = pfPoints[0].Y + fCross * (Math.Abs(pfPoints[0].Y - pfPoints[1].Y)) / fLength;

						fLength	= GetLen(pfPoints[0], pfPoints[3]);
						pfPoints[3].X = pfPoints[0].X - fCross * (Math.Abs(pfPoints[0].X - pfPoints[3].X)) / fLength;
						pfPoints[3].Y = pfPoints[0].Y + fCross * (Math.Abs(pfPoints[0].Y - pfPoints[3].Y)) / fLength;
					}
					else if (fAngle > 90 && fAngle <= 180)
					{
						fLength	= GetLen(pfPoints[0], pfPoints[1]);
						pfPoints[1].X = pfPoints[0].X - fCross * (Math.Abs(pfPoints[0].X - pfPoints[1].X)) / fLength;
						pfPoints[1].Y = pfPoints[0].Y + fCross * (Math.Abs(pfPoints[0].Y - pfPoints[1].Y)) / fLength;

						fLength	= GetLen(pfPoints[0], pfPoints[3]);
						pfPoints[3].X = pfPoints[0].X - fCross * (Math.Abs(pfPoints[0].X - pfPoints[3].X)) / fLength;
						pfPoints[3].Y = pfPoints[0].Y - fCross * (Math.Abs(pfPoints[0].Y - pfPoints[3].Y)) / fLength;
					}
					else if (fAngle > 180 && fAngle <= 270)
					{
						fLength	= GetLen(pfPoints[0], pfPoints[1]);
						pfPoints[1].X = pfPoints[0].X - fCross * (Math.Abs(pfPoints[0].X - pfPoints[1].X)) / fLength;
						pfPoints[1].Y = pfPoints[0].Y - fCross * (Math.Abs(pfPoints[0].Y - pfPoints[1].Y)) / fLength;

						fLength	= GetLen(pfPoints[0], pfPoints[3]);
						pfPoints[3].X = pfPoints[0].X + fCross * (Math.Abs(pfPoints[0].X - pfPoints[3].X)) / fLength;
						pfPoints[3].Y = pfPoints[0].Y - fCross * (Math.Abs(pfPoints[0].Y - pfPoints[3].Y)) / fLength;
					}
					else
					{
						fLength	= GetLen(pfPoints[0], pfPoints[1]);
						pfPoints[1].X = pfPoints[0].X + fCross * (Math.Abs(pfPoints[0].X - pfPoints[1].X)) / fLength;
						pfPoints[1].Y = pfPoints[0].Y - fCross * (Math.Abs(pfPoints[0].Y - pfPoints[1].Y)) / fLength;

						fLength	= GetLen(pfPoints[0], pfPoints[3]);
						pfPoints[3].X = pfPoints[0].X + fCross * (Math.Abs(pfPoints[0].X - pfPoints[3].X)) / fLength;
						pfPoints[3].Y = pfPoints[0].Y + fCross * (Math.Abs(pfPoints[0].Y - pfPoints[3].Y)) / fLength;
					}
					// Corner 2 = corner 3 + (corner 1 - corner 0).
					pfPoints[2].X	= pfPoints[3].X + (pfPoints[1].X - pfPoints[0].X);
					pfPoints[2].Y	= pfPoints[3].Y + (pfPoints[1].Y - pfPoints[0].Y);
				}
				else if (nHitTest == 4)
				{
					// Keeps corner 1, takes the diagonal to corner 3, and moves neighbours 0 and
					// 2.
					fCross	= (float) (Math.Sin(0.25 * Math.PI) * GetLen(pfPoints[1], pfPoints[3]));
					if (fAngle >= 0 && fAngle <= 90)
					{
						fLength	= GetLen(pfPoints[0], pfPoints[1]);
						pfPoints[0].X = pfPoints[1].X - fCross * (Math.Abs(pfPoints[0].X - pfPoints[1].X)) / fLength;
						pfPoints[0].Y = pfPoints[1].Y - fCross * (Math.Abs(pfPoints[0].Y - pfPoints[1].Y)) / fLength;

						fLength	= GetLen(pfPoints[2], pfPoints[1]);
						pfPoints[2].X = pfPoints[1].X - fCross * (Math.Abs(pfPoints[2].X - pfPoints[1].X)) / fLength;
						pfPoints[2].Y = pfPoints[1].Y + fCross * (Math.Abs(pfPoints[2].Y - pfPoints[1].Y)) / fLength;
					}
					else if (fAngle > 90 && fAngle <= 180)
					{
						fLength	= GetLen(pfPoints[0], pfPoints[1]);
						pfPoints[0].X = pfPoints[1].X + fCross * (Math.Abs(pfPoints[0].X - pfPoints[1].X)) / fLength;
						pfPoints[0].Y = pfPoints[1].Y - fCross * (Math.Abs(pfPoints[0].Y - pfPoints[1].Y)) / fLength;

						fLength	= GetLen(pfPoints[2], pfPoints[1]);
						pfPoints[2].X = pfPoints[1].X - fCross * (Math.Abs(pfPoints[2].X - pfPoints[1].X)) / fLength;
						pfPoints[2].Y = pfPoints[1].Y - fCross * (Math.Abs(pfPoints[2].Y - pfPoints[1].Y)) / fLength;
					}
					else if (fAngle > 180 && fAngle <= 270)
					{
						fLength	= GetLen(pfPoints[0], pfPoints[1]);
						pfPoints[0].X = pfPoints[1].X + fCross * (Math.Abs(pfPoints[0].X - pfPoints[1].X)) / fLength;
						pfPoints[0].Y = pfPoints[1].Y + fCross * (Math.Abs(pfPoints[0].Y - pfPoints[1].Y)) / fLength;
						fLength	= GetLen(pfPoints[2], pfPoints[1]);
						pfPoints[2].X = pfPoints[1].X + fCross * (Math.Abs(pfPoints[2].X - pfPoints[1].X)) / fLength;
						pfPoints[2].Y = pfPoints[1].Y - fCross * (Math.Abs(pfPoints[2].Y - pfPoints[1].Y)) / fLength;
					}
					else
					{
						fLength	= GetLen(pfPoints[0], pfPoints[1]);
						pfPoints[0].X = pfPoints[1].X - fCross * (Math.Abs(pfPoints[0].X - pfPoints[1].X)) / fLength;
						pfPoints[0].Y = pfPoints[1].Y + fCross * (Math.Abs(pfPoints[0].Y - pfPoints[1].Y)) / fLength;

						fLength	= GetLen(pfPoints[2], pfPoints[1]);
						pfPoints[2].X = pfPoints[1].X + fCross * (Math.Abs(pfPoints[2].X - pfPoints[1].X)) / fLength;
						pfPoints[2].Y = pfPoints[1].Y + fCross * (Math.Abs(pfPoints[2].Y - pfPoints[1].Y)) / fLength;
					}
					// Corner 3 = corner 0 + (corner 2 - corner 1).
					pfPoints[3].X	= pfPoints[0].X + (pfPoints[2].X - pfPoints[1].X);
					pfPoints[3].Y	= pfPoints[0].Y + (pfPoints[2].Y - pfPoints[1].Y);
				}
				return pfPoints;
			}
		}

		/// <summary>
		/// Resizes a rectangle, given as its four unrotated corners in GetRectanglePoints order,
		/// by the drag (cx, cy) of handle nHitTest: 1 to 4 move the corners top-left, top-right,
		/// bottom-right and bottom-left, 5 to 8 the top, right, bottom and left edges. The drag is
		/// taken on the rotated and mirrored shape, so it is turned back into the rectangle's own
		/// axes first; the handle opposite the dragged one stays where it is on screen. The new
		/// corners come back rotated and mirrored about pts[0] by fAngle and flip, in
		/// GetRectanglePoints order of the new rectangle: [0] is its top-left, |[0][1]| its width
		/// and |[0][3]| its height.
		/// </summary>
		protected PointF[] SizeRectangleF(PointF[] pts, int nHitTest, float cx, float cy, float fAngle, RotateFlipType flip)
		{
			// The drag in the rectangle's own axes: undo the mirror, then the rotation.
			PointF pfDelta	= TransformPointF(PointF.Empty, new PointF(cx, cy), 0, flip);
			pfDelta			= TransformPointF(PointF.Empty, pfDelta, -fAngle, RotateFlipType.RotateNoneFlipNone);
			float fLeft		= pts[0].X;
			float fTop		= pts[0].Y;
			float fRight	= pts[2].X;
			float fBottom	= pts[2].Y;
			if (nHitTest == 1 || nHitTest == 4 || nHitTest == 8)
				fLeft	+= pfDelta.X;
			if (nHitTest == 2 || nHitTest == 3 || nHitTest == 6)
				fRight	+= pfDelta.X;
			if (nHitTest == 1 || nHitTest == 2 || nHitTest == 5)
				fTop	+= pfDelta.Y;
			if (nHitTest == 3 || nHitTest == 4 || nHitTest == 7)
				fBottom	+= pfDelta.Y;
			// A handle dragged past the opposite one turns the rectangle over.
			RectangleF rf	= RectangleF.FromLTRB(Math.Min(fLeft, fRight), Math.Min(fTop, fBottom),
				Math.Max(fLeft, fRight), Math.Max(fTop, fBottom));
			if ((fAngle == 0) && (flip == RotateFlipType.RotateNoneFlipNone))
				return GetRectanglePoints(rf);
			return TransformRectangleF(pts[0], rf, fAngle, flip).PathPoints;
		}

		public float GetLen(PointF pf1, PointF pf2)
		{
			// Euclidean distance; (0, 0) to (3, 4) gives 5.
			float		fLenX	= Math.Abs(pf1.X - pf2.X);
			float		fLenY	= Math.Abs(pf1.Y - pf2.Y);
			return (float) Math.Sqrt(fLenX * fLenX + fLenY * fLenY);
		}

		public int GetSymbol(float f)
		{
			// Sign as +1 or -1, with 0 counted as +1: -3.5 gives -1.
			if (f == 0)
				return 1;
			return (int) (f / Math.Abs(f));
		}

        public float GetAngle(PointF pf1, PointF pf2)
		{
			// Gives the acute angle in degrees between the segment and the horizontal, as
			// asin(|dy| / length). The result is always between 0 and 90 and ignores direction:
			// (0, 0) to (1, 1) and (0, 0) to (-1, -1) both give 45. Coincident points give 0
			// instead of dividing by zero.
			float fLength	= GetLen(pf1, pf2);
			if (fLength == 0)
				return 0;
			return (float) (Math.Asin((Math.Abs(pf2.Y - pf1.Y)) / fLength) * 180 / Math.PI);
		}

		public float GetAngle(float cx, float cy)
		{
			// Same acute angle for a vector (cx, cy): (3, -3) gives 45, and the zero vector gives
			// 0.
			if (cx == 0 && cy == 0)
				return 0;
			return (float) (Math.Asin(Math.Abs(cy) / Math.Sqrt(cx * cx + cy * cy)) * 180 / Math.PI);
		}

		public virtual RectangleF GetTransformedBound()
		{
			// Returns the axis-aligned box around the transformed GetBound rectangle. Example:
			// bound (0, 0, 10, 20), location (0, 0) and angle 90 send the corners to (0, 0), (0,
			// 10), (-20, 10) and (-20, 0), so the result is (-20, 0, 20, 10).
			if ((_fAngle == 0) && (_rftFlipType == RotateFlipType.RotateNoneFlipNone))
				return GetBound();
			GraphicsPath gph	= new GraphicsPath();
			gph.AddRectangle(GetBound());
			gph.Transform(GetMatrix());
			// Flattening with an identity matrix and flatness 1 only turns curves into lines; the
			// points are not moved again.
			gph.Flatten(new Matrix(), 1.0f);
			return gph.GetBounds();
		}

		public virtual PointF GetTransformedCenter()
		{
			// With the base Center the result is (-1, -1) passed through the same transform.
			if ((_fAngle == 0) && (_rftFlipType == RotateFlipType.RotateNoneFlipNone))
				return Center;
			return TransformPointF(Center);
		}

		public virtual PointF GetLocation()
		{
			return	PointF.Empty;
		}

		public virtual SizeF GetSize()
		{
			return SizeF.Empty;
		}

		protected bool SetFlip(RotateFlipType type)
		{
			// Combines the requested mirror with the current one. Mirroring the same way twice
			// cancels out, left-right plus top-bottom gives Rotate180FlipNone, and
			// RotateNoneFlipNone always clears the flip. Example: current RotateNoneFlipX plus
			// Rotate180FlipX gives Rotate180FlipNone, and a further RotateNoneFlipX gives
			// Rotate180FlipX. Any other requested type returns false and leaves the state as it
			// was.
			if (!((type == RotateFlipType.RotateNoneFlipX) || 
				(type == RotateFlipType.Rotate180FlipX) || 
				(type == RotateFlipType.RotateNoneFlipNone)))
			{
				return false;
			}
			// From no flip the request is taken as it is.
			if (_rftFlipType == RotateFlipType.RotateNoneFlipNone)
			{
				_rftFlipType		= type;
			}
			else if (_rftFlipType == RotateFlipType.RotateNoneFlipX)
			{
				if (type == RotateFlipType.RotateNoneFlipX)
				{
					_rftFlipType	= RotateFlipType.RotateNoneFlipNone;
				}
				else if ((type == RotateFlipType.Rotate180FlipX) || 
					(type == RotateFlipType.Rotate180FlipX))
				{
					_rftFlipType	= RotateFlipType.Rotate180FlipNone;
				}
				else if (type == RotateFlipType.RotateNoneFlipNone)
				{
					_rftFlipType	= RotateFlipType.RotateNoneFlipNone;
				}
			}
			else if ((_rftFlipType == RotateFlipType.Rotate180FlipX) || 
				(_rftFlipType == RotateFlipType.Rotate180FlipX))
			{
				if (type == RotateFlipType.RotateNoneFlipX)
				{
					_rftFlipType	= RotateFlipType.Rotate180FlipNone;
				}
				else if ((type == RotateFlipType.Rotate180FlipX) || 
					(type == RotateFlipType.Rotate180FlipX))
				{
					_rftFlipType	= RotateFlipType.RotateNoneFlipNone;
				}
				else if (type == RotateFlipType.RotateNoneFlipNone)
				{
					_rftFlipType	= RotateFlipType.RotateNoneFlipNone;
				}
			}
			else
			{
				// Reached from Rotate180FlipNone: removing one mirror from a half turn leaves the
				// other.
				if (type == RotateFlipType.RotateNoneFlipX)
				{
					_rftFlipType	= RotateFlipType.Rotate180FlipX;
				}
				else if ((type == RotateFlipType.Rotate180FlipX) || 
					(type == RotateFlipType.Rotate180FlipX))
				{
					_rftFlipType	= RotateFlipType.RotateNoneFlipX;
				}
				else if (type == RotateFlipType.RotateNoneFlipNone)
				{
					_rftFlipType	= RotateFlipType.RotateNoneFlipNone;
				}
			}
			return true;
		}

		#endregion
		#region protected functions

		/// <summary>
		/// Called by the IsSelected setter only when the value changes, before the field is
		/// updated.
		/// </summary>
		protected virtual void IsSeletedChanged(bool bNewValue)
		{
		}

		#endregion
	}
}
