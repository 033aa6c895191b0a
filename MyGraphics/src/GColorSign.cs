/*
 * Represents a two-colour sign built from two GDI+ paths, each stored as points, type bytes and a
 * fill mode and rebuilt as a new GraphicsPath on every access. The constructor takes location and
 * size from the union of both flattened bounds. Later resizes leave the stored points alone and
 * multiply _sfScale instead. Draw and GetGraphicsPath apply that scale and then translate by
 * _pfLocation. When selected, eight handles are drawn; HitTest maps a point to the body or a
 * handle code, which DrawSizing and EndSize take as nHitTest. The drag and size pairs first draw
 * XOR previews, then commit by moving the location or recomputing size and scale.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MyGraphics
{
    /// <summary>
    /// 彩色标识类，由两个路径分别以两种颜色填充构成
    /// </summary>
    [Serializable]
    public class GColorSign : GBase
    {
        public override string Name
        {
            get
            {
                return "彩色标识类";
            }
        }

        public SizeF Size
        {
            get
            {
                return _sfSize;
            }
            set
            {
                // A width or height of zero or less is ignored and the old size is kept, so
                // _sfSize stays positive when set through this property.
                if (value.Width <= 0 || value.Height <= 0)
                { }
                else
                {
                    _sfSize = value;
                }
            }
        }

        public float Width
        {
            get
            {
                return _sfSize.Width;
            }
            set
            {
                // Values of zero or less are dropped, matching the Size setter.
                if (value > 0)
                {
                    _sfSize.Width = value;
                }
            }
        }

        public float Height
        {
            get
            {
                return _sfSize.Height;
            }
            set
            {
                if (value > 0)
                {
                    _sfSize.Height = value;
                }
            }
        }

        private Color _colorA = Color.Black;
        public Color ColorA
        {
            set
            {
                _colorA = value;
            }
        }

        private Color _colorB = Color.Red;
        public Color ColorB
        {
            set
            {
                _colorB = value;
            }
        }

        private string _strType = "";
        public string Type
        {
            set
            {
                _strType = value;
            }
        }

        protected FillMode _fillModeA = FillMode.Alternate;
        protected PointF[] _pfPathPointsA = null;
        protected byte[] _btPathTypesA = null;
        //构造路径
        public GraphicsPath GraphicsPathA
        {
            // A new path is built from the stored arrays on every read, so callers may transform
            // or dispose it without touching the stored data. When the arrays are null the
            // constructor throws, and the getter returns null instead.
            get
            {
                try
                {
                    GraphicsPath gp = new
                        GraphicsPath(_pfPathPointsA, _btPathTypesA, _fillModeA);
                    return gp;
                }
                catch { return null; }
            }
        }

        protected FillMode _fillModeB = FillMode.Alternate;
        protected PointF[] _pfPathPointsB = null;
        protected byte[] _btPathTypesB = null;
        /// <summary>
        /// Works like GraphicsPathA for the second path; a null result means the sign has no B
        /// part.
        /// </summary>
        public GraphicsPath GraphicsPathB
        {
            get
            {
                try
                {
                    GraphicsPath gp = new
                        GraphicsPath(_pfPathPointsB, _btPathTypesB, _fillModeB);
                    return gp;
                }
                catch { return null; }
            }
        }

        public override PointF Center
        {
            get
            {
                // This is the middle of the unrotated bounding box, for example location (10, 20)
                // and size (40, 60) give (30, 50).
                return new PointF(_pfLocation.X + _sfSize.Width / 2,
                    _pfLocation.Y + _sfSize.Height / 2);
            }
        }

        public override bool HasFillColor
        {
            get { return true; }
        }
        private SizeF _sfSize = SizeF.Empty;
        //图形缩放倍数
        private SizeF _sfScale = new SizeF(1.0f, 1.0f);

        public GColorSign(GraphicsPath gpa, GraphicsPath gpb)
        {
            // A path that is null or has no points is skipped. Its arrays stay null and its bounds
            // stay an empty rectangle at (0, 0).
            _nID = ObjectIDs.ColorSigns;

            RectangleF rfa = new RectangleF();
            RectangleF rfb = new RectangleF();
            if (gpa != null && gpa.PointCount != 0)
            {
                _fillModeA = gpa.FillMode;
                _btPathTypesA = gpa.PathTypes;
                _pfPathPointsA = gpa.PathPoints;

                // The bounds are measured on a flattened clone, so curve control points do not
                // enlarge the box and the caller's path is left unchanged.
                GraphicsPath gpaa = (GraphicsPath)gpa.Clone();
                gpaa.Flatten(new Matrix(), 1.0f);
                rfa = gpaa.GetBounds();
            }
            if (gpb != null && gpb.PointCount != 0)
            {
                _fillModeB = gpb.FillMode;
                _btPathTypesB = gpb.PathTypes;
                _pfPathPointsB = gpb.PathPoints;

                GraphicsPath gpbb = (GraphicsPath)gpb.Clone();
                gpbb.Flatten(new Matrix(), 1.0f);
                rfb = gpbb.GetBounds();
            }

            // The two boxes are unioned. For example, rfa (10, 10, 20, 20) and rfb (5, 15, 10, 30)
            // give location (5, 10), width max(25, 10) = 25 and height max(20, 35) = 35. An empty
            // rfb at (0, 0) pulls the location to the origin.
            _pfLocation.X = Math.Min(rfa.X, rfb.X);
            _pfLocation.Y = Math.Min(rfa.Y, rfb.Y);
            _sfSize.Width = Math.Max(rfa.Right - _pfLocation.X, rfb.Right - _pfLocation.X);
            _sfSize.Height = Math.Max(rfa.Bottom - _pfLocation.Y, rfb.Bottom - _pfLocation.Y);
        }

        private Brush GetBrush(Color c)
        {
            // Only these six named colours map to stock brushes; any other colour is filled with
            // black. The stock brushes are shared and are never disposed here.
            if (c == Color.Black) return Brushes.Black;
            else if (c == Color.Red) return Brushes.Red;
            else if (c == Color.Blue) return Brushes.Blue;
            else if (c == Color.Green) return Brushes.Green;
            else if (c == Color.Yellow) return Brushes.Yellow;
            else if (c == Color.White) return Brushes.White;
            else return Brushes.Black;
        }

        public override GBase Copy()
        {
            // The new object measures its own bounds from the paths, and the assignments below
            // then overwrite location, size and the other state with this object's values.
            GColorSign gcolor = new GColorSign(this.GraphicsPathA, this.GraphicsPathB);

            gcolor.Location = this._pfLocation;
            gcolor._fAngle = this._fAngle;
            gcolor.Size = this._sfSize;
            gcolor._colorA = this._colorA;
            gcolor._colorB = this._colorB;
            gcolor._sfScale = this._sfScale;
            gcolor._strType = this._strType;
            gcolor._fAngle = this._fAngle;
            gcolor._rftFlipType = this._rftFlipType;

            return gcolor;
        }
        //绘制图形
        public override void Draw(Rectangle Rect, Graphics g)
        {
            GraphicsState gs;
            gs = g.Save();
            // The object's rotation and flip matrix is combined with the current transform, and
            // the state saved above is restored at the end.
            g.Transform = GetMatrix(g.Transform);

            try
            {
                GraphicsPath gp = GraphicsPathA;
                if (gp != null)
                {
                    // Scaling comes before translation, so the path is scaled in its own
                    // coordinates and then placed at _pfLocation.
                    Matrix m = new Matrix();
                    m.Scale(_sfScale.Width, _sfScale.Height,
                        MatrixOrder.Append);
                    m.Translate(_pfLocation.X, _pfLocation.Y,
                        MatrixOrder.Append);
                    gp.Transform(m);
                    // Each path is filled inside its own try, so a failure on path A still lets
                    // path B be drawn. B is filled second and lies on top where the two overlap.
                    g.FillPath(GetBrush(_colorA), gp);
                    m.Dispose();
                    gp.Dispose();
                }
            }
            catch { }

            try
            {
                GraphicsPath gp = GraphicsPathB;
                if (gp != null)
                {
                    Matrix m = new Matrix();
                    m.Scale(_sfScale.Width, _sfScale.Height,
                        MatrixOrder.Append);
                    m.Translate(_pfLocation.X, _pfLocation.Y,
                        MatrixOrder.Append);
                    gp.Transform(m);
                    g.FillPath(GetBrush(_colorB), gp);
                    m.Dispose();
                    gp.Dispose();
                }
            }
            catch { }

            if (_bSelected)
            {
                ShowSelectedPoint(g);
            }
            g.Restore(gs);
        }

        /// <summary>
        /// Draws eight handles as white circles with a black outline, each 6 by 6, made by
        /// inflating a zero-size rectangle by 3 around its centre. Corner and edge handles sit 3
        /// units outside the bound, and middle handles sit at half width or half height.
        /// </summary>
        private void ShowSelectedPoint(Graphics g)
        {
            SizeF sf = this.Size;
            PointF pf = _pfLocation;
            float fw = 1.0f;
            RectangleF rf = RectangleF.Empty;
            // The pen is created on every call and disposed at the end.
            Pen pen = new Pen(Brushes.Black, fw);

            pf = _pfLocation;
            pf.X -= fw * 3;
            pf.Y -= fw * 3;
            rf = new RectangleF(pf, new SizeF(0, 0));
            rf.Inflate(fw * 3, fw * 3);
            g.FillEllipse(Brushes.White, rf);
            g.DrawEllipse(pen, rf);

            pf = _pfLocation;
            pf.Y -= fw * 3;
            pf.X += sf.Width / 2;
            rf = new RectangleF(pf, new SizeF(0, 0));
            rf.Inflate(fw * 3, fw * 3);
            g.FillEllipse(Brushes.White, rf);
            g.DrawEllipse(pen, rf);

            pf = _pfLocation;
            pf.Y -= fw * 3;
            pf.X += sf.Width + fw * 3;
            rf = new RectangleF(pf, new SizeF(0, 0));
            rf.Inflate(fw * 3, fw * 3);
            g.FillEllipse(Brushes.White, rf);
            g.DrawEllipse(pen, rf);

            pf = _pfLocation;
            pf.X -= fw * 3;
            pf.Y += sf.Height / 2;
            rf = new RectangleF(pf, new SizeF(0, 0));
            rf.Inflate(fw * 3, fw * 3);
            g.FillEllipse(Brushes.White, rf);
            g.DrawEllipse(pen, rf);

            pf = _pfLocation;
            pf.X -= fw * 3;
            pf.Y += sf.Height + fw * 3;
            rf = new RectangleF(pf, new SizeF(0, 0));
            rf.Inflate(fw * 3, fw * 3);
            g.FillEllipse(Brushes.White, rf);
            g.DrawEllipse(pen, rf);

            pf = _pfLocation;
            pf.X += sf.Width / 2;
            pf.Y += sf.Height + fw * 3;
            rf = new RectangleF(pf, new SizeF(0, 0));
            rf.Inflate(fw * 3, fw * 3);
            g.FillEllipse(Brushes.White, rf);
            g.DrawEllipse(pen, rf);

            pf = _pfLocation;
            pf.X += sf.Width + fw * 3;
            pf.Y += sf.Height + fw * 3;
            rf = new RectangleF(pf, new SizeF(0, 0));
            rf.Inflate(fw * 3, fw * 3);
            g.FillEllipse(Brushes.White, rf);
            g.DrawEllipse(pen, rf);

            pf = _pfLocation;
            pf.X += sf.Width + fw * 3;
            pf.Y += sf.Height / 2;
            rf = new RectangleF(pf, new SizeF(0, 0));
            rf.Inflate(fw * 3, fw * 3);
            g.FillEllipse(Brushes.White, rf);
            g.DrawEllipse(pen, rf);
            pen.Dispose();
        }

        public override RectangleF GetBound()
        {
            return new RectangleF(_pfLocation, _sfSize);
        }
        /// <summary>
        /// 获得有效区域
        /// </summary>
        public override Region GetRgn()
        {
            RectangleF rf = new RectangleF(_pfLocation, _sfSize);
            if (_bSelected)
            {
                // When selected, the region grows by 7 on each side so that handles sitting 3
                // units outside the bound, with their radius added, still fall inside it.
                rf.Inflate(7, 7);
            }

            Region r = new Region(rf);
            r.Transform(GetMatrix());
            return r;
        }

        //判断点是否在图形区域内
        public override bool PtInRgn(PointF point)
        {
            return PointInRgn(GetRgn(), point);
        }

        /// <summary>
        /// Returns -1 for a miss and 0 for the body. For handles it returns 1 for top-left, 5 for
        /// top, 2 for top-right, 8 for left, 4 for bottom-left, 7 for bottom, 3 for bottom-right
        /// and 6 for right.
        /// </summary>
        public override int HitTest(PointF point)
        {
            RectangleF rf;
            Region r = this.GetRgn();

            if (!PointInRgn(r, point))
            {
                return -1;
            }

            // Points inside the transformed bound return 0 first, so handles are tested only in
            // the margin that selection adds in GetRgn.
            r = new Region(this.GetBound());
            r.Transform(GetMatrix());
            if (PointInRgn(r, point))
            {
                return 0;
            }

            if (_bSelected)
            {
                SizeF sf = this.Size;
                rf = RectangleF.Empty;
                PointF pf = _pfLocation;
                float fw = 1.0f;

                pf = _pfLocation;
                pf.X -= fw * 3;
                pf.Y -= fw * 3;
                pf = TransformPointF(pf);
                rf = new RectangleF(pf, new SizeF(0, 0));
                // Each handle's hit box is 8 by 8 around its centre, 2 units wider than the drawn
                // circle so it is easier to hit.
                rf.Inflate(fw * 4, fw * 4);
                if (rf.Contains(point))
                {//左上
                    return 1;
                }
                pf = _pfLocation;
                pf.Y -= fw * 3;
                pf.X += sf.Width / 2;
                // The handle centre is passed through TransformPointF before the box is built, so
                // the test follows the rotated and flipped handle positions.
                pf = TransformPointF(pf);
                rf = new RectangleF(pf, new SizeF(0, 0));
                rf.Inflate(fw * 4, fw * 4);
                if (rf.Contains(point))
                {//上
                    return 5;
                }
                pf = _pfLocation;
                pf.Y -= fw * 3;
                pf.X += sf.Width + fw * 3;
                pf = TransformPointF(pf);
                rf = new RectangleF(pf, new SizeF(0, 0));
                rf.Inflate(fw * 4, fw * 4);
                if (rf.Contains(point))
                {//右上
                    return 2;
                }

                pf = _pfLocation;
                pf.X -= fw * 3;
                pf.Y += sf.Height / 2;
                pf = TransformPointF(pf);
                rf = new RectangleF(pf, new SizeF(0, 0));
                rf.Inflate(fw * 4, fw * 4);
                if (rf.Contains(point))
                {//左
                    return 8;
                }

                pf = _pfLocation;
                pf.X -= fw * 3;
                pf.Y += sf.Height + fw * 3;
                pf = TransformPointF(pf);
                rf = new RectangleF(pf, new SizeF(0, 0));
                rf.Inflate(fw * 4, fw * 4);
                if (rf.Contains(point))
                {//左下
                    return 4;
                }

                pf = _pfLocation;
                pf.X += sf.Width / 2;
                pf.Y += sf.Height + fw * 3;
                pf = TransformPointF(pf);
                rf = new RectangleF(pf, new SizeF(0, 0));
                rf.Inflate(fw * 4, fw * 4);
                if (rf.Contains(point))
                {//下
                    return 7;
                }

                pf = _pfLocation;
                pf.X += sf.Width + fw * 3;
                pf.Y += sf.Height + fw * 3;
                pf = TransformPointF(pf);
                rf = new RectangleF(pf, new SizeF(0, 0));
                rf.Inflate(fw * 4, fw * 4);
                if (rf.Contains(point))
                {//右下
                    return 3;
                }

                pf = _pfLocation;
                pf.X += sf.Width + fw * 3;
                pf.Y += sf.Height / 2;
                pf = TransformPointF(pf);
                rf = new RectangleF(pf, new SizeF(0, 0));
                rf.Inflate(fw * 4, fw * 4);
                if (rf.Contains(point))
                {//右
                    return 6;
                }
            }

            return -1;
        }

        public override void DrawDragging(Graphics g,
            Point ptTopLeft, float cx, float cy)
        {
            RectangleF rf = new RectangleF(this._pfLocation.X,
                this._pfLocation.Y, _sfSize.Width, _sfSize.Height);
            // The drag offset is added in unzoomed units, and the whole rectangle is multiplied by
            // _fZoom only afterwards. For example, location x 10, ptTopLeft.X 5, cx 3 and zoom 2
            // give x 36.
            rf.Offset(ptTopLeft.X + cx, ptTopLeft.Y + cy);

            if (_fZoom != 1)
            {
                rf.X *= _fZoom; rf.Y *= _fZoom;
                rf.Width *= _fZoom; rf.Height *= _fZoom;
            }
            PointF[] pfTemp = TransformRectangleF(rf, _fAngle, _rftFlipType);
            // R2_NOTXORPEN combines the outline with the screen, so drawing the same points twice
            // restores the screen. On the first move the outline is drawn twice and _bFirstMove is
            // cleared; EndDrag and EndSize set it again.
            WndAPI.DrawPoints32(g, pfTemp, 2, 1, Color.Black, WndAPI.DrawMode.R2_NOTXORPEN);
            if (_bFirstMove)
            {
                WndAPI.DrawPoints32(g, pfTemp, 2, 1, Color.Black, WndAPI.DrawMode.R2_NOTXORPEN);
                _bFirstMove = false;
            }
        }

        public override void EndDrag(float cx, float cy)
        {
            // A drag commits only a translation; size, scale and angle are left unchanged.
            _pfLocation.X += cx;
            _pfLocation.Y += cy;
            _bFirstMove = true;
        }

        public override void DrawSizing(System.Drawing.Graphics g,
            System.Drawing.Point ptTopLeft, float cx, float cy, int nHitTest,Keys key)
        {
            RectangleF rf = new RectangleF(_pfLocation.X, _pfLocation.Y,
                _sfSize.Width, _sfSize.Height);
            rf.Offset((float)ptTopLeft.X, (float)ptTopLeft.Y);
            // SizeRectangleF moves the corners for handle nHitTest by (cx, cy), taking angle and
            // flip into account. Holding Shift passes the result through MakeRectangle.
            PointF[] pfTemp = SizeRectangleF(GetRectanglePoints(rf), nHitTest, cx, cy, _fAngle,
                _rftFlipType);
            if (key== Keys.ShiftKey)
            {
                pfTemp = MakeRectangle(pfTemp, nHitTest,
                    _fAngle);
            }
            for (int i = 0; i < pfTemp.Length; i++)
            {
                // Zoom is applied after sizing, so cx and cy are in unzoomed units, the same as in
                // EndSize.
                pfTemp[i].X *= _fZoom;
                pfTemp[i].Y *= _fZoom;
            }
            WndAPI.DrawPoints32(g, pfTemp, 2, 1, Color.Black, WndAPI.DrawMode.R2_NOTXORPEN);
            if (_bFirstMove)
            {
                WndAPI.DrawPoints32(g, pfTemp, 2, 1, Color.Black, WndAPI.DrawMode.R2_NOTXORPEN);
                _bFirstMove = false;
            }
        }

        public override void EndSize(float cx, float cy, int nHitTest, Keys key)
        {
            RectangleF rfTemp = new RectangleF(_pfLocation.X, _pfLocation.Y,
                _sfSize.Width, _sfSize.Height);
            // The size before the change is kept for the scale ratio below.
            SizeF sfTemp = rfTemp.Size;
            PointF[] pfTemp = SizeRectangleF(GetRectanglePoints(rfTemp), nHitTest, cx, cy, _fAngle,
                _rftFlipType);
            if (key == Keys.ShiftKey)
            {
                pfTemp = MakeRectangle(pfTemp, nHitTest,
                    _fAngle);
            }
            // The new rectangle starts at pfTemp[0], with width from GetLen between points 0 and 1
            // and height from GetLen between points 0 and 3.
            rfTemp = new RectangleF(pfTemp[0],
                new SizeF(GetLen(pfTemp[0], pfTemp[1]), GetLen(pfTemp[0], pfTemp[3])));
            _pfLocation = rfTemp.Location;
            // Each side is held to at least 40 units, even when the drag asked for less.
            _sfSize.Width = Math.Max(40, rfTemp.Width);
            _sfSize.Height = Math.Max(40, rfTemp.Height);

            // The scale follows the change in size, measured after clamping. For example, width
            // 100 resized to 50 halves _sfScale.Width, while resizing to 20 is clamped to 40 and
            // multiplies it by 0.4.
            _sfScale.Width *= _sfSize.Width / sfTemp.Width;
            _sfScale.Height *= _sfSize.Height / sfTemp.Height;

            _bFirstMove = true;
        }

        public override void SetFillColor(Color c)
        {
            // Both parts receive the same colour, so GetColorAll then returns a single entry.
            this._colorA = c;
            this._colorB = c;
        }

        public override Color[] GetColorAll()
        {
            Color[] clr;
            Color[] clr2 = new Color[] { _colorA, _colorB };
            clr = clr2;
            // A missing path takes the colour of the other one, so absent parts do not add a
            // colour. For example, A black and B red give {Black, Red}, but with no path A they
            // give {Red, Red}, which becomes {Red}.
            if (GraphicsPathA == null)
            {
                clr[0] = _colorB;
            }

            if (GraphicsPathB == null)
            {
                clr[1] = _colorA;
            }

            // Duplicates collapse to a one-element array, so the result has one or two colours.
            if (clr[0] == clr[1])
            {
                clr = new Color[] { clr[0] };
            }
            return clr;
        }

        //返回构造图形
        public override GraphicsPath GetGraphicsPath()
        {
            GraphicsPath gpReturn = new GraphicsPath();

            GraphicsPath gp = GraphicsPathA;
            GraphicsPath gp2 = GraphicsPathB;

            // For the "企业标识" type, the outline is one rectangle around the union of both flattened
            // path bounds, computed as in the constructor.
            if (_strType == "企业标识")
            {//添加外矩形
                RectangleF rfa = new RectangleF();
                RectangleF rfb = new RectangleF();
                if (gp != null && gp.PointCount != 0)
                {
                    GraphicsPath gpaa = (GraphicsPath)gp.Clone();
                    gpaa.Flatten(new Matrix(), 1.0f);
                    rfa = gpaa.GetBounds();
                    gpaa.Dispose();
                }
                if (gp2 != null && gp2.PointCount != 0)
                {
                    GraphicsPath gpbb = (GraphicsPath)gp2.Clone();
                    gpbb.Flatten(new Matrix(), 1.0f);
                    rfb = gpbb.GetBounds();
                    gpbb.Dispose();
                }

                PointF location = new PointF();
                SizeF size = new SizeF();
                location.X = Math.Min(rfa.X, rfb.X);
                location.Y = Math.Min(rfa.Y, rfb.Y);
                size.Width = Math.Max(rfa.Right - location.X, rfb.Right - location.X);
                size.Height = Math.Max(rfa.Bottom - location.Y, rfb.Bottom - location.Y);

                gpReturn.AddRectangle(new RectangleF(location, size));
            }
            else if (_strType == "自定义")
            {
                // For the "自定义" type, both paths are appended as separate figures, without joining
                // them, and each is skipped if it is null or empty.
                if (gp != null && gp.PointCount != 0)
                {
                    gpReturn.AddPath(gp, false);
                }
                if (gp2 != null && gp2.PointCount != 0)
                {
                    gpReturn.AddPath(gp2, false);
                }
            }
            else
            {//取宽度较大的路径的第一个图形
                // Any other type keeps only the first figure of the wider path, with ties going to
                // path A. Points are copied until the next point whose type byte is 0, the GDI+
                // start-of-figure marker.
                SizeF sfA = SizeF.Empty;
                SizeF sfB = SizeF.Empty;
                if (gp != null)
                {
                    sfA = gp.GetBounds().Size;
                }
                if (gp2 != null)
                {
                    sfB = gp2.GetBounds().Size;
                }

                List<PointF> pfs = new List<PointF>();
                List<Byte> bts = new List<byte>();
                if (sfA.Width >= sfB.Width)
                {
                    for (int i = 0; i < gp.PointCount; i++)
                    {
                        if (i != 0 && gp.PathTypes[i] == 0)
                        {
                            break;
                        }
                        bts.Add(gp.PathTypes[i]);
                        pfs.Add(gp.PathPoints[i]);
                    }
                }
                else
                {
                    for (int i = 0; i < gp2.PointCount; i++)
                    {
                        if (i != 0 && gp2.PathTypes[i] == 0)
                        {
                            break;
                        }
                        bts.Add(gp2.PathTypes[i]);
                        pfs.Add(gp2.PathPoints[i]);
                    }
                }

                gpReturn = new GraphicsPath(pfs.ToArray(), bts.ToArray());
            }

            // Whatever branch ran, the outline gets the same scale-then-translate as Draw and then
            // has every figure closed.
            Matrix m = new Matrix();
            m.Scale(_sfScale.Width, _sfScale.Height, MatrixOrder.Append);
            m.Translate(_pfLocation.X, _pfLocation.Y, MatrixOrder.Append);
            gpReturn.Transform(m);
            gpReturn.CloseAllFigures();
            return gpReturn;
        }

        /// <summary>
        /// Places the sign in rf and multiplies the scale by the ratio of new to old size, so the
        /// stored points keep fitting the box. For example, width 50 to 100 doubles _sfScale.Width.
        /// </summary>
        public override void SetRect(RectangleF rf)
        {
            _pfLocation = rf.Location;

            _sfScale.Width *= rf.Width / _sfSize.Width;
            _sfScale.Height *= rf.Height / _sfSize.Height;

            _sfSize = rf.Size;
        }

        /// <summary>
        /// Returns a new point holding the current location.
        /// </summary>
        public override PointF GetLocation()
        { return new PointF(_pfLocation.X, _pfLocation.Y); }

        /// <summary>
        /// Returns a new size holding the current width and height.
        /// </summary>
        public override SizeF GetSize()
        { return new SizeF(_sfSize.Width, _sfSize.Height); }
    }
}
