/*
 * Builds and paints the form page preview. CreatePagePaths runs first: it fills _lsPagePaths with
 * the page outline at index 0, then one outline per punched hole, and it sets _bPrintDirection.
 * ShowPageSetup then fills and strokes those paths and draws the dashed printable area and the
 * direction arrow on top. ShowBasePaper also depends on index 0, because it sizes the backing
 * strip from the outline's bounds. CreateBackground and ShowPrintArea lay out each sub-page from
 * its location, offset by _ptMargin. ResetViewScrollRang applies the same margin and the zoom
 * factor to the panel's scroll extent.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using MyGraphics;
using PageSetup;

namespace SP_Editor {
    public partial class frmMain : Form {
        //计算页面、打孔、切刀路径
        private void CreatePagePaths(PageSetup.PGDatas pgSetup) {
            // Rebuilds the list from scratch, so repeated calls never stack holes from an earlier
            // setup. Index 0 must be the page outline, because the painting code fills only that
            // entry and reads its bounds.
            foreach (GraphicsPath gp in _lsPagePaths) gp.Dispose();
            _lsPagePaths.Clear();
            _lsPagePaths.TrimExcess();
            // sizeFR is a local copy of the page size. The multi-sub-page branches overwrite one
            // of its dimensions with a single sub-page's extent, which leaves the outline added
            // just below unaffected.
            SizeF sizeFR = pgSetup.GetPageSizeInPoint();
            // The page outline sits at _ptMargin with rounded corners and is always added, even
            // when no holes follow.
            _lsPagePaths.Add(CreateRoundRectPath(new RectangleF(_ptMargin, sizeFR), new SizeF(16, 16)));
            // Holes are added only for the three material types tested below. Any other material,
            // or a setup without holes, leaves the page outline as the only path.
            if (pgSetup.HasHoleOrSpace) {
                //判断打孔类型(对开打孔、六联单打孔、无碳打孔)
                if (pgSetup.MaterialType == PageSetup.MaterialTypes.Plate_1MM || pgSetup.MaterialType == PageSetup.MaterialTypes.Plate_2MM ||
                    pgSetup.MaterialType == PageSetup.MaterialTypes.Plate_3MM) {
                    // ptHole is the top-left of the page, or of the current sub-page inside the
                    // loops. Every hole position is measured from it.
                    PointF ptHole = _ptMargin;        //打孔的起始点
                    // The hole length is taken across the binding edge. Left holes start 12 in
                    // from the page edge, and right holes start at Width - HoleOrSpaceWidth*4, so
                    // both end 12 from their edge. For example, HoleOrSpaceWidth 10 gives fHLen
                    // 28: the left hole spans X+12..X+40 and the right hole spans X+W-40..X+W-12.
                    float fHLen = (pgSetup.HoleOrSpaceWidth - 3f) * 4f;      //孔长加描边
                    // The hole extent along the edge is half the page height, capped at 32. A
                    // height of 40 gives 20, and a height of 400 gives 32.
                    float fHWid = Math.Min(sizeFR.Height / 2, 32);      //孔宽
                    if (pgSetup.HoleStyle == PageSetup.HoleStyles.Single) {
                        // A single page puts one hole on the chosen edge, centred along that edge.
                        // A layout value not listed here adds nothing.
                        if (_pgSetup.SubPageCount == 1) {
                            if (pgSetup.HoleLayout == PageSetup.HoleLayouts.Left) {       //左
                                // Centred vertically, for example at Y + (400 - 32) / 2 = Y + 184
                                // on a 400-high page.
                                _lsPagePaths.Add(CreateRoundRectPath(new RectangleF(ptHole.X + 12, ptHole.Y + (sizeFR.Height - fHWid) / 2f,
                                    fHLen, fHWid), new SizeF(12F, 12F)));
                            } else if (pgSetup.HoleLayout == PageSetup.HoleLayouts.Right) {        //右 
                                // The left edge is Width - HoleOrSpaceWidth*4, so the hole of
                                // length fHLen finishes 12 short of the right edge.
                                _lsPagePaths.Add(CreateRoundRectPath(new RectangleF(ptHole.X + sizeFR.Width - pgSetup.HoleOrSpaceWidth * 4f,
                                    ptHole.Y + (sizeFR.Height - fHWid) / 2, fHLen, fHWid), new SizeF(12F, 12F)));
                            } else if (pgSetup.HoleLayout == PageSetup.HoleLayouts.Top) {        //上
                                // Top and bottom holes swap the rectangle's width and height:
                                // fHWid runs along the edge and fHLen runs into the page.
                                _lsPagePaths.Add(CreateRoundRectPath(new RectangleF(ptHole.X + (sizeFR.Width - fHWid) / 2,
                                    ptHole.Y + 12, fHWid, fHLen), new SizeF(12F, 12F)));
                            } else if (pgSetup.HoleLayout == PageSetup.HoleLayouts.Bottom) {        //下
                                // Mirrors the right-edge rule vertically, so the hole ends 12
                                // above the page bottom.
                                _lsPagePaths.Add(CreateRoundRectPath(new RectangleF(ptHole.X + (sizeFR.Width - fHWid) / 2,
                                    ptHole.Y + sizeFR.Height - pgSetup.HoleOrSpaceWidth * 4f, fHWid, fHLen), new SizeF(12F, 12F)));
                            }
                        } else {
                            // Several sub-pages: the step between them is PageSize.Width scaled by
                            // 4. It runs down the page when PageDirection is true and across it
                            // otherwise. The start point is moved back one step so that the first
                            // loop pass, which advances before drawing, lands on the page origin.
                            if (_pgSetup.PageDirection) {
                                sizeFR.Height = _pgSetup.PageSize.Width * 4f;
                                fHWid = Math.Min(sizeFR.Height / 2, 32);      //孔宽
                                ptHole.Y -= sizeFR.Height;
                            } else {
                                sizeFR.Width = _pgSetup.PageSize.Width * 4f;
                                fHWid = Math.Min(sizeFR.Height / 2, 32);      //孔宽
                                ptHole.X -= sizeFR.Width;
                            }
                            // Each pass advances ptHole by one step and adds the same hole as the
                            // single-page case, relative to that sub-page. With a step of 200 and
                            // three sub-pages, holes start at offsets 0, 200 and 400.
                            for (int i = 0; i < _pgSetup.SubPageCount; i++) {
                                if (_pgSetup.PageDirection) {
                                    ptHole.Y += sizeFR.Height;
                                } else {
                                    ptHole.X += sizeFR.Width;
                                }
                                if (pgSetup.HoleLayout == PageSetup.HoleLayouts.Left) {       //左
                                    _lsPagePaths.Add(CreateRoundRectPath(new RectangleF(ptHole.X + 12, ptHole.Y + (sizeFR.Height - fHWid) / 2f,
                                        fHLen, fHWid), new SizeF(12F, 12F)));
                                } else if (pgSetup.HoleLayout == PageSetup.HoleLayouts.Right) {        //右 
                                    _lsPagePaths.Add(CreateRoundRectPath(new RectangleF(ptHole.X + sizeFR.Width - pgSetup.HoleOrSpaceWidth * 4f,
                                        ptHole.Y + (sizeFR.Height - fHWid) / 2, fHLen, fHWid), new SizeF(12F, 12F)));
                                } else if (pgSetup.HoleLayout == PageSetup.HoleLayouts.Top) {        //上
                                    _lsPagePaths.Add(CreateRoundRectPath(new RectangleF(ptHole.X + (sizeFR.Width - fHWid) / 2,
                                        ptHole.Y + 12, fHWid, fHLen), new SizeF(12F, 12F)));
                                } else if (pgSetup.HoleLayout == PageSetup.HoleLayouts.Bottom) {        //下
                                    _lsPagePaths.Add(CreateRoundRectPath(new RectangleF(ptHole.X + (sizeFR.Width - fHWid) / 2,
                                        ptHole.Y + sizeFR.Height - pgSetup.HoleOrSpaceWidth * 4f, fHWid, fHLen), new SizeF(12F, 12F)));
                                }
                            }
                        }
                    } else if (pgSetup.HoleStyle == PageSetup.HoleStyles.Double) {
                        // Double style: two holes on one edge, or one hole on each of two opposite
                        // edges.
                        if (_pgSetup.SubPageCount == 1) {
                            if (pgSetup.HoleLayout == PageSetup.HoleLayouts.Left) {       //左
                                // Holes are centred at a quarter and three quarters of the height.
                                // With height 400: fSpace is 100 and fHWid is min(12, 50) = 12, so
                                // the holes occupy Y+94..106 and Y+294..306. The hole size is also
                                // passed as the corner size.
                                float fSpace = sizeFR.Height / 4;
                                fHWid = Math.Min(12, fSpace / 2);
                                _lsPagePaths.Add(CreateRoundRectPath(new RectangleF(ptHole.X + 12, ptHole.Y + fSpace - fHWid / 2, fHLen, fHWid), new SizeF(fHWid, fHWid)));
                                _lsPagePaths.Add(CreateRoundRectPath(new RectangleF(ptHole.X + 12, ptHole.Y + fSpace * 3 - fHWid / 2, fHLen, fHWid),new SizeF(fHWid, fHWid)));
                            } else if (pgSetup.HoleLayout == PageSetup.HoleLayouts.Right) {        //右 
                                float fSpace = sizeFR.Height / 4;
                                fHWid = Math.Min(12, fSpace / 2);
                                _lsPagePaths.Add(CreateRoundRectPath(new RectangleF( ptHole.X + sizeFR.Width - pgSetup.HoleOrSpaceWidth * 4f,
                                    ptHole.Y + fSpace - fHWid / 2, fHLen, fHWid), new SizeF(fHWid, fHWid)));
                                _lsPagePaths.Add(CreateRoundRectPath(new RectangleF( ptHole.X + sizeFR.Width - pgSetup.HoleOrSpaceWidth * 4f,
                                    ptHole.Y + fSpace*3 - fHWid / 2, fHLen, fHWid), new SizeF(fHWid, fHWid)));
                            } else if (pgSetup.HoleLayout == PageSetup.HoleLayouts.Top) {        //上
                                // On the top and bottom edges the holes are centred at W/4 and
                                // 3W/4, and each is min(W/4, 32) wide along the edge.
                                float fSpace = sizeFR.Width / 4;
                                fHWid = Math.Min(sizeFR.Width/4, 32);
                                _lsPagePaths.Add(CreateRoundRectPath(new RectangleF( ptHole.X+fSpace-fHWid / 2,
                                    ptHole.Y + 12, fHWid, fHLen), new SizeF(12F, 12F)));
                                _lsPagePaths.Add(CreateRoundRectPath(new RectangleF( ptHole.X+fSpace*3-fHWid / 2, ptHole.Y+12, fHWid, fHLen), new SizeF(12F, 12F)));
                            } else if (pgSetup.HoleLayout == PageSetup.HoleLayouts.Bottom) {        //下
                                float fSpace = sizeFR.Width / 4;
                                fHWid = Math.Min(sizeFR.Width/4, 32);
                                _lsPagePaths.Add(CreateRoundRectPath(new RectangleF( ptHole.X+fSpace-fHWid / 2,
                                    ptHole.Y + sizeFR.Height - pgSetup.HoleOrSpaceWidth * 4f, fHWid, fHLen), new SizeF(12F, 12F)));
                                _lsPagePaths.Add(CreateRoundRectPath(new RectangleF( ptHole.X + fSpace*3- fHWid / 2,
                                    ptHole.Y + sizeFR.Height - pgSetup.HoleOrSpaceWidth * 4f, fHWid, fHLen), new SizeF(12F, 12F)));
                            } else if (pgSetup.HoleLayout == PageSetup.HoleLayouts.LeftRight) {     //左右(圆系统单)
                                // With button holes, each side gets a circle of diameter fHLen,
                                // centred vertically. The circles are added as plain ellipse paths
                                // rather than rounded rectangles.
                                if (_pgSetup.IsButtonHole) {
                                    GraphicsPath path = new GraphicsPath();
                                    path.StartFigure();
                                    // The circle's Y is (Height - fHLen)/2 so that its centre is
                                    // the page's vertical centre.
                                    path.AddEllipse(ptHole.X + 12, ptHole.Y + (sizeFR.Height - fHLen) / 2, fHLen, fHLen);
                                    _lsPagePaths.Add(path);
                                    path = new GraphicsPath();
                                    path.StartFigure();
                                    path.AddEllipse(ptHole.X + sizeFR.Width - pgSetup.HoleOrSpaceWidth * 4f, ptHole.Y + (sizeFR.Height - fHLen) / 2,
                                        fHLen, fHLen);
                                    _lsPagePaths.Add(path);
                                } else {
                                    _lsPagePaths.Add(CreateRoundRectPath(new RectangleF(ptHole.X + 12, ptHole.Y + (sizeFR.Height - fHWid) / 2f,
                                        fHLen, fHWid), new SizeF(12F, 12F)));
                                    _lsPagePaths.Add(CreateRoundRectPath(new RectangleF(ptHole.X + sizeFR.Width - pgSetup.HoleOrSpaceWidth * 4f, 
                                        ptHole.Y + (sizeFR.Height - fHWid) / 2, fHLen, fHWid), new SizeF(12F, 12F)));
                                }
                            }else if (pgSetup.HoleLayout == PageSetup.HoleLayouts.TopBottom) {     //上下(圆系统单)
                                // TopBottom places one centred hole on each of the top and bottom
                                // edges, using fHWid from the page height computed before the
                                // style branch.
                                _lsPagePaths.Add(CreateRoundRectPath(new RectangleF(ptHole.X + (sizeFR.Width - fHWid) / 2,
                                    ptHole.Y + 12, fHWid, fHLen), new SizeF(12F, 12F)));
                                _lsPagePaths.Add(CreateRoundRectPath(new RectangleF(ptHole.X + (sizeFR.Width - fHWid) / 2,
                                    ptHole.Y + sizeFR.Height - pgSetup.HoleOrSpaceWidth * 4f, fHWid, fHLen), new SizeF(12F, 12F)));
                            }
                        } else {
                            // Same sub-page stepping as the single-hole style. The per-layout
                            // sizes below are recomputed from the stepped sizeFR on every pass.
                            if (_pgSetup.PageDirection) {
                                sizeFR.Height = _pgSetup.PageSize.Width * 4f;
                                fHWid = Math.Min(sizeFR.Height / 2, 32);      //孔宽
                                ptHole.Y -= sizeFR.Height;
                            } else {
                                sizeFR.Width = _pgSetup.PageSize.Width * 4f;
                                fHWid = Math.Min(sizeFR.Height / 2, 32);      //孔宽
                                ptHole.X -= sizeFR.Width;
                            }
                            // Draws the double-hole layouts once per sub-page at the advanced
                            // ptHole. The arithmetic matches the single-page double case.
                            for (int i = 0; i < _pgSetup.SubPageCount; i++) {
                                if (_pgSetup.PageDirection) {
                                    ptHole.Y += sizeFR.Height;
                                } else {
                                    ptHole.X += sizeFR.Width;
                                }
                                if (pgSetup.HoleLayout == PageSetup.HoleLayouts.Left) {        //左
                                    float fSpace = sizeFR.Height / 4;
                                    fHWid = Math.Min(12, fSpace / 2);
                                    _lsPagePaths.Add(CreateRoundRectPath(new RectangleF(ptHole.X + 12, ptHole.Y + fSpace - fHWid / 2, fHLen, fHWid), new SizeF(fHWid, fHWid)));
                                    _lsPagePaths.Add(CreateRoundRectPath(new RectangleF(ptHole.X + 12, ptHole.Y + fSpace * 3 - fHWid / 2, fHLen, fHWid), new SizeF(fHWid, fHWid)));
                                } else if (pgSetup.HoleLayout == PageSetup.HoleLayouts.Right) {        //右 
                                    float fSpace = sizeFR.Height / 4;
                                    fHWid = Math.Min(12, fSpace / 2);
                                    _lsPagePaths.Add(CreateRoundRectPath(new RectangleF(ptHole.X + sizeFR.Width - pgSetup.HoleOrSpaceWidth * 4f,
                                        ptHole.Y + fSpace - fHWid / 2, fHLen, fHWid), new SizeF(fHWid, fHWid)));
                                    _lsPagePaths.Add(CreateRoundRectPath(new RectangleF(ptHole.X + sizeFR.Width - pgSetup.HoleOrSpaceWidth * 4f,
                                        ptHole.Y + fSpace * 3 - fHWid / 2, fHLen, fHWid), new SizeF(fHWid, fHWid)));
                                } else if (pgSetup.HoleLayout == PageSetup.HoleLayouts.Top) {        //上
                                    float fSpace = sizeFR.Width / 4;
                                    fHWid = Math.Min(sizeFR.Width / 4, 32);
                                    _lsPagePaths.Add(CreateRoundRectPath(new RectangleF(ptHole.X + fSpace - fHWid / 2,
                                        ptHole.Y + 12, fHWid, fHLen), new SizeF(12F, 12F)));
                                    _lsPagePaths.Add(CreateRoundRectPath(new RectangleF(ptHole.X + fSpace * 3 - fHWid / 2, ptHole.Y + 12, fHWid, fHLen), new SizeF(12F, 12F)));
                                } else if (pgSetup.HoleLayout == PageSetup.HoleLayouts.Bottom) {        //下
                                    float fSpace = sizeFR.Width / 4;
                                    fHWid = Math.Min(sizeFR.Width / 4, 32);
                                    _lsPagePaths.Add(CreateRoundRectPath(new RectangleF(ptHole.X + fSpace - fHWid / 2,
                                        ptHole.Y + sizeFR.Height - pgSetup.HoleOrSpaceWidth * 4f, fHWid, fHLen), new SizeF(12F, 12F)));
                                    _lsPagePaths.Add(CreateRoundRectPath(new RectangleF(ptHole.X + fSpace * 3 - fHWid / 2,
                                        ptHole.Y + sizeFR.Height - pgSetup.HoleOrSpaceWidth * 4f, fHWid, fHLen), new SizeF(12F, 12F)));
                                } else if (pgSetup.HoleLayout == PageSetup.HoleLayouts.LeftRight) {     //左右(圆系统单)
                                    if (_pgSetup.IsButtonHole) {
                                        GraphicsPath path = new GraphicsPath();
                                        path.StartFigure();
                                        path.AddEllipse(ptHole.X + 12, ptHole.Y + (sizeFR.Height - fHLen) / 2, fHLen, fHLen);
                                        _lsPagePaths.Add(path);
                                        path = new GraphicsPath();
                                        path.StartFigure();
                                        path.AddEllipse(ptHole.X + sizeFR.Width - pgSetup.HoleOrSpaceWidth * 4f, ptHole.Y + (sizeFR.Height - fHLen) / 2,
                                            fHLen, fHLen);
                                        _lsPagePaths.Add(path);
                                    } else {
                                        _lsPagePaths.Add(CreateRoundRectPath(new RectangleF(ptHole.X + 12, ptHole.Y + (sizeFR.Height - fHWid) / 2f,
                                            fHLen, fHWid), new SizeF(12F, 12F)));
                                        _lsPagePaths.Add(CreateRoundRectPath(new RectangleF(ptHole.X + sizeFR.Width - pgSetup.HoleOrSpaceWidth * 4f,
                                            ptHole.Y + (sizeFR.Height - fHWid) / 2, fHLen, fHWid), new SizeF(12F, 12F)));
                                    }
                                } else if (pgSetup.HoleLayout == PageSetup.HoleLayouts.TopBottom) {     //上下(圆系统单)
                                    _lsPagePaths.Add(CreateRoundRectPath(new RectangleF(ptHole.X + (sizeFR.Width - fHWid) / 2,
                                        ptHole.Y + 12, fHWid, fHLen), new SizeF(12F, 12F)));
                                    _lsPagePaths.Add(CreateRoundRectPath(new RectangleF(ptHole.X + (sizeFR.Width - fHWid) / 2,
                                        ptHole.Y + sizeFR.Height - pgSetup.HoleOrSpaceWidth * 4f, fHWid, fHLen), new SizeF(12F, 12F)));
                                }
                            }
                        }
                    } else if (pgSetup.HoleStyle == PageSetup.HoleStyles.Four) {        //多个孔
                        // Multiple style covers three layouts: two holes on each of the left and
                        // right edges, two on each of the top and bottom edges, or one centred
                        // hole on every edge.
                        if (_pgSetup.SubPageCount == 1) {
                            if (pgSetup.HoleLayout == PageSetup.HoleLayouts.LeftRight) {     //左右(圆系统单)
                                // Four holes at the quarter and three-quarter heights of both side
                                // edges. The spacing and corner size follow the double left/right
                                // rule.
                                float fSpace = sizeFR.Height / 4;
                                fHWid = Math.Min(12, fSpace / 2);
                                _lsPagePaths.Add(CreateRoundRectPath(new RectangleF(ptHole.X + 12, ptHole.Y + fSpace - fHWid / 2, fHLen, fHWid), new SizeF(fHWid, fHWid)));
                                _lsPagePaths.Add(CreateRoundRectPath(new RectangleF(ptHole.X + 12, ptHole.Y + fSpace * 3 - fHWid / 2, fHLen, fHWid), new SizeF(fHWid, fHWid)));
                                _lsPagePaths.Add(CreateRoundRectPath(new RectangleF( ptHole.X + sizeFR.Width - pgSetup.HoleOrSpaceWidth * 4f,
                                    ptHole.Y + fSpace - fHWid / 2, fHLen, fHWid), new SizeF(fHWid, fHWid)));
                                _lsPagePaths.Add(CreateRoundRectPath(new RectangleF( ptHole.X + sizeFR.Width - pgSetup.HoleOrSpaceWidth * 4f,
                                    ptHole.Y + fSpace * 3 - fHWid / 2, fHLen, fHWid), new SizeF(fHWid, fHWid)));
                            } else if (pgSetup.HoleLayout == PageSetup.HoleLayouts.TopBottom) {     //上下(圆系统单)
                                float fSpace = sizeFR.Width / 4;
                                fHWid = Math.Min(sizeFR.Width / 4, 32);
                                _lsPagePaths.Add(CreateRoundRectPath(new RectangleF(ptHole.X + fSpace - fHWid / 2,
                                    ptHole.Y + 12, fHWid, fHLen), new SizeF(12F, 12F)));
                                _lsPagePaths.Add(CreateRoundRectPath(new RectangleF(ptHole.X + fSpace * 3 - fHWid / 2, ptHole.Y + 12, fHWid, fHLen), new SizeF(12F, 12F)));
                                _lsPagePaths.Add(CreateRoundRectPath(new RectangleF(ptHole.X + fSpace - fHWid / 2,
                                    ptHole.Y + sizeFR.Height - pgSetup.HoleOrSpaceWidth * 4f, fHWid, fHLen), new SizeF(12F, 12F)));
                                _lsPagePaths.Add(CreateRoundRectPath(new RectangleF(ptHole.X + fSpace * 3 - fHWid / 2,
                                    ptHole.Y + sizeFR.Height - pgSetup.HoleOrSpaceWidth * 4f, fHWid, fHLen), new SizeF(12F, 12F)));
                            } else if (pgSetup.HoleLayout == PageSetup.HoleLayouts.TBLR) {     //左上下右
                                // AllSides adds a left, a top, a right and a bottom hole, each
                                // centred on its edge with the default fHWid.
                                _lsPagePaths.Add(CreateRoundRectPath(new RectangleF(ptHole.X + 12, ptHole.Y + (sizeFR.Height - fHWid) / 2f,
                                    fHLen, fHWid), new SizeF(12F, 12F)));
                                _lsPagePaths.Add(CreateRoundRectPath(new RectangleF(ptHole.X + (sizeFR.Width - fHWid) / 2,
                                    ptHole.Y + 12, fHWid, fHLen), new SizeF(12F, 12F)));
                                _lsPagePaths.Add(CreateRoundRectPath(new RectangleF(ptHole.X + sizeFR.Width - pgSetup.HoleOrSpaceWidth * 4f, 
                                    ptHole.Y + (sizeFR.Height - fHWid) / 2, fHLen, fHWid), new SizeF(12F, 12F)));
                                _lsPagePaths.Add(CreateRoundRectPath(new RectangleF(ptHole.X + (sizeFR.Width - fHWid) / 2,
                                    ptHole.Y + sizeFR.Height - pgSetup.HoleOrSpaceWidth * 4f, fHWid, fHLen), new SizeF(12F, 12F)));
                            }
                        } else {
                            // Same sub-page stepping as the other styles, with every chosen layout
                            // repeated per sub-page.
                            if (_pgSetup.PageDirection) {
                                sizeFR.Height = _pgSetup.PageSize.Width * 4f;
                                fHWid = Math.Min(sizeFR.Height / 2, 32);      //孔宽
                                ptHole.Y -= sizeFR.Height;
                            } else {
                                sizeFR.Width = _pgSetup.PageSize.Width * 4f;
                                fHWid = Math.Min(sizeFR.Height / 2, 32);      //孔宽
                                ptHole.X -= sizeFR.Width;
                            }
                            // Each pass advances ptHole by one step before drawing, so the first
                            // sub-page starts exactly at the page origin.
                            for (int i = 0; i < _pgSetup.SubPageCount; i++) {
                                if (_pgSetup.PageDirection) {
                                    ptHole.Y += sizeFR.Height;
                                } else {
                                    ptHole.X += sizeFR.Width;
                                }
                                if (pgSetup.HoleLayout == PageSetup.HoleLayouts.LeftRight) {     //左右(圆系统单)
                                    float fSpace = sizeFR.Height / 4;
                                    fHWid = Math.Min(12, fSpace / 2);
                                    _lsPagePaths.Add(CreateRoundRectPath(new RectangleF(ptHole.X + 12, ptHole.Y + fSpace - fHWid / 2, fHLen, fHWid), new SizeF(fHWid, fHWid)));
                                    _lsPagePaths.Add(CreateRoundRectPath(new RectangleF(ptHole.X + 12, ptHole.Y + fSpace * 3 - fHWid / 2, fHLen, fHWid), new SizeF(fHWid, fHWid)));
                                    _lsPagePaths.Add(CreateRoundRectPath(new RectangleF(ptHole.X + sizeFR.Width - pgSetup.HoleOrSpaceWidth * 4f,
                                        ptHole.Y + fSpace - fHWid / 2, fHLen, fHWid), new SizeF(fHWid, fHWid)));
                                    _lsPagePaths.Add(CreateRoundRectPath(new RectangleF(ptHole.X + sizeFR.Width - pgSetup.HoleOrSpaceWidth * 4f,
                                        ptHole.Y + fSpace * 3 - fHWid / 2, fHLen, fHWid), new SizeF(fHWid, fHWid)));
                                } else if (pgSetup.HoleLayout == PageSetup.HoleLayouts.TopBottom) {     //上下(圆系统单)
                                    float fSpace = sizeFR.Width / 4;
                                    fHWid = Math.Min(sizeFR.Width / 4, 32);
                                    _lsPagePaths.Add(CreateRoundRectPath(new RectangleF(ptHole.X + fSpace - fHWid / 2,
                                        ptHole.Y + 12, fHWid, fHLen), new SizeF(12F, 12F)));
                                    _lsPagePaths.Add(CreateRoundRectPath(new RectangleF(ptHole.X + fSpace * 3 - fHWid / 2, ptHole.Y + 12, fHWid, fHLen), new SizeF(12F, 12F)));
                                    _lsPagePaths.Add(CreateRoundRectPath(new RectangleF(ptHole.X + fSpace - fHWid / 2,
                                        ptHole.Y + sizeFR.Height - pgSetup.HoleOrSpaceWidth * 4f, fHWid, fHLen), new SizeF(12F, 12F)));
                                    _lsPagePaths.Add(CreateRoundRectPath(new RectangleF(ptHole.X + fSpace * 3 - fHWid / 2,
                                        ptHole.Y + sizeFR.Height - pgSetup.HoleOrSpaceWidth * 4f, fHWid, fHLen), new SizeF(12F, 12F)));
                                } else if (pgSetup.HoleLayout == PageSetup.HoleLayouts.TBLR) {
                                    _lsPagePaths.Add(CreateRoundRectPath(new RectangleF(ptHole.X + 12, ptHole.Y + (sizeFR.Height - fHWid) / 2f,
                                        fHLen, fHWid), new SizeF(12F, 12F)));
                                    _lsPagePaths.Add(CreateRoundRectPath(new RectangleF(ptHole.X + (sizeFR.Width - fHWid) / 2,
                                        ptHole.Y + 12, fHWid, fHLen), new SizeF(12F, 12F)));
                                    _lsPagePaths.Add(CreateRoundRectPath(new RectangleF(ptHole.X + sizeFR.Width - pgSetup.HoleOrSpaceWidth * 4f, 
                                        ptHole.Y + (sizeFR.Height - fHWid) / 2, fHLen, fHWid), new SizeF(12F, 12F)));
                                    _lsPagePaths.Add(CreateRoundRectPath(new RectangleF(ptHole.X + (sizeFR.Width - fHWid) / 2,
                                        ptHole.Y + sizeFR.Height - pgSetup.HoleOrSpaceWidth * 4f, fHWid, fHLen), new SizeF(12F, 12F)));
                                }
                            }
                        }
                    }
                }

            }
            // The print direction is computed whether or not holes were added. A single sub-page
            // simply follows PageDirection.
            if (pgSetup.SubPageCount == 1) {
                _bPrintDirection = pgSetup.PageDirection;
            } else {   //09空白单、10发货单设置为横向打印
                // The sub-page test works on the size returned by GetPageSizeInMM and on the top
                // and bottom PageMargin values.
                SizeF sizeFM = pgSetup.GetPageSizeInMM();
                float fTB = pgSetup.PageMargin.fTop + pgSetup.PageMargin.fBottom;
                // The flag is true only for exactly two sub-pages with PageDirection set, a page
                // height of at most 80, and a height less margins of at most 57. For example,
                // height 76 with margins 10 and 10 leaves 56, which gives true. Any other
                // combination gives false.
                if (pgSetup.PageDirection && (2 == pgSetup.SubPageCount) && (sizeFM.Height <= 80) && (sizeFM.Height - fTB <= 57)) {        //对开空白单设置为横向，两分页时
                    _bPrintDirection = true;
                } else {
                    _bPrintDirection = false;
                }
            }
        }

        /// <summary>
        /// Requires CreatePagePaths to have run for the current setup. The caller's SmoothingMode
        /// is restored before the print area and arrow are drawn, so those two use the caller's
        /// mode.
        /// </summary>
        private void ShowPageSetup(Graphics graphics) {
            SmoothingMode sm = graphics.SmoothingMode;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            GraphicsPath path = null;
            // Paths are drawn in list order. Only the outline at index 0 is filled white, so the
            // hole outlines drawn afterwards stay visible on top of it.
            for (int i = 0; i < _lsPagePaths.Count; i++) {
                path = _lsPagePaths[i];
                if (i == 0) {
                    graphics.FillPath(Brushes.White, path);
                }
                graphics.DrawPath(Pens.Black, path);
            }
            graphics.SmoothingMode = sm;
            //显示打印区域
            ShowPrintArea(graphics, _ptMargin, _pgSetup);
            //显示打印方向
            ShowDirectionMark(graphics, _bPrintDirection);
        }

        /// <summary>
        /// Draws the backing paper behind the page: a white strip 80 larger along one axis, with
        /// two rows of grey 12-pixel feed holes spaced 32 apart. It reads _lsPagePaths[0], so it
        /// throws if CreatePagePaths has not filled the list.
        /// </summary>
        private void ShowBasePaper(Graphics g) {
            // Only the outline's size is used. The strip's position comes from _ptMargin and the
            // fixed offset of 10.
            SizeF sFBase = _lsPagePaths[0].GetBounds().Size;
            // When PageDirection is true, the strip starts at y=10, spans the page width and runs
            // 80 taller. Hole rows sit at y=24 and 26 above the strip's bottom edge.
            if (_pgSetup.PageDirection) {
                RectangleF rect = new RectangleF((float)_ptMargin.X, 10, sFBase.Width, sFBase.Height + 80);
                g.FillRectangle(Brushes.White, Rectangle.Round(rect));
                // The number of holes is the strip width less 6, divided by the 32 pitch and
                // rounded to nearest. Width 800 gives 794/32 = 24.8, plus 0.5 and truncated, which
                // is 25.
                int holeCount = (int)((rect.Width - 6) / (12 + 20) + 0.5f);
                Rectangle rectP = new Rectangle(_ptMargin.X, 24, 12, 12);
                Rectangle rectP2 = new Rectangle(_ptMargin.X, (int)(rect.Bottom - 26), 12, 12);
                for (int i = 0; i < holeCount; i++) {
                    g.FillEllipse(Brushes.Gray, rectP);
                    g.FillEllipse(Brushes.Gray, rectP2);
                    rectP.X += 32;
                    rectP2.X += 32;
                }
            } else {
                // Otherwise the strip starts at x=10 and runs 80 wider than the page. The hole
                // columns sit at x=24 and 26 left of the strip's right edge and step downward.
                RectangleF rect = new RectangleF(10, (float)_ptMargin.Y, sFBase.Width + 80, sFBase.Height);
                g.FillRectangle(Brushes.White, Rectangle.Round(rect));
                // The count uses the strip height with the same rounding as the horizontal case.
                int holeCount = (int)((rect.Height - 6) / (12 + 20) + 0.5f);
                Rectangle rectP = new Rectangle(24, _ptMargin.Y, 12, 12);
                Rectangle rectP2 = new Rectangle((int)(rect.Right - 26), _ptMargin.Y, 12, 12);
                for (int i = 0; i < holeCount; i++) {
                    g.FillEllipse(Brushes.Gray, rectP);
                    g.FillEllipse(Brushes.Gray, rectP2);
                    rectP.Y += 32;
                    rectP2.Y += 32;
                }
            }
        }

        //创建背景
        private List<GBackground> CreateBackground(PGDatas pgSetup) {                            //PGDatas参数
            // All backgrounds share one size from GetSubPageValidSize. Only their positions
            // differ.
            SizeF sizeF = pgSetup.GetSubPageValidSize();         //按页宽、页高（减去4边距后的新值）
            List<GBackground> arrStone = new List<GBackground>();         //多个背景图片集合数组
            // One background per sub-page, in sub-page index order. A SubPageCount of 0 returns an
            // empty list.
            for (int i = 0; i < pgSetup.SubPageCount; i++) {              //如果SubPageCount为2（两个联单时）
                GBackground gStone = new GBackground();
                gStone.Location = pgSetup.GetSubPageLocation(i);       //获取分页的位置（X,Y）
                // The sub-page location is relative to the page, so _ptMargin is added to place it
                // in view coordinates, as is done for the page paths.
                gStone.X += _ptMargin.X;           //X增加左右边距
                gStone.Y += _ptMargin.Y;           //Y增加上下边距
                gStone.Size = sizeF;               //设置大小
                arrStone.Add(gStone);              //增加到arrStone集合里
            }
            return arrStone;                  //返回背景数组对象
        }

        //显示向上且有箭头的标记
        private void ShowDirectionMark(Graphics graphics, bool bDirection) {
            // The arrow is skipped entirely below a zoom of 0.75.
            if (_fZoom < 0.75f) return;
            // The arrow is drawn at fixed coordinates near the graphics origin, independent of
            // _ptMargin and the page size.
            Pen pen = new Pen(Color.Black, 3f);
            pen.StartCap = LineCap.Flat;
            SmoothingMode sm = graphics.SmoothingMode;
            // Antialiasing is turned off for the arrow and the caller's mode is restored at the
            // end.
            graphics.SmoothingMode = SmoothingMode.None;

            // True draws a horizontal arrow: the triangle tip at (3,5) points left and the shaft
            // runs to x=45.
            if (bDirection) {
                Point[] points = { new Point(3, 5), new Point(10, 1), new Point(10, 9) };
                graphics.FillPolygon(Brushes.Black, points, FillMode.Winding);
                graphics.DrawLine(pen, new Point(10, 5), new Point(45, 5));
            } else {
                // False draws a vertical arrow: the tip at (5,3) points up and the shaft runs down
                // to y=45.
                Point[] points = { new Point(5, 3), new Point(1, 10), new Point(9, 10) };
                graphics.FillPolygon(Brushes.Black, points, FillMode.Winding);
                graphics.DrawLine(pen, new Point(5, 10), new Point(5, 45));
            }
            graphics.SmoothingMode = sm;
            pen.Dispose();
        }
        //显示打印区域
        private void ShowPrintArea(Graphics graphics, PointF pfMargin, PGDatas pgSetup) {
            // Print-area outlines are 1-pixel grey dashes. Every rectangle is truncated to whole
            // pixels before drawing.
            Pen pen = new Pen(Brushes.Gray, 1);
            pen.DashStyle = DashStyle.Dash;
            // The sub-page count is read from the _pgSetup field, while the offsets and sizes come
            // from the pgSetup argument.
            if (_pgSetup.SubPageCount == 1) {   //单页时
                // pfMargin is a value-type parameter, so shifting it by the page offset does not
                // change the caller's point.
                PointF ptOffset = pgSetup.GetOffsetInPoint();
                pfMargin.X += ptOffset.X;
                pfMargin.Y += ptOffset.Y;
                RectangleF rect = new RectangleF(pfMargin, pgSetup.GetRealPageSeizeInPoint());
                // With button holes, the area is split into two halves with a gap centred on the
                // midline that is 8 times PageMargin.fRight wide.
                if (pgSetup.IsButtonHole) {    //圆孔
                    Size size = pgSetup.GetRealPageSeizeInPoint();
                    // Each half is Width/2 - fRight*4 wide. With width 800 and fRight 5, the first
                    // half spans 0..380 and the second 420..800, so the outer edges still match
                    // the full area.
                    rect = new RectangleF(pfMargin, new SizeF(size.Width / 2f - pgSetup.PageMargin.fRight * 4, size.Height));
                    graphics.DrawRectangle(pen, Rectangle.Truncate(rect));
                    float fSep = size.Width/2;
                    // The second half begins half the width plus fRight*4 past the first half's
                    // start.
                    pfMargin.X += fSep + pgSetup.PageMargin.fRight * 4;
                    rect = new RectangleF(pfMargin, new SizeF(size.Width / 2f-pgSetup.PageMargin.fRight*4, size.Height));
                    graphics.DrawRectangle(pen, Rectangle.Truncate(rect));
                } else {
                    graphics.DrawRectangle(pen, Rectangle.Truncate(rect));
                }
            } else {          //多个连篇时
                // Each sub-page is drawn at its own location with the shared valid size. Unlike
                // the single-page case, GetOffsetInPoint is not applied.
                SizeF sizeF = _pgSetup.GetSubPageValidSize();    //求出连篇后整个区域大小
                RectangleF rect = new RectangleF();
                for (int i = 0; i < _pgSetup.SubPageCount; i++) {     //循环多个连篇时
                    // Sub-page locations are page-relative, so pfMargin is added next to reach
                    // view coordinates.
                    rect = new RectangleF(_pgSetup.GetSubPageLocation(i), sizeF);  //获取分页单张的位置与大小
                    rect.X += pfMargin.X;              //X坐标增加左右边距
                    rect.Y += pfMargin.Y;              //Y坐标增加上下边距
                    // Splits each sub-page into two halves around its midline, using the same gap
                    // rule as the single-page case.
                    if (pgSetup.IsButtonHole) {    //圆孔
                        PointF ptf = _pgSetup.GetSubPageLocation(i);
                        rect = new RectangleF(ptf, new SizeF(sizeF.Width / 2f - pgSetup.PageMargin.fRight * 4, sizeF.Height));
                        rect.X += pfMargin.X;              //X坐标增加左右边距
                        rect.Y += pfMargin.Y;              //Y坐标增加上下边距
                        graphics.DrawRectangle(pen, Rectangle.Truncate(rect));
                        // rect.X already includes the margin, so the second half is placed at that
                        // X plus half the sub-page width plus fRight*4.
                        rect = new RectangleF(new PointF(rect.X + sizeF.Width / 2f + pgSetup.PageMargin.fRight * 4, rect.Y),
                            new SizeF(sizeF.Width / 2f - pgSetup.PageMargin.fRight * 4f, sizeF.Height));
                        graphics.DrawRectangle(pen, Rectangle.Truncate(rect));
                    } else {
                        graphics.DrawRectangle(pen, Rectangle.Truncate(rect));
                    }
                }
            }
            pen.Dispose();
        }
        //重新设置滚动条范围
        private void ResetViewScrollRang(System.Drawing.Size size) {      //传入视图大小
            // size is a copy, so adding the margin on both sides leaves the caller's value
            // unchanged. For example, 800x600 with a margin of (20,20) becomes 840x640.
            size.Width += _ptMargin.X * 2;             //增加视图的X的2边上左右边距
            size.Height += _ptMargin.Y * 2;          //Y坐标增加视图的上下边距
            // At a zoom of exactly 1, the scaling step is skipped and the margin-padded size is
            // used as it is.
            if (_fZoom != 1f) {              //如果缩放倍率不为1时
                // Rounds to nearest by adding 0.5 before the cast. 840x640 at zoom 1.5 becomes
                // 1260x960.
                size.Width = (int)(size.Width * _fZoom + 0.5f);      //将宽转化为整数
                size.Height = (int)(size.Height * _fZoom + 0.5f);    //将高转化为整数
            }
            // Setting AutoScrollMinSize makes the panel show scroll bars whenever its client area
            // is smaller than the zoomed page.
            pnlView.AutoScrollMinSize = size;            //将视图重新设置为滚动条范围
        }
    }
}
