/*
 * Defines a canvas element that fills a stored vector path with one solid colour, stretched to fit
 * the element's own box and then placed by the base class transform. The path stays in its own
 * coordinates. Draw clones it, scales it by the ratio of the box size to the path's bounds, and
 * moves it to the element's location, while DrawPreview shrinks a clone to fit a fixed 140-unit
 * square. GetBoundF is the unrotated box that everything else builds on: selection handles, hit
 * regions and the outlines shown while dragging or resizing. The two-step edits work in pairs:
 * DrawDragging or DrawSizing draw outlines with the NOT-XOR pen, and EndDrag or EndSize commit the
 * change and reset the first-move flag.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MyGraphics
{
    /// <summary>
    /// Keeps a path, a fore colour, a location and a size. Angle, flip, zoom, selection and
    /// location come from the inherited GBase state.
    /// </summary>
    [Serializable()]
    public class GMakePicture : GBase
    {
        private PictureStyle _psStyle = PictureStyle.Child;
        private Color _cForeColor = Color.Black;
        /// <summary>
        /// Stays empty until Size, Width, Height or SetRect assigns it. Draw divides by DefaultSize
        /// and multiplies by this value, so an empty size draws nothing visible.
        /// </summary>
        private SizeF _sfSize = SizeF.Empty;
        /// <summary>
        /// IndexA and IndexB both start at 1. In the shown code they are only copied by Copy and
        /// compared by MyEquals.
        /// </summary>
        private int _nIndexA = 1;
        private int _nIndexB = 1;

        /// <summary>
        /// Holds the shape in its own coordinate space. Draw and DrawPreview only ever transform
        /// clones of its GPath, so the stored geometry is never changed by drawing.
        /// </summary>
        private SPDATA.MyGraphicsPath _mgpMakePicture = null;

        public GMakePicture()
            : base()
        {
            _nID = ObjectIDs.MakePicture;
        }


        public override string Name
        {
            get
            {
                return "制作图片";
            }
        }

        public PictureStyle Style
        {
            get
            {
                return _psStyle;
            }
            set
            {
                _psStyle = value;
            }
        }

        public Color ForeColor
        {
            get
            {
                return _cForeColor;
            }
            set
            {
                _cForeColor = value;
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
                // Clamps to at least 80 wide and 40 high, so assigning (50, 30) stores (80, 40).
                // The Width and Height setters below use a lower floor of 10.
                _sfSize.Width = Math.Max(value.Width, 80);
                _sfSize.Height = Math.Max(40, value.Height);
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
                // Allows widths down to 10, which is below the 80 that the Size setter enforces.
                // The two routes to the same field therefore accept different minimums.
                _sfSize.Width = Math.Max(value, 10);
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
                _sfSize.Height = Math.Max(value, 10);
            }
        }

        public int IndexA
        {
            get
            {
                return _nIndexA;
            }
            set
            {
                _nIndexA = value;
            }
        }

        public int IndexB
        {
            get
            {
                return _nIndexB;
            }
            set
            {
                _nIndexB = value;
            }
        }

        /// <summary>
        /// 路径对象
        /// </summary>
        public SPDATA.MyGraphicsPath GraphicsPath
        {
            get
            {
                return _mgpMakePicture;
            }
            set
            {
                _mgpMakePicture = value;
            }
        }

        /// <summary>
        /// Uses the bounds of the stored path as the natural size. If there is no path, the
        /// exception is caught and SizeF.Empty is returned instead.
        /// </summary>
        public SizeF DefaultSize
        {
            get
            {
                try
                {
                    return this._mgpMakePicture.GPath.GetBounds().Size;
                }
                catch
                {
                    return SizeF.Empty;
                }
            }
        }


        /// <summary>
        /// Returns the middle of the unrotated box, location plus half the size. It does not
        /// include the angle or flip transform.
        /// </summary>
        public override System.Drawing.PointF Center
        {
            get
            {
                RectangleF rectBound = GetBoundF();
                PointF point = new PointF(rectBound.X + rectBound.Width / 2, rectBound.Y + rectBound.Height / 2);
                return point;
            }
        }

        /// <summary>
        /// Carries over indexes, location, style, size, angle, flip and colour, and wraps the source path's
        /// GPath in a new SPDATA.MyGraphicsPath.
        /// </summary>
        public override GBase Copy()
        {
            GMakePicture mp_Cew = new GMakePicture();
            mp_Cew._nIndexA = this._nIndexA;
            mp_Cew._nIndexB = this._nIndexB;
            mp_Cew._pfLocation = this._pfLocation;
            mp_Cew._psStyle = this._psStyle;
            mp_Cew._sfSize = this._sfSize;
            mp_Cew._fAngle = this._fAngle;
            mp_Cew._rftFlipType = this._rftFlipType;
            mp_Cew._cForeColor = this._cForeColor;
            mp_Cew._mgpMakePicture = new SPDATA.MyGraphicsPath(this._mgpMakePicture.GPath);
            return mp_Cew;
        }

        public override Color GetForeColor()
        {
            return this._cForeColor;
        }

        /// <summary>
        /// Compares the two arguments rather than this instance, using indexes, location, style,
        /// size and angle. Fore colour and path take no part in the comparison.
        /// </summary>
        public bool MyEquals(GMakePicture gmp, GMakePicture gmp_b)
        {
            if (gmp.IndexA != gmp_b.IndexA ||
                gmp.IndexB != gmp_b.IndexB ||
                gmp.Location != gmp_b.Location ||
                gmp.Style != gmp_b.Style ||
                gmp.Size != gmp_b.Size ||
                gmp.Angle != gmp_b.Angle)
            {
                return false;
            }

            return true;
        }

        public override void Draw(Rectangle Rect, Graphics g)
        {
            // Saves the graphics state so that the transform set below, and anything
            // ShowSelectedPoint changes, is undone by the Restore at the end.
            GraphicsState gs = g.Save();
            // Combines the current canvas transform with the element's own matrix, which is built
            // from its angle and flip. The rest of Draw can then work in unrotated element
            // coordinates.
            g.Transform = GetMatrix(g.Transform);

            SmoothingMode smt = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            // Works on a clone, because GraphicsPath.Transform changes the path in place and would
            // otherwise distort the stored shape on every repaint.
            GraphicsPath gp = (GraphicsPath)this._mgpMakePicture.GPath.Clone();
            Matrix matrix = new Matrix();

            SizeF sf = DefaultSize;

            // Scales about the origin before moving. For a path with 200×100 bounds and a size of
            // 100×50, both factors are 0.5, and the result is then shifted by the location. A path
            // whose bounds do not start at (0,0) keeps its scaled offset from the location.
            matrix.Scale(this._sfSize.Width / sf.Width, this._sfSize.Height / sf.Height);
            matrix.Translate(this._pfLocation.X, this._pfLocation.Y, MatrixOrder.Append);

            gp.Transform(matrix);
            using (SolidBrush brush = new SolidBrush(this._cForeColor))
            {
                g.FillPath(brush, gp);
            }
            gp.Dispose();
            matrix.Dispose();
            g.SmoothingMode = smt;

            // Draws the handles while the element transform is still active, so they rotate and
            // flip together with the shape.
            if (this._bSelected)
            {
                this.ShowSelectedPoint(g);
            }

            g.Restore(gs);
        }

        /// <summary>
        /// Draws the shape in black, centred in a 140×140 area, regardless of the element's size,
        /// colour and location.
        /// </summary>
        public void DrawPreview(Graphics g)
        {
            SmoothingMode smt = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            GraphicsPath gp = (GraphicsPath)this._mgpMakePicture.GPath.Clone();
            Matrix matrix = new Matrix();

            matrix.Scale(0.4f, 0.4f);

            gp.Transform(matrix);
            matrix.Dispose();
            matrix = new Matrix();
            SizeF size = gp.GetBounds().Size;
            // Centres the shape using the leftover space. A 200×100 path becomes 80×40 after the
            // 0.4 scale, so it is moved by (30, 50). The scaled bounds origin is kept on top of
            // that offset.
            matrix.Translate((140 - size.Width) / 2, (140 - size.Height) / 2, MatrixOrder.Append);

            gp.Transform(matrix);
            g.FillPath(Brushes.Black, gp);
            gp.Dispose();
            matrix.Dispose();
            g.SmoothingMode = smt;
        }

        /// <summary>
        /// Draws eight handles: one at each corner and one at the middle of each edge. Each is
        /// placed 4 units outside the box. The caller must already have applied the element
        /// transform.
        /// </summary>
        private void ShowSelectedPoint(Graphics g)
        {
            RectangleF rect = this.GetBoundF();

            SizeF size = rect.Size;
            PointF point = rect.Location;

            float cx = 1;

            RectangleF rcPoint = RectangleF.Empty;
            Pen pen = new Pen(Brushes.Black, cx);

            point = rect.Location;
            point.X -= cx * 4;
            point.Y -= cx * 4;
            // Each handle starts as a zero-size rectangle at the handle centre and is inflated by
            // 3 on every side. The result is a 6×6 circle drawn with a white fill and a black
            // ring.
            rcPoint = new RectangleF(point, new SizeF(0, 0));
            rcPoint.Inflate(cx * 3, cx * 3);
            g.FillEllipse(Brushes.White, rcPoint);
            g.DrawEllipse(pen, rcPoint);


            point = rect.Location;
            point.X += size.Width / 2;
            point.Y -= cx * 4;
            rcPoint = new RectangleF(point, new SizeF(0, 0));
            rcPoint.Inflate(cx * 3, cx * 3);
            g.FillEllipse(Brushes.White, rcPoint);
            g.DrawEllipse(pen, rcPoint);


            point = rect.Location;
            point.X += (size.Width + (cx * 4));
            point.Y -= cx * 4;
            rcPoint = new RectangleF(point, new SizeF(0, 0));
            rcPoint.Inflate(cx * 3, cx * 3);
            g.FillEllipse(Brushes.White, rcPoint);
            g.DrawEllipse(pen, rcPoint);




            point = rect.Location;
            point.X -= cx * 4;
            point.Y += size.Height / 2;
            rcPoint = new RectangleF(point, new SizeF(0, 0));
            rcPoint.Inflate(cx * 3, cx * 3);
            g.FillEllipse(Brushes.White, rcPoint);
            g.DrawEllipse(pen, rcPoint);


            point = rect.Location;
            point.X -= cx * 4;
            point.Y += (size.Height + (cx * 4));
            rcPoint = new RectangleF(point, new SizeF(0, 0));
            rcPoint.Inflate(cx * 3, cx * 3);
            g.FillEllipse(Brushes.White, rcPoint);
            g.DrawEllipse(pen, rcPoint);


            point = rect.Location;
            point.X += size.Width / 2;
            point.Y += (size.Height + (cx * 4));
            rcPoint = new RectangleF(point, new SizeF(0, 0));
            rcPoint.Inflate(cx * 3, cx * 3);
            g.FillEllipse(Brushes.White, rcPoint);
            g.DrawEllipse(pen, rcPoint);


            point = rect.Location;
            point.X += (size.Width + (cx * 4));
            point.Y += (size.Height + (cx * 4));
            rcPoint = new RectangleF(point, new SizeF(0, 0));
            rcPoint.Inflate(cx * 3, cx * 3);
            g.FillEllipse(Brushes.White, rcPoint);
            g.DrawEllipse(pen, rcPoint);


            point = rect.Location;
            point.X += (size.Width + (cx * 4));
            point.Y += size.Height / 2;
            rcPoint = new RectangleF(point, new SizeF(0, 0));
            rcPoint.Inflate(cx * 3, cx * 3);
            g.FillEllipse(Brushes.White, rcPoint);
            g.DrawEllipse(pen, rcPoint);
            pen.Dispose();
        }


        /// <summary>
        /// Returns the box as stored, before angle, flip or zoom are applied. Hit testing, drawing
        /// and the outlines shown during edits all build on this box.
        /// </summary>
        private RectangleF GetBoundF()
        {
            return new RectangleF(this._pfLocation, this._sfSize);
        }

        public override RectangleF GetBound()
        {
            return this.GetBoundF();
        }

        /// <summary>
        /// Gives the area that counts as the element on the canvas. When the element is selected
        /// the box grows by 8 on each side. That reaches the outer edge of the handle hit boxes,
        /// whose centres sit 4 units out and which extend 4 further.
        /// </summary>
        public override Region GetRgn()
        {
            RectangleF rect = this.GetBoundF();
            if (this.IsSelected)
            {
                rect.Inflate(8, 8);
            }
            else
            {
                rect.Inflate(1, 1);
            }
            Region rgn = new Region(rect);
            rgn.Transform(this.GetMatrix());
            return rgn;
        }

        public override bool PtInRgn(PointF point)
        {
            return PointInRgn(GetRgn(), point);
        }

        /// <summary>
        /// Returns -1 for a miss, 0 for the body, or a handle code. The codes run clockwise from
        /// the corners, with 1 top-left, 2 top-right, 3 bottom-right and 4 bottom-left, followed by
        /// the edges, with 5 top, 6 right, 7 bottom and 8 left. DrawSizing and EndSize pass this
        /// code on as nHitTest.
        /// </summary>
        public override int HitTest(PointF point)
        {
            Region rgn = GetRgn();
            if (!PointInRgn(rgn, point))
            {
                return -1;
            }

            // Tests the exact transformed box before the handles. All handles lie outside the box,
            // so the body check never hides a handle.
            rgn = new Region(this.GetBoundF());
            rgn.Transform(this.GetMatrix());
            if (PointInRgn(rgn, point))
            {
                return 0;
            }

            if (this.IsSelected)
            {
                RectangleF rect = GetBoundF();

                SizeF size = rect.Size;
                PointF ptHandle = rect.Location;

                float cx = 1;

                RectangleF rcPoint = RectangleF.Empty;

                ptHandle = rect.Location;
                ptHandle.X -= cx * 4;
                ptHandle.Y -= cx * 4;
                // Moves the handle centre into canvas coordinates first. The 8×8 hit box is then
                // built around it without rotation, so the hit box stays upright even when the
                // element is rotated.
                ptHandle = TransformPointF(ptHandle);
                rcPoint = new RectangleF(ptHandle, new SizeF(0, 0));
                rcPoint.Inflate(cx * 4, cx * 4);
                if (rcPoint.Contains(point))
                {
                    return 1;
                }


                ptHandle = rect.Location;
                ptHandle.X += size.Width / 2;
                // Sits 4.5 units above the top edge, whereas the other handles are tested 4 units
                // out.
                ptHandle.Y -= cx * 4.5f;
                ptHandle = TransformPointF(ptHandle);

                rcPoint = new RectangleF(ptHandle, new SizeF(0, 0));
                rcPoint.Inflate(cx * 4, cx * 4);
                if (rcPoint.Contains(point))
                {
                    return 5;
                }

                ptHandle = rect.Location;
                ptHandle.X += (size.Width + (cx * 4));
                ptHandle.Y -= cx * 4;
                ptHandle = TransformPointF(ptHandle);

                rcPoint = new RectangleF(ptHandle, new SizeF(0, 0));
                rcPoint.Inflate(cx * 4, cx * 4);
                if (rcPoint.Contains(point)) { return 2; }




                ptHandle = rect.Location;
                ptHandle.X -= cx * 4;
                ptHandle.Y += size.Height / 2;
                ptHandle = TransformPointF(ptHandle);
                rcPoint = new RectangleF(ptHandle, new SizeF(0, 0));
                rcPoint.Inflate(cx * 4, cx * 4);
                if (rcPoint.Contains(point))
                {
                    return 8;
                }

                ptHandle = rect.Location;
                ptHandle.X -= cx * 4;
                ptHandle.Y += (size.Height + (cx * 4));
                ptHandle = TransformPointF(ptHandle);
                rcPoint = new RectangleF(ptHandle, new SizeF(0, 0));
                rcPoint.Inflate(cx * 4, cx * 4);
                if (rcPoint.Contains(point))
                {
                    return 4;
                }


                ptHandle = rect.Location;
                ptHandle.X += size.Width / 2;
                ptHandle.Y += (size.Height + (cx * 4));
                ptHandle = TransformPointF(ptHandle);
                rcPoint = new RectangleF(ptHandle, new SizeF(0, 0));
                rcPoint.Inflate(cx * 4, cx * 4);
                if (rcPoint.Contains(point))
                {
                    return 7;
                }


                ptHandle = rect.Location;
                ptHandle.X += (size.Width + (cx * 4));
                ptHandle.Y += (size.Height + (cx * 4));
                ptHandle = TransformPointF(ptHandle);
                rcPoint = new RectangleF(ptHandle, new SizeF(0, 0));
                rcPoint.Inflate(cx * 4, cx * 4);
                if (rcPoint.Contains(point))
                {
                    return 3;
                }

                ptHandle = rect.Location;
                ptHandle.X += (size.Width + (cx * 4));
                ptHandle.Y += size.Height / 2;
                ptHandle = TransformPointF(ptHandle);
                rcPoint = new RectangleF(ptHandle, new SizeF(0, 0));
                rcPoint.Inflate(cx * 4, cx * 4);
                if (rcPoint.Contains(point))
                {
                    return 6;
                }
            }
            return -1;
        }

        /// <summary>
        /// Draws the moved box as a NOT-XOR outline. The outline is offset by the canvas origin
        /// plus the drag distance and then scaled by zoom. For bounds (10,20,100,50), ptTopLeft
        /// (5,5), a drag of (3,4) and zoom 2, the result is (36,58,200,100) before rotation.
        /// </summary>
        public override void DrawDragging(Graphics g, Point ptTopLeft, float cx, float cy)
        {
            RectangleF rc = GetBoundF();
            rc.Offset(ptTopLeft.X + cx, ptTopLeft.Y + cy);
            if (this._fZoom != 1)
            {
                rc.X *= this._fZoom;
                rc.Y *= this._fZoom;
                rc.Width *= this._fZoom;
                rc.Height *= this._fZoom;
            }
            PointF[] pointFs = TransformRectangleF(rc, this._fAngle, this._rftFlipType);
            WndAPI.DrawPoints32(g, pointFs, 2, 1, System.Drawing.Color.Black, WndAPI.DrawMode.R2_NOTXORPEN);
            // On the first call after EndDrag or EndSize has set the flag, the same outline is
            // drawn a second time. The flag is then cleared, so later calls draw it only once.
            if (this._bFirstMove)
            {
                WndAPI.DrawPoints32(g, pointFs, 2, 1, System.Drawing.Color.Black, WndAPI.DrawMode.R2_NOTXORPEN);
                this._bFirstMove = false;
            }
        }

        /// <summary>
        /// Commits the drag by adding the offset to the stored location, in unzoomed coordinates.
        /// It also resets the flag that DrawDragging and DrawSizing check.
        /// </summary>
        public override void EndDrag(float cx, float cy)
        {
            this._pfLocation.X += cx;
            this._pfLocation.Y += cy;
            this._bFirstMove = true;
        }

        public override void DrawSizing(Graphics g, Point ptTopLeft, float cx, float cy, int nHitTest, Keys key)
        {
            RectangleF rc = GetBoundF();
            // Adds only the canvas origin here. The resize offset (cx, cy) is applied through
            // SizeRectangleF together with the handle code.
            rc.Offset(ptTopLeft.X, ptTopLeft.Y);
            PointF[] pointFs = SizeRectangleF(GetRectanglePoints(rc), nHitTest, cx, cy, this._fAngle, this._rftFlipType);
            // Requires an exact match with Keys.ShiftKey. In that case the corners go through
            // MakeRectangle, together with the handle code and angle.
            if (key == Keys.ShiftKey)
            {
                pointFs = MakeRectangle(pointFs, nHitTest, this._fAngle);
            }
            // Applies zoom to the final corner points, after resizing, rather than to the box, so
            // the handle offsets are scaled along with everything else.
            for (int i = 0; i < pointFs.Length; i++)
            {
                pointFs[i].X *= this._fZoom;
                pointFs[i].Y *= this._fZoom;
            }

            WndAPI.DrawPoints32(g, pointFs, 2, 1, System.Drawing.Color.Black, WndAPI.DrawMode.R2_NOTXORPEN);
            if (this._bFirstMove)
            {
                WndAPI.DrawPoints32(g, pointFs, 2, 1, System.Drawing.Color.Black, WndAPI.DrawMode.R2_NOTXORPEN);
                this._bFirstMove = false;
            }
        }

        /// <summary>
        /// Repeats the corner calculation from DrawSizing without the canvas origin and without
        /// zoom. The result is therefore in the same model coordinates as the stored location and
        /// size.
        /// </summary>
        public override void EndSize(float cx, float cy, int nHitTest, Keys key)
        {
            RectangleF rc = GetBoundF();
            PointF[] pointFs = SizeRectangleF(GetRectanglePoints(rc), nHitTest, cx, cy, this._fAngle, this._rftFlipType);
            if (key == Keys.ShiftKey)
            {
                pointFs = MakeRectangle(pointFs, nHitTest, this._fAngle);
            }
            // Treats the first corner as the new location. Width is the distance from corner 0 to
            // corner 1 and height is the distance from corner 0 to corner 3. Each has a floor of
            // 40, so a 25-unit edge is stored as 40.
            this._pfLocation = pointFs[0];
            this._sfSize.Width = Math.Max(40, GetLen(pointFs[0], pointFs[1]));
            this._sfSize.Height = Math.Max(40, GetLen(pointFs[0], pointFs[3]));
            this._bFirstMove = true;
        }

        /// <summary>
        /// Returns the unrotated box grown by 2 on each side as a rectangle path. GetMatrix is not
        /// applied here.
        /// </summary>
        public override GraphicsPath GetGraphicsPath()
        {
            GraphicsPath gp = new GraphicsPath();
            RectangleF rc = new RectangleF(this._pfLocation, this._sfSize);
            rc.Inflate(2, 2);
            gp.AddRectangle(rc);
            return gp;
        }

        /// <summary>
        /// 设置颜色
        /// </summary>
        /// <param name="c">要设置的颜色</param>
        public override void SetForeColor(Color c)
        {
            this._cForeColor = c;
        }

        /// <summary>
        /// Returns a one-element array, because the fill colour is the only colour the element
        /// uses.
        /// </summary>
        public override System.Drawing.Color[] GetColorAll()
        {
            Color[] cs = new Color[1];
            cs[0] = this._cForeColor;
            return cs;
        }

        /// <summary>
        /// Stores location and size exactly as given. This skips the minimums enforced by the Size,
        /// Width and Height setters.
        /// </summary>
        public override void SetRect(RectangleF rf)
        {
            this._pfLocation = rf.Location;
            this._sfSize = rf.Size;
        }

        public override PointF GetLocation()
        {
            return new PointF(this._pfLocation.X, this._pfLocation.Y);
        }

        public override SizeF GetSize()
        {
            return new SizeF(this._sfSize.Width, this._sfSize.Height);
        }
    }
}
