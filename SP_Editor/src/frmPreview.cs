/*
 * Renders each copied label page into an off-screen bitmap, shows it in a scrollable, zoomable
 * panel, and checks a USB printer before closing with OK. The caller sets the setup properties and
 * calls CopyData before the form loads. Load then runs RefreshData through InitImageData: groups
 * are flattened, an automatic page length is resolved into a temporary setup, and items are drawn
 * at a 2.95 scale. Images are halftoned into 2×2 hatch blocks, gaps between sub-pages are
 * whitened, and the bitmap is cropped to the page. Paint draws the page outlines, a direction
 * arrow and that bitmap at the current zoom. Paging, zoom and page setup all rerun this render
 * path, and printing first warns about empty sub-pages, then polls the first matching device until
 * it reports ready.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using MyGraphics;
using PrintSetup;
using PageSetup;
using PrintingControlInfo;
using System.Collections.Generic;

namespace SP_Editor
{
    public class frmPreview : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.Panel pnlClient;
        private System.Windows.Forms.Button btnNextPage;
        private System.Windows.Forms.Button btnPrePage;
        private System.Windows.Forms.Button btnZoom;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnPageSetup;
        private System.Windows.Forms.Button btnClose;

        /// <summary>
        /// Page setup that the properties replace; it is never modified in place. The dialog edits
        /// a clone, and auto length is resolved into _pgTmpSetup.
        /// </summary>
        private PageSetup.PGDatas _pgSetup = new PageSetup.PGDatas();
        private PrintSetup.PTDatas _ptSetup = new PrintSetup.PTDatas();

        /// <summary>
        /// One GPageItem copy per page, filled by CopyData; the page counter and paging buttons
        /// index into it.
        /// </summary>
        private System.Collections.ArrayList _aCopyOfData = new ArrayList();   
        /// <summary>
        /// Page outline paths drawn under the bitmap; the first path is filled white as the page
        /// area and every path is outlined.
        /// </summary>
        private List<GraphicsPath> _lsPagePaths = new List<GraphicsPath>();
        private bool _bPrintDirection = true;
        /// <summary>
        /// Offset of the page in item coordinates, used to place the valid area for auto length and
        /// the sub-page rectangles in CheckEmptyPage.
        /// </summary>
        private PointF _pfPageMargin = PointF.Empty;
        /// <summary>
        /// Where the page bitmap is drawn in preview units; InitImageData multiplies it by 2.95 to
        /// get the pixel offset inside the uncropped bitmap.
        /// </summary>
        private PointF _pfPaintMargin = PointF.Empty;
        private List<MyGraphics.GBackground> _lsBackground = new List<GBackground>();
        private PageSetupCallBackHandler _cbPageSetup = null;
        /// <summary>
        /// Preview scale; 2.95 matches the scale the bitmap is rendered at, so each bitmap pixel
        /// fills one screen pixel, while 1.0 shrinks the page by that factor.
        /// </summary>
        private float _fZoom = 2.95f;
        /// <summary>
        /// Printer devices found by EnumerateDevs; only the first entry is opened when printing.
        /// </summary>
        private List<DevInfo> _devList = new List<DevInfo>();

        /// <summary>
        /// Rebuilt by RefreshData from the resolved setup; its PageInfo.PageSize gives the pixel
        /// size of the rendered page.
        /// </summary>
        private PrintInfo _ptInfo;
        /// <summary>
        /// The current page after rendering and cropping; Paint draws it and GrayImageArea reads
        /// and rewrites its pixels.
        /// </summary>
        private Bitmap _bmpPrint;
        /// <summary>
        /// Items of the current page, with groups replaced by their flattened leaf items.
        /// </summary>
        private ArrayList _gItems;
        /// <summary>
        /// Zero-based index of the shown page; the paging buttons keep it between 0 and the page
        /// count minus one.
        /// </summary>
        private int _nCurrentPage;
        /// <summary>
        /// Setup for the current page with auto length resolved to a fixed length; ResetScrollRange
        /// depends on it, so RefreshData must run first.
        /// </summary>
        private PageSetup.PGDatas _pgTmpSetup;

        /// <summary>
        /// 纸张设置
        /// </summary>
        public PageSetup.PGDatas PageSetup
        {
            // Must be assigned before the form loads, because Load builds PrintInfo from this
            // setup and the empty-page check reads its sub-page layout.
            set { _pgSetup = value; }
        }

        /// <summary>
        /// 打印设置
        /// </summary>
        public PrintSetup.PTDatas PrintSetup
        {
            set { _ptSetup = value; }
        }

        /// <summary>
        /// Outline paths for the preview, normally produced together with PrintDirection and
        /// PaintMargin; the page-setup callback later replaces all three by reference.
        /// </summary>
        public List<GraphicsPath> PagePaths
        {
            set { _lsPagePaths = value; }
        }

        public bool PrintDirection
        {
            set { _bPrintDirection = value; }
        }

        public PointF PageMargin
        {
            set { _pfPageMargin = value; }
        }

        public PointF PaintMargin
        {
            set { _pfPaintMargin = value; }
        }

        /// <summary>
        /// Called after the page-setup dialog returns OK to recompute the outlines, direction and
        /// paint margin; without it a new setup is stored but the preview is not redrawn.
        /// </summary>
        public PageSetupCallBackHandler PageSetupCallBack
        {
            set { _cbPageSetup = value; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; the constructor and SizeChanged later override the panel and label
        /// bounds, so the sizes set here only serve as starting values.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPreview));
            this.lblInfo = new System.Windows.Forms.Label();
            this.pnlClient = new System.Windows.Forms.Panel();
            this.btnNextPage = new System.Windows.Forms.Button();
            this.btnPrePage = new System.Windows.Forms.Button();
            this.btnZoom = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnPageSetup = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblInfo
            // 
            this.lblInfo.Location = new System.Drawing.Point(12, 305);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(630, 23);
            this.lblInfo.TabIndex = 0;
            this.lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlClient
            // 
            this.pnlClient.AutoScroll = true;
            this.pnlClient.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.pnlClient.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlClient.Location = new System.Drawing.Point(0, 29);
            this.pnlClient.Name = "pnlClient";
            this.pnlClient.Size = new System.Drawing.Size(559, 231);
            this.pnlClient.TabIndex = 1;
            this.pnlClient.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlClient_Paint);
            // 
            // btnNextPage
            // 
            this.btnNextPage.Enabled = false;
            this.btnNextPage.Location = new System.Drawing.Point(9, 3);
            this.btnNextPage.Name = "btnNextPage";
            this.btnNextPage.Size = new System.Drawing.Size(75, 23);
            this.btnNextPage.TabIndex = 1;
            this.btnNextPage.Text = "下一页(&N)";
            this.btnNextPage.UseVisualStyleBackColor = true;
            this.btnNextPage.Click += new System.EventHandler(this.btnNextPage_Click);
            // 
            // btnPrePage
            // 
            this.btnPrePage.Enabled = false;
            this.btnPrePage.Location = new System.Drawing.Point(90, 3);
            this.btnPrePage.Name = "btnPrePage";
            this.btnPrePage.Size = new System.Drawing.Size(75, 23);
            this.btnPrePage.TabIndex = 2;
            this.btnPrePage.Text = "上一页(&P)";
            this.btnPrePage.UseVisualStyleBackColor = true;
            this.btnPrePage.Click += new System.EventHandler(this.btnPrePage_Click);
            // 
            // btnZoom
            // 
            this.btnZoom.Location = new System.Drawing.Point(171, 3);
            this.btnZoom.Name = "btnZoom";
            this.btnZoom.Size = new System.Drawing.Size(75, 23);
            this.btnZoom.TabIndex = 3;
            this.btnZoom.Text = "缩放(&Z)";
            this.btnZoom.UseVisualStyleBackColor = true;
            this.btnZoom.Click += new System.EventHandler(this.btnZoom_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(252, 3);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 23);
            this.btnPrint.TabIndex = 4;
            this.btnPrint.Text = "打印(&T)...";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnPageSetup
            // 
            this.btnPageSetup.Location = new System.Drawing.Point(333, 3);
            this.btnPageSetup.Name = "btnPageSetup";
            this.btnPageSetup.Size = new System.Drawing.Size(75, 23);
            this.btnPageSetup.TabIndex = 5;
            this.btnPageSetup.Text = "设置(&S)...";
            this.btnPageSetup.UseVisualStyleBackColor = true;
            this.btnPageSetup.Click += new System.EventHandler(this.btnPageSetup_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(414, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "关闭(&C)";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // frmPreview
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(654, 328);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnPrePage);
            this.Controls.Add(this.btnPageSetup);
            this.Controls.Add(this.btnZoom);
            this.Controls.Add(this.btnNextPage);
            this.Controls.Add(this.pnlClient);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(480, 320);
            this.Name = "frmPreview";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "打印预览";
            this.Load += new System.EventHandler(this.frmPreview_Load);
            this.SizeChanged += new System.EventHandler(this.frmPreview_SizeChanged);
            this.ResumeLayout(false);
        }
        
		/// <summary>
		/// Takes the parent's size, then stretches the panel one pixel wider than the client area
		/// and fills it from below the button row down to the status label, which sits at the
		/// bottom edge.
		/// </summary>
		public frmPreview(Form frmParent)
		{			
			//
			// Windows 窗体设计器支持所必需的
			//
			Application.EnableVisualStyles();
			Application.DoEvents();

			InitializeComponent();
			this.Size = frmParent.Size;

			this.pnlClient.Size = new Size(this.ClientSize.Width + 1, this.ClientSize.Height - this.pnlClient.Location.Y - this.lblInfo.Height);
			this.lblInfo.Location = new Point(this.lblInfo.Location.X, this.ClientSize.Height - this.lblInfo.Height);
			this.lblInfo.Size = new Size(this.ClientSize.Width, this.lblInfo.Size.Height);
		}

        /// <summary>
        /// The order matters: RefreshInfo needs only the page count, and InitImageData must run
        /// before ResetScrollRange because RefreshData inside it sets _pgTmpSetup, which
        /// ResetScrollRange reads. At least one page must have been copied, since RefreshData
        /// indexes the current page.
        /// </summary>
        private void frmPreview_Load(object sender, EventArgs e)
        {
            RefreshInfo();

            _ptInfo = new PrintInfo(_pgSetup, _ptSetup);

            InitImageData(false);
            ResetScrollRange();

            // The Next button starts disabled, so a single page leaves both paging buttons off.
            if (_aCopyOfData.Count > 1)
            {
                this.btnNextPage.Enabled = true;
            }
        }

        /// <summary>
        /// Repeats the constructor's layout so the panel and label follow the window as it is
        /// resized.
        /// </summary>
        private void frmPreview_SizeChanged(object sender, EventArgs e)
        {
            this.pnlClient.Size = new Size(this.ClientSize.Width + 1, this.ClientSize.Height - this.pnlClient.Location.Y - this.lblInfo.Height);
            this.lblInfo.Location = new Point(this.lblInfo.Location.X, this.ClientSize.Height - this.lblInfo.Height);
            this.lblInfo.Size = new Size(this.ClientSize.Width, this.lblInfo.Size.Height);
        }

        /// <summary>
        /// 计算设置中，长度方向是否为自动长度
        /// </summary>
        private PageSetup.PGDatas CalculatePageLength()
        {
            if (!_pgSetup.AutoLength)
            {
                return _pgSetup;
            }
            // Starts at zero, so a page with no intersecting items comes out small and is lifted
            // to the minimum of 30 by the clamp below.
            float fResultLength = 0.0f;
            PointF pfOffset = _pgSetup.GetOffsetInPoint();

            RectangleF rectPageValidArea = new RectangleF(
                new PointF(_pfPageMargin.X + pfOffset.X, _pfPageMargin.Y + pfOffset.Y),
                _pgSetup.GetRealPageSeizeInPoint());

            if (_pgSetup.PageDirection)
            {
                foreach (GBase gb in _gItems)
                {
                    RectangleF rt = gb.GetBound();
                    if (rectPageValidArea.IntersectsWith(rt))
                    {
                        fResultLength = Math.Max(fResultLength, rt.Right);
                    }
                }
                fResultLength -= _pfPageMargin.X;
                fResultLength += 2 + _pgSetup.PageMargin.fRight * 4;
            }
            else
            {
                foreach (GBase gb in _gItems)
                {
                    RectangleF rt = gb.GetBound();
                    if (rectPageValidArea.IntersectsWith(rt))
                    {
                        fResultLength = Math.Max(fResultLength, rt.Bottom);
                    }
                }
                fResultLength -= _pfPageMargin.Y;                
                fResultLength += 2 + _pgSetup.PageMargin.fBottom * 4;
            }

            {
                PageSetup.PGDatas pgDatas = _pgSetup.Clone();
                pgDatas.AutoLength = false;
                // Clamps the length to the range 30 to 1000 whatever the items' extent.
                pgDatas.PageSize.Length = Math.Min(fResultLength / 4, 1000);
                pgDatas.PageSize.Length = Math.Max(pgDatas.PageSize.Length, 30);

                return pgDatas;
            }
        }

        /// <summary>
        /// 拷贝数据, 生成要输出到设备上的数据
        /// 输出长度已经知道,但不能太长，超过1000mm就会出现设备无应答现象
        /// </summary>
        public void CopyData(ArrayList list)
        {
            // Appends a copy of every page to the existing list without clearing it, then prepares
            // the copies for output: barcodes are replaced by their own copy, date-time and serial
            // items are switched into printing mode, and every item's selection is cleared so no
            // selection marks get rendered.
            int i = 0;		
        
            GPageItem gpItem = null;
            for(i = 0; i < list.Count; i++)
            {
                gpItem = (GPageItem)list[i];
                _aCopyOfData.Add(gpItem.Copy());
            }
            
            //清除拷贝数据中的选中标志
            GBase gb = null;
            int j = 0;
            for (i = 0; i < _aCopyOfData.Count; i++)
            {
                gpItem = (MyGraphics.GPageItem)_aCopyOfData[i];

                for(j = 0; j < gpItem.GraphicsItems.Count; j++)
                {
                    gb = (GBase)gpItem.GraphicsItems[j];

                    //其他元素作相应的处理
                    if (gb.ObjectID == ObjectIDs.BarCode)
                    {
                        BarCode bc = (BarCode)gb.Copy();
                        bc.IsSelected = false;
                        gpItem.GraphicsItems[j] = bc;
                    }
                    else if (gb.ObjectID == ObjectIDs.DateTime)
                    {
                        GDateTime gtime = (GDateTime)gb;
                        gtime.IsPrinting = true;
                        gpItem.GraphicsItems[j] = gtime;
                    }
                    else if (gb.ObjectID == ObjectIDs.SerialNumber)
                    {     
                        SerialNumber gsn = (SerialNumber)gb;           
                        gsn.IsPrinting = true;
                        gpItem.GraphicsItems[j] = gsn;
                    }
                    gb.IsSelected = false;
                }                
            }            
        }
        
        /// <summary>
        /// Draws into a buffered graphics so the panel does not flicker. The transform first shifts
        /// by the scroll position, which is negative once scrolled, then scales by the zoom. The
        /// outlines and arrow are therefore drawn in preview units, and the bitmap is shrunk by
        /// 2.95 so that at zoom 2.95 it appears at its native pixel size.
        /// </summary>
        private void pnlClient_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {				
            lock(this)
            {
                BufferedGraphicsContext context = BufferedGraphicsManager.Current;
                BufferedGraphics containter = context.Allocate(e.Graphics, pnlClient.ClientRectangle);

                Graphics g = containter.Graphics;
                g.Clear(pnlClient.BackColor);

                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.TranslateTransform(pnlClient.AutoScrollPosition.X, pnlClient.AutoScrollPosition.Y);

                g.ScaleTransform(_fZoom, _fZoom);
                ShowPageSetup(g);
                g.DrawImage(_bmpPrint,
                    new RectangleF(_pfPaintMargin, new SizeF(_bmpPrint.Size.Width / 2.95f, _bmpPrint.Size.Height / 2.95f)),
                    new Rectangle(new Point(0, 0), _bmpPrint.Size),
                    GraphicsUnit.Pixel);                

                containter.Render();
                containter.Dispose();
            }            
        }

        /// <summary>
        /// Fills only the first path white, then outlines every path, restores the caller's
        /// smoothing mode and adds the direction arrow on top.
        /// </summary>
        private void ShowPageSetup(Graphics graphics)
        {
            SmoothingMode sm = graphics.SmoothingMode;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            GraphicsPath gpTemp = null;
            for (int i = 0; i < _lsPagePaths.Count; i++)
            {
                gpTemp = _lsPagePaths[i];
                if (i == 0)
                {
                    graphics.FillPath(Brushes.White, gpTemp);
                }
                graphics.DrawPath(Pens.Black, gpTemp);
            }
            graphics.SmoothingMode = sm;
            ShowDirectionMark(graphics, _bPrintDirection);            
        }

        /// <summary>
        /// Draws a small arrow at the top-left corner in preview units: true gives a left-pointing
        /// triangle with a horizontal line to x 45, and false gives an upward triangle with a
        /// vertical line to y 45. Antialiasing is switched off while drawing and restored
        /// afterwards.
        /// </summary>
        private void ShowDirectionMark(Graphics graphics, bool bDirection)
        {
            Pen p = new Pen(Color.Black, 3);
            p.StartCap = LineCap.Flat;
            SmoothingMode sm = graphics.SmoothingMode;
            graphics.SmoothingMode = SmoothingMode.None;
            if (bDirection)
            {
                Point[] pts = {
                                           new Point(3, 5),
                                           new Point(10, 1),
                                           new Point(10, 9) };

                graphics.FillPolygon(Brushes.Black, pts, System.Drawing.Drawing2D.FillMode.Winding);
                graphics.DrawLine(p, new Point(10, 5), new Point(45, 5));
            }
            else
            {
                Point[] pts = {
                                           new Point(5, 3),
                                           new Point(1, 10),
                                           new Point(9, 10) };

                graphics.FillPolygon(Brushes.Black, pts, System.Drawing.Drawing2D.FillMode.Winding);
                graphics.DrawLine(p, new Point(5, 10), new Point(5, 45));
            }
            graphics.SmoothingMode = sm;
            p.Dispose();
        }
        
        /// <summary>
        /// 刷新页码信息
        /// </summary>
        private void RefreshInfo()
        {
            // Shows the page number one-based, so index 0 of 3 pages reads as page 1 of 3.
            this.lblInfo.Text = "打印预览：第 " + (_nCurrentPage + 1).ToString()
                + " 页 共 " + _aCopyOfData.Count.ToString() + " 页";
        }

        /// <summary>
        /// 得到最终组内图素数组
        /// </summary>
        private ArrayList GetGroupItems(GGroup gg)
        {
            ArrayList list = new ArrayList();

            foreach (GBase gb in gg.Items)
            {
                if (gb.ObjectID == ObjectIDs.Group)
                {
                    list.AddRange(GetGroupItems((GGroup)gb));
                }
                else
                {
                    list.Add(gb.Copy());
                }
            }
            //清除拷贝数据中的选中标志
            GBase gbTmp = null;             
            for (int i = 0; i < list.Count; i++)
            {
                gbTmp = (MyGraphics.GBase)list[i];                
                gbTmp.IsSelected = false;
            }
            return list;
        }

        /// <summary>
        /// Prepares the current page for rendering. It walks the items backwards so that inserting
        /// a group's flattened items at index i leaves the indices still to be visited, all below
        /// i, unchanged. It then picks up the page's backgrounds, resolves the page length, and
        /// rebuilds PrintInfo and the scroll range from the resolved setup.
        /// </summary>
        private void RefreshData()
        {
            GPageItem gpItem = (MyGraphics.GPageItem)_aCopyOfData[_nCurrentPage];

            _gItems = gpItem.GraphicsItems;
            for (int i = _gItems.Count - 1; i >= 0; i--)
            {
                GBase gb = (GBase)_gItems[i];
                if (gb.ObjectID == ObjectIDs.Group)
                {
                    _gItems.RemoveAt(i);
                    _gItems.InsertRange(i, GetGroupItems((GGroup)gb));
                }
            }
            _lsBackground = gpItem.Background;            
            _pgTmpSetup = CalculatePageLength();
            _ptInfo = new PrintInfo(_pgTmpSetup, _ptSetup);
            ResetScrollRange();
        }

        /// <summary>
        /// bIncreaseSN参数决定是否更改当前的SN,只在打印时改变为true
        /// </summary>
        /// <param name="bIncreaseSN"></param>
        private void InitImageData(bool bIncreaseSN)
        {            
            RefreshData();
            
            PointF pfPageMargin = _pfPaintMargin;//按打印的显示比例转换
            // Page rectangle in bitmap pixels: the paint margin times 2.95 gives its top-left, and
            // PrintInfo gives its size.
            Rectangle rect = new Rectangle(new Point((int)(pfPageMargin.X * 2.95f), (int)(pfPageMargin.Y * 2.95f)), _ptInfo.PageInfo.PageSize);
            if (_bmpPrint != null)
            {
                _bmpPrint.Dispose();
            }
            _bmpPrint = new Bitmap(rect.Right, rect.Bottom, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            
			Graphics g = Graphics.FromImage(_bmpPrint);
            g.SmoothingMode = SmoothingMode.None;
            g.Clear(Color.White);

            Matrix m = new Matrix();
            m.Scale(2.95f, 2.95f);
            g.Transform = m;
            g.PageScale = 2.95f;
            
            foreach (GBackground bk in _lsBackground)
            {
                // File-referenced backgrounds draw themselves; every other kind is a built-in
                // pattern chosen by its index and written pixel by pixel.
                if (bk.Type == BKType.bkFileRef)
                {
                    bk.DrawPrint(g, Point.Round(pfPageMargin));
                }
                else
                {
                    DrawLocalBackground(_bmpPrint, rect, bk.Index);
                }
            }

            GBase gb = null;            
            if (false == bIncreaseSN)
            {
                int i;
                for (i = 0; i < _gItems.Count; i++)
                {
                    gb = (GBase)_gItems[i];

                    gb.Zoom(2.95f);
                    if (gb.ObjectID == ObjectIDs.Image)
                    {
                        // Images are drawn first and then replaced by hatch patterns in
                        // GrayImageArea, which reads the pixels just drawn.
                        gb.Draw(rect, g);
                        GrayImageArea(gb, rect, PointF.Empty);
                    }
                    else if (gb.ObjectID == ObjectIDs.Table)
                    {
                        GTable gt = (GTable)gb;
                        gt.OnPreparePrinting(g, _pgSetup.GetPageSizeInPoint().ToSize(), Point.Round(pfPageMargin));
                    }
                    else if (gb.ObjectID == ObjectIDs.CutFrame)
                    {
                        GCutFrame frame = (GCutFrame)gb;                        
                        if (frame.IsFilled)
                        {
                            using (SolidBrush bshFill = new SolidBrush(frame.FillColor))
                            {
                                g.FillPath(bshFill, gb.GetGraphicsPath());
                            }
                        }
                    }
                    else
                    {
                        gb.Draw(rect, g);
                    }                    
                }
                
            }
            else
            {             
                    int i;
                    for (i = 0; i < _gItems.Count; i++)
                    {
                        gb = (GBase)_gItems[i];
                        gb.Zoom(2.95f);

                        //条形码的SN特殊处理，自动优化，去掉缓存
                        if (gb.ObjectID == ObjectIDs.BarCode)
                        {
                            BarCode bc = (BarCode)gb;
                            bc.IncreaseSN();

                            gb = bc.Copy();
                            gb.IsSelected = false;
                            _gItems[i] = gb;

                            gb.Draw(rect, g);
                        }
                        else if (gb.ObjectID == ObjectIDs.SerialNumber)
                        {
                            SerialNumber sn = (SerialNumber)gb;
                            sn.IncreaseSN();

                            _gItems[i] = sn;
                            sn.Draw(rect, g);
                        }
                        else if (gb.ObjectID == ObjectIDs.CutFrame)
                        {
                            continue;
                        }
                        else
                        {
                            gb.Draw(rect, g);
                        }

                        //图像处理
                        if (gb.ObjectID == ObjectIDs.Image)
                        {
                            GrayImageArea(gb, rect, PointF.Empty);
                        }
                    }				               
            }
            // With several sub-pages, white strips are painted over the gaps between them in pixel
            // units. Strip i, counting from 1, starts at the margin plus i sub-page lengths plus
            // i−1 gaps. Example: sub-page height 100 px and gap 20 px put strip 1 at margin+100
            // and strip 2 at margin+220, each 20 px long. Each strip is one pixel wider than the
            // sub-page.
            if (_pgSetup.SubPageCount != 1)
            {
                pfPageMargin.X *= 2.95f;
                pfPageMargin.Y *= 2.95f;
                SizeF sz = _pgSetup.GetSubPageValidSize();
                sz.Width *= 2.95f;
                sz.Height *= 2.95f;

                Graphics gr = Graphics.FromImage(_bmpPrint);
                if (_pgSetup.PageDirection)
                {
                    float fWhiteLen = (_pgSetup.GetRealTopMarginInPoint() + _pgSetup.GetRealBottomMarginInPoint()) * 2.95f;
                    RectangleF rtTmp = new RectangleF(pfPageMargin.X, pfPageMargin.Y, sz.Width + 1, fWhiteLen);
                    for (int i = 1; i < _pgSetup.SubPageCount; i++)
                    {
                        rtTmp.Y = pfPageMargin.Y + sz.Height * i + fWhiteLen * (i - 1);
                        gr.FillRectangle(Brushes.White, rtTmp);
                    }
                }
                else
                {
                    float fWhiteLen = (_pgSetup.GetRealLeftMarginInPoint() + _pgSetup.GetRealRightMarginInPoint()) * 2.95f;
                    RectangleF rtTmp = new RectangleF(pfPageMargin.X, pfPageMargin.Y, fWhiteLen, sz.Height + 1);
                    for (int i = 1; i < _pgSetup.SubPageCount; i++)
                    {
                        rtTmp.X = pfPageMargin.X + sz.Width * i + fWhiteLen * (i - 1);
                        gr.FillRectangle(Brushes.White, rtTmp);
                    }
                }
                gr.Dispose();
            }
            g.Dispose();            
            {
                // Cropping shifts the uncropped bitmap by minus the page origin, so only the page
                // area lands in a bitmap of the page's size; the larger bitmap is then disposed.
                Bitmap bmpNew = new Bitmap(rect.Width, rect.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                g = Graphics.FromImage(bmpNew);
                g.Clear(Color.White);
                //只获取子页的部分
                g.DrawImage(_bmpPrint, -rect.X, -rect.Y);

                g.Dispose();
                _bmpPrint.Dispose();
                _bmpPrint = bmpNew;
            }
        }

        /// <summary>
        /// The page nIndex rendered for the printer, with its setup (auto length resolved); with
        /// bIncreaseSN the serial numbers move on first. Used by the print forms.
        /// </summary>
        internal Bitmap RenderPage(int nIndex, bool bIncreaseSN, out PageSetup.PGDatas pgSetup)
        {
            _nCurrentPage = nIndex;
            InitImageData(bIncreaseSN);
            pgSetup = _pgTmpSetup;
            return _bmpPrint;
        }

        /// <summary>
        /// Tiles a small black dot pattern over the bitmap, picked by nIndex, with any index other
        /// than 1 to 4 using the last pattern. Columns start at the rectangle's left edge and step
        /// 14 pixels (16 for index 1); rows start at the rectangle's top edge and step 8. The counts
        /// are width/14+1 and height/8+1, so a 700×400 rectangle gives 51 columns and 51 rows.
        /// </summary>
        private void DrawLocalBackground(Bitmap bmp, Rectangle rt, int nIndex)
        {
            int nWCount = rt.Width / (7 * 2) + 1;
            int nHCount = rt.Height / (4 * 2) + 1;

            Point ptTemp = rt.Location;

            //右高
            if (nIndex == 1)
            {
                for (int i = 0; i < nWCount; i++)
                {
                    ptTemp.Y = rt.Y;
                    for (int j = 0; j < nHCount; j++)
                    {
                        // SetPixel throws for coordinates outside the bitmap, so each pixel group
                        // sits in its own try; edge tiles are clipped, and in a multi-pixel group
                        // a miss on one pixel skips the rest of that group.
                        try { bmp.SetPixel(ptTemp.X + 1, ptTemp.Y, Color.Black); }
                        catch { }
                        try { bmp.SetPixel(ptTemp.X + 2, ptTemp.Y + 1, Color.Black); }
                        catch { }

                        try
                        {
                            bmp.SetPixel(ptTemp.X + 3, ptTemp.Y, Color.Black);
                            bmp.SetPixel(ptTemp.X + 3, ptTemp.Y + 1, Color.Black);
                        }
                        catch { }

                        try { bmp.SetPixel(ptTemp.X + 4, ptTemp.Y + 2, Color.Black); }
                        catch { }

                        try
                        {
                            bmp.SetPixel(ptTemp.X + 5, ptTemp.Y, Color.Black);
                            bmp.SetPixel(ptTemp.X + 5, ptTemp.Y + 2, Color.Black);
                        }
                        catch { }

                        try
                        {
                            bmp.SetPixel(ptTemp.X + 6, ptTemp.Y + 1, Color.Black);
                            bmp.SetPixel(ptTemp.X + 6, ptTemp.Y + 2, Color.Black);
                        }
                        catch { }

                        try {
                            bmp.SetPixel(ptTemp.X + 7, ptTemp.Y, Color.Black);
                            bmp.SetPixel(ptTemp.X + 7, ptTemp.Y + 1, Color.Black);
                            bmp.SetPixel(ptTemp.X + 7, ptTemp.Y + 2, Color.Black);
                        }
                        catch { }
                        try { bmp.SetPixel(ptTemp.X + 8, ptTemp.Y + 3, Color.Black); }
                        catch { }

                        ptTemp.Y += 8;
                    }
                    ptTemp.X += 16;
                }
            }//左高
            else if (nIndex == 2)
            {
                for (int i = 0; i < nWCount; i++)
                {
                    ptTemp.Y = rt.Y;
                    for (int j = 0; j < nHCount; j++)
                    {
                        try
                        {
                            bmp.SetPixel(ptTemp.X + 1, ptTemp.Y, Color.Black);
                            bmp.SetPixel(ptTemp.X + 1, ptTemp.Y + 2, Color.Black);
                            bmp.SetPixel(ptTemp.X + 1, ptTemp.Y + 4, Color.Black);
                            bmp.SetPixel(ptTemp.X + 1, ptTemp.Y + 6, Color.Black);
                        }
                        catch { }

                        try
                        {
                            bmp.SetPixel(ptTemp.X + 2, ptTemp.Y + 1, Color.Black);
                            bmp.SetPixel(ptTemp.X + 2, ptTemp.Y + 5, Color.Black);
                        }
                        catch { }

                        try
                        {
                            bmp.SetPixel(ptTemp.X + 3, ptTemp.Y + 2, Color.Black);
                            bmp.SetPixel(ptTemp.X + 3, ptTemp.Y + 4, Color.Black);
                        }
                        catch { }

                        try
                        {
                            bmp.SetPixel(ptTemp.X + 4, ptTemp.Y + 2, Color.Black);
                            bmp.SetPixel(ptTemp.X + 4, ptTemp.Y + 4, Color.Black);
                        }
                        catch { }

                        try
                        {
                            bmp.SetPixel(ptTemp.X + 5, ptTemp.Y + 2, Color.Black);
                            bmp.SetPixel(ptTemp.X + 5, ptTemp.Y + 4, Color.Black);
                        }
                        catch { }

                        try
                        {
                            bmp.SetPixel(ptTemp.X + 6, ptTemp.Y + 1, Color.Black);
                            bmp.SetPixel(ptTemp.X + 6, ptTemp.Y + 5, Color.Black);
                        }
                        catch { }

                        try
                        {
                            bmp.SetPixel(ptTemp.X + 7, ptTemp.Y, Color.Black);
                            bmp.SetPixel(ptTemp.X + 7, ptTemp.Y + 2, Color.Black);
                            bmp.SetPixel(ptTemp.X + 7, ptTemp.Y + 4, Color.Black);
                            bmp.SetPixel(ptTemp.X + 7, ptTemp.Y + 6, Color.Black);
                        }
                        catch { }

                        ptTemp.Y += 8;
                    }
                    ptTemp.X += 14;
                }
            }//垂
            else if (nIndex == 3)
            {
                for (int i = 0; i < nWCount; i++)
                {
                    ptTemp.Y = rt.Y;
                    for (int j = 0; j < nHCount; j++)
                    {
                        try { bmp.SetPixel(ptTemp.X + 1, ptTemp.Y + 3, Color.Black); }
                        catch { }
                        try { bmp.SetPixel(ptTemp.X + 2, ptTemp.Y + 3, Color.Black); }
                        catch { }
                        try { bmp.SetPixel(ptTemp.X + 3, ptTemp.Y + 3, Color.Black); }
                        catch { }

                        try
                        {
                            bmp.SetPixel(ptTemp.X + 4, ptTemp.Y, Color.Black);
                            bmp.SetPixel(ptTemp.X + 4, ptTemp.Y + 1, Color.Black);
                            bmp.SetPixel(ptTemp.X + 4, ptTemp.Y + 2, Color.Black);
                            bmp.SetPixel(ptTemp.X + 4, ptTemp.Y + 3, Color.Black);
                            bmp.SetPixel(ptTemp.X + 4, ptTemp.Y + 4, Color.Black);
                            bmp.SetPixel(ptTemp.X + 4, ptTemp.Y + 5, Color.Black);
                            bmp.SetPixel(ptTemp.X + 4, ptTemp.Y + 6, Color.Black);
                        }
                        catch { }

                        try { bmp.SetPixel(ptTemp.X + 5, ptTemp.Y + 3, Color.Black); }
                        catch { }
                        try { bmp.SetPixel(ptTemp.X + 6, ptTemp.Y + 3, Color.Black); }
                        catch { }
                        try { bmp.SetPixel(ptTemp.X + 7, ptTemp.Y + 3, Color.Black); }
                        catch { }

                        ptTemp.Y += 8;
                    }
                    ptTemp.X += 14;
                }
            }//X
            else if (nIndex == 4)
            {
                for (int i = 0; i < nWCount; i++)
                {
                    ptTemp.Y = rt.Y;
                    for (int j = 0; j < nHCount; j++)
                    {
                        try
                        {
                            bmp.SetPixel(ptTemp.X + 1, ptTemp.Y, Color.Black);
                            bmp.SetPixel(ptTemp.X + 1, ptTemp.Y + 7, Color.Black);
                        }
                        catch { }

                        try
                        {
                            bmp.SetPixel(ptTemp.X + 2, ptTemp.Y + 1, Color.Black);
                            bmp.SetPixel(ptTemp.X + 2, ptTemp.Y + 6, Color.Black);
                        }
                        catch { }

                        try
                        {
                            bmp.SetPixel(ptTemp.X + 3, ptTemp.Y + 2, Color.Black);
                            bmp.SetPixel(ptTemp.X + 3, ptTemp.Y + 5, Color.Black);
                        }
                        catch { }

                        try
                        {
                            bmp.SetPixel(ptTemp.X + 4, ptTemp.Y + 3, Color.Black);
                            bmp.SetPixel(ptTemp.X + 4, ptTemp.Y + 4, Color.Black);
                        }
                        catch { }

                        try
                        {
                            bmp.SetPixel(ptTemp.X + 5, ptTemp.Y + 3, Color.Black);
                            bmp.SetPixel(ptTemp.X + 5, ptTemp.Y + 4, Color.Black);
                        }
                        catch { }

                        try
                        {
                            bmp.SetPixel(ptTemp.X + 6, ptTemp.Y + 2, Color.Black);
                            bmp.SetPixel(ptTemp.X + 6, ptTemp.Y + 5, Color.Black);
                        }
                        catch { }

                        try
                        {
                            bmp.SetPixel(ptTemp.X + 7, ptTemp.Y + 1, Color.Black);
                            bmp.SetPixel(ptTemp.X + 7, ptTemp.Y + 6, Color.Black);
                        }
                        catch { }

                        try
                        {
                            bmp.SetPixel(ptTemp.X + 8, ptTemp.Y, Color.Black);
                            bmp.SetPixel(ptTemp.X + 8, ptTemp.Y + 7, Color.Black);
                        }
                        catch { }

                        ptTemp.Y += 8;
                    }
                    ptTemp.X += 14;
                }
            }//黑点变白点
            else
            {
                for (int i = 0; i < nWCount; i++)
                {
                    ptTemp.Y = rt.Y;
                    for (int j = 0; j < nHCount; j++)
                    {
                        try
                        {
                            bmp.SetPixel(ptTemp.X + 1, ptTemp.Y + 2, Color.Black);
                            bmp.SetPixel(ptTemp.X + 1, ptTemp.Y + 3, Color.Black);
                            bmp.SetPixel(ptTemp.X + 1, ptTemp.Y + 5, Color.Black);
                            bmp.SetPixel(ptTemp.X + 1, ptTemp.Y + 6, Color.Black);
                        }
                        catch { }
                        try { bmp.SetPixel(ptTemp.X + 2, ptTemp.Y, Color.Black); }
                        catch { }

                        try { bmp.SetPixel(ptTemp.X + 4, ptTemp.Y, Color.Black); }
                        catch { }
                        try { bmp.SetPixel(ptTemp.X + 5, ptTemp.Y, Color.Black); }
                        catch { }

                        try { bmp.SetPixel(ptTemp.X + 7, ptTemp.Y, Color.Black); }
                        catch { }

                        try
                        {
                            bmp.SetPixel(ptTemp.X + 8, ptTemp.Y + 2, Color.Black);
                            bmp.SetPixel(ptTemp.X + 8, ptTemp.Y + 3, Color.Black);
                            bmp.SetPixel(ptTemp.X + 8, ptTemp.Y + 5, Color.Black);
                            bmp.SetPixel(ptTemp.X + 8, ptTemp.Y + 6, Color.Black);
                        }
                        catch { }

                        ptTemp.Y += 8;
                    }
                    ptTemp.X += 14;
                }
            }
        }

        /// <summary>
        /// Replaces an image's area with a five-level hatch halftone. The image bound is converted
        /// to pixels and intersected with the page rectangle, so an image entirely off the page has
        /// a zero-size area and is left alone. The area is then walked in 2×2 blocks, and the four
        /// pixels' brightness values (each 0 to 1) are summed. Each block is read before it is
        /// painted, and blocks never overlap, so every read sees the image as it was drawn.
        /// </summary>
        private void GrayImageArea(GBase gb, Rectangle rt, PointF pfOffset)
        {
            if (gb.ObjectID != ObjectIDs.Image)
            {
                return;
            }                        
            Rectangle rect = Rectangle.Round(gb.GetTransformedBound());
            rect = new Rectangle((int)((rect.X - pfOffset.X) * 2.95f), 
                                 (int)((rect.Y - pfOffset.Y) * 2.95f),
                                 (int)(rect.Width * 2.95f + 0.5f), 
                                 (int)(rect.Height * 2.95f + 0.5f));
            rect.Intersect(rt);
            
            //灰度化
            int nWidthCount = rect.Width / 2;
            int nHeightCount = rect.Height / 2;

            float fResult = 0;
            float[] fArray = new float[4];
            int nX = 0, nY = 0;

            Brush bshOne = new HatchBrush(HatchStyle.Percent90, Color.Black, Color.Transparent);
            Brush bshTwo = new HatchBrush(HatchStyle.Percent75, Color.Black, Color.Transparent);
            Brush bshThree = new HatchBrush(HatchStyle.Percent60, Color.Black, Color.Transparent);
            Brush bshFour = new HatchBrush(HatchStyle.Percent40, Color.Black, Color.Transparent);
            Brush bshFive = new HatchBrush(HatchStyle.Percent25, Color.Black, Color.Transparent);

            Graphics g = Graphics.FromImage(_bmpPrint);
            Rectangle r = new Rectangle(0, 0, 2, 2);
            for (int i = 0; i < nWidthCount; i++)
            {
                for (int j = 0; j < nHeightCount; j++)
                {
                    nX = rect.X + (i * 2);
                    nY = rect.Y + (j * 2);

                    fArray[0] = _bmpPrint.GetPixel(nX, nY).GetBrightness();
                    fArray[1] = _bmpPrint.GetPixel(nX, nY + 1).GetBrightness();
                    fArray[2] = _bmpPrint.GetPixel(nX + 1, nY).GetBrightness();
                    fArray[3] = _bmpPrint.GetPixel(nX + 1, nY + 1).GetBrightness();

                    fResult = fArray[0] + fArray[1] + fArray[2] + fArray[3];
                    r.X = nX; r.Y = nY;
                    // Brighter blocks get sparser hatching: a sum of 3.4 or more stays plain
                    // white. Example: brightnesses 0.9, 0.8, 0.7 and 0.8 sum to 3.2, which is at
                    // least 3.0, so the block gets white plus the 25 percent hatch; any sum below
                    // 1.2 gets the 90 percent hatch.
                    if (fResult >= 3.4f)
                    {
                        g.FillRectangle(Brushes.White, r);
                    }
                    else if (fResult >= 3.0f)
                    {
                        g.FillRectangle(Brushes.White, r);
                        g.FillRectangle(bshFive, r);
                    }
                    else if (fResult >= 2.4f)
                    {
                        g.FillRectangle(Brushes.White, r);
                        g.FillRectangle(bshFour, r);
                    }
                    else if (fResult >= 1.8f)
                    {
                        g.FillRectangle(Brushes.White, r);
                        g.FillRectangle(bshThree, r);
                    }
                    else if (fResult >= 1.2f)
                    {
                        g.FillRectangle(Brushes.White, r);
                        g.FillRectangle(bshTwo, r);
                    }
                    else
                    {
                        g.FillRectangle(Brushes.White, r);
                        g.FillRectangle(bshOne, r);
                    }
                }
            }
            g.Dispose();
            bshOne.Dispose();
            bshTwo.Dispose();
            bshThree.Dispose();
            bshFour.Dispose();
            bshFive.Dispose();
        }

        /// <summary>
        /// Toggles between the native bitmap scale and 1.0, then resizes the scroll area for the
        /// new zoom before repainting.
        /// </summary>
        private void btnZoom_Click(object sender, System.EventArgs e)
        {
            if (_fZoom == 2.95f)
            {
                _fZoom = 1.0f;
            }
            else
            {
                _fZoom = 2.95f;
            }

            ResetScrollRange();
            this.pnlClient.Invalidate();
        }

        /// <summary>
        /// Scroll area is the resolved sub-page size plus 20 preview units per axis, times the
        /// zoom. Example: a 200×100 sub-page at zoom 2.95 gives 649×354 pixels.
        /// </summary>
        private void ResetScrollRange()
        {
            SizeF szArea = _pgTmpSetup.GetSubPageSizeInPoint();
            this.pnlClient.AutoScrollMinSize = Size.Truncate(new SizeF((szArea.Width + 20) * _fZoom,
                (szArea.Height + 20) * _fZoom));
        }

        /// <summary>
        /// Rerenders the previous page; reaching index 0 disables this button, and Next is always
        /// re-enabled, so the index never leaves the valid range.
        /// </summary>
        private void btnPrePage_Click(object sender, System.EventArgs e)
        {
            _nCurrentPage--;
            InitImageData(false);
            this.pnlClient.Invalidate();
            RefreshInfo();

            this.btnNextPage.Enabled = true;

            if (_nCurrentPage == 0)
            {
                this.btnPrePage.Enabled = false;
            }
        }

        private void btnNextPage_Click(object sender, System.EventArgs e)
        {
            _nCurrentPage++;
            InitImageData(false);
            this.pnlClient.Invalidate();
            RefreshInfo();
            
            this.btnPrePage.Enabled = true;

            // Disabling Next on the last page keeps the index within the copied pages.
            if (_nCurrentPage == _aCopyOfData.Count - 1)
            {
                this.btnNextPage.Enabled = false;
            }
        }        

        /// <summary>
        /// The dialog edits a clone, so Cancel leaves the current setup untouched. The button stays
        /// disabled while the dialog is open. The PrintInfo built here is replaced again by
        /// RefreshData inside InitImageData.
        /// </summary>
        private void btnPageSetup_Click(object sender, System.EventArgs e)
        {
            this.btnPageSetup.Enabled = false;
            frmPtSetup frm = new frmPtSetup();
            frm.PageSetup = _pgSetup.Clone();
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                _pgSetup = frm.PageSetup;
                if (_cbPageSetup != null)
                {
                    _cbPageSetup(_pgSetup, ref _lsPagePaths, ref _bPrintDirection, ref _pfPaintMargin);
                    _ptInfo = new PrintInfo(_pgSetup, _ptSetup);
                               
                    InitImageData(false);
                    this.pnlClient.Invalidate();
                    ResetScrollRange();
                }
            }
            this.btnPageSetup.Enabled = true;
        }
                
        /// <summary>
        /// 检查是否有空白页
        /// </summary>
        /// <returns></returns>
        private bool CheckEmptyPage()
        {
            List<RectangleF> list = new List<RectangleF>();
            int i;
            for (i = 0; i < _pgSetup.SubPageCount; i++) 
            {
                RectangleF rt = new RectangleF(_pgSetup.GetSubPageLocation(i), _pgSetup.GetSubPageValidSize());
                if (_pgSetup.PageDirection)
                {
                    rt.Width = (800.0f - _pgSetup.PageMargin.fLeft - _pgSetup.PageMargin.fRight) * 4;
                }
                else
                {
                    rt.Height = (800.0f - _pgSetup.PageMargin.fTop - _pgSetup.PageMargin.fBottom) * 4;
                }
                rt.Offset(_pfPageMargin);
                list.Add(rt);
            }

            bool bEmpty = false;
            int nCounter = 0;

            GPageItem gitem = null;
            foreach (object obj in _aCopyOfData)
            {
                gitem = (GPageItem)obj;
                if (gitem.GraphicsItems.Count == 0)
                {
                    bEmpty = true;
                    break;
                }
                else
                {
                    foreach (RectangleF rt in list)
                    {
                        nCounter = 0;
                        foreach (GBase gb in gitem.GraphicsItems)
                        {
                            if (!rt.IntersectsWith(gb.GetBound()))
                            {
                                nCounter++;
                            }
                        }

                        // Counting the items that miss the rectangle and comparing with the item
                        // total means a sub-page is empty only when every item misses it.
                        if (nCounter == gitem.GraphicsItems.Count)
                        {
                            bEmpty = true;
                            break;
                        }
                    }
                }
            }
            return bEmpty;
        }
        
        /// <summary>
        /// Clears the list, then enumerates through one of two device functions, chosen by whether
        /// the OS major version is below 6; both report each device path to EnumDevCallBack.
        /// </summary>
        private void EnumerateDevs()
        {
            _devList.Clear();
            if (Environment.OSVersion.Version.Major < 6)
            {
                UsbCtrlFunc.EnumrateSPDevs(new UsbCtrlFunc.EnumDevCallBack(EnumDevCallBack));
            }
            else
            {
                UsbCtrlFunc.EnumrateTpDevs(new UsbCtrlFunc.EnumDevCallBack(EnumDevCallBack));
            }
        }

        private void EnumDevCallBack(string devPath)
        {
            DevInfo di = new DevInfo(devPath);
            // Keeps only devices whose reported name equals this exact string.
            if (di.DevName == "Vellevia SP Printer")
            {
                _devList.Add(di);
            }
        }
        
        /// <summary>
        /// Lookup from a code to a width; codes outside 1 to 11 give 0.
        /// </summary>
        private float Index2Width(byte nIndex)
        {
            switch ((int)nIndex)
            {
                case 1:
                    return 6;
                case 2:
                    return 9;
                case 3:
                    return 12;
                case 4:
                    return 18;
                case 5:
                    return 24;
                case 6:
                    return 32;
                case 7:
                    return 36;
                case 8:
                    return 40;
                case 9: 
                    return 9;
                case 10:
                    return 9;
                case 11:
                    return 16;
                default:
                    return 0;
            }
        }
        
        /// <summary>
        /// Reply buffer shared by SendCmd and GetUsufruct; each request overwrites it, and byte 1
        /// holds the status bits read afterwards.
        /// </summary>
        private byte[] _btAnswer = new byte[8];
        private int SendCmd(IntPtr hDev, byte nCmd)
        {
            return UsbCtrlFunc.VendorReq(hDev, nCmd, 0, _btAnswer, 500);
        }

        /// <summary>
        /// Returns -1 when a request returns 1, 1 when bit 0x02 of reply byte 1 becomes set, and 0
        /// after ten unsuccessful polls. One command is sent first; the loop then repeats a
        /// different command every 100 ms, pumping messages so the window keeps responding.
        /// Example: the bit appears after the third poll, the counter stops at 3, and the result is
        /// 1.
        /// </summary>
        private int GetUsufruct(IntPtr hDev)
        {
            int nCounterTmp = 0;
            if (SendCmd(hDev, 0x15) == 1)
            {
                return -1;
            }

            while (nCounterTmp < 10 && (Convert.ToInt32(_btAnswer[1]) & 2) == 0)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(100);
                if (SendCmd(hDev, (byte)18) == 1)
                {
                    return -1;
                }

                nCounterTmp++;
            }

            if (nCounterTmp >= 10)
                return 0;
            else return 1;
        }
        
        /// <summary>
        /// Gate before closing with OK. Empty pages prompt with No as the default button. After
        /// that a device must be found and must open, the first request must not return a negative
        /// value, and within five polls 100 ms apart bit 0x08 of reply byte 1 must clear. Every
        /// failure shows the same no-device message and leaves the form open.
        /// </summary>
        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            if (CheckEmptyPage())
            {                
                if (MessageBox.Show(this, "发现空白页，是否继续？", "提示",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk,
                    MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return;
                }
            }

            Application.DoEvents();
            EnumerateDevs();
            
            if (_devList.Count == 0)
            {
                MessageBox.Show("无可用设备！\n请检查设备电源是否打开、USB连线是否正确连接、驱动是否被正确安装！",
                    "信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            IntPtr hDev = UsbCtrlFunc.OpenByPath(_devList[0].DevPath);
            // A handle equal to -1 counts as a failed open.
            if (hDev != (IntPtr)(-1))
            {
                byte[] btData = new byte[8];
                if (UsbCtrlFunc.VendorReq(hDev, 0x18, 0, btData, 500) < 0)
                {
                    MessageBox.Show("无可用设备！\n请检查设备电源是否打开、USB连线是否正确连接、驱动是否被正确安装！",
                        "信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    UsbCtrlFunc.CloseHandle(hDev);
                    return;
                }

                int nCounter;
                for (nCounter = 0; nCounter < 5; nCounter++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(100);
                    if (UsbCtrlFunc.VendorReq(hDev, 0x12, 0, btData, 500) < 0)
                    {
                        MessageBox.Show("无可用设备！\n请检查设备电源是否打开、USB连线是否正确连接、驱动是否被正确安装！",
                            "信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        UsbCtrlFunc.CloseHandle(hDev);
                        return;
                    }

                    if ((btData[1] & 0x08) == 0)
                    {
                        break;
                    }
                }

                // The counter reaches 5 only if the bit stayed set on every poll, because a clear
                // bit breaks out of the loop earlier.
                if (nCounter >= 5)
                {
                    MessageBox.Show("无可用设备！\n请检查设备电源是否打开、USB连线是否正确连接、驱动是否被正确安装！",
                        "信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    UsbCtrlFunc.CloseHandle(hDev);
                    return;
                }
            }
            else
            {
                MessageBox.Show("无可用设备！\n请检查设备电源是否打开、USB连线是否正确连接、驱动是否被正确安装！",
                    "信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;             
            }

            // Every check passed: the device is let go, and the form closes with OK for the caller
            // to act on.
            UsbCtrlFunc.CloseHandle(hDev);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
