/*
 * Declares the state of the editor's main window: Win32 scroll request codes, a GUID string,
 * version number and extension for its document files, mouse and drag flags, the text, table and
 * hit item under edit, custom cursors, cut/copy/paste state bits, a database connection with a
 * working table, matrix and find/replace dialog slots, and the designer field for every menu,
 * toolbar, split panel, page setup control and file dialog. All of it is instance state of the
 * partial frmMain class, so every other declaration of the class reads and writes these same
 * fields. The only code that runs here is the field initializers. They create the job tracker, the
 * color drop-down and the Word control when the form is constructed, before its constructor body
 * runs.
 */
using System;

using System.ComponentModel;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;

using System.IO;

using SPControls;
using MyGraphics;
using SPDATA;

using System.Resources;
using Microsoft.Win32;
using System.Data.OleDb;


namespace SP_Editor
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Win32 scroll request codes, as carried in the low word of WM_VSCROLL and WM_HSCROLL.
        /// Vertical and horizontal names share values (SB_LINEUP and SB_LINELEFT are both 0), so a
        /// switch can't use both names as separate case labels, because duplicate case values don't
        /// compile. The scroll message that carried the code decides whether it means up/down or
        /// left/right.
        /// </summary>
        public const int SB_LINEUP = 0;
        public const int SB_LINELEFT = 0;
        public const int SB_LINEDOWN = 1;
        public const int SB_LINERIGHT = 1;
        public const int SB_PAGEUP = 2;
        public const int SB_PAGELEFT = 2;
        public const int SB_PAGEDOWN = 3;
        public const int SB_PAGERIGHT = 3;
        /// <summary>
        /// SB_THUMBTRACK arrives repeatedly while the thumb is dragged, and SB_THUMBPOSITION
        /// arrives once when it is released. In both cases the thumb position is in the high word
        /// of the message's wParam.
        /// </summary>
        public const int SB_THUMBPOSITION = 4;
        public const int SB_THUMBTRACK = 5;
        public const int SB_TOP = 6;
        public const int SB_LEFT = 6;
        public const int SB_BOTTOM = 7;
        public const int SB_RIGHT = 7;
        /// <summary>
        /// Sent after a scroll action finishes, so a handler can defer costly work until here
        /// instead of doing it on every step.
        /// </summary>
        public const int SB_ENDSCROLL = 8;

        /// <summary>
        /// Kept as a string const, not a Guid, so any comparison against it is a string comparison
        /// that depends on case and format (lowercase with hyphens here). Parsing both sides with
        /// Guid.Parse would compare by value instead.
        /// </summary>
        private const string FILE_GUID_SP = "a9f20dea-bbff-4459-a8a3-a10805d1f8ec";
        /// <summary>
        /// A float literal. 0.9f is not exactly 0.9; it widens to about 0.899999976, so comparing
        /// it with the double 0.9 gives false. Compare it against another float, or use a
        /// tolerance.
        /// </summary>
        private const float FILE_VERSION_NUMBER = 0.9f;

        /// <summary>
        /// Includes the leading dot, which is the form Path.GetExtension returns, so the two can be
        /// compared directly: GetExtension of "a.sps" gives ".sps". An ordinal compare is case
        /// sensitive, so ".SPS" only matches when case is ignored.
        /// </summary>
        private const string FILE_EXTERNSION = ".sps";
        /// <summary>
        /// _bMouseDown and _bMouseMove are plain flags that start false. They keep whatever was
        /// last stored in them and are not tied to Control.MouseButtons.
        /// </summary>
        private bool _bMouseDown;
        private bool _bMouseMove;
        /// <summary>
        /// Null until something assigns it; no field initializer creates a ruler.
        /// </summary>
        private Ruler _ruler;
        

        /// <summary>
        /// A FileStream held in a field keeps its operating system handle, and any sharing lock set
        /// by its FileShare mode, until Close or Dispose is called. If the reference is overwritten
        /// without disposing the stream, the old handle stays open until finalization.
        /// </summary>
        private System.IO.FileStream _fsCurrentFile;

        /// <summary>
        /// _curGText, _curHitItem and _curGTable are separate fields. The current text, the last
        /// hit item and the current table can each be null or set on their own, so each one needs
        /// its own null check.
        /// </summary>
        private GText _curGText;
        private GBase _curHitItem;
        private GTable _curGTable;
        private bool IsSendTopOrBottom = false;     //置于顶层或底层的标志

        /// <summary>
        /// _nCurrentPage and _nCertainPage are plain ints that start at 0 before anything assigns
        /// them.
        /// </summary>
        private int _nCurrentPage;
        private int _nCertainPage;

        /// <summary>
        /// Starts false; it is separate from _bMouseDown, so a press and the start of a drag are
        /// tracked as different states.
        /// </summary>
        private bool _bBeginDrag;

        /// <summary>
        /// Seven custom cursors, all null until assigned. A Cursor wraps an operating system
        /// handle, so cursors built from files or streams hold that handle until they are disposed.
        /// </summary>
        private Cursor _csrNone;
        private Cursor _csrMove;
        private Cursor _csrRotate;
        private Cursor _csrRotating;
        private Cursor _csrCell;
        private Cursor _csrRow;
        private Cursor _csrColumn;

        /// <summary>
        /// new Keys() is the enum's zero value, Keys.None, so no key is recorded at start. Keys
        /// mixes key codes with modifier bits: masking with Keys.KeyCode gives the key and masking
        /// with Keys.Modifiers gives Shift, Control and Alt.
        /// </summary>
        private Keys _keyPressed = new Keys();

        /// <summary>
        /// Created by a field initializer, so the object exists before the constructor body runs
        /// and is never null at that point.
        /// </summary>
        private CurrentJobs _job = new CurrentJobs();

        private int _nSizeMode = 0;         //0--默认，单位mm， 1--象素， 2--位置
        /// <summary>
        /// Created with the form and not one of the designer fields, so its setup has to be done in
        /// code rather than in the designer.
        /// </summary>
        private ColorDropDown colorDropDown = new ColorDropDown();

        private Boolean _bNeedForeLoad = false; //开启时需要从外部读入

        /// <summary>
        /// The first three flags are distinct powers of two, so they combine with |, and the
        /// all-states value is 1|2|4 = 7. Test one bit with (state &amp; SET_COPY_STATE_FLAG) != 0.
        /// For example, state 5 (cut plus paste) gives 5 &amp; 2 = 0, so copy is not set.
        /// </summary>
        private const int SET_CUT_STATE_FLAG = 1;       //置剪切状态
        private const int SET_COPY_STATE_FLAG = 2;      //置复制状态
        private const int SET_PASTE_STATE_FLAG = 4;     //置粘贴状态
        private const int SET_ALL_STATE_FLAG = 7;       //置全三种状态

        //MSWord
        private WinWordControl winWordControl1 = new WinWordControl();

        /// <summary>
        /// DbConnection resolves from one of the imported namespaces or from SP_Editor, not from
        /// System.Data.Common, which this file doesn't import. It and _dtTmpTable both start null,
        /// so any code that reads them must check for null until a connection and a table have been
        /// assigned.
        /// </summary>
        private DbConnection _dbConnection = null;
        private DataTable _dtTmpTable = null;

        /// <summary>
        /// Starts at 0, the first field position, before anything is chosen.
        /// </summary>
        private int _nDbOrgIndex = 0;       //数据库原始字段索引

        private int Matrix_Get_Point;                             //获取点击时的坐标点
        private MatrixActionType _mtAction;                     //记录操作类型

        private bool _bKilled;                                  //是否已经关闭了所有的对话窗口

        /// <summary>
        /// ffr and fm have no access modifier, so they are private by default. Both start null
        /// until a dialog is created and assigned to them.
        /// </summary>
        frmFindReplace ffr;                                     //查找/替换对话窗口
        frmMatrix fm;                                           //矩阵设置对话窗口

        /// <summary>
        /// Designer container for non-visual components. Components added to it are disposed
        /// together when the container is disposed.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// tspTop and tspBottom are ToolStripPanels. ToolStrips hosted in a ToolStripPanel can be
        /// rearranged into rows, and moved between panels, at run time.
        /// </summary>
        private ToolStripPanel tspTop;
        /// <summary>
        /// Designer fields are grouped by prefix. mnu and mni fields are ToolStripMenuItem menu
        /// entries. tsb fields are toolbar items, mostly buttons but also combo boxes, split
        /// buttons and some drop-down entries. tls fields are the ToolStrips. pop fields belong to
        /// the ContextMenuStrip menus.
        /// </summary>
        private ToolStripMenuItem mnuFile;
        private ToolStripMenuItem mniFileNew;
        private ToolStripMenuItem mniFileOpen;
        private ToolStripMenuItem mniFileImport;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem mniFileSave;
        private ToolStripMenuItem mniFileSaveAs;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem mniFilePageSetup;
        private ToolStripMenuItem mniFilePrint;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem mniFileExit;
        private ToolStripMenuItem mnuEdit;
        private ToolStripMenuItem mniEditCut;
        private ToolStripMenuItem mniEditCopy;
        private ToolStripMenuItem mniEditPaste;
        private ToolStripMenuItem mniEditDelete;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem mniEditSelectAll;
        private ToolStripMenuItem mnuView;
        private ToolStripMenuItem mniViewToolBar;
        private ToolStripMenuItem mniViewTlbCommon;
        private ToolStripMenuItem mniViewTlbTools;
        private ToolStripMenuItem mniViewTlbTextPro;
        private ToolStripMenuItem mniViewTlbLayout;
        private ToolStripMenuItem mniViewTlbTable;
        private ToolStripMenuItem mniViewTlbInsert;
        private ToolStripMenuItem mnuInsert;
        private ToolStripMenuItem mniInsertBarCode;
        private ToolStripMenuItem mniInsertPageFrame;
        private ToolStripMenuItem mniInsertDateTime;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem mniInsertSymbol;
        private ToolStripMenuItem mnuTable;
        private ToolStripMenuItem mniTableInsert;
        private ToolStripMenuItem mniTableInsTable;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem mniTableInsRow;
        private ToolStripMenuItem mniTableInsColumn;
        private ToolStripMenuItem mniTableDelete;
        private ToolStripMenuItem mniTableDelRow;
        private ToolStripMenuItem mniTableDelColumn;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem mniTableDelTable;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem mniTableUniteCells;
        private ToolStripMenuItem mniTableSplitCell;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem mniTableAttribute;
        private ToolStripMenuItem mnuHelp;
        private ToolStripMenuItem mniHelpHelp;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem mniHelpAbout;
        /// <summary>
        /// Each tls ToolStrip is a separate toolbar. Its tsb items are the buttons listed right
        /// after it, up to the next tls field.
        /// </summary>
        private ToolStrip tlsCommon;
        private ToolStripButton tsbComNew;
        private ToolStripButton tsbComOpen;
        private ToolStripButton tsbComSave;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripButton tsbComCut;
        private ToolStripButton tsbComCopy;
        private ToolStripButton tsbComPaste;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripButton tsbComPageSetup;
        private ToolStripMenuItem tsmComNew;
        private MenuStrip mnsMain;
        private ToolStripButton tsbComPrint;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStrip tlsTextPro;
        private ToolStripButton tsbTextBold;
        /// <summary>
        /// The font name and size boxes are ToolStripComboBox controls, whose Text is a string. A
        /// typed size must be parsed into a number, and text that isn't numeric fails to parse.
        /// </summary>
        private ToolStripComboBox tsbTextFontNameCmb;
        private ToolStripComboBox tsbTextFontSizeCmb;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripButton tsbTextItalic;
        private ToolStripButton tsbTextUnderLine;
        private ToolStripSeparator toolStripSeparator15;
        private ToolStripButton tsbTextRim;
        /// <summary>
        /// A drop-down button opens its menu on any click. tsbTextShadowNone through
        /// tsbTextShadowDiagonalCross are entries of that kind, declared further down.
        /// </summary>
        private ToolStripDropDownButton tsbTextShadow;
        /// <summary>
        /// A split button raises ButtonClick when its main part is clicked and opens its drop-down
        /// only from the arrow. A handler on Click alone reacts to both.
        /// </summary>
        private ToolStripSplitButton tsbTextColor;
        private ToolStrip tlsTable;
        /// <summary>
        /// The insert and delete split buttons are paired with the ToolStripDropDownMenu fields
        /// tsmTableInsert and tsmTableDelete, whose tsm items hold the row, column and table
        /// choices.
        /// </summary>
        private ToolStripSplitButton tsbTableInsert;
        private ToolStripDropDownMenu tsmTableInsert;
        private ToolStripMenuItem tsmTableInsTable;
        private ToolStripSeparator toolStripSeparator16;
        private ToolStripMenuItem tsmTableInsRow;
        private ToolStripMenuItem tsmTableInsColumn;
        private ToolStripDropDownMenu tsmTableDelete;
        private ToolStripMenuItem tsmTableDelRow;
        private ToolStripMenuItem tsmTableDelTable;
        private ToolStripSeparator toolStripSeparator17;
        private ToolStripMenuItem tsmTableDelColumn;
        private ToolStripSplitButton tsbTableDelete;
        private ToolStripSeparator toolStripSeparator18;
        private ToolStripButton tsbTableUniteCells;
        private ToolStripButton tsbTableSplitCell;
        private ToolStripSeparator toolStripSeparator19;
        /// <summary>
        /// tsdTableAlignment is an ItemPicker holding nine tsbTableAli buttons, one for each cell
        /// of a 3 by 3 grid: top, center and bottom rows crossed with left, center and right
        /// columns.
        /// </summary>
        private ItemPicker tsdTableAlignment;
        private ToolStripButton tsbTableAliTopLeft;
        private ToolStripButton tsbTableAliTopCenter;
        private ToolStripButton tsbTableAliTopRight;
        private ToolStripButton tsbTableAliCenterLeft;
        private ToolStripButton tsbTableAliCenterCenter;
        private ToolStripButton tsbTableAliCenterRight;
        private ToolStripButton tsbTableAliBottomLeft;
        private ToolStripButton tsbTableAliBottomCenter;
        private ToolStripButton tsbTableAliBottomRight;
        private ToolStripButton tsbTableAttribute;
        private ToolStrip tlsInsert;
        private ToolStripButton tsbInsertBarCode;
        private ToolStripButton tsbInsertPageFrame;
        private ToolStripButton tsbInsertDateTime;
        private ToolStripSeparator toolStripSeparator20;
        private ToolStripButton tsbInsertSymbol;
        /// <summary>
        /// The status strip holds three labels: tslInformation, tslCAP and tslNUM.
        /// </summary>
        private StatusStrip stsMain;
        private ToolStripStatusLabel tslInformation;
        private ToolStripStatusLabel tslCAP;
        private ToolStripStatusLabel tslNUM;
        private ToolStripPanel tspBottom;
        private ToolStrip tlsTools;
        private ToolStripButton tsbToolsText;
        private ToolStripSeparator toolStripButton1;
        private ToolStripButton tsbToolsLine;
        private ToolStripButton tsbToolsRectangle;
        private ToolStripButton tsbToolsEllipse;
        private ToolStrip tlsLayout;
        private ToolStripButton tsbLayoutLeft;
        private ToolStripButton tsbLayoutLRCenter;
        private ToolStripButton tsbLayoutRight;
        private ToolStripSeparator toolStripSeparator21;
        private ToolStripButton tsbLayoutTop;
        private ToolStripButton tsbLayoutTBCenter;
        private ToolStripButton tsbLayoutBottom;
        private ToolStripSeparator toolStripSeparator22;
        private ToolStripButton tsbLayoutHCenter;
        private ToolStripButton tsbLayoutVCenter;
        private ToolStripSeparator toolStripSeparator23;
        private ToolStripButton tsbLayoutSend2Top;
        private ToolStripButton tsbLayoutSend2Bottom;
        private Panel pnlClient;
        private Panel pnlPreview;
        private ToolStripSeparator toolStripSeparator24;
        private ToolStripMenuItem mniViewRuler;
        private CustomPanel pnlView;
        /// <summary>
        /// The file dialogs (save, open, Excel, image, database, ET and SPF) are separate
        /// instances. Each keeps its own FileName, filter and initial folder between uses, so
        /// settings made on one don't carry over to another.
        /// </summary>
        private SaveFileDialog saveFileDialog;
        private OpenFileDialog openFileDialog;
        private ImageList imlTlsTable;
        private OpenFileDialog openExcelFile;
        /// <summary>
        /// popPreview offers one new page, several new pages, and removal of a page or of a
        /// background.
        /// </summary>
        private ContextMenuStrip popPreview;
        private ToolStripMenuItem popPreviewNewPage;
        private ToolStripMenuItem popPreviewNewPages;
        private ToolStripSeparator toolStripSeparator25;
        private ToolStripMenuItem popPreviewRemovePage;
        private OpenFileDialog openImage;
        private ContextMenuStrip popText;
        private ToolStripMenuItem popTextCut;
        private ToolStripMenuItem popTextCopy;
        private ToolStripMenuItem popTextPaste;
        /// <summary>
        /// Many popCom entries come as All/Current/Back triplets under one parent item, for example
        /// popComFontAll, popComFontCurrent and popComFontBack under popComFont. The same pattern
        /// holds for location, row spacing, text justification, text direction and each layout
        /// direction.
        /// </summary>
        private ContextMenuStrip popCommon;
        private ToolStripMenuItem popComFont;
        private ToolStripMenuItem popComFontAll;
        private ToolStripMenuItem popComFontCurrent;
        private ToolStripMenuItem popComFontBack;
        private ToolStripSeparator toolStripSeparator27;
        private ToolStripMenuItem popComLocation;
        private ToolStripMenuItem popComLocationAll;
        private ToolStripMenuItem popComLocationCurrent;
        private ToolStripMenuItem popComLocationBack;
        private ToolStripMenuItem popPreviewRemoveBack;
        /// <summary>
        /// popPageFrame holds an automatic entry plus a clear entry, which splits into its own
        /// All/Current/Back items.
        /// </summary>
        private ContextMenuStrip popPageFrame;
        private ToolStripMenuItem popPageFrameAuto;
        private ToolStripSeparator toolStripSeparator26;
        private ToolStripButton tsbToolsImage;
        private ToolStripSeparator toolStripSeparator30;
        private ToolStripMenuItem popTextJustification;
        private ToolStripMenuItem popTextRowSpacing;
        private ToolStripSeparator toolStripSeparator31;
        private ToolStripMenuItem popTextDelete;
        /// <summary>
        /// Undo and redo appear twice, as toolbar buttons and as Edit menu entries, so both must
        /// stay enabled or disabled together.
        /// </summary>
        private ToolStripButton tsbComUndo;
        private ToolStripButton tsbComRedo;
        private ToolStripSeparator toolStripSeparator32;
        private ToolStripMenuItem mniEditUndo;
        private ToolStripMenuItem mniEditRedo;
        private ToolStripSeparator toolStripSeparator33;
        private ToolStripButton tsbToolsBarbola;
        private ToolStripMenuItem popComRowSpacing;
        private ToolStripMenuItem popComTextJust;
        private ToolStripMenuItem popComRS;
        private ToolStripMenuItem popComRSAll;
        private ToolStripMenuItem popComRSCurrent;
        private ToolStripMenuItem popComRSBack;
        private ToolStripMenuItem popComTJ;
        private ToolStripMenuItem popComTJAll;
        private ToolStripMenuItem popComTJCurrent;
        private ToolStripMenuItem popComTJBack;
        private ToolStripSeparator popComSeparator1;
        private ToolStripButton tsbTextVertical;
        private ToolStripSeparator toolStripSeparator34;
        private ToolStripButton tsbToolsSelect;
        private ToolStripSeparator toolStripSeparator35;
        private ToolStripSeparator toolStripSeparator36;
        private ToolStripMenuItem popTextDirection;
        private ToolStripMenuItem popTextSymbol;
        private ToolStripMenuItem popTextSelect;
        private ToolStripSeparator toolStripSeparator37;
        private ToolStripMenuItem popComTextDirection;
        private ToolStripMenuItem popComTD;
        private ToolStripMenuItem popComTDAll;
        private ToolStripMenuItem popComTDCurrent;
        private ToolStripMenuItem popComTDBack;
        /// <summary>
        /// popTable combines clipboard actions, unite and split, row and column insert/delete,
        /// justification, row spacing and a property entry in one context menu.
        /// </summary>
        private ContextMenuStrip popTable;
        private ToolStripMenuItem popTableCut;
        private ToolStripMenuItem popTableCopy;
        private ToolStripMenuItem popTablePaste;
        private ToolStripSeparator toolStripSeparator28;
        private ToolStripMenuItem popTableUnite;
        private ToolStripMenuItem popTableSplit;
        private ToolStripSeparator toolStripSeparator29;
        private ToolStripMenuItem popTableInsert;
        private ToolStripMenuItem popTableInsRow;
        private ToolStripMenuItem popTableInsColumn;
        private ToolStripMenuItem popTableDelete;
        private ToolStripMenuItem popTableDelRow;
        private ToolStripMenuItem popTableDelColumn;
        private ToolStripSeparator toolStripSeparator38;
        private ToolStripMenuItem popTableTextJustification;
        private ToolStripMenuItem popTableRowSpacing;
        private ToolStripMenuItem popTableBS;
        private ToolStripMenuItem popTableProperty;
        private ToolStripMenuItem mniTableBS;
        private ToolStripMenuItem popTalbeSelect;
        private ToolStripSeparator toolStripSeparator39;
        /// <summary>
        /// Zoom is entered through a ToolStripComboBox, so its text also needs parsing before use,
        /// just like the font size.
        /// </summary>
        private ToolStripComboBox tsbComZoom;
        private ToolStripSeparator toolStripSeparator40;
        private ToolStripMenuItem mniTableRowHeight;
        private ToolStripMenuItem mniTableColumnWidth;
        private ToolStripMenuItem mniTableRHSpecify;
        private ToolStripMenuItem mniTableRHFit;
        private ToolStripMenuItem mniTableCWSpecify;
        private ToolStripMenuItem mniTableCWFit;
        private ToolStripMenuItem mniEditCopyTo;
        private ToolStripMenuItem mniEditCopyToOther;
        private ToolStripMenuItem mniEditCopyToBack;
        private ToolStripSeparator toolStripSeparator41;
        private ToolStripMenuItem popPageFrameClear;
        private ToolStripMenuItem popPageFrameClearAll;
        private ToolStripMenuItem popPageFrameClearCurrent;
        private ToolStripMenuItem popPageFrameClearBack;
        private ToolStripButton tsbComPreview;
        private ToolStripMenuItem mniFilePreview;
        private ToolStripMenuItem mniInsertObject;
        /// <summary>
        /// popImage has a single scale entry with All/Current/Back items named popImgScale rather
        /// than popImageScale.
        /// </summary>
        private ContextMenuStrip popImage;
        private ToolStripMenuItem popImageScale;
        private ToolStripMenuItem popImgScaleAll;
        private ToolStripMenuItem popImgScaleCurrent;
        private ToolStripMenuItem popImgScaleBack;
        private ToolStripSeparator toolStripSeparator42;
        private ToolStripButton tsbInsertPortrait;
        private ToolStripSeparator toolStripSeparator43;
        private ToolStripMenuItem mniInsertPicture;
        private ToolStripMenuItem mniInsPicBarbola;
        private ToolStripMenuItem mniInsPicFromFile;
        private ToolStripMenuItem mniInsPicPortrait;
        private ToolStripSeparator toolStripSeparator44;
        /// <summary>
        /// These layout buttons are matched by the popComLay context items and the mniLayOutAlign
        /// menu items, so each alignment is reachable from three places.
        /// </summary>
        private ToolStripButton tsbLayoutHLeft;
        private ToolStripSeparator toolStripSeparator45;
        private ToolStripButton tsbLayoutHRight;
        private ToolStripButton tsbLayoutVTop;
        private ToolStripButton tsbLayoutVBottom;
        /// <summary>
        /// Six layout directions (horizontal left, center and right; vertical top, center and
        /// bottom) each have their own All/Current/Back triplet under popComLayout.
        /// </summary>
        private ToolStripMenuItem popComLayout;
        private ToolStripMenuItem popComLayHLeft;
        private ToolStripMenuItem popComLayHCenter;
        private ToolStripMenuItem popComLayHCenterAll;
        private ToolStripMenuItem popComLayHCenterCurrent;
        private ToolStripMenuItem popComLayHCenterBack;
        private ToolStripMenuItem popComLayVCenter;
        private ToolStripMenuItem popComLayVCenterAll;
        private ToolStripMenuItem popComLayVCenterCurrent;
        private ToolStripMenuItem popComLayVCenterBack;
        private ToolStripMenuItem popComLayHLeftAll;
        private ToolStripMenuItem popComLayHLeftCurrent;
        private ToolStripMenuItem popComLayHLeftBack;
        private ToolStripMenuItem popComLayHRight;
        private ToolStripMenuItem popComLayHRightAll;
        private ToolStripMenuItem popComLayHRightCurrent;
        private ToolStripMenuItem popComLayHRightBack;
        private ToolStripSeparator toolStripSeparator46;
        private ToolStripMenuItem popComLayVTop;
        private ToolStripMenuItem popComLayVBottom;
        private ToolStripMenuItem popComLayVTopAll;
        private ToolStripMenuItem popComLayVTopCurrent;
        private ToolStripMenuItem popComLayVTopBack;
        private ToolStripMenuItem popComLayVBottomAll;
        private ToolStripMenuItem popComLayVBottomCurrent;
        private ToolStripMenuItem popComLayVBottomBack;
        private ToolStripButton tsbInsertSigns;
        private ToolStripMenuItem mniInsPicSigns;
        private ToolStripButton tsbInsertCalendar;
        private ToolStripMenuItem mniInsertCalendar;
        private ToolStripButton tsbInsertMakePicture;
        private ToolStripMenuItem mniInsPicMakePicture;
        private ToolStripButton tsbInsertFlowText;
        private ToolStripMenuItem mniInsertFlowText;
        private ToolStripSplitButton tsbTextEffect;
        private ToolStripMenuItem tsbTextEffNone;
        private ToolStripMenuItem tsbTextEffShadow;
        private ToolStripMenuItem tsbTextEffOutline;
        private ToolStripMenuItem tsbTextEffSurround;
        private ToolStripButton tsbToolsFreeLine;
        private ToolStripButton tsbToolsPolygon;
        private ToolStripMenuItem mniInsertBackground;
        private ToolStripMenuItem tsbTextShadowNone;
        private ToolStripMenuItem tsbTextShadowHorizontal;
        private ToolStripMenuItem tsbTextShadowVertical;
        private ToolStripMenuItem tsbTextShadowFDiagonal;
        private ToolStripMenuItem tsbTextShadowBDiagonal;
        private ToolStripMenuItem tsbTextShadowCross;
        private ToolStripMenuItem tsbTextShadowDiagonalCross;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem mniInsertSymbolAll;
        private ToolStripMenuItem mniInsPicBarbolas;
        private ToolStripMenuItem mniInsertWord;
        private ToolStripMenuItem mniEditPasteAdv;
        /// <summary>
        /// splView, splDataBase, splForm and splBottom are SplitContainers. Setting
        /// SplitterDistance outside the range that the panel minimum sizes allow throws an
        /// exception instead of clamping the value.
        /// </summary>
        private SplitContainer splView;
        private SplitContainer splDataBase;
        /// <summary>
        /// lsbDbTable is a ListBox and dgvData is a DataGridView. Together they make up the
        /// database view inside splDataBase.
        /// </summary>
        private ListBox lsbDbTable;
        private DataGridView dgvData;
        /// <summary>
        /// The database toolbar holds open, first, previous, next and last buttons, a filter
        /// button, the ttbDbName text box and the tsbDbCaptionCmb combo box.
        /// </summary>
        private ToolStrip tlsDataBase;
        private ToolStripButton tsbDbOpen;
        private ToolStripButton tsbDbFirst;
        private ToolStripButton tsbDbPre;
        private Panel panel1;
        private ToolStripTextBox ttbDbName;
        private ToolStripSeparator toolStripSeparator47;
        private ToolStripButton tsbDbNext;
        private ToolStripButton tsbDbLast;
        private ToolStripSeparator toolStripSeparator48;
        private ToolStripButton tsbDbFilter;
        private OpenFileDialog openDataBase;
        private ToolStripMenuItem mniFileDataBase;
        private ToolStripMenuItem mniFileDbConnect;
        private ToolStripSeparator toolStripSeparator49;
        private ToolStripMenuItem mniFileDbDisconnect;
        private ToolStripMenuItem mniFileDbOpen;
        /// <summary>
        /// popDataBase offers text and barcode entries and a font triplet. popDbEdit offers item
        /// font, automatic and disperse entries.
        /// </summary>
        private ContextMenuStrip popDataBase;
        private ToolStripMenuItem popDbText;
        private ToolStripMenuItem popDbBarcode;
        private ToolStripMenuItem popDbEditFont;
        private ToolStripMenuItem popDbEditFontAll;
        private ToolStripMenuItem popDbEditFontCurrent;
        private ToolStripMenuItem popDbEditFontBack;
        private ContextMenuStrip popDbEdit;
        private ToolStripMenuItem popDbEditItemFont;
        private ToolStripSeparator toolStripSeparator50;
        private ToolStripMenuItem popDbEditAuto;
        private ToolStripMenuItem popDbEditDisperse;
        private ToolStripSeparator toolStripSeparator51;
        private ToolStripComboBox tsbDbCaptionCmb;
        private SplitContainer splForm;
        private Panel panel2;
        private Button btnPreveiwDel;
        private SplitContainer splBottom;
        private Panel panel3;
        /// <summary>
        /// Page setup controls: cmbWidth and cmbFormat combos, nudLength with chkAutoLength, and
        /// nudTop, nudBottom, nudLeft and nudRight for the margins. Assigning a NumericUpDown Value
        /// outside Minimum..Maximum throws an exception instead of clamping.
        /// </summary>
        private GroupBox gbxPageSize;
        private Button btnRead;
        private CheckBox chkAutoLength;
        private Label label15;
        private ComboBox cmbWidth;
        private NumericUpDown nudLength;
        private Label label14;
        private ComboBox cmbFormat;
        private Label label13;
        private Label label4;
        private NumericUpDown nudBottom;
        private NumericUpDown nudRight;
        private Label label6;
        private GroupBox gbxMargin;
        private NumericUpDown nudTop;
        private Label label3;
        private Label label5;
        private NumericUpDown nudLeft;
        private GroupBox gbxDirection;
        private Label lblVertical;
        private Label lblHorizontal;
        /// <summary>
        /// Radio buttons that share a parent container uncheck each other automatically while
        /// AutoCheck is on. rdoHorizontal and rdoVertical need no code to stay exclusive if they
        /// share a parent.
        /// </summary>
        private RadioButton rdoHorizontal;
        private RadioButton rdoVertical;
        private ImageList imlDirection;
        private TableLayoutPanel tableLayoutPanel1;
        private Button btnPreviewNew;
        private ToolStripMenuItem popComBackground;
        private ToolStripMenuItem popComBKAll;
        private ToolStripMenuItem popComBKBack;
        /// <summary>
        /// Disconnecting is offered both on the database toolbar and as mniFileDbDisconnect in the
        /// File menu.
        /// </summary>
        private ToolStripButton tsbDbDisconnect;
        private ToolStrip tlsHelp;
        private ToolStripButton tsbComHelp;
        private ToolStripSeparator toolStripSeparator52;
        private ToolStripMenuItem popComCenterSelected;
        private ToolStripSeparator toolStripSeparator53;
        private ToolStripButton tsbTextSN;
        private ToolStripMenuItem mniViewGrid;
        /// <summary>
        /// tlsAction holds the matrix, horizontal and vertical mirror, group and dismiss-group
        /// buttons. The same actions also appear as mniInsertMatrix, the mniInsertMirror items and
        /// mniEditActionGroup.
        /// </summary>
        private ToolStrip tlsAction;
        private ToolStripButton tsbMatrix;
        private ToolStripButton tsbMirrorH;
        private ToolStripButton tsbMirrorV;
        private ToolStripSeparator toolStripSeparator56;
        private ToolStripButton tsbActionGroup;
        private ToolStripButton tsbActionDismissGroup;
        /// <summary>
        /// mniViewTlb entries are named after the toolbars: common, tools, text, layout, table,
        /// insert, color, cut frame and action.
        /// </summary>
        private ToolStripMenuItem mniViewTlbColor;
        private ToolStripMenuItem mniViewTlbCutFrame;
        private ToolStripMenuItem mniViewTlbAction;
        private ToolStripMenuItem mniFilePrintChromatic;
        private ToolStripSeparator toolStripSeparator57;
        private ToolStripMenuItem mniFileProperties;
        private ToolStripMenuItem mniFileLatest;
        private ToolStripMenuItem mniFileCreateFromTemplates;
        private ToolStripMenuItem mniFileInputFromTemplates;
        private ToolStripMenuItem mniFileSaveAsTemplate;
        private ToolStripButton tsbTextSuperscript;
        private ToolStripMenuItem mniInsertColorSigns;
        private ToolStripMenuItem mniFileImportET;
        private OpenFileDialog openETFile;
        /// <summary>
        /// The zoom items use a min prefix, not mni, so a search for mniViewZoom won't find them.
        /// The numbers in their names run 500, 200, 150, 100, 75, 50, 25 and 10.
        /// </summary>
        private ToolStripMenuItem minViewZoom;
        private ToolStripMenuItem minViewZoom500;
        private ToolStripMenuItem minViewZoom200;
        private ToolStripMenuItem minViewZoom150;
        private ToolStripMenuItem minViewZoom100;
        private ToolStripMenuItem minViewZoom75;
        private ToolStripMenuItem minViewZoom50;
        private ToolStripMenuItem minViewZoom25;
        private ToolStripMenuItem minViewZoom10;
        private ToolStripMenuItem mniInsertText;
        private ToolStripMenuItem mniInsertSN;
        private ToolStripMenuItem mniInsertShape;
        private ToolStripMenuItem mniInsertRectangle;
        private ToolStripMenuItem mniInsertLine;
        private ToolStripMenuItem mniInsertEllipse;
        private ToolStripMenuItem mniInsertPolygon;
        private ToolStripMenuItem mniInsertFreeLine;
        private ToolStripMenuItem toolStripMenuItem2;
        /// <summary>
        /// The LayOut menu groups new page, delete page, align, order and apply entries. Each entry
        /// expands into the items declared under it.
        /// </summary>
        private ToolStripMenuItem mniLayOutNewPage;
        private ToolStripMenuItem mniLayOutNewPageOne;
        private ToolStripMenuItem mniLayOutNewPageMore;
        private ToolStripMenuItem mniLayOutDeletePage;
        private ToolStripMenuItem mniLayOutDeleteCurrentPage;
        private ToolStripMenuItem mniLayOutDeleteNextPage;
        private ToolStripMenuItem mniLayOutAlign;
        private ToolStripMenuItem mniLayOutAlignLeft;
        private ToolStripMenuItem mniLayOutAlignRight;
        private ToolStripMenuItem mniLayOutAlignCenter;
        private ToolStripMenuItem mniLayOutAlignTop;
        private ToolStripMenuItem mniLayOutAlignMiddle;
        private ToolStripMenuItem mniLayOutAlignBottom;
        private ToolStripMenuItem mniLayOutAlignHLeft;
        private ToolStripMenuItem mniLayOutAlignHCenter;
        private ToolStripMenuItem mniLayOutAlignHRight;
        private ToolStripMenuItem mniLayOutAlignVTop;
        private ToolStripMenuItem mniLayOutAlignVCenter;
        private ToolStripMenuItem mniLayOutAlignVBottom;
        private ToolStripMenuItem mniLayOutOrder;
        private ToolStripMenuItem mniLayOutOrderTop;
        private ToolStripMenuItem mniLayOutOrderBottom;
        /// <summary>
        /// Most apply options come as All/Current/Next triplets. The background option has only All
        /// and Next, and the layout option splits into six directions, each with its own
        /// All/Current/Next triplet.
        /// </summary>
        private ToolStripMenuItem mniLayOutApply;
        private ToolStripMenuItem mniLayOutApplyFont;
        private ToolStripMenuItem mniLayOutApplyCoord;
        private ToolStripMenuItem mniLayOutApplyRowSpacing;
        private ToolStripMenuItem mniLayOutApplyBackGround;
        private ToolStripMenuItem mniLayOutApplyTextDirection;
        private ToolStripMenuItem mniLayOutApplyCharSpacing;
        private ToolStripMenuItem mniLayOutApplyLayOut;
        private ToolStripMenuItem mniLayOutApplyZoomScale;
        private ToolStripMenuItem mniLayOutApplyFontAll;
        private ToolStripMenuItem mniLayOutApplyFontCurrent;
        private ToolStripMenuItem mniLayOutApplyFontNext;
        private ToolStripMenuItem mniLayOutApplyCoordAll;
        private ToolStripMenuItem mniLayOutApplyCoordCurrent;
        private ToolStripMenuItem mniLayOutApplyCoordNext;
        private ToolStripMenuItem mniLayOutApplyRowSpacingAll;
        private ToolStripMenuItem mniLayOutApplyRowSpacingCurrent;
        private ToolStripMenuItem mniLayOutApplyRowSpacingNext;
        private ToolStripMenuItem mniLayOutApplyBackGroundAll;
        private ToolStripMenuItem mniLayOutApplyBackGroundNext;
        private ToolStripMenuItem mniLayOutApplyTextDirectionAll;
        private ToolStripMenuItem mniLayOutApplyTextDirectionCurrent;
        private ToolStripMenuItem mniLayOutApplyTextDirectionNext;
        private ToolStripMenuItem mniLayOutApplyCharSpacingAll;
        private ToolStripMenuItem mniLayOutApplyCharSpacingCurrent;
        private ToolStripMenuItem mniLayOutApplyCharSpacingNext;
        private ToolStripMenuItem mniLayOutApplyLayOutHLeft;
        private ToolStripMenuItem mniLayOutApplyLayOutHCenter;
        private ToolStripMenuItem mniLayOutApplyLayOutHRight;
        private ToolStripMenuItem mniLayOutApplyLayOutVTop;
        private ToolStripMenuItem mniLayOutApplyLayOutVCenter;
        private ToolStripMenuItem mniLayOutApplyLayOutVBottom;
        private ToolStripMenuItem mniLayOutApplyZoomScaleAll;
        private ToolStripMenuItem mniLayOutApplyZoomScaleCurrent;
        private ToolStripMenuItem mniLayOutApplyZoomScaleNext;
        private ToolStripMenuItem mniLayOutApplyLayOutHLeftAll;
        private ToolStripMenuItem mniLayOutApplyLayOutHLeftCurrent;
        private ToolStripMenuItem mniLayOutApplyLayOutHLeftNext;
        private ToolStripMenuItem mniLayOutApplyLayOutHCenterAll;
        private ToolStripMenuItem mniLayOutApplyLayOutHCenterCurrent;
        private ToolStripMenuItem mniLayOutApplyLayOutHCenterNext;
        private ToolStripMenuItem mniLayOutApplyLayOutHRightAll;
        private ToolStripMenuItem mniLayOutApplyLayOutHRightCurrent;
        private ToolStripMenuItem mniLayOutApplyLayOutHRightNext;
        private ToolStripMenuItem mniLayOutApplyLayOutVTopAll;
        private ToolStripMenuItem mniLayOutApplyLayOutVTopCurrent;
        private ToolStripMenuItem mniLayOutApplyLayOutVTopNext;
        private ToolStripMenuItem mniLayOutApplyLayOutVCenterAll;
        private ToolStripMenuItem mniLayOutApplyLayOutVCenterCurrent;
        private ToolStripMenuItem mniLayOutApplyLayOutVCenterNext;
        private ToolStripMenuItem mniLayOutApplyLayOutVBottomAll;
        private ToolStripMenuItem mniLayOutApplyLayOutVBottomCurrent;
        private ToolStripMenuItem mniLayOutApplyLayOutVBottomNext;
        /// <summary>
        /// The type is written with its full path because only SPControls is imported by a using
        /// directive, not SPControls.MyRichTextBox.
        /// </summary>
        private SPControls.MyRichTextBox.MyExtRichTextBox exRichTextBox;
        /// <summary>
        /// The cut frame menu holds insert items (Rect, Ellispe, RouRect, RouThree) plus turn, add
        /// and outline entries.
        /// </summary>
        private ToolStripMenuItem mniInsertCutFrame;
        private ToolStripMenuItem mniInsertCutFrameInsert;
        private ToolStripMenuItem mniInsertCutFrameInsertRect;
        private ToolStripMenuItem mniInsertCutFrameInsertEllispe;
        private ToolStripMenuItem mniInsertCutFrameInsertRouRect;
        private ToolStripMenuItem mniInsertCutFrameInsertRouThree;
        private ToolStripMenuItem mniInsertCutFrameTurn;
        private ToolStripMenuItem mniInsertCutFrameAdd;
        private ToolStripMenuItem mniInsertCutFrameOutline;
        private ToolStripMenuItem mniInsertMatrix;
        private ToolStripMenuItem mniInsertMirror;
        private ToolStripMenuItem mniInsertMirrorH;
        private ToolStripMenuItem mniInsertMirrorV;
        private ToolStripMenuItem mniEditActionGroup;
        private ToolStripMenuItem mniEditActionGroupMake;
        private ToolStripMenuItem mniEditActionGroupDel;
        /// <summary>
        /// popComTextFit sits with the other popCom entries but has no All/Current/Back items under
        /// it.
        /// </summary>
        private ToolStripMenuItem popComTextFit;
        private ToolStripSeparator toolStripSeparator58;
        /// <summary>
        /// tsbTableAlign offers the same nine alignment positions as tsdTableAlignment, this time
        /// as a split button with tsmTableAlign menu items.
        /// </summary>
        private ToolStripSplitButton tsbTableAlign;
        private ToolStripMenuItem tsmTableAlignTopLeft;
        private ToolStripMenuItem tsmTableAlignTopCenter;
        private ToolStripMenuItem tsmTableAlignTopRight;
        private ToolStripMenuItem tsmTableAlignCenterLeft;
        private ToolStripMenuItem tsmTableAlignCenterCenter;
        private ToolStripMenuItem tsmTableAlignCenterRight;
        private ToolStripMenuItem tsmTableAlignBottomLeft;
        private ToolStripMenuItem tsmTableAlignBottomCenter;
        private ToolStripMenuItem tsmTableAlignBottomRight;
        private ToolStripMenuItem mniHelpTest;
        private ToolStripSeparator toolStripSeparator54;
        /// <summary>
        /// Importing SPF files goes through its own dialog, openSPFDlg, which is separate from
        /// openFileDialog.
        /// </summary>
        private ToolStripMenuItem mniFileImportSPF;
        private ToolStripMenuItem mniFileExport;
        private OpenFileDialog openSPFDlg;
        private ToolStripSeparator toolStripSeparator55;
        /// <summary>
        /// The find and replace menu entries sit alongside the ffr field declared above.
        /// </summary>
        private ToolStripMenuItem mniEditFind;
        private ToolStripMenuItem mniEditReplace;
        private ToolStripSeparator toolStripSeparator59;
        private ToolStripButton tsbLocationSize;
        /// <summary>
        /// tsbTextSubscript pairs with tsbTextSuperscript, declared earlier among the text buttons.
        /// </summary>
        private ToolStripButton tsbTextSubscript;
    }
}
