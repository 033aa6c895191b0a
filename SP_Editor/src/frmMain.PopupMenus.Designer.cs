using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using SPControls;
using System.IO;
using Excel = Microsoft.Office.Interop.Excel;
using Word = Microsoft.Office.Interop.Word;
using FileTypeRegist;
using SPDATA;



namespace SP_Editor
{
	public partial class frmMain
	{
		private void InitializeComponentPart4()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
			this.mniHelpHelp.Text = "使用帮助(&H)";
			this.mniHelpHelp.Click += new System.EventHandler(this.mniHelpHelp_Click);
			// 
			// toolStripSeparator10
			// 
			this.toolStripSeparator10.Name = "toolStripSeparator10";
			this.toolStripSeparator10.Size = new System.Drawing.Size(145, 6);
			// 
			// mniHelpAbout
			// 
			this.mniHelpAbout.Name = "mniHelpAbout";
			this.mniHelpAbout.Size = new System.Drawing.Size(148, 22);
			this.mniHelpAbout.Text = "关于(&A)";
			this.mniHelpAbout.Click += new System.EventHandler(this.mniHelpAbout_Click);
			// 
			// mniHelpTest
			// 
			this.mniHelpTest.Name = "mniHelpTest";
			this.mniHelpTest.Size = new System.Drawing.Size(148, 22);
			this.mniHelpTest.Text = "专用测试页(&T)";
			this.mniHelpTest.Visible = false;
			this.mniHelpTest.Click += new System.EventHandler(this.mniHelpTest_Click);
			// 
			// tsmComNew
			// 
			this.tsmComNew.Checked = true;
			this.tsmComNew.CheckOnClick = true;
			this.tsmComNew.CheckState = System.Windows.Forms.CheckState.Checked;
			this.tsmComNew.Name = "tsmComNew";
			this.tsmComNew.Size = new System.Drawing.Size(142, 22);
			this.tsmComNew.Text = "新建空白文档";
			// 
			// stsMain
			// 
			this.stsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tslInformation, this.tslCAP, this.tslNUM });
			this.stsMain.Location = new System.Drawing.Point(0, 574);
			this.stsMain.Name = "stsMain";
			this.stsMain.Size = new System.Drawing.Size(1128, 22);
			this.stsMain.TabIndex = 5;
			this.stsMain.Text = "statusStrip1";
			// 
			// tslInformation
			// 
			this.tslInformation.Name = "tslInformation";
			this.tslInformation.Size = new System.Drawing.Size(1053, 17);
			this.tslInformation.Spring = true;
			this.tslInformation.Text = "就绪";
			this.tslInformation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tslCAP
			// 
			this.tslCAP.AutoSize = false;
			this.tslCAP.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
			this.tslCAP.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tslCAP.Name = "tslCAP";
			this.tslCAP.Size = new System.Drawing.Size(30, 17);
			this.tslCAP.Text = "CAP";
			// 
			// tslNUM
			// 
			this.tslNUM.AutoSize = false;
			this.tslNUM.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
			this.tslNUM.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tslNUM.Name = "tslNUM";
			this.tslNUM.Size = new System.Drawing.Size(30, 17);
			this.tslNUM.Text = "NUM";
			// 
			// tspBottom
			// 
			this.tspBottom.Controls.Add(this.tlsLayout);
			this.tspBottom.Location = new System.Drawing.Point(73, 546);
			this.tspBottom.Name = "tspBottom";
			this.tspBottom.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.tspBottom.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.tspBottom.Size = new System.Drawing.Size(966, 28);
			// 
			// tlsLayout
			// 
			this.tlsLayout.Dock = System.Windows.Forms.DockStyle.None;
			this.tlsLayout.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsbLayoutLeft, this.tsbLayoutLRCenter, this.tsbLayoutRight, this.toolStripSeparator21, this.tsbLayoutTop, this.tsbLayoutTBCenter, this.tsbLayoutBottom, this.toolStripSeparator22, this.tsbLayoutHLeft, this.tsbLayoutHCenter, this.tsbLayoutHRight, this.toolStripSeparator45, this.tsbLayoutVTop, this.tsbLayoutVCenter, this.tsbLayoutVBottom, this.toolStripSeparator23, this.tsbLayoutSend2Top, this.tsbLayoutSend2Bottom });
			this.tlsLayout.Location = new System.Drawing.Point(3, 0);
			this.tlsLayout.Name = "tlsLayout";
			this.tlsLayout.Size = new System.Drawing.Size(358, 25);
			this.tlsLayout.TabIndex = 1;
			this.tlsLayout.VisibleChanged += new System.EventHandler(this.ToolStrip_VisibleChanged);
			// 
			// tsbLayoutLeft
			// 
			this.tsbLayoutLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbLayoutLeft.Image = ((System.Drawing.Image)(resources.GetObject("tsbLayoutLeft.Image")));
			this.tsbLayoutLeft.ImageTransparentColor = System.Drawing.Color.White;
			this.tsbLayoutLeft.Name = "tsbLayoutLeft";
			this.tsbLayoutLeft.Size = new System.Drawing.Size(23, 22);
			this.tsbLayoutLeft.Text = "左对齐";
			this.tsbLayoutLeft.Click += new System.EventHandler(this.tsbLayoutLeft_Click);
			// 
			// tsbLayoutLRCenter
			// 
			this.tsbLayoutLRCenter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbLayoutLRCenter.Image = ((System.Drawing.Image)(resources.GetObject("tsbLayoutLRCenter.Image")));
			this.tsbLayoutLRCenter.ImageTransparentColor = System.Drawing.Color.White;
			this.tsbLayoutLRCenter.Name = "tsbLayoutLRCenter";
			this.tsbLayoutLRCenter.Size = new System.Drawing.Size(23, 22);
			this.tsbLayoutLRCenter.Text = "居中对齐";
			this.tsbLayoutLRCenter.Click += new System.EventHandler(this.tsbLayoutLRCenter_Click);
			// 
			// tsbLayoutRight
			// 
			this.tsbLayoutRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbLayoutRight.Image = ((System.Drawing.Image)(resources.GetObject("tsbLayoutRight.Image")));
			this.tsbLayoutRight.ImageTransparentColor = System.Drawing.Color.White;
			this.tsbLayoutRight.Name = "tsbLayoutRight";
			this.tsbLayoutRight.Size = new System.Drawing.Size(23, 22);
			this.tsbLayoutRight.Text = "右对齐";
			this.tsbLayoutRight.Click += new System.EventHandler(this.tsbLayoutRight_Click);
			// 
			// toolStripSeparator21
			// 
			this.toolStripSeparator21.Name = "toolStripSeparator21";
			this.toolStripSeparator21.Size = new System.Drawing.Size(6, 25);
			// 
			// tsbLayoutTop
			// 
			this.tsbLayoutTop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbLayoutTop.Image = ((System.Drawing.Image)(resources.GetObject("tsbLayoutTop.Image")));
			this.tsbLayoutTop.ImageTransparentColor = System.Drawing.Color.White;
			this.tsbLayoutTop.Name = "tsbLayoutTop";
			this.tsbLayoutTop.Size = new System.Drawing.Size(23, 22);
			this.tsbLayoutTop.Text = "顶部对齐";
			this.tsbLayoutTop.Click += new System.EventHandler(this.tsbLayoutTop_Click);
			// 
			// tsbLayoutTBCenter
			// 
			this.tsbLayoutTBCenter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbLayoutTBCenter.Image = ((System.Drawing.Image)(resources.GetObject("tsbLayoutTBCenter.Image")));
			this.tsbLayoutTBCenter.ImageTransparentColor = System.Drawing.Color.White;
			this.tsbLayoutTBCenter.Name = "tsbLayoutTBCenter";
			this.tsbLayoutTBCenter.Size = new System.Drawing.Size(23, 22);
			this.tsbLayoutTBCenter.Text = "中间对齐";
			this.tsbLayoutTBCenter.Click += new System.EventHandler(this.tsbLayoutTBCenter_Click);
			// 
			// tsbLayoutBottom
			// 
			this.tsbLayoutBottom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbLayoutBottom.Image = ((System.Drawing.Image)(resources.GetObject("tsbLayoutBottom.Image")));
			this.tsbLayoutBottom.ImageTransparentColor = System.Drawing.Color.White;
			this.tsbLayoutBottom.Name = "tsbLayoutBottom";
			this.tsbLayoutBottom.Size = new System.Drawing.Size(23, 22);
			this.tsbLayoutBottom.Text = "底部对齐";
			this.tsbLayoutBottom.Click += new System.EventHandler(this.tsbLayoutBottom_Click);
			// 
			// toolStripSeparator22
			// 
			this.toolStripSeparator22.Name = "toolStripSeparator22";
			this.toolStripSeparator22.Size = new System.Drawing.Size(6, 25);
			// 
			// tsbLayoutHLeft
			// 
			this.tsbLayoutHLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbLayoutHLeft.Image = ((System.Drawing.Image)(resources.GetObject("tsbLayoutHLeft.Image")));
			this.tsbLayoutHLeft.ImageTransparentColor = System.Drawing.Color.White;
			this.tsbLayoutHLeft.Name = "tsbLayoutHLeft";
			this.tsbLayoutHLeft.Size = new System.Drawing.Size(23, 22);
			this.tsbLayoutHLeft.Text = "水平居左";
			this.tsbLayoutHLeft.Click += new System.EventHandler(this.tsbLayoutHLeft_Click);
			// 
			// tsbLayoutHCenter
			// 
			this.tsbLayoutHCenter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbLayoutHCenter.Image = ((System.Drawing.Image)(resources.GetObject("tsbLayoutHCenter.Image")));
			this.tsbLayoutHCenter.ImageTransparentColor = System.Drawing.Color.White;
			this.tsbLayoutHCenter.Name = "tsbLayoutHCenter";
			this.tsbLayoutHCenter.Size = new System.Drawing.Size(23, 22);
			this.tsbLayoutHCenter.Text = "水平居中";
			this.tsbLayoutHCenter.Click += new System.EventHandler(this.tsbLayoutHCenter_Click);
			// 
			// tsbLayoutHRight
			// 
			this.tsbLayoutHRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbLayoutHRight.Image = ((System.Drawing.Image)(resources.GetObject("tsbLayoutHRight.Image")));
			this.tsbLayoutHRight.ImageTransparentColor = System.Drawing.Color.White;
			this.tsbLayoutHRight.Name = "tsbLayoutHRight";
			this.tsbLayoutHRight.Size = new System.Drawing.Size(23, 22);
			this.tsbLayoutHRight.Text = "水平居右";
			this.tsbLayoutHRight.Click += new System.EventHandler(this.tsbLayoutHRight_Click);
			// 
			// toolStripSeparator45
			// 
			this.toolStripSeparator45.Name = "toolStripSeparator45";
			this.toolStripSeparator45.Size = new System.Drawing.Size(6, 25);
			// 
			// tsbLayoutVTop
			// 
			this.tsbLayoutVTop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbLayoutVTop.Image = ((System.Drawing.Image)(resources.GetObject("tsbLayoutVTop.Image")));
			this.tsbLayoutVTop.ImageTransparentColor = System.Drawing.Color.White;
			this.tsbLayoutVTop.Name = "tsbLayoutVTop";
			this.tsbLayoutVTop.Size = new System.Drawing.Size(23, 22);
			this.tsbLayoutVTop.Text = "垂直居顶";
			this.tsbLayoutVTop.Click += new System.EventHandler(this.tsbLayoutVTop_Click);
			// 
			// tsbLayoutVCenter
			// 
			this.tsbLayoutVCenter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbLayoutVCenter.Image = ((System.Drawing.Image)(resources.GetObject("tsbLayoutVCenter.Image")));
			this.tsbLayoutVCenter.ImageTransparentColor = System.Drawing.Color.White;
			this.tsbLayoutVCenter.Name = "tsbLayoutVCenter";
			this.tsbLayoutVCenter.Size = new System.Drawing.Size(23, 22);
			this.tsbLayoutVCenter.Text = "垂直居中";
			this.tsbLayoutVCenter.Click += new System.EventHandler(this.tsbLayoutVCenter_Click);
			// 
			// tsbLayoutVBottom
			// 
			this.tsbLayoutVBottom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbLayoutVBottom.Image = ((System.Drawing.Image)(resources.GetObject("tsbLayoutVBottom.Image")));
			this.tsbLayoutVBottom.ImageTransparentColor = System.Drawing.Color.White;
			this.tsbLayoutVBottom.Name = "tsbLayoutVBottom";
			this.tsbLayoutVBottom.Size = new System.Drawing.Size(23, 22);
			this.tsbLayoutVBottom.Text = "垂直居底";
			this.tsbLayoutVBottom.Click += new System.EventHandler(this.tsbLayoutVBottom_Click);
			// 
			// toolStripSeparator23
			// 
			this.toolStripSeparator23.Name = "toolStripSeparator23";
			this.toolStripSeparator23.Size = new System.Drawing.Size(6, 25);
			// 
			// tsbLayoutSend2Top
			// 
			this.tsbLayoutSend2Top.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbLayoutSend2Top.Image = ((System.Drawing.Image)(resources.GetObject("tsbLayoutSend2Top.Image")));
			this.tsbLayoutSend2Top.ImageTransparentColor = System.Drawing.Color.White;
			this.tsbLayoutSend2Top.Name = "tsbLayoutSend2Top";
			this.tsbLayoutSend2Top.Size = new System.Drawing.Size(23, 22);
			this.tsbLayoutSend2Top.Text = "置于顶层";
			this.tsbLayoutSend2Top.Click += new System.EventHandler(this.tsbLayoutSend2Top_Click);
			// 
			// tsbLayoutSend2Bottom
			// 
			this.tsbLayoutSend2Bottom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbLayoutSend2Bottom.Image = ((System.Drawing.Image)(resources.GetObject("tsbLayoutSend2Bottom.Image")));
			this.tsbLayoutSend2Bottom.ImageTransparentColor = System.Drawing.Color.White;
			this.tsbLayoutSend2Bottom.Name = "tsbLayoutSend2Bottom";
			this.tsbLayoutSend2Bottom.Size = new System.Drawing.Size(23, 22);
			this.tsbLayoutSend2Bottom.Text = "置于底层";
			this.tsbLayoutSend2Bottom.Click += new System.EventHandler(this.tsbLayoutSend2Bottom_Click);
			// 
			// pnlClient
			// 
			this.pnlClient.Controls.Add(this.pnlView);
			this.pnlClient.Location = new System.Drawing.Point(35, 17);
			this.pnlClient.Name = "pnlClient";
			this.pnlClient.Padding = new System.Windows.Forms.Padding(36, 36, 0, 0);
			this.pnlClient.Size = new System.Drawing.Size(260, 181);
			this.pnlClient.TabIndex = 6;
			// 
			// exRichTextBox
			// 
			this.exRichTextBox.BackColor = System.Drawing.Color.White;
			this.exRichTextBox.Location = new System.Drawing.Point(0, 39);
			this.exRichTextBox.Name = "exRichTextBox";
			this.exRichTextBox.ReadOnly = true;
			this.exRichTextBox.Size = new System.Drawing.Size(100, 96);
			this.exRichTextBox.TabIndex = 0;
			this.exRichTextBox.Text = "";
			// 
			// pnlView
			// 
			this.pnlView.Controls.Add(this.exRichTextBox);
			this.pnlView.AutoScroll = true;
			this.pnlView.AutoScrollMinSize = new System.Drawing.Size(900, 900);
			this.pnlView.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.pnlView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pnlView.ImeMode = System.Windows.Forms.ImeMode.On;
			this.pnlView.Location = new System.Drawing.Point(89, 26);
			this.pnlView.Name = "pnlView";
			this.pnlView.Size = new System.Drawing.Size(168, 152);
			this.pnlView.TabIndex = 0;
			this.pnlView.OnHScroll += new SPControls.CustomPanel.ScrollHandler(this.pnlView_OnHScroll);
			this.pnlView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pnlView_MouseDoubleClick);
			this.pnlView.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlView_Paint);
			this.pnlView.OnCmdKeyUp += new SPControls.CustomPanel.KeyHandle(this.pnlView_OnCmdKeyUp);
			this.pnlView.OnVScroll += new SPControls.CustomPanel.ScrollHandler(this.pnlView_OnVScroll);
			this.pnlView.ImeEndComposition += new SPControls.CustomPanel.ImeHandler(this.pnlView_ImeEndComposition);
			this.pnlView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlView_MouseUp);
			this.pnlView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlView_MouseDown);
			this.pnlView.ImeStartComposition += new SPControls.CustomPanel.ImeHandler(this.pnlView_ImeStartComposition);
			this.pnlView.OnChar += new SPControls.CustomPanel.KeyHandle(this.pnlView_OnChar);
			this.pnlView.OnCmdKeyDown += new SPControls.CustomPanel.KeyHandle(this.pnlView_OnCmdKeyDown);
			this.pnlView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlView_MouseMove);
			this.pnlView.MouseLeave += new System.EventHandler(this.pnlView_MouseLeave);
			// 
			// pnlPreview
			// 
			this.pnlPreview.BackColor = System.Drawing.Color.White;
			this.pnlPreview.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pnlPreview.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlPreview.Location = new System.Drawing.Point(0, 0);
			this.pnlPreview.Name = "pnlPreview";
			this.pnlPreview.Size = new System.Drawing.Size(143, 280);
			this.pnlPreview.TabIndex = 7;
			this.pnlPreview.MouseLeave += new System.EventHandler(this.pnlPreview_MouseLeave);
			this.pnlPreview.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlPreview_Paint);
			this.pnlPreview.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlPreview_MouseMove);
			this.pnlPreview.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlPreview_MouseDown);
			this.pnlPreview.Resize += new System.EventHandler(this.pnlPreview_Resize);
			this.pnlPreview.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlPreview_MouseUp);
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.DefaultExt = "sps";
			this.saveFileDialog.Filter = "SP Editor File(*.sps)|*.sps";
			this.saveFileDialog.InitialDirectory = "我的文档";
			this.saveFileDialog.RestoreDirectory = true;
			this.saveFileDialog.Title = "保存";
			// 
			// openFileDialog
			// 
			this.openFileDialog.FileName = " ";
			this.openFileDialog.Filter = "SP Editor File(*.sps)|*.sps|All files(*.*)|*.*";
			this.openFileDialog.RestoreDirectory = true;
			// 
			// imlTlsTable
			// 
			this.imlTlsTable.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlTlsTable.ImageStream")));
			this.imlTlsTable.TransparentColor = System.Drawing.Color.White;
			this.imlTlsTable.Images.SetKeyName(0, "");
			this.imlTlsTable.Images.SetKeyName(1, "");
			this.imlTlsTable.Images.SetKeyName(2, "");
			this.imlTlsTable.Images.SetKeyName(3, "");
			this.imlTlsTable.Images.SetKeyName(4, "");
			this.imlTlsTable.Images.SetKeyName(5, "");
			this.imlTlsTable.Images.SetKeyName(6, "");
			this.imlTlsTable.Images.SetKeyName(7, "");
			this.imlTlsTable.Images.SetKeyName(8, "");
			this.imlTlsTable.Images.SetKeyName(9, "");
			this.imlTlsTable.Images.SetKeyName(10, "");
			this.imlTlsTable.Images.SetKeyName(11, "");
			this.imlTlsTable.Images.SetKeyName(12, "");
			this.imlTlsTable.Images.SetKeyName(13, "");
			this.imlTlsTable.Images.SetKeyName(14, "");
			this.imlTlsTable.Images.SetKeyName(15, "");
			this.imlTlsTable.Images.SetKeyName(16, "");
			this.imlTlsTable.Images.SetKeyName(17, "");
			this.imlTlsTable.Images.SetKeyName(18, "");
			this.imlTlsTable.Images.SetKeyName(19, "");
			this.imlTlsTable.Images.SetKeyName(20, "");
			this.imlTlsTable.Images.SetKeyName(21, "");
			this.imlTlsTable.Images.SetKeyName(22, "");
			this.imlTlsTable.Images.SetKeyName(23, "");
			this.imlTlsTable.Images.SetKeyName(24, "");
			this.imlTlsTable.Images.SetKeyName(25, "");
			this.imlTlsTable.Images.SetKeyName(26, "");
			this.imlTlsTable.Images.SetKeyName(27, "");
			this.imlTlsTable.Images.SetKeyName(28, "");
			this.imlTlsTable.Images.SetKeyName(29, "rowheight.bmp");
			// 
			// openExcelFile
			// 
			this.openExcelFile.Filter = "所有 Excel 文件 （*.xls;*.xlsx）|*.xls;*.xlsx";
			this.openExcelFile.Title = "打开Excel文件";
			// 
			// popPreview
			// 
			this.popPreview.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.popPreviewNewPage, this.popPreviewNewPages, this.toolStripSeparator25, this.popPreviewRemovePage, this.popPreviewRemoveBack });
			this.popPreview.Name = "popPreview";
			this.popPreview.Size = new System.Drawing.Size(137, 98);
			// 
			// popPreviewNewPage
			// 
			this.popPreviewNewPage.Name = "popPreviewNewPage";
			this.popPreviewNewPage.Size = new System.Drawing.Size(136, 22);
			this.popPreviewNewPage.Text = "新建页";
			this.popPreviewNewPage.Click += new System.EventHandler(this.popPreviewNewPage_Click);
			// 
			// popPreviewNewPages
			// 
			this.popPreviewNewPages.Name = "popPreviewNewPages";
			this.popPreviewNewPages.Size = new System.Drawing.Size(136, 22);
			this.popPreviewNewPages.Text = "新建多页...";
			this.popPreviewNewPages.Click += new System.EventHandler(this.popPreviewNewPages_Click);
			// 
			// toolStripSeparator25
			// 
			this.toolStripSeparator25.Name = "toolStripSeparator25";
			this.toolStripSeparator25.Size = new System.Drawing.Size(133, 6);
			// 
			// popPreviewRemovePage
			// 
			this.popPreviewRemovePage.Name = "popPreviewRemovePage";
			this.popPreviewRemovePage.Size = new System.Drawing.Size(136, 22);
			this.popPreviewRemovePage.Text = "删除页";
			this.popPreviewRemovePage.Click += new System.EventHandler(this.popPreviewRemovePage_Click);
			// 
			// popPreviewRemoveBack
			// 
			this.popPreviewRemoveBack.Name = "popPreviewRemoveBack";
			this.popPreviewRemoveBack.Size = new System.Drawing.Size(136, 22);
			this.popPreviewRemoveBack.Text = "删除后续页";
			this.popPreviewRemoveBack.Click += new System.EventHandler(this.popPreviewRemoveBack_Click);
			// 
			// openImage
			// 
			this.openImage.Filter = "所有支持的格式 (*.bmp;*.jpg;*.jpeg;*.png)|*.bmp;*.jpg;*.jpeg;*.png|Windows 位图 (*.bmp)|*.bmp|JPEG 文件交换格式 (*.jpg;*.jpeg)|*.jpg;*.jpeg|可移植网络图形 (*.png)|*.png";
			this.openImage.InitialDirectory = "My Documents";
			this.openImage.Title = "插入图片";
			// 
			// popText
			// 
			this.popText.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.popTextSelect, this.toolStripSeparator37, this.popTextCut, this.popTextCopy, this.popTextPaste, this.toolStripSeparator30, this.popTextJustification, this.popTextRowSpacing, this.toolStripSeparator36, this.popTextDirection, this.popTextSymbol, this.toolStripSeparator31, this.popTextDelete });
			this.popText.Name = "popText";
			this.popText.Size = new System.Drawing.Size(155, 226);
			// 
			// popTextSelect
			// 
			this.popTextSelect.Image = ((System.Drawing.Image)(resources.GetObject("popTextSelect.Image")));
			this.popTextSelect.ImageTransparentColor = System.Drawing.Color.White;
			this.popTextSelect.Name = "popTextSelect";
			this.popTextSelect.Size = new System.Drawing.Size(154, 22);
			this.popTextSelect.Text = "选择(&S)";
			this.popTextSelect.Click += new System.EventHandler(this.popTextSelect_Click);
			// 
			// toolStripSeparator37
			// 
			this.toolStripSeparator37.Name = "toolStripSeparator37";
			this.toolStripSeparator37.Size = new System.Drawing.Size(151, 6);
			// 
			// popTextCut
			// 
			this.popTextCut.Image = ((System.Drawing.Image)(resources.GetObject("popTextCut.Image")));
			this.popTextCut.ImageTransparentColor = System.Drawing.Color.White;
			this.popTextCut.Name = "popTextCut";
			this.popTextCut.Size = new System.Drawing.Size(154, 22);
			this.popTextCut.Text = "剪切(&X)";
			this.popTextCut.Click += new System.EventHandler(this.popTextCut_Click);
			// 
			// popTextCopy
			// 
			this.popTextCopy.Image = ((System.Drawing.Image)(resources.GetObject("popTextCopy.Image")));
			this.popTextCopy.ImageTransparentColor = System.Drawing.Color.White;
			this.popTextCopy.Name = "popTextCopy";
			this.popTextCopy.Size = new System.Drawing.Size(154, 22);
			this.popTextCopy.Text = "复制(&C)";
			this.popTextCopy.Click += new System.EventHandler(this.popTextCopy_Click);
			// 
			// popTextPaste
			// 
			this.popTextPaste.Image = ((System.Drawing.Image)(resources.GetObject("popTextPaste.Image")));
			this.popTextPaste.ImageTransparentColor = System.Drawing.Color.White;
			this.popTextPaste.Name = "popTextPaste";
			this.popTextPaste.Size = new System.Drawing.Size(154, 22);
			this.popTextPaste.Text = "粘贴(&P)";
			this.popTextPaste.Click += new System.EventHandler(this.popTextPaste_Click);
			// 
			// toolStripSeparator30
			// 
			this.toolStripSeparator30.Name = "toolStripSeparator30";
			this.toolStripSeparator30.Size = new System.Drawing.Size(151, 6);
			// 
			// popTextJustification
			// 
			this.popTextJustification.ImageTransparentColor = System.Drawing.Color.White;
			this.popTextJustification.Name = "popTextJustification";
			this.popTextJustification.Size = new System.Drawing.Size(154, 22);
			this.popTextJustification.Text = "字符间距(&J)...";
			this.popTextJustification.Click += new System.EventHandler(this.popTextJustification_Click);
			// 
			// popTextRowSpacing
			// 
			this.popTextRowSpacing.Image = ((System.Drawing.Image)(resources.GetObject("popTextRowSpacing.Image")));
			this.popTextRowSpacing.ImageTransparentColor = System.Drawing.Color.White;
			this.popTextRowSpacing.Name = "popTextRowSpacing";
			this.popTextRowSpacing.Size = new System.Drawing.Size(154, 22);
			this.popTextRowSpacing.Text = "行距(&R)...";
			this.popTextRowSpacing.Click += new System.EventHandler(this.popTextRowSpacing_Click);
			// 
			// toolStripSeparator36
			// 
			this.toolStripSeparator36.Name = "toolStripSeparator36";
			this.toolStripSeparator36.Size = new System.Drawing.Size(151, 6);
			// 
			// popTextDirection
			// 
			this.popTextDirection.Image = ((System.Drawing.Image)(resources.GetObject("popTextDirection.Image")));
			this.popTextDirection.ImageTransparentColor = System.Drawing.Color.White;
			this.popTextDirection.Name = "popTextDirection";
			this.popTextDirection.Size = new System.Drawing.Size(154, 22);
			this.popTextDirection.Text = "文本方向(&A)...";
			this.popTextDirection.Click += new System.EventHandler(this.popTextDirection_Click);
			// 
			// popTextSymbol
			// 
			this.popTextSymbol.Image = ((System.Drawing.Image)(resources.GetObject("popTextSymbol.Image")));
			this.popTextSymbol.ImageTransparentColor = System.Drawing.Color.White;
			this.popTextSymbol.Name = "popTextSymbol";
			this.popTextSymbol.Size = new System.Drawing.Size(154, 22);
			this.popTextSymbol.Text = "插入符号(&I)...";
			this.popTextSymbol.Click += new System.EventHandler(this.popTextSymbol_Click);
			// 
			// toolStripSeparator31
			// 
			this.toolStripSeparator31.Name = "toolStripSeparator31";
			this.toolStripSeparator31.Size = new System.Drawing.Size(151, 6);
			// 
			// popTextDelete
			// 
			this.popTextDelete.Name = "popTextDelete";
			this.popTextDelete.Size = new System.Drawing.Size(154, 22);
			this.popTextDelete.Text = "删除(&D)";
			this.popTextDelete.Click += new System.EventHandler(this.popTextDelete_Click);
			// 
			// popCommon
			// 
			this.popCommon.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.popComFont, this.popComLocation, this.popComTJ, this.popComRS, this.popComTD, this.popComSeparator1, this.popComTextJust, this.popComRowSpacing, this.popComTextDirection, this.popComTextFit, this.toolStripSeparator27, this.popComLayout, this.popComBackground, this.toolStripSeparator52, this.popComCenterSelected });
			this.popCommon.Name = "popCommon";
			this.popCommon.Size = new System.Drawing.Size(161, 286);
			this.popCommon.Opening += new System.ComponentModel.CancelEventHandler(this.popCommon_Opening);
			// 
			// popComFont
			// 
			this.popComFont.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.popComFontAll, this.popComFontCurrent, this.popComFontBack });
			this.popComFont.Image = ((System.Drawing.Image)(resources.GetObject("popComFont.Image")));
			this.popComFont.ImageTransparentColor = System.Drawing.Color.White;
			this.popComFont.Name = "popComFont";
			this.popComFont.Size = new System.Drawing.Size(160, 22);
			this.popComFont.Text = "套用当前字体(&F)";
			// 
			// popComFontAll
			// 
			this.popComFontAll.Name = "popComFontAll";
			this.popComFontAll.Size = new System.Drawing.Size(124, 22);
			this.popComFontAll.Text = "全部页(&A)";
			this.popComFontAll.Click += new System.EventHandler(this.popComFontItem_Click);
			// 
			// popComFontCurrent
			// 
			this.popComFontCurrent.Name = "popComFontCurrent";
			this.popComFontCurrent.Size = new System.Drawing.Size(124, 22);
			this.popComFontCurrent.Text = "当前页(&C)";
			this.popComFontCurrent.Click += new System.EventHandler(this.popComFontItem_Click);
			// 
			// popComFontBack
			// 
			this.popComFontBack.Name = "popComFontBack";
			this.popComFontBack.Size = new System.Drawing.Size(124, 22);
			this.popComFontBack.Text = "后续页(&B)";
			this.popComFontBack.Click += new System.EventHandler(this.popComFontItem_Click);
			// 
			// popComLocation
			// 
			this.popComLocation.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.popComLocationAll, this.popComLocationCurrent, this.popComLocationBack });
			this.popComLocation.Name = "popComLocation";
			this.popComLocation.Size = new System.Drawing.Size(160, 22);
			this.popComLocation.Text = "套用起始坐标(&L)";
			// 
			// popComLocationAll
			// 
			this.popComLocationAll.Name = "popComLocationAll";
			this.popComLocationAll.Size = new System.Drawing.Size(124, 22);
			this.popComLocationAll.Text = "全部页(&A)";
			this.popComLocationAll.Click += new System.EventHandler(this.popComLocationItem_Click);
			// 
			// popComLocationCurrent
			// 
			this.popComLocationCurrent.Name = "popComLocationCurrent";
			this.popComLocationCurrent.Size = new System.Drawing.Size(124, 22);
			this.popComLocationCurrent.Text = "当前页(&C)";
			this.popComLocationCurrent.Click += new System.EventHandler(this.popComLocationItem_Click);
			// 
			// popComLocationBack
			// 
			this.popComLocationBack.Name = "popComLocationBack";
			this.popComLocationBack.Size = new System.Drawing.Size(124, 22);
			this.popComLocationBack.Text = "后续页(&B)";
			this.popComLocationBack.Click += new System.EventHandler(this.popComLocationItem_Click);
			// 
			// popComTJ
			// 
			this.popComTJ.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.popComTJAll, this.popComTJCurrent, this.popComTJBack });
			this.popComTJ.Name = "popComTJ";
			this.popComTJ.Size = new System.Drawing.Size(160, 22);
			this.popComTJ.Text = "套用字符间距(&K)";
			// 
			// popComTJAll
			// 
			this.popComTJAll.Name = "popComTJAll";
			this.popComTJAll.Size = new System.Drawing.Size(124, 22);
			this.popComTJAll.Text = "全部页(&A)";
			this.popComTJAll.Click += new System.EventHandler(this.popComTJ_Click);
			// 
			// popComTJCurrent
			// 
			this.popComTJCurrent.Name = "popComTJCurrent";
			this.popComTJCurrent.Size = new System.Drawing.Size(124, 22);
			this.popComTJCurrent.Text = "当前页(&C)";
			this.popComTJCurrent.Click += new System.EventHandler(this.popComTJ_Click);
			// 
			// popComTJBack
			// 
			this.popComTJBack.Name = "popComTJBack";
			this.popComTJBack.Size = new System.Drawing.Size(124, 22);
			this.popComTJBack.Text = "后续页(&B)";
			this.popComTJBack.Click += new System.EventHandler(this.popComTJ_Click);
			// 
			// popComRS
			// 
			this.popComRS.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.popComRSAll, this.popComRSCurrent, this.popComRSBack });
			this.popComRS.Name = "popComRS";
			this.popComRS.Size = new System.Drawing.Size(160, 22);
			this.popComRS.Text = "套用行距(&S)";
			// 
			// popComRSAll
			// 
			this.popComRSAll.Name = "popComRSAll";
			this.popComRSAll.Size = new System.Drawing.Size(124, 22);
			this.popComRSAll.Text = "全部页(&A)";
			this.popComRSAll.Click += new System.EventHandler(this.popComRS_Click);
			// 
			// popComRSCurrent
			// 
			this.popComRSCurrent.Name = "popComRSCurrent";
			this.popComRSCurrent.Size = new System.Drawing.Size(124, 22);
			this.popComRSCurrent.Text = "当前页(&C)";
			this.popComRSCurrent.Click += new System.EventHandler(this.popComRS_Click);
			// 
			// popComRSBack
			// 
			this.popComRSBack.Name = "popComRSBack";
			this.popComRSBack.Size = new System.Drawing.Size(124, 22);
			this.popComRSBack.Text = "后续页(&B)";
			this.popComRSBack.Click += new System.EventHandler(this.popComRS_Click);
			// 
			// popComTD
			// 
			this.popComTD.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.popComTDAll, this.popComTDCurrent, this.popComTDBack });
			this.popComTD.Name = "popComTD";
			this.popComTD.Size = new System.Drawing.Size(160, 22);
			this.popComTD.Text = "套用文本方向(&D)";
			// 
			// popComTDAll
			// 
			this.popComTDAll.Name = "popComTDAll";
			this.popComTDAll.Size = new System.Drawing.Size(124, 22);
			this.popComTDAll.Text = "全部页(&A)";
			this.popComTDAll.Click += new System.EventHandler(this.popComTD_Click);
			// 
			// popComTDCurrent
			// 
			this.popComTDCurrent.Name = "popComTDCurrent";
			this.popComTDCurrent.Size = new System.Drawing.Size(124, 22);
			this.popComTDCurrent.Text = "当前页(&C)";
			this.popComTDCurrent.Click += new System.EventHandler(this.popComTD_Click);
			// 
			// popComTDBack
			// 
			this.popComTDBack.Name = "popComTDBack";
			this.popComTDBack.Size = new System.Drawing.Size(124, 22);
			this.popComTDBack.Text = "后续页(&B)";
			this.popComTDBack.Click += new System.EventHandler(this.popComTD_Click);
			// 
			// popComSeparator1
			// 
			this.popComSeparator1.Name = "popComSeparator1";
			this.popComSeparator1.Size = new System.Drawing.Size(157, 6);
			// 
			// popComTextJust
			// 
			this.popComTextJust.Name = "popComTextJust";
			this.popComTextJust.Size = new System.Drawing.Size(160, 22);
			this.popComTextJust.Text = "字符间距(&J)...";
			this.popComTextJust.Click += new System.EventHandler(this.popComTextJust_Click);
			// 
			// popComRowSpacing
			// 
			this.popComRowSpacing.Image = ((System.Drawing.Image)(resources.GetObject("popComRowSpacing.Image")));
			this.popComRowSpacing.ImageTransparentColor = System.Drawing.Color.White;
			this.popComRowSpacing.Name = "popComRowSpacing";
			this.popComRowSpacing.Size = new System.Drawing.Size(160, 22);
			this.popComRowSpacing.Text = "行距(&R)...";
			this.popComRowSpacing.Click += new System.EventHandler(this.popComRowSpacing_Click);
			// 
			// popComTextDirection
			// 
			this.popComTextDirection.Image = ((System.Drawing.Image)(resources.GetObject("popComTextDirection.Image")));
			this.popComTextDirection.ImageTransparentColor = System.Drawing.Color.White;
			this.popComTextDirection.Name = "popComTextDirection";
			this.popComTextDirection.Size = new System.Drawing.Size(160, 22);
			this.popComTextDirection.Text = "文本方向(&A)...";
			this.popComTextDirection.Click += new System.EventHandler(this.popComTextDirection_Click);
			// 
			// popComTextFit
			// 
			this.popComTextFit.Name = "popComTextFit";
			this.popComTextFit.Size = new System.Drawing.Size(160, 22);
			this.popComTextFit.Text = "充满打印区域(&I)";
			this.popComTextFit.Click += new System.EventHandler(this.popComTextFit_Click);
			// 
			// toolStripSeparator27
			// 
			this.toolStripSeparator27.Name = "toolStripSeparator27";
			this.toolStripSeparator27.Size = new System.Drawing.Size(157, 6);
			// 
			// popComLayout
			// 
			this.popComLayout.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.popComLayHLeft, this.popComLayHCenter, this.popComLayHRight, this.toolStripSeparator46, this.popComLayVTop, this.popComLayVCenter, this.popComLayVBottom });
			this.popComLayout.Name = "popComLayout";
			this.popComLayout.Size = new System.Drawing.Size(160, 22);
			this.popComLayout.Text = "套用布局(&T)";
			// 
			// popComLayHLeft
			// 
			this.popComLayHLeft.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.popComLayHLeftAll, this.popComLayHLeftCurrent, this.popComLayHLeftBack });
			this.popComLayHLeft.Image = ((System.Drawing.Image)(resources.GetObject("popComLayHLeft.Image")));
			this.popComLayHLeft.ImageTransparentColor = System.Drawing.Color.White;
			this.popComLayHLeft.Name = "popComLayHLeft";
			this.popComLayHLeft.Size = new System.Drawing.Size(136, 22);
			this.popComLayHLeft.Text = "水平居左(&L)";
			// 
			// popComLayHLeftAll
			// 
			this.popComLayHLeftAll.Name = "popComLayHLeftAll";
			this.popComLayHLeftAll.Size = new System.Drawing.Size(124, 22);
			this.popComLayHLeftAll.Text = "全部页(&A)";
			this.popComLayHLeftAll.Click += new System.EventHandler(this.popComLayHLeftItem_Click);
			// 
			// popComLayHLeftCurrent
			// 
			this.popComLayHLeftCurrent.Name = "popComLayHLeftCurrent";
			this.popComLayHLeftCurrent.Size = new System.Drawing.Size(124, 22);
			this.popComLayHLeftCurrent.Text = "当前页(&C)";
			this.popComLayHLeftCurrent.Click += new System.EventHandler(this.popComLayHLeftItem_Click);
			// 
			// popComLayHLeftBack
			// 
			this.popComLayHLeftBack.Name = "popComLayHLeftBack";
			this.popComLayHLeftBack.Size = new System.Drawing.Size(124, 22);
			this.popComLayHLeftBack.Text = "后续页(&B)";
			this.popComLayHLeftBack.Click += new System.EventHandler(this.popComLayHLeftItem_Click);
			// 
			// popComLayHCenter
			// 
			this.popComLayHCenter.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.popComLayHCenterAll, this.popComLayHCenterCurrent, this.popComLayHCenterBack });
			this.popComLayHCenter.Image = ((System.Drawing.Image)(resources.GetObject("popComLayHCenter.Image")));
			this.popComLayHCenter.ImageTransparentColor = System.Drawing.Color.White;
			this.popComLayHCenter.Name = "popComLayHCenter";
			this.popComLayHCenter.Size = new System.Drawing.Size(136, 22);
			this.popComLayHCenter.Text = "水平居中(&H)";
			// 
			// popComLayHCenterAll
			// 
			this.popComLayHCenterAll.Name = "popComLayHCenterAll";
			this.popComLayHCenterAll.Size = new System.Drawing.Size(124, 22);
			this.popComLayHCenterAll.Text = "全部页(&A)";
			this.popComLayHCenterAll.Click += new System.EventHandler(this.popComLayHCenterItem_Click);
			// 
			// popComLayHCenterCurrent
			// 
			this.popComLayHCenterCurrent.Name = "popComLayHCenterCurrent";
			this.popComLayHCenterCurrent.Size = new System.Drawing.Size(124, 22);
			this.popComLayHCenterCurrent.Text = "当前页(&C)";
			this.popComLayHCenterCurrent.Click += new System.EventHandler(this.popComLayHCenterItem_Click);
			// 
			// popComLayHCenterBack
			// 
			this.popComLayHCenterBack.Name = "popComLayHCenterBack";
			this.popComLayHCenterBack.Size = new System.Drawing.Size(124, 22);
			this.popComLayHCenterBack.Text = "后续页(&B)";
			this.popComLayHCenterBack.Click += new System.EventHandler(this.popComLayHCenterItem_Click);
			// 
			// popComLayHRight
			// 
			this.popComLayHRight.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.popComLayHRightAll, this.popComLayHRightCurrent, this.popComLayHRightBack });
			this.popComLayHRight.Image = ((System.Drawing.Image)(resources.GetObject("popComLayHRight.Image")));
			this.popComLayHRight.ImageTransparentColor = System.Drawing.Color.White;
			this.popComLayHRight.Name = "popComLayHRight";
			this.popComLayHRight.Size = new System.Drawing.Size(136, 22);
			this.popComLayHRight.Text = "水平居右(&R)";
			// 
			// popComLayHRightAll
			// 
			this.popComLayHRightAll.Name = "popComLayHRightAll";
			this.popComLayHRightAll.Size = new System.Drawing.Size(124, 22);
			this.popComLayHRightAll.Text = "全部页(&A)";
			this.popComLayHRightAll.Click += new System.EventHandler(this.popComLayHRightItem_Click);
			// 
			// popComLayHRightCurrent
			// 
			this.popComLayHRightCurrent.Name = "popComLayHRightCurrent";
			this.popComLayHRightCurrent.Size = new System.Drawing.Size(124, 22);
			this.popComLayHRightCurrent.Text = "当前页(&C)";
			this.popComLayHRightCurrent.Click += new System.EventHandler(this.popComLayHRightItem_Click);
			// 
			// popComLayHRightBack
			// 
			this.popComLayHRightBack.Name = "popComLayHRightBack";
			this.popComLayHRightBack.Size = new System.Drawing.Size(124, 22);
			this.popComLayHRightBack.Text = "后续页(&B)";
			this.popComLayHRightBack.Click += new System.EventHandler(this.popComLayHRightItem_Click);
			// 
			// toolStripSeparator46
			// 
			this.toolStripSeparator46.Name = "toolStripSeparator46";
			this.toolStripSeparator46.Size = new System.Drawing.Size(133, 6);
			// 
			// popComLayVTop
			// 
			this.popComLayVTop.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.popComLayVTopAll, this.popComLayVTopCurrent, this.popComLayVTopBack });
			this.popComLayVTop.Image = ((System.Drawing.Image)(resources.GetObject("popComLayVTop.Image")));
			this.popComLayVTop.ImageTransparentColor = System.Drawing.Color.White;
			this.popComLayVTop.Name = "popComLayVTop";
			this.popComLayVTop.Size = new System.Drawing.Size(136, 22);
			this.popComLayVTop.Text = "垂直居顶(&T)";
			// 
			// popComLayVTopAll
			// 
			this.popComLayVTopAll.Name = "popComLayVTopAll";
			this.popComLayVTopAll.Size = new System.Drawing.Size(124, 22);
			this.popComLayVTopAll.Text = "全部页(&A)";
			this.popComLayVTopAll.Click += new System.EventHandler(this.popComLayVTopItem_Click);
			// 
			// popComLayVTopCurrent
			// 
			this.popComLayVTopCurrent.Name = "popComLayVTopCurrent";
			this.popComLayVTopCurrent.Size = new System.Drawing.Size(124, 22);
			this.popComLayVTopCurrent.Text = "当前页(&C)";
			this.popComLayVTopCurrent.Click += new System.EventHandler(this.popComLayVTopItem_Click);
			// 
			// popComLayVTopBack
			// 
			this.popComLayVTopBack.Name = "popComLayVTopBack";
			this.popComLayVTopBack.Size = new System.Drawing.Size(124, 22);
			this.popComLayVTopBack.Text = "后续页(&B)";
			this.popComLayVTopBack.Click += new System.EventHandler(this.popComLayVTopItem_Click);
			// 
			// popComLayVCenter
			// 
			this.popComLayVCenter.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.popComLayVCenterAll, this.popComLayVCenterCurrent, this.popComLayVCenterBack });
			this.popComLayVCenter.Image = ((System.Drawing.Image)(resources.GetObject("popComLayVCenter.Image")));
			this.popComLayVCenter.ImageTransparentColor = System.Drawing.Color.White;
			this.popComLayVCenter.Name = "popComLayVCenter";
			this.popComLayVCenter.Size = new System.Drawing.Size(136, 22);
			this.popComLayVCenter.Text = "垂直居中(&V)";
			// 
			// popComLayVCenterAll
			// 
			this.popComLayVCenterAll.Name = "popComLayVCenterAll";
			this.popComLayVCenterAll.Size = new System.Drawing.Size(124, 22);
			this.popComLayVCenterAll.Text = "全部页(&A)";
			this.popComLayVCenterAll.Click += new System.EventHandler(this.popComLayVCenterItem_Click);
			// 
			// popComLayVCenterCurrent
			// 
			this.popComLayVCenterCurrent.Name = "popComLayVCenterCurrent";
			this.popComLayVCenterCurrent.Size = new System.Drawing.Size(124, 22);
			this.popComLayVCenterCurrent.Text = "当前页(&C)";
			this.popComLayVCenterCurrent.Click += new System.EventHandler(this.popComLayVCenterItem_Click);
			// 
			// popComLayVCenterBack
			// 
			this.popComLayVCenterBack.Name = "popComLayVCenterBack";
			this.popComLayVCenterBack.Size = new System.Drawing.Size(124, 22);
			this.popComLayVCenterBack.Text = "后续页(&B)";
			this.popComLayVCenterBack.Click += new System.EventHandler(this.popComLayVCenterItem_Click);
			// 
			// popComLayVBottom
			// 
			this.popComLayVBottom.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.popComLayVBottomAll, this.popComLayVBottomCurrent, this.popComLayVBottomBack });
			this.popComLayVBottom.Image = ((System.Drawing.Image)(resources.GetObject("popComLayVBottom.Image")));
			this.popComLayVBottom.ImageTransparentColor = System.Drawing.Color.White;
			this.popComLayVBottom.Name = "popComLayVBottom";
			this.popComLayVBottom.Size = new System.Drawing.Size(136, 22);
			this.popComLayVBottom.Text = "垂直居底(&B)";
			// 
			// popComLayVBottomAll
			// 
			this.popComLayVBottomAll.Name = "popComLayVBottomAll";
			this.popComLayVBottomAll.Size = new System.Drawing.Size(124, 22);
			this.popComLayVBottomAll.Text = "全部页(&A)";
			this.popComLayVBottomAll.Click += new System.EventHandler(this.popComLayVBottomItem_Click);
			// 
			// popComLayVBottomCurrent
			// 
			this.popComLayVBottomCurrent.Name = "popComLayVBottomCurrent";
			this.popComLayVBottomCurrent.Size = new System.Drawing.Size(124, 22);
			this.popComLayVBottomCurrent.Text = "当前页(&C)";
			this.popComLayVBottomCurrent.Click += new System.EventHandler(this.popComLayVBottomItem_Click);
			// 
			// popComLayVBottomBack
			// 
			this.popComLayVBottomBack.Name = "popComLayVBottomBack";
			this.popComLayVBottomBack.Size = new System.Drawing.Size(124, 22);
			this.popComLayVBottomBack.Text = "后续页(&B)";
			this.popComLayVBottomBack.Click += new System.EventHandler(this.popComLayVBottomItem_Click);
			// 
			// popComBackground
			// 
			this.popComBackground.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.popComBKAll, this.popComBKBack });
			this.popComBackground.Name = "popComBackground";
			this.popComBackground.Size = new System.Drawing.Size(160, 22);
			this.popComBackground.Text = "套用背景(&B)";
			this.popComBackground.Visible = false;
			// 
			// popComBKAll
			// 
			this.popComBKAll.Name = "popComBKAll";
			this.popComBKAll.Size = new System.Drawing.Size(124, 22);
			this.popComBKAll.Text = "全部页(&A)";
			this.popComBKAll.Click += new System.EventHandler(this.popComBKItem_Click);
			// 
			// popComBKBack
			// 
			this.popComBKBack.Name = "popComBKBack";
			this.popComBKBack.Size = new System.Drawing.Size(124, 22);
			this.popComBKBack.Text = "后续页(&B)";
			this.popComBKBack.Click += new System.EventHandler(this.popComBKItem_Click);
			// 
			// toolStripSeparator52
			// 
			this.toolStripSeparator52.Name = "toolStripSeparator52";
			this.toolStripSeparator52.Size = new System.Drawing.Size(157, 6);
			// 
			// popComCenterSelected
			// 
			this.popComCenterSelected.Name = "popComCenterSelected";
			this.popComCenterSelected.Size = new System.Drawing.Size(160, 22);
			this.popComCenterSelected.Text = "居中选中项(&C)";
			this.popComCenterSelected.Click += new System.EventHandler(this.popComCenterSelected_Click);
			// 
			// popPageFrame
			// 
			this.popPageFrame.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.popPageFrameAuto, this.toolStripSeparator41, this.popPageFrameClear });
			this.popPageFrame.Name = "popPageFrame";
			this.popPageFrame.Size = new System.Drawing.Size(137, 54);
			// 
			// popPageFrameAuto
			// 
			this.popPageFrameAuto.Name = "popPageFrameAuto";
			this.popPageFrameAuto.Size = new System.Drawing.Size(136, 22);
			this.popPageFrameAuto.Text = "自动调整(&A)";
			this.popPageFrameAuto.Click += new System.EventHandler(this.popPageFrameAuto_Click);
			// 
			// toolStripSeparator41
			// 
			this.toolStripSeparator41.Name = "toolStripSeparator41";
			this.toolStripSeparator41.Size = new System.Drawing.Size(133, 6);
			// 
			// popPageFrameClear
			// 
			this.popPageFrameClear.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.popPageFrameClearAll, this.popPageFrameClearCurrent, this.popPageFrameClearBack });
			this.popPageFrameClear.Name = "popPageFrameClear";
			this.popPageFrameClear.Size = new System.Drawing.Size(136, 22);
			this.popPageFrameClear.Text = "清除(&C)";
			// 
			// popPageFrameClearAll
			// 
			this.popPageFrameClearAll.Name = "popPageFrameClearAll";
			this.popPageFrameClearAll.Size = new System.Drawing.Size(124, 22);
			this.popPageFrameClearAll.Text = "全部页(&A)";
			this.popPageFrameClearAll.Click += new System.EventHandler(this.popPageFrameClearAll_Click);
			// 
			// popPageFrameClearCurrent
			// 
			this.popPageFrameClearCurrent.Name = "popPageFrameClearCurrent";
			this.popPageFrameClearCurrent.Size = new System.Drawing.Size(124, 22);
			this.popPageFrameClearCurrent.Text = "当前页(&C)";
			this.popPageFrameClearCurrent.Click += new System.EventHandler(this.popPageFrameClearCurrent_Click);
			// 
			// popPageFrameClearBack
			// 
			this.popPageFrameClearBack.Name = "popPageFrameClearBack";
			this.popPageFrameClearBack.Size = new System.Drawing.Size(124, 22);
			this.popPageFrameClearBack.Text = "后续页(&B)";
			this.popPageFrameClearBack.Click += new System.EventHandler(this.popPageFrameClearBack_Click);
			// 
			// popTable
			// 
			this.popTable.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.popTalbeSelect, this.toolStripSeparator39, this.popTableCut, this.popTableCopy, this.popTablePaste, this.toolStripSeparator28, this.popTableUnite, this.popTableSplit, this.toolStripSeparator29, this.popTableInsert, this.popTableDelete, this.toolStripSeparator38, this.popTableTextJustification, this.popTableRowSpacing, this.popTableBS, this.popTableProperty });
			this.popTable.Name = "popTable";
			this.popTable.Size = new System.Drawing.Size(155, 292);
			// 
			// popTalbeSelect
			// 
			this.popTalbeSelect.Image = ((System.Drawing.Image)(resources.GetObject("popTalbeSelect.Image")));
			this.popTalbeSelect.ImageTransparentColor = System.Drawing.Color.White;
			this.popTalbeSelect.Name = "popTalbeSelect";
			this.popTalbeSelect.Size = new System.Drawing.Size(154, 22);
			this.popTalbeSelect.Text = "选择(&S)";
			this.popTalbeSelect.Click += new System.EventHandler(this.popTalbeSelect_Click);
			// 
			// toolStripSeparator39
			// 
			this.toolStripSeparator39.Name = "toolStripSeparator39";
			this.toolStripSeparator39.Size = new System.Drawing.Size(151, 6);
			// 
			// popTableCut
			// 
			this.popTableCut.Image = ((System.Drawing.Image)(resources.GetObject("popTableCut.Image")));
			this.popTableCut.ImageTransparentColor = System.Drawing.Color.White;
			this.popTableCut.Name = "popTableCut";
			this.popTableCut.Size = new System.Drawing.Size(154, 22);
			this.popTableCut.Text = "剪切(&T)";
			this.popTableCut.Click += new System.EventHandler(this.popTableCut_Click);
			// 
			// popTableCopy
			// 
			this.popTableCopy.Image = ((System.Drawing.Image)(resources.GetObject("popTableCopy.Image")));
			this.popTableCopy.ImageTransparentColor = System.Drawing.Color.White;
			this.popTableCopy.Name = "popTableCopy";
			this.popTableCopy.Size = new System.Drawing.Size(154, 22);
			this.popTableCopy.Text = "复制(&C)";
			this.popTableCopy.Click += new System.EventHandler(this.popTableCopy_Click);
			// 
			// popTablePaste
			// 
			this.popTablePaste.Image = ((System.Drawing.Image)(resources.GetObject("popTablePaste.Image")));
			this.popTablePaste.ImageTransparentColor = System.Drawing.Color.White;
			this.popTablePaste.Name = "popTablePaste";
			this.popTablePaste.Size = new System.Drawing.Size(154, 22);
			this.popTablePaste.Text = "粘贴(&P)";
			this.popTablePaste.Click += new System.EventHandler(this.popTablePaste_Click);
			// 
			// toolStripSeparator28
			// 
			this.toolStripSeparator28.Name = "toolStripSeparator28";
			this.toolStripSeparator28.Size = new System.Drawing.Size(151, 6);
			// 
			// popTableUnite
			// 
			this.popTableUnite.Image = ((System.Drawing.Image)(resources.GetObject("popTableUnite.Image")));
			this.popTableUnite.ImageTransparentColor = System.Drawing.Color.White;
			this.popTableUnite.Name = "popTableUnite";
			this.popTableUnite.Size = new System.Drawing.Size(154, 22);
			this.popTableUnite.Text = "合并单元格(&U)";
			this.popTableUnite.Click += new System.EventHandler(this.popTableUnite_Click);
			// 
			// popTableSplit
			// 
			this.popTableSplit.Image = ((System.Drawing.Image)(resources.GetObject("popTableSplit.Image")));
			this.popTableSplit.ImageTransparentColor = System.Drawing.Color.White;
			this.popTableSplit.Name = "popTableSplit";
			this.popTableSplit.Size = new System.Drawing.Size(154, 22);
			this.popTableSplit.Text = "拆分(&L)";
			this.popTableSplit.Click += new System.EventHandler(this.popTableSplit_Click);
			// 
			// toolStripSeparator29
			// 
			this.toolStripSeparator29.Name = "toolStripSeparator29";
			this.toolStripSeparator29.Size = new System.Drawing.Size(151, 6);
			// 
			// popTableInsert
			// 
			this.popTableInsert.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.popTableInsRow, this.popTableInsColumn });
			this.popTableInsert.Name = "popTableInsert";
			this.popTableInsert.Size = new System.Drawing.Size(154, 22);
			this.popTableInsert.Text = "插入(&I)";
			// 
			// popTableInsRow
			// 
			this.popTableInsRow.Image = ((System.Drawing.Image)(resources.GetObject("popTableInsRow.Image")));
			this.popTableInsRow.ImageTransparentColor = System.Drawing.Color.White;
			this.popTableInsRow.Name = "popTableInsRow";
			this.popTableInsRow.Size = new System.Drawing.Size(124, 22);
			this.popTableInsRow.Text = "插入行(&R)";
			this.popTableInsRow.Click += new System.EventHandler(this.popTableInsRow_Click);
			// 
			// popTableInsColumn
			// 
			this.popTableInsColumn.Image = ((System.Drawing.Image)(resources.GetObject("popTableInsColumn.Image")));
			this.popTableInsColumn.ImageTransparentColor = System.Drawing.Color.White;
			this.popTableInsColumn.Name = "popTableInsColumn";
			this.popTableInsColumn.Size = new System.Drawing.Size(124, 22);
			this.popTableInsColumn.Text = "插入列(&C)";
			this.popTableInsColumn.Click += new System.EventHandler(this.popTableInsColumn_Click);
			// 
			// popTableDelete
			// 
			this.popTableDelete.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.popTableDelRow, this.popTableDelColumn });
			this.popTableDelete.Name = "popTableDelete";
			this.popTableDelete.Size = new System.Drawing.Size(154, 22);
			this.popTableDelete.Text = "删除(&D)";
			// 
			// popTableDelRow
			// 
			this.popTableDelRow.Image = ((System.Drawing.Image)(resources.GetObject("popTableDelRow.Image")));
			this.popTableDelRow.ImageTransparentColor = System.Drawing.Color.White;
			this.popTableDelRow.Name = "popTableDelRow";
			this.popTableDelRow.Size = new System.Drawing.Size(124, 22);
			this.popTableDelRow.Text = "删除行(&R)";
			this.popTableDelRow.Click += new System.EventHandler(this.popTableDelRow_Click);
			// 
			// popTableDelColumn
			// 
			this.popTableDelColumn.Image = ((System.Drawing.Image)(resources.GetObject("popTableDelColumn.Image")));
			this.popTableDelColumn.ImageTransparentColor = System.Drawing.Color.White;
			this.popTableDelColumn.Name = "popTableDelColumn";
			this.popTableDelColumn.Size = new System.Drawing.Size(124, 22);
			this.popTableDelColumn.Text = "删除列(&C)";
			this.popTableDelColumn.Click += new System.EventHandler(this.popTableDelColumn_Click);
			// 
			// toolStripSeparator38
			// 
			this.toolStripSeparator38.Name = "toolStripSeparator38";
			this.toolStripSeparator38.Size = new System.Drawing.Size(151, 6);
			// 
			// popTableTextJustification
			// 
			this.popTableTextJustification.Name = "popTableTextJustification";
			this.popTableTextJustification.Size = new System.Drawing.Size(154, 22);
			this.popTableTextJustification.Text = "字符间距(&J)...";
			this.popTableTextJustification.Click += new System.EventHandler(this.popTableTextJustification_Click);
			// 
			// popTableRowSpacing
			// 
			this.popTableRowSpacing.Image = ((System.Drawing.Image)(resources.GetObject("popTableRowSpacing.Image")));
			this.popTableRowSpacing.ImageTransparentColor = System.Drawing.Color.White;
			this.popTableRowSpacing.Name = "popTableRowSpacing";
			this.popTableRowSpacing.Size = new System.Drawing.Size(154, 22);
			this.popTableRowSpacing.Text = "行间距(&R)...";
			this.popTableRowSpacing.Click += new System.EventHandler(this.popTableRowSpacing_Click);
			// 
			// popTableBS
			// 
			this.popTableBS.Name = "popTableBS";
			this.popTableBS.Size = new System.Drawing.Size(154, 22);
			this.popTableBS.Text = "边框(&B)...";
			this.popTableBS.Click += new System.EventHandler(this.popTableBS_Click);
			// 
			// popTableProperty
			// 
			this.popTableProperty.Image = ((System.Drawing.Image)(resources.GetObject("popTableProperty.Image")));
			this.popTableProperty.ImageTransparentColor = System.Drawing.Color.White;
			this.popTableProperty.Name = "popTableProperty";
			this.popTableProperty.Size = new System.Drawing.Size(154, 22);
			this.popTableProperty.Text = "表格属性(&A)...";
			this.popTableProperty.Click += new System.EventHandler(this.popTableProperty_Click);
			// 
			// popImage
			// 
			this.popImage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.popImageScale });
			this.popImage.Name = "contextMenuStrip1";
			this.popImage.Size = new System.Drawing.Size(161, 26);
			// 
			// popImageScale
			// 
			this.popImageScale.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.popImgScaleAll, this.popImgScaleCurrent, this.popImgScaleBack });
			this.popImageScale.Name = "popImageScale";
			this.popImageScale.Size = new System.Drawing.Size(160, 22);
			this.popImageScale.Text = "套用缩放比例(&S)";
			// 
			// popImgScaleAll
			// 
			this.popImgScaleAll.Name = "popImgScaleAll";
			this.popImgScaleAll.Size = new System.Drawing.Size(124, 22);
			this.popImgScaleAll.Text = "全部页(&A)";
			this.popImgScaleAll.Click += new System.EventHandler(this.popImgScaleAll_Click);
			// 
			// popImgScaleCurrent
			// 
			this.popImgScaleCurrent.Name = "popImgScaleCurrent";
			this.popImgScaleCurrent.Size = new System.Drawing.Size(124, 22);
			this.popImgScaleCurrent.Text = "当前页(&C)";
			this.popImgScaleCurrent.Click += new System.EventHandler(this.popImgScaleCurrent_Click);
			// 
			// popImgScaleBack
			// 
			this.popImgScaleBack.Name = "popImgScaleBack";
			this.popImgScaleBack.Size = new System.Drawing.Size(124, 22);
			this.popImgScaleBack.Text = "后续页(&B)";
			this.popImgScaleBack.Click += new System.EventHandler(this.popImgScaleBack_Click);
			// 
			// splView
			// 
			this.splView.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.splView.Location = new System.Drawing.Point(38, 15);
			this.splView.Name = "splView";
			this.splView.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.splView.Panel1.Controls.Add(this.pnlClient);
			this.splView.Panel1MinSize = 0;
			this.splView.Panel2.Controls.Add(this.panel1);
			this.splView.Panel2MinSize = 100;
			this.splView.Size = new System.Drawing.Size(635, 317);
			this.splView.SplitterDistance = 205;
			this.splView.TabIndex = 11;
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.splDataBase);
			this.panel1.Controls.Add(this.tlsDataBase);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(635, 108);
			this.panel1.TabIndex = 0;
			// 
			// splDataBase
			// 
			this.splDataBase.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.splDataBase.Location = new System.Drawing.Point(122, 28);
			this.splDataBase.Name = "splDataBase";
			// 
			// splDataBase.Panel1
			// 
			this.splDataBase.Panel1.Controls.Add(this.lsbDbTable);
			// 
			// splDataBase.Panel2
			// 
			this.splDataBase.Panel2.Controls.Add(this.dgvData);
			this.splDataBase.Size = new System.Drawing.Size(211, 100);
			this.splDataBase.SplitterDistance = 70;
			this.splDataBase.TabIndex = 0;
			// 
			// lsbDbTable
			// 
			this.lsbDbTable.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lsbDbTable.FormattingEnabled = true;
			this.lsbDbTable.ItemHeight = 12;
			this.lsbDbTable.Location = new System.Drawing.Point(0, 0);
			this.lsbDbTable.Name = "lsbDbTable";
			this.lsbDbTable.Size = new System.Drawing.Size(66, 88);
			this.lsbDbTable.TabIndex = 0;
			this.lsbDbTable.SelectedIndexChanged += new System.EventHandler(this.lsbDbTable_SelectedIndexChanged);
			// 
			// dgvData
			// 
			this.dgvData.AllowUserToAddRows = false;
			this.dgvData.AllowUserToDeleteRows = false;
			this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvData.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvData.Location = new System.Drawing.Point(0, 0);
			this.dgvData.MultiSelect = false;
			this.dgvData.Name = "dgvData";
			this.dgvData.ReadOnly = true;
			this.dgvData.RowTemplate.Height = 23;
			this.dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvData.Size = new System.Drawing.Size(133, 96);
			this.dgvData.TabIndex = 0;
			this.dgvData.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvData_CellMouseDown);
			// 
			// tlsDataBase
			// 
			this.tlsDataBase.AutoSize = false;
			this.tlsDataBase.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.ttbDbName, this.tsbDbOpen, this.tsbDbDisconnect, this.toolStripSeparator47, this.tsbDbFirst, this.tsbDbPre, this.tsbDbNext, this.tsbDbLast, this.toolStripSeparator48, this.tsbDbFilter, this.toolStripSeparator51, this.tsbDbCaptionCmb });
			this.tlsDataBase.Location = new System.Drawing.Point(0, 0);
			this.tlsDataBase.Name = "tlsDataBase";
			this.tlsDataBase.Size = new System.Drawing.Size(631, 25);
			this.tlsDataBase.TabIndex = 1;
			this.tlsDataBase.Text = "数据库";
			// 
			// ttbDbName
			// 
			this.ttbDbName.Enabled = false;
			this.ttbDbName.Name = "ttbDbName";
			this.ttbDbName.Size = new System.Drawing.Size(160, 25);
			this.ttbDbName.ToolTipText = "数据库";
			// 
			// tsbDbOpen
			// 
			this.tsbDbOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbDbOpen.Image = ((System.Drawing.Image)(resources.GetObject("tsbDbOpen.Image")));
			this.tsbDbOpen.ImageTransparentColor = System.Drawing.Color.White;
			this.tsbDbOpen.Name = "tsbDbOpen";
			this.tsbDbOpen.Size = new System.Drawing.Size(23, 22);
			this.tsbDbOpen.Text = "打开数据库";
			this.tsbDbOpen.Click += new System.EventHandler(this.tsbDbOpen_Click);
			// 
			// tsbDbDisconnect
			// 
			this.tsbDbDisconnect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbDbDisconnect.Image = ((System.Drawing.Image)(resources.GetObject("tsbDbDisconnect.Image")));
			this.tsbDbDisconnect.ImageTransparentColor = System.Drawing.Color.White;
		}
	}
}
