/*
 * Turns pointer movement over the page panel into live feedback: the ruler guide, the hover
 * cursor, forwarding to an open text or table item, and rubber-band previews for the current job.
 * Each move converts the panel point for zoom and scrolling. It then erases or replays the outline
 * drawn for the last point and draws one for the new point. The drag anchor _ptPre, the last drawn
 * point _ptOrg, _job, _bMouseDown and the selection must already be set before a left-button drag
 * shows anything. _bMouseMove records that movement happened, and _nSizeMode records which resize
 * style is currently on screen.
 */
#region ..: using directive :..
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Resources;

using PrintSetup;

using Excel = Microsoft.Office.Interop.Excel;
using Word= Microsoft.Office.Interop.Word;
using MyGraphics;
using SPControls;
using FileTypeRegist;
using PageSetup;
#endregion
namespace SP_Editor
{
    /// <summary>
    /// Main form for SP_Editor.
    /// </summary>
    public partial class frmMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Tests in a fixed order and takes only the first match: the ruler guide and
        /// Matrix_Get_Point, then an open text item, then an open table, then plain hover, then a
        /// left-button drag. Last comes a polygon under construction, which is previewed with no
        /// button pressed.
        /// </summary>
        private void pnlView_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Takes the raw client point, before any zoom or scroll correction and before the
            // early return, so the ruler guide follows the pointer in every state.
            this._ruler.OrientationLine = new Point(e.X, e.Y);

            // When Matrix_Get_Point is 1, nothing after the ruler update runs: no cursor change,
            // no forwarding and no preview.
            if (Matrix_Get_Point == 1)
                return;

            // Subtracting AutoScrollPosition, which is zero or negative once the panel is
            // scrolled, turns client coordinates into page coordinates. With AutoScrollPosition.X
            // = -200 and e.X = 100, X becomes 300.
            MouseEventArgs newMouseEventArgs = new MouseEventArgs(e.Button, e.Clicks, e.X - pnlView.AutoScrollPosition.X, e.Y - pnlView.AutoScrollPosition.Y, e.Delta);
            // newPt deliberately keeps the unscrolled client position; the preview helpers get it
            // together with _fZoom.
            Point newPt = new Point(e.X, e.Y);
            if (_fZoom != 1)
            {
                // Divides by the zoom and rounds half up for positive values. At _fZoom 2, e.X =
                // 101 gives (int)(50.5 + 0.5) = 51.
                newPt = new Point((int)(e.X / _fZoom + 0.5), (int)(e.Y / _fZoom + 0.5)); 
                // Zooms the already scrolled coordinates, so text and table items receive page
                // coordinates at 100% scale. In the example above, 300 at zoom 2 gives 150.
                newMouseEventArgs = new MouseEventArgs(e.Button, e.Clicks, (int)(newMouseEventArgs.X / _fZoom + 0.5), (int)(newMouseEventArgs.Y / _fZoom + 0.5), e.Delta);
            }

            // An open text item takes every move, whatever the button or job, and an open table
            // comes next; while either is set, no shape preview or cursor update happens here.
            if (this._curGText != null) {
                this._curGText.OnMouseMove(sender, newMouseEventArgs);
            }
            else if (_curGTable != null)
            {
                this._curGTable.OnMouseMove(sender, newMouseEventArgs);
            }
            else if (e.Button == MouseButtons.None && CurrentJob == CurrentJobs.None)
            {
                // Only the hover cursor needs the PtToView conversion; the previews below work
                // from newPt as it stands.
                newPt = PtToView(newPt);
                this.SetCursor(newPt);
            }
            else if (e.Button == MouseButtons.Left)
            {
                // A left-button move with no recorded press on the panel clears the job and stops,
                // so no preview starts without an anchor in _ptPre.
                if (!this._bMouseDown)
                {
                    this.CurrentJob = CurrentJobs.None;
                    return;
                }

                int dx = 0;
                int dy = 0;

                // pt is the scroll offset in unzoomed units, handed to DrawDragging and
                // DrawSizing. The cast truncates toward zero, so the scroll offset -301 at zoom 2
                // gives (int)(-150.5 + 0.5) = -150.
                Point pt = this.pnlView.AutoScrollPosition;
                if (_fZoom != 1)
                {
                    pt.X = (int)(pt.X / _fZoom + 0.5);
                    pt.Y = (int)(pt.Y / _fZoom + 0.5);
                }  
                // The graphics object draws straight onto the panel outside a paint event, so
                // these outlines live only until the panel is next repainted.
                using Graphics dc = this.pnlView.CreateGraphics();

                switch(this._job) 
                {
                    case CurrentJobs.None:
                        // A drag with no job still counts as movement.
                        this._bMouseMove = true;
                        if (_curGText != null)
                        {
                            this._curGText.OnMouseMove(sender, newMouseEventArgs);
                        }
                        else if (_curGTable != null)
                        {
                            this._curGTable.OnMouseMove(sender, e);
                        }
                        break;
                    case CurrentJobs.Text:
                        break;
                    case CurrentJobs.Select:
                        this._bMouseMove = true;
                        // The old rectangle from _ptPre to _ptOrg is drawn again, then the one to
                        // the new point. The old outline is not cleared any other way, so the
                        // repeated call is what takes it off screen.
                        GRectangle.DrawPreview(dc, this._ptPre, this._ptOrg, _fZoom);
                        this._ptOrg = newPt;
                        GRectangle.DrawPreview(dc, this._ptPre, this._ptOrg, _fZoom);
                        break;
                    case CurrentJobs.Move:
                        // Until the pointer is 5 units from the press point, nothing is drawn.
                        // Once _bMouseMove is true the threshold no longer applies, so small moves
                        // back toward the start still update the preview.
                        if (WndAPI.GetDistance(this._ptPre, newPt) < 5 && !this._bMouseMove)
                            break;
                        this._bMouseMove = true;
                        
                        // The offset from the press point to the last drawn point replays the
                        // previous outline of every selected item. With the press at (10,10) and
                        // the last point at (20,15), dx = 10 and dy = 5.
                        dx = this._ptOrg.X - this._ptPre.X;
                        dy = this._ptOrg.Y - this._ptPre.Y;
                        foreach (GBase gItem in this._selectedItems)
                        {
                            gItem.DrawDragging(dc, pt, dx, dy);
                        }

                        this._ptOrg = newPt;
                        // The new offset draws the outlines at the current pointer. With the
                        // pointer at (25,18), the items are drawn shifted by 15 and 8.
                        dx = this._ptOrg.X - this._ptPre.X;
                        dy = this._ptOrg.Y - this._ptPre.Y;
                        foreach (GBase gItem in this._selectedItems)
                        {
                            gItem.DrawDragging(dc, pt, dx, dy);
                        }

                        break;
                    case CurrentJobs.Size:
                        // Uses the same 5-unit start threshold as moving.
                        if (WndAPI.GetDistance(this._ptPre, newPt) < 5 && !this._bMouseMove)
                            break;
                        this._bMouseMove = true;
                        // _nSizeMode tells which style the on-screen outline was drawn in: 0 is
                        // free, 1 is Shift (proportional, drawn with _keyPressed or Keys.ShiftKey)
                        // and 2 is Control. When the held key changes between moves, the block for
                        // the old mode replays that outline before the new style takes over.
                        RectangleF newRcItem, OrgRcItem;
                        SizeF newSize = Size.Empty;
                        if (IsKeyDown(Keys.ShiftKey))
                        {
                            // The reference bound is the item under the pointer at the press, not
                            // each selected item. Dividing dx and dy by its width and height gives
                            // the drag as a fraction of that item: a 100 by 50 item dragged by 20
                            // and 5 gives 0.2 and 0.1. A zero width or height gives an infinite
                            // ratio in float arithmetic, not an exception.
                            OrgRcItem = ((GBase)this._gItems[this._nHitItemIndex]).GetBound();
                            // The outline on screen was drawn in free style, so it is replayed
                            // with Keys.None. ForbidFirstMove and ResetFirstMove wrap only these
                            // replay calls.
                            if (this._nSizeMode == 0) 
                            {
                                dx = this._ptOrg.X - this._ptPre.X;
                                dy = this._ptOrg.Y - this._ptPre.Y;
                                foreach (GBase gItem in this._selectedItems)
                                {
                                    gItem.ForbidFirstMove();
                                    gItem.DrawSizing(dc, pt, dx, dy, this._nHitTest, Keys.None);
                                    gItem.ResetFirstMove();
                                }
                            }
                            else if (this._nSizeMode == 2) 
                            {
                                dx = this._ptOrg.X - this._ptPre.X;
                                dy = this._ptOrg.Y - this._ptPre.Y;
                                foreach (GBase gItem in this._selectedItems)
                                {
                                    gItem.ForbidFirstMove();
                                    // Only hit-test codes 1 to 4 are scaled through
                                    // MakeSameScaleCXCY; any other handle keeps the raw offset, so
                                    // it is never proportional.
                                    if (this._nHitTest >= 1 && this._nHitTest <= 4)
                                    {
                                        newSize = MakeSameScaleCXCY(this._ptOrg, this._ptPre,
                                            dx * 1.0f / OrgRcItem.Width, dy * 1.0f / OrgRcItem.Height, gItem.GetBound().Size, this._nHitTest);

                                        gItem.DrawSizing(dc, pt, newSize.Width, newSize.Height, this._nHitTest);
                                    }
                                    else
                                        gItem.DrawSizing(dc, pt, dx, dy, this._nHitTest);
                                    gItem.ResetFirstMove();
                                }
                            }

                            // With the pointer still at _ptOrg, the Shift-style outline is drawn
                            // for the old point, and then for the new point after _ptOrg is
                            // updated.
                            dx = this._ptOrg.X - this._ptPre.X;
                            dy = this._ptOrg.Y - this._ptPre.Y;
                            foreach (GBase gItem in this._selectedItems)
                            {
                                if (this._nHitTest >= 1 && this._nHitTest <= 4)
                                {
                                    newSize = MakeSameScaleCXCY(this._ptOrg, this._ptPre,
                                        dx * 1.0f / OrgRcItem.Width, dy * 1.0f / OrgRcItem.Height, gItem.GetBound().Size, this._nHitTest);
                                    
                                    gItem.DrawSizing(dc, pt, newSize.Width, newSize.Height, this._nHitTest, this._keyPressed);
                                }
                                else
                                    gItem.DrawSizing(dc, pt, dx, dy, this._nHitTest, Keys.None);
                            }

                            this._ptOrg = newPt;
                            dx = this._ptOrg.X - this._ptPre.X;
                            dy = this._ptOrg.Y - this._ptPre.Y;
                            foreach (GBase gItem in this._selectedItems)
                            {
                                if (this._nHitTest >= 1 && this._nHitTest <= 4)
                                {
                                    newSize = MakeSameScaleCXCY(this._ptOrg, this._ptPre,
                                        dx * 1.0f / OrgRcItem.Width, dy * 1.0f / OrgRcItem.Height, gItem.GetBound().Size, this._nHitTest);

                                    gItem.DrawSizing(dc, pt, newSize.Width, newSize.Height, this._nHitTest, this._keyPressed);
                                }
                                else
                                    gItem.DrawSizing(dc, pt, dx, dy, this._nHitTest, Keys.None);
                            }

                            // Records that the outline now on screen is in Shift style, so the
                            // next move can replay it correctly if the key changes.
                            this._nSizeMode = 1;
                        }
                        else if (IsKeyDown(Keys.ControlKey))
                        {
                            // Mirrors the Shift branch. The difference is that a replay of mode 1
                            // passes Keys.ShiftKey, while Control-style outlines use the overload
                            // without a key.
                            OrgRcItem = ((GBase)this._gItems[this._nHitItemIndex]).GetBound();
                            if (this._nSizeMode == 0)
                            {
                                dx = this._ptOrg.X - this._ptPre.X;
                                dy = this._ptOrg.Y - this._ptPre.Y;
                                foreach (GBase gItem in this._selectedItems)
                                {
                                    gItem.ForbidFirstMove();
                                    gItem.DrawSizing(dc, pt, dx, dy, this._nHitTest);
                                    gItem.ResetFirstMove();
                                }
                            }
                            else if (this._nSizeMode == 1) 
                            {
                                dx = this._ptOrg.X - this._ptPre.X;
                                dy = this._ptOrg.Y - this._ptPre.Y;
                                foreach (GBase gItem in this._selectedItems)
                                {
                                    gItem.ForbidFirstMove();
                                    if (this._nHitTest >= 1 && this._nHitTest <= 4)
                                    {
                                        newSize = MakeSameScaleCXCY(this._ptOrg, this._ptPre,
                                            dx * 1.0f / OrgRcItem.Width, dy * 1.0f / OrgRcItem.Height, gItem.GetBound().Size, this._nHitTest);

                                        gItem.DrawSizing(dc, pt, newSize.Width, newSize.Height, this._nHitTest, Keys.ShiftKey);
                                    }
                                    else
                                        gItem.DrawSizing(dc, pt, dx, dy, this._nHitTest);

                                    gItem.ResetFirstMove();
                                }
                            }

                            dx = this._ptOrg.X - this._ptPre.X;
                            dy = this._ptOrg.Y - this._ptPre.Y;
                            foreach (GBase gItem in this._selectedItems)
                            {
                                if (this._nHitTest >= 1 && this._nHitTest <= 4)
                                {
                                    newSize = MakeSameScaleCXCY(this._ptOrg, this._ptPre,
                                        dx * 1.0f / OrgRcItem.Width, dy * 1.0f / OrgRcItem.Height, gItem.GetBound().Size, this._nHitTest);

                                    gItem.DrawSizing(dc, pt, newSize.Width, newSize.Height, this._nHitTest);
                                }
                                else
                                    gItem.DrawSizing(dc, pt, dx, dy, this._nHitTest);
                            }

                            this._ptOrg = newPt;
                            dx = this._ptOrg.X - this._ptPre.X;
                            dy = this._ptOrg.Y - this._ptPre.Y;
                            foreach (GBase gItem in this._selectedItems)
                            {
                                if (this._nHitTest >= 1 && this._nHitTest <= 4)
                                {
                                    newSize = MakeSameScaleCXCY(this._ptOrg, this._ptPre,
                                        dx * 1.0f / OrgRcItem.Width, dy * 1.0f / OrgRcItem.Height, gItem.GetBound().Size, this._nHitTest);

                                    gItem.DrawSizing(dc, pt, newSize.Width, newSize.Height, this._nHitTest);
                                }
                                else
                                    gItem.DrawSizing(dc, pt, dx, dy, this._nHitTest);
                            }

                            // Records that the outline now on screen is in Control style.
                            this._nSizeMode = 2;
                        }
                        else 
                        {
                            // With no modifier held, a proportional outline is replayed only if
                            // the pointer has already moved off the press point; when _ptOrg
                            // equals _ptPre the replay is skipped.
                            if (this._nSizeMode == 1 && this._ptOrg != this._ptPre) 
                            {
                                OrgRcItem = ((GBase)this._gItems[this._nHitItemIndex]).GetBound();
                                dx = this._ptOrg.X - this._ptPre.X;
                                dy = this._ptOrg.Y - this._ptPre.Y;
                                foreach (GBase gItem in this._selectedItems)
                                {
                                    gItem.ForbidFirstMove();
                                    if (this._nHitTest >= 1 && this._nHitTest <= 4)
                                    {
                                        newSize = MakeSameScaleCXCY(this._ptOrg, this._ptPre,
                                            dx * 1.0f / OrgRcItem.Width, dy * 1.0f / OrgRcItem.Height, gItem.GetBound().Size, this._nHitTest);

                                        gItem.DrawSizing(dc, pt, newSize.Width, newSize.Height, this._nHitTest, Keys.ShiftKey);
                                    }
                                    else
                                        gItem.DrawSizing(dc, pt, dx, dy, this._nHitTest);
                                    gItem.ResetFirstMove();
                                }
                            }
                            else if (this._nSizeMode == 2 && this._ptOrg != this._ptPre)
                            {
                                OrgRcItem = ((GBase)this._gItems[this._nHitItemIndex]).GetBound();
                                dx = this._ptOrg.X - this._ptPre.X;
                                dy = this._ptOrg.Y - this._ptPre.Y;
                                foreach (GBase gItem in this._selectedItems)
                                {
                                    gItem.ForbidFirstMove();
                                    if (this._nHitTest >= 1 && this._nHitTest <= 4)
                                    {
                                        newSize = MakeSameScaleCXCY(this._ptOrg, this._ptPre,
                                            dx * 1.0f / OrgRcItem.Width, dy * 1.0f / OrgRcItem.Height, gItem.GetBound().Size, this._nHitTest);

                                        gItem.DrawSizing(dc, pt, newSize.Width, newSize.Height, this._nHitTest);
                                    }
                                    else
                                        gItem.DrawSizing(dc, pt, dx, dy, this._nHitTest);
                                    gItem.ResetFirstMove();
                                }
                            }

                            // Free resizing passes the raw offset to every selected item, whatever
                            // the hit-test code.
                            dx = this._ptOrg.X - this._ptPre.X;
                            dy = this._ptOrg.Y - this._ptPre.Y;
                            foreach (GBase gItem in this._selectedItems)
                            {
                                gItem.DrawSizing(dc, pt, dx, dy, this._nHitTest);
                            }

                            this._ptOrg = newPt;
                            dx = this._ptOrg.X - this._ptPre.X;
                            dy = this._ptOrg.Y - this._ptPre.Y;
                            foreach (GBase gItem in this._selectedItems)
                            {
                                gItem.DrawSizing(dc, pt, dx, dy, this._nHitTest);
                            }

                            // Records that the outline now on screen is in free style.
                            this._nSizeMode = 0;
                        }
                        break;
                    case CurrentJobs.Rotate:
                        this._bMouseMove = true;
                        // Switches to the rotating cursor only when the panel does not already
                        // show it, so repeated moves do not reset it.
                        if (this.pnlView.Cursor != this._csrRotating)
                            this.SetCursor(14);
                        // With no item under the pointer the angle stays 0. Otherwise the hit item
                        // measures the angle from the press point to the last point, and every
                        // selected item is drawn turned by that same angle.
                        float angle = 0;
                        if (_curHitItem != null)
                            angle = _curHitItem.GetRotatedAngle(this._ptPre, this._ptOrg);
                        foreach (GBase gItem in this._selectedItems)
                        {
                            // Unlike moving and resizing, rotation gets the panel's scroll
                            // position without the zoom division.
                            gItem.DrawRotating(dc, this.pnlView.AutoScrollPosition, angle);
                        }
                        
                        this._ptOrg = newPt;
                        if (_curHitItem != null)
                            angle = _curHitItem.GetRotatedAngle(this._ptPre, this._ptOrg);
                        foreach (GBase gItem in this._selectedItems)
                        {
                            gItem.DrawRotating(dc, this.pnlView.AutoScrollPosition, angle);
                        }
                        
                        break;
                    case CurrentJobs.DrawLine:
                        this._bMouseMove = true;
                        if (!IsKeyDown(Keys.ShiftKey))
                        {
                            Line.DrawPreview(dc, this._ptPre, this._ptOrg, _fZoom);
                            this._ptOrg = newPt;
                            Line.DrawPreview(dc, this._ptPre, this._ptOrg, _fZoom);
                        }
                        else
                        {
                            // Shift keeps the line horizontal or vertical, whichever axis the
                            // pointer has moved further along, with ties going horizontal. From
                            // (10,10) to a pointer at (30,14), dx = 20 and dy = 4, so the end
                            // becomes (30,10).
                            dx = Math.Abs(newPt.X - this._ptPre.X);
                            dy = Math.Abs(newPt.Y - this._ptPre.Y);
                            // The old line is drawn again before _ptOrg changes, so that outline
                            // is replayed with the points it was drawn with.
                            Line.DrawPreview(dc, this._ptPre, this._ptOrg, _fZoom);
                            if (dx >= dy)
                            {
                                this._ptOrg.X = newPt.X;
                                this._ptOrg.Y = this._ptPre.Y;
                            }
                            else
                            {
                                this._ptOrg.X = this._ptPre.X;
                                this._ptOrg.Y = newPt.Y;
                            }
                            Line.DrawPreview(dc, this._ptPre, this._ptOrg, _fZoom);
                        }
                        break;
                    case CurrentJobs.Rectangle:
                        this._bMouseMove = true;
                        if (!IsKeyDown(Keys.ShiftKey))
                        {
                            GRectangle.DrawPreview(dc, this._ptPre, this._ptOrg, _fZoom);
                            this._ptOrg = newPt;
                            GRectangle.DrawPreview(dc, this._ptPre, this._ptOrg, _fZoom);
                        }
                        else
                        {
                            // MakeSquare gives the square used while Shift is held. The old
                            // outline is replayed from _ptPre to _ptOrg, and the square is drawn
                            // from its top-left to its bottom-right.
                            Rectangle rcSquare = MakeSquare(this._ptPre, newPt);
                            GRectangle.DrawPreview(dc, this._ptPre, this._ptOrg, _fZoom);
                            GRectangle.DrawPreview(dc, rcSquare.Location, new Point(rcSquare.Right, rcSquare.Bottom), _fZoom);
                            // Stores the square's corner opposite the anchor as _ptOrg, chosen by
                            // the pointer's quadrant around _ptPre. The next move then replays
                            // this square as a _ptPre to _ptOrg outline. A pointer right of and
                            // below the anchor picks the bottom-right corner; left and above picks
                            // the top-left corner.
                            if (newPt.X >= this._ptPre.X && newPt.Y >= this._ptPre.Y)
                                this._ptOrg = new Point(rcSquare.Right, rcSquare.Bottom);
                            else if (newPt.X <= this._ptPre.X && newPt.Y <= this._ptPre.Y)
                                this._ptOrg = rcSquare.Location;
                            else if (newPt.X > this._ptPre.X && newPt.Y < this._ptPre.Y)
                                this._ptOrg = new Point(rcSquare.Right, rcSquare.Top);
                            else if (newPt.X < this._ptPre.X && newPt.Y > this._ptPre.Y)
                                this._ptOrg = new Point(rcSquare.Left, rcSquare.Bottom);
                        }

                        break;
                    case CurrentJobs.Ellipse:
                        this._bMouseMove = true;
                        if (!IsKeyDown(Keys.ShiftKey))
                        {
                            GEllipse.DrawPreview(dc, this._ptPre, this._ptOrg, _fZoom);
                            this._ptOrg = newPt;
                            GEllipse.DrawPreview(dc, this._ptPre, this._ptOrg, _fZoom);
                        }
                        else
                        {
                            // Same square constraint and corner choice as the rectangle, applied
                            // to the ellipse's bounding box.
                            Rectangle rcSquare = MakeSquare(this._ptPre, newPt);
                            GEllipse.DrawPreview(dc, this._ptPre, this._ptOrg, _fZoom);
                            GEllipse.DrawPreview(dc, rcSquare.Location, new Point(rcSquare.Right, rcSquare.Bottom), _fZoom);
                            if (newPt.X >= this._ptPre.X && newPt.Y >= this._ptPre.Y)
                                this._ptOrg = new Point(rcSquare.Right, rcSquare.Bottom);
                            else if (newPt.X <= this._ptPre.X && newPt.Y <= this._ptPre.Y)
                                this._ptOrg = rcSquare.Location;
                            else if (newPt.X > this._ptPre.X && newPt.Y < this._ptPre.Y)
                                this._ptOrg = new Point(rcSquare.Right, rcSquare.Top);
                            else if (newPt.X < this._ptPre.X && newPt.Y > this._ptPre.Y)
                                this._ptOrg = new Point(rcSquare.Left, rcSquare.Bottom);
                        }
                        break;
                    case CurrentJobs.FreeLine:
                        this._bMouseMove = true;
                        // Every move adds a point and redraws the whole path. No outline is
                        // erased, so the trail builds up as the pointer moves.
                        _lsPointTmp.Add(newPt);
                        GFreeLine.DrawPreview(dc, _lsPointTmp, _fZoom);
                        break;
                }
            }
            else if (CurrentJob == CurrentJobs.Polygon && _lsPointTmp.Count > 0)
            {
                using Graphics gsDrawing = pnlView.CreateGraphics();
                this._bMouseMove = true;
                // Redraws the polygon's placed vertices on every move.
                GFreeLine.DrawPreview(gsDrawing, _lsPointTmp, _fZoom);

                // _ptPre is reused here to hold the first vertex. The band from it to _ptOrg is
                // drawn again and a new band is drawn to the pointer.
                _ptPre = Point.Truncate(_lsPointTmp[0]);
                Line.DrawPreview(gsDrawing, _ptPre, this._ptOrg, _fZoom);
                Line.DrawPreview(gsDrawing, _ptPre, newPt, _fZoom);

                // A second band, from the last vertex, is needed only when it differs from the
                // first vertex. With a single vertex both bands would share the same endpoints.
                if (_lsPointTmp.Count > 1)
                {
                    _ptPre = Point.Truncate(_lsPointTmp[_lsPointTmp.Count - 1]);
                    Line.DrawPreview(gsDrawing, _ptPre, this._ptOrg, _fZoom);
                    Line.DrawPreview(gsDrawing, _ptPre, newPt, _fZoom);
                }
                // Saves the pointer so the next move replays these bands from it.
                _ptOrg = newPt;
            }
        }
    }
}
