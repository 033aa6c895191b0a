namespace SP_Editor
{
    partial class frmFindReplace
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tbcMain = new System.Windows.Forms.TabControl();
            this.tbpFind = new System.Windows.Forms.TabPage();
            this.btnFind = new System.Windows.Forms.Button();
            this.gbxFindFind = new System.Windows.Forms.GroupBox();
            this.chkFindFullText = new System.Windows.Forms.CheckBox();
            this.chkFindUL = new System.Windows.Forms.CheckBox();
            this.cmbFindRange = new System.Windows.Forms.ComboBox();
            this.tbxFindFind = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tbpReplace = new System.Windows.Forms.TabPage();
            this.btnReplaceFind = new System.Windows.Forms.Button();
            this.btnReplaceAll = new System.Windows.Forms.Button();
            this.btnReplaceReplace = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkReplaceFullText = new System.Windows.Forms.CheckBox();
            this.chkReplaceUL = new System.Windows.Forms.CheckBox();
            this.cmbReplaceRange = new System.Windows.Forms.ComboBox();
            this.tbxReplaceReplace = new System.Windows.Forms.TextBox();
            this.tbxReplaceFind = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tbcMain.SuspendLayout();
            this.tbpFind.SuspendLayout();
            this.gbxFindFind.SuspendLayout();
            this.tbpReplace.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbcMain
            // 
            this.tbcMain.Controls.Add(this.tbpFind);
            this.tbcMain.Controls.Add(this.tbpReplace);
            this.tbcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbcMain.Location = new System.Drawing.Point(0, 0);
            this.tbcMain.Name = "tbcMain";
            this.tbcMain.SelectedIndex = 0;
            this.tbcMain.Size = new System.Drawing.Size(495, 326);
            this.tbcMain.TabIndex = 0;
            this.tbcMain.Resize += new System.EventHandler(this.tbcMain_Resize);
            this.tbcMain.SelectedIndexChanged += new System.EventHandler(this.tbcMain_SelectedIndexChanged);
            // 
            // tbpFind
            // 
            this.tbpFind.Controls.Add(this.btnFind);
            this.tbpFind.Controls.Add(this.gbxFindFind);
            this.tbpFind.Controls.Add(this.cmbFindRange);
            this.tbpFind.Controls.Add(this.tbxFindFind);
            this.tbpFind.Controls.Add(this.label2);
            this.tbpFind.Controls.Add(this.label1);
            this.tbpFind.Location = new System.Drawing.Point(4, 21);
            this.tbpFind.Name = "tbpFind";
            this.tbpFind.Padding = new System.Windows.Forms.Padding(3);
            this.tbpFind.Size = new System.Drawing.Size(487, 301);
            this.tbpFind.TabIndex = 0;
            this.tbpFind.Text = "  查找  ";
            this.tbpFind.UseVisualStyleBackColor = true;
            // 
            // btnFind
            // 
            this.btnFind.Location = new System.Drawing.Point(380, 171);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(98, 23);
            this.btnFind.TabIndex = 2;
            this.btnFind.Text = "查找(&F)";
            this.btnFind.UseVisualStyleBackColor = true;
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // gbxFindFind
            // 
            this.gbxFindFind.Controls.Add(this.chkFindFullText);
            this.gbxFindFind.Controls.Add(this.chkFindUL);
            this.gbxFindFind.Location = new System.Drawing.Point(5, 95);
            this.gbxFindFind.Name = "gbxFindFind";
            this.gbxFindFind.Size = new System.Drawing.Size(473, 70);
            this.gbxFindFind.TabIndex = 3;
            this.gbxFindFind.TabStop = false;
            this.gbxFindFind.Text = "查找选项：";
            // 
            // chkFindFullText
            // 
            this.chkFindFullText.AutoSize = true;
            this.chkFindFullText.Location = new System.Drawing.Point(12, 42);
            this.chkFindFullText.Name = "chkFindFullText";
            this.chkFindFullText.Size = new System.Drawing.Size(90, 16);
            this.chkFindFullText.TabIndex = 1;
            this.chkFindFullText.Text = "全字匹配(&F)";
            this.chkFindFullText.UseVisualStyleBackColor = true;
            // 
            // chkFindUL
            // 
            this.chkFindUL.AutoSize = true;
            this.chkFindUL.Location = new System.Drawing.Point(12, 20);
            this.chkFindUL.Name = "chkFindUL";
            this.chkFindUL.Size = new System.Drawing.Size(102, 16);
            this.chkFindUL.TabIndex = 0;
            this.chkFindUL.Text = "大小写匹配(&U)";
            this.chkFindUL.UseVisualStyleBackColor = true;
            // 
            // cmbFindRange
            // 
            this.cmbFindRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFindRange.FormattingEnabled = true;
            this.cmbFindRange.Items.AddRange(new object[] {
            "当前页",
            "整个文档"});
            this.cmbFindRange.Location = new System.Drawing.Point(5, 67);
            this.cmbFindRange.Name = "cmbFindRange";
            this.cmbFindRange.Size = new System.Drawing.Size(473, 20);
            this.cmbFindRange.TabIndex = 1;
            // 
            // tbxFindFind
            // 
            this.tbxFindFind.Location = new System.Drawing.Point(5, 24);
            this.tbxFindFind.Name = "tbxFindFind";
            this.tbxFindFind.Size = new System.Drawing.Size(473, 21);
            this.tbxFindFind.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label2.Location = new System.Drawing.Point(5, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 16);
            this.label2.TabIndex = 0;
            this.label2.Text = "查找范围：";
            // 
            // label1
            // 
            this.label1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.Location = new System.Drawing.Point(5, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "查找内容：";
            // 
            // tbpReplace
            // 
            this.tbpReplace.Controls.Add(this.btnReplaceFind);
            this.tbpReplace.Controls.Add(this.btnReplaceAll);
            this.tbpReplace.Controls.Add(this.btnReplaceReplace);
            this.tbpReplace.Controls.Add(this.groupBox1);
            this.tbpReplace.Controls.Add(this.cmbReplaceRange);
            this.tbpReplace.Controls.Add(this.tbxReplaceReplace);
            this.tbpReplace.Controls.Add(this.tbxReplaceFind);
            this.tbpReplace.Controls.Add(this.label3);
            this.tbpReplace.Controls.Add(this.label5);
            this.tbpReplace.Controls.Add(this.label4);
            this.tbpReplace.Location = new System.Drawing.Point(4, 21);
            this.tbpReplace.Name = "tbpReplace";
            this.tbpReplace.Padding = new System.Windows.Forms.Padding(3);
            this.tbpReplace.Size = new System.Drawing.Size(487, 301);
            this.tbpReplace.TabIndex = 1;
            this.tbpReplace.Text = "  替换  ";
            this.tbpReplace.UseVisualStyleBackColor = true;
            // 
            // btnReplaceFind
            // 
            this.btnReplaceFind.Location = new System.Drawing.Point(276, 214);
            this.btnReplaceFind.Name = "btnReplaceFind";
            this.btnReplaceFind.Size = new System.Drawing.Size(98, 23);
            this.btnReplaceFind.TabIndex = 4;
            this.btnReplaceFind.Text = "查找下一个(&F)";
            this.btnReplaceFind.UseVisualStyleBackColor = true;
            this.btnReplaceFind.Click += new System.EventHandler(this.btnReplaceFind_Click);
            // 
            // btnReplaceAll
            // 
            this.btnReplaceAll.Location = new System.Drawing.Point(380, 243);
            this.btnReplaceAll.Name = "btnReplaceAll";
            this.btnReplaceAll.Size = new System.Drawing.Size(98, 23);
            this.btnReplaceAll.TabIndex = 5;
            this.btnReplaceAll.Text = "全部替换(&A)";
            this.btnReplaceAll.UseVisualStyleBackColor = true;
            this.btnReplaceAll.Click += new System.EventHandler(this.btnReplaceAll_Click);
            // 
            // btnReplaceReplace
            // 
            this.btnReplaceReplace.Location = new System.Drawing.Point(380, 214);
            this.btnReplaceReplace.Name = "btnReplaceReplace";
            this.btnReplaceReplace.Size = new System.Drawing.Size(98, 23);
            this.btnReplaceReplace.TabIndex = 3;
            this.btnReplaceReplace.Text = "替换(&R)";
            this.btnReplaceReplace.UseVisualStyleBackColor = true;
            this.btnReplaceReplace.Click += new System.EventHandler(this.btnReplaceReplace_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkReplaceFullText);
            this.groupBox1.Controls.Add(this.chkReplaceUL);
            this.groupBox1.Location = new System.Drawing.Point(5, 138);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(473, 70);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "查找选项：";
            // 
            // chkReplaceFullText
            // 
            this.chkReplaceFullText.AutoSize = true;
            this.chkReplaceFullText.Location = new System.Drawing.Point(12, 42);
            this.chkReplaceFullText.Name = "chkReplaceFullText";
            this.chkReplaceFullText.Size = new System.Drawing.Size(90, 16);
            this.chkReplaceFullText.TabIndex = 1;
            this.chkReplaceFullText.Text = "全字匹配(&F)";
            this.chkReplaceFullText.UseVisualStyleBackColor = true;
            // 
            // chkReplaceUL
            // 
            this.chkReplaceUL.AutoSize = true;
            this.chkReplaceUL.Location = new System.Drawing.Point(12, 20);
            this.chkReplaceUL.Name = "chkReplaceUL";
            this.chkReplaceUL.Size = new System.Drawing.Size(102, 16);
            this.chkReplaceUL.TabIndex = 0;
            this.chkReplaceUL.Text = "大小写匹配(&U)";
            this.chkReplaceUL.UseVisualStyleBackColor = true;
            // 
            // cmbReplaceRange
            // 
            this.cmbReplaceRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReplaceRange.FormattingEnabled = true;
            this.cmbReplaceRange.Items.AddRange(new object[] {
            "当前页",
            "整个文档"});
            this.cmbReplaceRange.Location = new System.Drawing.Point(5, 110);
            this.cmbReplaceRange.Name = "cmbReplaceRange";
            this.cmbReplaceRange.Size = new System.Drawing.Size(473, 20);
            this.cmbReplaceRange.TabIndex = 2;
            // 
            // tbxReplaceReplace
            // 
            this.tbxReplaceReplace.Location = new System.Drawing.Point(5, 67);
            this.tbxReplaceReplace.Name = "tbxReplaceReplace";
            this.tbxReplaceReplace.Size = new System.Drawing.Size(473, 21);
            this.tbxReplaceReplace.TabIndex = 1;
            // 
            // tbxReplaceFind
            // 
            this.tbxReplaceFind.Location = new System.Drawing.Point(5, 24);
            this.tbxReplaceFind.Name = "tbxReplaceFind";
            this.tbxReplaceFind.Size = new System.Drawing.Size(473, 21);
            this.tbxReplaceFind.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label3.Location = new System.Drawing.Point(5, 91);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 16);
            this.label3.TabIndex = 5;
            this.label3.Text = "查找范围：";
            // 
            // label5
            // 
            this.label5.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label5.Location = new System.Drawing.Point(5, 48);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 16);
            this.label5.TabIndex = 6;
            this.label5.Text = "替换为：";
            // 
            // label4
            // 
            this.label4.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label4.Location = new System.Drawing.Point(5, 5);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 16);
            this.label4.TabIndex = 6;
            this.label4.Text = "查找内容：";
            // 
            // frmFindReplace
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(495, 326);
            this.Controls.Add(this.tbcMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFindReplace";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "查找和替换";
            this.Load += new System.EventHandler(this.frmFindReplace_Load);
            this.Activated += new System.EventHandler(this.frmFindReplace_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmFindReplace_FormClosing);
            this.tbcMain.ResumeLayout(false);
            this.tbpFind.ResumeLayout(false);
            this.tbpFind.PerformLayout();
            this.gbxFindFind.ResumeLayout(false);
            this.gbxFindFind.PerformLayout();
            this.tbpReplace.ResumeLayout(false);
            this.tbpReplace.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tbcMain;
        private System.Windows.Forms.TabPage tbpFind;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage tbpReplace;
        private System.Windows.Forms.ComboBox cmbFindRange;
        private System.Windows.Forms.TextBox tbxFindFind;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnFind;
        private System.Windows.Forms.GroupBox gbxFindFind;
        private System.Windows.Forms.CheckBox chkFindFullText;
        private System.Windows.Forms.CheckBox chkFindUL;
        private System.Windows.Forms.Button btnReplaceReplace;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chkReplaceFullText;
        private System.Windows.Forms.CheckBox chkReplaceUL;
        private System.Windows.Forms.ComboBox cmbReplaceRange;
        private System.Windows.Forms.TextBox tbxReplaceReplace;
        private System.Windows.Forms.TextBox tbxReplaceFind;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnReplaceFind;
        private System.Windows.Forms.Button btnReplaceAll;
    }
}
