namespace PageSetup
{
    partial class frmPgSetup
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPgSetup));
            this.tbcPageSetup = new System.Windows.Forms.TabControl();
            this.tbpMargin = new System.Windows.Forms.TabPage();
            this.lb_information = new System.Windows.Forms.Label();
            this.chkMultiPage = new System.Windows.Forms.CheckBox();
            this.nudCount = new System.Windows.Forms.NumericUpDown();
            this.label19 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.rdoHorizontal = new System.Windows.Forms.RadioButton();
            this.rdoVertical = new System.Windows.Forms.RadioButton();
            this.label10 = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.label9 = new System.Windows.Forms.Label();
            this.nudRight = new System.Windows.Forms.NumericUpDown();
            this.nudLeft = new System.Windows.Forms.NumericUpDown();
            this.nudBottom = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.nudTop = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tbpMaterial = new System.Windows.Forms.TabPage();
            this.bt_reset = new System.Windows.Forms.Button();
            this.label20 = new System.Windows.Forms.Label();
            this.rdoHasHole = new System.Windows.Forms.RadioButton();
            this.gbxHole = new System.Windows.Forms.GroupBox();
            this.cb_BT = new System.Windows.Forms.CheckBox();
            this.cmbHolesLayout = new SPControls.ImageComboBox();
            this.imlHolesLayout_1 = new System.Windows.Forms.ImageList(this.components);
            this.imlHolesLayout_1_Small = new System.Windows.Forms.ImageList(this.components);
            this.nudHoleWidth = new System.Windows.Forms.NumericUpDown();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.cmbHoleSytles = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.rdoHasSpace = new System.Windows.Forms.RadioButton();
            this.gbxSpace = new System.Windows.Forms.GroupBox();
            this.nudSpaceWidth = new System.Windows.Forms.NumericUpDown();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.rdoNone = new System.Windows.Forms.RadioButton();
            this.nudWidth = new System.Windows.Forms.NumericUpDown();
            this.nudLength = new System.Windows.Forms.NumericUpDown();
            this.btnAdd = new System.Windows.Forms.Button();
            this.cmbTypes = new System.Windows.Forms.ComboBox();
            this.cmbNames = new System.Windows.Forms.ComboBox();
            this.btnDelete = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.imlHolesLayout_2_Small = new System.Windows.Forms.ImageList(this.components);
            this.imlHolesLayout_4 = new System.Windows.Forms.ImageList(this.components);
            this.imlHolesLayout_4_Small = new System.Windows.Forms.ImageList(this.components);
            this.imlHolesLayout_2 = new System.Windows.Forms.ImageList(this.components);
            this.tbcPageSetup.SuspendLayout();
            this.tbpMargin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTop)).BeginInit();
            this.tbpMaterial.SuspendLayout();
            this.gbxHole.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudHoleWidth)).BeginInit();
            this.gbxSpace.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSpaceWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLength)).BeginInit();
            this.SuspendLayout();
            // 
            // tbcPageSetup
            // 
            this.tbcPageSetup.Controls.Add(this.tbpMargin);
            this.tbcPageSetup.Controls.Add(this.tbpMaterial);
            this.tbcPageSetup.Location = new System.Drawing.Point(13, 12);
            this.tbcPageSetup.Name = "tbcPageSetup";
            this.tbcPageSetup.SelectedIndex = 0;
            this.tbcPageSetup.Size = new System.Drawing.Size(381, 376);
            this.tbcPageSetup.TabIndex = 0;
            // 
            // tbpMargin
            // 
            this.tbpMargin.Controls.Add(this.lb_information);
            this.tbpMargin.Controls.Add(this.chkMultiPage);
            this.tbpMargin.Controls.Add(this.nudCount);
            this.tbpMargin.Controls.Add(this.label19);
            this.tbpMargin.Controls.Add(this.label26);
            this.tbpMargin.Controls.Add(this.rdoHorizontal);
            this.tbpMargin.Controls.Add(this.rdoVertical);
            this.tbpMargin.Controls.Add(this.label10);
            this.tbpMargin.Controls.Add(this.label9);
            this.tbpMargin.Controls.Add(this.nudRight);
            this.tbpMargin.Controls.Add(this.nudLeft);
            this.tbpMargin.Controls.Add(this.nudBottom);
            this.tbpMargin.Controls.Add(this.label6);
            this.tbpMargin.Controls.Add(this.nudTop);
            this.tbpMargin.Controls.Add(this.label4);
            this.tbpMargin.Controls.Add(this.label5);
            this.tbpMargin.Controls.Add(this.label8);
            this.tbpMargin.Controls.Add(this.label2);
            this.tbpMargin.Controls.Add(this.label3);
            this.tbpMargin.Controls.Add(this.label7);
            this.tbpMargin.Controls.Add(this.label1);
            this.tbpMargin.Location = new System.Drawing.Point(4, 21);
            this.tbpMargin.Name = "tbpMargin";
            this.tbpMargin.Size = new System.Drawing.Size(373, 351);
            this.tbpMargin.TabIndex = 0;
            this.tbpMargin.Text = "  边距  ";
            this.tbpMargin.UseVisualStyleBackColor = true;
            // 
            // lb_information
            // 
            this.lb_information.AutoSize = true;
            this.lb_information.ForeColor = System.Drawing.Color.Red;
            this.lb_information.Location = new System.Drawing.Point(200, 226);
            this.lb_information.Name = "lb_information";
            this.lb_information.Size = new System.Drawing.Size(107, 24);
            this.lb_information.TabIndex = 10;
            this.lb_information.Text = "纵向最大值为： 2\r\n横向最大值为：100";
            // 
            // chkMultiPage
            // 
            this.chkMultiPage.AutoSize = true;
            this.chkMultiPage.Location = new System.Drawing.Point(5, 205);
            this.chkMultiPage.Name = "chkMultiPage";
            this.chkMultiPage.Size = new System.Drawing.Size(60, 16);
            this.chkMultiPage.TabIndex = 9;
            this.chkMultiPage.Text = "多页：";
            this.chkMultiPage.UseVisualStyleBackColor = true;
            this.chkMultiPage.CheckedChanged += new System.EventHandler(this.chkMultiPage_CheckedChanged);
            // 
            // nudCount
            // 
            this.nudCount.Location = new System.Drawing.Point(58, 226);
            this.nudCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudCount.Name = "nudCount";
            this.nudCount.Size = new System.Drawing.Size(120, 21);
            this.nudCount.TabIndex = 8;
            this.nudCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudCount.ValueChanged += new System.EventHandler(this.nudCount_ValueChanged);
            // 
            // label19
            // 
            this.label19.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label19.Location = new System.Drawing.Point(54, 213);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(317, 1);
            this.label19.TabIndex = 7;
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(16, 226);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(46, 21);
            this.label26.TabIndex = 6;
            this.label26.Text = "数量：";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rdoHorizontal
            // 
            this.rdoHorizontal.AutoSize = true;
            this.rdoHorizontal.Location = new System.Drawing.Point(131, 178);
            this.rdoHorizontal.Name = "rdoHorizontal";
            this.rdoHorizontal.Size = new System.Drawing.Size(47, 16);
            this.rdoHorizontal.TabIndex = 5;
            this.rdoHorizontal.TabStop = true;
            this.rdoHorizontal.Text = "横向";
            this.rdoHorizontal.UseVisualStyleBackColor = true;
            this.rdoHorizontal.CheckedChanged += new System.EventHandler(this.RadioBtn_CheckedChanged);
            // 
            // rdoVertical
            // 
            this.rdoVertical.AutoSize = true;
            this.rdoVertical.ImageIndex = 0;
            this.rdoVertical.Location = new System.Drawing.Point(38, 180);
            this.rdoVertical.Name = "rdoVertical";
            this.rdoVertical.Size = new System.Drawing.Size(47, 16);
            this.rdoVertical.TabIndex = 4;
            this.rdoVertical.TabStop = true;
            this.rdoVertical.Text = "纵向";
            this.rdoVertical.UseVisualStyleBackColor = true;
            this.rdoVertical.CheckedChanged += new System.EventHandler(this.RadioBtn_CheckedChanged);
            // 
            // label10
            // 
            this.label10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label10.ImageIndex = 1;
            this.label10.ImageList = this.imageList1;
            this.label10.Location = new System.Drawing.Point(125, 111);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 60);
            this.label10.TabIndex = 4;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.White;
            this.imageList1.Images.SetKeyName(0, "deriction1.bmp");
            this.imageList1.Images.SetKeyName(1, "deriction2.bmp");
            // 
            // label9
            // 
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label9.ImageIndex = 0;
            this.label9.ImageList = this.imageList1;
            this.label9.Location = new System.Drawing.Point(32, 111);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 60);
            this.label9.TabIndex = 4;
            // 
            // nudRight
            // 
            this.nudRight.DecimalPlaces = 1;
            this.nudRight.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudRight.Location = new System.Drawing.Point(215, 60);
            this.nudRight.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudRight.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nudRight.Name = "nudRight";
            this.nudRight.Size = new System.Drawing.Size(104, 21);
            this.nudRight.TabIndex = 3;
            this.nudRight.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nudRight.Validated += new System.EventHandler(this.NumericUpDown_Validated);
            // 
            // nudLeft
            // 
            this.nudLeft.DecimalPlaces = 1;
            this.nudLeft.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudLeft.Location = new System.Drawing.Point(54, 58);
            this.nudLeft.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudLeft.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nudLeft.Name = "nudLeft";
            this.nudLeft.Size = new System.Drawing.Size(104, 21);
            this.nudLeft.TabIndex = 2;
            this.nudLeft.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nudLeft.Validated += new System.EventHandler(this.NumericUpDown_Validated);
            // 
            // nudBottom
            // 
            this.nudBottom.DecimalPlaces = 1;
            this.nudBottom.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudBottom.Location = new System.Drawing.Point(215, 33);
            this.nudBottom.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudBottom.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nudBottom.Name = "nudBottom";
            this.nudBottom.Size = new System.Drawing.Size(104, 21);
            this.nudBottom.TabIndex = 1;
            this.nudBottom.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nudBottom.Validated += new System.EventHandler(this.NumericUpDown_Validated);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(177, 60);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(32, 21);
            this.label6.TabIndex = 0;
            this.label6.Text = "右：";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudTop
            // 
            this.nudTop.DecimalPlaces = 1;
            this.nudTop.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudTop.Location = new System.Drawing.Point(54, 31);
            this.nudTop.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudTop.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nudTop.Name = "nudTop";
            this.nudTop.Size = new System.Drawing.Size(104, 21);
            this.nudTop.TabIndex = 0;
            this.nudTop.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nudTop.Validated += new System.EventHandler(this.NumericUpDown_Validated);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(177, 33);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(32, 21);
            this.label4.TabIndex = 0;
            this.label4.Text = "下：";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(16, 58);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(32, 21);
            this.label5.TabIndex = 0;
            this.label5.Text = "左：";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label8.Location = new System.Drawing.Point(55, 100);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(280, 1);
            this.label8.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Location = new System.Drawing.Point(91, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(280, 1);
            this.label2.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(16, 31);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(32, 21);
            this.label3.TabIndex = 0;
            this.label3.Text = "上：";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(3, 90);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(46, 21);
            this.label7.TabIndex = 0;
            this.label7.Text = "方向：";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 21);
            this.label1.TabIndex = 0;
            this.label1.Text = "边距(毫米)：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbpMaterial
            // 
            this.tbpMaterial.Controls.Add(this.bt_reset);
            this.tbpMaterial.Controls.Add(this.label20);
            this.tbpMaterial.Controls.Add(this.rdoHasHole);
            this.tbpMaterial.Controls.Add(this.gbxHole);
            this.tbpMaterial.Controls.Add(this.rdoHasSpace);
            this.tbpMaterial.Controls.Add(this.gbxSpace);
            this.tbpMaterial.Controls.Add(this.rdoNone);
            this.tbpMaterial.Controls.Add(this.nudWidth);
            this.tbpMaterial.Controls.Add(this.nudLength);
            this.tbpMaterial.Controls.Add(this.btnAdd);
            this.tbpMaterial.Controls.Add(this.cmbTypes);
            this.tbpMaterial.Controls.Add(this.cmbNames);
            this.tbpMaterial.Controls.Add(this.btnDelete);
            this.tbpMaterial.Controls.Add(this.label17);
            this.tbpMaterial.Controls.Add(this.label11);
            this.tbpMaterial.Controls.Add(this.label15);
            this.tbpMaterial.Controls.Add(this.label14);
            this.tbpMaterial.Controls.Add(this.label13);
            this.tbpMaterial.Controls.Add(this.label16);
            this.tbpMaterial.Controls.Add(this.label12);
            this.tbpMaterial.Location = new System.Drawing.Point(4, 21);
            this.tbpMaterial.Name = "tbpMaterial";
            this.tbpMaterial.Padding = new System.Windows.Forms.Padding(3);
            this.tbpMaterial.Size = new System.Drawing.Size(373, 351);
            this.tbpMaterial.TabIndex = 1;
            this.tbpMaterial.Text = "打印介质";
            this.tbpMaterial.UseVisualStyleBackColor = true;
            // 
            // bt_reset
            // 
            this.bt_reset.Location = new System.Drawing.Point(315, 22);
            this.bt_reset.Name = "bt_reset";
            this.bt_reset.Size = new System.Drawing.Size(56, 23);
            this.bt_reset.TabIndex = 3;
            this.bt_reset.Text = "重设";
            this.bt_reset.UseVisualStyleBackColor = true;
            this.bt_reset.Click += new System.EventHandler(this.bt_reset_Click);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ForeColor = System.Drawing.Color.Red;
            this.label20.Location = new System.Drawing.Point(11, 79);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(353, 84);
            this.label20.TabIndex = 9;
            this.label20.Text = resources.GetString("label20.Text");
            // 
            // rdoHasHole
            // 
            this.rdoHasHole.AutoSize = true;
            this.rdoHasHole.Location = new System.Drawing.Point(14, 215);
            this.rdoHasHole.Name = "rdoHasHole";
            this.rdoHasHole.Size = new System.Drawing.Size(47, 16);
            this.rdoHasHole.TabIndex = 6;
            this.rdoHasHole.TabStop = true;
            this.rdoHasHole.Text = "过孔";
            this.rdoHasHole.UseVisualStyleBackColor = true;
            this.rdoHasHole.CheckedChanged += new System.EventHandler(this.RadioBtn_CheckedChanged);
            // 
            // gbxHole
            // 
            this.gbxHole.Controls.Add(this.cb_BT);
            this.gbxHole.Controls.Add(this.cmbHolesLayout);
            this.gbxHole.Controls.Add(this.nudHoleWidth);
            this.gbxHole.Controls.Add(this.label23);
            this.gbxHole.Controls.Add(this.label24);
            this.gbxHole.Controls.Add(this.cmbHoleSytles);
            this.gbxHole.Controls.Add(this.label18);
            this.gbxHole.Controls.Add(this.label25);
            this.gbxHole.Location = new System.Drawing.Point(6, 215);
            this.gbxHole.Name = "gbxHole";
            this.gbxHole.Size = new System.Drawing.Size(361, 80);
            this.gbxHole.TabIndex = 8;
            this.gbxHole.TabStop = false;
            // 
            // cb_BT
            // 
            this.cb_BT.AutoSize = true;
            this.cb_BT.Enabled = false;
            this.cb_BT.Location = new System.Drawing.Point(160, 52);
            this.cb_BT.Name = "cb_BT";
            this.cb_BT.Size = new System.Drawing.Size(72, 16);
            this.cb_BT.TabIndex = 3;
            this.cb_BT.Text = "是否分隔";
            this.cb_BT.UseVisualStyleBackColor = true;
            this.cb_BT.CheckedChanged += new System.EventHandler(this.cb_BT_CheckedChanged);
            // 
            // cmbHolesLayout
            // 
            this.cmbHolesLayout.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbHolesLayout.DropDownHeight = 1;
            this.cmbHolesLayout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHolesLayout.DropDownWidth = 1;
            this.cmbHolesLayout.FormattingEnabled = true;
            this.cmbHolesLayout.Images = this.imlHolesLayout_1;
            this.cmbHolesLayout.IntegralHeight = false;
            this.cmbHolesLayout.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "0",
            "1",
            "2",
            "3",
            "0",
            "1",
            "2",
            "3",
            "0",
            "1",
            "2",
            "3",
            "0",
            "1",
            "2",
            "3",
            "0",
            "1",
            "2",
            "3",
            "0",
            "1",
            "2",
            "3",
            "0",
            "1",
            "2",
            "3",
            "0",
            "1",
            "2",
            "3",
            "0",
            "1",
            "2",
            "3",
            "0",
            "1",
            "2",
            "3",
            "0",
            "1",
            "2",
            "3",
            "0",
            "1",
            "2",
            "3",
            "0",
            "1",
            "2",
            "3",
            "0",
            "1",
            "2",
            "3",
            "0",
            "1",
            "2",
            "3",
            "0",
            "1",
            "2",
            "3",
            "0",
            "1",
            "2",
            "3",
            "0",
            "1",
            "2",
            "3",
            "0",
            "1",
            "2",
            "3"});
            this.cmbHolesLayout.ItemsCountInGroup = 2;
            this.cmbHolesLayout.ItemSize = new System.Drawing.Size(56, 56);
            this.cmbHolesLayout.Location = new System.Drawing.Point(204, 17);
            this.cmbHolesLayout.Name = "cmbHolesLayout";
            this.cmbHolesLayout.Size = new System.Drawing.Size(96, 22);
            this.cmbHolesLayout.SmallImages = this.imlHolesLayout_1_Small;
            this.cmbHolesLayout.TabIndex = 1;
            this.cmbHolesLayout.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // imlHolesLayout_1
            // 
            this.imlHolesLayout_1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlHolesLayout_1.ImageStream")));
            this.imlHolesLayout_1.TransparentColor = System.Drawing.Color.White;
            this.imlHolesLayout_1.Images.SetKeyName(0, "holes_1_top.bmp");
            this.imlHolesLayout_1.Images.SetKeyName(1, "holes_1_bottom.bmp");
            this.imlHolesLayout_1.Images.SetKeyName(2, "holes_1_left.bmp");
            this.imlHolesLayout_1.Images.SetKeyName(3, "holes_1_right.bmp");
            // 
            // imlHolesLayout_1_Small
            // 
            this.imlHolesLayout_1_Small.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlHolesLayout_1_Small.ImageStream")));
            this.imlHolesLayout_1_Small.TransparentColor = System.Drawing.Color.White;
            this.imlHolesLayout_1_Small.Images.SetKeyName(0, "holes_1_top.bmp");
            this.imlHolesLayout_1_Small.Images.SetKeyName(1, "holes_1_bottom.bmp");
            this.imlHolesLayout_1_Small.Images.SetKeyName(2, "holes_1_left.bmp");
            this.imlHolesLayout_1_Small.Images.SetKeyName(3, "holes_1_right.bmp");
            // 
            // nudHoleWidth
            // 
            this.nudHoleWidth.DecimalPlaces = 1;
            this.nudHoleWidth.Location = new System.Drawing.Point(46, 49);
            this.nudHoleWidth.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudHoleWidth.Minimum = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.nudHoleWidth.Name = "nudHoleWidth";
            this.nudHoleWidth.Size = new System.Drawing.Size(56, 21);
            this.nudHoleWidth.TabIndex = 2;
            this.nudHoleWidth.Value = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.nudHoleWidth.Validated += new System.EventHandler(this.NumericUpDown_Validated);
            this.nudHoleWidth.EnabledChanged += new System.EventHandler(this.NumericUpDown_EnabledChanged);
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(113, 49);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(32, 20);
            this.label23.TabIndex = 2;
            this.label23.Text = "毫米";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(0, 49);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(45, 20);
            this.label24.TabIndex = 2;
            this.label24.Text = "宽度：";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbHoleSytles
            // 
            this.cmbHoleSytles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHoleSytles.FormattingEnabled = true;
            this.cmbHoleSytles.Items.AddRange(new object[] {
            "单孔",
            "双孔",
            "4 孔"});
            this.cmbHoleSytles.Location = new System.Drawing.Point(46, 19);
            this.cmbHoleSytles.Name = "cmbHoleSytles";
            this.cmbHoleSytles.Size = new System.Drawing.Size(96, 20);
            this.cmbHoleSytles.TabIndex = 0;
            this.cmbHoleSytles.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(0, 19);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(45, 20);
            this.label18.TabIndex = 2;
            this.label18.Text = "样式：";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(158, 19);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(45, 20);
            this.label25.TabIndex = 2;
            this.label25.Text = "布局：";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rdoHasSpace
            // 
            this.rdoHasSpace.AutoSize = true;
            this.rdoHasSpace.Location = new System.Drawing.Point(14, 298);
            this.rdoHasSpace.Name = "rdoHasSpace";
            this.rdoHasSpace.Size = new System.Drawing.Size(47, 16);
            this.rdoHasSpace.TabIndex = 6;
            this.rdoHasSpace.TabStop = true;
            this.rdoHasSpace.Text = "间距";
            this.rdoHasSpace.UseVisualStyleBackColor = true;
            this.rdoHasSpace.Visible = false;
            this.rdoHasSpace.CheckedChanged += new System.EventHandler(this.RadioBtn_CheckedChanged);
            // 
            // gbxSpace
            // 
            this.gbxSpace.Controls.Add(this.nudSpaceWidth);
            this.gbxSpace.Controls.Add(this.label21);
            this.gbxSpace.Controls.Add(this.label22);
            this.gbxSpace.Location = new System.Drawing.Point(6, 300);
            this.gbxSpace.Name = "gbxSpace";
            this.gbxSpace.Size = new System.Drawing.Size(361, 45);
            this.gbxSpace.TabIndex = 7;
            this.gbxSpace.TabStop = false;
            this.gbxSpace.Visible = false;
            // 
            // nudSpaceWidth
            // 
            this.nudSpaceWidth.DecimalPlaces = 1;
            this.nudSpaceWidth.Location = new System.Drawing.Point(46, 19);
            this.nudSpaceWidth.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudSpaceWidth.Name = "nudSpaceWidth";
            this.nudSpaceWidth.Size = new System.Drawing.Size(56, 21);
            this.nudSpaceWidth.TabIndex = 0;
            this.nudSpaceWidth.Validated += new System.EventHandler(this.NumericUpDown_Validated);
            this.nudSpaceWidth.EnabledChanged += new System.EventHandler(this.NumericUpDown_EnabledChanged);
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(113, 19);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(32, 20);
            this.label21.TabIndex = 2;
            this.label21.Text = "毫米";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(0, 19);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(45, 20);
            this.label22.TabIndex = 2;
            this.label22.Text = "宽度：";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rdoNone
            // 
            this.rdoNone.AutoSize = true;
            this.rdoNone.Location = new System.Drawing.Point(14, 192);
            this.rdoNone.Name = "rdoNone";
            this.rdoNone.Size = new System.Drawing.Size(47, 16);
            this.rdoNone.TabIndex = 6;
            this.rdoNone.TabStop = true;
            this.rdoNone.Text = "全无";
            this.rdoNone.UseVisualStyleBackColor = true;
            this.rdoNone.CheckedChanged += new System.EventHandler(this.RadioBtn_CheckedChanged);
            // 
            // nudWidth
            // 
            this.nudWidth.DecimalPlaces = 1;
            this.nudWidth.Location = new System.Drawing.Point(319, 53);
            this.nudWidth.Maximum = new decimal(new int[] {
            80,
            0,
            0,
            0});
            this.nudWidth.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.nudWidth.Name = "nudWidth";
            this.nudWidth.Size = new System.Drawing.Size(51, 21);
            this.nudWidth.TabIndex = 5;
            this.nudWidth.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.nudWidth.Validated += new System.EventHandler(this.NumericUpDown_Validated);
            // 
            // nudLength
            // 
            this.nudLength.DecimalPlaces = 1;
            this.nudLength.Location = new System.Drawing.Point(217, 54);
            this.nudLength.Maximum = new decimal(new int[] {
            1200,
            0,
            0,
            0});
            this.nudLength.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudLength.Name = "nudLength";
            this.nudLength.Size = new System.Drawing.Size(57, 21);
            this.nudLength.TabIndex = 4;
            this.nudLength.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudLength.Validated += new System.EventHandler(this.NumericUpDown_Validated);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(197, 22);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(56, 23);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "增加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // cmbTypes
            // 
            this.cmbTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTypes.FormattingEnabled = true;
            this.cmbTypes.Items.AddRange(new object[] {
            "连续贴纸",
            "标牌(厚度1.0MM)",
            "标牌(厚度2.0MM)",
            "标牌(厚度3.0MM)",
            "带孔型模切贴纸"});
            this.cmbTypes.Location = new System.Drawing.Point(44, 53);
            this.cmbTypes.Name = "cmbTypes";
            this.cmbTypes.Size = new System.Drawing.Size(124, 20);
            this.cmbTypes.TabIndex = 3;
            this.cmbTypes.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // cmbNames
            // 
            this.cmbNames.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNames.FormattingEnabled = true;
            this.cmbNames.Location = new System.Drawing.Point(16, 23);
            this.cmbNames.Name = "cmbNames";
            this.cmbNames.Size = new System.Drawing.Size(176, 20);
            this.cmbNames.TabIndex = 0;
            this.cmbNames.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(256, 22);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(56, 23);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // label17
            // 
            this.label17.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label17.Location = new System.Drawing.Point(90, 177);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(280, 1);
            this.label17.TabIndex = 3;
            // 
            // label11
            // 
            this.label11.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label11.Location = new System.Drawing.Point(90, 13);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(280, 1);
            this.label11.TabIndex = 3;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(280, 54);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(45, 20);
            this.label15.TabIndex = 2;
            this.label15.Text = "宽度：";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(177, 54);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(45, 20);
            this.label14.TabIndex = 2;
            this.label14.Text = "长度：";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(4, 53);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(45, 20);
            this.label13.TabIndex = 2;
            this.label13.Text = "类型：";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(5, 167);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(78, 20);
            this.label16.TabIndex = 2;
            this.label16.Text = "过孔和间距：";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(3, 3);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(81, 20);
            this.label12.TabIndex = 2;
            this.label12.Text = "大小(毫米)：";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(314, 397);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(233, 397);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // imlHolesLayout_2_Small
            // 
            this.imlHolesLayout_2_Small.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlHolesLayout_2_Small.ImageStream")));
            this.imlHolesLayout_2_Small.TransparentColor = System.Drawing.Color.White;
            this.imlHolesLayout_2_Small.Images.SetKeyName(0, "holes_2_top.bmp");
            this.imlHolesLayout_2_Small.Images.SetKeyName(1, "holes_2_bottom.bmp");
            this.imlHolesLayout_2_Small.Images.SetKeyName(2, "holes_2_left.bmp");
            this.imlHolesLayout_2_Small.Images.SetKeyName(3, "holes_2_right.bmp");
            this.imlHolesLayout_2_Small.Images.SetKeyName(4, "holes_2_tb.bmp");
            this.imlHolesLayout_2_Small.Images.SetKeyName(5, "holes_2_lr.bmp");
            // 
            // imlHolesLayout_4
            // 
            this.imlHolesLayout_4.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlHolesLayout_4.ImageStream")));
            this.imlHolesLayout_4.TransparentColor = System.Drawing.Color.White;
            this.imlHolesLayout_4.Images.SetKeyName(0, "holes_4_tb.bmp");
            this.imlHolesLayout_4.Images.SetKeyName(1, "holes_4_lr.bmp");
            this.imlHolesLayout_4.Images.SetKeyName(2, "holes_4_lrtb.bmp");
            // 
            // imlHolesLayout_4_Small
            // 
            this.imlHolesLayout_4_Small.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlHolesLayout_4_Small.ImageStream")));
            this.imlHolesLayout_4_Small.TransparentColor = System.Drawing.Color.White;
            this.imlHolesLayout_4_Small.Images.SetKeyName(0, "holes_4_tb.bmp");
            this.imlHolesLayout_4_Small.Images.SetKeyName(1, "holes_4_lr.bmp");
            this.imlHolesLayout_4_Small.Images.SetKeyName(2, "holes_4_lrtb.bmp");
            // 
            // imlHolesLayout_2
            // 
            this.imlHolesLayout_2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlHolesLayout_2.ImageStream")));
            this.imlHolesLayout_2.TransparentColor = System.Drawing.Color.White;
            this.imlHolesLayout_2.Images.SetKeyName(0, "holes_2_top.bmp");
            this.imlHolesLayout_2.Images.SetKeyName(1, "holes_2_bottom.bmp");
            this.imlHolesLayout_2.Images.SetKeyName(2, "holes_2_left.bmp");
            this.imlHolesLayout_2.Images.SetKeyName(3, "holes_2_right.bmp");
            this.imlHolesLayout_2.Images.SetKeyName(4, "holes_2_tb.bmp");
            this.imlHolesLayout_2.Images.SetKeyName(5, "holes_2_lr.bmp");
            // 
            // frmPgSetup
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(406, 432);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.tbcPageSetup);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPgSetup";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "材料选项";
            this.Load += new System.EventHandler(this.frmPgSetup_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPgSetup_FormClosing);
            this.tbcPageSetup.ResumeLayout(false);
            this.tbpMargin.ResumeLayout(false);
            this.tbpMargin.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTop)).EndInit();
            this.tbpMaterial.ResumeLayout(false);
            this.tbpMaterial.PerformLayout();
            this.gbxHole.ResumeLayout(false);
            this.gbxHole.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudHoleWidth)).EndInit();
            this.gbxSpace.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudSpaceWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLength)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tbcPageSetup;
        private System.Windows.Forms.TabPage tbpMargin;
        private System.Windows.Forms.TabPage tbpMaterial;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown nudRight;
        private System.Windows.Forms.NumericUpDown nudLeft;
        private System.Windows.Forms.NumericUpDown nudBottom;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown nudTop;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.RadioButton rdoHorizontal;
        private System.Windows.Forms.RadioButton rdoVertical;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.ComboBox cmbNames;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.ComboBox cmbTypes;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.NumericUpDown nudWidth;
        private System.Windows.Forms.NumericUpDown nudLength;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.RadioButton rdoNone;
        private System.Windows.Forms.RadioButton rdoHasHole;
        private System.Windows.Forms.GroupBox gbxHole;
        private System.Windows.Forms.NumericUpDown nudHoleWidth;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.ComboBox cmbHoleSytles;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.RadioButton rdoHasSpace;
        private System.Windows.Forms.GroupBox gbxSpace;
        private System.Windows.Forms.NumericUpDown nudSpaceWidth;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.ImageList imlHolesLayout_1;
        private System.Windows.Forms.ImageList imlHolesLayout_1_Small; 
        private SPControls.ImageComboBox cmbHolesLayout;
        private System.Windows.Forms.ImageList imlHolesLayout_2_Small;
        private System.Windows.Forms.ImageList imlHolesLayout_4;
        private System.Windows.Forms.ImageList imlHolesLayout_4_Small;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.CheckBox chkMultiPage;
        private System.Windows.Forms.NumericUpDown nudCount;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ImageList imlHolesLayout_2;
        private System.Windows.Forms.Label lb_information;
        private System.Windows.Forms.CheckBox cb_BT;
        private System.Windows.Forms.Button bt_reset;
    }
}
