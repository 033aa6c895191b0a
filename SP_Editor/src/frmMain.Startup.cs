/*
 * Sets up and drives the main editing window: on construction it fills the font-size tables,
 * builds the view, the ruler, the toolbars and the first page, registers the document file type
 * and loads the recent-file list. Page items are kept in _pageItems, and the CurrentPage property
 * indexes that list with _nCurrentPage. Every edit passes through AddUndo, which records an undo
 * entry on the current page and always empties the redo list. The coordinate helpers move points,
 * rectangles and regions between the scrolled, zoomed client area of pnlView and unscaled document
 * space, using AutoScrollPosition and _fZoom, so paint and hit tests land in the same place.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.Data.OleDb;
using System.IO;
using Microsoft.Win32;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using SPControls.MyRichTextBox;
using SPControls;
using FileTypeRegist;
using MyGraphics;
using PrintSetup;
using PageSetup;
using SPDATA;
namespace SP_Editor
{
    public partial class frmMain : Form
    {
        #region
        private ToolStripButtonsController _ctrlToolStripButtons = new ToolStripButtonsController();
        #region  鼠标相关
        private Point _ptPre = new Point(-1, -1);//鼠标按下点
        private Point _ptOrg = new Point(-1, -1);////鼠标按下时的偏移量
        #endregion
        #region  初始化
        /// <summary>
        /// Work-area origin offset; InitialDialog passes a copy of it to the ruler as its margin.
        /// </summary>
        private Point _ptMargin = new Point(10, 10);//工作区的坐标系的偏移量
        private Point _ptOffset = Point.Empty;
        #endregion
        private bool _bNeedChangeFont = true;
        private bool _bNeedChangeView = true;
        #region  工具栏位置
        private Point _ptTlsCommon = Point.Empty;
        private Point _ptTlsInsert = Point.Empty;
        private Point _ptTlsTextPro = Point.Empty;
        private Point _ptTlsTools = Point.Empty;
        private Point _ptTlsLayout = Point.Empty;
        private Point _ptTlsTable = Point.Empty;
        private Point[] _ptTlsPositions = new Point[3];
        private PrintSetup.PTDatas _ptSetup = new PrintSetup.PTDatas();
        #endregion 
        private PageSetup.PGDatas _pgSetup = new PageSetup.PGDatas();
        private PageSetup.PGDatas _pgSetup_Before = new PageSetup.PGDatas();
        private List<GraphicsPath> _lsPagePaths = new List<GraphicsPath>();
        private List<GraphicsPath> _lsPrintAreaPaths = new List<GraphicsPath>();
        private List<GraphicsPath> _lsGridLines = new List<GraphicsPath>();
        private List<GBackground> _lsBackground = new List<GBackground>();
        private ArrayList _gItems = new ArrayList();
        private ArrayList _selectedItems = new ArrayList();
        #region  undo、redo
        /// <summary>
        /// Undo and redo histories; every AddUndo call clears _lsRedo, so any new edit discards the
        /// redo chain, and both counts are pushed to the toolbar buttons.
        /// </summary>
        private List<DataRecord> _lsUndo = new List<DataRecord>();
        private List<DataRecord> _lsRedo = new List<DataRecord>();
        #endregion
        /// <summary>
        /// One GPageItem per page; _pageItems_Before holds deep copies made with Copy after setup,
        /// so later changes to the live items do not alter it.
        /// </summary>
        private ArrayList _pageItems = new ArrayList();
        private ArrayList _pageItems_Before = new ArrayList();
        private int _nHitTest = -1;
        private int _nHitItemIndex = -1;//记录操作项
        /// <summary>
        /// Default size of 10.5, the value paired with the name at index 10 of the font-size table
        /// built in Init.
        /// </summary>
        private float _fCurrentFontSize = 10.5f;
        #region 设备

        private List<DevInfo> _devList = new List<DevInfo>();
        #endregion
        #region  缩放
        /// <summary>
        /// View scale factor; 1 means no scaling, and every converter skips the division or the
        /// matrix in that case.
        /// </summary>
        private float _fZoom = 1f;
        #endregion
        private bool _bWorkComplete = true;//工作台是否完成工作,保存文档时要用
        private bool _bPrintDirection = true;
        private List<PointF> _lsPointTmp = new List<PointF>();
        private bool _bInitializing = true;
        private Color _clrCurrentColor = Color.Black;
        private List<string> _lsLatestFiles = new List<string>();
        private Color _clrPaper = Color.White;
        #endregion
        #region 程序启动

        //以给定的资源构造窗体
        public frmMain(string[] args)
        {
            Application.EnableVisualStyles();
            Application.DoEvents();
            InitializeComponent();
            SystemEvents.TimeChanged += new EventHandler(SystemEvents_TimeChanged);
            Init();
            // All arguments are joined with single spaces and trimmed, so a path split across
            // arguments is rebuilt; args {"C:\My", "Doc"} become "C:\My Doc". Loading itself is
            // only flagged here.
            if (args != null && args.Length > 0)
            {
                string sArgs = "";
                for (int i = 0; i < args.Length; i++)
                {
                    sArgs = sArgs + " " + args[i];
                }
                _strFullDocPath = sArgs.Trim();
                _bNeedForeLoad = true;
            }
            // InitialDialog runs after InitializeComponent and Init, because it uses the designer
            // controls and the page setup.
            InitialDialog();
            CheckFileTypeRegInfo();
            LoadLatestFiles();
        }
        //初始化
        private static void Init()
        {
            // The named sizes are stored in the same order as their point values in fd, so index i
            // of _lstStrFontSize matches index i of _lstFloatFontSize; index 0 pairs with 42 and
            // index 10 with 10.5.
            string[] str = new string[]{"初号","小初","一号","小一","二号","小二","三号","小三","四号","小四","五号","小五","六号","小六",
            "七号","八号"};
            _lstStrFontSize.AddRange(str);
            // The numeric names likewise line up with fd1; both lists hold 21 entries, so the
            // pairing continues after the first 16.
            string[] str1 = new string[]{"5","5.5","6.5","7.5","8","9","10","10.5","11","12","14","16","18","20","22","24","26","28","36","48","72"};         

            _lstStrFontSize.AddRange(str1);

            float[] fd = new float[] { 42, 36, 26, 24, 22, 18, 16, 15, 14, 12, 10.5f, 9, 7.5f, 6.5f, 5.5f, 5 };

            _lstFloatFontSize.AddRange(fd);
            float[] fd1 = new float[] { 5, 5.5f, 6.5f,7.5f,8f,9f,10f,10.5f,11f,12f,14f,16f,18f,
                                        20f,22f,24f,26f,28f,36f,48f,72f};
            _lstFloatFontSize.AddRange(fd1);

        }

        #endregion
        #region//状态
        //状态
        private CurrentJobs CurrentJob
        {
            get
            {
                return _job;
            }
            set
            {
                // The change handler runs on every set, even when the value is the same.
                _job = value;
                CurrentJobChanged(_job);
            }
        }
        #endregion
        #region  坐标系相关
        //当前页
        private GPageItem CurrentPage
        {
            // Throws if _nCurrentPage is outside _pageItems, or if the entry at that index is not
            // a GPageItem.
            get { return (GPageItem)_pageItems[_nCurrentPage]; }
        }
        //视图坐标换为文档坐标
        private Point PtToView(Point pt)
        {
            // AutoScrollPosition is negative once the panel is scrolled, so Math.Abs gives the
            // scrolled distance in pixels; it is divided by the zoom to get document units. Scroll
            // -200 at zoom 2 gives (int)(100 + 0.5) = 100. The point itself is not rescaled.
            int nX, nY;
            Point pt1 = pnlView.AutoScrollPosition;
            nX = Math.Abs(pt1.X);
            nY = Math.Abs(pnlView.AutoScrollPosition.Y);
            if (_fZoom != 1)
            {
                nX = (int)(nX / _fZoom + 0.5f);
                nY = (int)(nY / _fZoom + 0.5f);
            }
            pt.X += nX;
            pt.Y += nY;
            return pt;
        }
        //视图坐标换为文档坐标
        private Point PtToView(Point ptOffset, Point pt)
        {
            int nX, nY;

            // The caller supplies the offset, which is already in document units; no zoom is
            // applied.
            nX = Math.Abs(ptOffset.X);
            nY = Math.Abs(ptOffset.Y);

            pt.X += nX;
            pt.Y += nY;
            return pt;
        }
        //视图坐标换为文档坐标
        private RectangleF RectToView(RectangleF rf)
        {
            float nX, nY;
            Point pt = pnlView.AutoScrollPosition;
            nX = Math.Abs(pt.X);
            nY = Math.Abs(pnlView.AutoScrollPosition.Y);
            // Rounds with +0.5 before truncating: scroll -201 at zoom 2 gives (int)(100.5 + 0.5) =
            // 101.
            if (_fZoom != 1)
            {
                nX = (int)(nX / _fZoom + 0.5f);
                nY = (int)(nY / _fZoom + 0.5f);
            }
            rf.Offset(nX, nY);
            return rf;
        }
        //视图坐标换为文档坐标
        private RectangleF RectToView(Point ptOffset, RectangleF rf)
        {
            // Rectangles are structs, so Offset changes only the local copy that is returned.
            rf.Offset(Math.Abs(ptOffset.X), Math.Abs(ptOffset.Y));
            return rf;
        }
        //视图坐标换为文档坐标
        private Rectangle RectToView(Point ptOffset, Rectangle rt)
        {
            rt.Offset(Math.Abs(ptOffset.X), Math.Abs(ptOffset.Y));
            return rt;
        }

        //文档坐标换为视图坐标
        private RectangleF RectToClient(RectangleF rf)
        {
            // Subtracts the raw scroll pixels and applies no zoom, so the result is in client
            // pixels only when the zoom is 1.
            float nX, nY;
            Point pt = pnlView.AutoScrollPosition;
            nX = Math.Abs(pt.X);
            nY = Math.Abs(pnlView.AutoScrollPosition.Y);
            rf.Offset(-nX, -nY);
            return rf;
        }
        private Rectangle RectToClient(Point ptOffset, Rectangle rt)
        {
            rt.Offset(ptOffset);
            return rt;
        }
        /// <summary>
        /// Translate and Transform change the Region passed in, and the same object is returned, so
        /// the caller's region is changed too.
        /// </summary>
        private Region RegionToView(Region rg)
        {
            float nX, nY;
            Matrix mt;
            Point pt = pnlView.AutoScrollPosition;
            nX = Math.Abs(pt.X);
            nY = Math.Abs(pnlView.AutoScrollPosition.Y);
            if (_fZoom != 1)
            {
                nX = (int)(nX / _fZoom + 0.5f);
                nY = (int)(nY / _fZoom + 0.5f);
            }
            // The region is first divided by the zoom; the translation then happens in document units.
            if (_fZoom != 1)
            {
                mt = new Matrix();
                mt.Scale(1 / _fZoom, 1 / _fZoom);
                rg.Transform(mt);
            }
            rg.Translate(nX, nY);
            return rg;
        }

        private Region RegionToClient(Region rg)
        {
            float nX, nY;
            Matrix mt;
            Point pt = pnlView.AutoScrollPosition;
            nX = Math.Abs(pt.X);
            nY = Math.Abs(pnlView.AutoScrollPosition.Y);
            if (_fZoom != 1)
            {
                nX = (int)(nX / _fZoom + 0.5f);
                nY = (int)(nY / _fZoom + 0.5f);
            }

            // Shifts the region back by the scroll in document units and then scales it to pixels:
            // at zoom 2 with scroll -200, document x 150 becomes 150 - 100 = 50, then 100 client
            // pixels.
            rg.Translate(-nX, -nY);
            if (_fZoom != 1)
            {
                mt = new Matrix();
                mt.Scale(_fZoom, _fZoom);
                rg.Transform(mt);
            }
            return rg;
        }
        private Region RgnToClient(Point ptOffset, Region rgn)
        {
            rgn.Translate(ptOffset.X, ptOffset.Y);
            return rgn;
        }
        #endregion
        #region  undo redo操作
        private void AddUndo(DataRecordType drt, int index, GBase gb)
        {
            lock (this)
            {
                // For update records, an entry is added only if _lsUndo holds no record with the
                // same index, so a series of updates to one item keeps a single record.
                bool b = true;
                if (drt == DataRecordType.DRTObjectChange)
                {
                    foreach (DataRecord dr in _lsUndo)
                    {
                        if (dr.Index == index)
                        {
                            b = false;
                            break;
                        }
                    }
                }
                if (b)
                {
                    DataRecord dr = new DataRecord(drt, index, gb);
                    CurrentPage.AddUndo(dr);
                }
                // Runs for every call, even when no record was added.
                _lsRedo.Clear();
                _lsRedo.TrimExcess();
                SetUndoRedoButtonSate(_lsUndo.Count, _lsRedo.Count);
            }
        }
        private void AddUndo(DataRecordType drt, ArrayList items)
        {
            lock (this)
            {
                DataRecord dr = new DataRecord(drt);
                foreach (GBase gb in items)
                {
                    // IndexOf gives -1 for an item that is not in _gItems. A copy is stored, so
                    // later edits to the live item do not alter the record.
                    dr.IndexList.Add(_gItems.IndexOf(gb));
                    dr.ItemList.Add(gb.Copy());
                }
                dr.Sort();
                CurrentPage.AddUndo(dr);
                _lsRedo.Clear();
                _lsRedo.TrimExcess();
                SetUndoRedoButtonSate(_lsUndo.Count, _lsRedo.Count);
            }
        }
        private void AddUndo(DataRecordType drt, object[] items)
        {
            lock (this)
            {
                // Wraps the array and hands it to the ArrayList overload, so both overloads
                // produce the same kind of record.
                ArrayList lsGitems = new ArrayList();
                lsGitems.AddRange(items);
                AddUndo(drt, lsGitems);
            }
        }
        /// <summary>
        /// Records the items taken off a page (dr: their indices and copies) as one step of that
        /// page's undo list, as DeleteSelectedItems records its own; nothing if none were taken.
        /// </summary>
        private void AddUndo(GPageItem page, DataRecord dr)
        {
            if (dr.IndexList.Count == 0)
                return;
            dr.Sort();
            page.AddUndo(dr);
            page.RedoData.Clear();
            SetUndoRedoButtonSate(_lsUndo.Count, _lsRedo.Count);
        }
        private void ClearUndoRedo()
        {
            _lsUndo.Clear();
            // TrimExcess releases the list storage as well as the items before the forced
            // collection.
            _lsUndo.TrimExcess();
            _lsRedo.Clear();
            _lsRedo.TrimExcess();
            GC.Collect();
            SetUndoRedoButtonSate(_lsUndo.Count, _lsRedo.Count);
        }
        #endregion
        #region
        //初始化界面
        private void InitialDialog()
        {
            this.exRichTextBox.Visible = false;
            ZoomScaling(1);
            ChangeMinViewZoomState(3);
            this.splBottom.Panel2Collapsed = true;
            this.tsbComZoom.SelectedIndex = 3;
            // The page setup must be loaded before the offset, the scroll range and the page paths
            // are derived from it.
            LoadPageSetup();
            _pgSetup.PageDirection = true;
            // Keeps a separate clone, so later edits to _pgSetup do not alter _pgSetup_Before.
            _pgSetup_Before = _pgSetup.Clone();
            _ptOffset = Point.Round(_pgSetup.GetOffsetInPoint());
            ResetViewScrollRang(_pgSetup.GetPageSizeInPoint().ToSize());//设置视图大小
            CreatePagePaths(_pgSetup);
            // Cursors must be loaded before _csrNone is assigned to pnlView below.
            LoadCursor();
            _ruler = new Ruler(pnlClient);

            _ruler.Margin = new Point(_ptMargin.X, _ptMargin.Y);

            this.pnlClient.Dock = DockStyle.Fill;
            this.pnlView.Dock = DockStyle.Fill;
            this.pnlView.Cursor = _csrNone;
            this.splForm.Dock = DockStyle.Fill;
            this.splForm.Panel2MinSize = 180;
            this.splBottom.Dock = DockStyle.Fill;
            this.splView.Dock = DockStyle.Fill;
            this.splView.Panel2Collapsed = true;
            this.splDataBase.Dock = DockStyle.Fill;
            this.tsbDbCaptionCmb.SelectedIndex = 0;
            // The window takes 80% of the working-area width and 85% of its height, with a floor
            // of 480 by 320; a 1920-pixel-wide area gives 1536.
            this.Width = Math.Max(480, (int)(System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width * 0.8f));
            this.Height = Math.Max(320, (int)(System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height * 0.85f));
            tspTop.Dock = DockStyle.Top;
            tspBottom.Dock = DockStyle.Bottom;

            //工具栏
            InitToolBars();
            SetFocus2View();

            // Preview layout: with pnlPreview 196 wide, width is 180, so r starts as (18,7,160,82)
            // and Inflate shrinks it to (22,9,152,78).
            int width = pnlPreview.Width - 16;

            //初始化
            GPageItem p = new GPageItem();
            p.Parent = pnlView;
            p.SourceRect = GetSourceRect(_pgSetup);
            Rectangle r = new Rectangle(18, 7, width - 20, width / 2 - 8);
            r.Inflate(-4, -2);
            p.DestRect = r;
            p.Background = CreateBackground(_pgSetup);
            p.RefreshPreview();
            _pageItems.Add(p);
            _pageItems_Before.Clear();
            IsSendTopOrBottom = false;
            // Deep copies of each page are made with Copy; the new GPageItem created just before
            // each copy is replaced and never used.
            for (int i = 0; i < _pageItems.Count; i++)
            {
                GPageItem pTemp = new GPageItem();
                pTemp = ((GPageItem)_pageItems[i]).Copy();
                _pageItems_Before.Add(pTemp);
            }
            // Comes last, because CurrentPage reads _pageItems, which now holds the first page.
            SetCurrentPage(0);
        }
        //加载鼠标形状
        private void LoadCursor()
        {
            try
            {
                // Cursors are loaded from resources embedded next to this form's type. If one
                // fails, the message goes to the console and every cursor after it stays
                // unassigned.
                _csrNone = new Cursor(this.GetType(), "res.csrNone.cur");//普通状态选择
                _csrMove = new Cursor(this.GetType(), "res.csrMove.cur");//文字移动
                _csrRotate = new Cursor(this.GetType(), "res.csrRotate.cur");//文字旋转
                _csrRotating = new Cursor(this.GetType(), "res.csrRotating.cur");//文字旋转状态
                _csrCell = new Cursor(this.GetType(), "res.csrCell.cur");//单元格
                _csrRow = new Cursor(this.GetType(), "res.csrRow.cur");//表格
                _csrColumn = new Cursor(this.GetType(), "res.csrColumn.cur");//表格 
                _csrDrag = new Cursor(this.GetType(), "res.csrDrag.cur");//拖动 
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
        }
        private void CheckFileTypeRegInfo()
        {
            try
            {
                string path = System.Windows.Forms.Application.ExecutablePath;
                // Returns early only when the extension is registered and points at this
                // executable; otherwise it registers again, so moving the program re-points the
                // file type.
                if (FileTypeRegister.FileTypeRegistered(FILE_EXTERNSION) && FileTypeRegister.GetFileTypeRegInfo(FILE_EXTERNSION).FileExePath == path) { return; }
                string exeName = System.IO.Path.GetFileName(path);
                path = System.Windows.Forms.Application.StartupPath;
                FileTypeInfo fileTypeTemp = null;
                // The icon file next to the executable is used when it exists; otherwise an empty
                // icon path is registered. Any exception from registration is swallowed.
                if (!System.IO.File.Exists(System.IO.Path.Combine(path, "docico.ico")))
                {
                    fileTypeTemp = new FileTypeInfo("", System.IO.Path.Combine(path, exeName));
                }
                else
                {
                    fileTypeTemp = new FileTypeInfo(System.IO.Path.Combine(path, "docico.ico"), System.IO.Path.Combine(path, exeName));
                }
                FileTypeRegister.RegisterFileType(fileTypeTemp);
            }
            catch { }
        }
        private bool CheckFont()
        {
            FontFamily[] ff = FontFamily.Families;
            List<string> ls = new List<string>();
            foreach (FontFamily f in ff) { ls.Add(f.Name); }
            // Names must match exactly. All four families must be installed for the method to
            // return true.
            if (ls.IndexOf("SP Face 1") == -1) { return false; }
            if (ls.IndexOf("SP Face 2") == -1) { return false; }
            if (ls.IndexOf("SP Face 3") == -1) { return false; }
            if (ls.IndexOf("SP Face 4") == -1) { return false; }
            return true;
        }
        private void SetFocus2View()
        {
            this.ActiveControl = pnlView;
        }

        #region 按键
        // The keys held down, kept by frmMain_KeyDown/KeyUp (the form previews every key).
        private static HashSet<Keys> _keysDown = new HashSet<Keys>();
        public static bool IsKeyDown(int key)
        {
            return IsKeyDown((Keys)key);
        }
        public static bool IsKeyDown(Keys key)
        {
            // The modifiers are read from Control.ModifierKeys, the other keys from _keysDown.
            switch (key)
            {
                case Keys.ShiftKey: return (Control.ModifierKeys & Keys.Shift) != 0;
                case Keys.ControlKey: return (Control.ModifierKeys & Keys.Control) != 0;
                case Keys.Menu: return (Control.ModifierKeys & Keys.Alt) != 0;
            }
            return _keysDown.Contains(key);
        }
        #endregion
        private void InvalidateView(Region rgn)
        {
            // The region is in document units, so it is mapped to client pixels before
            // invalidating; the conversion changes rgn itself.
            pnlView.Invalidate(RegionToClient(rgn));
        }
        #endregion
        #region 路径

        private GraphicsPath CreateRoundRectPath(RectangleF rect, SizeF szEllipse)
        {
            // Clamps the corner size so the arcs cannot exceed the rectangle; 0,0,100,50 with a
            // 200x20 ellipse becomes 100x20.
            if (szEllipse.Width > rect.Width) { szEllipse.Width = rect.Width; }
            if (szEllipse.Height > rect.Height) { szEllipse.Height = rect.Height; }
            GraphicsPath gpRound = new GraphicsPath();
            gpRound.StartFigure();
            // The path runs clockwise from the end of the top-left corner. For 0,0,100,50 with a
            // 20x20 ellipse, the top edge runs from x 10 to 90, then the first arc fills
            // (80,0,20,20).
            gpRound.AddLine(new PointF(rect.Left + szEllipse.Width / 2, rect.Top), new PointF(rect.Right - szEllipse.Width / 2, rect.Top));
            gpRound.AddArc(new RectangleF(rect.Right - szEllipse.Width, rect.Top, szEllipse.Width, szEllipse.Height), 270, 90);

            gpRound.AddLine(new PointF(rect.Right, rect.Top + szEllipse.Height / 2), new PointF(rect.Right, rect.Bottom - szEllipse.Height / 2));
            gpRound.AddArc(new RectangleF(rect.Right - szEllipse.Width, rect.Bottom - szEllipse.Height, szEllipse.Width, szEllipse.Height), 0, 90);

            gpRound.AddLine(new PointF(rect.Right - szEllipse.Width / 2, rect.Bottom), new PointF(rect.Left + szEllipse.Width / 2, rect.Bottom));
            gpRound.AddArc(new RectangleF(rect.Left, rect.Bottom - szEllipse.Height, szEllipse.Width, szEllipse.Height), 90, 90);

            gpRound.AddLine(new PointF(rect.Left, rect.Bottom - szEllipse.Height / 2), new PointF(rect.Left, rect.Top + szEllipse.Height / 2));
            // The last arc ends where the first line began, closing the outline without a
            // CloseFigure call.
            gpRound.AddArc(new RectangleF(rect.Location, szEllipse), 180, 90);
            return gpRound;
        }
        private GraphicsPath CreateGraphicsPath(RectangleF rf)
        {
            GraphicsPath gp = new GraphicsPath();
            // A single closed rectangle figure, used for area paths.
            gp.AddRectangle(rf);
            gp.CloseFigure();
            return gp;
        }
        private GraphicsPath CreateGraphicsPath(PointF pf1, PointF pf2)
        {
            GraphicsPath gp = new GraphicsPath();
            // An open two-point path; it has no fill area, only a stroke.
            gp.AddLine(pf1, pf2);
            return gp;
        }
        #endregion
    }
}
