/*
 * Builds a binary printer file from the designed pages and their page setup, and drives it from a
 * small dialog. The caller sets Data and PageSetup before the form loads. Load enables table
 * export only when some page holds a table. OK checks the path, then Export runs. Export first
 * builds the header with InnitFc, which also gives the printable dot area. It then appends text,
 * barcode and serial-number line records, or a 3×3 table grid, into the header's shared text
 * buffer, advancing used_memory and recording each page's start offset.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;
using System.IO;
using MyGraphics;
using PageSetup;

namespace SP_Editor
{
    /// <summary>
    /// Modal export dialog whose state flows one way: the Data and PageSetup setters fill the
    /// private fields, Load and the radio handlers set which options are enabled, and btnOK_Click
    /// calls Export, which reads both fields and the checkbox states.
    /// </summary>
    public class frmExport : System.Windows.Forms.Form
    {

        /// <summary>
        /// Height of one output line, compared against the printable height as (iLine + 1) * 53.
        /// For example, a printable height of 800 allows 15 lines, since 15 * 53 = 795 but 16 * 53
        /// = 848.
        /// </summary>
        private int LINE_DISTANCE_HIGHT = 53;
        /// <summary>
        /// Width charged for a character whose code needs more than one byte. A single-byte
        /// character is charged half, 24.96.
        /// </summary>
        private float CHARACTER_WIDTH = 49.92f;  //单字符
        /// <summary>
        /// Written into word_high of every RowHead produced in text mode.
        /// </summary>
        private byte FONT_SIZE = 12;
        /// <summary>
        /// Sequence of GPageItem, each holding GraphicsItems. Load and Export enumerate it, so it
        /// must be set before the form is shown; a null list throws on the first foreach.
        /// </summary>
        private System.Collections.ArrayList _aData;
        private PageSetup.PGDatas _pgSetup;
        /// <summary>
        /// Write-only; there is no getter, so the list can only be read back through the private
        /// field.
        /// </summary>
        public System.Collections.ArrayList Data
        {
            set{_aData = value;}
        }
        /// <summary>
        /// Write-only; InnitFc and Export read the material, margin, hole and direction settings
        /// from it.
        /// </summary>
        public PageSetup.PGDatas PageSetup
        {
            set { _pgSetup = value; }
        }
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnPath;
        private System.Windows.Forms.TextBox tbxPath;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rdoGrid;
        private System.Windows.Forms.RadioButton rdoText;
        private System.Windows.Forms.CheckBox chkAllGrid;
        private System.Windows.Forms.CheckBox chkAllText;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.SaveFileDialog saveExport;
        private ProgressBar progressBar1;
        private CheckBox chkNoEmpty;

        public frmExport()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        #region 加载
        /// <summary>
        /// Scans pages until the first Table item is found; the inner break only leaves the item
        /// loop, so the outer check is needed to stop the page loop too. rdoGrid stays disabled
        /// when no table exists, so text mode is then the only choice.
        /// </summary>
        private void frmExport_Load(object sender, System.EventArgs e)
        {
            bool hasgrid = false;
            foreach (GPageItem pItem in _aData)
            {
                foreach (GBase gItem in pItem.GraphicsItems)
                {
                    if (gItem.ObjectID == MyGraphics.ObjectIDs.Table)
                    {
                        hasgrid = true;
                        break;
                    }
                }
                if (hasgrid)
                {
                    break;
                }
            }
            if (hasgrid)
            {
                rdoGrid.Enabled = true;
            }
        }
        #endregion

        #region 页面事件
        /// <summary>
        /// Ties chkAllText to text mode; the checkbox keeps its checked state while disabled, and
        /// Export reads it only in the text branch.
        /// </summary>
        private void rdoText_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rdoText.Checked)
            {
                chkAllText.Enabled = true;
                return;
            }
            chkAllText.Enabled = false;
        }

        /// <summary>
        /// Same pairing for grid mode; chkAllGrid starts disabled and is enabled only once rdoGrid
        /// is checked.
        /// </summary>
        private void rdoGrid_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rdoGrid.Checked)
            {
                chkAllGrid.Enabled = true;
                return;
            }
            chkAllGrid.Enabled = false;
        }

        /// <summary>
        /// Only a confirmed dialog replaces the path; cancelling leaves the typed text as it is.
        /// </summary>
        private void btnPath_Click(object sender, System.EventArgs e)
        {
            if (saveExport.ShowDialog(this) == DialogResult.OK)
            {
                tbxPath.Text = saveExport.FileName;
            }
        }

        /// <summary>
        /// Locks the inputs while an export runs so a second click cannot start another export;
        /// every early return in btnOK_Click re-enables them.
        /// </summary>
        private void EnableItems(bool b)
        {
            groupBox1.Enabled = b;
            tbxPath.Enabled = b;
            btnPath.Enabled = b;
            btnOK.Enabled = b;
            btnCancel.Enabled = b;
        }
        /// <summary>
        /// Validates the path in two steps before exporting: an empty string is rejected, then
        /// File.Create is tried to prove the path can be written. The form closes after any export
        /// attempt, whether or not it succeeded.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            EnableItems(false);
            if (tbxPath.Text == "")
            {
                MessageBox.Show(this, "保存路径不能为空！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                EnableItems(true);
                tbxPath.Focus();
                return;
            }
            try
            {
                // Creating and immediately closing the file leaves an empty file behind; Export
                // later overwrites it with File.Create.
                FileStream fsTemp = System.IO.File.Create(tbxPath.Text);
                fsTemp.Close();
            }
            catch
            {
                MessageBox.Show(this, "保存路径输入有误，请重新输入！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                EnableItems(true);
                tbxPath.Focus();
                tbxPath.SelectAll();
                return;
            }
            // Export returns false when no page was counted or the write failed. The placeholder
            // file is then deleted, so no empty export remains.
            if (!Export(tbxPath.Text))
            {
                MessageBox.Show(this, "未导出任何数据！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                System.IO.File.Delete(tbxPath.Text);
            }
            else
            {
                MessageBox.Show(this, "导出成功！", "信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            Close();
        }
        #endregion

        #region 导出实现
        /// <summary>
        /// Builds the file header from _pgSetup: material code, size, margins scaled by 11.8, the
        /// printable dot area, and hole placement. Hole widths are moved out of the printable area
        /// into the margins.
        /// </summary>
        private FileContent InnitFc()
        {
            FileContent fc = FileContent.NewFile();
            // Maps the five material types to codes 1 to 5. Any other value leaves material_type
            // at whatever FileContent.NewFile set.
            switch (_pgSetup.MaterialType)
            {
                case MaterialTypes.ContinuumLabel:
                    fc.material_type = 1;
                    break;
                case MaterialTypes.Plate_1MM:
                    fc.material_type = 2;
                    break;
                case MaterialTypes.Plate_2MM:
                    fc.material_type = 3;
                    break;
                case MaterialTypes.Plate_3MM:		//5号针
                    fc.material_type = 4;
                    break;
                case MaterialTypes.GapLabel_Hole:
                    fc.material_type = 5;
                    break;
            }
            // Length goes to material_length and Width to material_high; Export swaps the derived
            // dot sizes again when PageDirection is false.
            fc.material_length = (ushort)(_pgSetup.PageSize.Length);
            fc.material_high = (ushort)(_pgSetup.PageSize.Width);
            fc.material_deep = 1;
            // Margins are scaled and truncated by the ushort cast. For example, a 5.5 margin gives
            // 64.9, stored as 64.
            fc.left_margin = (ushort)(_pgSetup.PageMargin.fLeft * 11.8);
            fc.right_margin = (ushort)(_pgSetup.PageMargin.fRight * 11.8);
            fc.up_margin = (ushort)(_pgSetup.PageMargin.fTop * 11.8);
            fc.down_margin = (ushort)(_pgSetup.PageMargin.fBottom * 11.8);
            // The + 0.5 rounds the scaled size to the nearest whole number before the margins are
            // taken off. For example, a length of 100 with left and right margins of 5 gives
            // 1180.5 - 59 - 59 = 1062.5, stored as 1062.
            fc.dot_length = (ushort)(fc.material_length * 11.8f + 0.5f - fc.left_margin - fc.right_margin);
            fc.dot_high = (ushort)(fc.material_high * 11.8f + 0.5f - fc.up_margin - fc.down_margin);

            // Without holes, hole_quantity and hole_pos keep their NewFile values and the margins
            // stay as computed above.
            if (_pgSetup.HasHoleOrSpace)
            {
                switch (_pgSetup.HoleStyle)
                {
                    case HoleStyles.Single:
                        fc.hole_quantity = 1;
                        break;
                    case HoleStyles.Double:
                        fc.hole_quantity = 2;
                        break;
                    case HoleStyles.Four:
                        fc.hole_quantity = 4;
                        break;
                }
                //孔宽=间距
                ushort w = (ushort)(_pgSetup.HoleOrSpaceWidth * 11.8f);
                // Each layout widens the margin on the hole side by w and shrinks the printable
                // dots by the same amount. For example, a hole width of 3 gives w = 35, so a hole
                // on the left turns a 59 left margin into 94 and dot_length 1062 into 1027.
                switch (_pgSetup.HoleLayout)
                {
                    case HoleLayouts.Left:
                        fc.hole_pos = 0;
                        fc.left_margin += w;
                        fc.dot_length -= w;
                        break;
                    case HoleLayouts.Right:
                        fc.hole_pos = 1;
                        fc.right_margin += w;
                        fc.dot_length -= w;
                        break;
                    case HoleLayouts.Top:
                        fc.hole_pos = 2;
                        fc.up_margin += w;
                        fc.dot_high -= w;
                        break;
                    case HoleLayouts.Bottom:
                        fc.hole_pos = 3;
                        fc.down_margin += w;
                        fc.dot_high -= w;
                        break;
                    // When both sides have holes, both margins grow and dot_length loses 2 * w.
                    // With four holes, hole_pos is rewritten from 4 to 0.
                    case HoleLayouts.LeftRight:
                        fc.hole_pos = 4;
                        if (fc.hole_quantity == 4)
                        {
                            fc.hole_pos = 0;
                        }
                        fc.left_margin += w;
                        fc.right_margin += w;
                        fc.dot_length -= (ushort)(w * 2);
                        break;
                    // Same as the left-right case but vertical; with four holes, hole_pos becomes
                    // 1 instead of 5.
                    case HoleLayouts.TopBottom:
                        fc.hole_pos = 5;
                        if (fc.hole_quantity == 4)
                        {
                            fc.hole_pos = 1;
                        }
                        fc.down_margin += w;
                        fc.up_margin += w;
                        fc.dot_high -= (ushort)(w * 2);
                        break;
                    // Corner holes reserve w on all four sides, so each printable dimension loses
                    // 2 * w.
                    case HoleLayouts.TBLR:
                        fc.hole_pos = 2;
                        fc.left_margin += w;
                        fc.right_margin += w;
                        fc.dot_length -= (ushort)(w * 2);
                        fc.down_margin += w;
                        fc.up_margin += w;
                        fc.dot_high -= (ushort)(w * 2);
                        break;
                }
            }
            fc.align = 0; //左对齐

            return fc;
        }

        /// <summary>
        /// Encodes in the printer's code page 936 (GBK) through an Encoder. The buffer
        /// allows 3 bytes per char, and only the iByte bytes actually produced are copied out, so
        /// the result is exactly as long as the encoded text.
        /// </summary>
        private byte[] StringToBytes(string str)
        {
            byte[] b = new byte[str.Length * 3];

            int iByte;
            int iChar;
            bool bComplted;
            System.Text.Encoder encoder = System.Text.Encoding.GetEncoding(936).GetEncoder();
            encoder.Convert(str.ToCharArray(), 0, str.Length, b, 0, b.Length, false, out iChar, out iByte, out bComplted);

            byte[] bn = new byte[iByte];
            System.Array.Copy(b, bn, iByte);

            return bn;
        }

        /// <summary>
        /// Fills fc.text with one block of records per page and counts the pages in iPage. It then
        /// writes the header and used text bytes to sPath. It returns true only when at least one
        /// page was counted and the write did not throw.
        /// </summary>
        private bool Export(string sPath)
        {
            FileContent fc = InnitFc();                //表头
            // sfMT is the printable area in the same units as LINE_DISTANCE_HIGHT and
            // CHARACTER_WIDTH. When PageDirection is false, length and height trade places, so the
            // line and width checks follow the page orientation.
            SizeF sfMT = new SizeF(fc.dot_length, fc.dot_high);
            if (!_pgSetup.PageDirection)
            {
                sfMT = new SizeF(fc.dot_high, fc.dot_length);
            }

            int iPage = 0;
            int iLine = 0;
            float fWidth = 0;
            bool bExceed = true;
            // Set when the row being collected must be flushed, either because the next character
            // would pass the width or because a newline was reached.
            bool bChange = false;
            progressBar1.Visible = true;
            progressBar1.Maximum = _aData.Count;
            progressBar1.Value = 0;
            
            #region 逐条读取数据
            if (rdoText.Checked)
            {
                #region 文本
                fc.sheet = 0x00;
                foreach (GPageItem pItem in _aData)
                {
                    // Each page's records start at the current write offset. A page that is
                    // skipped as empty does not advance iPage, so the next page overwrites this
                    // slot with its own offset.
                    fc.page_addr[iPage] = fc.used_memory;
                    bExceed = true;
                    iLine = 0;
                    foreach (GBase gItem in pItem.GraphicsItems)
                    {
                        // Stops taking items once another line would pass the printable height.
                        // Items left on the page are dropped.
                        if ((iLine + 1) * LINE_DISTANCE_HIGHT > sfMT.Height)
                        {
                            break;
                        }
                        if (gItem.ObjectID == MyGraphics.ObjectIDs.Text)
                        {
                            if (bExceed || chkAllText.Checked)
                            {
                                bChange = false;
                                fWidth = 0;
                                List<byte> lstByte = new List<byte>();
                                GText gtText = (GText)gItem;
                                string str = gtText.ToString();
                                for (int i = 0; i < str.Length; i++)
                                {
                                    if ((iLine + 1) * LINE_DISTANCE_HIGHT > sfMT.Height)
                                    {
                                        #region 页面超宽
                                        break;
                                        #endregion
                                    }
                                    // BitConverter gives the char's two bytes. A zero in index 1
                                    // means the code is below 256 and fits in one byte; other
                                    // characters go through StringToBytes.
                                    byte[] bCodes = BitConverter.GetBytes(str[i]);
                                    if (bCodes[1] == 0)//单字节
                                    {
                                        // A single-byte character costs half a width. For example,
                                        // with a printable width of 600, 24 such characters use
                                        // 599.04 and the 25th would need 624, so the row is
                                        // flushed before it.
                                        if (fWidth + CHARACTER_WIDTH / 2 > sfMT.Width)
                                        {
                                            #region 超宽
                                            bChange = true;
                                            #endregion
                                        }
                                        else if (bCodes[0] == 0x0A)
                                        {
                                            #region 换行
                                            bChange = true;
                                            #endregion
                                        }
                                        else
                                        {
                                            lstByte.Add(bCodes[0]);
                                            fWidth += CHARACTER_WIDTH / 2;
                                        }
                                    }
                                    else
                                    {
                                        // A multi-byte character is charged the full 49.92; the
                                        // character that overflows is not added to the row.
                                        if (fWidth + CHARACTER_WIDTH > sfMT.Width)
                                        {
                                            #region 超宽
                                            bChange = true;
                                            #endregion
                                        }
                                        else
                                        {
                                            lstByte.AddRange(StringToBytes(((char)str[i]).ToString()));
                                            fWidth += CHARACTER_WIDTH;
                                        }
                                    }
                                    // A row record is written when a flush is pending or the last
                                    // character has been read. The record is 5 RowHead bytes, the
                                    // collected character bytes, then 0x0A.
                                    if (bChange || i == str.Length - 1)
                                    {
                                        #region 一行
                                        RowHead rh = new RowHead();
                                        // data_len is set to the character byte count plus 6. Only
                                        // the first 5 bytes of RowHead.ToByteArray are copied into
                                        // the buffer.
                                        rh.data_len = (ushort)(lstByte.Count + 6);
                                        rh.word_high = FONT_SIZE;
                                        rh.word_state = 1;
                                        System.Array.Copy(rh.ToByteArray(), 0, fc.text, fc.used_memory, 5);
                                        fc.used_memory += 5;

                                        System.Array.Copy(lstByte.ToArray(), 0, fc.text, fc.used_memory, lstByte.Count);
                                        fc.used_memory += (ushort)(lstByte.Count);
                                        fc.text[fc.used_memory] = 0x0A; //增加\n，以便打印机换行
                                        fc.used_memory += 1;

                                        fWidth = 0;
                                        iLine++;
                                        lstByte.Clear();
                                        bChange = false;
                                        if (i == str.Length - 1)
                                        {
                                            break;
                                        }
                                        // Continues after the next newline at or after i. On a
                                        // newline flush IndexOf finds i itself, so the loop's i++
                                        // steps just past it. On a width flush, the rest of that
                                        // source line is dropped and printing resumes at the
                                        // following line. With no further newline, the text item
                                        // ends.
                                        i = str.IndexOf('\n', i);
                                        if (i < 0)
                                        {
                                            break;
                                        }
                                        #endregion
                                    }
                                }
                            }
                        }
                        else if (gItem.ObjectID == MyGraphics.ObjectIDs.BarCode)
                        {
                            #region 条码
                            // A barcode needs a free line like text does. If the page is full, the
                            // item loop stops here.
                            if ((iLine + 1) * LINE_DISTANCE_HIGHT > sfMT.Height)
                            {
                                break;
                            }
                            BarCode bc = (BarCode)gItem;
                            // Only Code128 and Code39 barcodes with at most 128 characters, whose
                            // scaled width fits the remaining row, are exported. Any other barcode
                            // is skipped without using a line.
                            if ((bc.Symbology == BarCodeSet.BarCodeSymbology.Code128 || bc.Symbology == BarCodeSet.BarCodeSymbology.Code39)
                                && bc.DisplayText.Length <= 128 && !(fWidth + bc.Width * 2.95f > sfMT.Width))
                            {
                                BarCodeStr bcs = BarCodeStr.NewBarCode();
                                if (bc.Symbology == BarCodeSet.BarCodeSymbology.Code128)
                                {
                                    bcs.protcol = 0x00;
                                }
                                else if (bc.Symbology == BarCodeSet.BarCodeSymbology.Code39)
                                {
                                    bcs.protcol = 0x01;
                                }
                                bcs.scal = 0;
                                bcs.width = 0x01;
                                bcs.crc_bit = (byte)(bc.CalcCheckSum ? 0x01 : 0x00);
                                if (!bc.ShowText)
                                {
                                    bcs.dis = 0;
                                }
                                else
                                {
                                    switch (bc.TextAlignment)
                                    {
                                        case BarCodeSet.TextAlignment.Bottom:
                                            bcs.dis = 2;
                                            break;
                                        case BarCodeSet.TextAlignment.Top:
                                            bcs.dis = 3;
                                            break;
                                        case BarCodeSet.TextAlignment.Middle:
                                            bcs.dis = 4;
                                            break;
                                        default:
                                            bcs.dis = 1;
                                            break;
                                    }
                                }
                                // The barcode's width is scaled by 2.95 and truncated. For
                                // example, a width of 100 gives 295.
                                bcs.dot_len = (ushort)(bc.Width * 2.95f);
                                fWidth += bcs.dot_len;
                                bcs.data_len = (byte)bc.DisplayText.Length;
                                // Only the low byte of each character is stored in the barcode
                                // buffer.
                                for (int i = 0; i < bc.DisplayText.Length; i++)
                                {
                                    byte[] bcal = BitConverter.GetBytes(bc.DisplayText[i]);
                                    bcs.buf[i] = bcal[0];
                                }
                                // The barcode record is 5 RowHead bytes, a 4 marker, a length
                                // byte, the first n + 8 bytes of the barcode struct, the length
                                // byte again, a 5 marker, then 0x0A, where n is the text length.
                                // For n = 10 that is 28 bytes, with data_len = 22.
                                RowHead rh = new RowHead();
                                rh.data_len = (ushort)(bc.DisplayText.Length + 8 + 4);
                                rh.word_high = FONT_SIZE;
                                rh.word_state = 1;
                                System.Array.Copy(rh.ToByteArray(), 0, fc.text, fc.used_memory, 5);
                                fc.used_memory += 5;
                                fc.text[fc.used_memory] = 4;
                                fc.used_memory += 1;
                                fc.text[fc.used_memory] = (byte)(bc.DisplayText.Length + 8);
                                fc.used_memory += 1;
                                System.Array.Copy(bcs.ToByteArray(), 0, fc.text, fc.used_memory, bc.DisplayText.Length + 8);
                                fc.used_memory += (ushort)(bc.DisplayText.Length + 8);
                                fc.text[fc.used_memory] = (byte)(bc.DisplayText.Length + 8);
                                fc.used_memory += 1;
                                fc.text[fc.used_memory] = 5;
                                fc.used_memory += 1;
                                fc.text[fc.used_memory] = 0x0A;
                                fc.used_memory += 1;

                                fWidth = 0;
                                iLine++;
                            }
                            #endregion
                        }
                        else if (gItem.ObjectID == MyGraphics.ObjectIDs.SerialNumber)
                        {
                            #region 流水
                            // Serial numbers are written without the line-fit check used for text
                            // and barcodes, so they still append a record and count a line when
                            // the page is full.
                            SerialNumber sn = (SerialNumber)gItem;
                            SNStr sns = SNStr.NewSN();
                            sns.data_len = (byte)sn.Text.Length;
                            sns.state = (byte)(sn.AllChangeable ? 0x00 : 0x01);
                            sns.start = (byte)sn.StartIndex;
                            sns.end = (byte)sn.EndIndex;
                            // Copies as many encoded bytes as the text has characters. For
                            // single-byte text, that is exactly the whole encoded text.
                            System.Array.Copy(StringToBytes(sn.Text), sns.buf, sn.Text.Length);
                            byte[] bcal = sns.ToByteArray();
                            RowHead rh = new RowHead();
                            // The serial record mirrors the barcode layout, using markers 6 and 7
                            // around the serialized SNStr, whose full length is taken from its
                            // byte array.
                            rh.data_len = (ushort)(bcal.Length + 4);
                            rh.word_high = FONT_SIZE;
                            rh.word_state = 1;
                            System.Array.Copy(rh.ToByteArray(), 0, fc.text, fc.used_memory, 5);
                            fc.used_memory += 5;
                            fc.text[fc.used_memory] = 6;
                            fc.used_memory += 1;
                            fc.text[fc.used_memory] = (byte)bcal.Length;
                            fc.used_memory += 1;
                            System.Array.Copy(bcal, 0, fc.text, fc.used_memory, bcal.Length);
                            fc.used_memory += (ushort)(bcal.Length);
                            fc.text[fc.used_memory] = (byte)bcal.Length;
                            fc.used_memory += 1;
                            fc.text[fc.used_memory] = 7;
                            fc.used_memory += 1;
                            fc.text[fc.used_memory] = 0x0A;
                            fc.used_memory += 1;

                            fWidth = 0;
                            iLine++;
                            #endregion
                        }
                    }
                    // A page with at least one written line always counts. An empty page counts
                    // only when chkNoEmpty is cleared, so empty pages are removed by default.
                    if (iLine != 0)
                    {
                        iPage++;
                    }
                    else if (iLine == 0 && !chkNoEmpty.Checked)
                    {
                        iPage++;
                    }
                    progressBar1.Value += 1;
                }
                #endregion
            }
            else
            {
                #region 列表
                // Each of the three columns gets a third of the printable width less 16. For
                // example, a width of 1000 gives iW = 984 / 3 = 328.
                int iW = (int)((sfMT.Width - 12 - 4) / 3);
                fc.sheet = 0x01;
                fc.sheet_high = (ushort)(sfMT.Height / 3);
                fc.sheet_length = (ushort)(iW);
                fc.sheet_line = 3;
                fc.sheet_row = 3;

                // Every exported table starts with the first 4 bytes of this shared TableHead,
                // which uses a word height of 24 instead of FONT_SIZE.
                TableHead mb = new TableHead();
                mb.word_high = 24;
                mb.word_state = 1;
                int iAll = 0;
                // Unlike text mode, every page advances iPage whether or not a table was written,
                // so chkNoEmpty has no effect here.
                foreach (GPageItem pItem in _aData)
                {
                    fc.page_addr[iPage] = fc.used_memory;
                    foreach (GBase gItem in pItem.GraphicsItems)
                    {
                        if (gItem.ObjectID == MyGraphics.ObjectIDs.Table)
                        {
                            GTable gt = (GTable)(gItem);
                            // A table with merged cells is passed over unless chkAllGrid is
                            // checked. The scan then continues, so a later table on the same page
                            // can still be used.
                            if (!gt.HasUnitedCells || chkAllGrid.Checked)
                            {
                                #region 表格
                                System.Array.Copy(mb.ToByteArray(), 0, fc.text, fc.used_memory, 4);
                                fc.used_memory += 4;

                                string s = gt.ToString();
                                fWidth = 0;
                                List<byte> lstByte = new List<byte>();
                                // Walks the table's text, where 0x07 ends a cell and 0x0A ends a
                                // row. Each finished cell is written as 0x08 plus its bytes, and
                                // after every third cell a 0x0A is added. iAll counts cells so at
                                // most 9 are written.
                                for (int i = 0; i < s.Length; i++)
                                {
                                    if (iAll >= 9) break;
                                    byte[] bCodes = BitConverter.GetBytes(s[i]);
                                    if (bCodes[1] == 0)//单字节
                                    {
                                        if (fWidth + CHARACTER_WIDTH / 2 > iW)
                                        {
                                            #region 超宽
                                            fc.text[fc.used_memory] = (byte)0x08;
                                            fc.used_memory += 1;
                                            System.Array.Copy(lstByte.ToArray(), 0, fc.text, fc.used_memory, lstByte.Count);
                                            fc.used_memory += (ushort)(lstByte.Count);
                                            fWidth = 0;
                                            // Jumps to the next cell separator, which drops the
                                            // rest of a cell that is too wide.
                                            i = s.IndexOf('\a', i);
                                            lstByte.Clear();
                                            iAll++;

                                            if (iAll % 3 == 0)
                                            {
                                                fc.text[fc.used_memory] = (byte)0x0A;
                                                fc.used_memory += 1;
                                            }
                                            #endregion
                                        }
                                        else if (bCodes[0] == 0x0A)
                                        {
                                            #region 换行
                                            fc.text[fc.used_memory] = (byte)0x08;
                                            fc.used_memory += 1;
                                            System.Array.Copy(lstByte.ToArray(), 0, fc.text, fc.used_memory, lstByte.Count);
                                            fc.used_memory += (ushort)(lstByte.Count);
                                            fWidth = 0;
                                            i = s.IndexOf('\a', i);
                                            lstByte.Clear();
                                            iAll++;

                                            if (iAll % 3 == 0)
                                            {
                                                fc.text[fc.used_memory] = (byte)0x0A;
                                                fc.used_memory += 1;
                                            }
                                            #endregion
                                        }
                                        else if (bCodes[0] == 0x07)
                                        {
                                            #region 单元格
                                            fc.text[fc.used_memory] = (byte)0x08;
                                            fc.used_memory += 1;
                                            System.Array.Copy(lstByte.ToArray(), 0, fc.text, fc.used_memory, lstByte.Count);
                                            fc.used_memory += (ushort)(lstByte.Count);
                                            fWidth = 0;
                                            // On a separator IndexOf returns i itself, so the
                                            // loop's i++ moves to the next cell's first character.
                                            i = s.IndexOf('\a', i);
                                            lstByte.Clear();
                                            iAll++;
                                            if (iAll % 3 == 0)
                                            {
                                                fc.text[fc.used_memory] = (byte)0x0A;
                                                fc.used_memory += 1;
                                            }
                                            #endregion
                                        }
                                        else
                                        {
                                            lstByte.Add(bCodes[0]);
                                            fWidth += CHARACTER_WIDTH / 2;
                                        }
                                    }
                                    else
                                    {
                                        if (fWidth + CHARACTER_WIDTH > iW)
                                        {
                                            #region 超宽
                                            fc.text[fc.used_memory] = (byte)0x08;
                                            fc.used_memory += 1;
                                            System.Array.Copy(lstByte.ToArray(), 0, fc.text, fc.used_memory, lstByte.Count);
                                            fc.used_memory += (ushort)(lstByte.Count);
                                            fWidth = 0;
                                            i = s.IndexOf('\a', i);
                                            lstByte.Clear();
                                            iAll++;
                                            if (iAll % 3 == 0)
                                            {
                                                fc.text[fc.used_memory] = (byte)0x0A;
                                                fc.used_memory += 1;
                                            }
                                            #endregion
                                        }
                                        else
                                        {
                                            lstByte.AddRange(StringToBytes(((char)s[i]).ToString()));
                                            fWidth += CHARACTER_WIDTH;
                                        }
                                    }
                                }
                                // Pads the grid to nine cells with empty 0x08 entries, still
                                // adding 0x0A after every third. For example, if iAll is 7, cells
                                // 7 and 8 are written as 0x08, and the 0x0A follows cell 8.
                                if (iAll < 9)
                                {
                                    #region 删除
                                    for (int i = iAll; i < 9; i++)
                                    {
                                        fc.text[fc.used_memory] = (byte)0x08;
                                        if ((i + 1) % 3 == 0)
                                        {
                                            fc.used_memory += 1;
                                            fc.text[fc.used_memory] = (byte)0x0A;
                                        }
                                        fc.used_memory += 1;
                                    }
                                    #endregion
                                }
                                // Resets the cell count for the next page. Only the first
                                // qualifying table of each page is exported.
                                iAll = 0;
                                break;
                                #endregion
                            }
                        }
                    }
                    iPage++;
                    progressBar1.Value += 1;
                }
                #endregion
            }
            #endregion

            #region 保存导出文件
            // Nothing is written when no page counted; the caller then deletes the placeholder
            // file.
            if (iPage != 0)
            {
                fc.page_quantity = (byte)iPage;
                try
                {
                    using (FileStream fOpen = File.Create(sPath))
                    {
                        // Writes the first 166 + used_memory bytes of the serialized content, so
                        // the output grows with the bytes appended during the loops. A write
                        // failure hides the progress bar and reports false.
                        fOpen.Write(fc.ToByteArray(), 0, 166 + fc.used_memory);
                        fOpen.Flush();
                    }
                }
                catch
                {
                    progressBar1.Visible = false;
                    return false;
                }
            }
            #endregion

            progressBar1.Visible = false;
            // Reached with iPage greater than 0 only after a successful write, so true always
            // means the file was written.
            return ((iPage > 0) ? true : false);
        }
        #endregion
        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// Disposes the designer container; the SaveFileDialog and controls are released through
        /// the form's own disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the dialog's defaults. Text mode is selected. chkNoEmpty, chkAllText and chkAllGrid
        /// start checked. rdoGrid and chkAllGrid start disabled until Load and
        /// rdoGrid_CheckedChanged enable them. The save dialog defaults to the spf extension.
        /// btnCancel is the CancelButton, so Esc closes the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkNoEmpty = new System.Windows.Forms.CheckBox();
            this.chkAllGrid = new System.Windows.Forms.CheckBox();
            this.chkAllText = new System.Windows.Forms.CheckBox();
            this.rdoGrid = new System.Windows.Forms.RadioButton();
            this.rdoText = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.tbxPath = new System.Windows.Forms.TextBox();
            this.btnPath = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.saveExport = new System.Windows.Forms.SaveFileDialog();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkNoEmpty);
            this.groupBox1.Controls.Add(this.chkAllGrid);
            this.groupBox1.Controls.Add(this.chkAllText);
            this.groupBox1.Controls.Add(this.rdoGrid);
            this.groupBox1.Controls.Add(this.rdoText);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(450, 131);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "内容选项";
            // 
            // chkNoEmpty
            // 
            this.chkNoEmpty.AutoSize = true;
            this.chkNoEmpty.Checked = true;
            this.chkNoEmpty.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkNoEmpty.Location = new System.Drawing.Point(36, 108);
            this.chkNoEmpty.Name = "chkNoEmpty";
            this.chkNoEmpty.Size = new System.Drawing.Size(84, 16);
            this.chkNoEmpty.TabIndex = 4;
            this.chkNoEmpty.Text = "移除空白页";
            this.chkNoEmpty.UseVisualStyleBackColor = true;
            // 
            // chkAllGrid
            // 
            this.chkAllGrid.AutoSize = true;
            this.chkAllGrid.Checked = true;
            this.chkAllGrid.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAllGrid.Enabled = false;
            this.chkAllGrid.Location = new System.Drawing.Point(59, 86);
            this.chkAllGrid.Name = "chkAllGrid";
            this.chkAllGrid.Size = new System.Drawing.Size(168, 16);
            this.chkAllGrid.TabIndex = 3;
            this.chkAllGrid.Text = "导出有合并单元格的表格。";
            this.chkAllGrid.UseVisualStyleBackColor = true;
            // 
            // chkAllText
            // 
            this.chkAllText.AutoSize = true;
            this.chkAllText.Checked = true;
            this.chkAllText.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAllText.Location = new System.Drawing.Point(59, 42);
            this.chkAllText.Name = "chkAllText";
            this.chkAllText.Size = new System.Drawing.Size(180, 16);
            this.chkAllText.TabIndex = 1;
            this.chkAllText.Text = "导出所有文本块(超长除外)。";
            this.chkAllText.UseVisualStyleBackColor = true;
            // 
            // rdoGrid
            // 
            this.rdoGrid.AutoSize = true;
            this.rdoGrid.Enabled = false;
            this.rdoGrid.Location = new System.Drawing.Point(36, 64);
            this.rdoGrid.Name = "rdoGrid";
            this.rdoGrid.Size = new System.Drawing.Size(155, 16);
            this.rdoGrid.TabIndex = 2;
            this.rdoGrid.Text = "表格优先(仅导出3行3列)";
            this.rdoGrid.UseVisualStyleBackColor = true;
            this.rdoGrid.CheckedChanged += new System.EventHandler(this.rdoGrid_CheckedChanged);
            // 
            // rdoText
            // 
            this.rdoText.AutoSize = true;
            this.rdoText.Checked = true;
            this.rdoText.Location = new System.Drawing.Point(36, 20);
            this.rdoText.Name = "rdoText";
            this.rdoText.Size = new System.Drawing.Size(71, 16);
            this.rdoText.TabIndex = 0;
            this.rdoText.TabStop = true;
            this.rdoText.Text = "文本优先";
            this.rdoText.UseVisualStyleBackColor = true;
            this.rdoText.CheckedChanged += new System.EventHandler(this.rdoText_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 192);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "保存路径:";
            // 
            // tbxPath
            // 
            this.tbxPath.Location = new System.Drawing.Point(75, 189);
            this.tbxPath.Name = "tbxPath";
            this.tbxPath.Size = new System.Drawing.Size(350, 21);
            this.tbxPath.TabIndex = 0;
            // 
            // btnPath
            // 
            this.btnPath.Location = new System.Drawing.Point(431, 187);
            this.btnPath.Name = "btnPath";
            this.btnPath.Size = new System.Drawing.Size(31, 23);
            this.btnPath.TabIndex = 1;
            this.btnPath.Text = "...";
            this.btnPath.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPath.UseVisualStyleBackColor = true;
            this.btnPath.Click += new System.EventHandler(this.btnPath_Click);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Silver;
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Location = new System.Drawing.Point(10, 302);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(452, 1);
            this.label2.TabIndex = 1;
            this.label2.Text = "保存路径:";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(387, 317);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(286, 317);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "导出(&O)";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // saveExport
            // 
            this.saveExport.DefaultExt = "spf";
            this.saveExport.Filter = "SP Editor 导出文件(*.spf)|*.spf";
            this.saveExport.InitialDirectory = "我的文档";
            this.saveExport.RestoreDirectory = true;
            this.saveExport.Title = "导出";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 285);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(450, 14);
            this.progressBar1.TabIndex = 4;
            this.progressBar1.Visible = false;
            // 
            // frmExport
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(474, 352);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnPath);
            this.Controls.Add(this.tbxPath);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmExport";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "导出";
            this.Load += new System.EventHandler(this.frmExport_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
