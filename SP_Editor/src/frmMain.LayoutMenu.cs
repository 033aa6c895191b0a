/*
 * Handles the layout menu of the main editor form. Align, order and zoom-scale menu items forward
 * to the matching toolbar or popup handlers. When the "apply" submenu opens, its options are
 * switched off and then switched back on according to the selected item in _gItems. When the
 * submenu closes, all of them are turned back on. The new-page and delete-next-page submenus are
 * gated by the page count in _pageItems and by _nCurrentPage.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using MyGraphics;
using Word=Microsoft.Office.Interop.Word;
using Excel=Microsoft.Office.Interop.Excel;
using System.Media;

namespace SP_Editor
{
    public partial class frmMain : Form
    {
        private static List<string> _lstStrFontSize = new List<string>();
        private static List<float> _lstFloatFontSize = new List<float>();
        private static string _strFullDocPath = string.Empty;
        private static Cursor _csrDrag = null;

        #region Layout menu event
        private void mniLayOutAlignVCenter_Click(object sender, EventArgs e)
        {
            // Sender and event args are passed as null, so every forwarded handler must work
            // without them.
            tsbLayoutVCenter_Click(null, null);
        }

        private void mniLayOutAlignVBottom_Click(object sender, EventArgs e)
        {
            tsbLayoutVBottom_Click(null, null);
        }

        private void mniLayOutOrderTop_Click(object sender, EventArgs e)
        {
            tsbLayoutSend2Top_Click(null, null);
        }

        private void mniLayOutOrderBottom_Click(object sender, EventArgs e)
        {
            tsbLayoutSend2Bottom_Click(null, null);
        }

        private void mniLayOutApplyZoomScaleAll_Click(object sender, EventArgs e)
        {
            popImgScaleAll_Click(null, null);
        }

        private void mniLayOutApplyZoomScaleCurrent_Click(object sender, EventArgs e)
        {
            popImgScaleCurrent_Click(null, null);
        }

        private void mniLayOutApplyZoomScaleNext_Click(object sender, EventArgs e)
        {
            // The "next" zoom option is routed to popImgScaleBack_Click.
            popImgScaleBack_Click(null, null);
        }

        private void toolStripMenuItem2_DropDownOpened(object sender, EventArgs e)
        {
            // The page index is captured each time the submenu opens, before any option is chosen.
            _nCertainPage = _nCurrentPage;   //注意：必须设置此处
            this.mniLayOutApplyFont.Enabled = false;
            this.mniLayOutApplyCoord.Enabled = false;
            this.mniLayOutApplyRowSpacing.Enabled = false;
            this.mniLayOutApplyBackGround.Enabled = false;
            this.mniLayOutApplyTextDirection.Enabled = false;
            this.mniLayOutApplyCharSpacing.Enabled = false;
            this.mniLayOutApplyLayOut.Enabled = false;
            this.mniLayOutApplyZoomScale.Enabled = false;

            // The scan stops at the first selected text, image or postal barcode item. Only one
            // group of options is enabled, and if several kinds are selected, their order in
            // _gItems decides which group.
            foreach (MyGraphics.GBase gb in _gItems)
            {
                if (gb.ObjectID == ObjectIDs.Text)
                {
                    // This is overwritten for every text item visited. It ends as the selected
                    // text item's position, or as the last text item's position if none is
                    // selected.
                    this._ptOrg = ((MyGraphics.GText)gb).Position;

                    //'文本对象被选中

                    if (gb.IsSelected)
                    {
                        //'修改字体和行距
                        this.mniLayOutApplyFont.Enabled = true;
                        this.mniLayOutApplyCoord.Enabled = true;
                        this.mniLayOutApplyRowSpacing.Enabled = true;
                        this.mniLayOutApplyCharSpacing.Enabled = true;
                        this.mniLayOutApplyTextDirection.Enabled = true;
                        this.mniLayOutApplyLayOut.Enabled = true;
                        break;
                    }

                }
                else if (gb.ObjectID == ObjectIDs.Image || gb.ObjectID == ObjectIDs.PostalBarcode)
                {
                    if (gb.IsSelected)
                    {
                        this.mniLayOutApplyZoomScale.Enabled = true;
                        break;
                    }

                }

            }
        }

        private void toolStripMenuItem2_DropDownClosed(object sender, EventArgs e)
        {
            // Every option is re-enabled on close, so the selection-based gating applies only
            // while the dropdown is shown.
            this.mniLayOutApplyFont.Enabled = true;
            this.mniLayOutApplyCoord.Enabled = true;
            this.mniLayOutApplyRowSpacing.Enabled = true;
            this.mniLayOutApplyBackGround.Enabled = true;
            this.mniLayOutApplyTextDirection.Enabled = true;
            this.mniLayOutApplyCharSpacing.Enabled = true;
            this.mniLayOutApplyLayOut.Enabled = true;
            this.mniLayOutApplyZoomScale.Enabled = true;
        }

        private void mniLayOutNewPage_DropDownOpened(object sender, EventArgs e)
        {
            // The limit is fifty pages: with 49 pages both add options stay enabled, and with 50
            // both are disabled.
            if (_pageItems.Count < 50)
            {
                this.mniLayOutNewPageOne.Enabled = true;
                this.mniLayOutNewPageMore.Enabled = true;
            }
            else
            {
                this.mniLayOutNewPageOne.Enabled = false;
                this.mniLayOutNewPageMore.Enabled = false;
            }
        }

        private void mniLayOutDeletePage_DropDownOpened(object sender, EventArgs e)
        {
            // _nCurrentPage is compared as a zero-based index. For example, with 3 pages, index 2
            // is the last page, so deleting the next page is disabled.
            if (_nCurrentPage == _pageItems.Count - 1)
            {
                this.mniLayOutDeleteNextPage.Enabled = false;
            }
            else
            {
               this.mniLayOutDeleteNextPage.Enabled = true;
            }
        }
        #endregion
    }
}
