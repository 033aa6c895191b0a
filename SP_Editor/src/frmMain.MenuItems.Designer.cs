using System;

namespace SP_Editor
{
    partial class frmMain
    {
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.mniViewTlbTable.CheckOnClick = true;
            this.mniViewTlbTable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mniViewTlbTable.Name = "mniViewTlbTable";
            this.mniViewTlbTable.Size = new System.Drawing.Size(148, 22);
            this.mniViewTlbTable.Text = "表格(&B)";
            this.mniViewTlbTable.CheckedChanged += new System.EventHandler(this.MenuViewItem_CheckedChanged);
            this.mniViewTlbInsert.Checked = true;
            this.mniViewTlbInsert.CheckOnClick = true;
            this.mniViewTlbInsert.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mniViewTlbInsert.Name = "mniViewTlbInsert";
            this.mniViewTlbInsert.Size = new System.Drawing.Size(148, 22);
            this.mniViewTlbInsert.Text = "插入新对象(&I)";
            this.mniViewTlbInsert.CheckedChanged += new System.EventHandler(this.MenuViewItem_CheckedChanged);
            this.mniViewTlbColor.Checked = true;
            this.mniViewTlbColor.CheckOnClick = true;
            this.mniViewTlbColor.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mniViewTlbColor.Name = "mniViewTlbColor";
            this.mniViewTlbColor.Size = new System.Drawing.Size(148, 22);
            this.mniViewTlbColor.Text = "颜色(&O)";
            this.mniViewTlbColor.Visible = false;
            this.mniViewTlbColor.CheckedChanged += new System.EventHandler(this.MenuViewItem_CheckedChanged);
            this.mniViewTlbCutFrame.Checked = true;
            this.mniViewTlbCutFrame.CheckOnClick = true;
            this.mniViewTlbCutFrame.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mniViewTlbCutFrame.Name = "mniViewTlbCutFrame";
            this.mniViewTlbCutFrame.Size = new System.Drawing.Size(148, 22);
            this.mniViewTlbCutFrame.Text = "剪切框(&U)";
            this.mniViewTlbCutFrame.Visible = false;
            this.mniViewTlbCutFrame.CheckedChanged += new System.EventHandler(this.MenuViewItem_CheckedChanged);
            this.mniViewTlbAction.Checked = true;
            this.mniViewTlbAction.CheckOnClick = true;
            this.mniViewTlbAction.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mniViewTlbAction.Name = "mniViewTlbAction";
            this.mniViewTlbAction.Size = new System.Drawing.Size(148, 22);
            this.mniViewTlbAction.Text = "操作(&S)";
            this.mniViewTlbAction.CheckedChanged += new System.EventHandler(this.MenuViewItem_CheckedChanged);
            this.toolStripSeparator24.Name = "toolStripSeparator24";
            this.toolStripSeparator24.Size = new System.Drawing.Size(121, 6);
            this.mniViewRuler.Checked = true;
            this.mniViewRuler.CheckOnClick = true;
            this.mniViewRuler.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mniViewRuler.Name = "mniViewRuler";
            this.mniViewRuler.Size = new System.Drawing.Size(124, 22);
            this.mniViewRuler.Text = "标尺(&R)";
            this.mniViewRuler.CheckedChanged += new System.EventHandler(this.mniViewRuler_CheckedChanged);
            this.mniViewGrid.Checked = true;
            this.mniViewGrid.CheckOnClick = true;
            this.mniViewGrid.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mniViewGrid.Name = "mniViewGrid";
            this.mniViewGrid.Size = new System.Drawing.Size(124, 22);
            this.mniViewGrid.Text = "网格(G)";
            this.mniViewGrid.Visible = false;
            this.mniViewGrid.CheckedChanged += new System.EventHandler(this.mniViewGrid_CheckedChanged);
            this.minViewZoom.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.minViewZoom500,
            this.minViewZoom200,
            this.minViewZoom150,
            this.minViewZoom100,
            this.minViewZoom75,
            this.minViewZoom50,
            this.minViewZoom25,
            this.minViewZoom10});
            this.minViewZoom.Name = "minViewZoom";
            this.minViewZoom.Size = new System.Drawing.Size(124, 22);
            this.minViewZoom.Text = "缩放";
            this.minViewZoom500.Name = "minViewZoom500";
            this.minViewZoom500.Size = new System.Drawing.Size(94, 22);
            this.minViewZoom500.Text = "500%";
            this.minViewZoom500.Click += new System.EventHandler(this.minViewZoomChange_Click);
            this.minViewZoom200.Name = "minViewZoom200";
            this.minViewZoom200.Size = new System.Drawing.Size(94, 22);
            this.minViewZoom200.Text = "200%";
            this.minViewZoom200.Click += new System.EventHandler(this.minViewZoomChange_Click);
            this.minViewZoom150.Name = "minViewZoom150";
            this.minViewZoom150.Size = new System.Drawing.Size(94, 22);
            this.minViewZoom150.Text = "150%";
            this.minViewZoom150.Click += new System.EventHandler(this.minViewZoomChange_Click);
            this.minViewZoom100.Name = "minViewZoom100";
            this.minViewZoom100.Size = new System.Drawing.Size(94, 22);
            this.minViewZoom100.Text = "100%";
            this.minViewZoom100.Click += new System.EventHandler(this.minViewZoomChange_Click);
            this.minViewZoom75.Name = "minViewZoom75";
            this.minViewZoom75.Size = new System.Drawing.Size(94, 22);
            this.minViewZoom75.Text = "75%";
            this.minViewZoom75.Click += new System.EventHandler(this.minViewZoomChange_Click);
            this.minViewZoom50.Name = "minViewZoom50";
            this.minViewZoom50.Size = new System.Drawing.Size(94, 22);
            this.minViewZoom50.Text = "50%";
            this.minViewZoom50.Click += new System.EventHandler(this.minViewZoomChange_Click);
            this.minViewZoom25.Name = "minViewZoom25";
            this.minViewZoom25.Size = new System.Drawing.Size(94, 22);
            this.minViewZoom25.Text = "25%";
            this.minViewZoom25.Click += new System.EventHandler(this.minViewZoomChange_Click);
            this.minViewZoom10.Name = "minViewZoom10";
            this.minViewZoom10.Size = new System.Drawing.Size(94, 22);
            this.minViewZoom10.Text = "10%";
            this.minViewZoom10.Click += new System.EventHandler(this.minViewZoomChange_Click);
            this.mnuInsert.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniInsertText,
            this.mniInsertBarCode,
            this.mniInsertPageFrame,
            this.mniInsertCutFrame,
            this.mniInsertCutFrameOutline,
            this.mniInsertMatrix,
            this.mniInsertMirror,
            this.mniInsertSN,
            this.mniInsertDateTime,
            this.mniInsertCalendar,
            this.mniInsertFlowText,
            this.toolStripSeparator43,
            this.mniInsertShape,
            this.mniInsertPicture,
            this.toolStripSeparator5,
            this.mniInsertSymbolAll,
            this.mniInsertColorSigns,
            this.mniInsertSymbol,
            this.mniInsertObject,
            this.mniInsertWord,
            this.mniInsertBackground});
            this.mnuInsert.Name = "mnuInsert";
            this.mnuInsert.Size = new System.Drawing.Size(59, 16);
            this.mnuInsert.Text = "插入(&I)";
            this.mniInsertText.Name = "mniInsertText";
            this.mniInsertText.Size = new System.Drawing.Size(166, 22);
            this.mniInsertText.Text = "文本";
            this.mniInsertText.Click += new System.EventHandler(this.mniInsertText_Click);
            this.mniInsertBarCode.Image = ((System.Drawing.Image)(resources.GetObject("mniInsertBarCode.Image")));
            this.mniInsertBarCode.ImageTransparentColor = System.Drawing.Color.White;
            this.mniInsertBarCode.Name = "mniInsertBarCode";
            this.mniInsertBarCode.Size = new System.Drawing.Size(166, 22);
            this.mniInsertBarCode.Text = "条形码(&B)...";
            this.mniInsertBarCode.Click += new System.EventHandler(this.mniInsertBarCode_Click);
            this.mniInsertPageFrame.Image = ((System.Drawing.Image)(resources.GetObject("mniInsertPageFrame.Image")));
            this.mniInsertPageFrame.ImageTransparentColor = System.Drawing.Color.White;
            this.mniInsertPageFrame.Name = "mniInsertPageFrame";
            this.mniInsertPageFrame.Size = new System.Drawing.Size(166, 22);
            this.mniInsertPageFrame.Text = "装饰框(&F)...";
            this.mniInsertPageFrame.Click += new System.EventHandler(this.mniInsertPageFrame_Click);
            this.mniInsertCutFrame.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniInsertCutFrameInsert,
            this.mniInsertCutFrameTurn,
            this.mniInsertCutFrameAdd});
            this.mniInsertCutFrame.Name = "mniInsertCutFrame";
            this.mniInsertCutFrame.Size = new System.Drawing.Size(166, 22);
            this.mniInsertCutFrame.Text = "剪切框";
            this.mniInsertCutFrame.Visible = false;
            this.mniInsertCutFrameInsert.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniInsertCutFrameInsertRect,
            this.mniInsertCutFrameInsertRouRect,
            this.mniInsertCutFrameInsertEllispe,
            this.mniInsertCutFrameInsertRouThree});
            this.mniInsertCutFrameInsert.Name = "mniInsertCutFrameInsert";
            this.mniInsertCutFrameInsert.Size = new System.Drawing.Size(142, 22);
            this.mniInsertCutFrameInsert.Text = "插入剪切框";
            this.mniInsertCutFrameInsertRect.Name = "mniInsertCutFrameInsertRect";
            this.mniInsertCutFrameInsertRect.Size = new System.Drawing.Size(154, 22);
            this.mniInsertCutFrameInsertRect.Tag = "0";
            this.mniInsertCutFrameInsertRect.Text = "矩形剪切框";
            this.mniInsertCutFrameInsertRect.Click += new System.EventHandler(this.mniInsertCutFrameInsert_All);
            this.mniInsertCutFrameInsertRouRect.Name = "mniInsertCutFrameInsertRouRect";
            this.mniInsertCutFrameInsertRouRect.Size = new System.Drawing.Size(154, 22);
            this.mniInsertCutFrameInsertRouRect.Tag = "1";
            this.mniInsertCutFrameInsertRouRect.Text = "圆角矩形剪切框";
            this.mniInsertCutFrameInsertRouRect.Click += new System.EventHandler(this.mniInsertCutFrameInsert_All);
            this.mniInsertCutFrameInsertEllispe.Name = "mniInsertCutFrameInsertEllispe";
            this.mniInsertCutFrameInsertEllispe.Size = new System.Drawing.Size(154, 22);
            this.mniInsertCutFrameInsertEllispe.Tag = "2";
            this.mniInsertCutFrameInsertEllispe.Text = "椭圆剪切框";
            this.mniInsertCutFrameInsertEllispe.Click += new System.EventHandler(this.mniInsertCutFrameInsert_All);
            this.mniInsertCutFrameInsertRouThree.Name = "mniInsertCutFrameInsertRouThree";
            this.mniInsertCutFrameInsertRouThree.Size = new System.Drawing.Size(154, 22);
            this.mniInsertCutFrameInsertRouThree.Tag = "3";
            this.mniInsertCutFrameInsertRouThree.Text = "圆角三角剪切框";
            this.mniInsertCutFrameInsertRouThree.Click += new System.EventHandler(this.mniInsertCutFrameInsert_All);
            this.mniInsertCutFrameTurn.Name = "mniInsertCutFrameTurn";
            this.mniInsertCutFrameTurn.Size = new System.Drawing.Size(142, 22);
            this.mniInsertCutFrameTurn.Text = "转换为剪切框";
            this.mniInsertCutFrameTurn.Click += new System.EventHandler(this.mniInsertCutFrameTurn_Click);
            this.mniInsertCutFrameAdd.Name = "mniInsertCutFrameAdd";
            this.mniInsertCutFrameAdd.Size = new System.Drawing.Size(142, 22);
            this.mniInsertCutFrameAdd.Text = "添加剪切框";
            this.mniInsertCutFrameAdd.Click += new System.EventHandler(this.mniInsertCutFrameAdd_Click);
            this.mniInsertCutFrameOutline.Name = "mniInsertCutFrameOutline";
            this.mniInsertCutFrameOutline.Size = new System.Drawing.Size(166, 22);
            this.mniInsertCutFrameOutline.Text = "边饰";
            this.mniInsertCutFrameOutline.Visible = false;
            this.mniInsertCutFrameOutline.Click += new System.EventHandler(this.mniInsertCutFrameOutline_Click);
            this.mniInsertMatrix.Name = "mniInsertMatrix";
            this.mniInsertMatrix.Size = new System.Drawing.Size(166, 22);
            this.mniInsertMatrix.Text = "阵列";
            this.mniInsertMatrix.Click += new System.EventHandler(this.mniInsertMatrix_Click);
            this.mniInsertMirror.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniInsertMirrorH,
            this.mniInsertMirrorV});
            this.mniInsertMirror.Name = "mniInsertMirror";
            this.mniInsertMirror.Size = new System.Drawing.Size(166, 22);
            this.mniInsertMirror.Text = "镜像";
            this.mniInsertMirror.Visible = false;
            this.mniInsertMirrorH.Name = "mniInsertMirrorH";
            this.mniInsertMirrorH.Size = new System.Drawing.Size(118, 22);
            this.mniInsertMirrorH.Text = "水平镜像";
            this.mniInsertMirrorH.Click += new System.EventHandler(this.mniInsertMirrorH_Click);
            this.mniInsertMirrorV.Name = "mniInsertMirrorV";
            this.mniInsertMirrorV.Size = new System.Drawing.Size(118, 22);
            this.mniInsertMirrorV.Text = "垂直镜像";
            this.mniInsertMirrorV.Click += new System.EventHandler(this.mniInsertMirrorV_Click);
            this.mniInsertSN.Name = "mniInsertSN";
            this.mniInsertSN.Size = new System.Drawing.Size(166, 22);
            this.mniInsertSN.Text = "序号";
            this.mniInsertSN.Click += new System.EventHandler(this.mniInsertSN_Click);
            this.mniInsertDateTime.Image = ((System.Drawing.Image)(resources.GetObject("mniInsertDateTime.Image")));
            this.mniInsertDateTime.ImageTransparentColor = System.Drawing.Color.White;
            this.mniInsertDateTime.Name = "mniInsertDateTime";
            this.mniInsertDateTime.Size = new System.Drawing.Size(166, 22);
            this.mniInsertDateTime.Text = "日期和时间(&D)...";
            this.mniInsertDateTime.Click += new System.EventHandler(this.mniInsertDateTime_Click);
            this.mniInsertCalendar.Image = ((System.Drawing.Image)(resources.GetObject("mniInsertCalendar.Image")));
            this.mniInsertCalendar.ImageTransparentColor = System.Drawing.Color.White;
            this.mniInsertCalendar.Name = "mniInsertCalendar";
            this.mniInsertCalendar.Size = new System.Drawing.Size(166, 22);
            this.mniInsertCalendar.Text = "日历(&C)...";
            this.mniInsertCalendar.Click += new System.EventHandler(this.mniInsertCalendar_Click);
            this.mniInsertFlowText.Image = ((System.Drawing.Image)(resources.GetObject("mniInsertFlowText.Image")));
            this.mniInsertFlowText.ImageTransparentColor = System.Drawing.Color.White;
            this.mniInsertFlowText.Name = "mniInsertFlowText";
            this.mniInsertFlowText.Size = new System.Drawing.Size(166, 22);
            this.mniInsertFlowText.Text = "排列文本(&T)...";
            this.mniInsertFlowText.Click += new System.EventHandler(this.mniInsertFlowText_Click);
            this.toolStripSeparator43.Name = "toolStripSeparator43";
            this.toolStripSeparator43.Size = new System.Drawing.Size(163, 6);
            this.mniInsertShape.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniInsertRectangle,
            this.mniInsertLine,
            this.mniInsertEllipse,
            this.mniInsertPolygon,
            this.mniInsertFreeLine});
            this.mniInsertShape.Name = "mniInsertShape";
            this.mniInsertShape.Size = new System.Drawing.Size(166, 22);
            this.mniInsertShape.Text = "形状";
            this.mniInsertRectangle.Name = "mniInsertRectangle";
            this.mniInsertRectangle.Size = new System.Drawing.Size(118, 22);
            this.mniInsertRectangle.Text = "矩形";
            this.mniInsertRectangle.Click += new System.EventHandler(this.mniInsertShape_Click);
            this.mniInsertLine.Name = "mniInsertLine";
            this.mniInsertLine.Size = new System.Drawing.Size(118, 22);
            this.mniInsertLine.Text = "直线";
            this.mniInsertLine.Click += new System.EventHandler(this.mniInsertShape_Click);
            this.mniInsertEllipse.Name = "mniInsertEllipse";
            this.mniInsertEllipse.Size = new System.Drawing.Size(118, 22);
            this.mniInsertEllipse.Text = "椭圆";
            this.mniInsertEllipse.Click += new System.EventHandler(this.mniInsertShape_Click);
            this.mniInsertPolygon.Name = "mniInsertPolygon";
            this.mniInsertPolygon.Size = new System.Drawing.Size(118, 22);
            this.mniInsertPolygon.Text = "多边形";
            this.mniInsertPolygon.Click += new System.EventHandler(this.mniInsertShape_Click);
            this.mniInsertFreeLine.Name = "mniInsertFreeLine";
            this.mniInsertFreeLine.Size = new System.Drawing.Size(118, 22);
            this.mniInsertFreeLine.Text = "自由曲线";
            this.mniInsertFreeLine.Click += new System.EventHandler(this.mniInsertShape_Click);
            this.mniInsertPicture.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniInsPicBarbola,
            this.mniInsPicFromFile,
            this.toolStripSeparator44,
            this.mniInsPicBarbolas,
            this.mniInsPicPortrait,
            this.mniInsPicMakePicture,
            this.mniInsPicSigns});
            this.mniInsertPicture.Name = "mniInsertPicture";
            this.mniInsertPicture.Size = new System.Drawing.Size(166, 22);
            this.mniInsertPicture.Text = "图片(&P)";
            this.mniInsPicBarbola.Image = ((System.Drawing.Image)(resources.GetObject("mniInsPicBarbola.Image")));
            this.mniInsPicBarbola.ImageTransparentColor = System.Drawing.Color.White;
            this.mniInsPicBarbola.Name = "mniInsPicBarbola";
            this.mniInsPicBarbola.Size = new System.Drawing.Size(154, 22);
            this.mniInsPicBarbola.Text = "剪贴图(&B)...";
            this.mniInsPicBarbola.Click += new System.EventHandler(this.mniInsPicBarbola_Click);
            this.mniInsPicFromFile.Image = ((System.Drawing.Image)(resources.GetObject("mniInsPicFromFile.Image")));
            this.mniInsPicFromFile.ImageTransparentColor = System.Drawing.Color.White;
            this.mniInsPicFromFile.Name = "mniInsPicFromFile";
            this.mniInsPicFromFile.Size = new System.Drawing.Size(154, 22);
            this.mniInsPicFromFile.Text = "来自文件(&F)...";
            this.mniInsPicFromFile.Click += new System.EventHandler(this.mniInsPicFromFile_Click);
            this.toolStripSeparator44.Name = "toolStripSeparator44";
            this.toolStripSeparator44.Size = new System.Drawing.Size(151, 6);
            this.mniInsPicBarbolas.Name = "mniInsPicBarbolas";
            this.mniInsPicBarbolas.Size = new System.Drawing.Size(154, 22);
            this.mniInsPicBarbolas.Text = "剪贴图集(&U)...";
            this.mniInsPicBarbolas.Click += new System.EventHandler(this.mniInsPicBarbolas_Click);
            this.mniInsPicPortrait.Image = ((System.Drawing.Image)(resources.GetObject("mniInsPicPortrait.Image")));
            this.mniInsPicPortrait.ImageTransparentColor = System.Drawing.Color.White;
            this.mniInsPicPortrait.Name = "mniInsPicPortrait";
            this.mniInsPicPortrait.Size = new System.Drawing.Size(154, 22);
            this.mniInsPicPortrait.Text = "合成肖像(&M)...";
            this.mniInsPicPortrait.Click += new System.EventHandler(this.mniInsPicPortrait_Click);
            this.mniInsPicMakePicture.Image = ((System.Drawing.Image)(resources.GetObject("mniInsPicMakePicture.Image")));
            this.mniInsPicMakePicture.ImageTransparentColor = System.Drawing.Color.White;
            this.mniInsPicMakePicture.Name = "mniInsPicMakePicture";
            this.mniInsPicMakePicture.Size = new System.Drawing.Size(154, 22);
            this.mniInsPicMakePicture.Text = "制作图片(&P)...";
            this.mniInsPicMakePicture.Click += new System.EventHandler(this.mniInsPicMakePicture_Click);
            this.mniInsPicSigns.Image = ((System.Drawing.Image)(resources.GetObject("mniInsPicSigns.Image")));
            this.mniInsPicSigns.Name = "mniInsPicSigns";
            this.mniInsPicSigns.Size = new System.Drawing.Size(154, 22);
            this.mniInsPicSigns.Text = "标识(&S)...";
            this.mniInsPicSigns.Click += new System.EventHandler(this.mniInsPicSigns_Click);
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(163, 6);
            this.mniInsertSymbolAll.Name = "mniInsertSymbolAll";
            this.mniInsertSymbolAll.Size = new System.Drawing.Size(166, 22);
            this.mniInsertSymbolAll.Text = "符号(&M)...";
            this.mniInsertSymbolAll.Click += new System.EventHandler(this.mniInsertSymbolAll_Click);
            this.mniInsertColorSigns.Name = "mniInsertColorSigns";
            this.mniInsertColorSigns.Size = new System.Drawing.Size(166, 22);
            this.mniInsertColorSigns.Text = "LOGO(&C)...";
            this.mniInsertColorSigns.Click += new System.EventHandler(this.mniInsertColorSigns_Click);
            this.mniInsertSymbol.Image = ((System.Drawing.Image)(resources.GetObject("mniInsertSymbol.Image")));
            this.mniInsertSymbol.ImageTransparentColor = System.Drawing.Color.White;
            this.mniInsertSymbol.Name = "mniInsertSymbol";
            this.mniInsertSymbol.Size = new System.Drawing.Size(166, 22);
            this.mniInsertSymbol.Text = "特殊符号(&Y)...";
            this.mniInsertSymbol.Click += new System.EventHandler(this.mniInsertSymbol_Click);
            this.mniInsertObject.Name = "mniInsertObject";
            this.mniInsertObject.Size = new System.Drawing.Size(166, 22);
            this.mniInsertObject.Text = "对象(&O)...";
            this.mniInsertObject.Click += new System.EventHandler(this.mniInsertObject_Click);
            this.mniInsertWord.Image = ((System.Drawing.Image)(resources.GetObject("mniInsertWord.Image")));
            this.mniInsertWord.ImageTransparentColor = System.Drawing.Color.White;
            this.mniInsertWord.Name = "mniInsertWord";
            this.mniInsertWord.Size = new System.Drawing.Size(166, 22);
            this.mniInsertWord.Text = "可编辑Word(&W)...";
            this.mniInsertWord.Visible = false;
            this.mniInsertWord.Click += new System.EventHandler(this.mniInsertWord_Click);
            this.mniInsertBackground.Name = "mniInsertBackground";
            this.mniInsertBackground.Size = new System.Drawing.Size(166, 22);
            this.mniInsertBackground.Text = "背景(&G)...";
            this.mniInsertBackground.Visible = false;
            this.mniInsertBackground.Click += new System.EventHandler(this.mniInsertBackground_Click);
            this.mnuTable.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniTableInsert,
            this.mniTableDelete,
            this.toolStripSeparator8,
            this.mniTableRowHeight,
            this.mniTableColumnWidth,
            this.toolStripSeparator40,
            this.mniTableUniteCells,
            this.mniTableSplitCell,
            this.toolStripSeparator9,
            this.mniTableBS,
            this.mniTableAttribute});
            this.mnuTable.Name = "mnuTable";
            this.mnuTable.Size = new System.Drawing.Size(59, 16);
            this.mnuTable.Text = "表格(&T)";
            this.mnuTable.DropDownOpened += new System.EventHandler(this.mnuTable_DropDownOpened);
            this.mniTableInsert.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniTableInsTable,
            this.toolStripSeparator6,
            this.mniTableInsRow,
            this.mniTableInsColumn});
            this.mniTableInsert.Name = "mniTableInsert";
            this.mniTableInsert.Size = new System.Drawing.Size(166, 22);
            this.mniTableInsert.Text = "插入(&I)";
            this.mniTableInsTable.Image = ((System.Drawing.Image)(resources.GetObject("mniTableInsTable.Image")));
            this.mniTableInsTable.ImageTransparentColor = System.Drawing.Color.White;
            this.mniTableInsTable.Name = "mniTableInsTable";
            this.mniTableInsTable.Size = new System.Drawing.Size(130, 22);
            this.mniTableInsTable.Text = "表格(&T)...";
            this.mniTableInsTable.Click += new System.EventHandler(this.mniTableInsTable_Click);
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(127, 6);
            this.mniTableInsRow.Image = ((System.Drawing.Image)(resources.GetObject("mniTableInsRow.Image")));
            this.mniTableInsRow.ImageTransparentColor = System.Drawing.Color.White;
            this.mniTableInsRow.Name = "mniTableInsRow";
            this.mniTableInsRow.Size = new System.Drawing.Size(130, 22);
            this.mniTableInsRow.Text = "行(&R)";
            this.mniTableInsRow.Click += new System.EventHandler(this.mniTableInsRow_Click);
            this.mniTableInsColumn.Image = ((System.Drawing.Image)(resources.GetObject("mniTableInsColumn.Image")));
            this.mniTableInsColumn.ImageTransparentColor = System.Drawing.Color.White;
            this.mniTableInsColumn.Name = "mniTableInsColumn";
            this.mniTableInsColumn.Size = new System.Drawing.Size(130, 22);
            this.mniTableInsColumn.Text = "列(&C)";
            this.mniTableInsColumn.Click += new System.EventHandler(this.mniTableInsColumn_Click);
            this.mniTableDelete.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniTableDelRow,
            this.mniTableDelColumn,
            this.toolStripSeparator7,
            this.mniTableDelTable});
            this.mniTableDelete.Name = "mniTableDelete";
            this.mniTableDelete.Size = new System.Drawing.Size(166, 22);
            this.mniTableDelete.Text = "删除(&D)";
            this.mniTableDelRow.Image = ((System.Drawing.Image)(resources.GetObject("mniTableDelRow.Image")));
            this.mniTableDelRow.ImageTransparentColor = System.Drawing.Color.White;
            this.mniTableDelRow.Name = "mniTableDelRow";
            this.mniTableDelRow.Size = new System.Drawing.Size(112, 22);
            this.mniTableDelRow.Text = "行(&R)";
            this.mniTableDelRow.Click += new System.EventHandler(this.mniTableDelRow_Click);
            this.mniTableDelColumn.Image = ((System.Drawing.Image)(resources.GetObject("mniTableDelColumn.Image")));
            this.mniTableDelColumn.ImageTransparentColor = System.Drawing.Color.White;
            this.mniTableDelColumn.Name = "mniTableDelColumn";
            this.mniTableDelColumn.Size = new System.Drawing.Size(112, 22);
            this.mniTableDelColumn.Text = "列(&C)";
            this.mniTableDelColumn.Click += new System.EventHandler(this.mniTableDelColumn_Click);
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(109, 6);
            this.mniTableDelTable.Image = ((System.Drawing.Image)(resources.GetObject("mniTableDelTable.Image")));
            this.mniTableDelTable.ImageTransparentColor = System.Drawing.Color.White;
            this.mniTableDelTable.Name = "mniTableDelTable";
            this.mniTableDelTable.Size = new System.Drawing.Size(112, 22);
            this.mniTableDelTable.Text = "表格(&T)";
            this.mniTableDelTable.Click += new System.EventHandler(this.mniTableDelTable_Click);
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(163, 6);
            this.mniTableRowHeight.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniTableRHSpecify,
            this.mniTableRHFit});
            this.mniTableRowHeight.Name = "mniTableRowHeight";
            this.mniTableRowHeight.Size = new System.Drawing.Size(166, 22);
            this.mniTableRowHeight.Text = "行高(&R)";
            this.mniTableRHSpecify.Image = ((System.Drawing.Image)(resources.GetObject("mniTableRHSpecify.Image")));
            this.mniTableRHSpecify.ImageTransparentColor = System.Drawing.Color.White;
            this.mniTableRHSpecify.Name = "mniTableRHSpecify";
            this.mniTableRHSpecify.Size = new System.Drawing.Size(160, 22);
            this.mniTableRHSpecify.Text = "指定行高(&S)...";
            this.mniTableRHSpecify.Click += new System.EventHandler(this.mniTableRHSpecify_Click);
            this.mniTableRHFit.Name = "mniTableRHFit";
            this.mniTableRHFit.Size = new System.Drawing.Size(160, 22);
            this.mniTableRHFit.Text = "最适合的行高(&F)";
            this.mniTableRHFit.Click += new System.EventHandler(this.mniTableRHFit_Click);
            this.mniTableColumnWidth.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniTableCWSpecify,
            this.mniTableCWFit});
            this.mniTableColumnWidth.Name = "mniTableColumnWidth";
            this.mniTableColumnWidth.Size = new System.Drawing.Size(166, 22);
            this.mniTableColumnWidth.Text = "列宽(&C)";
            this.mniTableCWSpecify.Image = ((System.Drawing.Image)(resources.GetObject("mniTableCWSpecify.Image")));
            this.mniTableCWSpecify.ImageTransparentColor = System.Drawing.Color.White;
            this.mniTableCWSpecify.Name = "mniTableCWSpecify";
            this.mniTableCWSpecify.Size = new System.Drawing.Size(160, 22);
            this.mniTableCWSpecify.Text = "指定列宽(&S)...";
            this.mniTableCWSpecify.Click += new System.EventHandler(this.mniTableCWSpecify_Click);
            this.mniTableCWFit.Name = "mniTableCWFit";
            this.mniTableCWFit.Size = new System.Drawing.Size(160, 22);
            this.mniTableCWFit.Text = "最适合的列宽(&F)";
            this.mniTableCWFit.Click += new System.EventHandler(this.mniTableCWFit_Click);
            this.toolStripSeparator40.Name = "toolStripSeparator40";
            this.toolStripSeparator40.Size = new System.Drawing.Size(163, 6);
            this.mniTableUniteCells.Image = ((System.Drawing.Image)(resources.GetObject("mniTableUniteCells.Image")));
            this.mniTableUniteCells.ImageTransparentColor = System.Drawing.Color.White;
            this.mniTableUniteCells.Name = "mniTableUniteCells";
            this.mniTableUniteCells.Size = new System.Drawing.Size(166, 22);
            this.mniTableUniteCells.Text = "合并单元格(&U)";
            this.mniTableUniteCells.Click += new System.EventHandler(this.mniTableUniteCells_Click);
            this.mniTableSplitCell.Image = ((System.Drawing.Image)(resources.GetObject("mniTableSplitCell.Image")));
            this.mniTableSplitCell.ImageTransparentColor = System.Drawing.Color.White;
            this.mniTableSplitCell.Name = "mniTableSplitCell";
            this.mniTableSplitCell.Size = new System.Drawing.Size(166, 22);
            this.mniTableSplitCell.Text = "拆分单元格(&S)...";
            this.mniTableSplitCell.Click += new System.EventHandler(this.mniTableSplitCell_Click);
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(163, 6);
            this.mniTableBS.Name = "mniTableBS";
            this.mniTableBS.Size = new System.Drawing.Size(166, 22);
            this.mniTableBS.Text = "边框和底纹(&B)...";
            this.mniTableBS.Click += new System.EventHandler(this.mniTableBS_Click);
            this.mniTableAttribute.Image = ((System.Drawing.Image)(resources.GetObject("mniTableAttribute.Image")));
            this.mniTableAttribute.ImageTransparentColor = System.Drawing.Color.White;
            this.mniTableAttribute.Name = "mniTableAttribute";
            this.mniTableAttribute.Size = new System.Drawing.Size(166, 22);
            this.mniTableAttribute.Text = "表格属性(&A)...";
            this.mniTableAttribute.Click += new System.EventHandler(this.mniTableAttribute_Click);
            this.toolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniLayOutNewPage,
            this.mniLayOutDeletePage,
            this.mniLayOutAlign,
            this.mniLayOutOrder,
            this.mniLayOutApply});
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(41, 16);
            this.toolStripMenuItem2.Text = "布局";
            this.toolStripMenuItem2.DropDownOpened += new System.EventHandler(this.toolStripMenuItem2_DropDownOpened);
            this.toolStripMenuItem2.DropDownClosed += new System.EventHandler(this.toolStripMenuItem2_DropDownClosed);
            this.mniLayOutNewPage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniLayOutNewPageOne,
            this.mniLayOutNewPageMore});
            this.mniLayOutNewPage.Name = "mniLayOutNewPage";
            this.mniLayOutNewPage.Size = new System.Drawing.Size(106, 22);
            this.mniLayOutNewPage.Text = "新建页";
            this.mniLayOutNewPage.DropDownOpened += new System.EventHandler(this.mniLayOutNewPage_DropDownOpened);
            this.mniLayOutNewPageOne.Name = "mniLayOutNewPageOne";
            this.mniLayOutNewPageOne.Size = new System.Drawing.Size(94, 22);
            this.mniLayOutNewPageOne.Text = "单页";
            this.mniLayOutNewPageOne.Click += new System.EventHandler(this.mniLayOutNewPageOne_Click);
            this.mniLayOutNewPageMore.Name = "mniLayOutNewPageMore";
            this.mniLayOutNewPageMore.Size = new System.Drawing.Size(94, 22);
            this.mniLayOutNewPageMore.Text = "多页";
            this.mniLayOutNewPageMore.Click += new System.EventHandler(this.mniLayOutNewPageMore_Click);
            this.mniLayOutDeletePage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniLayOutDeleteCurrentPage,
            this.mniLayOutDeleteNextPage});
            this.mniLayOutDeletePage.Name = "mniLayOutDeletePage";
            this.mniLayOutDeletePage.Size = new System.Drawing.Size(106, 22);
            this.mniLayOutDeletePage.Text = "删除页";
            this.mniLayOutDeletePage.DropDownOpened += new System.EventHandler(this.mniLayOutDeletePage_DropDownOpened);
            this.mniLayOutDeleteCurrentPage.Name = "mniLayOutDeleteCurrentPage";
            this.mniLayOutDeleteCurrentPage.Size = new System.Drawing.Size(106, 22);
            this.mniLayOutDeleteCurrentPage.Text = "当前页";
            this.mniLayOutDeleteCurrentPage.Click += new System.EventHandler(this.mniLayOutDeleteCurrentPage_Click);
            this.mniLayOutDeleteNextPage.Enabled = false;
            this.mniLayOutDeleteNextPage.Name = "mniLayOutDeleteNextPage";
            this.mniLayOutDeleteNextPage.Size = new System.Drawing.Size(106, 22);
            this.mniLayOutDeleteNextPage.Text = "后续页";
            this.mniLayOutDeleteNextPage.Click += new System.EventHandler(this.mniLayOutDeleteNextPage_Click);
            this.mniLayOutAlign.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniLayOutAlignLeft,
            this.mniLayOutAlignRight,
            this.mniLayOutAlignCenter,
            this.mniLayOutAlignTop,
            this.mniLayOutAlignMiddle,
            this.mniLayOutAlignBottom,
            this.mniLayOutAlignHLeft,
            this.mniLayOutAlignHCenter,
            this.mniLayOutAlignHRight,
            this.mniLayOutAlignVTop,
            this.mniLayOutAlignVCenter,
            this.mniLayOutAlignVBottom});
            this.mniLayOutAlign.Name = "mniLayOutAlign";
            this.mniLayOutAlign.Size = new System.Drawing.Size(106, 22);
            this.mniLayOutAlign.Text = "对齐";
            this.mniLayOutAlignLeft.Name = "mniLayOutAlignLeft";
            this.mniLayOutAlignLeft.Size = new System.Drawing.Size(118, 22);
            this.mniLayOutAlignLeft.Text = "左对齐";
            this.mniLayOutAlignLeft.Click += new System.EventHandler(this.mniLayOutAlignLeft_Click);
            this.mniLayOutAlignRight.Name = "mniLayOutAlignRight";
            this.mniLayOutAlignRight.Size = new System.Drawing.Size(118, 22);
            this.mniLayOutAlignRight.Text = "右对齐";
            this.mniLayOutAlignRight.Click += new System.EventHandler(this.mniLayOutAlignRight_Click);
            this.mniLayOutAlignCenter.Name = "mniLayOutAlignCenter";
            this.mniLayOutAlignCenter.Size = new System.Drawing.Size(118, 22);
            this.mniLayOutAlignCenter.Text = "居中对齐";
            this.mniLayOutAlignCenter.Click += new System.EventHandler(this.mniLayOutAlignCenter_Click);
            this.mniLayOutAlignTop.Name = "mniLayOutAlignTop";
            this.mniLayOutAlignTop.Size = new System.Drawing.Size(118, 22);
            this.mniLayOutAlignTop.Text = "顶部对齐";
            this.mniLayOutAlignTop.Click += new System.EventHandler(this.mniLayOutAlignTop_Click);
            this.mniLayOutAlignMiddle.Name = "mniLayOutAlignMiddle";
            this.mniLayOutAlignMiddle.Size = new System.Drawing.Size(118, 22);
            this.mniLayOutAlignMiddle.Text = "中间对齐";
            this.mniLayOutAlignMiddle.Click += new System.EventHandler(this.mniLayOutAlignMiddle_Click);
            this.mniLayOutAlignBottom.Name = "mniLayOutAlignBottom";
            this.mniLayOutAlignBottom.Size = new System.Drawing.Size(118, 22);
            this.mniLayOutAlignBottom.Text = "底部对齐";
            this.mniLayOutAlignBottom.Click += new System.EventHandler(this.mniLayOutAlignBottom_Click);
            this.mniLayOutAlignHLeft.Name = "mniLayOutAlignHLeft";
            this.mniLayOutAlignHLeft.Size = new System.Drawing.Size(118, 22);
            this.mniLayOutAlignHLeft.Text = "水平居左";
            this.mniLayOutAlignHLeft.Click += new System.EventHandler(this.mniLayOutAlignHLeft_Click);
            this.mniLayOutAlignHCenter.Name = "mniLayOutAlignHCenter";
            this.mniLayOutAlignHCenter.Size = new System.Drawing.Size(118, 22);
            this.mniLayOutAlignHCenter.Text = "水平居中";
            this.mniLayOutAlignHCenter.Click += new System.EventHandler(this.mniLayOutAlignHCenter_Click);
            this.mniLayOutAlignHRight.Name = "mniLayOutAlignHRight";
            this.mniLayOutAlignHRight.Size = new System.Drawing.Size(118, 22);
            this.mniLayOutAlignHRight.Text = "水平居右";
            this.mniLayOutAlignHRight.Click += new System.EventHandler(this.mniLayOutAlignHRight_Click);
            this.mniLayOutAlignVTop.Name = "mniLayOutAlignVTop";
            this.mniLayOutAlignVTop.Size = new System.Drawing.Size(118, 22);
            this.mniLayOutAlignVTop.Text = "垂直居顶";
            this.mniLayOutAlignVTop.Click += new System.EventHandler(this.mniLayOutAlignVTop_Click);
            this.mniLayOutAlignVCenter.Name = "mniLayOutAlignVCenter";
            this.mniLayOutAlignVCenter.Size = new System.Drawing.Size(118, 22);
            this.mniLayOutAlignVCenter.Text = "垂直居中";
            this.mniLayOutAlignVCenter.Click += new System.EventHandler(this.mniLayOutAlignVCenter_Click);
            this.mniLayOutAlignVBottom.Name = "mniLayOutAlignVBottom";
            this.mniLayOutAlignVBottom.Size = new System.Drawing.Size(118, 22);
            this.mniLayOutAlignVBottom.Text = "垂直居底";
            this.mniLayOutAlignVBottom.Click += new System.EventHandler(this.mniLayOutAlignVBottom_Click);
            this.mniLayOutOrder.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniLayOutOrderTop,
            this.mniLayOutOrderBottom});
            this.mniLayOutOrder.Name = "mniLayOutOrder";
            this.mniLayOutOrder.Size = new System.Drawing.Size(106, 22);
            this.mniLayOutOrder.Text = "顺序";
            this.mniLayOutOrderTop.Name = "mniLayOutOrderTop";
            this.mniLayOutOrderTop.Size = new System.Drawing.Size(118, 22);
            this.mniLayOutOrderTop.Text = "置于顶层";
            this.mniLayOutOrderTop.Click += new System.EventHandler(this.mniLayOutOrderTop_Click);
            this.mniLayOutOrderBottom.Name = "mniLayOutOrderBottom";
            this.mniLayOutOrderBottom.Size = new System.Drawing.Size(118, 22);
            this.mniLayOutOrderBottom.Text = "置于底层";
            this.mniLayOutOrderBottom.Click += new System.EventHandler(this.mniLayOutOrderBottom_Click);
            this.mniLayOutApply.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniLayOutApplyFont,
            this.mniLayOutApplyCoord,
            this.mniLayOutApplyRowSpacing,
            this.mniLayOutApplyBackGround,
            this.mniLayOutApplyTextDirection,
            this.mniLayOutApplyCharSpacing,
            this.mniLayOutApplyLayOut,
            this.mniLayOutApplyZoomScale});
            this.mniLayOutApply.Name = "mniLayOutApply";
            this.mniLayOutApply.Size = new System.Drawing.Size(106, 22);
            this.mniLayOutApply.Text = "套用";
            this.mniLayOutApplyFont.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniLayOutApplyFontAll,
            this.mniLayOutApplyFontCurrent,
            this.mniLayOutApplyFontNext});
            this.mniLayOutApplyFont.Name = "mniLayOutApplyFont";
            this.mniLayOutApplyFont.Size = new System.Drawing.Size(166, 22);
            this.mniLayOutApplyFont.Text = "套用当前字体";
            this.mniLayOutApplyFontAll.Name = "mniLayOutApplyFontAll";
            this.mniLayOutApplyFontAll.Size = new System.Drawing.Size(106, 22);
            this.mniLayOutApplyFontAll.Text = "全部页";
            this.mniLayOutApplyFontAll.Click += new System.EventHandler(this.popComFontItem_Click);
            this.mniLayOutApplyFontCurrent.Name = "mniLayOutApplyFontCurrent";
            this.mniLayOutApplyFontCurrent.Size = new System.Drawing.Size(106, 22);
            this.mniLayOutApplyFontCurrent.Text = "当前页";
            this.mniLayOutApplyFontCurrent.Click += new System.EventHandler(this.popComFontItem_Click);
            this.mniLayOutApplyFontNext.Name = "mniLayOutApplyFontNext";
            this.mniLayOutApplyFontNext.Size = new System.Drawing.Size(106, 22);
            this.mniLayOutApplyFontNext.Text = "后续页";
            this.mniLayOutApplyFontNext.Click += new System.EventHandler(this.popComFontItem_Click);
            this.mniLayOutApplyCoord.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniLayOutApplyCoordAll,
            this.mniLayOutApplyCoordCurrent,
            this.mniLayOutApplyCoordNext});
            this.mniLayOutApplyCoord.Name = "mniLayOutApplyCoord";
            this.mniLayOutApplyCoord.Size = new System.Drawing.Size(166, 22);
            this.mniLayOutApplyCoord.Text = "套用起始坐标";
            this.mniLayOutApplyCoordAll.Name = "mniLayOutApplyCoordAll";
            this.mniLayOutApplyCoordAll.Size = new System.Drawing.Size(106, 22);
            this.mniLayOutApplyCoordAll.Text = "全部页";
            this.mniLayOutApplyCoordAll.Click += new System.EventHandler(this.popComLocationItem_Click);
            this.mniLayOutApplyCoordCurrent.Name = "mniLayOutApplyCoordCurrent";
            this.mniLayOutApplyCoordCurrent.Size = new System.Drawing.Size(106, 22);
            this.mniLayOutApplyCoordCurrent.Text = "当前页";
            this.mniLayOutApplyCoordCurrent.Click += new System.EventHandler(this.popComLocationItem_Click);
            this.mniLayOutApplyCoordNext.Name = "mniLayOutApplyCoordNext";
            this.mniLayOutApplyCoordNext.Size = new System.Drawing.Size(106, 22);
            this.mniLayOutApplyCoordNext.Text = "后续页";
            this.mniLayOutApplyCoordNext.Click += new System.EventHandler(this.popComLocationItem_Click);
            this.mniLayOutApplyRowSpacing.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniLayOutApplyRowSpacingAll,
            this.mniLayOutApplyRowSpacingCurrent,
            this.mniLayOutApplyRowSpacingNext});
            this.mniLayOutApplyRowSpacing.Name = "mniLayOutApplyRowSpacing";
            this.mniLayOutApplyRowSpacing.Size = new System.Drawing.Size(166, 22);
            this.mniLayOutApplyRowSpacing.Text = "套用行距";
            this.mniLayOutApplyRowSpacingAll.Name = "mniLayOutApplyRowSpacingAll";
            this.mniLayOutApplyRowSpacingAll.Size = new System.Drawing.Size(106, 22);
            this.mniLayOutApplyRowSpacingAll.Text = "全部页";
            this.mniLayOutApplyRowSpacingAll.Click += new System.EventHandler(this.popComRS_Click);
            this.mniLayOutApplyRowSpacingCurrent.Name = "mniLayOutApplyRowSpacingCurrent";
            this.mniLayOutApplyRowSpacingCurrent.Size = new System.Drawing.Size(106, 22);
            this.mniLayOutApplyRowSpacingCurrent.Text = "当前页";
            this.mniLayOutApplyRowSpacingCurrent.Click += new System.EventHandler(this.popComRS_Click);
            this.mniLayOutApplyRowSpacingNext.Name = "mniLayOutApplyRowSpacingNext";
            this.mniLayOutApplyRowSpacingNext.Size = new System.Drawing.Size(106, 22);
            this.mniLayOutApplyRowSpacingNext.Text = "后续页";
            this.mniLayOutApplyRowSpacingNext.Click += new System.EventHandler(this.popComRS_Click);
            this.mniLayOutApplyBackGround.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniLayOutApplyBackGroundAll,
            this.mniLayOutApplyBackGroundNext});
            this.mniLayOutApplyBackGround.Name = "mniLayOutApplyBackGround";
            this.mniLayOutApplyBackGround.Size = new System.Drawing.Size(166, 22);
            this.mniLayOutApplyBackGround.Text = "套用背景";
            this.mniLayOutApplyBackGround.Visible = false;
            this.mniLayOutApplyBackGroundAll.Name = "mniLayOutApplyBackGroundAll";
            this.mniLayOutApplyBackGroundAll.Size = new System.Drawing.Size(106, 22);
            this.mniLayOutApplyBackGroundAll.Text = "全部页";
            this.mniLayOutApplyBackGroundAll.Click += new System.EventHandler(this.popComBKItem_Click);
            this.mniLayOutApplyBackGroundNext.Name = "mniLayOutApplyBackGroundNext";
            this.mniLayOutApplyBackGroundNext.Size = new System.Drawing.Size(106, 22);
            this.mniLayOutApplyBackGroundNext.Text = "后续页";
            this.mniLayOutApplyBackGroundNext.Click += new System.EventHandler(this.popComBKItem_Click);
            this.mniLayOutApplyTextDirection.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniLayOutApplyTextDirectionAll,
            this.mniLayOutApplyTextDirectionCurrent,
            this.mniLayOutApplyTextDirectionNext});
            this.mniLayOutApplyTextDirection.Name = "mniLayOutApplyTextDirection";
            this.mniLayOutApplyTextDirection.Size = new System.Drawing.Size(166, 22);
            this.mniLayOutApplyTextDirection.Text = "套用文本方向";
            this.mniLayOutApplyTextDirectionAll.Name = "mniLayOutApplyTextDirectionAll";
            this.mniLayOutApplyTextDirectionAll.Size = new System.Drawing.Size(106, 22);
            this.mniLayOutApplyTextDirectionAll.Text = "全部页";
            this.mniLayOutApplyTextDirectionAll.Click += new System.EventHandler(this.popComTD_Click);
            this.mniLayOutApplyTextDirectionCurrent.Name = "mniLayOutApplyTextDirectionCurrent";
            this.mniLayOutApplyTextDirectionCurrent.Size = new System.Drawing.Size(106, 22);
            this.mniLayOutApplyTextDirectionCurrent.Text = "当前页";
            this.mniLayOutApplyTextDirectionCurrent.Click += new System.EventHandler(this.popComTD_Click);
            this.mniLayOutApplyTextDirectionNext.Name = "mniLayOutApplyTextDirectionNext";
            this.mniLayOutApplyTextDirectionNext.Size = new System.Drawing.Size(106, 22);
            this.mniLayOutApplyTextDirectionNext.Text = "后续页";
            this.mniLayOutApplyTextDirectionNext.Click += new System.EventHandler(this.popComTD_Click);
            this.mniLayOutApplyCharSpacing.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniLayOutApplyCharSpacingAll,
            this.mniLayOutApplyCharSpacingCurrent,
            this.mniLayOutApplyCharSpacingNext});
            this.mniLayOutApplyCharSpacing.Name = "mniLayOutApplyCharSpacing";
            this.mniLayOutApplyCharSpacing.Size = new System.Drawing.Size(166, 22);
            this.mniLayOutApplyCharSpacing.Text = "套用字符间距";
            this.mniLayOutApplyCharSpacingAll.Name = "mniLayOutApplyCharSpacingAll";
            this.mniLayOutApplyCharSpacingAll.Size = new System.Drawing.Size(106, 22);
            this.mniLayOutApplyCharSpacingAll.Text = "全部页";
            this.mniLayOutApplyCharSpacingAll.Click += new System.EventHandler(this.popComTJ_Click);
            this.mniLayOutApplyCharSpacingCurrent.Name = "mniLayOutApplyCharSpacingCurrent";
            this.mniLayOutApplyCharSpacingCurrent.Size = new System.Drawing.Size(106, 22);
            this.mniLayOutApplyCharSpacingCurrent.Text = "当前页";
            this.mniLayOutApplyCharSpacingCurrent.Click += new System.EventHandler(this.popComTJ_Click);
            this.mniLayOutApplyCharSpacingNext.Name = "mniLayOutApplyCharSpacingNext";
            this.mniLayOutApplyCharSpacingNext.Size = new System.Drawing.Size(106, 22);
            this.mniLayOutApplyCharSpacingNext.Text = "后续页";
            this.mniLayOutApplyCharSpacingNext.Click += new System.EventHandler(this.popComTJ_Click);
            this.mniLayOutApplyLayOut.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniLayOutApplyLayOutHLeft,
            this.mniLayOutApplyLayOutHCenter,
            this.mniLayOutApplyLayOutHRight,
            this.mniLayOutApplyLayOutVTop,
            this.mniLayOutApplyLayOutVCenter,
            this.mniLayOutApplyLayOutVBottom});
            this.mniLayOutApplyLayOut.Name = "mniLayOutApplyLayOut";
            this.mniLayOutApplyLayOut.Size = new System.Drawing.Size(166, 22);
            this.mniLayOutApplyLayOut.Text = "套用布局";
            this.mniLayOutApplyLayOutHLeft.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniLayOutApplyLayOutHLeftAll,
            this.mniLayOutApplyLayOutHLeftCurrent,
            this.mniLayOutApplyLayOutHLeftNext});
            this.mniLayOutApplyLayOutHLeft.Name = "mniLayOutApplyLayOutHLeft";
            this.mniLayOutApplyLayOutHLeft.Size = new System.Drawing.Size(118, 22);
            this.mniLayOutApplyLayOutHLeft.Text = "水平居左";
            this.mniLayOutApplyLayOutHLeftAll.Name = "mniLayOutApplyLayOutHLeftAll";
            this.mniLayOutApplyLayOutHLeftAll.Size = new System.Drawing.Size(106, 22);
            this.mniLayOutApplyLayOutHLeftAll.Text = "全部页";
            this.mniLayOutApplyLayOutHLeftAll.Click += new System.EventHandler(this.popComLayHLeftItem_Click);
            this.mniLayOutApplyLayOutHLeftCurrent.Name = "mniLayOutApplyLayOutHLeftCurrent";
            this.mniLayOutApplyLayOutHLeftCurrent.Size = new System.Drawing.Size(106, 22);
            this.mniLayOutApplyLayOutHLeftCurrent.Text = "当前页";
            this.mniLayOutApplyLayOutHLeftCurrent.Click += new System.EventHandler(this.popComLayHLeftItem_Click);
            this.mniLayOutApplyLayOutHLeftNext.Name = "mniLayOutApplyLayOutHLeftNext";
            this.mniLayOutApplyLayOutHLeftNext.Size = new System.Drawing.Size(106, 22);
            this.mniLayOutApplyLayOutHLeftNext.Text = "后续页";
            this.mniLayOutApplyLayOutHLeftNext.Click += new System.EventHandler(this.popComLayHLeftItem_Click);
            this.mniLayOutApplyLayOutHCenter.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniLayOutApplyLayOutHCenterAll,
            this.mniLayOutApplyLayOutHCenterCurrent,
            this.mniLayOutApplyLayOutHCenterNext});
            this.mniLayOutApplyLayOutHCenter.Name = "mniLayOutApplyLayOutHCenter";
            this.mniLayOutApplyLayOutHCenter.Size = new System.Drawing.Size(118, 22);
            this.mniLayOutApplyLayOutHCenter.Text = "水平居中";
            this.mniLayOutApplyLayOutHCenterAll.Name = "mniLayOutApplyLayOutHCenterAll";
            this.mniLayOutApplyLayOutHCenterAll.Size = new System.Drawing.Size(106, 22);
            this.mniLayOutApplyLayOutHCenterAll.Text = "全部页";
            this.mniLayOutApplyLayOutHCenterAll.Click += new System.EventHandler(this.popComLayHCenterItem_Click);
            this.mniLayOutApplyLayOutHCenterCurrent.Name = "mniLayOutApplyLayOutHCenterCurrent";
            this.mniLayOutApplyLayOutHCenterCurrent.Size = new System.Drawing.Size(106, 22);
            this.mniLayOutApplyLayOutHCenterCurrent.Text = "当前页";
            this.mniLayOutApplyLayOutHCenterCurrent.Click += new System.EventHandler(this.popComLayHCenterItem_Click);
            this.mniLayOutApplyLayOutHCenterNext.Name = "mniLayOutApplyLayOutHCenterNext";
            this.mniLayOutApplyLayOutHCenterNext.Size = new System.Drawing.Size(106, 22);
            this.mniLayOutApplyLayOutHCenterNext.Text = "后续页";
            this.mniLayOutApplyLayOutHCenterNext.Click += new System.EventHandler(this.popComLayHCenterItem_Click);
            this.mniLayOutApplyLayOutHRight.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniLayOutApplyLayOutHRightAll,
            this.mniLayOutApplyLayOutHRightCurrent,
            this.mniLayOutApplyLayOutHRightNext});
            this.mniLayOutApplyLayOutHRight.Name = "mniLayOutApplyLayOutHRight";
            this.mniLayOutApplyLayOutHRight.Size = new System.Drawing.Size(118, 22);
            this.mniLayOutApplyLayOutHRight.Text = "水平居右";
            this.mniLayOutApplyLayOutHRightAll.Name = "mniLayOutApplyLayOutHRightAll";
            this.mniLayOutApplyLayOutHRightAll.Size = new System.Drawing.Size(106, 22);
            this.mniLayOutApplyLayOutHRightAll.Text = "全部页";
            this.mniLayOutApplyLayOutHRightAll.Click += new System.EventHandler(this.popComLayHRightItem_Click);
            this.mniLayOutApplyLayOutHRightCurrent.Name = "mniLayOutApplyLayOutHRightCurrent";
            this.mniLayOutApplyLayOutHRightCurrent.Size = new System.Drawing.Size(106, 22);
            this.mniLayOutApplyLayOutHRightCurrent.Text = "当前页";
            this.mniLayOutApplyLayOutHRightCurrent.Click += new System.EventHandler(this.popComLayHRightItem_Click);
            this.mniLayOutApplyLayOutHRightNext.Name = "mniLayOutApplyLayOutHRightNext";
            this.mniLayOutApplyLayOutHRightNext.Size = new System.Drawing.Size(106, 22);
            this.mniLayOutApplyLayOutHRightNext.Text = "后续页";
            this.mniLayOutApplyLayOutHRightNext.Click += new System.EventHandler(this.popComLayHRightItem_Click);
            this.mniLayOutApplyLayOutVTop.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniLayOutApplyLayOutVTopAll,
            this.mniLayOutApplyLayOutVTopCurrent,
            this.mniLayOutApplyLayOutVTopNext});
            this.mniLayOutApplyLayOutVTop.Name = "mniLayOutApplyLayOutVTop";
            this.mniLayOutApplyLayOutVTop.Size = new System.Drawing.Size(118, 22);
            this.mniLayOutApplyLayOutVTop.Text = "垂直居顶";
            this.mniLayOutApplyLayOutVTopAll.Name = "mniLayOutApplyLayOutVTopAll";
            this.mniLayOutApplyLayOutVTopAll.Size = new System.Drawing.Size(106, 22);
            this.mniLayOutApplyLayOutVTopAll.Text = "全部页";
            this.mniLayOutApplyLayOutVTopAll.Click += new System.EventHandler(this.popComLayVTopItem_Click);
            this.mniLayOutApplyLayOutVTopCurrent.Name = "mniLayOutApplyLayOutVTopCurrent";
            this.mniLayOutApplyLayOutVTopCurrent.Size = new System.Drawing.Size(106, 22);
            this.mniLayOutApplyLayOutVTopCurrent.Text = "当前页";
            this.mniLayOutApplyLayOutVTopCurrent.Click += new System.EventHandler(this.popComLayVTopItem_Click);
            this.mniLayOutApplyLayOutVTopNext.Name = "mniLayOutApplyLayOutVTopNext";
            this.mniLayOutApplyLayOutVTopNext.Size = new System.Drawing.Size(106, 22);
            this.mniLayOutApplyLayOutVTopNext.Text = "后续页";
            this.mniLayOutApplyLayOutVTopNext.Click += new System.EventHandler(this.popComLayVTopItem_Click);
            this.mniLayOutApplyLayOutVCenter.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniLayOutApplyLayOutVCenterAll,
            this.mniLayOutApplyLayOutVCenterCurrent,
            this.mniLayOutApplyLayOutVCenterNext});
            this.mniLayOutApplyLayOutVCenter.Name = "mniLayOutApplyLayOutVCenter";
            this.mniLayOutApplyLayOutVCenter.Size = new System.Drawing.Size(118, 22);
            this.mniLayOutApplyLayOutVCenter.Text = "垂直居中";
            this.mniLayOutApplyLayOutVCenterAll.Name = "mniLayOutApplyLayOutVCenterAll";
            this.mniLayOutApplyLayOutVCenterAll.Size = new System.Drawing.Size(106, 22);
            this.mniLayOutApplyLayOutVCenterAll.Text = "全部页";
            this.mniLayOutApplyLayOutVCenterAll.Click += new System.EventHandler(this.popComLayVCenterItem_Click);
            this.mniLayOutApplyLayOutVCenterCurrent.Name = "mniLayOutApplyLayOutVCenterCurrent";
            this.mniLayOutApplyLayOutVCenterCurrent.Size = new System.Drawing.Size(106, 22);
            this.mniLayOutApplyLayOutVCenterCurrent.Text = "当前页";
            this.mniLayOutApplyLayOutVCenterCurrent.Click += new System.EventHandler(this.popComLayVCenterItem_Click);
            this.mniLayOutApplyLayOutVCenterNext.Name = "mniLayOutApplyLayOutVCenterNext";
            this.mniLayOutApplyLayOutVCenterNext.Size = new System.Drawing.Size(106, 22);
            this.mniLayOutApplyLayOutVCenterNext.Text = "后续页";
            this.mniLayOutApplyLayOutVCenterNext.Click += new System.EventHandler(this.popComLayVCenterItem_Click);
            this.mniLayOutApplyLayOutVBottom.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniLayOutApplyLayOutVBottomAll,
            this.mniLayOutApplyLayOutVBottomCurrent,
            this.mniLayOutApplyLayOutVBottomNext});
            this.mniLayOutApplyLayOutVBottom.Name = "mniLayOutApplyLayOutVBottom";
            this.mniLayOutApplyLayOutVBottom.Size = new System.Drawing.Size(118, 22);
            this.mniLayOutApplyLayOutVBottom.Text = "垂直居底";
            this.mniLayOutApplyLayOutVBottomAll.Name = "mniLayOutApplyLayOutVBottomAll";
            this.mniLayOutApplyLayOutVBottomAll.Size = new System.Drawing.Size(106, 22);
            this.mniLayOutApplyLayOutVBottomAll.Text = "全部页";
            this.mniLayOutApplyLayOutVBottomAll.Click += new System.EventHandler(this.popComLayVBottomItem_Click);
            this.mniLayOutApplyLayOutVBottomCurrent.Name = "mniLayOutApplyLayOutVBottomCurrent";
            this.mniLayOutApplyLayOutVBottomCurrent.Size = new System.Drawing.Size(106, 22);
            this.mniLayOutApplyLayOutVBottomCurrent.Text = "当前页";
            this.mniLayOutApplyLayOutVBottomCurrent.Click += new System.EventHandler(this.popComLayVBottomItem_Click);
            this.mniLayOutApplyLayOutVBottomNext.Name = "mniLayOutApplyLayOutVBottomNext";
            this.mniLayOutApplyLayOutVBottomNext.Size = new System.Drawing.Size(106, 22);
            this.mniLayOutApplyLayOutVBottomNext.Text = "后续页";
            this.mniLayOutApplyLayOutVBottomNext.Click += new System.EventHandler(this.popComLayVBottomItem_Click);
            this.mniLayOutApplyZoomScale.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniLayOutApplyZoomScaleAll,
            this.mniLayOutApplyZoomScaleCurrent,
            this.mniLayOutApplyZoomScaleNext});
            this.mniLayOutApplyZoomScale.Name = "mniLayOutApplyZoomScale";
            this.mniLayOutApplyZoomScale.Size = new System.Drawing.Size(166, 22);
            this.mniLayOutApplyZoomScale.Text = "套用当前缩放比例";
            this.mniLayOutApplyZoomScaleAll.Name = "mniLayOutApplyZoomScaleAll";
            this.mniLayOutApplyZoomScaleAll.Size = new System.Drawing.Size(106, 22);
            this.mniLayOutApplyZoomScaleAll.Text = "全部页";
            this.mniLayOutApplyZoomScaleAll.Click += new System.EventHandler(this.mniLayOutApplyZoomScaleAll_Click);
            this.mniLayOutApplyZoomScaleCurrent.Name = "mniLayOutApplyZoomScaleCurrent";
            this.mniLayOutApplyZoomScaleCurrent.Size = new System.Drawing.Size(106, 22);
            this.mniLayOutApplyZoomScaleCurrent.Text = "当前页";
            this.mniLayOutApplyZoomScaleCurrent.Click += new System.EventHandler(this.mniLayOutApplyZoomScaleCurrent_Click);
            this.mniLayOutApplyZoomScaleNext.Name = "mniLayOutApplyZoomScaleNext";
            this.mniLayOutApplyZoomScaleNext.Size = new System.Drawing.Size(106, 22);
            this.mniLayOutApplyZoomScaleNext.Text = "后续页";
            this.mniLayOutApplyZoomScaleNext.Click += new System.EventHandler(this.mniLayOutApplyZoomScaleNext_Click);
            this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniHelpHelp,
            this.toolStripSeparator10,
            this.mniHelpAbout,
            this.mniHelpTest});
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.Size = new System.Drawing.Size(59, 16);
            this.mnuHelp.Text = "帮助(&H)";
            this.mniHelpHelp.Image = ((System.Drawing.Image)(resources.GetObject("mniHelpHelp.Image")));
            this.mniHelpHelp.ImageTransparentColor = System.Drawing.Color.White;
            this.mniHelpHelp.Name = "mniHelpHelp";
            this.mniHelpHelp.Size = new System.Drawing.Size(148, 22);
        }
    }
}
