/*
 * Models one piece of text inside a GDbText group. Its location and size are in the group's
 * unrotated coordinates. Anything that has to match the canvas, such as hit regions, handle
 * positions and drag outlines, is mapped through the parent's matrix and transform helpers, so the
 * parent must be set first. Drawing uses the graphics transform already in place. Dragging works
 * in two steps, like the canvas elements: DrawDragging shows a NOT-XOR outline and EndDrag commits
 * the offset. Hit testing asks the item's region whether a small square around the point
 * overlaps it.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using MyGraphics;

namespace MyGraphics
{
    /// <summary>
    /// 单个文字
    /// </summary>
    [Serializable()]
    public class DbTextItem
    {
        private string _strText = "";
        private PointF _pfLocation = new PointF();
        /// <summary>
        /// Each new item creates its own Font. Copy shares this Font object with the copy instead
        /// of creating another one.
        /// </summary>
        private Font _ftTextFont = new Font("黑体", 12);
        /// <summary>
        /// Starts empty and is never set from the text. GetBoundF, and through it hit testing, use
        /// this value, so callers have to assign it, for example from DefaultSize.
        /// </summary>
        private SizeF _sfSize = new SizeF();
        private bool _bSelected = false;
        private Color _cForeColor = Color.Black;
        /// <summary>
        /// Set by EndDrag and cleared by DrawDragging after the outline has been drawn a second
        /// time.
        /// </summary>
        private bool _bFirstMove = true;

        /// <summary>
        /// Skipped by serialization, so a deserialized item has no parent until Parent is assigned.
        /// GetRgn, HitTest and DrawDragging dereference it.
        /// </summary>
        [NonSerialized]
        private GDbText _gdtParent = null;

        public DbTextItem()
        {
        }

        /// <summary>
        /// Copies the text, font, location, size, colour and parent link. The selection state and
        /// the first-move flag start fresh.
        /// </summary>
        public DbTextItem Copy()
        {
            DbTextItem w = new DbTextItem();
            w._gdtParent = this._gdtParent;
            w._ftTextFont = this._ftTextFont;
            w._pfLocation = this._pfLocation;
            w._sfSize = this._sfSize;
            w._strText = this._strText;
            w._cForeColor = this._cForeColor;
            return w;
        }

        public string Text
        {
            get
            {
                return this._strText;
            }
            set
            {
                this._strText = value;
            }
        }

        public PointF Location
        {
            get
            {
                return this._pfLocation;
            }
            set
            {
                this._pfLocation = value;
            }
        }

        public float X
        {
            get
            {
                return this._pfLocation.X;
            }
            set
            {
                this._pfLocation.X = value;
            }
        }

        public float Y
        {
            get
            {
                return this._pfLocation.Y;
            }
            set
            {
                this._pfLocation.Y = value;
            }
        }

        public Font TextFont
        {
            get
            {
                return this._ftTextFont;
            }
            set
            {
                this._ftTextFont = value;
            }
        }

        public SizeF Size
        {
            get
            {
                return this._sfSize;
            }
            set
            {
                this._sfSize = value;
            }
        }

        public bool IsSelected
        {
            get
            {
                return this._bSelected;
            }
            set
            {
                this._bSelected = value;
            }
        }

        public Color ForeColor
        {
            get
            {
                return this._cForeColor;
            }
            set
            {
                this._cForeColor = value;
            }
        }

        /// <summary>
        /// Write-only. The parent link can be set from outside but cannot be read back.
        /// </summary>
        public GDbText Parent
        {
            set
            {
                this._gdtParent = value;
            }
        }

        /// <summary>
        /// Ignores Rect and draws the text at its location with whatever transform g already has.
        /// Any group rotation must therefore be set up by the caller.
        /// </summary>
        public void Draw(Rectangle Rect, Graphics g)
        {
            using (SolidBrush brush = new SolidBrush(this._cForeColor))
            {
                g.DrawString(this._strText, this._ftTextFont, brush, this._pfLocation);
            }
        }

        public void DrawDragging(Graphics g, Point ptTopLeft, float cx, float cy, float fZoom)
        {
            // Offsets the item box by the canvas origin plus the drag distance and scales the
            // whole rectangle by fZoom, in the same way GMakePicture does.
            RectangleF rc = GetBoundF();
            rc.Offset(ptTopLeft.X + cx, ptTopLeft.Y + cy);
            if (fZoom != 1)
            {
                rc.X *= fZoom;
                rc.Y *= fZoom;
                rc.Width *= fZoom;
                rc.Height *= fZoom;
            }

            // Builds a separate reference point: the group location plus the zoomed origin and
            // drag offset. The parent's TransformRectangleF receives this point along with the
            // box, angle and flip, and its PathPoints become the outline.
            PointF point = this._gdtParent.Location;
            point.X += ((ptTopLeft.X + cx) * fZoom);
            point.Y += ((ptTopLeft.Y + cy) * fZoom);

            PointF[] pointFs = this._gdtParent.TransformRectangleF(point, rc, this._gdtParent.Angle, this._gdtParent.FlipType).PathPoints;

            WndAPI.DrawPoints32(g, pointFs, 2, 1, System.Drawing.Color.Black, WndAPI.DrawMode.R2_NOTXORPEN);
            if (this._bFirstMove)
            {
                WndAPI.DrawPoints32(g, pointFs, 2, 1, System.Drawing.Color.Black, WndAPI.DrawMode.R2_NOTXORPEN);
                this._bFirstMove = false;
            }
        }

        /// <summary>
        /// Commits the drag in the group's unzoomed coordinates and re-arms the first-move flag for
        /// the next drag.
        /// </summary>
        public void EndDrag(float cx, float cy)
        {
            this._pfLocation.X += cx;
            this._pfLocation.Y += cy;
            this._bFirstMove = true;
        }

        /// <summary>
        /// Measures with TextRenderer. Empty text falls back to the width of "A" and the font's
        /// line height, so an empty item still gets a clickable size.
        /// </summary>
        public SizeF DefaultSize()
        {
            if (this._strText == "")
            {
                return new SizeF((float)TextRenderer.MeasureText("A", this._ftTextFont).Width, (float)this._ftTextFont.Height);
            }
            else
            {
                return (SizeF)TextRenderer.MeasureText(this._strText, this._ftTextFont);
            }
        }

        public RectangleF GetBoundF()
        {
            return new RectangleF(this._pfLocation, this._sfSize);
        }

        /// <summary>
        /// Draws the same eight 6×6 handles as GMakePicture, 4 units outside the item box, in
        /// untransformed coordinates. The caller has to supply the group transform on g.
        /// </summary>
        public void ShowSelectedPoint(Graphics g)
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
        /// Follows the GMakePicture test order, but every handle hit also returns 0. A caller can
        /// only tell a miss (-1) from a hit, never which handle was hit.
        /// </summary>
        public int HitTest(PointF point)
        {
            Region rgn = GetRgn();

            if (!PointInRgn(rgn, point))
            {
                return -1;
            }

            rgn = new Region(this.GetBoundF());
            // Uses the parent's matrix, so body hits follow the group's rotation and flip rather
            // than anything stored on the item.
            rgn.Transform(this._gdtParent.GetMatrix());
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
                // Each handle centre is mapped through the parent. Its hit box is then an upright
                // 8×8 square in canvas coordinates.
                ptHandle = this._gdtParent.TransformPointF(ptHandle);
                rcPoint = new RectangleF(ptHandle, new SizeF(0, 0));
                rcPoint.Inflate(cx * 4, cx * 4);
                if (rcPoint.Contains(point))
                {
                    return 0;
                }

                ptHandle = rect.Location;
                ptHandle.X += size.Width / 2;
                ptHandle.Y -= cx * 4.5f;
                ptHandle = this._gdtParent.TransformPointF(ptHandle);
                rcPoint = new RectangleF(ptHandle, new SizeF(0, 0));
                rcPoint.Inflate(cx * 4, cx * 4);
                if (rcPoint.Contains(point))
                {
                    return 0;
                }

                ptHandle = rect.Location;
                ptHandle.X += (size.Width + (cx * 4));
                ptHandle.Y -= cx * 4;
                ptHandle = this._gdtParent.TransformPointF(ptHandle);
                rcPoint = new RectangleF(ptHandle, new SizeF(0, 0));
                rcPoint.Inflate(cx * 4, cx * 4);
                if (rcPoint.Contains(point))
                {
                    return 0;
                }




                ptHandle = rect.Location;
                ptHandle.X -= cx * 4;
                ptHandle.Y += size.Height / 2;
                ptHandle = this._gdtParent.TransformPointF(ptHandle);
                rcPoint = new RectangleF(ptHandle, new SizeF(0, 0));
                rcPoint.Inflate(cx * 4, cx * 4);
                if (rcPoint.Contains(point))
                {
                    return 0;
                }

                ptHandle = rect.Location;
                ptHandle.X -= cx * 4;
                ptHandle.Y += (size.Height + (cx * 4));
                ptHandle = this._gdtParent.TransformPointF(ptHandle);
                rcPoint = new RectangleF(ptHandle, new SizeF(0, 0));
                rcPoint.Inflate(cx * 4, cx * 4);
                if (rcPoint.Contains(point))
                {
                    return 0;
                }


                ptHandle = rect.Location;
                ptHandle.X += size.Width / 2;
                ptHandle.Y += (size.Height + (cx * 4));
                ptHandle = this._gdtParent.TransformPointF(ptHandle);
                rcPoint = new RectangleF(ptHandle, new SizeF(0, 0));
                rcPoint.Inflate(cx * 4, cx * 4);
                if (rcPoint.Contains(point))
                {
                    return 0;
                }


                ptHandle = rect.Location;
                ptHandle.X += (size.Width + (cx * 4));
                ptHandle.Y += (size.Height + (cx * 4));
                ptHandle = this._gdtParent.TransformPointF(ptHandle);
                rcPoint = new RectangleF(ptHandle, new SizeF(0, 0));
                rcPoint.Inflate(cx * 4, cx * 4);
                if (rcPoint.Contains(point))
                {
                    return 0;
                }

                ptHandle = rect.Location;
                ptHandle.X += (size.Width + (cx * 4));
                ptHandle.Y += size.Height / 2;
                ptHandle = this._gdtParent.TransformPointF(ptHandle);
                rcPoint = new RectangleF(ptHandle, new SizeF(0, 0));
                rcPoint.Inflate(cx * 4, cx * 4);
                if (rcPoint.Contains(point))
                {
                    return 0;
                }
            }
            return -1;
        }

        /// <summary>
        /// The 8-unit growth when selected covers the handle hit boxes, and the 1-unit growth
        /// otherwise gives a thin margin. Both are applied before the parent's matrix maps the box
        /// to the canvas.
        /// </summary>
        public Region GetRgn()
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
            rgn.Transform(this._gdtParent.GetMatrix());
            return rgn;
        }

        public bool PtInRgn(PointF point)
        {
            return PointInRgn(GetRgn(), point);
        }

        /// <summary>
        /// Asks the region itself, so no control or device context is needed: the same 2×2
        /// square as the Graphics overload below must touch the region.
        /// </summary>
        protected bool PointInRgn(Region rgn, PointF point)
        {
            // Every caller builds the region for this test alone, so it is released here.
            RectangleF rect = new RectangleF(point, new Size(0, 0));
            rect.Inflate(1, 1);
            bool bIn = rgn.IsVisible(rect);
            rgn.Dispose();
            return bIn;
        }

        protected bool PointInRgn(Region rgn, PointF point, Graphics graphics)
        {
            // Turns the point into a 2×2 square by inflating a zero-size rectangle by 1, so a
            // point just outside the region still counts as a hit.
            RectangleF rect = new RectangleF(point, new Size(0, 0));
            rect.Inflate(1, 1);
            // Intersect changes the region that was passed in. The shown callers always pass a
            // freshly built region, so nothing they keep is altered.
            rgn.Intersect(rect);
            if (rgn.IsEmpty(graphics))
            {
                return false;
            }
            else
            {
                return true;
            }
        }
    }
}
