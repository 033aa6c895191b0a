/*
 * Lets the user pick built-in shapes by category, loads their outlines, scales them to 60 percent
 * and fills them in the preview panel with colors chosen on a toolbar. Choosing a category fills
 * the item list. Selecting one or two items loads paths A and B, then ResetScrollRgn sizes the
 * scroll area and the panel repaints. The color buttons and the swap button rewrite the two fill
 * colors, and the import button replaces a path with one traced from a picture file. The shared
 * _bInit flag makes the list and color handlers ignore changes they make themselves, and the
 * closing handler refuses OK when both paths are empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using SPDATA;
using SPControls;

namespace SP_Editor
{
    public class frmInsertColorSign : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox cmbType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox lbxItems;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbBlack;
        private System.Windows.Forms.Panel pnlView;
        private System.Windows.Forms.ImageList imageList11;
        private System.Windows.Forms.ImageList imageList12;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbImage;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbDelete;
        private System.Windows.Forms.OpenFileDialog openImgDialog;
        private System.Windows.Forms.ImageList imageList13;
        private System.Windows.Forms.ToolStripButton tsbRed;
        private System.Windows.Forms.ToolStripButton tsbWhite;
        private System.Windows.Forms.ToolStripButton tsbGreen;
        private System.Windows.Forms.ToolStripButton tsbBlue;
        private System.Windows.Forms.ToolStripButton tsbExchange;

        /// <summary>
        /// Releases the designer container, which owns the three image lists, before the base form
        /// disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the handlers. The five color buttons, the swap button and
        /// the first separator start hidden. The list allows extended multi-selection, which the
        /// list handler trims to two items.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInsertColorSign));
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lbxItems = new System.Windows.Forms.ListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pnlView = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbBlack = new System.Windows.Forms.ToolStripButton();
            this.tsbRed = new System.Windows.Forms.ToolStripButton();
            this.tsbBlue = new System.Windows.Forms.ToolStripButton();
            this.tsbWhite = new System.Windows.Forms.ToolStripButton();
            this.tsbGreen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbImage = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbDelete = new System.Windows.Forms.ToolStripButton();
            this.tsbExchange = new System.Windows.Forms.ToolStripButton();
            this.imageList11 = new System.Windows.Forms.ImageList(this.components);
            this.imageList12 = new System.Windows.Forms.ImageList(this.components);
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.openImgDialog = new System.Windows.Forms.OpenFileDialog();
            this.imageList13 = new System.Windows.Forms.ImageList(this.components);
            this.groupBox1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbType
            // 
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Items.AddRange(new object[] {
            "企业标识"});
            this.cmbType.Location = new System.Drawing.Point(57, 9);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(153, 20);
            this.cmbType.TabIndex = 2;
            this.cmbType.SelectedIndexChanged += new System.EventHandler(this.cmbType_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 20);
            this.label1.TabIndex = 1;
            this.label1.Text = "类型：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbxItems
            // 
            this.lbxItems.FormattingEnabled = true;
            this.lbxItems.ItemHeight = 12;
            this.lbxItems.Location = new System.Drawing.Point(12, 66);
            this.lbxItems.Name = "lbxItems";
            this.lbxItems.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbxItems.Size = new System.Drawing.Size(198, 328);
            this.lbxItems.TabIndex = 3;
            this.lbxItems.SelectedIndexChanged += new System.EventHandler(this.lbxItems_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 20);
            this.label2.TabIndex = 1;
            this.label2.Text = "项目：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pnlView);
            this.groupBox1.Controls.Add(this.toolStrip1);
            this.groupBox1.Location = new System.Drawing.Point(229, 9);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(368, 385);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "图像";
            // 
            // pnlView
            // 
            this.pnlView.AutoScroll = true;
            this.pnlView.BackColor = System.Drawing.Color.White;
            this.pnlView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlView.Location = new System.Drawing.Point(6, 57);
            this.pnlView.Name = "pnlView";
            this.pnlView.Size = new System.Drawing.Size(356, 322);
            this.pnlView.TabIndex = 1;
            this.pnlView.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlView_Paint);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbBlack,
            this.tsbRed,
            this.tsbBlue,
            this.tsbWhite,
            this.tsbGreen,
            this.toolStripSeparator1,
            this.tsbImage,
            this.toolStripSeparator2,
            this.tsbDelete,
            this.tsbExchange});
            this.toolStrip1.Location = new System.Drawing.Point(3, 17);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(362, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbBlack
            // 
            this.tsbBlack.CheckOnClick = true;
            this.tsbBlack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbBlack.Image = ((System.Drawing.Image)(resources.GetObject("tsbBlack.Image")));
            this.tsbBlack.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbBlack.Name = "tsbBlack";
            this.tsbBlack.Size = new System.Drawing.Size(23, 22);
            this.tsbBlack.Text = "黑色";
            this.tsbBlack.Visible = false;
            this.tsbBlack.Click += new System.EventHandler(this.tsbChange_Click);
            // 
            // tsbRed
            // 
            this.tsbRed.CheckOnClick = true;
            this.tsbRed.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbRed.Image = ((System.Drawing.Image)(resources.GetObject("tsbRed.Image")));
            this.tsbRed.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbRed.Name = "tsbRed";
            this.tsbRed.Size = new System.Drawing.Size(23, 22);
            this.tsbRed.Text = "红色";
            this.tsbRed.Visible = false;
            this.tsbRed.Click += new System.EventHandler(this.tsbChange_Click);
            // 
            // tsbBlue
            // 
            this.tsbBlue.CheckOnClick = true;
            this.tsbBlue.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbBlue.Image = ((System.Drawing.Image)(resources.GetObject("tsbBlue.Image")));
            this.tsbBlue.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbBlue.Name = "tsbBlue";
            this.tsbBlue.Size = new System.Drawing.Size(23, 22);
            this.tsbBlue.Text = "蓝色";
            this.tsbBlue.Visible = false;
            this.tsbBlue.Click += new System.EventHandler(this.tsbChange_Click);
            // 
            // tsbWhite
            // 
            this.tsbWhite.CheckOnClick = true;
            this.tsbWhite.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbWhite.Image = ((System.Drawing.Image)(resources.GetObject("tsbWhite.Image")));
            this.tsbWhite.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbWhite.Name = "tsbWhite";
            this.tsbWhite.Size = new System.Drawing.Size(23, 22);
            this.tsbWhite.Text = "白色";
            this.tsbWhite.Visible = false;
            this.tsbWhite.Click += new System.EventHandler(this.tsbChange_Click);
            // 
            // tsbGreen
            // 
            this.tsbGreen.CheckOnClick = true;
            this.tsbGreen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbGreen.Image = ((System.Drawing.Image)(resources.GetObject("tsbGreen.Image")));
            this.tsbGreen.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbGreen.Name = "tsbGreen";
            this.tsbGreen.Size = new System.Drawing.Size(23, 22);
            this.tsbGreen.Text = "绿色";
            this.tsbGreen.Visible = false;
            this.tsbGreen.Click += new System.EventHandler(this.tsbChange_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            this.toolStripSeparator1.Visible = false;
            // 
            // tsbImage
            // 
            this.tsbImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbImage.Image = ((System.Drawing.Image)(resources.GetObject("tsbImage.Image")));
            this.tsbImage.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbImage.Name = "tsbImage";
            this.tsbImage.Size = new System.Drawing.Size(23, 22);
            this.tsbImage.Text = "导入图像";
            this.tsbImage.Click += new System.EventHandler(this.tsbImage_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbDelete
            // 
            this.tsbDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDelete.Image = ((System.Drawing.Image)(resources.GetObject("tsbDelete.Image")));
            this.tsbDelete.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbDelete.Name = "tsbDelete";
            this.tsbDelete.Size = new System.Drawing.Size(23, 22);
            this.tsbDelete.Text = "清除";
            this.tsbDelete.Click += new System.EventHandler(this.tsbDelete_Click);
            // 
            // tsbExchange
            // 
            this.tsbExchange.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbExchange.Image = ((System.Drawing.Image)(resources.GetObject("tsbExchange.Image")));
            this.tsbExchange.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbExchange.Name = "tsbExchange";
            this.tsbExchange.Size = new System.Drawing.Size(23, 22);
            this.tsbExchange.Text = "交换颜色";
            this.tsbExchange.Visible = false;
            this.tsbExchange.Click += new System.EventHandler(this.tsbExchange_Click);
            // 
            // imageList11
            // 
            this.imageList11.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList11.ImageStream")));
            this.imageList11.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList11.Images.SetKeyName(0, "北京地铁LOGO.bmp");
            this.imageList11.Images.SetKeyName(1, "北京地铁文字.bmp");
            this.imageList11.Images.SetKeyName(2, "广东电力LOGO.bmp");
            this.imageList11.Images.SetKeyName(3, "广东核电.bmp");
            this.imageList11.Images.SetKeyName(4, "广东火电LOGO加文字-LOGO.bmp");
            this.imageList11.Images.SetKeyName(5, "广东火电LOGO加文字-文字.bmp");
            this.imageList11.Images.SetKeyName(6, "广东火电彩色LOGO红白.bmp");
            this.imageList11.Images.SetKeyName(7, "广东水电双色LOGO-红.bmp");
            this.imageList11.Images.SetKeyName(8, "广东水电双色LOGO-蓝.bmp");
            this.imageList11.Images.SetKeyName(9, "广州地铁LOGO.bmp");
            this.imageList11.Images.SetKeyName(10, "广州地铁LOGO加文字横排-LOGO.bmp");
            this.imageList11.Images.SetKeyName(11, "广州地铁LOGO加文字横排-文字.bmp");
            this.imageList11.Images.SetKeyName(12, "广州地铁文字.bmp");
            this.imageList11.Images.SetKeyName(13, "国家电网LOGO加文字横排.bmp");
            this.imageList11.Images.SetKeyName(14, "国家电网标志.bmp");
            this.imageList11.Images.SetKeyName(15, "国家电网纯文字.bmp");
            this.imageList11.Images.SetKeyName(16, "国家核电LOGO.bmp");
            this.imageList11.Images.SetKeyName(17, "国家核电文字.bmp");
            this.imageList11.Images.SetKeyName(18, "联通彩色LOGO黑红-黑.bmp");
            this.imageList11.Images.SetKeyName(19, "联通彩色LOGO黑红-红.bmp");
            this.imageList11.Images.SetKeyName(20, "联通纯LOGO.bmp");
            this.imageList11.Images.SetKeyName(21, "南方电网LOGO加文字横排.bmp");
            this.imageList11.Images.SetKeyName(22, "南方电网纯LOGO.bmp");
            this.imageList11.Images.SetKeyName(23, "南方电网纯文字.bmp");
            this.imageList11.Images.SetKeyName(24, "深圳地铁LOGO.bmp");
            this.imageList11.Images.SetKeyName(25, "硕方LOGO-红.bmp");
            this.imageList11.Images.SetKeyName(26, "硕方LOGO-蓝.bmp");
            this.imageList11.Images.SetKeyName(27, "铁路.bmp");
            this.imageList11.Images.SetKeyName(28, "中国电信LOGO加文字竖排.bmp");
            this.imageList11.Images.SetKeyName(29, "中国电信纯LOGO.bmp");
            this.imageList11.Images.SetKeyName(30, "中国电信纯文字.bmp");
            this.imageList11.Images.SetKeyName(31, "中国石油纯文字.bmp");
            this.imageList11.Images.SetKeyName(32, "中国移动LOGO加文字.bmp");
            this.imageList11.Images.SetKeyName(33, "中国移动纯LOGO.bmp");
            this.imageList11.Images.SetKeyName(34, "中石化彩色红黑-黑.bmp");
            this.imageList11.Images.SetKeyName(35, "中石化彩色红黑-红.bmp");
            this.imageList11.Images.SetKeyName(36, "中石油纯LOGO.bmp");
            this.imageList11.Images.SetKeyName(37, "中铁标志.bmp");
            // 
            // imageList12
            // 
            this.imageList12.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList12.ImageStream")));
            this.imageList12.TransparentColor = System.Drawing.Color.White;
            this.imageList12.Images.SetKeyName(0, "警示.png");
            this.imageList12.Images.SetKeyName(1, "当心绊倒.png");
            this.imageList12.Images.SetKeyName(2, "当心爆炸.png");
            this.imageList12.Images.SetKeyName(3, "当心车辆.png");
            this.imageList12.Images.SetKeyName(4, "当心触电.png");
            this.imageList12.Images.SetKeyName(5, "当心电缆.png");
            this.imageList12.Images.SetKeyName(6, "当心电离辐射.png");
            this.imageList12.Images.SetKeyName(7, "当心吊物.png");
            this.imageList12.Images.SetKeyName(8, "当心腐蚀.png");
            this.imageList12.Images.SetKeyName(9, "当心感染.png");
            this.imageList12.Images.SetKeyName(10, "当心高温表面.png");
            this.imageList12.Images.SetKeyName(11, "当心弧光.png");
            this.imageList12.Images.SetKeyName(12, "当心滑跌.png");
            this.imageList12.Images.SetKeyName(13, "当心火车.png");
            this.imageList12.Images.SetKeyName(14, "当心火灾.png");
            this.imageList12.Images.SetKeyName(15, "当心火灾-氧化物.png");
            this.imageList12.Images.SetKeyName(16, "当心机械伤人.png");
            this.imageList12.Images.SetKeyName(17, "当心激光.png");
            this.imageList12.Images.SetKeyName(18, "当心夹手.png");
            this.imageList12.Images.SetKeyName(19, "当心交叉道口.png");
            this.imageList12.Images.SetKeyName(20, "当心坑洞.png");
            this.imageList12.Images.SetKeyName(21, "当心矿车行驶.png");
            this.imageList12.Images.SetKeyName(22, "当心拉断.png");
            this.imageList12.Images.SetKeyName(23, "当心列车通过.png");
            this.imageList12.Images.SetKeyName(24, "当心裂变物质.png");
            this.imageList12.Images.SetKeyName(25, "当心落水.png");
            this.imageList12.Images.SetKeyName(26, "当心落物.png");
            this.imageList12.Images.SetKeyName(27, "当心冒顶.png");
            this.imageList12.Images.SetKeyName(28, "当心碰头.png");
            this.imageList12.Images.SetKeyName(29, "当心伤手.png");
            this.imageList12.Images.SetKeyName(30, "当心水灾.png");
            this.imageList12.Images.SetKeyName(31, "当心塌方.png");
            this.imageList12.Images.SetKeyName(32, "当心烫伤.png");
            this.imageList12.Images.SetKeyName(33, "当心铁屑伤人.png");
            this.imageList12.Images.SetKeyName(34, "当心突出.png");
            this.imageList12.Images.SetKeyName(35, "当心瓦斯.png");
            this.imageList12.Images.SetKeyName(36, "当心弯道.png");
            this.imageList12.Images.SetKeyName(37, "当心微波.png");
            this.imageList12.Images.SetKeyName(38, "当心泄漏.png");
            this.imageList12.Images.SetKeyName(39, "当心有害气体中毒.png");
            this.imageList12.Images.SetKeyName(40, "当心扎脚.png");
            this.imageList12.Images.SetKeyName(41, "当心蒸汽和热水.png");
            this.imageList12.Images.SetKeyName(42, "当心中毒.png");
            this.imageList12.Images.SetKeyName(43, "当心坠落.png");
            this.imageList12.Images.SetKeyName(44, "前方路口注意安全.png");
            this.imageList12.Images.SetKeyName(45, "注意安全.png");
            this.imageList12.Images.SetKeyName(46, "必须标准化施工.png");
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(522, 424);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(404, 424);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "确定(&O)";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // openImgDialog
            // 
            this.openImgDialog.Filter = "图像文件(*.bmp;*.jpg;*.jpeg;*.png)|*.bmp;*.jpg;*.jpeg;*.png";
            // 
            // imageList13
            // 
            this.imageList13.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList13.ImageStream")));
            this.imageList13.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList13.Images.SetKeyName(0, "禁止.png");
            this.imageList13.Images.SetKeyName(1, "运转时禁止加油.png");
            this.imageList13.Images.SetKeyName(2, "禁带烟火.png");
            this.imageList13.Images.SetKeyName(3, "禁止扒乘矿车.png");
            this.imageList13.Images.SetKeyName(4, "禁止操作有人工作.png");
            this.imageList13.Images.SetKeyName(5, "禁止车间乘人.png");
            this.imageList13.Images.SetKeyName(6, "禁止乘人登钩.png");
            this.imageList13.Images.SetKeyName(7, "禁止乘输送带.png");
            this.imageList13.Images.SetKeyName(8, "禁止触摸.png");
            this.imageList13.Images.SetKeyName(9, "禁止穿带钉鞋.png");
            this.imageList13.Images.SetKeyName(10, "禁止穿化纤服装.png");
            this.imageList13.Images.SetKeyName(11, "禁止带火种.png");
            this.imageList13.Images.SetKeyName(12, "禁止带手套.png");
            this.imageList13.Images.SetKeyName(13, "禁止单吊环.png");
            this.imageList13.Images.SetKeyName(14, "禁止单扣吊装.png");
            this.imageList13.Images.SetKeyName(15, "禁止吊篮乘人.png");
            this.imageList13.Images.SetKeyName(16, "禁止吊钻杆时过人.png");
            this.imageList13.Images.SetKeyName(17, "禁止堆放.png");
            this.imageList13.Images.SetKeyName(18, "禁止放鞭炮.png");
            this.imageList13.Images.SetKeyName(19, "禁止放易燃物.png");
            this.imageList13.Images.SetKeyName(20, "禁止合闸.png");
            this.imageList13.Images.SetKeyName(21, "禁止混放.png");
            this.imageList13.Images.SetKeyName(22, "禁止机械车通行.png");
            this.imageList13.Images.SetKeyName(23, "禁止架梯.png");
            this.imageList13.Images.SetKeyName(24, "禁止酒后上岗.png");
            this.imageList13.Images.SetKeyName(25, "禁止靠近.png");
            this.imageList13.Images.SetKeyName(26, "禁止跨输送带.png");
            this.imageList13.Images.SetKeyName(27, "禁止跨越.png");
            this.imageList13.Images.SetKeyName(28, "禁止料罐乘人.png");
            this.imageList13.Images.SetKeyName(29, "禁止乱动消防器材.png");
            this.imageList13.Images.SetKeyName(30, "禁止明火作业.png");
            this.imageList13.Images.SetKeyName(31, "禁止攀登.png");
            this.imageList13.Images.SetKeyName(32, "禁止攀牵线缆.png");
            this.imageList13.Images.SetKeyName(33, "禁止抛物.png");
            this.imageList13.Images.SetKeyName(34, "禁止启动.png");
            this.imageList13.Images.SetKeyName(35, "禁止入内.png");
            this.imageList13.Images.SetKeyName(36, "禁止锁闭.png");
            this.imageList13.Images.SetKeyName(37, "禁止跳下.png");
            this.imageList13.Images.SetKeyName(38, "禁止停车.png");
            this.imageList13.Images.SetKeyName(39, "禁止停留.png");
            this.imageList13.Images.SetKeyName(40, "禁止通行.png");
            this.imageList13.Images.SetKeyName(41, "禁止吸烟.png");
            this.imageList13.Images.SetKeyName(42, "禁止烟火.png");
            this.imageList13.Images.SetKeyName(43, "禁止饮用.png");
            this.imageList13.Images.SetKeyName(44, "禁止用水灭火.png");
            this.imageList13.Images.SetKeyName(45, "修理时禁止转动.png");
            this.imageList13.Images.SetKeyName(46, "严禁酒后上岗.png");
            // 
            // frmInsertColorSign
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(609, 459);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lbxItems);
            this.Controls.Add(this.cmbType);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmInsertColorSign";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "插入LOGO";
            this.Load += new System.EventHandler(this.frmInsertColorSign_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmInsertColorSign_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The two outlines shown and returned. With two items selected, B comes from the first
        /// selected item and A from the second, both already offset and scaled.
        /// </summary>
        private GraphicsPath _gpPathA;
        private GraphicsPath _gpPathB;
        public GraphicsPath GraphicsPathA
        {
            get { return _gpPathA; }
        }
        public GraphicsPath GraphicsPathB
        {
            get { return _gpPathB; }
        }

        /// <summary>
        /// Category index each path was loaded under. The paint handler draws both paths together
        /// only when these match.
        /// </summary>
        private int _cmbtypeA = -1;
        private int _cmbtypeB = -1;
        /// <summary>
        /// Fill colors returned to the caller. Every new list selection resets both to black.
        /// </summary>
        private Color _clrCurrentColorA = Color.Black;
        private Color _clrCurrentColorB = Color.Black;
        public Color ColorA
        {
            get { return _clrCurrentColorA; }
        }
        public Color ColorB
        {
            get { return _clrCurrentColorB; }
        }
        /// <summary>
        /// Toggled by the color handler in two-item mode. When true, the next extra color replaces
        /// B; when false, it replaces A.
        /// </summary>
        private bool _bIsFirstColor = true; //进行了交换颜色操作， _clrCurrentColorA表示第二种颜色
        private string _strType = "";
        public string Type
        {
            get { return _strType; }
        }
        private int _nCurrent = 0; //0,A 1,B
        /// <summary>
        /// Offsets read with each loaded item. The two-item branches translate by them before
        /// scaling.
        /// </summary>
        private float OffsetXA = 0;
        private float OffsetYA = 0;
        private float OffsetXB = 0;
        private float OffsetYB = 0;
        /// <summary>
        /// Working reference to the item last fetched from SPDataController.GetItem2. Its GPath
        /// becomes A or B and is then transformed in place.
        /// </summary>
        private MyGraphicsPath2 mgp2;
        public frmInsertColorSign()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Selecting the first category raises the combo handler, which fills the item list.
        /// </summary>
        private void frmInsertColorSign_Load(object sender, EventArgs e)
        {
            cmbType.SelectedIndex = 0;
        }

        /// <summary>
        /// Refills the item list with the key names of the category's image list, minus the file
        /// extension. These names are later passed to GetItem2, and the category text is recorded
        /// as the returned type.
        /// </summary>
        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // BeginUpdate and EndUpdate hold off repainting until every name is added.
            lbxItems.BeginUpdate();
            lbxItems.Items.Clear();
            switch (cmbType.SelectedIndex)
            {
                case 0:
                    for (int i = 0; i < imageList11.Images.Count; i++)
                    {
                        lbxItems.Items.Add(imageList11.Images.Keys[i].Replace(".bmp", ""));
                    }
                    break;
                // Index 1 reads imageList13 and index 2 reads imageList12. Only the key names and
                // counts of the image lists are read here.
                case 1:
                    for (int i = 0; i < imageList13.Images.Count; i++)
                    {
                        lbxItems.Items.Add(imageList13.Images.Keys[i].Replace(".png", ""));
                    }
                    break;
                case 2:
                    for (int i = 0; i < imageList12.Images.Count; i++)
                    {
                        lbxItems.Items.Add(imageList12.Images.Keys[i].Replace(".png", ""));
                    }
                    break;
            }
            lbxItems.EndUpdate();
            _strType = cmbType.SelectedItem.ToString();
        }

        /// <summary>
        /// Indices of the last two selected items, kept so a third selection can decide which of
        /// the old pair to drop.
        /// </summary>
        int[] _nIndeices;
        /// <summary>
        /// Guard shared by the list and color handlers. While it is set, both return at once, so
        /// selection changes made in code do not rerun the loading logic.
        /// </summary>
        bool _bInit = false;
        /// <summary>
        /// Rebuilds paths A and B from the selection. Every call first drops both paths and resets
        /// the colors and the checked button to black. It then loads one item or two items, or
        /// trims a larger selection back to two.
        /// </summary>
        private void lbxItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bInit) return;
            _strType = cmbType.SelectedItem.ToString();
            _gpPathA = null;
            _gpPathB = null;
            _bInit = true;
            tsbBlack.Checked = true;
            tsbBlue.Checked = false;
            tsbGreen.Checked = false;
            tsbRed.Checked = false;
            tsbWhite.Checked = false;
            _clrCurrentColorA = Color.Black;
            _clrCurrentColorB = Color.Black;
            _bInit = false;

            //两个图形同时放置
            if (lbxItems.SelectedIndex != -1 && lbxItems.SelectedItems.Count == 2)
            {
                // SelectedItems is in ascending index order, so the lower item in the list becomes
                // B and the higher one becomes A.
                for (int i = 0; i < 2; i++)
                {
                    string name = lbxItems.SelectedItems[i].ToString();
                    mgp2 = (MyGraphicsPath2)SPDataController.GetItem2(cmbType.SelectedItem.ToString(), name);
                    if (i == 1)
                    {
                        _gpPathA = mgp2.GPath;
                        OffsetXA = mgp2.Offset.X;
                        OffsetYA = mgp2.Offset.Y;
                        _cmbtypeA = cmbType.SelectedIndex;
                    }
                    else if (i == 0)
                    {
                        _gpPathB = mgp2.GPath;
                        OffsetXB = mgp2.Offset.X;
                        OffsetYB = mgp2.Offset.Y;
                        _cmbtypeB = cmbType.SelectedIndex;
                    }
                }
                // Each path is moved by its offset and then scaled, since Scale is appended after
                // Translate. With an offset of (10, 20), the point (0, 0) goes to (6, 12).
                Matrix mA = new Matrix();
                mA.Translate(OffsetXA, OffsetYA);
                mA.Scale(0.6f, 0.6f, MatrixOrder.Append);
                _gpPathA.Transform(mA);
                Matrix mB = new Matrix();
                mB.Translate(OffsetXB, OffsetYB);
                mB.Scale(0.6f, 0.6f, MatrixOrder.Append);
                _gpPathB.Transform(mB);
                // Remembers this pair so a later third selection can be trimmed against it.
                if (_nIndeices == null)
                    _nIndeices = new int[2];
                lbxItems.SelectedIndices.CopyTo(_nIndeices, 0);
            }
            else if (lbxItems.SelectedItems.Count == 1)
            {
                // A lone item fills path A only. It is scaled to 60 percent about the origin, so
                // (50, 30) becomes (30, 18).
                mgp2 = (MyGraphicsPath2)SPDataController.GetItem2(cmbType.SelectedItem.ToString(), lbxItems.SelectedItem.ToString());
                _gpPathA = mgp2.GPath;
                OffsetXA = mgp2.Offset.X;
                OffsetYA = mgp2.Offset.Y;
                _cmbtypeA = cmbType.SelectedIndex;
                
                Matrix m = new Matrix();
                m.Scale(0.6f, 0.6f, MatrixOrder.Append);
                _gpPathA.Transform(m);
            }
            else if (lbxItems.SelectedItems.Count > 2)
            {
                // Set while trimming, because each removal below raises this handler again.
                _bInit = true;
                int[] iswitch = new int[lbxItems.SelectedIndices.Count];
                lbxItems.SelectedIndices.CopyTo(iswitch, 0);
                // With no earlier pair, as after a first range selection, the two lowest indices
                // are kept.
                if (_nIndeices == null)
                {
                    _nIndeices = new int[2];
                    Array.Copy(iswitch, _nIndeices, 2);
                    for (int i = 2; i < iswitch.Length; i++)
                    {
                        lbxItems.SelectedIndices.Remove(iswitch[i]);
                    }
                }
                else
                {
                    // If the lowest index still matches the old pair, the new item lies above it
                    // and the lowest ones are dropped: old pair 3 and 7 plus a click on 9 gives 3,
                    // 7, 9 and keeps 7 and 9. Otherwise the highest are dropped: a click on 1
                    // gives 1, 3, 7 and keeps 1 and 3.
                    if (iswitch[0] == _nIndeices[0])
                    {
                        for (int i = 0; i < iswitch.Length - 2; i++)
                        {
                            lbxItems.SelectedIndices.Remove(iswitch[i]);
                        }
                    }
                    else
                    {
                        for (int i = 2; i < iswitch.Length; i++)
                        {
                            lbxItems.SelectedIndices.Remove(iswitch[i]);
                        }
                    }
                    // Stores the trimmed pair for the next comparison.
                    lbxItems.SelectedIndices.CopyTo(_nIndeices, 0);
                }
                // Loads the trimmed pair exactly as the two-item branch does, lower index into B
                // and higher into A.
                for (int i = 0; i < 2; i++)
                {
                    string name = lbxItems.SelectedItems[i].ToString();
                    mgp2 = (MyGraphicsPath2)SPDataController.GetItem2(cmbType.SelectedItem.ToString(), name);
                    if (i == 1)
                    {
                        _gpPathA = mgp2.GPath;
                        OffsetXA = mgp2.Offset.X;
                        OffsetYA = mgp2.Offset.Y;
                        _cmbtypeA = cmbType.SelectedIndex;
                    }
                    else if (i == 0)
                    {
                        _gpPathB = mgp2.GPath;
                        OffsetXB = mgp2.Offset.X;
                        OffsetYB = mgp2.Offset.Y;
                        _cmbtypeB = cmbType.SelectedIndex;
                    }
                }
                Matrix mA = new Matrix();
                mA.Translate(OffsetXA, OffsetYA);
                mA.Scale(0.6f, 0.6f, MatrixOrder.Append);
                _gpPathA.Transform(mA);
                Matrix mB = new Matrix();
                mB.Translate(OffsetXB, OffsetYB);
                mB.Scale(0.6f, 0.6f, MatrixOrder.Append);
                _gpPathB.Transform(mB);
                _bInit = false;
            }
            // The scroll area is resized and the panel repainted on every path through this
            // handler, including when nothing is selected.
            ResetScrollRgn();
            pnlView.Invalidate();
        }

        /// <summary>
        /// Maps the five toolbar colors to shared stock brushes, so nothing needs disposing. Any
        /// other color paints black.
        /// </summary>
        Brush GetCol(Color selectC)
        {
            if (selectC == Color.Black)
            {
                return Brushes.Black;
            }
            else if (selectC == Color.Red)
            {
                return Brushes.Red;
            }
            else if (selectC == Color.Blue)
            {
                return Brushes.Blue;
            }
            else if (selectC == Color.White)
            {
                return Brushes.White;
            }
            else if (selectC == Color.Green)
            {
                return Brushes.Green;
            }
            return Brushes.Black;
        }
        /// <summary>
        /// Offsets drawing by AutoScrollPosition, which is negative once scrolled, so paths stay in
        /// content coordinates. Scrolled 40 pixels down, a point at y 100 is drawn at y 60.
        /// </summary>
        private void pnlView_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.TranslateTransform(pnlView.AutoScrollPosition.X, pnlView.AutoScrollPosition.Y);
            // Both paths are filled together only for a two-item selection from one category. A
            // single selection shows A alone. Any other state, such as an imported picture with
            // nothing selected, fills whichever paths exist.
            if (_gpPathA != null && _gpPathB != null && _cmbtypeA == _cmbtypeB && lbxItems.SelectedItems.Count == 2)
            {
                g.FillPath(GetCol(_clrCurrentColorA), _gpPathA);
                g.FillPath(GetCol(_clrCurrentColorB), _gpPathB);
            }
            else if (lbxItems.SelectedItems.Count == 1)
            {
                if (_gpPathA != null)
                {
                    g.FillPath(GetCol(_clrCurrentColorA), _gpPathA);
                }
            }
            else
            {
                if (_gpPathA != null)
                {
                    g.FillPath(GetCol(_clrCurrentColorA), _gpPathA);
                }
                if (_gpPathB != null)
                {
                    g.FillPath(GetCol(_clrCurrentColorB), _gpPathB);
                }
            }
        }

        /// <summary>
        /// Returns the checked color buttons as codes 0 to 4, in black, red, blue, white, green
        /// order, ascending. ColorIndex, Index2Button and Index2Color use the same numbering.
        /// </summary>
        List<int> GetCheckedIndeices()
        {
            List<int> list = new List<int>();
            if (tsbBlack.Checked)
                list.Add(0);
            if (tsbRed.Checked)
                list.Add(1);
            if (tsbBlue.Checked)
                list.Add(2);
            if (tsbWhite.Checked)
                list.Add(3);
            if (tsbGreen.Checked)
                list.Add(4);
            return list;
        }

        /// <summary>
        /// Gives the code of one of the five toolbar colors, and 0 for any other value.
        /// </summary>
        int ColorIndex(Color c)
        {
            if (c == Color.Black)
                return 0;
            else if (c == Color.Red)
                return 1;
            else if (c == Color.Blue)
                return 2;
            else if (c == Color.White)
                return 3;
            else if (c == Color.Green)
                return 4;
            return 0;
        }
        private ToolStripButton Index2Button(int n)
        {
            switch (n)
            {
                case 0:
                    return tsbBlack;
                case 1:
                    return tsbRed;
                case 2:
                    return tsbBlue;
                case 3:
                    return tsbWhite;
                case 4:
                    return tsbGreen;
                default:
                    return tsbBlack;
            }
        }
        private Color Index2Color(int n)
        {
            switch (n)
            {
                case 0:
                    return Color.Black;
                case 1:
                    return Color.Red;
                case 2:
                    return Color.Blue;
                case 3:
                    return Color.White;
                case 4:
                    return Color.Green;
                default:
                    return Color.Black;
            }
        }
        /// <summary>
        /// Handles a click on any color button. With CheckOnClick the clicked button has already
        /// toggled, so the checked list either includes the new choice or lacks one just unchecked.
        /// </summary>
        private void tsbChange_Click(object sender, EventArgs e)
        {
            if (_bInit) return;
            _bInit = true;
            List<int> list = GetCheckedIndeices();
            // With one item or none selected, a single color applies to both A and B.
            if (lbxItems.SelectedIndices.Count <= 1)
            {
                // Unchecking the only checked button is undone by re-checking the current color's
                // button.
                if (list.Count <= 1)
                {
                    GetCurrentCheckedColorButton(_clrCurrentColorA).Checked = true;
                }
                else
                {
                    // Two buttons are now checked, the old color and the new one, and stepping
                    // from the old color's position to its neighbour picks the new one. Example:
                    // black (0) is current and blue (2) is clicked. The list is 0, 2, position 0
                    // moves to 1, blue is kept and black is unchecked.
                    int n = ColorIndex(_clrCurrentColorA);
                    int ni = list.IndexOf(n);
                    if (ni == list.Count - 1)
                        ni -= 1;
                    else
                        ni += 1;
                    for (int i = 0; i < list.Count; i++)
                    {
                        if (i != ni)
                            Index2Button(list[i]).Checked = false;
                    }
                    _clrCurrentColorA = _clrCurrentColorB = ColorButtonToColor(Index2Button(list[ni]));
                }
            }
            else if (lbxItems.SelectedIndices.Count == 2)
            {
                // Fewer than two checked means a color was unchecked, so both current colors'
                // buttons are checked again.
                if (list.Count < 2)
                {
                    GetCurrentCheckedColorButton(_clrCurrentColorA).Checked = true;
                    GetCurrentCheckedColorButton(_clrCurrentColorB).Checked = true;
                }
                else if (list.Count == 2)
                {
                    // With exactly two checked, A takes the lower code and B the higher one.
                    _clrCurrentColorA = Index2Color(list[0]);
                    _clrCurrentColorB = Index2Color(list[1]);
                    _bIsFirstColor = !_bIsFirstColor;
                }
                else
                {
                    // A third color was checked, so one of the old pair is dropped. Removing the
                    // code of the color that stays leaves the replaced one and the new one, and
                    // the neighbour step selects the new one. Example with the flag true, A black,
                    // B red, click blue: 0, 1, 2 becomes 1, 2, red is unchecked, B becomes blue
                    // and the flag turns false.
                    int ck = 0;
                    int cu = 0;
                    if (_bIsFirstColor)
                    {
                        ck = ColorIndex(_clrCurrentColorB);
                        cu = ColorIndex(_clrCurrentColorA);
                    }
                    else
                    {
                        ck = ColorIndex(_clrCurrentColorA);
                        cu = ColorIndex(_clrCurrentColorB);
                    }
                    list.Remove(cu);
                    int ni = list.IndexOf(ck);
                    if (ni == list.Count - 1)
                        ni -= 1;
                    else
                        ni += 1;
                    for (int i = 0; i < list.Count; i++)
                    {
                        if (i != ni)
                            Index2Button(list[i]).Checked = false;
                    }
                    if (_bIsFirstColor)
                    {
                        _clrCurrentColorB = ColorButtonToColor(Index2Button(list[ni]));
                        _bIsFirstColor = false;
                    }
                    else
                    {
                        _clrCurrentColorA = ColorButtonToColor(Index2Button(list[ni]));
                        _bIsFirstColor = true;
                    }
                }
            }
            pnlView.Invalidate();
            _bInit = false;
        }

        /// <summary>
        /// Reads the color from the button caption, so it depends on the Text values set in
        /// InitializeComponent. An unmatched caption gives black.
        /// </summary>
        private Color ColorButtonToColor(ToolStripButton tsb)
        {
            switch (tsb.Text)
            {
                case "黑色":
                    return Color.Black;
                case "红色":
                    return Color.Red;
                case "蓝色":
                    return Color.Blue;
                case "白色":
                    return Color.White;
                case "绿色":
                    return Color.Green;
            }
            return Color.Black;
        }
        //通过颜色定位是哪个颜色按钮
        private ToolStripButton GetCurrentCheckedColorButton(Color c)
        {
            // Matches on the ARGB value, so colors built from numbers also find their button.
            // Yellow has no button and maps to white; anything else maps to black.
            switch ((uint)c.ToArgb())
            {
                case 0xFF000000: //black
                    return tsbBlack;
                case 0xFF0000FF: //blue
                    return tsbBlue;
                case 0xFF008000: //green
                    return tsbGreen;
                case 0xFFFF0000: //red
                    return tsbRed;
                case 0xFFFFFF00: //yellow --> white
                    return tsbWhite;
                case 0xFFFFFFFF: //white
                    return tsbWhite;
            }
            return tsbBlack;
        }

        /// <summary>
        /// Clears both paths but keeps the list selection, the colors and the category.
        /// </summary>
        private void tsbDelete_Click(object sender, EventArgs e)
        {
            _gpPathA = null;
            _gpPathB = null;
            ResetScrollRgn();
            pnlView.Invalidate();
        }

        /// <summary>
        /// Traces a picture file into an outline and stores it in the slot picked by _nCurrent.
        /// </summary>
        private void tsbImage_Click(object sender, EventArgs e)
        {
            if (openImgDialog.ShowDialog(this) != DialogResult.OK) return;
            // Clearing the selection runs the list handler, which drops both paths and resets the
            // colors before the traced path is stored.
            lbxItems.SelectedIndex = -1;
            // The form stays disabled during loading and tracing. It is enabled again even if
            // either step throws, because the catch reports the exception and continues.
            Enabled = false;
            try
            {
                GraphicsPath pa;
                using (Bitmap bit = (Bitmap)Image.FromFile(openImgDialog.FileName))
                {
                    bit.SetResolution(96,96);
                    pa = MyGraphics.ImgToPath.ConvertImg(bit);
                }
                Matrix m = new Matrix();
                // Moves the outline so its bounding box starts at the origin: bounds at (40, 25)
                // shift by (-40, -25).
                PointF p = pa.GetBounds().Location;
                m.Translate(-p.X, -p.Y);
                pa.Transform(m);
                if (_nCurrent == 0)
                    _gpPathA = pa;
                else
                    _gpPathB = pa;
                // Marks the category returned through Type as custom instead of a list category.
                _strType = "自定义";
                
            }
            catch (Exception ex)
            { 
                MessageBox.Show(this, ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            Enabled = true;
            ResetScrollRgn();
            pnlView.Invalidate();
        }

        /// <summary>
        /// Sizes the panel's scroll area to the farthest right and bottom edge of either path, plus
        /// a 10-pixel margin. A missing or empty path counts as an empty rectangle. Example: A
        /// ending at (200, 150) and B at (310, 300) give 320 by 310.
        /// </summary>
        private void ResetScrollRgn() 
        {
            RectangleF r1 = RectangleF.Empty;
            RectangleF r2 = RectangleF.Empty;
            if (_gpPathA != null && _gpPathA.PointCount != 0)
                r1 = _gpPathA.GetBounds();
            if (_gpPathB != null && _gpPathB.PointCount != 0)
                r2 = _gpPathB.GetBounds();
            float w = Math.Max(r1.X + r1.Width, r2.X + r2.Width);
            float h = Math.Max(r1.Y + r1.Height, r2.Y + r2.Height);
            pnlView.AutoScrollMinSize = new Size((int)(w + 10), (int)(h + 10));
        }

        /// <summary>
        /// An OK close with neither path holding any point shows an error and sets the result back
        /// to None. One non-empty path, such as an imported picture, is enough.
        /// </summary>
        private void frmInsertColorSign_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                if ((_gpPathA == null || _gpPathA.PointCount <= 0) &&
                    (_gpPathB == null || _gpPathB.PointCount <= 0))
                {
                    MessageBox.Show(this, "至少选择一个图形！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    DialogResult = DialogResult.None;
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Swaps the two fill colors without touching the buttons, since the same two colors stay
        /// checked. It does nothing unless two items are selected.
        /// </summary>
        private void tsbExchange_Click(object sender, EventArgs e)
        {
            if (lbxItems.SelectedIndices.Count <= 1) return;
            Color c = _clrCurrentColorA;
            _clrCurrentColorA = _clrCurrentColorB;
            _clrCurrentColorB = c;
            pnlView.Invalidate();
        }
    }
}
