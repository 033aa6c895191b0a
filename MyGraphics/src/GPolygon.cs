//多边形对象类
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using SPDATA;
using System.Windows.Forms;
using System.Collections.Generic;
namespace MyGraphics
{
    /// <summary>
    /// Closed shape that takes the path, location, line style, bounds and hit testing from the free
    /// line and adds a fill colour drawn under the outline.
    /// </summary>
    [Serializable]
    public class GPolygon : GFreeLine
    {
        public Color FillColor
        {
            get { return _cFillColor; }
            set { _cFillColor = value; }
        }

        public override bool HasFillColor
        {
            get { return false; }
        }

        /// <summary>
        /// Fill used by Draw; it is transparent by default, so a new polygon shows only its
        /// outline.
        /// </summary>
        private Color _cFillColor = Color.Transparent;

        public GPolygon()
        {
            _nID = ObjectIDs.Polygon;
        }
        /// <summary>
        /// Same setup as the base path constructor: the path is kept as given and the location is
        /// set to its bound corner minus half the line width.
        /// </summary>
        public GPolygon(GraphicsPath gp)
        {
            _nID = ObjectIDs.Polygon;
            _mgpPath = new MyGraphicsPath2(gp);
            _pfLocation = gp.GetBounds().Location;
            _pfLocation.X -= _fLineWidth / 2;
            _pfLocation.Y -= _fLineWidth / 2;
        }

        /// <summary>
        /// Clones the path and copies every style value, fill included, so the copy shares no path
        /// data with this shape.
        /// </summary>
        public override GBase Copy()
        {
            GPolygon gobj = new GPolygon((GraphicsPath)_mgpPath.GPath.Clone());
            gobj._pfLocation = _pfLocation;
            gobj._fLineWidth = _fLineWidth;
            gobj._nCompoundArrayIndex = _nCompoundArrayIndex;
            gobj._dashStyle = _dashStyle;
            gobj._cLineColor = _cLineColor;
            gobj._cFillColor = _cFillColor;
            gobj._fAngle = _fAngle;
            gobj._rftFlipType = _rftFlipType;
            return gobj;
        }

        public override void Draw(Rectangle Rect, Graphics g)
        {
            GraphicsState state = g.Save();
            g.Transform = GetMatrix(g.Transform);
            GraphicsPath gp = (GraphicsPath)_mgpPath.GPath.Clone();
            Matrix m = new Matrix();
            m.Translate(_pfLocation.X, _pfLocation.Y);
            gp.Transform(m);
            m.Dispose();
            Pen p = new Pen(_cLineColor, _fLineWidth);
            p.DashStyle = _dashStyle;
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
            // The fill goes first so the outline stroke is painted over the fill's edge.
            using (SolidBrush sb = new SolidBrush(_cFillColor))
            {
                g.FillPath(sb, gp);
            }
            g.DrawPath(p, gp);
            p.Dispose();
            gp.Dispose();
            if (_bSelected)
            {
                ShowSelectedPoint(g);
            }
            g.Restore(state);
        }

        /// <summary>
        /// Adds angle and display name to the base comparison but leaves out fill colour, path and
        /// compound index; the instance it is called on is not used.
        /// </summary>
        public bool MyEquals(GPolygon gpy, GPolygon gpy_b)
        {
            if (gpy.Location != gpy_b.Location
                || gpy.Angle != gpy_b.Angle
                || gpy.DashStyle != gpy_b.DashStyle
                || gpy.LineColor != gpy_b.LineColor
                || gpy.LineWidth != gpy_b.LineWidth
                || gpy.Name != gpy_b.Name
                )
            {
                return false;
            }
            else
                return true;
        }

        public override Color GetFillColor()
        {
            return _cFillColor;
        }

        public override void SetFillColor(Color c)
        {
            _cFillColor = c;
        }

        /// <summary>
        /// Line colour comes first and fill colour second.
        /// </summary>
        public override Color[] GetColorAll()
        {
            Color[] arrc = new Color[2];
            arrc[0] = _cLineColor;
            arrc[1] = _cFillColor;
            return arrc;
        }

        /// <summary>
        /// Widens the translated path with a mitred pen and keeps only the first figure, because
        /// the loop stops at the next point whose type is 0, which marks a figure start. That
        /// figure is closed by repeating its first point; if widening yields no points, lsPF[0]
        /// throws.
        /// </summary>
        public override GraphicsPath GetGraphicsPath()
        {
            Pen p = new Pen(Color.Black, _fLineWidth);
            p.LineJoin = LineJoin.Miter;
            GraphicsPath gp = (GraphicsPath)_mgpPath.GPath.Clone();
            Matrix m = new Matrix();
            m.Translate(_pfLocation.X, _pfLocation.Y);
            gp.Transform(m);
            m.Dispose();
            gp.Widen(p);
            p.Dispose();
            List<PointF> lsPF = new List<PointF>();
            List<byte> lsB = new List<byte>();
            for (int i = 0; i < gp.PointCount; i++)
            {
                if (i != 0 && gp.PathTypes[i] == 0)
                {
                    break;
                }
                lsB.Add(gp.PathTypes[i]);
                lsPF.Add(gp.PathPoints[i]);
            }
            gp.Dispose();
            gp = new GraphicsPath();
            lsPF.Add(lsPF[0]);
            gp.AddLines(lsPF.ToArray());
            gp.CloseAllFigures();
            return gp;
        }

        /// <summary>
        /// Unlike the base class, the scale uses the full target size; rf width 110 with a current
        /// bound of 104 gives 110/104.
        /// </summary>
        public override void SetRect(RectangleF rf)
        {
            _pfLocation.X = rf.X + _fLineWidth / 2;
            _pfLocation.Y = rf.Y + _fLineWidth / 2;
            SizeF szF = GetBoundF().Size;
            Matrix m = new Matrix();
            m.Scale(rf.Width / szF.Width, rf.Height / szF.Height);
            GraphicsPath gp = (GraphicsPath)_mgpPath.GPath.Clone();
            gp.Transform(m);
            _mgpPath = new MyGraphicsPath2(gp);
        }
    }
}
