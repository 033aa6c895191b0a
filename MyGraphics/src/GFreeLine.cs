/*
 * Defines a free-drawn curve shape. It keeps its outline as a path in local coordinates plus an
 * offset in _pfLocation, and draws, bounds, hit-tests and resizes the shape from those two values.
 * Every size query goes through GetBoundF, which flattens a copy of the path and pads it by half
 * the line width, so resizing, handle placement and region tests all share one box. Moves and
 * resizes happen in two steps: DrawDragging or DrawSizing draws a temporary not-XOR outline while
 * the pointer moves, then EndDrag or EndSize commits the change and sets _bFirstMove again for the
 * next gesture. DrawPreview is static and draws a raw point list through GDI without any shape
 * instance.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using System.Runtime.Serialization;
using SPDATA;
using System.Windows.Forms;

namespace MyGraphics
{
    [Serializable]
    public class GFreeLine : GBase
    {
        /// <summary>
        /// Returns a fixed display string, the same for every instance.
        /// </summary>
        public override string Name
        {
            get { return "自由曲线"; }
        }

        public float LineWidth
        {
            get { return _fLineWidth; }
            set { _fLineWidth = value; }
        }

        public Color LineColor
        {
            get { return _cLineColor; }
            set { _cLineColor = value; }
        }

        public System.Drawing.Drawing2D.DashStyle DashStyle
        {
            get { return _dashStyle; }
            set { _dashStyle = value; }
        }

        public override PointF Center
        {
            get
            {
                RectangleF rect = GetBoundF();
                return new PointF(rect.Left + rect.Width / 2, rect.Top + rect.Height / 2);
            }
        }

        public override bool HasFillColor
        {
            get { return false; }
        }

        /// <summary>
        /// Packs the line settings into a LineProperties value; the getter marks colour as not
        /// settable and reports no cap.
        /// </summary>
        public override LineProperties LineProperty
        {
            get
            {
                return new LineProperties
                {                    
                    _bHasLine = true,
                    _bCanSetColor = false,
                    _clrLine = _cLineColor,
                    _dashStyle = _dashStyle,
                    _nCompoundArrayIndex = _nCompoundArrayIndex,
                    _fWidth = _fLineWidth,
                    _bHasCap = false
                };
            }
            set
            {
                // A width of zero or less is ignored and the current width is kept; a width
                // between 0 and 1 is raised to 1, so 0.5 becomes 1 while 2.5 stays 2.5.
                if (value._fWidth <= 0)
                {
                }
                else if (value._fWidth < 1)
                {
                    _fLineWidth = 1;
                }
                else
                {
                    _fLineWidth = value._fWidth;
                }

                // Color.Empty leaves the current line colour in place; dash style and compound
                // index below are always copied.
                if (value._clrLine != Color.Empty)
                {
                    _cLineColor = value._clrLine;
                }

                _dashStyle = value._dashStyle;
                _nCompoundArrayIndex = value._nCompoundArrayIndex;
            }
        }

        /// <summary>
        /// Each compound array lists the pen's sub-lines as start and end fractions of its width;
        /// index 1 draws two bands at 0 to 35% and 65 to 100%, and index 4 draws three bands. Draw
        /// never assigns this first array and gets the single line by leaving the pen untouched.
        /// </summary>
        [NonSerialized]
        protected float[] _fCompoundArray_0 = new float[] { 0, 1 };
        [NonSerialized]
        protected float[] _fCompoundArray_1 = new float[] { 0, 0.35F, 0.65F, 1 };
        [NonSerialized]
        protected float[] _fCompoundArray_2 = new float[] { 0, 0.2F, 0.4F, 1 };
        [NonSerialized]
        protected float[] _fCompoundArray_3 = new float[] { 0, 0.6F, 0.8F, 1 };
        [NonSerialized]
        protected float[] _fCompoundArray_4 = new float[] { 0, 0.15F, 0.35F, 0.65F, 0.85F, 1 };

        [OnDeserialized]
        private void RestoreCompoundArrays(StreamingContext context)
        {
            _fCompoundArray_0 = new float[] { 0, 1 };
            _fCompoundArray_1 = new float[] { 0, 0.35F, 0.65F, 1 };
            _fCompoundArray_2 = new float[] { 0, 0.2F, 0.4F, 1 };
            _fCompoundArray_3 = new float[] { 0, 0.6F, 0.8F, 1 };
            _fCompoundArray_4 = new float[] { 0, 0.15F, 0.35F, 0.65F, 0.85F, 1 };
        }

        /// <summary>
        /// Holds the path in the shape's own coordinates; Draw and the outline methods translate a
        /// clone by _pfLocation, and this path is only ever replaced, never changed in place.
        /// </summary>
        protected MyGraphicsPath2 _mgpPath = null;
        protected float _fLineWidth = 1;
        protected Color _cLineColor = Color.Black;
        protected System.Drawing.Drawing2D.DashStyle _dashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
        /// <summary>
        /// Selects which compound array Draw uses; values other than 1 to 4 give a plain line.
        /// </summary>
        protected int _nCompoundArrayIndex = 0;

        public GFreeLine()
        {
            _nID = ObjectIDs.FreeLine;
        }
        /// <summary>
        /// Stores the given path as is and sets the location to its bounding-box corner moved up
        /// and left by half the line width, which is 0.5 with the default width of 1.
        /// </summary>
        public GFreeLine(GraphicsPath gp)
        {
            _nID = ObjectIDs.FreeLine;
            _mgpPath = new MyGraphicsPath2(gp);
            _pfLocation = gp.GetBounds().Location;
            _pfLocation.X -= _fLineWidth / 2;
            _pfLocation.Y -= _fLineWidth / 2;
        }

        /// <summary>
        /// Builds the copy from a cloned path so the two shapes never share path data, then copies
        /// location, line style, angle and flip over the values the constructor set.
        /// </summary>
        public override GBase Copy()
        {
            GFreeLine gobj = new GFreeLine((GraphicsPath)_mgpPath.GPath.Clone());
            gobj._pfLocation = _pfLocation;
            gobj._fLineWidth = _fLineWidth;
            gobj._cLineColor = _cLineColor;
            gobj._dashStyle = _dashStyle;
            gobj._nCompoundArrayIndex = _nCompoundArrayIndex;
            gobj._fAngle = _fAngle;
            gobj._rftFlipType = _rftFlipType;
            return gobj;
        }

        public override Color GetForeColor()
        {
            return _cLineColor;
        }

        /// <summary>
        /// Compares only location, width, colour and dash style, so two lines with different paths,
        /// compound index or angle still count as equal; the instance it is called on plays no
        /// part.
        /// </summary>
        public bool MyEquals(GFreeLine gfl, GFreeLine gfl_b)
        {
            if (gfl.Location != gfl_b.Location
                || gfl.LineWidth != gfl_b.LineWidth
                || gfl.LineColor != gfl_b.LineColor
                || gfl.DashStyle != gfl_b.DashStyle
                )
            {
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// Draws the points as one connected polyline with a black pen whose width is zoom rounded to
        /// the nearest integer, at least 1. For example, zoom 2.5 gives width 3, and point (10.2,
        /// 4) at zoom 2 maps to pixel (20, 8).
        /// </summary>
        public static void DrawPreview(Graphics g, List<PointF> lsPoints, float zoom)
        {
            int nWidth = Math.Max(1, (int)(zoom + 0.5f));
            if (lsPoints.Count < 2) return;
            Point[] pts = new Point[lsPoints.Count];
            for (int i = 0; i < lsPoints.Count; i++)
            {
                PointF pf = lsPoints[i];
                pts[i] = new Point((int)(pf.X * zoom + 0.5f), (int)(pf.Y * zoom + 0.5f));
            }
            using (Pen pen = new Pen(Color.Black, nWidth))
            {
                g.DrawLines(pen, pts);
            }
        }

        /// <summary>
        /// Saves the graphics state, applies the shape's rotation and flip matrix and draws a
        /// translated clone of the path, then restores the state so later shapes draw with the
        /// caller's transform.
        /// </summary>
        public override void Draw(Rectangle Rect, Graphics g)
        {
            GraphicsState state = g.Save();
            g.Transform = GetMatrix(g.Transform);
            GraphicsPath gp = (GraphicsPath)_mgpPath.GPath.Clone();
            Matrix m = new Matrix();
            m.Translate(_pfLocation.X, _pfLocation.Y);
            gp.Transform(m);
            Pen p = new Pen(_cLineColor, _fLineWidth);
            p.DashStyle = _dashStyle;
            // Index 0, and any value outside 1 to 4, leaves the pen as a single solid-width line.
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
            g.DrawPath(p, gp);
            gp.Dispose();
            p.Dispose();
            m.Dispose();
            // Handles are drawn inside the same transform, so they rotate and flip with the shape.
            if (_bSelected)
            {
                ShowSelectedPoint(g);
            }
            g.Restore(state);
        }

        /// <summary>
        /// Draws eight 6 by 6 white circles with black rims at the corners and edge midpoints of a
        /// box that starts at _pfLocation and has the bound's size; a 104 by 54 bound puts the
        /// top-middle handle 52 units right of the location.
        /// </summary>
        protected void ShowSelectedPoint(Graphics g)
        {
            SizeF sf = GetBound().Size;
            PointF pf = _pfLocation;
            float nball = 1;
            RectangleF rf = RectangleF.Empty;
            Pen pn = new Pen(Brushes.Black, nball);
                pf = _pfLocation;
                rf = new RectangleF(pf, new SizeF(0, 0));
                rf.Inflate(nball * 3, nball * 3);
                g.FillEllipse(Brushes.White, rf);
                g.DrawEllipse(pn, rf);
                pf = _pfLocation;
                pf.X += sf.Width / 2;
                rf = new RectangleF(pf, new SizeF(0, 0));
                rf.Inflate(nball * 3, nball * 3);
                g.FillEllipse(Brushes.White, rf);
                g.DrawEllipse(pn, rf);
                pf = _pfLocation;
                pf.X += sf.Width;
                rf = new RectangleF(pf, new SizeF(0, 0));
                rf.Inflate(nball * 3, nball * 3);
                g.FillEllipse(Brushes.White, rf);
                g.DrawEllipse(pn, rf);
                pf = _pfLocation;
                pf.Y += sf.Height / 2;
                rf = new RectangleF(pf, new SizeF(0, 0));
                rf.Inflate(nball * 3, nball * 3);
                g.FillEllipse(Brushes.White, rf);
                g.DrawEllipse(pn, rf);
                pf = _pfLocation;
                pf.Y += sf.Height;
                rf = new RectangleF(pf, new SizeF(0, 0));
                rf.Inflate(nball * 3, nball * 3);
                g.FillEllipse(Brushes.White, rf);
                g.DrawEllipse(pn, rf);
                pf = _pfLocation;
                pf.X += sf.Width / 2;
                pf.Y += sf.Height;
                rf = new RectangleF(pf, new SizeF(0, 0));
                rf.Inflate(nball * 3, nball * 3);
                g.FillEllipse(Brushes.White, rf);
                g.DrawEllipse(pn, rf);
                pf = _pfLocation;
                pf.X += sf.Width;
                pf.Y += sf.Height;
                rf = new RectangleF(pf, new SizeF(0, 0));
                rf.Inflate(nball * 3, nball * 3);
                g.FillEllipse(Brushes.White, rf);
                g.DrawEllipse(pn, rf);
                pf = _pfLocation;
                pf.X += sf.Width;
                pf.Y += sf.Height / 2;
                rf = new RectangleF(pf, new SizeF(0, 0));
                rf.Inflate(nball * 3, nball * 3);
                g.FillEllipse(Brushes.White, rf);
                g.DrawEllipse(pn, rf);
                pn.Dispose();
        }

        /// <summary>
        /// Draws the moving outline: the bound is offset by the view origin plus the drag offset,
        /// scaled by the zoom, then turned into four rotated and flipped corners before drawing.
        /// </summary>
        public override void DrawDragging(Graphics g, Point ptTopLeft, float cx, float cy)
        {
            RectangleF rect = GetBound();
            rect.Offset(ptTopLeft.X + cx, ptTopLeft.Y + cy);
            if (_fZoom != 1)
            {
                rect.X *= _fZoom;
                rect.Y *= _fZoom;
                rect.Width *= _fZoom;
                rect.Height *= _fZoom;
            }
            PointF[] pts = TransformRectangleF(rect, _fAngle, _rftFlipType);
            // The not-XOR pen inverts pixels, so drawing the same outline twice restores the
            // canvas; the extra draw happens only while _bFirstMove is set, and the flag is then
            // cleared.
            WndAPI.DrawPoints32(g, pts, 2, 1, Color.Black, WndAPI.DrawMode.R2_NOTXORPEN);
            if (_bFirstMove)
            {
                WndAPI.DrawPoints32(g, pts, 2, 1, Color.Black, WndAPI.DrawMode.R2_NOTXORPEN);
                _bFirstMove = false;
            }
        }

        /// <summary>
        /// Commits the drag by moving only the location; the path is unchanged, and _bFirstMove is
        /// set again for the next gesture.
        /// </summary>
        public override void EndDrag(float cx, float cy)
        {
            _pfLocation.X += cx;
            _pfLocation.Y += cy;
            _bFirstMove = true;
        }

        /// <summary>
        /// Shows the resized outline for handle nHitTest and offset (cx, cy); with Shift held, the
        /// corners go through MakeRectangle before they are scaled by the zoom and drawn with the
        /// not-XOR pen.
        /// </summary>
        public override void DrawSizing(System.Drawing.Graphics g, System.Drawing.Point ptTopLeft, float cx, float cy, int nHitTest, Keys key)
        {
            RectangleF rect = GetBound();
            rect.Offset(ptTopLeft.X, ptTopLeft.Y);
            PointF[] pts = SizeRectangleF(GetRectanglePoints(rect), nHitTest, cx, cy, _fAngle, _rftFlipType);
            if (key == Keys.ShiftKey)
            {
                pts = MakeRectangle(pts, nHitTest, _fAngle);
            }
            for (int i = 0; i < pts.Length; i++)
            {
                pts[i].X *= _fZoom;
                pts[i].Y *= _fZoom;
            }
            WndAPI.DrawPoints32(g, pts, 2, 1, Color.Black, WndAPI.DrawMode.R2_NOTXORPEN);
            if (_bFirstMove)
            {
                WndAPI.DrawPoints32(g, pts, 2, 1, Color.Black, WndAPI.DrawMode.R2_NOTXORPEN);
                _bFirstMove = false;
            }
        }

        /// <summary>
        /// Commits a resize: the new first corner becomes the location, and the new width and
        /// height are the distances from it to the second and fourth corners, each at least 40.
        /// </summary>
        public override void EndSize(float cx, float cy, int nHitTest, Keys key)
        {
            SizeF sz = GetBound().Size;
            RectangleF rect = new RectangleF(_pfLocation.X, _pfLocation.Y, sz.Width, sz.Height);
            PointF[] pts = SizeRectangleF(GetRectanglePoints(rect), nHitTest, cx, cy, _fAngle, _rftFlipType);
            if (key == Keys.ShiftKey)
            {
                pts = MakeRectangle(pts, nHitTest, _fAngle);
            }
            _pfLocation = pts[0];
            sz.Width = Math.Max(40, GetLen(pts[0], pts[1]));
            sz.Height = Math.Max(40, GetLen(pts[0], pts[3]));
            if (sz.Width < 10)
            {
                sz.Width = 10;
            }
            if (sz.Height < 10)
            {
                sz.Height = 10;
            }
            // The scale factors divide by the current bound, which includes the line width; a 104
            // by 54 bound resized to 208 by 54 scales the path by 2 and 1.
            SizeF szF = GetBoundF().Size;
            Matrix m = new Matrix();
            m.Scale(sz.Width / szF.Width, sz.Height / szF.Height);
            GraphicsPath gp = (GraphicsPath)_mgpPath.GPath.Clone();
            gp.Transform(m);
            _mgpPath = new MyGraphicsPath2(gp);
            _bFirstMove = true;
        }

        /// <summary>
        /// Flattening turns curve segments into straight ones before measuring; a 100 by 50 path at
        /// location (10, 20) with width 4 gives the box (8, 18, 104, 54).
        /// </summary>
        protected RectangleF GetBoundF()
        {
            GraphicsPath p = (GraphicsPath)_mgpPath.GPath.Clone();
            p.Flatten(new Matrix(), 1.0f);
            RectangleF rect = RectangleF.Empty;
            rect = new RectangleF(_pfLocation, p.GetBounds().Size);
            p.Dispose();
            rect.Inflate(_fLineWidth / 2, _fLineWidth / 2);
            return rect;
        }

        public override RectangleF GetBound()
        {
            return GetBoundF();
        }

        /// <summary>
        /// When the shape is selected, the region grows by 8 on every side so the handles on the
        /// bound's edges still fall inside; the region is then rotated and flipped like the
        /// drawing.
        /// </summary>
        public override Region GetRgn()
        {
            RectangleF rect = GetBound();
            if (_bSelected)
            {
                rect.Inflate(8, 8);
            }
            Region rgn = new Region(rect);
            rgn.Transform(GetMatrix());
            return rgn;
        }

        public override bool PtInRgn(PointF point)
        {
            Region rgn = GetRgn();
            return PointInRgn(rgn, point);
        }

        /// <summary>
        /// Returns -1 outside the region, a handle code from 1 to 8 when a selected shape's handle
        /// box holds the point, 0 inside the bound, and -1 in the selection margin away from any
        /// handle.
        /// </summary>
        public override int HitTest(PointF point)
        {
            Region rgn0 = GetRgn();
            if (!PointInRgn(rgn0, point))
            {
                return -1;
            }
            RectangleF rect = GetBound();
            if (_bSelected)
            {
                SizeF sz = rect.Size;
                // Handle codes are 1 top-left, 5 top-middle, 2 top-right, 8 middle-left, 4
                // bottom-left, 7 bottom-middle, 3 bottom-right and 6 middle-right.
                PointF ptf = _pfLocation;
                float nWidth = 1;
                ptf = _pfLocation;

                // Each handle box is 8 by 8 around its point; boxes are tested in the order below,
                // and where they overlap on small shapes the first match wins.
                rect = new RectangleF(ptf, new SizeF(0, 0));
                rect.Inflate(nWidth * 4, nWidth * 4);
                if (rect.Contains(point))
                {
                    return 1;
                }

                ptf = _pfLocation;
                ptf.X += sz.Width / 2;
                ptf = TransformPointF(ptf);
                rect = new RectangleF(ptf, new SizeF(0, 0));
                rect.Inflate(nWidth * 4, nWidth * 4);
                if (rect.Contains(point))
                {
                    return 5;
                }

                ptf = _pfLocation;
                ptf.X += sz.Width;
                ptf = TransformPointF(ptf);
                rect = new RectangleF(ptf, new SizeF(0, 0));
                rect.Inflate(nWidth * 4, nWidth * 4);
                if (rect.Contains(point))
                {
                    return 2;
                }

                ptf = _pfLocation;
                ptf.Y += sz.Height / 2;
                ptf = TransformPointF(ptf);
                rect = new RectangleF(ptf, new SizeF(0, 0));
                rect.Inflate(nWidth * 4, nWidth * 4);
                if (rect.Contains(point))
                {
                    return 8;
                }

                ptf = _pfLocation;
                ptf.Y += sz.Height;
                ptf = TransformPointF(ptf);
                rect = new RectangleF(ptf, new SizeF(0, 0));
                rect.Inflate(nWidth * 4, nWidth * 4);
                if (rect.Contains(point))
                {
                    return 4;
                }

                ptf = _pfLocation;
                ptf.X += sz.Width / 2;
                ptf.Y += sz.Height;
                ptf = TransformPointF(ptf);
                rect = new RectangleF(ptf, new SizeF(0, 0));
                rect.Inflate(nWidth * 4, nWidth * 4);
                if (rect.Contains(point))
                {
                    return 7;
                }

                ptf = _pfLocation;
                ptf.X += sz.Width;
                ptf.Y += sz.Height;
                ptf = TransformPointF(ptf);
                rect = new RectangleF(ptf, new SizeF(0, 0));
                rect.Inflate(nWidth * 4, nWidth * 4);
                if (rect.Contains(point))
                {
                    return 3;
                }

                ptf = _pfLocation;
                ptf.X += sz.Width;
                ptf.Y += sz.Height / 2;
                ptf = TransformPointF(ptf);
                rect = new RectangleF(ptf, new SizeF(0, 0));
                rect.Inflate(nWidth * 4, nWidth * 4);
                if (rect.Contains(point))
                {
                    return 6;
                }
            }
            // The body test uses the bound without the 8-unit selection margin, so points in the
            // margin that miss every handle return -1.
            Region rgn = new Region(GetBound());
            rgn.Transform(GetMatrix());
            if (PointInRgn(rgn, point))
            {
                return 0;
            }
            return -1;
        }

        /// <summary>
        /// Returns an axis-aligned rectangle at the location, with the raw path size grown by the
        /// full line width on each side; it does not follow the line itself.
        /// </summary>
        public override GraphicsPath GetGraphicsPath()
        {
            RectangleF rf = new RectangleF(_pfLocation, _mgpPath.GPath.GetBounds().Size);
            rf.Inflate(_fLineWidth, _fLineWidth);
            GraphicsPath gp = new GraphicsPath();
            gp.AddRectangle(rf);
            return gp;
        }

        /// <summary>
        /// Returns the stroke's outline: a clone of the path widened by a centred pen of the line
        /// width and moved to the location in the same step.
        /// </summary>
        public GraphicsPath GetGraphicsPath2()
        {
            GraphicsPath gp = (GraphicsPath)_mgpPath.GPath.Clone();
            Pen p = new Pen(Brushes.Black, _fLineWidth);
            p.Alignment = PenAlignment.Center;
            Matrix m = new Matrix();
            m.Translate(_pfLocation.X, _pfLocation.Y, MatrixOrder.Append);
            gp.Widen(p, m);
            return gp;
        }

        public override void SetForeColor(Color c)
        {
            _cLineColor = c;
        }

        public override Color[] GetColorAll()
        {
            Color[] arrc = new Color[1];
            arrc[0] = _cLineColor;
            return arrc;
        }

        /// <summary>
        /// Puts the location at rf's corner plus half the width and scales the path by the target
        /// size less the width over the current bound; rf width 110, line width 4 and bound width
        /// 104 give 106/104.
        /// </summary>
        public override void SetRect(RectangleF rf)
        {
            _pfLocation.X = rf.X + _fLineWidth / 2;
            _pfLocation.Y = rf.Y + _fLineWidth / 2;
            SizeF szF = GetBoundF().Size;
            Matrix m = new Matrix();
            m.Scale((rf.Width - _fLineWidth) / szF.Width, (rf.Height - _fLineWidth) / szF.Height);
            GraphicsPath gp = (GraphicsPath)_mgpPath.GPath.Clone();
            gp.Transform(m);
            _mgpPath = new MyGraphicsPath2(gp);
        }

        /// <summary>
        /// Reports the location moved back by half the line width, undoing the offset that SetRect
        /// and the constructor add.
        /// </summary>
        public override PointF GetLocation()
        {
            return new PointF(_pfLocation.X - _fLineWidth / 2, _pfLocation.Y - _fLineWidth / 2);
        }

        /// <summary>
        /// Adds the line width to the bound size, which already holds it; a 104 by 54 bound with
        /// width 4 reports 108 by 58.
        /// </summary>
        public override SizeF GetSize()
        {
            SizeF sz = GetBoundF().Size;
            return new SizeF(sz.Width + _fLineWidth, sz.Height + _fLineWidth);
        }
    }
}
