/*
 * Defines the abstract base for canvas items: an ID, a top-left location, a free rotation angle, a
 * quarter-turn flip state, a zoom factor and a selection flag, plus the abstract drawing, preview,
 * resize and hit-test operations each item supplies. GetMatrix turns the angle and flip state into
 * rotations about the centre of the item's GetBound box, and subclasses apply it both when drawing
 * and when building hit regions. The _bFirstMove flag is shared preview state that subclasses
 * clear on the first preview and set again when a drag or resize ends.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace MyGraphics
{
	// ID namespace
	public enum ObjectIDs
	{
		/// <summary>
		/// Undefined stays in _nID until a subclass constructor assigns its own ID; the numeric
		/// values are explicit and not in declaration order.
		/// </summary>
		Undefined = -1, // not defined
		TextDynamic = 0, // text dynamic
		RectangleDynamic = 1, // dim/console object (dynamic)
		RoundedRectangleDynamic = 8, // rounded rectangle dynamic
		Aperture = 2, // aperture
		Rectangle = 3, // rectangle
		Ellipse = 4, // ellipse
		PieSlice = 7,
		RoundedRectangle = 10, // rounded rectangle
		Signs = 11, // arrows and devices
		Groups = 13, // graps
		Groups_Top = 14, // top graphics
	};

	// Alignment
	public enum ArrayAlignment
	{
		AlignNone = 0, // no alignment
		AlignLeft = 1, // align Left
		AlignTop = 2, // align Top
		AlignRight = 3, // align Right
		AlignBottom = 4, // align Bottom
		AlignCenterH = 5, // align center horzontal
		AlignCenterV = 6, // align center vertical 
		AverageGapH = 7, // avg. horizontal space
		AverageGapV = 8, // avg. vertical space
	}

	// Graphics base class
	[Serializable]
	public abstract partial class GBase : ISerializable
	{
		// state variables
		protected PointF _pfLocation = new PointF(0f, 0f);	// topleft point
		protected float _fAngle = 0f; // angle
		protected bool _bIsSelected = false;	// selected flag
		protected float _fZoom = 1.0f; // drawing scale
		protected bool _bFirstMove = true; // first drag flag
		protected System.Drawing.RotateFlipType _rftFlipType = System.Drawing.RotateFlipType.RotateNoneFlipNone; // flip axis (0,1,2)

		// object id (immutable)
		protected ObjectIDs _nID = ObjectIDs.Undefined;

		// selection flag (public)
		public bool IsSelected
		{
			get{return _bIsSelected;}
			set{_bIsSelected = value;}
		}
		public float Angle
		{
			get{return _fAngle;}
			set
			{
				// The C# remainder keeps the sign of the dividend, so negatives need the
				// correction: -30 gives -30 % 360 = -30, then 330, and 725 gives 5.
				float f = value % 360f;
				if (f < 0) { f += 360f; }
				_fAngle = f;
			}
		}
		/// <summary>
		/// Unlike Angle, stores the value as given with no reduction, so setting 450 makes
		/// GetMatrix rotate by 450 degrees.
		/// </summary>
		public float AngleRound
		{
			get{return _fAngle;}
			set{ _fAngle = value; }
		}

		// object id (public)
		public ObjectIDs ObjectID{get{return _nID;}}
		// location (public)
		public PointF Location
		{
			get{return _pfLocation;}
			set{_pfLocation = value;}
		}
		// flipping state (public)
		public System.Drawing.RotateFlipType FlipType
		{
			get{return _rftFlipType;}
			set{_rftFlipType = value;}
		}
		// drawing scale (public)
		public float Zoom
		{
			set
			{
				// Clamped to 0.1..100: setting 0 stores 0.1 and 250 stores 100.
				_fZoom = (float)Math.Max(0.1, Math.Min(100, value));
			}
			get
			{
				return _fZoom;
			}
		}
		// center point (area must exist)
		public virtual PointF Center	{ get { return new PointF(0, 0); } }


		public GBase()
		{
		}

		public GBase(SerializationInfo info, StreamingContext ctxt)
		{
		}

		// deep copy
		public abstract GBase Copy();

		// flip this item
		// strArrow... command name "Left" or "Right"
		public void Flip(string strArrow)
		{
			// Only the exact strings "L" and "R" change the state; anything else leaves it as is.
			// "L" cycles 90, 270, 180, 90 and turns any other state, including no rotation or a
			// flipped one, into 270; "R" cycles 90, 180, 270, 90 and turns any other state into
			// 90.
			if (strArrow == "L") // if command is "Left"
			{
				// 90 degree rotation
				if (_rftFlipType == RotateFlipType.Rotate90FlipNone)
				{
					_rftFlipType = RotateFlipType.Rotate270FlipNone;
				}
				else if (_rftFlipType == RotateFlipType.Rotate270FlipNone)
				{
					_rftFlipType = RotateFlipType.Rotate180FlipNone;
				}
				else if (_rftFlipType == RotateFlipType.Rotate180FlipNone)
				{
					_rftFlipType = RotateFlipType.Rotate90FlipNone;
				}
				else
				{
					_rftFlipType = RotateFlipType.Rotate270FlipNone;
				}
			}
			else if (strArrow == "R") // if command is "Right"
			{
				// 270 degree rotation
				if (_rftFlipType == RotateFlipType.Rotate90FlipNone)
				{
					_rftFlipType = RotateFlipType.Rotate180FlipNone;
				}
				else if (_rftFlipType == RotateFlipType.Rotate180FlipNone)
				{
					_rftFlipType = RotateFlipType.Rotate270FlipNone;
				}
				else if (_rftFlipType == RotateFlipType.Rotate270FlipNone)
				{
					_rftFlipType = RotateFlipType.Rotate90FlipNone;
				}
				else
				{
					_rftFlipType = RotateFlipType.Rotate90FlipNone;
				}
			}
		}
		// set forecolor
		public abstract void SetForeColor(Color c);
		// get forecolor
		public abstract Color GetForeColor();
		// get the array of the whole pens this item has.
		public abstract Color[] GetColorAll();
		// draw
		public abstract void Draw(System.Drawing.Rectangle Rect, Graphics g);
		// draw shadow
		public abstract void DrawDragging(Graphics g, Point ptTopLeft, float cx, float cy);
		// shadow draw finished
		public abstract void EndDrag(float cx, float cy);

		// draw shadow while expanding
		public abstract void DrawSizing(Graphics g, Point ptTopLeft, float cx, float cy, int nHitTest, Keys key);
		// shadow while expanding
		public abstract void EndSize(float cx, float cy, int nHitTest, Keys key);

		// get region
		public abstract System.Drawing.Region GetRgn();
		// get size
		public abstract System.Drawing.SizeF GetSize();
		// set rect
		public abstract void SetRect(System.Drawing.RectangleF rf);
		// get location
		public abstract PointF GetLocation();

		// get enclosing rectangle
		public abstract System.Drawing.RectangleF GetBound();
		// whether there's a point(screen coordinates) in the inner region
		public abstract bool PtInRgn(PointF point);
		// determine whether there's a point(screen coordinates) in the selected region
		public abstract int HitTest(System.Drawing.PointF point);
		// get path list
		public abstract System.Drawing.Drawing2D.GraphicsPath GetGraphicsPath();
		// getmatrix()
		protected virtual Matrix GetMatrix()
		{
			return GetMatrix(new Matrix());
		}

		// getmatrix(matrix)
		protected virtual Matrix GetMatrix(Matrix mtx)
		{
			// The pivot is the centre of GetBound, so for a bound of (10, 20, 40, 60) every
			// rotation is about (30, 50).
			RectangleF rf = GetBound();
			PointF ptCenter = new PointF(rf.X + rf.Width / 2, rf.Y + rf.Height / 2);
			// angle
			if (_fAngle != 0f)
			{
				// Rotations are appended after whatever the passed matrix already does, and both
				// are about the same centre, so they add up: an angle of 30 with Rotate90FlipNone
				// turns 120 degrees in total.
				mtx.RotateAt(_fAngle, ptCenter, MatrixOrder.Append);
			}
			// arrow
			if (_rftFlipType == RotateFlipType.Rotate90FlipNone)
			{
				mtx.RotateAt(90f, ptCenter, MatrixOrder.Append);
			}
			else if (_rftFlipType == RotateFlipType.Rotate180FlipNone)
			{
				mtx.RotateAt(180f, ptCenter, MatrixOrder.Append);
			}
			else if (_rftFlipType == RotateFlipType.Rotate270FlipNone)
			{
				mtx.RotateAt(270f, ptCenter, MatrixOrder.Append);
			}

			// Flip states other than the three pure rotations, such as RotateNoneFlipX, add no
			// rotation here.
			return mtx;
		}

		// final process after reload (may not be uneeded any more)
		public virtual void OnReload()
		{
		}
		
	}
}
