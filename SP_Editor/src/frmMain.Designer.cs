namespace SP_Editor
{
   public partial class frmMain : System.Windows.Forms.Form
   {
      #region Windows 窗体设计器生成的代码

      /// <summary>
      /// 设计器支持所需的方法 - 不要修改
      /// 使用代码编辑器修改此方法的内容。
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
         this.tspTop = new System.Windows.Forms.ToolStripPanel();
         this.tlsCommon = new System.Windows.Forms.ToolStrip();
         this.tsbComNew = new System.Windows.Forms.ToolStripButton();
         this.tsbComOpen = new System.Windows.Forms.ToolStripButton();
         this.tsbComSave = new System.Windows.Forms.ToolStripButton();
         this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
         this.tsbComCut = new System.Windows.Forms.ToolStripButton();
         this.tsbComCopy = new System.Windows.Forms.ToolStripButton();
         this.tsbComPaste = new System.Windows.Forms.ToolStripButton();
         this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
         this.tsbComUndo = new System.Windows.Forms.ToolStripButton();
         this.tsbComRedo = new System.Windows.Forms.ToolStripButton();
         this.toolStripSeparator32 = new System.Windows.Forms.ToolStripSeparator();
         this.tsbComPageSetup = new System.Windows.Forms.ToolStripButton();
         this.tsbComPrint = new System.Windows.Forms.ToolStripButton();
         this.tsbComPreview = new System.Windows.Forms.ToolStripButton();
         this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
         this.tsbComZoom = new System.Windows.Forms.ToolStripComboBox();
         this.tlsHelp = new System.Windows.Forms.ToolStrip();
         this.tsbComHelp = new System.Windows.Forms.ToolStripButton();
         this.tlsTextPro = new System.Windows.Forms.ToolStrip();
         this.tsbTextVertical = new System.Windows.Forms.ToolStripButton();
         this.toolStripSeparator34 = new System.Windows.Forms.ToolStripSeparator();
         this.tsbTextFontNameCmb = new System.Windows.Forms.ToolStripComboBox();
         this.tsbTextFontSizeCmb = new System.Windows.Forms.ToolStripComboBox();
         this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
         this.tsbTextBold = new System.Windows.Forms.ToolStripButton();
         this.tsbTextItalic = new System.Windows.Forms.ToolStripButton();
         this.tsbTextUnderLine = new System.Windows.Forms.ToolStripButton();
         this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
         this.tsbTextRim = new System.Windows.Forms.ToolStripButton();
         this.tsbTextShadow = new System.Windows.Forms.ToolStripDropDownButton();
         this.tsbTextShadowNone = new System.Windows.Forms.ToolStripMenuItem();
         this.tsbTextShadowHorizontal = new System.Windows.Forms.ToolStripMenuItem();
         this.tsbTextShadowVertical = new System.Windows.Forms.ToolStripMenuItem();
         this.tsbTextShadowFDiagonal = new System.Windows.Forms.ToolStripMenuItem();
         this.tsbTextShadowBDiagonal = new System.Windows.Forms.ToolStripMenuItem();
         this.tsbTextShadowCross = new System.Windows.Forms.ToolStripMenuItem();
         this.tsbTextShadowDiagonalCross = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
         this.tsbTextEffect = new System.Windows.Forms.ToolStripSplitButton();
         this.tsbTextEffNone = new System.Windows.Forms.ToolStripMenuItem();
         this.tsbTextEffShadow = new System.Windows.Forms.ToolStripMenuItem();
         this.tsbTextEffOutline = new System.Windows.Forms.ToolStripMenuItem();
         this.tsbTextEffSurround = new System.Windows.Forms.ToolStripMenuItem();
         this.tsbTextColor = new System.Windows.Forms.ToolStripSplitButton();
         this.toolStripSeparator53 = new System.Windows.Forms.ToolStripSeparator();
         this.tsbTextSN = new System.Windows.Forms.ToolStripButton();
         this.tsbTextSuperscript = new System.Windows.Forms.ToolStripButton();
         this.tsbTextSubscript = new System.Windows.Forms.ToolStripButton();
         this.tlsTools = new System.Windows.Forms.ToolStrip();
         this.tsbToolsSelect = new System.Windows.Forms.ToolStripButton();
         this.toolStripSeparator35 = new System.Windows.Forms.ToolStripSeparator();
         this.tsbToolsText = new System.Windows.Forms.ToolStripButton();
         this.toolStripButton1 = new System.Windows.Forms.ToolStripSeparator();
         this.tsbToolsLine = new System.Windows.Forms.ToolStripButton();
         this.tsbToolsRectangle = new System.Windows.Forms.ToolStripButton();
         this.tsbToolsEllipse = new System.Windows.Forms.ToolStripButton();
         this.tsbToolsFreeLine = new System.Windows.Forms.ToolStripButton();
         this.tsbToolsPolygon = new System.Windows.Forms.ToolStripButton();
         this.toolStripSeparator26 = new System.Windows.Forms.ToolStripSeparator();
         this.tsbToolsBarbola = new System.Windows.Forms.ToolStripButton();
         this.tsbToolsImage = new System.Windows.Forms.ToolStripButton();
         this.tlsInsert = new System.Windows.Forms.ToolStrip();
         this.tsbInsertBarCode = new System.Windows.Forms.ToolStripButton();
         this.tsbInsertPageFrame = new System.Windows.Forms.ToolStripButton();
         this.tsbInsertDateTime = new System.Windows.Forms.ToolStripButton();
         this.tsbInsertCalendar = new System.Windows.Forms.ToolStripButton();
         this.tsbInsertFlowText = new System.Windows.Forms.ToolStripButton();
         this.toolStripSeparator42 = new System.Windows.Forms.ToolStripSeparator();
         this.tsbInsertPortrait = new System.Windows.Forms.ToolStripButton();
         this.tsbInsertMakePicture = new System.Windows.Forms.ToolStripButton();
         this.tsbInsertSigns = new System.Windows.Forms.ToolStripButton();
         this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
         this.tsbInsertSymbol = new System.Windows.Forms.ToolStripButton();
         this.tlsTable = new System.Windows.Forms.ToolStrip();
         this.tsbTableInsert = new System.Windows.Forms.ToolStripSplitButton();
         this.tsmTableInsert = new System.Windows.Forms.ToolStripDropDownMenu();
         this.tsmTableInsTable = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
         this.tsmTableInsRow = new System.Windows.Forms.ToolStripMenuItem();
         this.tsmTableInsColumn = new System.Windows.Forms.ToolStripMenuItem();
         this.tsbTableDelete = new System.Windows.Forms.ToolStripSplitButton();
         this.tsmTableDelete = new System.Windows.Forms.ToolStripDropDownMenu();
         this.tsmTableDelTable = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
         this.tsmTableDelRow = new System.Windows.Forms.ToolStripMenuItem();
         this.tsmTableDelColumn = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
         this.tsbTableUniteCells = new System.Windows.Forms.ToolStripButton();
         this.tsbTableSplitCell = new System.Windows.Forms.ToolStripButton();
         this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
         this.tsbTableAttribute = new System.Windows.Forms.ToolStripButton();
         this.toolStripSeparator58 = new System.Windows.Forms.ToolStripSeparator();
         this.tsbTableAlign = new System.Windows.Forms.ToolStripSplitButton();
         this.tsmTableAlignTopLeft = new System.Windows.Forms.ToolStripMenuItem();
         this.tsmTableAlignTopCenter = new System.Windows.Forms.ToolStripMenuItem();
         this.tsmTableAlignTopRight = new System.Windows.Forms.ToolStripMenuItem();
         this.tsmTableAlignCenterLeft = new System.Windows.Forms.ToolStripMenuItem();
         this.tsmTableAlignCenterCenter = new System.Windows.Forms.ToolStripMenuItem();
         this.tsmTableAlignCenterRight = new System.Windows.Forms.ToolStripMenuItem();
         this.tsmTableAlignBottomLeft = new System.Windows.Forms.ToolStripMenuItem();
         this.tsmTableAlignBottomCenter = new System.Windows.Forms.ToolStripMenuItem();
         this.tsmTableAlignBottomRight = new System.Windows.Forms.ToolStripMenuItem();
         this.tlsAction = new System.Windows.Forms.ToolStrip();
         this.tsbLocationSize = new System.Windows.Forms.ToolStripButton();
         this.toolStripSeparator59 = new System.Windows.Forms.ToolStripSeparator();
         this.tsbMatrix = new System.Windows.Forms.ToolStripButton();
         this.tsbMirrorH = new System.Windows.Forms.ToolStripButton();
         this.tsbMirrorV = new System.Windows.Forms.ToolStripButton();
         this.toolStripSeparator56 = new System.Windows.Forms.ToolStripSeparator();
         this.tsbActionGroup = new System.Windows.Forms.ToolStripButton();
         this.tsbActionDismissGroup = new System.Windows.Forms.ToolStripButton();
         this.mnsMain = new System.Windows.Forms.MenuStrip();
         this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
         this.mniFileNew = new System.Windows.Forms.ToolStripMenuItem();
         this.mniFileCreateFromTemplates = new System.Windows.Forms.ToolStripMenuItem();
         this.mniFileInputFromTemplates = new System.Windows.Forms.ToolStripMenuItem();
         this.mniFileOpen = new System.Windows.Forms.ToolStripMenuItem();
         this.mniFileImport = new System.Windows.Forms.ToolStripMenuItem();
         this.mniFileImportET = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
         this.mniFileDataBase = new System.Windows.Forms.ToolStripMenuItem();
         this.mniFileDbConnect = new System.Windows.Forms.ToolStripMenuItem();
         this.mniFileDbDisconnect = new System.Windows.Forms.ToolStripMenuItem();
         this.mniFileDbOpen = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator49 = new System.Windows.Forms.ToolStripSeparator();
         this.mniFileSave = new System.Windows.Forms.ToolStripMenuItem();
         this.mniFileSaveAs = new System.Windows.Forms.ToolStripMenuItem();
         this.mniFileSaveAsTemplate = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator54 = new System.Windows.Forms.ToolStripSeparator();
         this.mniFileImportSPF = new System.Windows.Forms.ToolStripMenuItem();
         this.mniFileExport = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
         this.mniFilePageSetup = new System.Windows.Forms.ToolStripMenuItem();
         this.mniFilePreview = new System.Windows.Forms.ToolStripMenuItem();
         this.mniFilePrint = new System.Windows.Forms.ToolStripMenuItem();
         this.mniFilePrintChromatic = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator57 = new System.Windows.Forms.ToolStripSeparator();
         this.mniFileProperties = new System.Windows.Forms.ToolStripMenuItem();
         this.mniFileLatest = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
         this.mniFileExit = new System.Windows.Forms.ToolStripMenuItem();
         this.mnuEdit = new System.Windows.Forms.ToolStripMenuItem();
         this.mniEditUndo = new System.Windows.Forms.ToolStripMenuItem();
         this.mniEditRedo = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator33 = new System.Windows.Forms.ToolStripSeparator();
         this.mniEditCut = new System.Windows.Forms.ToolStripMenuItem();
         this.mniEditCopy = new System.Windows.Forms.ToolStripMenuItem();
         this.mniEditCopyTo = new System.Windows.Forms.ToolStripMenuItem();
         this.mniEditCopyToOther = new System.Windows.Forms.ToolStripMenuItem();
         this.mniEditCopyToBack = new System.Windows.Forms.ToolStripMenuItem();
         this.mniEditPaste = new System.Windows.Forms.ToolStripMenuItem();
         this.mniEditPasteAdv = new System.Windows.Forms.ToolStripMenuItem();
         this.mniEditDelete = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator55 = new System.Windows.Forms.ToolStripSeparator();
         this.mniEditFind = new System.Windows.Forms.ToolStripMenuItem();
         this.mniEditReplace = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
         this.mniEditSelectAll = new System.Windows.Forms.ToolStripMenuItem();
         this.mniEditActionGroup = new System.Windows.Forms.ToolStripMenuItem();
         this.mniEditActionGroupMake = new System.Windows.Forms.ToolStripMenuItem();
         this.mniEditActionGroupDel = new System.Windows.Forms.ToolStripMenuItem();
         this.mnuView = new System.Windows.Forms.ToolStripMenuItem();
         this.mniViewToolBar = new System.Windows.Forms.ToolStripMenuItem();
         this.mniViewTlbCommon = new System.Windows.Forms.ToolStripMenuItem();
         this.mniViewTlbTools = new System.Windows.Forms.ToolStripMenuItem();
         this.mniViewTlbTextPro = new System.Windows.Forms.ToolStripMenuItem();
         this.mniViewTlbLayout = new System.Windows.Forms.ToolStripMenuItem();
         this.mniViewTlbTable = new System.Windows.Forms.ToolStripMenuItem();
         this.mniViewTlbInsert = new System.Windows.Forms.ToolStripMenuItem();
         this.mniViewTlbColor = new System.Windows.Forms.ToolStripMenuItem();
         this.mniViewTlbCutFrame = new System.Windows.Forms.ToolStripMenuItem();
         this.mniViewTlbAction = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator24 = new System.Windows.Forms.ToolStripSeparator();
         this.mniViewRuler = new System.Windows.Forms.ToolStripMenuItem();
         this.mniViewGrid = new System.Windows.Forms.ToolStripMenuItem();
         this.minViewZoom = new System.Windows.Forms.ToolStripMenuItem();
         this.minViewZoom500 = new System.Windows.Forms.ToolStripMenuItem();
         this.minViewZoom200 = new System.Windows.Forms.ToolStripMenuItem();
         this.minViewZoom150 = new System.Windows.Forms.ToolStripMenuItem();
         this.minViewZoom100 = new System.Windows.Forms.ToolStripMenuItem();
         this.minViewZoom75 = new System.Windows.Forms.ToolStripMenuItem();
         this.minViewZoom50 = new System.Windows.Forms.ToolStripMenuItem();
         this.minViewZoom25 = new System.Windows.Forms.ToolStripMenuItem();
         this.minViewZoom10 = new System.Windows.Forms.ToolStripMenuItem();
         this.mnuInsert = new System.Windows.Forms.ToolStripMenuItem();
         this.mniInsertText = new System.Windows.Forms.ToolStripMenuItem();
         this.mniInsertBarCode = new System.Windows.Forms.ToolStripMenuItem();
         this.mniInsertPageFrame = new System.Windows.Forms.ToolStripMenuItem();
         this.mniInsertCutFrame = new System.Windows.Forms.ToolStripMenuItem();
         this.mniInsertCutFrameInsert = new System.Windows.Forms.ToolStripMenuItem();
         this.mniInsertCutFrameInsertRect = new System.Windows.Forms.ToolStripMenuItem();
         this.mniInsertCutFrameInsertRouRect = new System.Windows.Forms.ToolStripMenuItem();
         this.mniInsertCutFrameInsertEllispe = new System.Windows.Forms.ToolStripMenuItem();
         this.mniInsertCutFrameInsertRouThree = new System.Windows.Forms.ToolStripMenuItem();
         this.mniInsertCutFrameTurn = new System.Windows.Forms.ToolStripMenuItem();
         this.mniInsertCutFrameAdd = new System.Windows.Forms.ToolStripMenuItem();
         this.mniInsertCutFrameOutline = new System.Windows.Forms.ToolStripMenuItem();
         this.mniInsertMatrix = new System.Windows.Forms.ToolStripMenuItem();
         this.mniInsertMirror = new System.Windows.Forms.ToolStripMenuItem();
         this.mniInsertMirrorH = new System.Windows.Forms.ToolStripMenuItem();
         this.mniInsertMirrorV = new System.Windows.Forms.ToolStripMenuItem();
         this.mniInsertSN = new System.Windows.Forms.ToolStripMenuItem();
         this.mniInsertDateTime = new System.Windows.Forms.ToolStripMenuItem();
         this.mniInsertCalendar = new System.Windows.Forms.ToolStripMenuItem();
         this.mniInsertFlowText = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator43 = new System.Windows.Forms.ToolStripSeparator();
         this.mniInsertShape = new System.Windows.Forms.ToolStripMenuItem();
         this.mniInsertRectangle = new System.Windows.Forms.ToolStripMenuItem();
         this.mniInsertLine = new System.Windows.Forms.ToolStripMenuItem();
         this.mniInsertEllipse = new System.Windows.Forms.ToolStripMenuItem();
         this.mniInsertPolygon = new System.Windows.Forms.ToolStripMenuItem();
         this.mniInsertFreeLine = new System.Windows.Forms.ToolStripMenuItem();
         this.mniInsertPicture = new System.Windows.Forms.ToolStripMenuItem();
         this.mniInsPicBarbola = new System.Windows.Forms.ToolStripMenuItem();
         this.mniInsPicFromFile = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator44 = new System.Windows.Forms.ToolStripSeparator();
         this.mniInsPicBarbolas = new System.Windows.Forms.ToolStripMenuItem();
         this.mniInsPicPortrait = new System.Windows.Forms.ToolStripMenuItem();
         this.mniInsPicMakePicture = new System.Windows.Forms.ToolStripMenuItem();
         this.mniInsPicSigns = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
         this.mniInsertSymbolAll = new System.Windows.Forms.ToolStripMenuItem();
         this.mniInsertColorSigns = new System.Windows.Forms.ToolStripMenuItem();
         this.mniInsertSymbol = new System.Windows.Forms.ToolStripMenuItem();
         this.mniInsertObject = new System.Windows.Forms.ToolStripMenuItem();
         this.mniInsertWord = new System.Windows.Forms.ToolStripMenuItem();
         this.mniInsertBackground = new System.Windows.Forms.ToolStripMenuItem();
         this.mnuTable = new System.Windows.Forms.ToolStripMenuItem();
         this.mniTableInsert = new System.Windows.Forms.ToolStripMenuItem();
         this.mniTableInsTable = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
         this.mniTableInsRow = new System.Windows.Forms.ToolStripMenuItem();
         this.mniTableInsColumn = new System.Windows.Forms.ToolStripMenuItem();
         this.mniTableDelete = new System.Windows.Forms.ToolStripMenuItem();
         this.mniTableDelRow = new System.Windows.Forms.ToolStripMenuItem();
         this.mniTableDelColumn = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
         this.mniTableDelTable = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
         this.mniTableRowHeight = new System.Windows.Forms.ToolStripMenuItem();
         this.mniTableRHSpecify = new System.Windows.Forms.ToolStripMenuItem();
         this.mniTableRHFit = new System.Windows.Forms.ToolStripMenuItem();
         this.mniTableColumnWidth = new System.Windows.Forms.ToolStripMenuItem();
         this.mniTableCWSpecify = new System.Windows.Forms.ToolStripMenuItem();
         this.mniTableCWFit = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator40 = new System.Windows.Forms.ToolStripSeparator();
         this.mniTableUniteCells = new System.Windows.Forms.ToolStripMenuItem();
         this.mniTableSplitCell = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
         this.mniTableBS = new System.Windows.Forms.ToolStripMenuItem();
         this.mniTableAttribute = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutNewPage = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutNewPageOne = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutNewPageMore = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutDeletePage = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutDeleteCurrentPage = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutDeleteNextPage = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutAlign = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutAlignLeft = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutAlignRight = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutAlignCenter = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutAlignTop = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutAlignMiddle = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutAlignBottom = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutAlignHLeft = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutAlignHCenter = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutAlignHRight = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutAlignVTop = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutAlignVCenter = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutAlignVBottom = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutOrder = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutOrderTop = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutOrderBottom = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutApply = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutApplyFont = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutApplyFontAll = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutApplyFontCurrent = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutApplyFontNext = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutApplyCoord = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutApplyCoordAll = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutApplyCoordCurrent = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutApplyCoordNext = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutApplyRowSpacing = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutApplyRowSpacingAll = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutApplyRowSpacingCurrent = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutApplyRowSpacingNext = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutApplyBackGround = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutApplyBackGroundAll = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutApplyBackGroundNext = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutApplyTextDirection = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutApplyTextDirectionAll = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutApplyTextDirectionCurrent = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutApplyTextDirectionNext = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutApplyCharSpacing = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutApplyCharSpacingAll = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutApplyCharSpacingCurrent = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutApplyCharSpacingNext = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutApplyLayOut = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutApplyLayOutHLeft = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutApplyLayOutHLeftAll = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutApplyLayOutHLeftCurrent = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutApplyLayOutHLeftNext = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutApplyLayOutHCenter = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutApplyLayOutHCenterAll = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutApplyLayOutHCenterCurrent = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutApplyLayOutHCenterNext = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutApplyLayOutHRight = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutApplyLayOutHRightAll = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutApplyLayOutHRightCurrent = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutApplyLayOutHRightNext = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutApplyLayOutVTop = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutApplyLayOutVTopAll = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutApplyLayOutVTopCurrent = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutApplyLayOutVTopNext = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutApplyLayOutVCenter = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutApplyLayOutVCenterAll = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutApplyLayOutVCenterCurrent = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutApplyLayOutVCenterNext = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutApplyLayOutVBottom = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutApplyLayOutVBottomAll = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutApplyLayOutVBottomCurrent = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutApplyLayOutVBottomNext = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutApplyZoomScale = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutApplyZoomScaleAll = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutApplyZoomScaleCurrent = new System.Windows.Forms.ToolStripMenuItem();
         this.mniLayOutApplyZoomScaleNext = new System.Windows.Forms.ToolStripMenuItem();
         this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
         this.mniHelpHelp = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
         this.mniHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
         this.mniHelpTest = new System.Windows.Forms.ToolStripMenuItem();
         this.tsmComNew = new System.Windows.Forms.ToolStripMenuItem();
         this.stsMain = new System.Windows.Forms.StatusStrip();
         this.tslInformation = new System.Windows.Forms.ToolStripStatusLabel();
         this.tslCAP = new System.Windows.Forms.ToolStripStatusLabel();
         this.tslNUM = new System.Windows.Forms.ToolStripStatusLabel();
         this.tspBottom = new System.Windows.Forms.ToolStripPanel();
         this.tlsLayout = new System.Windows.Forms.ToolStrip();
         this.tsbLayoutLeft = new System.Windows.Forms.ToolStripButton();
         this.tsbLayoutLRCenter = new System.Windows.Forms.ToolStripButton();
         this.tsbLayoutRight = new System.Windows.Forms.ToolStripButton();
         this.toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
         this.tsbLayoutTop = new System.Windows.Forms.ToolStripButton();
         this.tsbLayoutTBCenter = new System.Windows.Forms.ToolStripButton();
         this.tsbLayoutBottom = new System.Windows.Forms.ToolStripButton();
         this.toolStripSeparator22 = new System.Windows.Forms.ToolStripSeparator();
         this.tsbLayoutHLeft = new System.Windows.Forms.ToolStripButton();
         this.tsbLayoutHCenter = new System.Windows.Forms.ToolStripButton();
         this.tsbLayoutHRight = new System.Windows.Forms.ToolStripButton();
         this.toolStripSeparator45 = new System.Windows.Forms.ToolStripSeparator();
         this.tsbLayoutVTop = new System.Windows.Forms.ToolStripButton();
         this.tsbLayoutVCenter = new System.Windows.Forms.ToolStripButton();
         this.tsbLayoutVBottom = new System.Windows.Forms.ToolStripButton();
         this.toolStripSeparator23 = new System.Windows.Forms.ToolStripSeparator();
         this.tsbLayoutSend2Top = new System.Windows.Forms.ToolStripButton();
         this.tsbLayoutSend2Bottom = new System.Windows.Forms.ToolStripButton();
         this.pnlClient = new System.Windows.Forms.Panel();
         this.exRichTextBox = new SPControls.MyRichTextBox.MyExtRichTextBox();
         this.pnlView = new SPControls.CustomPanel();
         this.pnlPreview = new System.Windows.Forms.Panel();
         this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
         this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
         this.imlTlsTable = new System.Windows.Forms.ImageList(this.components);
         this.openExcelFile = new System.Windows.Forms.OpenFileDialog();
         this.popPreview = new System.Windows.Forms.ContextMenuStrip(this.components);
         this.popPreviewNewPage = new System.Windows.Forms.ToolStripMenuItem();
         this.popPreviewNewPages = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator25 = new System.Windows.Forms.ToolStripSeparator();
         this.popPreviewRemovePage = new System.Windows.Forms.ToolStripMenuItem();
         this.popPreviewRemoveBack = new System.Windows.Forms.ToolStripMenuItem();
         this.openImage = new System.Windows.Forms.OpenFileDialog();
         this.popText = new System.Windows.Forms.ContextMenuStrip(this.components);
         this.popTextSelect = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator37 = new System.Windows.Forms.ToolStripSeparator();
         this.popTextCut = new System.Windows.Forms.ToolStripMenuItem();
         this.popTextCopy = new System.Windows.Forms.ToolStripMenuItem();
         this.popTextPaste = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator30 = new System.Windows.Forms.ToolStripSeparator();
         this.popTextJustification = new System.Windows.Forms.ToolStripMenuItem();
         this.popTextRowSpacing = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator36 = new System.Windows.Forms.ToolStripSeparator();
         this.popTextDirection = new System.Windows.Forms.ToolStripMenuItem();
         this.popTextSymbol = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator31 = new System.Windows.Forms.ToolStripSeparator();
         this.popTextDelete = new System.Windows.Forms.ToolStripMenuItem();
         this.popCommon = new System.Windows.Forms.ContextMenuStrip(this.components);
         this.popComFont = new System.Windows.Forms.ToolStripMenuItem();
         this.popComFontAll = new System.Windows.Forms.ToolStripMenuItem();
         this.popComFontCurrent = new System.Windows.Forms.ToolStripMenuItem();
         this.popComFontBack = new System.Windows.Forms.ToolStripMenuItem();
         this.popComLocation = new System.Windows.Forms.ToolStripMenuItem();
         this.popComLocationAll = new System.Windows.Forms.ToolStripMenuItem();
         this.popComLocationCurrent = new System.Windows.Forms.ToolStripMenuItem();
         this.popComLocationBack = new System.Windows.Forms.ToolStripMenuItem();
         this.popComTJ = new System.Windows.Forms.ToolStripMenuItem();
         this.popComTJAll = new System.Windows.Forms.ToolStripMenuItem();
         this.popComTJCurrent = new System.Windows.Forms.ToolStripMenuItem();
         this.popComTJBack = new System.Windows.Forms.ToolStripMenuItem();
         this.popComRS = new System.Windows.Forms.ToolStripMenuItem();
         this.popComRSAll = new System.Windows.Forms.ToolStripMenuItem();
         this.popComRSCurrent = new System.Windows.Forms.ToolStripMenuItem();
         this.popComRSBack = new System.Windows.Forms.ToolStripMenuItem();
         this.popComTD = new System.Windows.Forms.ToolStripMenuItem();
         this.popComTDAll = new System.Windows.Forms.ToolStripMenuItem();
         this.popComTDCurrent = new System.Windows.Forms.ToolStripMenuItem();
         this.popComTDBack = new System.Windows.Forms.ToolStripMenuItem();
         this.popComSeparator1 = new System.Windows.Forms.ToolStripSeparator();
         this.popComTextJust = new System.Windows.Forms.ToolStripMenuItem();
         this.popComRowSpacing = new System.Windows.Forms.ToolStripMenuItem();
         this.popComTextDirection = new System.Windows.Forms.ToolStripMenuItem();
         this.popComTextFit = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator27 = new System.Windows.Forms.ToolStripSeparator();
         this.popComLayout = new System.Windows.Forms.ToolStripMenuItem();
         this.popComLayHLeft = new System.Windows.Forms.ToolStripMenuItem();
         this.popComLayHLeftAll = new System.Windows.Forms.ToolStripMenuItem();
         this.popComLayHLeftCurrent = new System.Windows.Forms.ToolStripMenuItem();
         this.popComLayHLeftBack = new System.Windows.Forms.ToolStripMenuItem();
         this.popComLayHCenter = new System.Windows.Forms.ToolStripMenuItem();
         this.popComLayHCenterAll = new System.Windows.Forms.ToolStripMenuItem();
         this.popComLayHCenterCurrent = new System.Windows.Forms.ToolStripMenuItem();
         this.popComLayHCenterBack = new System.Windows.Forms.ToolStripMenuItem();
         this.popComLayHRight = new System.Windows.Forms.ToolStripMenuItem();
         this.popComLayHRightAll = new System.Windows.Forms.ToolStripMenuItem();
         this.popComLayHRightCurrent = new System.Windows.Forms.ToolStripMenuItem();
         this.popComLayHRightBack = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator46 = new System.Windows.Forms.ToolStripSeparator();
         this.popComLayVTop = new System.Windows.Forms.ToolStripMenuItem();
         this.popComLayVTopAll = new System.Windows.Forms.ToolStripMenuItem();
         this.popComLayVTopCurrent = new System.Windows.Forms.ToolStripMenuItem();
         this.popComLayVTopBack = new System.Windows.Forms.ToolStripMenuItem();
         this.popComLayVCenter = new System.Windows.Forms.ToolStripMenuItem();
         this.popComLayVCenterAll = new System.Windows.Forms.ToolStripMenuItem();
         this.popComLayVCenterCurrent = new System.Windows.Forms.ToolStripMenuItem();
         this.popComLayVCenterBack = new System.Windows.Forms.ToolStripMenuItem();
         this.popComLayVBottom = new System.Windows.Forms.ToolStripMenuItem();
         this.popComLayVBottomAll = new System.Windows.Forms.ToolStripMenuItem();
         this.popComLayVBottomCurrent = new System.Windows.Forms.ToolStripMenuItem();
         this.popComLayVBottomBack = new System.Windows.Forms.ToolStripMenuItem();
         this.popComBackground = new System.Windows.Forms.ToolStripMenuItem();
         this.popComBKAll = new System.Windows.Forms.ToolStripMenuItem();
         this.popComBKBack = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator52 = new System.Windows.Forms.ToolStripSeparator();
         this.popComCenterSelected = new System.Windows.Forms.ToolStripMenuItem();
         this.popPageFrame = new System.Windows.Forms.ContextMenuStrip(this.components);
         this.popPageFrameAuto = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator41 = new System.Windows.Forms.ToolStripSeparator();
         this.popPageFrameClear = new System.Windows.Forms.ToolStripMenuItem();
         this.popPageFrameClearAll = new System.Windows.Forms.ToolStripMenuItem();
         this.popPageFrameClearCurrent = new System.Windows.Forms.ToolStripMenuItem();
         this.popPageFrameClearBack = new System.Windows.Forms.ToolStripMenuItem();
         this.popTable = new System.Windows.Forms.ContextMenuStrip(this.components);
         this.popTalbeSelect = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator39 = new System.Windows.Forms.ToolStripSeparator();
         this.popTableCut = new System.Windows.Forms.ToolStripMenuItem();
         this.popTableCopy = new System.Windows.Forms.ToolStripMenuItem();
         this.popTablePaste = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator28 = new System.Windows.Forms.ToolStripSeparator();
         this.popTableUnite = new System.Windows.Forms.ToolStripMenuItem();
         this.popTableSplit = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator29 = new System.Windows.Forms.ToolStripSeparator();
         this.popTableInsert = new System.Windows.Forms.ToolStripMenuItem();
         this.popTableInsRow = new System.Windows.Forms.ToolStripMenuItem();
         this.popTableInsColumn = new System.Windows.Forms.ToolStripMenuItem();
         this.popTableDelete = new System.Windows.Forms.ToolStripMenuItem();
         this.popTableDelRow = new System.Windows.Forms.ToolStripMenuItem();
         this.popTableDelColumn = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator38 = new System.Windows.Forms.ToolStripSeparator();
         this.popTableTextJustification = new System.Windows.Forms.ToolStripMenuItem();
         this.popTableRowSpacing = new System.Windows.Forms.ToolStripMenuItem();
         this.popTableBS = new System.Windows.Forms.ToolStripMenuItem();
         this.popTableProperty = new System.Windows.Forms.ToolStripMenuItem();
         this.popImage = new System.Windows.Forms.ContextMenuStrip(this.components);
         this.popImageScale = new System.Windows.Forms.ToolStripMenuItem();
         this.popImgScaleAll = new System.Windows.Forms.ToolStripMenuItem();
         this.popImgScaleCurrent = new System.Windows.Forms.ToolStripMenuItem();
         this.popImgScaleBack = new System.Windows.Forms.ToolStripMenuItem();
         this.splView = new System.Windows.Forms.SplitContainer();
         this.panel1 = new System.Windows.Forms.Panel();
         this.splDataBase = new System.Windows.Forms.SplitContainer();
         this.lsbDbTable = new System.Windows.Forms.ListBox();
         this.dgvData = new System.Windows.Forms.DataGridView();
         this.tlsDataBase = new System.Windows.Forms.ToolStrip();
         this.ttbDbName = new System.Windows.Forms.ToolStripTextBox();
         this.tsbDbOpen = new System.Windows.Forms.ToolStripButton();
         this.tsbDbDisconnect = new System.Windows.Forms.ToolStripButton();
         this.toolStripSeparator47 = new System.Windows.Forms.ToolStripSeparator();
         this.tsbDbFirst = new System.Windows.Forms.ToolStripButton();
         this.tsbDbPre = new System.Windows.Forms.ToolStripButton();
         this.tsbDbNext = new System.Windows.Forms.ToolStripButton();
         this.tsbDbLast = new System.Windows.Forms.ToolStripButton();
         this.toolStripSeparator48 = new System.Windows.Forms.ToolStripSeparator();
         this.tsbDbFilter = new System.Windows.Forms.ToolStripButton();
         this.toolStripSeparator51 = new System.Windows.Forms.ToolStripSeparator();
         this.tsbDbCaptionCmb = new System.Windows.Forms.ToolStripComboBox();
         this.openDataBase = new System.Windows.Forms.OpenFileDialog();
         this.popDataBase = new System.Windows.Forms.ContextMenuStrip(this.components);
         this.popDbText = new System.Windows.Forms.ToolStripMenuItem();
         this.popDbBarcode = new System.Windows.Forms.ToolStripMenuItem();
         this.popDbEditFont = new System.Windows.Forms.ToolStripMenuItem();
         this.popDbEditFontAll = new System.Windows.Forms.ToolStripMenuItem();
         this.popDbEditFontCurrent = new System.Windows.Forms.ToolStripMenuItem();
         this.popDbEditFontBack = new System.Windows.Forms.ToolStripMenuItem();
         this.popDbEdit = new System.Windows.Forms.ContextMenuStrip(this.components);
         this.popDbEditItemFont = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator50 = new System.Windows.Forms.ToolStripSeparator();
         this.popDbEditAuto = new System.Windows.Forms.ToolStripMenuItem();
         this.popDbEditDisperse = new System.Windows.Forms.ToolStripMenuItem();
         this.splForm = new System.Windows.Forms.SplitContainer();
         this.panel2 = new System.Windows.Forms.Panel();
         this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
         this.btnPreviewNew = new System.Windows.Forms.Button();
         this.btnPreveiwDel = new System.Windows.Forms.Button();
         this.splBottom = new System.Windows.Forms.SplitContainer();
         this.panel3 = new System.Windows.Forms.Panel();
         this.gbxDirection = new System.Windows.Forms.GroupBox();
         this.lblVertical = new System.Windows.Forms.Label();
         this.imlDirection = new System.Windows.Forms.ImageList(this.components);
         this.lblHorizontal = new System.Windows.Forms.Label();
         this.rdoHorizontal = new System.Windows.Forms.RadioButton();
         this.rdoVertical = new System.Windows.Forms.RadioButton();
         this.gbxMargin = new System.Windows.Forms.GroupBox();
         this.nudTop = new System.Windows.Forms.NumericUpDown();
         this.label3 = new System.Windows.Forms.Label();
         this.label5 = new System.Windows.Forms.Label();
         this.label4 = new System.Windows.Forms.Label();
         this.label6 = new System.Windows.Forms.Label();
         this.nudRight = new System.Windows.Forms.NumericUpDown();
         this.nudBottom = new System.Windows.Forms.NumericUpDown();
         this.nudLeft = new System.Windows.Forms.NumericUpDown();
         this.gbxPageSize = new System.Windows.Forms.GroupBox();
         this.btnRead = new System.Windows.Forms.Button();
         this.chkAutoLength = new System.Windows.Forms.CheckBox();
         this.label15 = new System.Windows.Forms.Label();
         this.cmbWidth = new System.Windows.Forms.ComboBox();
         this.nudLength = new System.Windows.Forms.NumericUpDown();
         this.label14 = new System.Windows.Forms.Label();
         this.cmbFormat = new System.Windows.Forms.ComboBox();
         this.label13 = new System.Windows.Forms.Label();
         this.openETFile = new System.Windows.Forms.OpenFileDialog();
         this.openSPFDlg = new System.Windows.Forms.OpenFileDialog();
         this.tsdTableAlignment = new SPControls.ItemPicker();
         this.tsbTableAliTopLeft = new System.Windows.Forms.ToolStripButton();
         this.tsbTableAliTopCenter = new System.Windows.Forms.ToolStripButton();
         this.tsbTableAliTopRight = new System.Windows.Forms.ToolStripButton();
         this.tsbTableAliCenterLeft = new System.Windows.Forms.ToolStripButton();
         this.tsbTableAliCenterCenter = new System.Windows.Forms.ToolStripButton();
         this.tsbTableAliCenterRight = new System.Windows.Forms.ToolStripButton();
         this.tsbTableAliBottomLeft = new System.Windows.Forms.ToolStripButton();
         this.tsbTableAliBottomCenter = new System.Windows.Forms.ToolStripButton();
         this.tsbTableAliBottomRight = new System.Windows.Forms.ToolStripButton();
         this.tspTop.SuspendLayout();
         this.tlsCommon.SuspendLayout();
         this.tlsHelp.SuspendLayout();
         this.tlsTextPro.SuspendLayout();
         this.tlsTools.SuspendLayout();
         this.tlsInsert.SuspendLayout();
         this.tlsTable.SuspendLayout();
         this.tsmTableInsert.SuspendLayout();
         this.tsmTableDelete.SuspendLayout();
         this.tlsAction.SuspendLayout();
         this.mnsMain.SuspendLayout();
         this.stsMain.SuspendLayout();
         this.tspBottom.SuspendLayout();
         this.tlsLayout.SuspendLayout();
         this.pnlClient.SuspendLayout();
         this.popPreview.SuspendLayout();
         this.popText.SuspendLayout();
         this.popCommon.SuspendLayout();
         this.popPageFrame.SuspendLayout();
         this.popTable.SuspendLayout();
         this.popImage.SuspendLayout();
         this.splView.Panel1.SuspendLayout();
         this.splView.Panel2.SuspendLayout();
         this.splView.SuspendLayout();
         this.panel1.SuspendLayout();
         this.splDataBase.Panel1.SuspendLayout();
         this.splDataBase.Panel2.SuspendLayout();
         this.splDataBase.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
         this.tlsDataBase.SuspendLayout();
         this.popDataBase.SuspendLayout();
         this.popDbEdit.SuspendLayout();
         this.splForm.Panel1.SuspendLayout();
         this.splForm.Panel2.SuspendLayout();
         this.splForm.SuspendLayout();
         this.panel2.SuspendLayout();
         this.tableLayoutPanel1.SuspendLayout();
         this.splBottom.Panel1.SuspendLayout();
         this.splBottom.Panel2.SuspendLayout();
         this.splBottom.SuspendLayout();
         this.panel3.SuspendLayout();
         this.gbxDirection.SuspendLayout();
         this.gbxMargin.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.nudTop)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.nudRight)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.nudBottom)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.nudLeft)).BeginInit();
         this.gbxPageSize.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.nudLength)).BeginInit();
         this.tsdTableAlignment.SuspendLayout();
         this.SuspendLayout();
         //
         // tspTop
         //
         this.tspTop.Anchor = System.Windows.Forms.AnchorStyles.Top;
         this.tspTop.Controls.Add(this.tlsCommon);
         this.tspTop.Controls.Add(this.tlsHelp);
         this.tspTop.Controls.Add(this.tlsTextPro);
         this.tspTop.Controls.Add(this.tlsTools);
         this.tspTop.Controls.Add(this.tlsInsert);
         this.tspTop.Controls.Add(this.tlsTable);
         this.tspTop.Controls.Add(this.tlsAction);
         this.tspTop.Location = new System.Drawing.Point(42, 31);
         this.tspTop.Name = "tspTop";
         this.tspTop.Orientation = System.Windows.Forms.Orientation.Horizontal;
         this.tspTop.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
         this.tspTop.Size = new System.Drawing.Size(1086, 58);
         //
         // tlsCommon
         //
         this.tlsCommon.AllowItemReorder = true;
         this.tlsCommon.Dock = System.Windows.Forms.DockStyle.None;
         this.tlsCommon.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbComNew,
            this.tsbComOpen,
            this.tsbComSave,
            this.toolStripSeparator11,
            this.tsbComCut,
            this.tsbComCopy,
            this.tsbComPaste,
            this.toolStripSeparator12,
            this.tsbComUndo,
            this.tsbComRedo,
            this.toolStripSeparator32,
            this.tsbComPageSetup,
            this.tsbComPrint,
            this.tsbComPreview,
            this.toolStripSeparator13,
            this.tsbComZoom});
         this.tlsCommon.Location = new System.Drawing.Point(3, 0);
         this.tlsCommon.Name = "tlsCommon";
         this.tlsCommon.Size = new System.Drawing.Size(366, 25);
         this.tlsCommon.TabIndex = 0;
         this.tlsCommon.Text = "常用";
         this.tlsCommon.VisibleChanged += new System.EventHandler(this.ToolStrip_VisibleChanged);
         //
         // tsbComNew
         //
         this.tsbComNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.tsbComNew.Image = ((System.Drawing.Image)(resources.GetObject("tsbComNew.Image")));
         this.tsbComNew.ImageTransparentColor = System.Drawing.Color.White;
         this.tsbComNew.Name = "tsbComNew";
         this.tsbComNew.Size = new System.Drawing.Size(23, 22);
         this.tsbComNew.Text = "新建空白文档";
         this.tsbComNew.Click += new System.EventHandler(this.TlsCommonButton_Click);
         //
         // tsbComOpen
         //
         this.tsbComOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.tsbComOpen.Image = ((System.Drawing.Image)(resources.GetObject("tsbComOpen.Image")));
         this.tsbComOpen.ImageTransparentColor = System.Drawing.Color.White;
         this.tsbComOpen.Name = "tsbComOpen";
         this.tsbComOpen.Size = new System.Drawing.Size(23, 22);
         this.tsbComOpen.Text = "打开";
         this.tsbComOpen.Click += new System.EventHandler(this.TlsCommonButton_Click);
         //
         // tsbComSave
         //
         this.tsbComSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.tsbComSave.Image = ((System.Drawing.Image)(resources.GetObject("tsbComSave.Image")));
         this.tsbComSave.ImageTransparentColor = System.Drawing.Color.White;
         this.tsbComSave.Name = "tsbComSave";
         this.tsbComSave.Size = new System.Drawing.Size(23, 22);
         this.tsbComSave.Text = "保存";
         this.tsbComSave.Click += new System.EventHandler(this.TlsCommonButton_Click);
         //
         // toolStripSeparator11
         //
         this.toolStripSeparator11.Name = "toolStripSeparator11";
         this.toolStripSeparator11.Size = new System.Drawing.Size(6, 25);
         //
         // tsbComCut
         //
         this.tsbComCut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.tsbComCut.Image = ((System.Drawing.Image)(resources.GetObject("tsbComCut.Image")));
         this.tsbComCut.ImageTransparentColor = System.Drawing.Color.White;
         this.tsbComCut.Name = "tsbComCut";
         this.tsbComCut.Size = new System.Drawing.Size(23, 22);
         this.tsbComCut.Text = "剪切";
         this.tsbComCut.Click += new System.EventHandler(this.TlsCommonButton_Click);
         //
         // tsbComCopy
         //
         this.tsbComCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.tsbComCopy.Image = ((System.Drawing.Image)(resources.GetObject("tsbComCopy.Image")));
         this.tsbComCopy.ImageTransparentColor = System.Drawing.Color.White;
         this.tsbComCopy.Name = "tsbComCopy";
         this.tsbComCopy.Size = new System.Drawing.Size(23, 22);
         this.tsbComCopy.Text = "复制";
         this.tsbComCopy.Click += new System.EventHandler(this.TlsCommonButton_Click);
         //
         // tsbComPaste
         //
         this.tsbComPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.tsbComPaste.Image = ((System.Drawing.Image)(resources.GetObject("tsbComPaste.Image")));
         this.tsbComPaste.ImageTransparentColor = System.Drawing.Color.White;
         this.tsbComPaste.Name = "tsbComPaste";
         this.tsbComPaste.Size = new System.Drawing.Size(23, 22);
         this.tsbComPaste.Text = "粘贴";
         this.tsbComPaste.Click += new System.EventHandler(this.TlsCommonButton_Click);
         //
         // toolStripSeparator12
         //
         this.toolStripSeparator12.Name = "toolStripSeparator12";
         this.toolStripSeparator12.Size = new System.Drawing.Size(6, 25);
         //
         // tsbComUndo
         //
         this.tsbComUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.tsbComUndo.Image = ((System.Drawing.Image)(resources.GetObject("tsbComUndo.Image")));
         this.tsbComUndo.ImageTransparentColor = System.Drawing.Color.White;
         this.tsbComUndo.Name = "tsbComUndo";
         this.tsbComUndo.Size = new System.Drawing.Size(23, 22);
         this.tsbComUndo.Text = "撤销";
         this.tsbComUndo.Click += new System.EventHandler(this.TlsCommonButton_Click);
         //
         // tsbComRedo
         //
         this.tsbComRedo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.tsbComRedo.Image = ((System.Drawing.Image)(resources.GetObject("tsbComRedo.Image")));
         this.tsbComRedo.ImageTransparentColor = System.Drawing.Color.White;
         this.tsbComRedo.Name = "tsbComRedo";
         this.tsbComRedo.Size = new System.Drawing.Size(23, 22);
         this.tsbComRedo.Text = "重做";
         this.tsbComRedo.Click += new System.EventHandler(this.TlsCommonButton_Click);
         //
         // toolStripSeparator32
         //
         this.toolStripSeparator32.Name = "toolStripSeparator32";
         this.toolStripSeparator32.Size = new System.Drawing.Size(6, 25);
         //
         // tsbComPageSetup
         //
         this.tsbComPageSetup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.tsbComPageSetup.Image = ((System.Drawing.Image)(resources.GetObject("tsbComPageSetup.Image")));
         this.tsbComPageSetup.ImageTransparentColor = System.Drawing.Color.White;
         this.tsbComPageSetup.Name = "tsbComPageSetup";
         this.tsbComPageSetup.Size = new System.Drawing.Size(23, 22);
         this.tsbComPageSetup.Text = "材料选项";
         this.tsbComPageSetup.Click += new System.EventHandler(this.TlsCommonButton_Click);
         //
         // tsbComPrint
         //
         this.tsbComPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.tsbComPrint.Image = ((System.Drawing.Image)(resources.GetObject("tsbComPrint.Image")));
         this.tsbComPrint.ImageTransparentColor = System.Drawing.Color.White;
         this.tsbComPrint.Name = "tsbComPrint";
         this.tsbComPrint.Size = new System.Drawing.Size(23, 22);
         this.tsbComPrint.Text = "打印";
         this.tsbComPrint.Click += new System.EventHandler(this.TlsCommonButton_Click);
         //
         // tsbComPreview
         //
         this.tsbComPreview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.tsbComPreview.Image = ((System.Drawing.Image)(resources.GetObject("tsbComPreview.Image")));
         this.tsbComPreview.ImageTransparentColor = System.Drawing.Color.White;
         this.tsbComPreview.Name = "tsbComPreview";
         this.tsbComPreview.Size = new System.Drawing.Size(23, 22);
         this.tsbComPreview.Text = "打印预览";
         this.tsbComPreview.Click += new System.EventHandler(this.TlsCommonButton_Click);
         //
         // toolStripSeparator13
         //
         this.toolStripSeparator13.Name = "toolStripSeparator13";
         this.toolStripSeparator13.Size = new System.Drawing.Size(6, 25);
         //
         // tsbComZoom
         //
         this.tsbComZoom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.tsbComZoom.Items.AddRange(new object[] {
            "500%",
            "200%",
            "150%",
            "100%",
            "75%",
            "50%",
            "25%",
            "10%"});
         this.tsbComZoom.Name = "tsbComZoom";
         this.tsbComZoom.Size = new System.Drawing.Size(75, 25);
         this.tsbComZoom.ToolTipText = "显示比例";
         this.tsbComZoom.SelectedIndexChanged += new System.EventHandler(this.tsbComZoom_SelectedIndexChanged);
         //
         // tlsHelp
         //
         this.tlsHelp.Dock = System.Windows.Forms.DockStyle.None;
         this.tlsHelp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbComHelp});
         this.tlsHelp.Location = new System.Drawing.Point(369, 0);
         this.tlsHelp.Name = "tlsHelp";
         this.tlsHelp.Size = new System.Drawing.Size(35, 25);
         this.tlsHelp.TabIndex = 7;
         //
         // tsbComHelp
         //
         this.tsbComHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.tsbComHelp.Image = ((System.Drawing.Image)(resources.GetObject("tsbComHelp.Image")));
         this.tsbComHelp.ImageTransparentColor = System.Drawing.Color.White;
         this.tsbComHelp.Name = "tsbComHelp";
         this.tsbComHelp.Size = new System.Drawing.Size(23, 22);
         this.tsbComHelp.Text = "帮助";
         this.tsbComHelp.Click += new System.EventHandler(this.TlsCommonButton_Click);
         //
         // tlsTextPro
         //
         this.tlsTextPro.Dock = System.Windows.Forms.DockStyle.None;
         this.tlsTextPro.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbTextVertical,
            this.toolStripSeparator34,
            this.tsbTextFontNameCmb,
            this.tsbTextFontSizeCmb,
            this.toolStripSeparator14,
            this.tsbTextBold,
            this.tsbTextItalic,
            this.tsbTextUnderLine,
            this.toolStripSeparator15,
            this.tsbTextRim,
            this.tsbTextShadow,
            this.tsbTextEffect,
            this.tsbTextColor,
            this.toolStripSeparator53,
            this.tsbTextSN,
            this.tsbTextSuperscript,
            this.tsbTextSubscript});
         this.tlsTextPro.Location = new System.Drawing.Point(405, 0);
         this.tlsTextPro.Name = "tlsTextPro";
         this.tlsTextPro.Size = new System.Drawing.Size(500, 25);
         this.tlsTextPro.TabIndex = 1;
         this.tlsTextPro.Text = "文字属性";
         this.tlsTextPro.VisibleChanged += new System.EventHandler(this.ToolStrip_VisibleChanged);
         //
         // tsbTextVertical
         //
         this.tsbTextVertical.CheckOnClick = true;
         this.tsbTextVertical.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.tsbTextVertical.Image = ((System.Drawing.Image)(resources.GetObject("tsbTextVertical.Image")));
         this.tsbTextVertical.ImageTransparentColor = System.Drawing.Color.White;
         this.tsbTextVertical.Name = "tsbTextVertical";
         this.tsbTextVertical.Size = new System.Drawing.Size(23, 22);
         this.tsbTextVertical.Text = "竖排文本";
         this.tsbTextVertical.CheckedChanged += new System.EventHandler(this.TlsTextProButton_CheckedChanged);
         //
         // toolStripSeparator34
         //
         this.toolStripSeparator34.Name = "toolStripSeparator34";
         this.toolStripSeparator34.Size = new System.Drawing.Size(6, 25);
         //
         // tsbTextFontNameCmb
         //
         this.tsbTextFontNameCmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.tsbTextFontNameCmb.MaxDropDownItems = 12;
         this.tsbTextFontNameCmb.Name = "tsbTextFontNameCmb";
         this.tsbTextFontNameCmb.Size = new System.Drawing.Size(140, 25);
         this.tsbTextFontNameCmb.ToolTipText = "字体";
         this.tsbTextFontNameCmb.SelectedIndexChanged += new System.EventHandler(this.tsbTextFontNameCmb_SelectedIndexChanged);
         //
         // tsbTextFontSizeCmb
         //
         this.tsbTextFontSizeCmb.Name = "tsbTextFontSizeCmb";
         this.tsbTextFontSizeCmb.Size = new System.Drawing.Size(75, 25);
         this.tsbTextFontSizeCmb.ToolTipText = "字号";
         this.tsbTextFontSizeCmb.SelectedIndexChanged += new System.EventHandler(this.tsbTextFontSizeCmb_SelectedIndexChanged);
         this.tsbTextFontSizeCmb.Leave += new System.EventHandler(this.tsbTextFontSizeCmb_Leave);
         this.tsbTextFontSizeCmb.Enter += new System.EventHandler(this.tsbTextFontSizeCmb_Enter);
         this.tsbTextFontSizeCmb.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tsbTextFontSizeCmb_KeyPress);
         //
         // toolStripSeparator14
         //
         this.toolStripSeparator14.Name = "toolStripSeparator14";
         this.toolStripSeparator14.Size = new System.Drawing.Size(6, 25);
         //
         // tsbTextBold
         //
         this.tsbTextBold.CheckOnClick = true;
         this.tsbTextBold.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.tsbTextBold.Image = ((System.Drawing.Image)(resources.GetObject("tsbTextBold.Image")));
         this.tsbTextBold.ImageTransparentColor = System.Drawing.Color.White;
         this.tsbTextBold.Name = "tsbTextBold";
         this.tsbTextBold.Size = new System.Drawing.Size(23, 22);
         this.tsbTextBold.Text = "加粗";
         this.tsbTextBold.CheckedChanged += new System.EventHandler(this.TlsTextProButton_CheckedChanged);
         //
         // tsbTextItalic
         //
         this.tsbTextItalic.CheckOnClick = true;
         this.tsbTextItalic.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.tsbTextItalic.Image = ((System.Drawing.Image)(resources.GetObject("tsbTextItalic.Image")));
         this.tsbTextItalic.ImageTransparentColor = System.Drawing.Color.White;
         this.tsbTextItalic.Name = "tsbTextItalic";
         this.tsbTextItalic.Size = new System.Drawing.Size(23, 22);
         this.tsbTextItalic.Text = "斜体";
         this.tsbTextItalic.CheckedChanged += new System.EventHandler(this.TlsTextProButton_CheckedChanged);
         //
         // tsbTextUnderLine
         //
         this.tsbTextUnderLine.CheckOnClick = true;
         this.tsbTextUnderLine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.tsbTextUnderLine.Image = ((System.Drawing.Image)(resources.GetObject("tsbTextUnderLine.Image")));
         this.tsbTextUnderLine.ImageTransparentColor = System.Drawing.Color.White;
         this.tsbTextUnderLine.Name = "tsbTextUnderLine";
         this.tsbTextUnderLine.Size = new System.Drawing.Size(23, 22);
         this.tsbTextUnderLine.Text = "下划线";
         this.tsbTextUnderLine.CheckedChanged += new System.EventHandler(this.TlsTextProButton_CheckedChanged);
         //
         // toolStripSeparator15
         //
         this.toolStripSeparator15.Name = "toolStripSeparator15";
         this.toolStripSeparator15.Size = new System.Drawing.Size(6, 25);
         //
         // tsbTextRim
         //
         this.tsbTextRim.CheckOnClick = true;
         this.tsbTextRim.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.tsbTextRim.Image = ((System.Drawing.Image)(resources.GetObject("tsbTextRim.Image")));
         this.tsbTextRim.ImageTransparentColor = System.Drawing.Color.White;
         this.tsbTextRim.Name = "tsbTextRim";
         this.tsbTextRim.Size = new System.Drawing.Size(23, 22);
         this.tsbTextRim.Text = "字符边框";
         this.tsbTextRim.CheckedChanged += new System.EventHandler(this.TlsTextProButton_CheckedChanged);
         //
         // tsbTextShadow
         //
         this.tsbTextShadow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.tsbTextShadow.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbTextShadowNone,
            this.tsbTextShadowHorizontal,
            this.tsbTextShadowVertical,
            this.tsbTextShadowFDiagonal,
            this.tsbTextShadowBDiagonal,
            this.tsbTextShadowCross,
            this.tsbTextShadowDiagonalCross,
            this.toolStripMenuItem1});
         this.tsbTextShadow.Image = ((System.Drawing.Image)(resources.GetObject("tsbTextShadow.Image")));
         this.tsbTextShadow.ImageTransparentColor = System.Drawing.Color.White;
         this.tsbTextShadow.Name = "tsbTextShadow";
         this.tsbTextShadow.Size = new System.Drawing.Size(29, 22);
         this.tsbTextShadow.Text = "字符底纹";
         // 
         // tsbTextShadowNone
         // 
         this.tsbTextShadowNone.Checked = true;
         this.tsbTextShadowNone.CheckState = System.Windows.Forms.CheckState.Checked;
         this.tsbTextShadowNone.Name = "tsbTextShadowNone";
         this.tsbTextShadowNone.Size = new System.Drawing.Size(178, 22);
         this.tsbTextShadowNone.Tag = "-1";
         this.tsbTextShadowNone.Text = "无";
         this.tsbTextShadowNone.Paint += new System.Windows.Forms.PaintEventHandler(this.tsbTextShadow_Paint);
         this.tsbTextShadowNone.Click += new System.EventHandler(this.tsbTextShadow_Click);
         //
         // tsbTextShadowHorizontal
         //
         this.tsbTextShadowHorizontal.Name = "tsbTextShadowHorizontal";
         InitializeComponentPart2();
         InitializeComponentPart3();
         InitializeComponentPart4();
         InitializeComponentPart5();
      }

      #endregion
   }
}
