/*
 * Sets up toolbar and menu items, sending groups of them to shared handlers that tell items apart
 * by their Tag strings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using SPControls;
namespace SP_Editor
{
    // 编辑器主窗体类，负责承载菜单栏与工具条。
    public partial class frmMain : Form
    {
        /// <summary>
        /// Only sets properties on item fields, so those items must already be constructed before
        /// this runs.
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.tsbTextShadowHorizontal.Size = new System.Drawing.Size(178, 22);
            this.tsbTextShadowHorizontal.Tag = "0";
            this.tsbTextShadowHorizontal.ToolTipText = "水平线";
            this.tsbTextShadowHorizontal.Paint += new System.Windows.Forms.PaintEventHandler(this.tsbTextShadow_Paint);
            this.tsbTextShadowHorizontal.Click += new System.EventHandler(this.tsbTextShadow_Click);
            // tsbTextShadowVertical
            // 
            this.tsbTextShadowVertical.Name = "tsbTextShadowVertical";
            this.tsbTextShadowVertical.Size = new System.Drawing.Size(178, 22);
            this.tsbTextShadowVertical.Tag = "1";
            this.tsbTextShadowVertical.ToolTipText = "垂直线";
            this.tsbTextShadowVertical.Paint += new System.Windows.Forms.PaintEventHandler(this.tsbTextShadow_Paint);
            this.tsbTextShadowVertical.Click += new System.EventHandler(this.tsbTextShadow_Click);
            // tsbTextShadowFDiagonal
            // 
            this.tsbTextShadowFDiagonal.Name = "tsbTextShadowFDiagonal";
            this.tsbTextShadowFDiagonal.Size = new System.Drawing.Size(178, 22);
            this.tsbTextShadowFDiagonal.Tag = "2";
            this.tsbTextShadowFDiagonal.ToolTipText = "从左上到右下的对角线";
            this.tsbTextShadowFDiagonal.Paint += new System.Windows.Forms.PaintEventHandler(this.tsbTextShadow_Paint);
            this.tsbTextShadowFDiagonal.Click += new System.EventHandler(this.tsbTextShadow_Click);
            // tsbTextShadowBDiagonal
            // 
            this.tsbTextShadowBDiagonal.Name = "tsbTextShadowBDiagonal";
            this.tsbTextShadowBDiagonal.Size = new System.Drawing.Size(178, 22);
            this.tsbTextShadowBDiagonal.Tag = "3";
            this.tsbTextShadowBDiagonal.ToolTipText = "从右上到左下的对角线";
            this.tsbTextShadowBDiagonal.Paint += new System.Windows.Forms.PaintEventHandler(this.tsbTextShadow_Paint);
            this.tsbTextShadowBDiagonal.Click += new System.EventHandler(this.tsbTextShadow_Click);
            // tsbTextShadowCross
            // 
            this.tsbTextShadowCross.Name = "tsbTextShadowCross";
            this.tsbTextShadowCross.Size = new System.Drawing.Size(178, 22);
            this.tsbTextShadowCross.Tag = "4";
            this.tsbTextShadowCross.ToolTipText = "交叉的水平线和垂直线";
            this.tsbTextShadowCross.Paint += new System.Windows.Forms.PaintEventHandler(this.tsbTextShadow_Paint);
            this.tsbTextShadowCross.Click += new System.EventHandler(this.tsbTextShadow_Click);
            // tsbTextShadowDiagonalCross
            // 
            this.tsbTextShadowDiagonalCross.Name = "tsbTextShadowDiagonalCross";
            this.tsbTextShadowDiagonalCross.Size = new System.Drawing.Size(178, 22);
            this.tsbTextShadowDiagonalCross.Tag = "5";
            this.tsbTextShadowDiagonalCross.ToolTipText = "交叉对角线";
            this.tsbTextShadowDiagonalCross.Paint += new System.Windows.Forms.PaintEventHandler(this.tsbTextShadow_Paint);
            this.tsbTextShadowDiagonalCross.Click += new System.EventHandler(this.tsbTextShadow_Click);
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(178, 22);
            this.toolStripMenuItem1.Text = "toolStripMenuItem1";
            this.toolStripMenuItem1.Visible = false;
            // tsbTextEffect
            // 
            this.tsbTextEffect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbTextEffect.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbTextEffNone,
            this.tsbTextEffShadow,
            this.tsbTextEffOutline,
            this.tsbTextEffSurround});
            this.tsbTextEffect.Image = ((System.Drawing.Image)(resources.GetObject("tsbTextEffect.Image")));
            this.tsbTextEffect.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbTextEffect.Name = "tsbTextEffect";
            this.tsbTextEffect.Size = new System.Drawing.Size(32, 22);
            this.tsbTextEffect.Text = "文字效果";
            // tsbTextEffNone
            // 
            this.tsbTextEffNone.Checked = true;
            this.tsbTextEffNone.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsbTextEffNone.Image = ((System.Drawing.Image)(resources.GetObject("tsbTextEffNone.Image")));
            this.tsbTextEffNone.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbTextEffNone.Name = "tsbTextEffNone";
            this.tsbTextEffNone.Size = new System.Drawing.Size(106, 22);
            this.tsbTextEffNone.Tag = "0";
            this.tsbTextEffNone.Text = "无效果";
            this.tsbTextEffNone.Click += new System.EventHandler(this.tsbTextEffect_Click);
            // tsbTextEffShadow
            // 
            this.tsbTextEffShadow.Image = ((System.Drawing.Image)(resources.GetObject("tsbTextEffShadow.Image")));
            this.tsbTextEffShadow.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbTextEffShadow.Name = "tsbTextEffShadow";
            this.tsbTextEffShadow.Size = new System.Drawing.Size(106, 22);
            this.tsbTextEffShadow.Tag = "1";
            this.tsbTextEffShadow.Text = "阴影";
            this.tsbTextEffShadow.Click += new System.EventHandler(this.tsbTextEffect_Click);
            // tsbTextEffOutline
            // 
            this.tsbTextEffOutline.Image = ((System.Drawing.Image)(resources.GetObject("tsbTextEffOutline.Image")));
            this.tsbTextEffOutline.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbTextEffOutline.Name = "tsbTextEffOutline";
            this.tsbTextEffOutline.Size = new System.Drawing.Size(106, 22);
            this.tsbTextEffOutline.Tag = "3";
            this.tsbTextEffOutline.Text = "轮廓线";
            this.tsbTextEffOutline.Click += new System.EventHandler(this.tsbTextEffect_Click);
            // tsbTextEffSurround
            // 
            this.tsbTextEffSurround.Image = ((System.Drawing.Image)(resources.GetObject("tsbTextEffSurround.Image")));
            this.tsbTextEffSurround.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbTextEffSurround.Name = "tsbTextEffSurround";
            this.tsbTextEffSurround.Size = new System.Drawing.Size(106, 22);
            this.tsbTextEffSurround.Tag = "5";
            this.tsbTextEffSurround.Text = "包围线";
            this.tsbTextEffSurround.Click += new System.EventHandler(this.tsbTextEffect_Click);
            // tsbTextColor
            // 
            this.tsbTextColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbTextColor.Image = ((System.Drawing.Image)(resources.GetObject("tsbTextColor.Image")));
            this.tsbTextColor.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbTextColor.Name = "tsbTextColor";
            this.tsbTextColor.Size = new System.Drawing.Size(32, 22);
            this.tsbTextColor.Text = "字体颜色";
            this.tsbTextColor.Visible = false;
            this.tsbTextColor.ButtonClick += new System.EventHandler(this.tsbTextColor_ButtonClick);
            // toolStripSeparator53
            // 
            this.toolStripSeparator53.Name = "toolStripSeparator53";
            this.toolStripSeparator53.Size = new System.Drawing.Size(6, 25);
            // tsbTextSN
            // 
            this.tsbTextSN.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbTextSN.Image = ((System.Drawing.Image)(resources.GetObject("tsbTextSN.Image")));
            this.tsbTextSN.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbTextSN.Name = "tsbTextSN";
            this.tsbTextSN.Size = new System.Drawing.Size(23, 22);
            this.tsbTextSN.Text = "toolStripButton2";
            this.tsbTextSN.ToolTipText = "序号";
            this.tsbTextSN.Click += new System.EventHandler(this.tsbTextSN_Click);

            // 
            // tsbTextSuperscript
            // 
            this.tsbTextSuperscript.CheckOnClick = true;
            this.tsbTextSuperscript.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbTextSuperscript.Image = ((System.Drawing.Image)(resources.GetObject("tsbTextSuperscript.Image")));
            this.tsbTextSuperscript.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbTextSuperscript.Name = "tsbTextSuperscript";
            this.tsbTextSuperscript.Size = new System.Drawing.Size(23, 22);
            this.tsbTextSuperscript.Text = "上标";
            this.tsbTextSuperscript.CheckedChanged += new System.EventHandler(this.TlsTextProButton_CheckedChanged);
            // 
            // tsbTextSubscript
            // 
            this.tsbTextSubscript.CheckOnClick = true;
            this.tsbTextSubscript.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbTextSubscript.Image = ((System.Drawing.Image)(resources.GetObject("tsbTextSubscript.Image")));
            this.tsbTextSubscript.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbTextSubscript.Name = "tsbTextSubscript";
            this.tsbTextSubscript.Size = new System.Drawing.Size(23, 22);
            this.tsbTextSubscript.Text = "下标";
            this.tsbTextSubscript.CheckedChanged += new System.EventHandler(this.TlsTextProButton_CheckedChanged);
            // 
            // tlsTools
            // 
            this.tlsTools.Dock = System.Windows.Forms.DockStyle.None;
            this.tlsTools.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbToolsSelect,
            this.toolStripSeparator35,
            this.tsbToolsText,
            this.toolStripButton1,
            this.tsbToolsLine,
            this.tsbToolsRectangle,
            this.tsbToolsEllipse,
            this.tsbToolsFreeLine,
            this.tsbToolsPolygon,
            this.toolStripSeparator26,
            this.tsbToolsBarbola,
            this.tsbToolsImage});
            this.tlsTools.Location = new System.Drawing.Point(3, 25);
            this.tlsTools.Name = "tlsTools";
            this.tlsTools.Size = new System.Drawing.Size(237, 25);
            this.tlsTools.TabIndex = 2;
            this.tlsTools.Text = "工具";
            this.tlsTools.VisibleChanged += new System.EventHandler(this.ToolStrip_VisibleChanged);
            // 
            // tsbToolsSelect
            // 
            this.tsbToolsSelect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbToolsSelect.Image = ((System.Drawing.Image)(resources.GetObject("tsbToolsSelect.Image")));
            this.tsbToolsSelect.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbToolsSelect.Name = "tsbToolsSelect";
            this.tsbToolsSelect.Size = new System.Drawing.Size(23, 22);
            this.tsbToolsSelect.Text = "选择";
            this.tsbToolsSelect.Click += new System.EventHandler(this.tsbToolsSelect_Click);
            // 
            // toolStripSeparator35
            // 
            this.toolStripSeparator35.Name = "toolStripSeparator35";
            this.toolStripSeparator35.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbToolsText
            // 
            this.tsbToolsText.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbToolsText.Image = ((System.Drawing.Image)(resources.GetObject("tsbToolsText.Image")));
            this.tsbToolsText.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbToolsText.Name = "tsbToolsText";
            this.tsbToolsText.Size = new System.Drawing.Size(23, 22);
            this.tsbToolsText.Text = "文字";
            this.tsbToolsText.CheckedChanged += new System.EventHandler(this.TlsToolsButton_CheckedChanged);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbToolsLine
            // 
            this.tsbToolsLine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbToolsLine.Image = ((System.Drawing.Image)(resources.GetObject("tsbToolsLine.Image")));
            this.tsbToolsLine.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbToolsLine.Name = "tsbToolsLine";
            this.tsbToolsLine.Size = new System.Drawing.Size(23, 22);
            this.tsbToolsLine.Text = "直线";
            this.tsbToolsLine.CheckedChanged += new System.EventHandler(this.TlsToolsButton_CheckedChanged);
            // 
            // tsbToolsRectangle
            // 
            this.tsbToolsRectangle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbToolsRectangle.Image = ((System.Drawing.Image)(resources.GetObject("tsbToolsRectangle.Image")));
            this.tsbToolsRectangle.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbToolsRectangle.Name = "tsbToolsRectangle";
            this.tsbToolsRectangle.Size = new System.Drawing.Size(23, 22);
            this.tsbToolsRectangle.Text = "矩形";
            this.tsbToolsRectangle.CheckedChanged += new System.EventHandler(this.TlsToolsButton_CheckedChanged);
            // 
            // tsbToolsEllipse
            // 
            this.tsbToolsEllipse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbToolsEllipse.Image = ((System.Drawing.Image)(resources.GetObject("tsbToolsEllipse.Image")));
            this.tsbToolsEllipse.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbToolsEllipse.Name = "tsbToolsEllipse";
            this.tsbToolsEllipse.Size = new System.Drawing.Size(23, 22);
            this.tsbToolsEllipse.Text = "椭圆";
            this.tsbToolsEllipse.CheckedChanged += new System.EventHandler(this.TlsToolsButton_CheckedChanged);
            // 
            // tsbToolsFreeLine
            // 
            this.tsbToolsFreeLine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbToolsFreeLine.Image = ((System.Drawing.Image)(resources.GetObject("tsbToolsFreeLine.Image")));
            this.tsbToolsFreeLine.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbToolsFreeLine.Name = "tsbToolsFreeLine";
            this.tsbToolsFreeLine.Size = new System.Drawing.Size(23, 22);
            this.tsbToolsFreeLine.Text = "自由曲线";
            this.tsbToolsFreeLine.CheckedChanged += new System.EventHandler(this.TlsToolsButton_CheckedChanged);
            // 
            // tsbToolsPolygon
            // 
            this.tsbToolsPolygon.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbToolsPolygon.Image = ((System.Drawing.Image)(resources.GetObject("tsbToolsPolygon.Image")));
            this.tsbToolsPolygon.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbToolsPolygon.Name = "tsbToolsPolygon";
            this.tsbToolsPolygon.Size = new System.Drawing.Size(23, 22);
            this.tsbToolsPolygon.Text = "自由多边形";
            this.tsbToolsPolygon.CheckedChanged += new System.EventHandler(this.TlsToolsButton_CheckedChanged);
            // 
            // toolStripSeparator26
            // 
            this.toolStripSeparator26.Name = "toolStripSeparator26";
            this.toolStripSeparator26.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbToolsBarbola
            // 
            this.tsbToolsBarbola.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbToolsBarbola.Image = ((System.Drawing.Image)(resources.GetObject("tsbToolsBarbola.Image")));
            this.tsbToolsBarbola.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbToolsBarbola.Name = "tsbToolsBarbola";
            this.tsbToolsBarbola.Size = new System.Drawing.Size(23, 22);
            this.tsbToolsBarbola.Text = "插入剪贴图";
            this.tsbToolsBarbola.Click += new System.EventHandler(this.tsbToolsBarbola_Click);
            // 
            // tsbToolsImage
            // 
            this.tsbToolsImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbToolsImage.Image = ((System.Drawing.Image)(resources.GetObject("tsbToolsImage.Image")));
            this.tsbToolsImage.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbToolsImage.Name = "tsbToolsImage";
            this.tsbToolsImage.Size = new System.Drawing.Size(23, 22);
            this.tsbToolsImage.Text = "插入图片";
            this.tsbToolsImage.Click += new System.EventHandler(this.tsbToolsImage_Click);
            // 
            // tlsInsert
            // 
            this.tlsInsert.Dock = System.Windows.Forms.DockStyle.None;
            this.tlsInsert.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbInsertBarCode,
            this.tsbInsertPageFrame,
            this.tsbInsertDateTime,
            this.tsbInsertCalendar,
            this.tsbInsertFlowText,
            this.toolStripSeparator42,
            this.tsbInsertPortrait,
            this.tsbInsertMakePicture,
            this.tsbInsertSigns,
            this.toolStripSeparator20,
            this.tsbInsertSymbol});
            this.tlsInsert.Location = new System.Drawing.Point(240, 25);
            this.tlsInsert.Name = "tlsInsert";
            this.tlsInsert.Size = new System.Drawing.Size(231, 25);
            this.tlsInsert.TabIndex = 3;
            this.tlsInsert.Text = "插入新对象";
            this.tlsInsert.VisibleChanged += new System.EventHandler(this.ToolStrip_VisibleChanged);
            // 
            // tsbInsertBarCode
            // 
            this.tsbInsertBarCode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbInsertBarCode.Image = ((System.Drawing.Image)(resources.GetObject("tsbInsertBarCode.Image")));
            this.tsbInsertBarCode.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbInsertBarCode.Name = "tsbInsertBarCode";
            this.tsbInsertBarCode.Size = new System.Drawing.Size(23, 22);
            this.tsbInsertBarCode.Text = "条形码";
            this.tsbInsertBarCode.Click += new System.EventHandler(this.TlsInsertButtons_Click);
            // 
            // tsbInsertPageFrame
            // 
            this.tsbInsertPageFrame.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbInsertPageFrame.Image = ((System.Drawing.Image)(resources.GetObject("tsbInsertPageFrame.Image")));
            this.tsbInsertPageFrame.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbInsertPageFrame.Name = "tsbInsertPageFrame";
            this.tsbInsertPageFrame.Size = new System.Drawing.Size(23, 22);
            this.tsbInsertPageFrame.Text = "装饰框";
            this.tsbInsertPageFrame.Click += new System.EventHandler(this.TlsInsertButtons_Click);
            // 
            // tsbInsertDateTime
            // 
            this.tsbInsertDateTime.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbInsertDateTime.Image = ((System.Drawing.Image)(resources.GetObject("tsbInsertDateTime.Image")));
            this.tsbInsertDateTime.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbInsertDateTime.Name = "tsbInsertDateTime";
            this.tsbInsertDateTime.Size = new System.Drawing.Size(23, 22);
            this.tsbInsertDateTime.Text = "日期和时间";
            this.tsbInsertDateTime.Click += new System.EventHandler(this.TlsInsertButtons_Click);
            // 
            // tsbInsertCalendar
            // 
            this.tsbInsertCalendar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbInsertCalendar.Image = ((System.Drawing.Image)(resources.GetObject("tsbInsertCalendar.Image")));
            this.tsbInsertCalendar.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbInsertCalendar.Name = "tsbInsertCalendar";
            this.tsbInsertCalendar.Size = new System.Drawing.Size(23, 22);
            this.tsbInsertCalendar.Text = "日历";
            this.tsbInsertCalendar.Click += new System.EventHandler(this.TlsInsertButtons_Click);
            // 
            // tsbInsertFlowText
            // 
            this.tsbInsertFlowText.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbInsertFlowText.Image = ((System.Drawing.Image)(resources.GetObject("tsbInsertFlowText.Image")));
            this.tsbInsertFlowText.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbInsertFlowText.Name = "tsbInsertFlowText";
            this.tsbInsertFlowText.Size = new System.Drawing.Size(23, 22);
            this.tsbInsertFlowText.Text = "排列文本";
            this.tsbInsertFlowText.Click += new System.EventHandler(this.TlsInsertButtons_Click);
            // 
            // toolStripSeparator42
            // 
            this.toolStripSeparator42.Name = "toolStripSeparator42";
            this.toolStripSeparator42.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbInsertPortrait
            // 
            this.tsbInsertPortrait.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbInsertPortrait.Image = ((System.Drawing.Image)(resources.GetObject("tsbInsertPortrait.Image")));
            this.tsbInsertPortrait.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbInsertPortrait.Name = "tsbInsertPortrait";
            this.tsbInsertPortrait.Size = new System.Drawing.Size(23, 22);
            this.tsbInsertPortrait.Text = "合成肖像";
            this.tsbInsertPortrait.Click += new System.EventHandler(this.TlsInsertButtons_Click);
            // 
            // tsbInsertMakePicture
            // 
            this.tsbInsertMakePicture.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbInsertMakePicture.Image = ((System.Drawing.Image)(resources.GetObject("tsbInsertMakePicture.Image")));
            this.tsbInsertMakePicture.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbInsertMakePicture.Name = "tsbInsertMakePicture";
            this.tsbInsertMakePicture.Size = new System.Drawing.Size(23, 22);
            this.tsbInsertMakePicture.Text = "制作图片";
            this.tsbInsertMakePicture.Click += new System.EventHandler(this.TlsInsertButtons_Click);
            // 
            // tsbInsertSigns
            // 
            this.tsbInsertSigns.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbInsertSigns.Image = ((System.Drawing.Image)(resources.GetObject("tsbInsertSigns.Image")));
            this.tsbInsertSigns.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbInsertSigns.Name = "tsbInsertSigns";
            this.tsbInsertSigns.Size = new System.Drawing.Size(23, 22);
            this.tsbInsertSigns.Text = "标识";
            this.tsbInsertSigns.Click += new System.EventHandler(this.TlsInsertButtons_Click);
            // 
            // toolStripSeparator20
            // 
            this.toolStripSeparator20.Name = "toolStripSeparator20";
            this.toolStripSeparator20.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbInsertSymbol
            // 
            this.tsbInsertSymbol.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbInsertSymbol.Image = ((System.Drawing.Image)(resources.GetObject("tsbInsertSymbol.Image")));
            this.tsbInsertSymbol.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbInsertSymbol.Name = "tsbInsertSymbol";
            this.tsbInsertSymbol.Size = new System.Drawing.Size(23, 22);
            this.tsbInsertSymbol.Text = "特殊符号";
            this.tsbInsertSymbol.Click += new System.EventHandler(this.TlsInsertButtons_Click);
            // 
            // tlsTable
            // 
            this.tlsTable.Dock = System.Windows.Forms.DockStyle.None;
            this.tlsTable.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbTableInsert,
            this.tsbTableDelete,
            this.toolStripSeparator18,
            this.tsbTableUniteCells,
            this.tsbTableSplitCell,
            this.toolStripSeparator19,
            this.tsbTableAttribute,
            this.toolStripSeparator58,
            this.tsbTableAlign});
            this.tlsTable.Location = new System.Drawing.Point(471, 25);
            this.tlsTable.Name = "tlsTable";
            this.tlsTable.Size = new System.Drawing.Size(195, 25);
            this.tlsTable.TabIndex = 4;
            this.tlsTable.Text = "表格";
            this.tlsTable.VisibleChanged += new System.EventHandler(this.ToolStrip_VisibleChanged);
            // 
            // tsbTableInsert
            // 
            this.tsbTableInsert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbTableInsert.DropDown = this.tsmTableInsert;
            this.tsbTableInsert.Image = ((System.Drawing.Image)(resources.GetObject("tsbTableInsert.Image")));
            this.tsbTableInsert.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbTableInsert.Name = "tsbTableInsert";
            this.tsbTableInsert.Size = new System.Drawing.Size(32, 22);
            this.tsbTableInsert.Tag = "1";
            this.tsbTableInsert.Text = "插入表格";
            this.tsbTableInsert.ButtonClick += new System.EventHandler(this.tsbTableInsert_ButtonClick);
            // 
            // tsmTableInsert
            // 
            this.tsmTableInsert.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmTableInsTable,
            this.toolStripSeparator16,
            this.tsmTableInsRow,
            this.tsmTableInsColumn});
            this.tsmTableInsert.Name = "tsmTableInsert";
            this.tsmTableInsert.OwnerItem = this.tsbTableInsert;
            this.tsmTableInsert.Size = new System.Drawing.Size(155, 76);
            this.tsmTableInsert.Text = "表格工具栏的插入按钮的下拉菜单";
            // 
            // tsmTableInsTable
            // 
            this.tsmTableInsTable.Image = ((System.Drawing.Image)(resources.GetObject("tsmTableInsTable.Image")));
            this.tsmTableInsTable.ImageTransparentColor = System.Drawing.Color.White;
            this.tsmTableInsTable.Name = "tsmTableInsTable";
            this.tsmTableInsTable.Size = new System.Drawing.Size(154, 22);
            this.tsmTableInsTable.Tag = "1";
            this.tsmTableInsTable.Text = "插入表格(&T)...";
            this.tsmTableInsTable.ToolTipText = "插入表格";
            this.tsmTableInsTable.Click += new System.EventHandler(this.tsmTableInsTable_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(151, 6);
            // 
            // tsmTableInsRow
            // 
            this.tsmTableInsRow.Image = ((System.Drawing.Image)(resources.GetObject("tsmTableInsRow.Image")));
            this.tsmTableInsRow.ImageTransparentColor = System.Drawing.Color.White;
            this.tsmTableInsRow.Name = "tsmTableInsRow";
            this.tsmTableInsRow.Size = new System.Drawing.Size(154, 22);
            this.tsmTableInsRow.Tag = "2";
            this.tsmTableInsRow.Text = "插入行(&R)";
            this.tsmTableInsRow.ToolTipText = "插入行";
            this.tsmTableInsRow.Click += new System.EventHandler(this.tsmTableInsRow_Click);
            // 
            // tsmTableInsColumn
            // 
            this.tsmTableInsColumn.Image = ((System.Drawing.Image)(resources.GetObject("tsmTableInsColumn.Image")));
            this.tsmTableInsColumn.ImageTransparentColor = System.Drawing.Color.White;
            this.tsmTableInsColumn.Name = "tsmTableInsColumn";
            this.tsmTableInsColumn.Size = new System.Drawing.Size(154, 22);
            this.tsmTableInsColumn.Tag = "3";
            this.tsmTableInsColumn.Text = "插入列(&C)";
            this.tsmTableInsColumn.ToolTipText = "插入列";
            this.tsmTableInsColumn.Click += new System.EventHandler(this.tsmTableInsColumn_Click);
            // 
            // tsbTableDelete
            // 
            this.tsbTableDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbTableDelete.DropDown = this.tsmTableDelete;
            this.tsbTableDelete.Image = ((System.Drawing.Image)(resources.GetObject("tsbTableDelete.Image")));
            this.tsbTableDelete.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbTableDelete.Name = "tsbTableDelete";
            this.tsbTableDelete.Size = new System.Drawing.Size(32, 22);
            this.tsbTableDelete.Tag = "5";
            this.tsbTableDelete.Text = "删除表格";
            this.tsbTableDelete.ButtonClick += new System.EventHandler(this.tsbTableDelete_ButtonClick);
            // 
            // tsmTableDelete
            // 
            this.tsmTableDelete.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmTableDelTable,
            this.toolStripSeparator17,
            this.tsmTableDelRow,
            this.tsmTableDelColumn});
            this.tsmTableDelete.Name = "tsmTableDelete";
            this.tsmTableDelete.OwnerItem = this.tsbTableDelete;
            this.tsmTableDelete.Size = new System.Drawing.Size(137, 76);
            // 
            // tsmTableDelTable
            // 
            this.tsmTableDelTable.Image = ((System.Drawing.Image)(resources.GetObject("tsmTableDelTable.Image")));
            this.tsmTableDelTable.ImageTransparentColor = System.Drawing.Color.White;
            this.tsmTableDelTable.Name = "tsmTableDelTable";
            this.tsmTableDelTable.Size = new System.Drawing.Size(136, 22);
            this.tsmTableDelTable.Tag = "5";
            this.tsmTableDelTable.Text = "删除表格(&D)";
            this.tsmTableDelTable.ToolTipText = "删除表格";
            this.tsmTableDelTable.Click += new System.EventHandler(this.tsmTableDelTable_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new System.Drawing.Size(133, 6);
            // 
            // tsmTableDelRow
            // 
            this.tsmTableDelRow.Image = ((System.Drawing.Image)(resources.GetObject("tsmTableDelRow.Image")));
            this.tsmTableDelRow.ImageTransparentColor = System.Drawing.Color.White;
            this.tsmTableDelRow.Name = "tsmTableDelRow";
            this.tsmTableDelRow.Size = new System.Drawing.Size(136, 22);
            this.tsmTableDelRow.Tag = "6";
            this.tsmTableDelRow.Text = "删除行(&R)";
            this.tsmTableDelRow.ToolTipText = "删除行";
            this.tsmTableDelRow.Click += new System.EventHandler(this.tsmTableDelRow_Click);
            // 
            // tsmTableDelColumn
            // 
            this.tsmTableDelColumn.Image = ((System.Drawing.Image)(resources.GetObject("tsmTableDelColumn.Image")));
            this.tsmTableDelColumn.ImageTransparentColor = System.Drawing.Color.White;
            this.tsmTableDelColumn.Name = "tsmTableDelColumn";
            this.tsmTableDelColumn.Size = new System.Drawing.Size(136, 22);
            this.tsmTableDelColumn.Tag = "7";
            this.tsmTableDelColumn.Text = "删除列(&C)";
            this.tsmTableDelColumn.ToolTipText = "删除列";
            this.tsmTableDelColumn.Click += new System.EventHandler(this.tsmTableDelColumn_Click);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            this.toolStripSeparator18.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbTableUniteCells
            // 
            this.tsbTableUniteCells.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbTableUniteCells.Image = ((System.Drawing.Image)(resources.GetObject("tsbTableUniteCells.Image")));
            this.tsbTableUniteCells.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbTableUniteCells.Name = "tsbTableUniteCells";
            this.tsbTableUniteCells.Size = new System.Drawing.Size(23, 22);
            this.tsbTableUniteCells.Tag = "8";
            this.tsbTableUniteCells.Text = "合并单元格";
            this.tsbTableUniteCells.Click += new System.EventHandler(this.tsbTableUniteCells_Click);
            // 
            // tsbTableSplitCell
            // 
            this.tsbTableSplitCell.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbTableSplitCell.Image = ((System.Drawing.Image)(resources.GetObject("tsbTableSplitCell.Image")));
            this.tsbTableSplitCell.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbTableSplitCell.Name = "tsbTableSplitCell";
            this.tsbTableSplitCell.Size = new System.Drawing.Size(23, 22);
            this.tsbTableSplitCell.Tag = "9";
            this.tsbTableSplitCell.Text = "拆分单元格";
            this.tsbTableSplitCell.Click += new System.EventHandler(this.tsbTableSplitCell_Click);
            // 
            // toolStripSeparator19
            // 
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            this.toolStripSeparator19.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbTableAttribute
            // 
            this.tsbTableAttribute.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbTableAttribute.Image = ((System.Drawing.Image)(resources.GetObject("tsbTableAttribute.Image")));
            this.tsbTableAttribute.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbTableAttribute.Name = "tsbTableAttribute";
            this.tsbTableAttribute.Size = new System.Drawing.Size(23, 22);
            this.tsbTableAttribute.Tag = "21";
            this.tsbTableAttribute.Text = "表格属性";
            this.tsbTableAttribute.Click += new System.EventHandler(this.tsbTableAttribute_Click);
            // 
            // toolStripSeparator58
            // 
            this.toolStripSeparator58.Name = "toolStripSeparator58";
            this.toolStripSeparator58.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbTableAlign
            // 
            this.tsbTableAlign.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbTableAlign.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmTableAlignTopLeft,
            this.tsmTableAlignTopCenter,
            this.tsmTableAlignTopRight,
            this.tsmTableAlignCenterLeft,
            this.tsmTableAlignCenterCenter,
            this.tsmTableAlignCenterRight,
            this.tsmTableAlignBottomLeft,
            this.tsmTableAlignBottomCenter,
            this.tsmTableAlignBottomRight});
            this.tsbTableAlign.Image = ((System.Drawing.Image)(resources.GetObject("tsbTableAlign.Image")));
            this.tsbTableAlign.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbTableAlign.Name = "tsbTableAlign";
            this.tsbTableAlign.Size = new System.Drawing.Size(32, 22);
            this.tsbTableAlign.Tag = "1";
            this.tsbTableAlign.Text = "对齐";
            this.tsbTableAlign.ToolTipText = "对齐";
            this.tsbTableAlign.ButtonClick += new System.EventHandler(this.tsbTableAlign_ButtonClick);
            // 
            // tsmTableAlignTopLeft
            // 
            this.tsmTableAlignTopLeft.Checked = true;
            this.tsmTableAlignTopLeft.CheckOnClick = true;
            this.tsmTableAlignTopLeft.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmTableAlignTopLeft.Image = ((System.Drawing.Image)(resources.GetObject("tsmTableAlignTopLeft.Image")));
            this.tsmTableAlignTopLeft.ImageTransparentColor = System.Drawing.Color.White;
            this.tsmTableAlignTopLeft.Name = "tsmTableAlignTopLeft";
            this.tsmTableAlignTopLeft.Size = new System.Drawing.Size(136, 22);
            this.tsmTableAlignTopLeft.Text = "左上对齐(&T)";
            this.tsmTableAlignTopLeft.Click += new System.EventHandler(this.TableAlignButton_Click);
            // 
            // tsmTableAlignTopCenter
            // 
            this.tsmTableAlignTopCenter.CheckOnClick = true;
            this.tsmTableAlignTopCenter.Image = ((System.Drawing.Image)(resources.GetObject("tsmTableAlignTopCenter.Image")));
            this.tsmTableAlignTopCenter.ImageTransparentColor = System.Drawing.Color.White;
            this.tsmTableAlignTopCenter.Name = "tsmTableAlignTopCenter";
            this.tsmTableAlignTopCenter.Size = new System.Drawing.Size(136, 22);
            this.tsmTableAlignTopCenter.Text = "中上对齐(&O)";
            this.tsmTableAlignTopCenter.Click += new System.EventHandler(this.TableAlignButton_Click);
            // 
            // tsmTableAlignTopRight
            // 
            this.tsmTableAlignTopRight.CheckOnClick = true;
            this.tsmTableAlignTopRight.Image = ((System.Drawing.Image)(resources.GetObject("tsmTableAlignTopRight.Image")));
            this.tsmTableAlignTopRight.ImageTransparentColor = System.Drawing.Color.White;
            this.tsmTableAlignTopRight.Name = "tsmTableAlignTopRight";
            this.tsmTableAlignTopRight.Size = new System.Drawing.Size(136, 22);
            this.tsmTableAlignTopRight.Text = "右上对齐(&R)";
            this.tsmTableAlignTopRight.Click += new System.EventHandler(this.TableAlignButton_Click);
            // 
            // tsmTableAlignCenterLeft
            // 
            this.tsmTableAlignCenterLeft.CheckOnClick = true;
            this.tsmTableAlignCenterLeft.Image = ((System.Drawing.Image)(resources.GetObject("tsmTableAlignCenterLeft.Image")));
            this.tsmTableAlignCenterLeft.ImageTransparentColor = System.Drawing.Color.White;
            this.tsmTableAlignCenterLeft.Name = "tsmTableAlignCenterLeft";
            this.tsmTableAlignCenterLeft.Size = new System.Drawing.Size(136, 22);
            this.tsmTableAlignCenterLeft.Text = "左中对齐(&L)";
            this.tsmTableAlignCenterLeft.Click += new System.EventHandler(this.TableAlignButton_Click);
            // 
            // tsmTableAlignCenterCenter
            // 
            this.tsmTableAlignCenterCenter.CheckOnClick = true;
            this.tsmTableAlignCenterCenter.Image = ((System.Drawing.Image)(resources.GetObject("tsmTableAlignCenterCenter.Image")));
            this.tsmTableAlignCenterCenter.ImageTransparentColor = System.Drawing.Color.White;
            this.tsmTableAlignCenterCenter.Name = "tsmTableAlignCenterCenter";
            this.tsmTableAlignCenterCenter.Size = new System.Drawing.Size(136, 22);
            this.tsmTableAlignCenterCenter.Text = "中中对齐(&C)";
            this.tsmTableAlignCenterCenter.Click += new System.EventHandler(this.TableAlignButton_Click);
            // 
            // tsmTableAlignCenterRight
            // 
            this.tsmTableAlignCenterRight.CheckOnClick = true;
            this.tsmTableAlignCenterRight.Image = ((System.Drawing.Image)(resources.GetObject("tsmTableAlignCenterRight.Image")));
            this.tsmTableAlignCenterRight.ImageTransparentColor = System.Drawing.Color.White;
            this.tsmTableAlignCenterRight.Name = "tsmTableAlignCenterRight";
            this.tsmTableAlignCenterRight.Size = new System.Drawing.Size(136, 22);
            this.tsmTableAlignCenterRight.Text = "右中对齐(&I)";
            this.tsmTableAlignCenterRight.Click += new System.EventHandler(this.TableAlignButton_Click);
            // 
            // tsmTableAlignBottomLeft
            // 
            this.tsmTableAlignBottomLeft.CheckOnClick = true;
            this.tsmTableAlignBottomLeft.Image = ((System.Drawing.Image)(resources.GetObject("tsmTableAlignBottomLeft.Image")));
            this.tsmTableAlignBottomLeft.ImageTransparentColor = System.Drawing.Color.White;
            this.tsmTableAlignBottomLeft.Name = "tsmTableAlignBottomLeft";
            this.tsmTableAlignBottomLeft.Size = new System.Drawing.Size(136, 22);
            this.tsmTableAlignBottomLeft.Text = "左下对齐(&B)";
            this.tsmTableAlignBottomLeft.Click += new System.EventHandler(this.TableAlignButton_Click);
            // 
            // tsmTableAlignBottomCenter
            // 
            this.tsmTableAlignBottomCenter.CheckOnClick = true;
            this.tsmTableAlignBottomCenter.Image = ((System.Drawing.Image)(resources.GetObject("tsmTableAlignBottomCenter.Image")));
            this.tsmTableAlignBottomCenter.ImageTransparentColor = System.Drawing.Color.White;
            this.tsmTableAlignBottomCenter.Name = "tsmTableAlignBottomCenter";
            this.tsmTableAlignBottomCenter.Size = new System.Drawing.Size(136, 22);
            this.tsmTableAlignBottomCenter.Text = "中下对齐(&E)";
            this.tsmTableAlignBottomCenter.Click += new System.EventHandler(this.TableAlignButton_Click);
            // 
            // tsmTableAlignBottomRight
            // 
            this.tsmTableAlignBottomRight.CheckOnClick = true;
            this.tsmTableAlignBottomRight.Image = ((System.Drawing.Image)(resources.GetObject("tsmTableAlignBottomRight.Image")));
            this.tsmTableAlignBottomRight.ImageTransparentColor = System.Drawing.Color.White;
            this.tsmTableAlignBottomRight.Name = "tsmTableAlignBottomRight";
            this.tsmTableAlignBottomRight.Size = new System.Drawing.Size(136, 22);
            this.tsmTableAlignBottomRight.Text = "右下对齐(&H)";
            this.tsmTableAlignBottomRight.Click += new System.EventHandler(this.TableAlignButton_Click);
            // 
            // tlsAction
            // 
            this.tlsAction.Dock = System.Windows.Forms.DockStyle.None;
            this.tlsAction.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbLocationSize,
            this.toolStripSeparator59,
            this.tsbMatrix,
            this.tsbMirrorH,
            this.tsbMirrorV,
            this.toolStripSeparator56,
            this.tsbActionGroup,
            this.tsbActionDismissGroup});
            this.tlsAction.Location = new System.Drawing.Point(667, 25);
            this.tlsAction.Name = "tlsAction";
            this.tlsAction.Size = new System.Drawing.Size(162, 25);
            this.tlsAction.TabIndex = 6;
            this.tlsAction.Text = "剪切框";
            // 
            // tsbLocationSize
            // 
            this.tsbLocationSize.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbLocationSize.Image = ((System.Drawing.Image)(resources.GetObject("tsbLocationSize.Image")));
            this.tsbLocationSize.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbLocationSize.Name = "tsbLocationSize";
            this.tsbLocationSize.Size = new System.Drawing.Size(23, 22);
            this.tsbLocationSize.Text = "位置和大小";
            this.tsbLocationSize.Click += new System.EventHandler(this.tsbLocationSize_Click);
            // 
            // toolStripSeparator59
            // 
            this.toolStripSeparator59.Name = "toolStripSeparator59";
            this.toolStripSeparator59.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbMatrix
            // 
            this.tsbMatrix.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbMatrix.Image = ((System.Drawing.Image)(resources.GetObject("tsbMatrix.Image")));
            this.tsbMatrix.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbMatrix.Name = "tsbMatrix";
            this.tsbMatrix.Size = new System.Drawing.Size(23, 22);
            this.tsbMatrix.Text = "阵列";
            this.tsbMatrix.Click += new System.EventHandler(this.tsbMatrix_Click);
            // 
            // tsbMirrorH
            // 
            this.tsbMirrorH.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbMirrorH.Image = ((System.Drawing.Image)(resources.GetObject("tsbMirrorH.Image")));
            this.tsbMirrorH.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbMirrorH.Name = "tsbMirrorH";
            this.tsbMirrorH.Size = new System.Drawing.Size(23, 22);
            this.tsbMirrorH.Text = "水平镜像";
            this.tsbMirrorH.Click += new System.EventHandler(this.tsbMirrorH_Click);
            // 
            // tsbMirrorV
            // 
            this.tsbMirrorV.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbMirrorV.Image = ((System.Drawing.Image)(resources.GetObject("tsbMirrorV.Image")));
            this.tsbMirrorV.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbMirrorV.Name = "tsbMirrorV";
            this.tsbMirrorV.Size = new System.Drawing.Size(23, 22);
            this.tsbMirrorV.Text = "垂直镜像";
            this.tsbMirrorV.Click += new System.EventHandler(this.tsbMirrorV_Click);
            // 
            // toolStripSeparator56
            // 
            this.toolStripSeparator56.Name = "toolStripSeparator56";
            this.toolStripSeparator56.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbActionGroup
            // 
            this.tsbActionGroup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbActionGroup.Enabled = false;
            this.tsbActionGroup.Image = ((System.Drawing.Image)(resources.GetObject("tsbActionGroup.Image")));
            this.tsbActionGroup.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbActionGroup.Name = "tsbActionGroup";
            this.tsbActionGroup.Size = new System.Drawing.Size(23, 22);
            this.tsbActionGroup.Text = "群组";
            this.tsbActionGroup.Click += new System.EventHandler(this.tsbActionGroup_Click);
            // 
            // tsbActionDismissGroup
            // 
            this.tsbActionDismissGroup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbActionDismissGroup.Enabled = false;
            this.tsbActionDismissGroup.Image = ((System.Drawing.Image)(resources.GetObject("tsbActionDismissGroup.Image")));
            this.tsbActionDismissGroup.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbActionDismissGroup.Name = "tsbActionDismissGroup";
            this.tsbActionDismissGroup.Size = new System.Drawing.Size(23, 22);
            this.tsbActionDismissGroup.Text = "解散群组";
            this.tsbActionDismissGroup.Click += new System.EventHandler(this.tsbActionDismissGroup_Click);
            // 
            // mnsMain
            // 
            this.mnsMain.GripStyle = ToolStripGripStyle.Visible;
            this.mnsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuEdit,
            this.mnuView,
            this.mnuInsert,
            this.mnuTable,
            this.toolStripMenuItem2,
            this.mnuHelp});
            this.mnsMain.LayoutStyle = ToolStripLayoutStyle.Flow;
            this.mnsMain.Location = new System.Drawing.Point(0, 0);
            this.mnsMain.Name = "mnsMain";
            this.mnsMain.Size = new System.Drawing.Size(1128, 20);
            this.mnsMain.TabIndex = 1;
            this.mnsMain.Text = "主菜单";
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniFileNew,
            this.mniFileCreateFromTemplates,
            this.mniFileInputFromTemplates,
            this.mniFileOpen,
            this.mniFileImport,
            this.mniFileImportET,
            this.toolStripSeparator1,
            this.mniFileDataBase,
            this.toolStripSeparator49,
            this.mniFileSave,
            this.mniFileSaveAs,
            this.mniFileSaveAsTemplate,
            this.toolStripSeparator54,
            this.mniFileImportSPF,
            this.mniFileExport,
            this.toolStripSeparator2,
            this.mniFilePageSetup,
            this.mniFilePreview,
            this.mniFilePrint,
            this.mniFilePrintChromatic,
            this.toolStripSeparator57,
            this.mniFileProperties,
            this.mniFileLatest,
            this.toolStripSeparator3,
            this.mniFileExit});
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Size = new System.Drawing.Size(59, 16);
            this.mnuFile.Text = "文件(&F)";
            this.mnuFile.DropDownOpened += new System.EventHandler(this.mnuFile_DropDownOpened);
            // 
            // mniFileNew
            // 
            this.mniFileNew.Image = ((System.Drawing.Image)(resources.GetObject("mniFileNew.Image")));
            this.mniFileNew.ImageTransparentColor = System.Drawing.Color.White;
            this.mniFileNew.Name = "mniFileNew";
            this.mniFileNew.ShortcutKeys = ((Keys)((Keys.Control | Keys.N)));
            this.mniFileNew.Size = new System.Drawing.Size(195, 22);
            this.mniFileNew.Text = "新建(&N)";
            this.mniFileNew.Click += new System.EventHandler(this.mniFileNew_Click);
            // 
            // mniFileCreateFromTemplates
            // 
            this.mniFileCreateFromTemplates.Name = "mniFileCreateFromTemplates";
            this.mniFileCreateFromTemplates.Size = new System.Drawing.Size(195, 22);
            this.mniFileCreateFromTemplates.Text = "从模板新建(&C)...";
            this.mniFileCreateFromTemplates.Click += new System.EventHandler(this.mniFileCreateFromTemplates_Click);
            // 
            // mniFileInputFromTemplates
            // 
            this.mniFileInputFromTemplates.Name = "mniFileInputFromTemplates";
            this.mniFileInputFromTemplates.Size = new System.Drawing.Size(195, 22);
            this.mniFileInputFromTemplates.Text = "从模板导入(&E)...";
            this.mniFileInputFromTemplates.Click += new System.EventHandler(this.mniFileInputFromTemplates_Click);
            // 
            // mniFileOpen
            // 
            this.mniFileOpen.Image = ((System.Drawing.Image)(resources.GetObject("mniFileOpen.Image")));
            this.mniFileOpen.ImageTransparentColor = System.Drawing.Color.White;
            this.mniFileOpen.Name = "mniFileOpen";
            this.mniFileOpen.ShortcutKeys = ((Keys)((Keys.Control | Keys.O)));
            this.mniFileOpen.Size = new System.Drawing.Size(195, 22);
            this.mniFileOpen.Text = "打开(&O)...";
            this.mniFileOpen.Click += new System.EventHandler(this.mniFileOpen_Click);
            // 
            // mniFileImport
            // 
            this.mniFileImport.Name = "mniFileImport";
            this.mniFileImport.Size = new System.Drawing.Size(195, 22);
            this.mniFileImport.Text = "导入Excel文件(&I)...";
            this.mniFileImport.Click += new System.EventHandler(this.mniFileImport_Click);
            // 
            // mniFileImportET
            // 
            this.mniFileImportET.Name = "mniFileImportET";
            this.mniFileImportET.Size = new System.Drawing.Size(195, 22);
            this.mniFileImportET.Text = "导入WPS表格";
            this.mniFileImportET.Click += new System.EventHandler(this.mniFileImportET_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(192, 6);
            // 
            // mniFileDataBase
            // 
            this.mniFileDataBase.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniFileDbConnect,
            this.mniFileDbDisconnect,
            this.mniFileDbOpen});
            this.mniFileDataBase.Name = "mniFileDataBase";
            this.mniFileDataBase.Size = new System.Drawing.Size(195, 22);
            this.mniFileDataBase.Text = "数据库(&D)";
            // 
            // mniFileDbConnect
            // 
            this.mniFileDbConnect.Name = "mniFileDbConnect";
            this.mniFileDbConnect.Size = new System.Drawing.Size(130, 22);
            this.mniFileDbConnect.Text = "连接(&C)...";
            this.mniFileDbConnect.Click += new System.EventHandler(this.mniFileDbConnect_Click);
            // 
            // mniFileDbDisconnect
            // 
            this.mniFileDbDisconnect.Enabled = false;
            this.mniFileDbDisconnect.Name = "mniFileDbDisconnect";
            this.mniFileDbDisconnect.Size = new System.Drawing.Size(130, 22);
            this.mniFileDbDisconnect.Text = "断开(&D)";
            this.mniFileDbDisconnect.Click += new System.EventHandler(this.mniFileDbDisconnect_Click);
            // 
            // mniFileDbOpen
            // 
            this.mniFileDbOpen.Enabled = false;
            this.mniFileDbOpen.Name = "mniFileDbOpen";
            this.mniFileDbOpen.Size = new System.Drawing.Size(130, 22);
            this.mniFileDbOpen.Text = "改变(&O)...";
            this.mniFileDbOpen.Click += new System.EventHandler(this.mniFileDbOpen_Click);
            // 
            // toolStripSeparator49
            // 
            this.toolStripSeparator49.Name = "toolStripSeparator49";
            this.toolStripSeparator49.Size = new System.Drawing.Size(192, 6);
            // 
            // mniFileSave
            // 
            this.mniFileSave.Image = ((System.Drawing.Image)(resources.GetObject("mniFileSave.Image")));
            this.mniFileSave.ImageTransparentColor = System.Drawing.Color.White;
            this.mniFileSave.Name = "mniFileSave";
            this.mniFileSave.ShortcutKeys = ((Keys)((Keys.Control | Keys.S)));
            this.mniFileSave.Size = new System.Drawing.Size(195, 22);
            this.mniFileSave.Text = "保存(&S)";
            this.mniFileSave.Click += new System.EventHandler(this.mniFileSave_Click);
            // 
            // mniFileSaveAs
            // 
            this.mniFileSaveAs.Name = "mniFileSaveAs";
            this.mniFileSaveAs.Size = new System.Drawing.Size(195, 22);
            this.mniFileSaveAs.Text = "另存为(&A)...";
            this.mniFileSaveAs.Click += new System.EventHandler(this.mniFileSaveAs_Click);
            // 
            // mniFileSaveAsTemplate
            // 
            this.mniFileSaveAsTemplate.Name = "mniFileSaveAsTemplate";
            this.mniFileSaveAsTemplate.Size = new System.Drawing.Size(195, 22);
            this.mniFileSaveAsTemplate.Text = "另存为模板(&T)...";
            this.mniFileSaveAsTemplate.Click += new System.EventHandler(this.mniFileSaveAsTemplate_Click);
            // 
            // toolStripSeparator54
            // 
            this.toolStripSeparator54.Name = "toolStripSeparator54";
            this.toolStripSeparator54.Size = new System.Drawing.Size(192, 6);
            // 
            // mniFileImportSPF
            // 
            this.mniFileImportSPF.Name = "mniFileImportSPF";
            this.mniFileImportSPF.Size = new System.Drawing.Size(195, 22);
            this.mniFileImportSPF.Text = "导入SPF文件(&M)...";
            this.mniFileImportSPF.Click += new System.EventHandler(this.mniFileImportSPF_Click);
            // 
            // mniFileExport
            // 
            this.mniFileExport.Name = "mniFileExport";
            this.mniFileExport.Size = new System.Drawing.Size(195, 22);
            this.mniFileExport.Text = "导出(&E)...";
            this.mniFileExport.Click += new System.EventHandler(this.mniFileExport_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(192, 6);
            // 
            // mniFilePageSetup
            // 
            this.mniFilePageSetup.Image = ((System.Drawing.Image)(resources.GetObject("mniFilePageSetup.Image")));
            this.mniFilePageSetup.ImageTransparentColor = System.Drawing.Color.White;
            this.mniFilePageSetup.Name = "mniFilePageSetup";
            this.mniFilePageSetup.Size = new System.Drawing.Size(195, 22);
            this.mniFilePageSetup.Text = "材料选项(&U)...";
            this.mniFilePageSetup.Click += new System.EventHandler(this.mniFilePageSetup_Click);
            // 
            // mniFilePreview
            // 
            this.mniFilePreview.Image = ((System.Drawing.Image)(resources.GetObject("mniFilePreview.Image")));
            this.mniFilePreview.ImageTransparentColor = System.Drawing.Color.White;
            this.mniFilePreview.Name = "mniFilePreview";
            this.mniFilePreview.Size = new System.Drawing.Size(195, 22);
            this.mniFilePreview.Text = "打印预览(&V)...";
            this.mniFilePreview.Click += new System.EventHandler(this.mniFilePreview_Click);
            // 
            // mniFilePrint
            // 
            this.mniFilePrint.Image = ((System.Drawing.Image)(resources.GetObject("mniFilePrint.Image")));
            this.mniFilePrint.ImageTransparentColor = System.Drawing.Color.White;
            this.mniFilePrint.Name = "mniFilePrint";
            this.mniFilePrint.ShortcutKeys = ((Keys)((Keys.Control | Keys.P)));
            this.mniFilePrint.Size = new System.Drawing.Size(195, 22);
            this.mniFilePrint.Text = "打印(&P)...";
            this.mniFilePrint.Click += new System.EventHandler(this.mniFilePrint_Click);
            // 
            // mniFilePrintChromatic
            // 
            this.mniFilePrintChromatic.Name = "mniFilePrintChromatic";
            this.mniFilePrintChromatic.ShortcutKeys = ((Keys)((Keys.Control | Keys.R)));
            this.mniFilePrintChromatic.Size = new System.Drawing.Size(195, 22);
            this.mniFilePrintChromatic.Text = "多色打印(&Q)...";
            this.mniFilePrintChromatic.Visible = false;
            this.mniFilePrintChromatic.Click += new System.EventHandler(this.mniFilePrintChromatic_Click);
            // 
            // toolStripSeparator57
            // 
            this.toolStripSeparator57.Name = "toolStripSeparator57";
            this.toolStripSeparator57.Size = new System.Drawing.Size(192, 6);
            // 
            // mniFileProperties
            // 
            this.mniFileProperties.Name = "mniFileProperties";
            this.mniFileProperties.Size = new System.Drawing.Size(195, 22);
            this.mniFileProperties.Text = "文件属性(&R)";
            this.mniFileProperties.Visible = false;
            this.mniFileProperties.Click += new System.EventHandler(this.mniFileProperties_Click);
            // 
            // mniFileLatest
            // 
            this.mniFileLatest.Name = "mniFileLatest";
            this.mniFileLatest.Size = new System.Drawing.Size(195, 22);
            this.mniFileLatest.Text = "最近的文件(L)";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(192, 6);
            // 
            // mniFileExit
            // 
            this.mniFileExit.Name = "mniFileExit";
            this.mniFileExit.Size = new System.Drawing.Size(195, 22);
            this.mniFileExit.Text = "退出(&X)";
            this.mniFileExit.Click += new System.EventHandler(this.mniFileExit_Click);
            // 
            // mnuEdit
            // 
            this.mnuEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniEditUndo,
            this.mniEditRedo,
            this.toolStripSeparator33,
            this.mniEditCut,
            this.mniEditCopy,
            this.mniEditCopyTo,
            this.mniEditPaste,
            this.mniEditPasteAdv,
            this.mniEditDelete,
            this.toolStripSeparator55,
            this.mniEditFind,
            this.mniEditReplace,
            this.toolStripSeparator4,
            this.mniEditSelectAll,
            this.mniEditActionGroup});
            this.mnuEdit.Name = "mnuEdit";
            this.mnuEdit.Size = new System.Drawing.Size(59, 16);
            this.mnuEdit.Text = "编辑(&E)";
            this.mnuEdit.DropDownOpened += new System.EventHandler(this.mnuEdit_DropDownOpened);
            // 
            // mniEditUndo
            // 
            this.mniEditUndo.Image = ((System.Drawing.Image)(resources.GetObject("mniEditUndo.Image")));
            this.mniEditUndo.ImageTransparentColor = System.Drawing.Color.White;
            this.mniEditUndo.Name = "mniEditUndo";
            this.mniEditUndo.ShortcutKeys = ((Keys)((Keys.Control | Keys.Z)));
            this.mniEditUndo.Size = new System.Drawing.Size(153, 22);
            this.mniEditUndo.Text = "撤销(&U)";
            this.mniEditUndo.Click += new System.EventHandler(this.mniEditUndo_Click);
            // 
            // mniEditRedo
            // 
            this.mniEditRedo.Image = ((System.Drawing.Image)(resources.GetObject("mniEditRedo.Image")));
            this.mniEditRedo.ImageTransparentColor = System.Drawing.Color.White;
            this.mniEditRedo.Name = "mniEditRedo";
            this.mniEditRedo.ShortcutKeys = ((Keys)((Keys.Control | Keys.Y)));
            this.mniEditRedo.Size = new System.Drawing.Size(153, 22);
            this.mniEditRedo.Text = "重做(&R)";
            this.mniEditRedo.Click += new System.EventHandler(this.mniEditRedo_Click);
            // 
            // toolStripSeparator33
            // 
            this.toolStripSeparator33.Name = "toolStripSeparator33";
            this.toolStripSeparator33.Size = new System.Drawing.Size(150, 6);
            // 
            // mniEditCut
            // 
            this.mniEditCut.Image = ((System.Drawing.Image)(resources.GetObject("mniEditCut.Image")));
            this.mniEditCut.ImageTransparentColor = System.Drawing.Color.White;
            this.mniEditCut.Name = "mniEditCut";
            this.mniEditCut.ShortcutKeys = ((Keys)((Keys.Control | Keys.X)));
            this.mniEditCut.Size = new System.Drawing.Size(153, 22);
            this.mniEditCut.Text = "剪切(&X)";
            this.mniEditCut.Click += new System.EventHandler(this.mniEditCut_Click);
            // 
            // mniEditCopy
            // 
            this.mniEditCopy.Image = ((System.Drawing.Image)(resources.GetObject("mniEditCopy.Image")));
            this.mniEditCopy.ImageTransparentColor = System.Drawing.Color.White;
            this.mniEditCopy.Name = "mniEditCopy";
            this.mniEditCopy.ShortcutKeys = ((Keys)((Keys.Control | Keys.C)));
            this.mniEditCopy.Size = new System.Drawing.Size(153, 22);
            this.mniEditCopy.Text = "复制(&C)";
            this.mniEditCopy.Click += new System.EventHandler(this.mniEditCopy_Click);
            // 
            // mniEditCopyTo
            // 
            this.mniEditCopyTo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniEditCopyToOther,
            this.mniEditCopyToBack});
            this.mniEditCopyTo.Name = "mniEditCopyTo";
            this.mniEditCopyTo.Size = new System.Drawing.Size(153, 22);
            this.mniEditCopyTo.Text = "复制到(&C)";
            // 
            // mniEditCopyToOther
            // 
            this.mniEditCopyToOther.Name = "mniEditCopyToOther";
            this.mniEditCopyToOther.Size = new System.Drawing.Size(124, 22);
            this.mniEditCopyToOther.Text = "其他页(&O)";
            this.mniEditCopyToOther.Click += new System.EventHandler(this.mniEditCopyToOther_Click);
            // 
            // mniEditCopyToBack
            // 
            this.mniEditCopyToBack.Name = "mniEditCopyToBack";
            this.mniEditCopyToBack.Size = new System.Drawing.Size(124, 22);
            this.mniEditCopyToBack.Text = "后续页(&B)";
            this.mniEditCopyToBack.Click += new System.EventHandler(this.mniEditCopyToBack_Click);
            // 
            // mniEditPaste
            // 
            this.mniEditPaste.Image = ((System.Drawing.Image)(resources.GetObject("mniEditPaste.Image")));
            this.mniEditPaste.ImageTransparentColor = System.Drawing.Color.White;
            this.mniEditPaste.Name = "mniEditPaste";
            this.mniEditPaste.ShortcutKeys = ((Keys)((Keys.Control | Keys.V)));
            this.mniEditPaste.Size = new System.Drawing.Size(153, 22);
            this.mniEditPaste.Text = "粘贴(&V)";
            this.mniEditPaste.Click += new System.EventHandler(this.mniEditPaste_Click);
            // 
            // mniEditPasteAdv
            // 
            this.mniEditPasteAdv.Name = "mniEditPasteAdv";
            this.mniEditPasteAdv.Size = new System.Drawing.Size(153, 22);
            this.mniEditPasteAdv.Text = "高级粘贴(&D)";
            this.mniEditPasteAdv.Visible = false;
            this.mniEditPasteAdv.Click += new System.EventHandler(this.mniEditPasteAdv_Click);
            // 
            // mniEditDelete
            // 
            this.mniEditDelete.Image = ((System.Drawing.Image)(resources.GetObject("mniEditDelete.Image")));
            this.mniEditDelete.ImageTransparentColor = System.Drawing.Color.White;
            this.mniEditDelete.Name = "mniEditDelete";
            this.mniEditDelete.Size = new System.Drawing.Size(153, 22);
            this.mniEditDelete.Text = "删除(&D)";
            this.mniEditDelete.Click += new System.EventHandler(this.mniEditDelete_Click);
            // 
            // toolStripSeparator55
            // 
            this.toolStripSeparator55.Name = "toolStripSeparator55";
            this.toolStripSeparator55.Size = new System.Drawing.Size(150, 6);
            // 
            // mniEditFind
            // 
            this.mniEditFind.Image = ((System.Drawing.Image)(resources.GetObject("mniEditFind.Image")));
            this.mniEditFind.ImageTransparentColor = System.Drawing.Color.White;
            this.mniEditFind.Name = "mniEditFind";
            this.mniEditFind.Size = new System.Drawing.Size(153, 22);
            this.mniEditFind.Text = "查找(&F)...";
            this.mniEditFind.Click += new System.EventHandler(this.mniEditFind_Click);
            // 
            // mniEditReplace
            // 
            this.mniEditReplace.Image = ((System.Drawing.Image)(resources.GetObject("mniEditReplace.Image")));
            this.mniEditReplace.ImageTransparentColor = System.Drawing.Color.White;
            this.mniEditReplace.Name = "mniEditReplace";
            this.mniEditReplace.Size = new System.Drawing.Size(153, 22);
            this.mniEditReplace.Text = "替换(&E)...";
            this.mniEditReplace.Click += new System.EventHandler(this.mniEditReplace_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(150, 6);
            // 
            // mniEditSelectAll
            // 
            this.mniEditSelectAll.Name = "mniEditSelectAll";
            this.mniEditSelectAll.ShortcutKeys = ((Keys)((Keys.Control | Keys.A)));
            this.mniEditSelectAll.Size = new System.Drawing.Size(153, 22);
            this.mniEditSelectAll.Text = "全选(&L)";
            this.mniEditSelectAll.Click += new System.EventHandler(this.mniEditSelectAll_Click);
            // 
            // mniEditActionGroup
            // 
            this.mniEditActionGroup.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniEditActionGroupMake,
            this.mniEditActionGroupDel});
            this.mniEditActionGroup.Name = "mniEditActionGroup";
            this.mniEditActionGroup.Size = new System.Drawing.Size(153, 22);
            this.mniEditActionGroup.Text = "群组";
            // 
            // mniEditActionGroupMake
            // 
            this.mniEditActionGroupMake.Name = "mniEditActionGroupMake";
            this.mniEditActionGroupMake.Size = new System.Drawing.Size(118, 22);
            this.mniEditActionGroupMake.Text = "组建群组";
            this.mniEditActionGroupMake.Click += new System.EventHandler(this.mniEditActionGroupMake_Click);
            // 
            // mniEditActionGroupDel
            // 
            this.mniEditActionGroupDel.Name = "mniEditActionGroupDel";
            this.mniEditActionGroupDel.Size = new System.Drawing.Size(118, 22);
            this.mniEditActionGroupDel.Text = "解除群组";
            this.mniEditActionGroupDel.Click += new System.EventHandler(this.mniEditActionGroupDel_Click);
            // 
            // mnuView
            // 
            this.mnuView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniViewToolBar,
            this.toolStripSeparator24,
            this.mniViewRuler,
            this.mniViewGrid,
            this.minViewZoom});
            this.mnuView.Name = "mnuView";
            this.mnuView.Size = new System.Drawing.Size(59, 16);
            this.mnuView.Text = "视图(&V)";
            // 
            // mniViewToolBar
            // 
            this.mniViewToolBar.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniViewTlbCommon,
            this.mniViewTlbTools,
            this.mniViewTlbTextPro,
            this.mniViewTlbLayout,
            this.mniViewTlbTable,
            this.mniViewTlbInsert,
            this.mniViewTlbColor,
            this.mniViewTlbCutFrame,
            this.mniViewTlbAction});
            this.mniViewToolBar.Name = "mniViewToolBar";
            this.mniViewToolBar.Size = new System.Drawing.Size(124, 22);
            this.mniViewToolBar.Text = "工具栏(&T)";
            // 
            // mniViewTlbCommon
            // 
            this.mniViewTlbCommon.Checked = true;
            this.mniViewTlbCommon.CheckOnClick = true;
            this.mniViewTlbCommon.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mniViewTlbCommon.Name = "mniViewTlbCommon";
            this.mniViewTlbCommon.Size = new System.Drawing.Size(148, 22);
            this.mniViewTlbCommon.Text = "常用(&C)";
            this.mniViewTlbCommon.CheckedChanged += new System.EventHandler(this.MenuViewItem_CheckedChanged);
            // 
            // mniViewTlbTools
            // 
            this.mniViewTlbTools.Checked = true;
            this.mniViewTlbTools.CheckOnClick = true;
            this.mniViewTlbTools.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mniViewTlbTools.Name = "mniViewTlbTools";
            this.mniViewTlbTools.Size = new System.Drawing.Size(148, 22);
            this.mniViewTlbTools.Text = "所有工具(&T)";
            this.mniViewTlbTools.CheckedChanged += new System.EventHandler(this.MenuViewItem_CheckedChanged);
            // 
            // mniViewTlbTextPro
            // 
            this.mniViewTlbTextPro.Checked = true;
            this.mniViewTlbTextPro.CheckOnClick = true;
            this.mniViewTlbTextPro.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mniViewTlbTextPro.Name = "mniViewTlbTextPro";
            this.mniViewTlbTextPro.Size = new System.Drawing.Size(148, 22);
            this.mniViewTlbTextPro.Text = "文字属性(&A)";
            this.mniViewTlbTextPro.CheckedChanged += new System.EventHandler(this.MenuViewItem_CheckedChanged);
            // 
            // mniViewTlbLayout
            // 
            this.mniViewTlbLayout.Checked = true;
            this.mniViewTlbLayout.CheckOnClick = true;
            this.mniViewTlbLayout.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mniViewTlbLayout.Name = "mniViewTlbLayout";
            this.mniViewTlbLayout.Size = new System.Drawing.Size(148, 22);
            this.mniViewTlbLayout.Text = "布局(&L)";
            this.mniViewTlbLayout.CheckedChanged += new System.EventHandler(this.MenuViewItem_CheckedChanged);
            // 
            // mniViewTlbTable
            // 
            this.mniViewTlbTable.Checked = true;
        }
    }
}
