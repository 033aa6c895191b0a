/*
 * Runs an editor's find and replace over a list of pages, each holding graphics items, and checks
 * only text labels and tables. The host must set the page list, the view panel, the current page
 * and the page-change callback before any button is used. Find, Find Next and Replace all share
 * one item cursor (_nItemIndex) and one page index, so each click resumes where the previous click
 * stopped. When the whole-document range is chosen and a page is used up, the page index moves on
 * and the callback tells the host to show that page. Replace All walks every page by itself and
 * leaves the cursor alone.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MyGraphics;

namespace SP_Editor
{
    public partial class frmFindReplace : Form
    {
        #region Properties
        /// <summary>
        /// Stays Rectangle.Empty if never set, so Load would then place the form at negative
        /// coordinates, e.g. width 495 gives Left = (0 - 495) / 2 = -247.
        /// </summary>
        private Rectangle _rtParentRect = Rectangle.Empty;
        /// <summary>
        /// 父窗口的矩形边界区域
        /// </summary>
        public Rectangle ParentRect
        {
            set
            {
                _rtParentRect = value;
            }
        }

        /// <summary>
        /// 0 selects the find tab and 1 the replace tab; Load applies it to tbcMain again.
        /// </summary>
        int _nMode;
        /// <summary>
        /// 视图显示状态
        /// </summary>
        public int Mode
        {
            set
            {
                _nMode = value;
                // The tab control only exists after InitializeComponent, so the value is stored
                // first and applied here only when the control is there.
                if (tbcMain != null)
                {
                    tbcMain.SelectedIndex = _nMode;
                }
            }
        }

        /// <summary>
        /// Index into _pageItems; the buttons cast _pageItems[_nCurrrentPage] straight away, so it
        /// must be in range before any click.
        /// </summary>
        int _nCurrrentPage;
        /// <summary>
        /// 当前页码
        /// </summary>
        public int CurrentPage
        {
            set
            {
                _nCurrrentPage = value;
            }
        }

        Panel _pnlView;
        public Panel ViewPanel
        {
            set
            {
                _pnlView = value;
            }
        }

        /// <summary>
        /// Each element is cast to GPageItem, whose GraphicsItems are cast to GBase; other element
        /// types would throw InvalidCastException.
        /// </summary>
        System.Collections.ArrayList _pageItems;
        /// <summary>
        /// 当前图层集合
        /// </summary>
        public System.Collections.ArrayList PageItems
        {
            set
            {
                _pageItems = value;
            }
        }

        /// <summary>
        /// Called with the new page index whenever a whole-document search moves on to another page
        /// or wraps back to page 0.
        /// </summary>
        SetCurrentPageCallBack _cbSetCurrentPage;
        /// <summary>
        /// 设置当前页码的回调函数
        /// </summary>
        public SetCurrentPageCallBack  SetCurrentPageFuction
        {
            set
            {
                _cbSetCurrentPage = value;
            }
        }

        /// <summary>
        /// Position of the next item to search on the current page, shared by all buttons; it is
        /// reset to 0 when a page is used up, and after a match it stays on the matching item, so
        /// the next click calls Find on that same item first.
        /// </summary>
        int _nItemIndex;
        /// <summary>
        /// Changes how Replace handles a label or table: while true, Replace is tried before Find;
        /// it is set false by the first label or table that does not end the loop, and nothing sets
        /// it back to true.
        /// </summary>
        private bool bFirst = true;

        #endregion

        #region Constructors
        public frmFindReplace()
        {
            InitializeComponent();
        }
        #endregion

        #region Event Handlers
        private void frmFindReplace_Load(object sender, EventArgs e)
        {
            // Centers the form on the parent rectangle using integer division, e.g. X=100,
            // Width=800 and form width 495 give Left = 100 + 305 / 2 = 252.
            this.Left = _rtParentRect.X + (_rtParentRect.Width - this.Width) / 2;
            this.Top = _rtParentRect.Top + (_rtParentRect.Height - this.Height) / 2;

            // Both range lists start on their first entry, the current page; index 1 is the whole
            // document.
            cmbFindRange.SelectedIndex = 0;
            cmbReplaceRange.SelectedIndex = 0;

            tbcMain.SelectedIndex = _nMode;

            // The find tab gets the shorter height because its controls end higher (the find
            // button sits at y 171, the replace buttons reach y 243).
            if (tbcMain.SelectedIndex == 0)
            {
                this.Height = 252;
                tbxFindFind.Focus();
            }
            else
            {
                this.Height = 324;
                tbxReplaceFind.Focus();
            }
        }

        private void tbcMain_Resize(object sender, EventArgs e)
        {
            // Widths follow the tab page less a 15-pixel margin, with a floor so they never
            // collapse to zero or go negative.
            tbxFindFind.Width = Math.Max(20, tbpFind.Width - 15);
            cmbFindRange.Width = Math.Max(20, tbpFind.Width - 15);
            gbxFindFind.Width = Math.Max(50, tbpFind.Width - 15);

            // Keeps the find button near the right edge, e.g. a form width of 495 gives Left 373;
            // it never goes below 50.
            btnFind.Left = Math.Max(50, this.Width - 122);
        }

        private void frmFindReplace_Activated(object sender, EventArgs e)
        {
            // Focus goes to the find-tab text box on every activation, whichever tab is showing.
            tbxFindFind.Focus();
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            if (tbxFindFind.Text.Length == 0)//没有输入查找字符时，不起作用
            {
                return;
            }

            // Current-page mode checks labels and tables but never leaves the page; when the page
            // is used up, the cursor is reset and a message is shown.
            if (cmbFindRange.SelectedIndex == 0)
            {
                GPageItem pageItem = (GPageItem)_pageItems[_nCurrrentPage];
                // A for loop with break leaves _nItemIndex on the matching item; a result of 1
                // from Find counts as a match.
                for (; _nItemIndex < pageItem.GraphicsItems.Count; _nItemIndex++)
                {
                    GBase item = (GBase)pageItem.GraphicsItems[_nItemIndex];

                    if (item.ObjectID == ObjectIDs.Text)
                    {
                        GText text = item as GText;
                        // Find is given the view panel as Parent before it is called.
                        text.Parent = _pnlView;
                        if (text.Find(tbxFindFind.Text, chkFindFullText.Checked, chkFindUL.Checked) == 1)
                        {
                            break;
                        }
                    }
                    else if (item.ObjectID == ObjectIDs.Table)
                    {
                        GTable table = (GTable)item;
                        table.Parent = _pnlView;
                        if (table.Find(tbxFindFind.Text, chkFindFullText.Checked, chkFindUL.Checked) == 1)
                        {
                            break;
                        }
                    }
                }

                // The cursor reached Count, so nothing more was found on this page and the next
                // click starts again at item 0.
                if (_nItemIndex == pageItem.GraphicsItems.Count)//已经查找到结尾了
                {
                    _nItemIndex = 0;
                    MessageBox.Show(this, "已经到达结尾！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            else
            {
                // Whole-document mode checks labels and tables page by page.
                GPageItem pageItem = (GPageItem)_pageItems[_nCurrrentPage];
                while (_nItemIndex < pageItem.GraphicsItems.Count)
                {
                    GBase item = (GBase)pageItem.GraphicsItems[_nItemIndex];
                    if (item.ObjectID == ObjectIDs.Text)
                    {
                        GText text = item as GText;
                        text.Parent = _pnlView;
                        if (text.Find(tbxFindFind.Text, chkFindFullText.Checked, chkFindUL.Checked) == 1)
                        {
                            break;
                        }
                    }
                    else if (item.ObjectID == ObjectIDs.Table)
                    {
                        GTable table = (GTable)item;
                        table.Parent = _pnlView;
                        if (table.Find(tbxFindFind.Text, chkFindFullText.Checked, chkFindUL.Checked) == 1)
                        {
                            break;
                        }
                    }
                    _nItemIndex++;
                }
                // The page is used up with no match: move to the next page, or, on the last page,
                // show the message and wrap to page 0. Example with 3 pages: page 1 moves to 2,
                // while page 2 is not below 3 - 1, so it wraps.
                if (_nItemIndex == pageItem.GraphicsItems.Count)
                {
                    _nItemIndex = 0;
                    if (_nCurrrentPage < _pageItems.Count - 1)//还未到达结尾
                    {
                        _nCurrrentPage++;
                        _cbSetCurrentPage(_nCurrrentPage);
                    }
                    else
                    {
                        MessageBox.Show(this, "已经到达结尾！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        _nCurrrentPage = 0;
                        _cbSetCurrentPage(_nCurrrentPage);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Switching tabs copies a non-empty search text across, so both tabs keep the same term,
        /// and the form height is set for the new tab.
        /// </summary>
        private void tbcMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tbcMain.SelectedIndex == 0)
            {
                this.Height = 252;

                // An empty box on the other tab does not overwrite this one.
                if (tbxReplaceFind.Text != "")
                {
                    tbxFindFind.Text = tbxReplaceFind.Text; //查找到的内容,将会和替换界面的查找项同步
                }
                
                tbxFindFind.Focus();
                tbxFindFind.SelectAll();

            }
            else
            {
                this.Height = 324;

                if (tbxFindFind.Text != "")
                {
                    tbxReplaceFind.Text = tbxFindFind.Text; //查找到的内容,将会和替换界面的查找项同步
                }
                
                tbxReplaceFind.Focus();
                tbxReplaceFind.SelectAll();
            }
        }

        /// <summary>
        /// Same search as btnFind_Click but uses the replace-tab inputs and checks only text labels
        /// in both ranges; nothing is replaced.
        /// </summary>
        private void btnReplaceFind_Click(object sender, EventArgs e)
        {
            if (tbxReplaceFind.Text.Length == 0)//没有输入查找字符时，不起作用
            {
                return;
            }

            // Current page only: once the page is used up the cursor resets and the message shows,
            // without a page change.
            if (cmbReplaceRange.SelectedIndex == 0)
            {
                GPageItem pageItem = (GPageItem)_pageItems[_nCurrrentPage];
                while (_nItemIndex < pageItem.GraphicsItems.Count)
                {
                    GBase item = (GBase)pageItem.GraphicsItems[_nItemIndex];
                    if (item.ObjectID == ObjectIDs.Text)
                    {
                        GText text = item as GText;
                        text.Parent = _pnlView;
                        if (text.Find(tbxReplaceFind.Text, chkReplaceFullText.Checked, chkReplaceUL.Checked) == 1)
                        {
                            break;
                        }
                    }
                    _nItemIndex++;
                }
                if (_nItemIndex == pageItem.GraphicsItems.Count)
                {
                    _nItemIndex = 0;
                    MessageBox.Show(this, "已经到达结尾！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            else
            {
                GPageItem pageItem = (GPageItem)_pageItems[_nCurrrentPage];
                while (_nItemIndex < pageItem.GraphicsItems.Count)
                {
                    GBase item = (GBase)pageItem.GraphicsItems[_nItemIndex];
                    if (item.ObjectID == ObjectIDs.Text)
                    {
                        GText text = item as GText;
                        text.Parent = _pnlView;
                        if (text.Find(tbxReplaceFind.Text, chkReplaceFullText.Checked, chkReplaceUL.Checked) == 1)
                        {
                            break;
                        }
                    }
                    _nItemIndex++;
                }
                // Page-advance and wrap logic is the same as in btnFind_Click.
                if (_nItemIndex == pageItem.GraphicsItems.Count)
                {
                    _nItemIndex = 0;
                    if (_nCurrrentPage < _pageItems.Count - 1)//还未到达结尾
                    {
                        _nCurrrentPage++;
                        _cbSetCurrentPage(_nCurrrentPage);
                    }
                    else
                    {
                        MessageBox.Show(this, "已经到达结尾！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        _nCurrrentPage = 0;
                        _cbSetCurrentPage(_nCurrrentPage);
                    }
                }
            }
        }

        /// <summary>
        /// Replaces one occurrence, starting at the shared cursor on the current page; the range
        /// choice is only checked after the loop, to decide what happens when the page is used up.
        /// </summary>
        private void btnReplaceReplace_Click(object sender, EventArgs e)
        {
            if (tbxReplaceFind.Text.Length == 0)//没有输入查找字符时，不起作用
            {
                return;
            }

            // The loop runs over both labels and tables whatever the range, and stops at the first
            // item where a replacement is made.
            GPageItem pageItem = (GPageItem)_pageItems[_nCurrrentPage];
            while (_nItemIndex < pageItem.GraphicsItems.Count)//替换第一处查找到的内容
            {
                GBase item = (GBase)pageItem.GraphicsItems[_nItemIndex];

                if (item.ObjectID == ObjectIDs.Text)
                {
                    GText text = item as GText;
                    text.Parent = _pnlView;
                    if (bFirst)//第一次点击替换按钮
                    {
                        // A match that Find left pending is replaced first, and that is this
                        // click's one replacement. With none pending, the next match is found and
                        // replaced; with none found, the Find-then-Replace branch takes over.
                        if (text.Replace(tbxReplaceReplace.Text) == 1)
                        {
                            break;
                        }
                        if (text.Find(tbxReplaceFind.Text, chkReplaceFullText.Checked, chkReplaceUL.Checked) == 1)//对第一次查找到的内容还没有替换，先执行替换
                        {
                            text.Replace(tbxReplaceReplace.Text);
                            break;
                        }
                        bFirst = false;
                    }

                    else//不是第一次点击替换按钮
                    {
                        // Find runs first and Replace follows only if Find returns 1, so each
                        // click changes at most one occurrence.
                        if (text.Find(tbxReplaceFind.Text, chkReplaceFullText.Checked, chkReplaceUL.Checked) == 1)//查找到的内容已经被替换替换了，继续查找下一个
                        {
                            text.Replace(tbxReplaceReplace.Text);
                            break;
                        }
                    }
                }

                else if (item.ObjectID == ObjectIDs.Table)
                {
                    GTable table = item as GTable;
                    table.Parent = _pnlView;
                    if (bFirst)
                    {
                        if (table.Replace(tbxReplaceReplace.Text) == 1)
                        {
                            break;
                        }
                        if (table.Find(tbxReplaceFind.Text, chkReplaceFullText.Checked, chkReplaceUL.Checked) == 1)
                        {
                            table.Replace(tbxReplaceReplace.Text);
                            break;
                        }
                        bFirst = false;
                    }

                    else
                    {
                        if (table.Find(tbxReplaceFind.Text, chkReplaceFullText.Checked, chkReplaceUL.Checked) == 1)
                        {
                            table.Replace(tbxReplaceReplace.Text);
                            break;
                        }
                    }
                }

                // Not reached after a break, so the cursor stays on the item just changed and the
                // next click checks it again.
                _nItemIndex++;
            }

            // Current-page range: a used-up page resets the cursor and shows the message, and the
            // page stays the same.
            if(cmbReplaceRange.SelectedIndex == 0)
            {
                if (_nItemIndex == pageItem.GraphicsItems.Count)
                {
                    _nItemIndex = 0;
                    MessageBox.Show(this, "已经到达结尾！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            else
            {
                // Whole-document range: a used-up page moves to the next page, or wraps to page 0
                // after the message on the last page.
                if (_nItemIndex == pageItem.GraphicsItems.Count)
                {
                    _nItemIndex = 0;
                    if (_nCurrrentPage < _pageItems.Count - 1)
                    {
                        _nCurrrentPage++;
                        _cbSetCurrentPage(_nCurrrentPage);
                    }
                    else
                    {
                        MessageBox.Show(this, "已经到达结尾！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        _nCurrrentPage = 0;
                        _cbSetCurrentPage(_nCurrrentPage);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Clears IsSelected on every label and table of the current page, then invalidates the
        /// view panel so it redraws without the selection.
        /// </summary>
        private void frmFindReplace_FormClosing(object sender, FormClosingEventArgs e)
        {
            GPageItem pageItem = (GPageItem)_pageItems[_nCurrrentPage];
            foreach (GBase item in pageItem.GraphicsItems)
            {
                if (item.ObjectID == ObjectIDs.Text || item.ObjectID == ObjectIDs.Table)
                {
                    item.IsSelected = false;
                }
            }
            _pnlView.Invalidate();
        }

        /// <summary>
        /// Replaces every occurrence on every page whatever the range choice, and changes neither
        /// _nItemIndex nor _nCurrrentPage.
        /// </summary>
        private void btnReplaceAll_Click(object sender, EventArgs e)
        {
            if (tbxReplaceFind.Text.Length == 0)//没有输入查找字符时，不起作用
            {
                return;
            }

            foreach (GPageItem pageItem in _pageItems)
            {
                for (int i = 0; i < pageItem.GraphicsItems.Count; i++)
                {
                    GBase item = (GBase)pageItem.GraphicsItems[i];
                    if (item.ObjectID == ObjectIDs.Text)
                    {
                        GText text = item as GText;
                        text.Parent = _pnlView;
                        // Each item's search start is reset before its loop so matching starts at
                        // its beginning, and again after, so a later Find on that item starts
                        // clean.
                        text.ResetFindStartIndex();
                        // Repeats Find and Replace until Find stops returning 1; it ends only once
                        // Find no longer reports a match.
                        while (text.Find(tbxReplaceFind.Text, chkReplaceFullText.Checked, chkReplaceUL.Checked) == 1)
                        {
                            text.Replace(tbxReplaceReplace.Text);
                        }
                        text.ResetFindStartIndex();
                    }

                    else if (item.ObjectID == ObjectIDs.Table)
                    {
                        GTable table = (GTable)item;
                        table.Parent = _pnlView;
                        table.ResetFindStartIndex();

                        while (table.Find(tbxReplaceFind.Text, chkReplaceFullText.Checked, chkReplaceUL.Checked) == 1)
                        {
                            table.Replace(tbxReplaceReplace.Text);
                        }
                        table.ResetFindStartIndex();
                    }
                }
            }
            // Shown once after every page is done, even if nothing was replaced.
            MessageBox.Show(this, "已经到达结尾！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
