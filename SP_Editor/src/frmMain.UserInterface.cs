/*
 * Sets properties and click handlers on the form's controls, nests the split panels, and then
 * resumes layout on every suspended container.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Word = Microsoft.Office.Interop.Word;
using SPControls;
using MyGraphics;
using System.Collections.Generic;
using Excel = Microsoft.Office.Interop.Excel;
using System.Data.SqlClient;
using System.Data.OleDb;
namespace SP_Editor
{
    partial class frmMain
    {
        /// <summary>
        /// In the decimal arrays, a last element of 65536 sets scale 1, so the margin spinners run
        /// from 0.5 to 10000 in steps of 0.1.
        /// </summary>
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            // 
            // tsbDbDisconnect
            // 
            this.tsbDbDisconnect.Name = "tsbDbDisconnect";
            this.tsbDbDisconnect.Size = new System.Drawing.Size(23, 22);
            this.tsbDbDisconnect.Text = "断开连接";
            this.tsbDbDisconnect.Click += new System.EventHandler(this.tsbDbDisconnect_Click);
            // 
            // toolStripSeparator47
            // 
            this.toolStripSeparator47.Name = "toolStripSeparator47";
            this.toolStripSeparator47.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbDbFirst
            // 
            this.tsbDbFirst.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDbFirst.Image = ((System.Drawing.Image)(resources.GetObject("tsbDbFirst.Image")));
            this.tsbDbFirst.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbDbFirst.Name = "tsbDbFirst";
            this.tsbDbFirst.Size = new System.Drawing.Size(23, 22);
            this.tsbDbFirst.Text = "第一个记录";
            this.tsbDbFirst.Click += new System.EventHandler(this.tsbDbFirst_Click);
            // 
            // tsbDbPre
            // 
            this.tsbDbPre.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDbPre.Image = ((System.Drawing.Image)(resources.GetObject("tsbDbPre.Image")));
            this.tsbDbPre.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbDbPre.Name = "tsbDbPre";
            this.tsbDbPre.Size = new System.Drawing.Size(23, 22);
            this.tsbDbPre.Text = "上一个记录";
            this.tsbDbPre.Click += new System.EventHandler(this.tsbDbPre_Click);
            // 
            // tsbDbNext
            // 
            this.tsbDbNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDbNext.Image = ((System.Drawing.Image)(resources.GetObject("tsbDbNext.Image")));
            this.tsbDbNext.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbDbNext.Name = "tsbDbNext";
            this.tsbDbNext.Size = new System.Drawing.Size(23, 22);
            this.tsbDbNext.Text = "下一个记录";
            this.tsbDbNext.Click += new System.EventHandler(this.tsbDbNext_Click);
            // 
            // tsbDbLast
            // 
            this.tsbDbLast.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDbLast.Image = ((System.Drawing.Image)(resources.GetObject("tsbDbLast.Image")));
            this.tsbDbLast.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbDbLast.Name = "tsbDbLast";
            this.tsbDbLast.Size = new System.Drawing.Size(23, 22);
            this.tsbDbLast.Text = "最后一个记录";
            this.tsbDbLast.Click += new System.EventHandler(this.tsbDbLast_Click);
            // 
            // toolStripSeparator48
            // 
            this.toolStripSeparator48.Name = "toolStripSeparator48";
            this.toolStripSeparator48.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbDbFilter
            // 
            this.tsbDbFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDbFilter.Image = ((System.Drawing.Image)(resources.GetObject("tsbDbFilter.Image")));
            this.tsbDbFilter.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbDbFilter.Name = "tsbDbFilter";
            this.tsbDbFilter.Size = new System.Drawing.Size(23, 22);
            this.tsbDbFilter.Text = "过滤";
            this.tsbDbFilter.Click += new System.EventHandler(this.tsbDbFilter_Click);
            // 
            // toolStripSeparator51
            // 
            this.toolStripSeparator51.Name = "toolStripSeparator51";
            this.toolStripSeparator51.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbDbCaptionCmb
            // 
            this.tsbDbCaptionCmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsbDbCaptionCmb.Items.AddRange(new object[] {
            "无标题",
            "有标题"});
            this.tsbDbCaptionCmb.Name = "tsbDbCaptionCmb";
            this.tsbDbCaptionCmb.Size = new System.Drawing.Size(80, 25);
            this.tsbDbCaptionCmb.ToolTipText = "是否显示标题";
            this.tsbDbCaptionCmb.SelectedIndexChanged += new System.EventHandler(this.tsbDbCaptionCmb_SelectedIndexChanged);
            // 
            // openDataBase
            // 
            this.openDataBase.Filter = "数据库文件(*.mdb;*.accdb;*.xls;*.xlsx;*.csv;*.txt)|*.mdb;*.accdb;*.xls;*.xlsx;*.csv;*.txt|数据库文件(*.mdb;*.accdb)|*.mdb;*.accdb|Excel文件(*.xls;*.xlsx)|*.xls;*.xlsx|CSV文件(*.csv)|*.csv|文本文件(*.txt)|*.txt";
            // 
            // popDataBase
            // 
            this.popDataBase.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.popDbText,
            this.popDbBarcode});
            this.popDataBase.Name = "popDataBase";
            this.popDataBase.Size = new System.Drawing.Size(149, 48);
            // 
            // popDbText
            // 
            this.popDbText.Name = "popDbText";
            this.popDbText.Size = new System.Drawing.Size(148, 22);
            this.popDbText.Text = "粘贴为文本(&T)";
            this.popDbText.Click += new System.EventHandler(this.popDbText_Click);
            // 
            // popDbBarcode
            // 
            this.popDbBarcode.Name = "popDbBarcode";
            this.popDbBarcode.Size = new System.Drawing.Size(148, 22);
            this.popDbBarcode.Text = "粘贴为条码(&B)";
            this.popDbBarcode.Click += new System.EventHandler(this.popDbBarcode_Click);
            // 
            // popDbEditFont
            // 
            this.popDbEditFont.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.popDbEditFontAll,
            this.popDbEditFontCurrent,
            this.popDbEditFontBack});
            this.popDbEditFont.Image = ((System.Drawing.Image)(resources.GetObject("popDbEditFont.Image")));
            this.popDbEditFont.ImageTransparentColor = System.Drawing.Color.White;
            this.popDbEditFont.Name = "popDbEditFont";
            this.popDbEditFont.Size = new System.Drawing.Size(160, 22);
            this.popDbEditFont.Text = "套用当前字体(&F)";
            // 
            // popDbEditFontAll
            // 
            this.popDbEditFontAll.Name = "popDbEditFontAll";
            this.popDbEditFontAll.Size = new System.Drawing.Size(124, 22);
            this.popDbEditFontAll.Text = "全部页(&A)";
            this.popDbEditFontAll.Click += new System.EventHandler(this.popDbEditFontAll_Click);
            // 
            // popDbEditFontCurrent
            // 
            this.popDbEditFontCurrent.Name = "popDbEditFontCurrent";
            this.popDbEditFontCurrent.Size = new System.Drawing.Size(124, 22);
            this.popDbEditFontCurrent.Text = "当前页(&C)";
            this.popDbEditFontCurrent.Click += new System.EventHandler(this.popDbEditFontCurrent_Click);
            // 
            // popDbEditFontBack
            // 
            this.popDbEditFontBack.Name = "popDbEditFontBack";
            this.popDbEditFontBack.Size = new System.Drawing.Size(124, 22);
            this.popDbEditFontBack.Text = "后续页(&B)";
            this.popDbEditFontBack.Click += new System.EventHandler(this.popDbEditFontBack_Click);
            // 
            // popDbEdit
            // 
            this.popDbEdit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.popDbEditFont,
            this.popDbEditItemFont,
            this.toolStripSeparator50,
            this.popDbEditAuto,
            this.popDbEditDisperse});
            this.popDbEdit.Name = "popDataBase";
            this.popDbEdit.Size = new System.Drawing.Size(161, 98);
            // 
            // popDbEditItemFont
            // 
            this.popDbEditItemFont.Name = "popDbEditItemFont";
            this.popDbEditItemFont.Size = new System.Drawing.Size(160, 22);
            this.popDbEditItemFont.Text = "应用字体(&T)";
            this.popDbEditItemFont.Click += new System.EventHandler(this.popDbEditItemFont_Click);
            // 
            // toolStripSeparator50
            // 
            this.toolStripSeparator50.Name = "toolStripSeparator50";
            this.toolStripSeparator50.Size = new System.Drawing.Size(157, 6);
            // 
            // popDbEditAuto
            // 
            this.popDbEditAuto.Name = "popDbEditAuto";
            this.popDbEditAuto.Size = new System.Drawing.Size(160, 22);
            this.popDbEditAuto.Text = "自动调整(&A)";
            this.popDbEditAuto.Click += new System.EventHandler(this.popDbEditAuto_Click);
            // 
            // popDbEditDisperse
            // 
            this.popDbEditDisperse.Name = "popDbEditDisperse";
            this.popDbEditDisperse.Size = new System.Drawing.Size(160, 22);
            this.popDbEditDisperse.Text = "分散对齐(&D)";
            this.popDbEditDisperse.Click += new System.EventHandler(this.popDbEditDisperse_Click);
            // 
            // splForm
            // 
            this.splForm.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splForm.Location = new System.Drawing.Point(23, 12);
            this.splForm.Name = "splForm";
            // 
            // splForm.Panel1
            // 
            this.splForm.Panel1.Controls.Add(this.splView);
            // 
            // splForm.Panel2
            // 
            this.splForm.Panel2.Controls.Add(this.pnlPreview);
            this.splForm.Panel2.Controls.Add(this.panel2);
            this.splForm.Panel2MinSize = 50;
            this.splForm.Size = new System.Drawing.Size(791, 309);
            this.splForm.SplitterDistance = 644;
            this.splForm.TabIndex = 15;
            this.splForm.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splForm_SplitterMoved);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tableLayoutPanel1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 280);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(143, 29);
            this.panel2.TabIndex = 8;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.btnPreviewNew, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnPreveiwDel, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(143, 29);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // btnPreviewNew
            // 
            this.btnPreviewNew.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPreviewNew.Location = new System.Drawing.Point(3, 3);
            this.btnPreviewNew.Name = "btnPreviewNew";
            this.btnPreviewNew.Size = new System.Drawing.Size(65, 23);
            this.btnPreviewNew.TabIndex = 1;
            this.btnPreviewNew.Text = "新建页";
            this.btnPreviewNew.UseVisualStyleBackColor = true;
            this.btnPreviewNew.Click += new System.EventHandler(this.btnPreviewNew_Click);
            // 
            // btnPreveiwDel
            // 
            this.btnPreveiwDel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPreveiwDel.Location = new System.Drawing.Point(74, 3);
            this.btnPreveiwDel.Name = "btnPreveiwDel";
            this.btnPreveiwDel.Size = new System.Drawing.Size(66, 23);
            this.btnPreveiwDel.TabIndex = 0;
            this.btnPreveiwDel.Text = "删除";
            this.btnPreveiwDel.UseVisualStyleBackColor = true;
            this.btnPreveiwDel.Click += new System.EventHandler(this.btnPreveiwDel_Click);
            // 
            // splBottom
            // 
            this.splBottom.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splBottom.IsSplitterFixed = true;
            this.splBottom.Location = new System.Drawing.Point(149, 97);
            this.splBottom.Name = "splBottom";
            this.splBottom.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splBottom.Panel1
            // 
            this.splBottom.Panel1.Controls.Add(this.splForm);
            // 
            // splBottom.Panel2
            // 
            this.splBottom.Panel2.Controls.Add(this.panel3);
            this.splBottom.Size = new System.Drawing.Size(835, 436);
            this.splBottom.SplitterDistance = 324;
            this.splBottom.TabIndex = 18;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.Control;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel3.Controls.Add(this.gbxDirection);
            this.panel3.Controls.Add(this.gbxMargin);
            this.panel3.Controls.Add(this.gbxPageSize);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(835, 108);
            this.panel3.TabIndex = 0;
            // 
            // gbxDirection
            // 
            this.gbxDirection.BackColor = System.Drawing.SystemColors.Control;
            this.gbxDirection.Controls.Add(this.lblVertical);
            this.gbxDirection.Controls.Add(this.lblHorizontal);
            this.gbxDirection.Controls.Add(this.rdoHorizontal);
            this.gbxDirection.Controls.Add(this.rdoVertical);
            this.gbxDirection.Location = new System.Drawing.Point(463, 3);
            this.gbxDirection.Name = "gbxDirection";
            this.gbxDirection.Size = new System.Drawing.Size(224, 98);
            this.gbxDirection.TabIndex = 24;
            this.gbxDirection.TabStop = false;
            this.gbxDirection.Text = "方向";
            // 
            // lblVertical
            // 
            this.lblVertical.BackColor = System.Drawing.Color.White;
            this.lblVertical.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblVertical.ImageIndex = 0;
            this.lblVertical.ImageList = this.imlDirection;
            this.lblVertical.Location = new System.Drawing.Point(27, 17);
            this.lblVertical.Name = "lblVertical";
            this.lblVertical.Size = new System.Drawing.Size(57, 40);
            this.lblVertical.TabIndex = 19;
            this.lblVertical.Paint += new System.Windows.Forms.PaintEventHandler(this.lblVertical_Paint);
            this.lblVertical.Click += new System.EventHandler(this.lblVertical_Click);
            // 
            // imlDirection
            // 
            this.imlDirection.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlDirection.ImageStream")));
            this.imlDirection.TransparentColor = System.Drawing.Color.White;
            this.imlDirection.Images.SetKeyName(0, "deriction1.bmp");
            this.imlDirection.Images.SetKeyName(1, "deriction2.bmp");
            // 
            // lblHorizontal
            // 
            this.lblHorizontal.BackColor = System.Drawing.Color.White;
            this.lblHorizontal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblHorizontal.ImageIndex = 1;
            this.lblHorizontal.ImageList = this.imlDirection;
            this.lblHorizontal.Location = new System.Drawing.Point(137, 17);
            this.lblHorizontal.Name = "lblHorizontal";
            this.lblHorizontal.Size = new System.Drawing.Size(57, 40);
            this.lblHorizontal.TabIndex = 20;
            this.lblHorizontal.Paint += new System.Windows.Forms.PaintEventHandler(this.lblHorizontal_Paint);
            this.lblHorizontal.Click += new System.EventHandler(this.lblHorizontal_Click);
            // 
            // rdoHorizontal
            // 
            this.rdoHorizontal.AutoSize = true;
            this.rdoHorizontal.Location = new System.Drawing.Point(142, 61);
            this.rdoHorizontal.Name = "rdoHorizontal";
            this.rdoHorizontal.Size = new System.Drawing.Size(47, 16);
            this.rdoHorizontal.TabIndex = 0;
            this.rdoHorizontal.TabStop = true;
            this.rdoHorizontal.Text = "横向";
            this.rdoHorizontal.UseVisualStyleBackColor = true;
            this.rdoHorizontal.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // rdoVertical
            // 
            this.rdoVertical.AutoSize = true;
            this.rdoVertical.ImageIndex = 0;
            this.rdoVertical.Location = new System.Drawing.Point(32, 63);
            this.rdoVertical.Name = "rdoVertical";
            this.rdoVertical.Size = new System.Drawing.Size(47, 16);
            this.rdoVertical.TabIndex = 0;
            this.rdoVertical.TabStop = true;
            this.rdoVertical.Text = "纵向";
            this.rdoVertical.UseVisualStyleBackColor = true;
            this.rdoVertical.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // gbxMargin
            // 
            this.gbxMargin.BackColor = System.Drawing.SystemColors.Control;
            this.gbxMargin.Controls.Add(this.nudTop);
            this.gbxMargin.Controls.Add(this.label3);
            this.gbxMargin.Controls.Add(this.label5);
            this.gbxMargin.Controls.Add(this.label4);
            this.gbxMargin.Controls.Add(this.label6);
            this.gbxMargin.Controls.Add(this.nudRight);
            this.gbxMargin.Controls.Add(this.nudBottom);
            this.gbxMargin.Controls.Add(this.nudLeft);
            this.gbxMargin.Location = new System.Drawing.Point(233, 3);
            this.gbxMargin.Name = "gbxMargin";
            this.gbxMargin.Size = new System.Drawing.Size(224, 98);
            this.gbxMargin.TabIndex = 23;
            this.gbxMargin.TabStop = false;
            this.gbxMargin.Text = "边距(单位：毫米)";
            // 
            // nudTop
            // 
            this.nudTop.DecimalPlaces = 1;
            this.nudTop.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudTop.Location = new System.Drawing.Point(42, 15);
            this.nudTop.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudTop.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.nudTop.Name = "nudTop";
            this.nudTop.Size = new System.Drawing.Size(64, 21);
            this.nudTop.TabIndex = 0;
            this.nudTop.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nudTop.ValueChanged += new System.EventHandler(this.NumericUpDown_ValueChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(6, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(32, 21);
            this.label3.TabIndex = 10;
            this.label3.Text = "上：";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(8, 42);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(32, 21);
            this.label5.TabIndex = 11;
            this.label5.Text = "左：";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(116, 17);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(32, 21);
            this.label4.TabIndex = 6;
            this.label4.Text = "下：";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(116, 42);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(32, 21);
            this.label6.TabIndex = 12;
            this.label6.Text = "右：";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudRight
            // 
            this.nudRight.DecimalPlaces = 1;
            this.nudRight.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudRight.Location = new System.Drawing.Point(150, 42);
            this.nudRight.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudRight.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.nudRight.Name = "nudRight";
            this.nudRight.Size = new System.Drawing.Size(64, 21);
            this.nudRight.TabIndex = 3;
            this.nudRight.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nudRight.ValueChanged += new System.EventHandler(this.NumericUpDown_ValueChanged);
            // 
            // nudBottom
            // 
            this.nudBottom.DecimalPlaces = 1;
            this.nudBottom.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudBottom.Location = new System.Drawing.Point(150, 17);
            this.nudBottom.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudBottom.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.nudBottom.Name = "nudBottom";
            this.nudBottom.Size = new System.Drawing.Size(64, 21);
            this.nudBottom.TabIndex = 1;
            this.nudBottom.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nudBottom.ValueChanged += new System.EventHandler(this.NumericUpDown_ValueChanged);
            // 
            // nudLeft
            // 
            this.nudLeft.DecimalPlaces = 1;
            this.nudLeft.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudLeft.Location = new System.Drawing.Point(42, 42);
            this.nudLeft.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudLeft.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.nudLeft.Name = "nudLeft";
            this.nudLeft.Size = new System.Drawing.Size(64, 21);
            this.nudLeft.TabIndex = 2;
            this.nudLeft.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nudLeft.ValueChanged += new System.EventHandler(this.NumericUpDown_ValueChanged);
            // 
            // gbxPageSize
            // 
            this.gbxPageSize.BackColor = System.Drawing.SystemColors.Control;
            this.gbxPageSize.Controls.Add(this.btnRead);
            this.gbxPageSize.Controls.Add(this.chkAutoLength);
            this.gbxPageSize.Controls.Add(this.label15);
            this.gbxPageSize.Controls.Add(this.cmbWidth);
            this.gbxPageSize.Controls.Add(this.nudLength);
            this.gbxPageSize.Controls.Add(this.label14);
            this.gbxPageSize.Controls.Add(this.cmbFormat);
            this.gbxPageSize.Controls.Add(this.label13);
            this.gbxPageSize.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.gbxPageSize.Location = new System.Drawing.Point(3, 3);
            this.gbxPageSize.Name = "gbxPageSize";
            this.gbxPageSize.Size = new System.Drawing.Size(224, 98);
            this.gbxPageSize.TabIndex = 2;
            this.gbxPageSize.TabStop = false;
            this.gbxPageSize.Text = "标签(单位：毫米)";
            // 
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(151, 68);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(64, 23);
            this.btnRead.TabIndex = 10;
            this.btnRead.Text = "读取";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // chkAutoLength
            // 
            this.chkAutoLength.AutoSize = true;
            this.chkAutoLength.Location = new System.Drawing.Point(151, 45);
            this.chkAutoLength.Name = "chkAutoLength";
            this.chkAutoLength.Size = new System.Drawing.Size(48, 16);
            this.chkAutoLength.TabIndex = 3;
            this.chkAutoLength.Text = "自动";
            this.chkAutoLength.UseVisualStyleBackColor = true;
            this.chkAutoLength.CheckedChanged += new System.EventHandler(this.chkAutoLength_CheckedChanged);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(6, 70);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(49, 20);
            this.label15.TabIndex = 9;
            this.label15.Text = " 宽度：";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbWidth
            // 
            this.cmbWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWidth.FormattingEnabled = true;
            this.cmbWidth.Items.AddRange(new object[] {
            " 6 mm",
            " 9 mm",
            "12 mm",
            "18 mm",
            "24 mm",
            "32 mm",
            "36 mm",
            "40 mm",
            " 6 mm ×2",
            " 9 mm ×2",
            "12 mm ×2",
            "18 mm ×2",
            "24 mm ×2",
            "32 mm ×2",
            "36 mm ×2",
            "40 mm ×2",
            " 6 mm ×3",
            " 9 mm ×3",
            "12 mm ×3",
            "18 mm ×3",
            "24 mm ×3",
            "32 mm ×3",
            "36 mm ×3",
            "40 mm ×3",
            " 6 mm ×4",
            " 9 mm ×4",
            "12 mm ×4",
            "18 mm ×4",
            "24 mm ×4",
            "32 mm ×4",
            "36 mm ×4",
            "40 mm ×4"});
            this.cmbWidth.Location = new System.Drawing.Point(61, 70);
            this.cmbWidth.Name = "cmbWidth";
            this.cmbWidth.Size = new System.Drawing.Size(84, 20);
            this.cmbWidth.TabIndex = 2;
            this.cmbWidth.SelectedIndexChanged += new System.EventHandler(this.cmbWidth_SelectedIndexChanged);
            // 
            // nudLength
            // 
            this.nudLength.DecimalPlaces = 1;
            this.nudLength.Location = new System.Drawing.Point(61, 43);
            this.nudLength.Maximum = new decimal(new int[] {
            800,
            0,
            0,
            0});
            this.nudLength.Minimum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.nudLength.Name = "nudLength";
            this.nudLength.Size = new System.Drawing.Size(84, 21);
            this.nudLength.TabIndex = 1;
            this.nudLength.Value = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.nudLength.ValueChanged += new System.EventHandler(this.NumericUpDown_ValueChanged);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(6, 43);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(49, 20);
            this.label14.TabIndex = 5;
            this.label14.Text = " 长度：";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbFormat
            // 
            this.cmbFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFormat.FormattingEnabled = true;
            this.cmbFormat.Items.AddRange(new object[] {
            "一般格式",
            "软盘",
            "CD/DVD光盘盒-侧面",
            "CD/DVD光盘盒-侧面(竖向)",
            "CompactFlash (TM)",
            "SD Memory Card",
            "SmartMedia (TM)",
            "Memory Stick (TM)",
            "VHS盒式录像带",
            "VHS盒式录像带侧面",
            "VHS盒式录像带侧面(竖向)",
            "MiniDV光盘盒-正面",
            "MiniDV光盘盒-侧面",
            "MiniDV光盘盒-侧面(竖向)",
            "MiniDV光盘盒",
            "MiniDV光盘盒-侧面",
            "MiniDV光盘盒-侧面(竖向)",
            "个人管理器-耗材",
            "笔记本(小)",
            "活页夹3cm-侧面",
            "活页夹5cm-侧面",
            "纸张文件夹-侧面",
            "分线规",
            "分线规(垂直)",
            "文件夹",
            "地址签",
            "回程地址签",
            "缠绕式标签24(9)mm",
            "缠绕式标签32(9)mm",
            "缠绕式标签36(16)mm"});
            this.cmbFormat.Location = new System.Drawing.Point(61, 17);
            this.cmbFormat.Name = "cmbFormat";
            this.cmbFormat.Size = new System.Drawing.Size(154, 20);
            this.cmbFormat.TabIndex = 0;
            this.cmbFormat.SelectedIndexChanged += new System.EventHandler(this.cmbFormat_SelectedIndexChanged);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(6, 17);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(49, 20);
            this.label13.TabIndex = 3;
            this.label13.Text = " 格式：";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // openETFile
            // 
            this.openETFile.Filter = "WPS表格 (*.ET)|*.et|所有 Excel 文件 （*.xls;*.xlsx）|*.xls;*.xlsx";
            this.openETFile.Title = "打开WPS表格";
            // 
            // openSPFDlg
            // 
            this.openSPFDlg.FileName = " ";
            this.openSPFDlg.Filter = "标牌机导出文件(*.spf)|*.spf|All files(*.*)|*.*";
            this.openSPFDlg.RestoreDirectory = true;
            // 
            // tsdTableAlignment
            // 
            this.tsdTableAlignment.ColumnCount = 3;
            this.tsdTableAlignment.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbTableAliTopLeft,
            this.tsbTableAliTopCenter,
            this.tsbTableAliTopRight,
            this.tsbTableAliCenterLeft,
            this.tsbTableAliCenterCenter,
            this.tsbTableAliCenterRight,
            this.tsbTableAliBottomLeft,
            this.tsbTableAliBottomCenter,
            this.tsbTableAliBottomRight});
            this.tsdTableAlignment.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.tsdTableAlignment.Name = "tsdTableAlignment";
            this.tsdTableAlignment.SelectedIndex = 0;
            this.tsdTableAlignment.Size = new System.Drawing.Size(86, 88);
            // 
            // tsbTableAliTopLeft
            // 
            this.tsbTableAliTopLeft.Checked = true;
            this.tsbTableAliTopLeft.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsbTableAliTopLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbTableAliTopLeft.Image = ((System.Drawing.Image)(resources.GetObject("tsbTableAliTopLeft.Image")));
            this.tsbTableAliTopLeft.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbTableAliTopLeft.Margin = new System.Windows.Forms.Padding(2);
            this.tsbTableAliTopLeft.Name = "tsbTableAliTopLeft";
            this.tsbTableAliTopLeft.Padding = new System.Windows.Forms.Padding(2);
            this.tsbTableAliTopLeft.Size = new System.Drawing.Size(24, 24);
            this.tsbTableAliTopLeft.Tag = "11";
            this.tsbTableAliTopLeft.Text = "左上对齐";
            this.tsbTableAliTopLeft.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // tsbTableAliTopCenter
            // 
            this.tsbTableAliTopCenter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbTableAliTopCenter.Image = ((System.Drawing.Image)(resources.GetObject("tsbTableAliTopCenter.Image")));
            this.tsbTableAliTopCenter.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbTableAliTopCenter.Margin = new System.Windows.Forms.Padding(2);
            this.tsbTableAliTopCenter.Name = "tsbTableAliTopCenter";
            this.tsbTableAliTopCenter.Padding = new System.Windows.Forms.Padding(2);
            this.tsbTableAliTopCenter.Size = new System.Drawing.Size(24, 24);
            this.tsbTableAliTopCenter.Tag = "12";
            this.tsbTableAliTopCenter.Text = "中上对齐";
            this.tsbTableAliTopCenter.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // tsbTableAliTopRight
            // 
            this.tsbTableAliTopRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbTableAliTopRight.Image = ((System.Drawing.Image)(resources.GetObject("tsbTableAliTopRight.Image")));
            this.tsbTableAliTopRight.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbTableAliTopRight.Margin = new System.Windows.Forms.Padding(2);
            this.tsbTableAliTopRight.Name = "tsbTableAliTopRight";
            this.tsbTableAliTopRight.Padding = new System.Windows.Forms.Padding(2);
            this.tsbTableAliTopRight.Size = new System.Drawing.Size(24, 24);
            this.tsbTableAliTopRight.Tag = "13";
            this.tsbTableAliTopRight.Text = "右上对齐";
            this.tsbTableAliTopRight.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // tsbTableAliCenterLeft
            // 
            this.tsbTableAliCenterLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbTableAliCenterLeft.Image = ((System.Drawing.Image)(resources.GetObject("tsbTableAliCenterLeft.Image")));
            this.tsbTableAliCenterLeft.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbTableAliCenterLeft.Margin = new System.Windows.Forms.Padding(2);
            this.tsbTableAliCenterLeft.Name = "tsbTableAliCenterLeft";
            this.tsbTableAliCenterLeft.Padding = new System.Windows.Forms.Padding(2);
            this.tsbTableAliCenterLeft.Size = new System.Drawing.Size(24, 24);
            this.tsbTableAliCenterLeft.Tag = "14";
            this.tsbTableAliCenterLeft.Text = "左中对齐";
            this.tsbTableAliCenterLeft.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // tsbTableAliCenterCenter
            // 
            this.tsbTableAliCenterCenter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbTableAliCenterCenter.Image = ((System.Drawing.Image)(resources.GetObject("tsbTableAliCenterCenter.Image")));
            this.tsbTableAliCenterCenter.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbTableAliCenterCenter.Margin = new System.Windows.Forms.Padding(2);
            this.tsbTableAliCenterCenter.Name = "tsbTableAliCenterCenter";
            this.tsbTableAliCenterCenter.Padding = new System.Windows.Forms.Padding(2);
            this.tsbTableAliCenterCenter.Size = new System.Drawing.Size(24, 24);
            this.tsbTableAliCenterCenter.Tag = "15";
            this.tsbTableAliCenterCenter.Text = "中中对齐";
            this.tsbTableAliCenterCenter.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // tsbTableAliCenterRight
            // 
            this.tsbTableAliCenterRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbTableAliCenterRight.Image = ((System.Drawing.Image)(resources.GetObject("tsbTableAliCenterRight.Image")));
            this.tsbTableAliCenterRight.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbTableAliCenterRight.Margin = new System.Windows.Forms.Padding(2);
            this.tsbTableAliCenterRight.Name = "tsbTableAliCenterRight";
            this.tsbTableAliCenterRight.Padding = new System.Windows.Forms.Padding(2);
            this.tsbTableAliCenterRight.Size = new System.Drawing.Size(24, 24);
            this.tsbTableAliCenterRight.Tag = "16";
            this.tsbTableAliCenterRight.Text = "右中对齐";
            this.tsbTableAliCenterRight.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // tsbTableAliBottomLeft
            // 
            this.tsbTableAliBottomLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbTableAliBottomLeft.Image = ((System.Drawing.Image)(resources.GetObject("tsbTableAliBottomLeft.Image")));
            this.tsbTableAliBottomLeft.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbTableAliBottomLeft.Margin = new System.Windows.Forms.Padding(2);
            this.tsbTableAliBottomLeft.Name = "tsbTableAliBottomLeft";
            this.tsbTableAliBottomLeft.Padding = new System.Windows.Forms.Padding(2);
            this.tsbTableAliBottomLeft.Size = new System.Drawing.Size(24, 24);
            this.tsbTableAliBottomLeft.Tag = "17";
            this.tsbTableAliBottomLeft.Text = "左下对齐";
            this.tsbTableAliBottomLeft.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // tsbTableAliBottomCenter
            // 
            this.tsbTableAliBottomCenter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbTableAliBottomCenter.Image = ((System.Drawing.Image)(resources.GetObject("tsbTableAliBottomCenter.Image")));
            this.tsbTableAliBottomCenter.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbTableAliBottomCenter.Margin = new System.Windows.Forms.Padding(2);
            this.tsbTableAliBottomCenter.Name = "tsbTableAliBottomCenter";
            this.tsbTableAliBottomCenter.Padding = new System.Windows.Forms.Padding(2);
            this.tsbTableAliBottomCenter.Size = new System.Drawing.Size(24, 24);
            this.tsbTableAliBottomCenter.Tag = "18";
            this.tsbTableAliBottomCenter.Text = "中下对齐";
            this.tsbTableAliBottomCenter.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // tsbTableAliBottomRight
            // 
            this.tsbTableAliBottomRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbTableAliBottomRight.Image = ((System.Drawing.Image)(resources.GetObject("tsbTableAliBottomRight.Image")));
            this.tsbTableAliBottomRight.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbTableAliBottomRight.Margin = new System.Windows.Forms.Padding(2);
            this.tsbTableAliBottomRight.Name = "tsbTableAliBottomRight";
            this.tsbTableAliBottomRight.Padding = new System.Windows.Forms.Padding(2);
            this.tsbTableAliBottomRight.Size = new System.Drawing.Size(24, 24);
            this.tsbTableAliBottomRight.Tag = "19";
            this.tsbTableAliBottomRight.Text = "右下对齐";
            this.tsbTableAliBottomRight.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // frmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1128, 596);
            this.Controls.Add(this.splBottom);
            this.Controls.Add(this.tspTop);
            this.Controls.Add(this.mnsMain);
            this.Controls.Add(this.tspBottom);
            this.Controls.Add(this.stsMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.mnsMain;
            this.MinimumSize = new System.Drawing.Size(480, 360);
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SP Editor";
            this.Deactivate += new System.EventHandler(this.frmMain_Deactivate);
            this.SizeChanged += new System.EventHandler(this.frmMain_SizeChanged);
            this.Activated += new System.EventHandler(this.frmMain_Activated);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmMain_KeyUp);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMain_KeyDown);
            this.tspTop.ResumeLayout(false);
            this.tspTop.PerformLayout();
            this.tlsCommon.ResumeLayout(false);
            this.tlsCommon.PerformLayout();
            this.tlsHelp.ResumeLayout(false);
            this.tlsHelp.PerformLayout();
            this.tlsTextPro.ResumeLayout(false);
            this.tlsTextPro.PerformLayout();
            this.tlsTools.ResumeLayout(false);
            this.tlsTools.PerformLayout();
            this.tlsInsert.ResumeLayout(false);
            this.tlsInsert.PerformLayout();
            this.tlsTable.ResumeLayout(false);
            this.tlsTable.PerformLayout();
            this.tsmTableInsert.ResumeLayout(false);
            this.tsmTableDelete.ResumeLayout(false);
            this.tlsAction.ResumeLayout(false);
            this.tlsAction.PerformLayout();
            this.mnsMain.ResumeLayout(false);
            this.mnsMain.PerformLayout();
            this.stsMain.ResumeLayout(false);
            this.stsMain.PerformLayout();
            this.tspBottom.ResumeLayout(false);
            this.tspBottom.PerformLayout();
            this.tlsLayout.ResumeLayout(false);
            this.tlsLayout.PerformLayout();
            this.pnlClient.ResumeLayout(false);
            this.popPreview.ResumeLayout(false);
            this.popText.ResumeLayout(false);
            this.popCommon.ResumeLayout(false);
            this.popPageFrame.ResumeLayout(false);
            this.popTable.ResumeLayout(false);
            this.popImage.ResumeLayout(false);
            this.splView.Panel1.ResumeLayout(false);
            this.splView.Panel2.ResumeLayout(false);
            this.splView.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.splDataBase.Panel1.ResumeLayout(false);
            this.splDataBase.Panel2.ResumeLayout(false);
            this.splDataBase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.tlsDataBase.ResumeLayout(false);
            this.tlsDataBase.PerformLayout();
            this.popDataBase.ResumeLayout(false);
            this.popDbEdit.ResumeLayout(false);
            this.splForm.Panel1.ResumeLayout(false);
            this.splForm.Panel2.ResumeLayout(false);
            this.splForm.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.splBottom.Panel1.ResumeLayout(false);
            this.splBottom.Panel2.ResumeLayout(false);
            this.splBottom.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.gbxDirection.ResumeLayout(false);
            this.gbxDirection.PerformLayout();
            this.gbxMargin.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLeft)).EndInit();
            this.gbxPageSize.ResumeLayout(false);
            this.gbxPageSize.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLength)).EndInit();
            this.tsdTableAlignment.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
