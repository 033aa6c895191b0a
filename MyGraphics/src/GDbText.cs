/*
 * Shows a column of text fields as one canvas element. The constructors stack the fields top to
 * bottom, each sized to its text, and the element's location, center and bound all come from the
 * union of the fields' bounds. Selection works on one field or on the whole column. HitTest
 * records which field was hit in _nIndex; selection, dragging, font and move operations then act
 * on that field or on every field. Draw combines the element's rotation and flip, pivoting on the
 * bound's top-left, with the current device transform and then draws each field. PtInRgn clears
 * _nIndex on a miss, so later selection calls fall back to the whole column.
 */
using System;
using System.Collections.Generic;

using System.Drawing;
using System.Drawing.Drawing2D;

namespace MyGraphics
{
    /// <summary>
    /// Marked serializable; OnReload resets every field's Parent link to this element.
    /// </summary>
    [Serializable()]
    public class GDbText : GBase
    {

        #region Public Property

        /// <summary>
        /// Returns the live list rather than a copy, so callers that add, remove or reorder fields
        /// change this element directly.
        /// </summary>
        public List<DbTextItem> Items
        {
            get
            {
                return _lsItems;
            }
        }
        /// <summary>
        /// Taken from the top-left of GetBound on every read; the setter discards its value, so the
        /// element moves only through its fields (EndDrag, SetRect).
        /// </summary>
        public override PointF Location
        {
            get
            {
                return GetBound().Location;
            }
            set
            {
            }
        }
        public override float X
        {
            get
            {
                return Location.X;
            }
            set
            {
            }
        }
        public override float Y
        {
            get
            {
                return Location.Y;
            }
            set
            {
            }
        }
        /// <summary>
        /// With a field picked by the last HitTest, only that field's state is reported; otherwise
        /// the result is true when any field is selected.
        /// </summary>
        public override bool IsSelected
        {
            get
            {
                if (_nIndex != -1)
                {
                    return _lsItems[_nIndex].IsSelected;
                }
                else
                {
                    bool b = false;
                    foreach (DbTextItem item in _lsItems)
                    {
                        b = item.IsSelected;
                        if (b)
                        {
                            break;
                        }
                    }
                    return b;
                }

            }
            // When every field is already selected, any assignment, true or false, clears the
            // whole column. Otherwise it sets the single hit field, or every field when no field
            // was hit.
            set
            {
                if (IsALlSelected())
                {
                    SetStateAll(false);
                }
                else
                {
                    if (_nIndex != -1)
                    {
                        _lsItems[_nIndex].IsSelected = value;
                    }
                    else
                    {


                        for (int i = 0; i < _lsItems.Count; i++)
                        {
                            _lsItems[i].IsSelected = value;
                        }
                    }
                }

            }
        }
        public bool IsConnected
        {
            get
            {
                return _bIsConnected;
            }
            set
            {
                _bIsConnected = value;
            }
        }


        /// <summary>
        /// Middle of the union bound; for a bound at (10,20) sized 100x60 the result is (60,50).
        /// </summary>
        public override PointF Center
        {
            get
            {
                RectangleF rf = GetBound();
                return new PointF(rf.Left + rf.Width / 2, rf.Top + rf.Height / 2);
            }
        }

        /// <summary>
        /// SetText replaces this together with the fields' text.
        /// </summary>
        public int RowIndex
        {
            get { return _nRowIndex; }
            set { _nRowIndex = value; }
        }
        public bool HasTitle
        {
            get { return _bHasTitle; }
            set { _bHasTitle = value; }
        }


        #endregion

        #region Variables

        /// <summary>
        /// Kept in stacking order; index 0 anchors AutoAdjust and supplies the color GetColorAll
        /// reports.
        /// </summary>
        List<DbTextItem> _lsItems = new List<DbTextItem>();
        bool _bIsConnected = true;
        int _nRowIndex = 0;
        bool _bHasTitle = false;
        /// <summary>
        /// Index of the field found by the last HitTest, or -1 when none; it decides whether
        /// selection targets one field or all of them.
        /// </summary>
        int _nIndex = -1;
        #endregion
        /// <summary>
        /// Each string becomes a field placed at a running point that moves down by the field's
        /// fitted height. From (0,0) with heights 20 and 25, fields land at y 0 and 20, and a third
        /// field would land at 45. All fields share the same Font instance.
        /// </summary>
        public GDbText(string[] array, PointF pfLocation, Font f)
        {
            _nID = ObjectIDs.DbText;
            foreach (string text in array)
            {
                DbTextItem item = new DbTextItem();
                item.Parent = this;
                item.Location = pfLocation;
                item.Text = text;
                item.TextFont = f;
                item.Size = item.DefaultSize();


                _lsItems.Add(item);
                pfLocation.Y += item.Size.Height;
            }
        }
        /// <summary>
        /// The stored fields are copies, so the caller's items are not shared with this element.
        /// Each copy's Parent is set to this element. An empty array leaves the column
        /// with no fields.
        /// </summary>
        public GDbText(DbTextItem[] array)
        {
            _nID = ObjectIDs.DbText;
            if (!(array.Length > 0))
            {
                return;
            }
            for (int i = 0; i < array.Length; i++)
            {
                DbTextItem itemCopy = array[i].Copy();
                itemCopy.Parent = this;
                _lsItems.Add(itemCopy);//拷贝很重要
            }
        }
        /// <summary>
        /// The copying constructor duplicates the fields; row, connection, title, angle and flip
        /// are then carried over. _nIndex is not carried, so the copy starts with no hit field.
        /// </summary>
        public override GBase Copy()
        {
            GDbText txt = new GDbText(_lsItems.ToArray());
            txt._nRowIndex = _nRowIndex;
            txt._bIsConnected = _bIsConnected;
            txt._bHasTitle = _bHasTitle;
            txt._fAngle = _fAngle;
            txt._rftFlipType = _rftFlipType;
            return txt;
        }
        /// <summary>
        /// The graphics state is saved and restored so the element's rotation and flip do not leak
        /// into whatever is drawn next. Fields are drawn from last to first, and selected fields
        /// also draw their handles.
        /// </summary>
        public override void Draw(Rectangle Rect, Graphics g)
        {
            GraphicsState gsOld = g.Save();
            g.Transform = GetMatrix(g.Transform);
            for (int i = _lsItems.Count - 1; i >= 0; i--)
            {
                DbTextItem item = _lsItems[i];
                item.Draw(Rect, g);
                if (item.IsSelected)
                {
                    item.ShowSelectedPoint(g);
                }
            }
            g.Restore(gsOld);
        }
        /// <summary>
        /// Returns true for an empty column as well, since no field is unselected.
        /// </summary>
        public bool IsALlSelected()
        {
            foreach (DbTextItem item in _lsItems)
            {
                if (!item.IsSelected)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Previews every field when the whole column is selected, otherwise only the selected
        /// fields, each at the current zoom.
        /// </summary>
        public override void DrawDragging(Graphics g, Point ptTopLeft, float cx, float cy)
        {
            DbTextItem item;
            if (!IsALlSelected())
            {
                foreach (DbTextItem i in _lsItems)
                {
                    item = i;
                    if (item.IsSelected)
                    {
                        item.DrawDragging(g, ptTopLeft, cx, cy, _fZoom);
                    }
                }
            }
            else
            {
                foreach (DbTextItem i in _lsItems)
                {
                    item = i;
                    item.DrawDragging(g, ptTopLeft, cx, cy, _fZoom);
                }
            }
        }
        /// <summary>
        /// Applies the drag offset using the same selection rule as DrawDragging, so the preview
        /// matches the final move.
        /// </summary>
        public override void EndDrag(float cx, float cy)
        {
            DbTextItem item;
            if (!IsALlSelected())
            {
                foreach (DbTextItem i in _lsItems)
                {
                    item = i;
                    if (item.IsSelected)
                    {
                        item.EndDrag(cx, cy);
                    }
                }
            }
            else
            {
                foreach (DbTextItem i in _lsItems)
                {
                    item = i;
                    item.EndDrag(cx, cy);
                }
            }
        }
        /// <summary>
        /// Starts from the first field's bound, then takes the smallest left and top and stretches
        /// width and height to reach farther right and bottom edges. Fields at (10,10) sized 50x20
        /// and at (10,30) sized 70x25 give a bound at (10,10) sized 70x45.
        /// </summary>
        public override RectangleF GetBound()
        {
            RectangleF rf = _lsItems[0].GetBoundF();
            RectangleF rfTemp=new RectangleF();
            foreach (DbTextItem item in _lsItems)
            {
                rfTemp = item.GetBoundF();
                rf = RectangleF.Union(rf, rfTemp);
            }
            return rf;
        }
        /// <summary>
        /// One untransformed rectangle around the union bound, unlike GetRgn, which follows each
        /// field's own region.
        /// </summary>
        public override GraphicsPath GetGraphicsPath()
        {
            GraphicsPath path = new GraphicsPath();
            path.AddRectangle(GetBound());
            return path;
        }
        /// <summary>
        /// Starts from an empty region and unions each field's region into it; the caller receives
        /// a new Region.
        /// </summary>
        public override Region GetRgn()
        {
            Region rgn = new Region(Rectangle.Empty);
            foreach (DbTextItem item in _lsItems)
            {
                rgn.Union(item.GetRgn());
            }
            return rgn;
        }
        /// <summary>
        /// Checks fields from last to first and stops at the first hit. A miss on every field
        /// resets _nIndex to -1; a hit does not set it.
        /// </summary>
        public override bool PtInRgn(PointF point)
        {
            bool b = false;
            for (int i = _lsItems.Count - 1; i >= 0; i--)
            {
                b = _lsItems[i].PtInRgn(point);
                if (b)
                {
                    break;
                }
            }
            if (!b)
            {
                _nIndex = -1;
            }
            return b;
        }
        /// <summary>
        /// Resets _nIndex first, then searches from the last field and records the index of the
        /// first field that reports a hit. Returns that field's hit code, or -1 when no field is
        /// hit.
        /// </summary>
        public override int HitTest(PointF point)
        {
            int nIndex = -1;
            _nIndex = -1;
            for (int i = _lsItems.Count - 1; i >= 0; i--)
            {
                nIndex = _lsItems[i].HitTest(point);
                if (nIndex != -1)
                {
                    _nIndex = i;
                    break;
                }
            }
            return nIndex;
        }
        /// <summary>
        /// An array whose length differs from the field count is ignored entirely, and the row
        /// index stays unchanged. Each field is resized to its new text but keeps its location, so
        /// stacking is refreshed only by AutoAdjust or Disperse.
        /// </summary>
        public void SetText(int nRowIndex, string[] array)
        {
            if (array.Length != _lsItems.Count)
            {
                return;
            }
            _nRowIndex = nRowIndex;
            for (int i = 0; i < _lsItems.Count; i++)
            {
                _lsItems[i].Text = array[i];
                _lsItems[i].Size = _lsItems[i].DefaultSize();
            }
        }
        /// <summary>
        /// Only selected fields change; each is resized to fit the new font at its current
        /// location.
        /// </summary>
        public void SetFont(Font f)
        {
            foreach (DbTextItem item in _lsItems)
            {
                if (item.IsSelected)
                {
                    item.TextFont = f;
                    item.Size = item.DefaultSize();
                }
            }
        }
        /// <summary>
        /// Same as SetFont but applies to every field whatever its selection state.
        /// </summary>
        public void SetFontAll(Font f)
        {
            foreach (DbTextItem item in _lsItems)
            {
                item.TextFont = f;
                item.Size = item.DefaultSize();
            }
        }
        /// <summary>
        /// 按照文本的大小均分
        /// </summary>
        public void AutoAdjust()
        {
            // Keeps the first field in place and stacks the rest directly beneath it with no gaps.
            // Starting at y 100 with heights 20, 25 and 30, fields land at 100, 120 and 145.
            PointF pfLoc = _lsItems[0].Location;
            for (int i = 0; i < _lsItems.Count; i++)
            {
                _lsItems[i].Location = pfLoc;
                pfLoc.Y += _lsItems[i].Size.Height;
            }
        }
        /// <summary>
        /// 设置所有文本的选择状态
        /// </summary>
        public void SetStateAll(bool b)
        {
            // Touches every field directly and leaves _nIndex untouched.
            for (int i = _lsItems.Count - 1; i >= 0; i--)
            {
                _lsItems[i].IsSelected = b;
            }
        }
        /// <summary>
        /// 在指定矩形内均布
        /// </summary>
        public void Disperse(RectangleF rf)
        {
            // Adds up the field heights, then spreads the remaining space as equal gaps starting
            // from the rectangle's top-left.
            float fTemp = 0;
            foreach (DbTextItem item in _lsItems)
            {
                fTemp += item.Size.Height;
            }
            // Clamped at zero, so fields taller than the rectangle end up touching and run past
            // its bottom. For a height of 100 and three fields of 20, the gap is (100-60)/2 = 20
            // and the fields start at offsets 0, 40 and 80.
            float dtY = Math.Max(0, (rf.Height - fTemp) / (_lsItems.Count - 1));
            PointF pf = rf.Location;
            for (int i = 0; i < _lsItems.Count; i++)
            {
                _lsItems[i].Location = pf;
                pf.Y += _lsItems[i].Size.Height;
                pf.Y += dtY;
            }
        }
        
        /// <summary>
        /// Colors every field, selected or not.
        /// </summary>
        public override void SetForeColor(Color c)
        {
            for (int i = 0; i < _lsItems.Count; i++)
            {
                _lsItems[i].ForeColor = c;
            }
        }
        /// <summary>
        /// Reports the first field's color as the element's only color.
        /// </summary>
        public override Color[] GetColorAll()
        {
            Color[] arr = new Color[1];
            arr[0] = _lsItems[0].ForeColor;
            return arr;
        }
        /// <summary>
        /// Moves selected fields by the offset from the current bound's top-left to rf's top-left;
        /// rf's size is ignored. Offsets are truncated toward zero, so moving from x 10.7 to 30
        /// gives cx = 19.
        /// </summary>
        public override void SetRect(RectangleF rf)
        {
            PointF pf = GetBound().Location;
            int cx = (int)(rf.X - pf.X);
            int cy = (int)(rf.Y - pf.Y);
            foreach (DbTextItem item in _lsItems)
            {
                if (item.IsSelected)
                {
                    item.EndDrag(cx, cy);
                }
            }
        }
        public override PointF GetLocation()
        {
            return GetBound().Location;
        }
        public override SizeF GetSize()
        {
            return GetBound().Size;
        }
        /// <summary>
        /// Rotates by _fAngle about Location, then applies a mirror about the same point; moving
        /// the pivot to the origin and back keeps the top-left fixed. Matrix (-1,0,0,1) mirrors x,
        /// (1,0,0,-1) mirrors y and (-1,0,0,-1) turns 180 degrees.
        /// </summary>
        public override Matrix GetMatrix()
        {
            Matrix m = new Matrix();
            PointF pf = Location;
            Matrix m2;

            //自身的旋转
            if (_fAngle != 0)
            {
                m2 = new Matrix();
                m2.Translate(-pf.X, -pf.Y, MatrixOrder.Append);
                m2.Rotate(_fAngle, MatrixOrder.Append);
                m2.Translate(pf.X, pf.Y, MatrixOrder.Append);
                m.Multiply(m2, MatrixOrder.Append);
            }
            if (_rftFlipType == RotateFlipType.RotateNoneFlipX)
            {
                m.Translate(-pf.X, -pf.Y, MatrixOrder.Append);
                m2 = new Matrix(-1, 0, 0, 1, 0, 0);
                m.Multiply(m2, MatrixOrder.Append);
                m.Translate(pf.X, pf.Y, MatrixOrder.Append);
            }
            else if (_rftFlipType == RotateFlipType.RotateNoneFlipX || _rftFlipType == RotateFlipType.Rotate180FlipX)
            {
                m.Translate(-pf.X, -pf.Y, MatrixOrder.Append);
                m2 = new Matrix(1, 0, 0, -1, 0, 0);
                m.Multiply(m2, MatrixOrder.Append);
                m.Translate(pf.X, pf.Y, MatrixOrder.Append);
            }
            else if (_rftFlipType == RotateFlipType.Rotate180FlipNone || _rftFlipType == RotateFlipType.Rotate180FlipNone)
            {
                m.Translate(-pf.X, -pf.Y, MatrixOrder.Append);
                m2 = new Matrix(-1, 0, 0, -1, 0, 0);
                m.Multiply(m2, MatrixOrder.Append);
                m.Translate(pf.X, pf.Y, MatrixOrder.Append);
            }
            return m;
        }
        /// <summary>
        /// Without rotation or flip the point is returned unchanged; otherwise it is mapped using
        /// Location as the pivot, the same pivot GetMatrix uses.
        /// </summary>
        public override PointF TransformPointF(PointF pf)
        {
            if (_fAngle == 0 && _rftFlipType == RotateFlipType.RotateNoneFlipNone)
            {
                return pf;
            }
            return TransformPointF(Location, pf, _fAngle, _rftFlipType);
        }
        /// <summary>
        /// Re-points every field's Parent at this element.
        /// </summary>
        public override void OnReload()
        {
            foreach (DbTextItem item in _lsItems)
            {
                item.Parent = this;
            }
        }
        #region 基类属性的重写，若为组合元素，则需要把自身的属性下传到子元素
        /// <summary>
        /// The angle is stored only on this element; fields receive no copy, only a refreshed
        /// Parent link, and Draw applies the angle through GetMatrix.
        /// </summary>
        public override float Angle
        {
            get
            {
                return base.Angle;
            }
            set
            {
                base.Angle = value;
                foreach (DbTextItem item in _lsItems)
                {
                    item.Parent = this;
                }
            }
        }


        /// <summary>
        /// Like Angle, the flip is stored here, and each field only has its Parent link set again.
        /// </summary>
        public override RotateFlipType FlipType
        {
            get
            {
                return base.FlipType;
            }
            set
            {
                base.FlipType = value;
                foreach (DbTextItem item in _lsItems)
                {
                    item.Parent = this;
                }
            }
        }
        #endregion//end of 子类属性的重写，若为组合元素，则需要把自身的属性下传到子元素
    }
}
