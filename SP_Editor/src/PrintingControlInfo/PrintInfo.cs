/*
 * Turns a page layout and a print job into the numbers the printer needs: page size, columns and
 * buffer bytes per page, a centring shift, a start margin and gap, a page total, and frame and
 * buffer counts. The constructor runs three steps on the same PGDatas. CalculatePageInfo fills
 * _pgInfo, using GetAdjustValue for the shift that places the printed line within 672.
 * CalculatePrintInfo then reads _pgInfo.BufferSize together with the job data.
 * CalculateMarginSpace sets Margin and Space. Millimetre values are multiplied by 11.8 and rounded
 * throughout.
 */
using System;
using System.Collections;
using System.Drawing;
using PrintSetup;

namespace PrintingControlInfo
{
    /// <summary>
    /// 打印参数信息类
    /// </summary>
    public class PrintInfo
    {
        /// <summary>
        /// 页打印控制信息
        /// </summary>
        private PageInfo _pgInfo = new PageInfo();

        /// <summary>
        /// 页面索引列表
        /// </summary>
        private ArrayList _aPageIndexs = new ArrayList();

        /// <summary>
        /// 标准打印分辨率
        /// </summary>
        private float _fStandarDPI = 11.847f;

        /// <summary>
        /// 一包发送若干帧
        /// </summary>
        public const int IntBuf16K = (16 * 1024 - 88);

        /// <summary>
        /// 每包最大帧数
        /// </summary>
        public const int MAX_FRAME_CNT = 33;

        public const int NK_COUNT = 1;

        /// <summary>
        /// 每帧的字节数
        /// </summary>
        public const int FRAME_SIZE = 512;

        /// <summary>
        /// 每帧的列数
        /// </summary>
        public const int COLUMN_COUNT_PER_FRAME = 6;

        /// <summary>
        /// Works out to 512 - 6 - 2 = 504. CalculatePrintInfo lowers the remaining bytes by this
        /// amount for each extra frame it counts.
        /// </summary>
        public const int FRAME_DATA_SIZE = (FRAME_SIZE-6-2);
        


        /// <summary>
        /// 帧数
        /// </summary>
        private int _nFrameCnt = 0;

        /// <summary>
        /// 页打印控制信息
        /// </summary>
        public PageInfo PageInfo
        {
            get { return _pgInfo; }
        }

        /// <summary>
        /// 帧数
        /// </summary>
        public int FrameCount
        {
            get { return _nFrameCnt; }
            set { _nFrameCnt = value; }
        }

        /// <summary>
        /// 页面索引列表
        /// </summary>
        public ArrayList PageIndexs
        {
            get { return _aPageIndexs; }
        }

        /// <summary>
        /// 打印份数
        /// </summary>
        private int _nPagesCount = 0;
        /// <summary>
        /// 打印份数
        /// </summary>
        public int PagesCount
        {
            get { return _nPagesCount; }
            set { _nPagesCount = value; }
        }

        /// <summary>
        /// 下位机缓冲区数量
        /// </summary>
        private int _nBufNeeded = 0;
        /// <summary>
        /// 下位机缓冲区数量
        /// </summary>
        public int BufNeeded
        {
            get { return _nBufNeeded; }
            set { _nBufNeeded = value; }
        }

        /// <summary>
        /// Start margin, set only by CalculateMarginSpace. It is 12 for MaterialTypes.ContinuumLabel material;
        /// otherwise it is the scaled top or left margin plus any hole offset, or plus 1 when there
        /// is no hole or gap.
        /// </summary>
        private ushort _nMargin = 0;
        public ushort Margin
        {
            get { return _nMargin; }
        }

        /// <summary>
        /// Only the MaterialTypes.ContinuumLabel path sets this to 24. Every other layout ends with 0.
        /// </summary>
        private ushort _nSpace = 0;
        public ushort Space
        {
            get { return _nSpace; }
        }

        /// <summary>
        /// Clone of the layout taken in the constructor. The calculations read the pgSetup that was
        /// passed in, not this copy.
        /// </summary>
        private PageSetup.PGDatas _pgTmp;
        public PageSetup.PGDatas PageSetup
        {
            get { return _pgTmp; }
        }

        /// <summary>
        /// Order matters here. CalculatePrintInfo divides _pgInfo.BufferSize into frames, so it
        /// must run after CalculatePageInfo has set BufferSize; run first, it would count frames
        /// for a zero-size buffer. CalculateMarginSpace depends on neither step.
        /// </summary>
        public PrintInfo(PageSetup.PGDatas pgSetup, PrintSetup.PTDatas ptSetup)
        {
            _pgTmp = pgSetup.Clone();
            CalculatePageInfo(pgSetup);
            CalculatePrintInfo(ptSetup);
            CalculateMarginSpace(pgSetup);
        }

        /// <summary>
        /// 计算边距和间距
        /// </summary>
        /// <param name="pgSetup"></param>
        private void CalculateMarginSpace(PageSetup.PGDatas pgSetup)
        {
            // Cutter material skips all margin and hole logic: it gets fixed values and returns
            // before Space is reset to 0 at the end.
            if (pgSetup.MaterialType == global::PageSetup.MaterialTypes.ContinuumLabel)
            {
                _nMargin = (ushort)12;
                _nSpace = (ushort)(24);
                return;
            }
            // Single sub-page: the margin is taken from the side where printing starts, which is
            // left when PageDirection is true and top otherwise.
            if (pgSetup.SubPageCount == 1)
            {
                if (pgSetup.PageDirection)
                {
                    // Subtracting 0.5 before the cast rounds down further than plain truncation.
                    // fLeft 3 gives (int)(35.4 - 0.5) = 34. A zero margin gives -0.5, which the
                    // cast truncates to 0.
                    _nMargin = (ushort)(pgSetup.PageMargin.fLeft * 11.8f - 0.5f);
                }
                else
                {
                    _nMargin = (ushort)(pgSetup.PageMargin.fTop * 11.8f - 0.5f);
                }

                ushort nOffset = 0;
                // A hole or gap shifts the margin only when it lies on the start side for the
                // current direction and style. Other combinations add an offset of 0.
                if (pgSetup.HasHoleOrSpace)
                {
                    if (pgSetup.HoleStyle == global::PageSetup.HoleStyles.Single)
                    {
                        if (pgSetup.PageDirection && pgSetup.HoleLayout == global::PageSetup.HoleLayouts.Left)
                        {
                            // Adding 0.5 rounds to nearest. A 4 mm hole gives 47.2 + 0.5, which
                            // truncates to 47.
                            nOffset = (ushort)(pgSetup.HoleOrSpaceWidth * 11.8f + 0.5f);
                        }
                        else if (!pgSetup.PageDirection && pgSetup.HoleLayout == global::PageSetup.HoleLayouts.Top)
                        {
                            nOffset = (ushort)(pgSetup.HoleOrSpaceWidth * 11.8f + 0.5f);
                        }
                    }
                    else if (pgSetup.HoleStyle == global::PageSetup.HoleStyles.Double)
                    {
                        if (pgSetup.PageDirection && pgSetup.HoleLayout == global::PageSetup.HoleLayouts.LeftRight)
                        {
                            nOffset = (ushort)(pgSetup.HoleOrSpaceWidth * 11.8f + 0.5f);
                        }
                        else if (!pgSetup.PageDirection && pgSetup.HoleLayout == global::PageSetup.HoleLayouts.TopBottom)
                        {
                            nOffset = (ushort)(pgSetup.HoleOrSpaceWidth * 11.8f + 0.5f);
                        }
                    }
                    _nMargin += nOffset;
                }
                else
                {
                    // With no hole or gap the margin is raised by exactly one.
                    _nMargin += 1;
                }
            }
            else
            {
                SizeF szPage = pgSetup.GetPageSizeInMM();
                float fMarginTB = pgSetup.PageMargin.fTop + pgSetup.PageMargin.fBottom;
                // This same test (PageDirection, SubPageCount 2, page height at most 80, height
                // minus top and bottom margins at most 57) also appears in CalculatePageInfo and
                // GetAdjustValue. All three must be kept identical, or the margin, page size and
                // shift would be computed for different layouts.
                if (pgSetup.PageDirection && pgSetup.SubPageCount == 2 && szPage.Height <= (float)80 && (szPage.Height - fMarginTB) <= (float)57)
                {
                    _nMargin = (ushort)(pgSetup.PageMargin.fLeft * 11.8f - 0.5f);
                    if (pgSetup.HasHoleOrSpace)
                    {
                        ushort nOffset = 0;
                        // In this branch HoleStyle is not checked. Layouts Left, LeftRight and TBLR all add
                        // the hole width.
                        if (pgSetup.HoleLayout == global::PageSetup.HoleLayouts.Left || pgSetup.HoleLayout == global::PageSetup.HoleLayouts.LeftRight || pgSetup.HoleLayout == global::PageSetup.HoleLayouts.TBLR)
                        {
                            nOffset = (ushort)(pgSetup.HoleOrSpaceWidth * 11.8f + 0.5f);
                        }
                        _nMargin += nOffset;
                    }
                }
                else
                {
                    _nMargin = (ushort)(pgSetup.PageMargin.fTop * 11.8f - 0.5f);
                    if (pgSetup.HasHoleOrSpace)
                    {
                        ushort nOffset = 0;
                        // With PageDirection true, Single holes count only in layout Top and Double only
                        // in layout TopBottom. With PageDirection false, the style is ignored and layouts
                        // Top, TopBottom or TBLR count.
                        if (pgSetup.PageDirection)
                        {
                            if (pgSetup.HoleStyle == global::PageSetup.HoleStyles.Single)
                            {
                                if (pgSetup.HoleLayout == global::PageSetup.HoleLayouts.Top)
                                {
                                    nOffset = (ushort)(pgSetup.HoleOrSpaceWidth * 11.8f + 0.5f);
                                }
                            }
                            else if (pgSetup.HoleStyle == global::PageSetup.HoleStyles.Double && pgSetup.HoleLayout == global::PageSetup.HoleLayouts.TopBottom)
                            {
                                nOffset = (ushort)(pgSetup.HoleOrSpaceWidth * 11.8f + 0.5f);
                            }
                        }
                        else if (pgSetup.HoleLayout == global::PageSetup.HoleLayouts.Top || pgSetup.HoleLayout == global::PageSetup.HoleLayouts.TopBottom || pgSetup.HoleLayout == global::PageSetup.HoleLayouts.TBLR)
                        {
                            nOffset = (ushort)(pgSetup.HoleOrSpaceWidth * 11.8f + 0.5f);
                        }
                        _nMargin += nOffset;
                    }
                }
            }
            // All non-cutter layouts end with no gap.
            _nSpace = 0;
        }

        /// <summary>
        /// 计算页打印控制信息
        /// </summary>
        /// <param name="pgSetup"></param>
        private void CalculatePageInfo(PageSetup.PGDatas pgSetup)
        {
            // 页面大小
            SizeF szRealInMM = pgSetup.GetRealPageSizeInMM();
            // In the single sub-page case, only the dimension that becomes PointPerLine is capped
            // at 672. That is Width when PageDirection is false and Height when it is true; the
            // other side keeps its full scaled length.
            if (pgSetup.SubPageCount == 1)
            {
                // Example: a real width of 50 mm gives (int)(590 + 0.5) = 590.
                _pgInfo.PageSize.Width = (int)(szRealInMM.Width * 11.8f + 0.5f);
                if (_pgInfo.PageSize.Width > 672 && !pgSetup.PageDirection)
                {
                    _pgInfo.PageSize.Width = 672;
                }
                _pgInfo.PageSize.Height = (int)(szRealInMM.Height * 11.8f + 0.5f);
                if (_pgInfo.PageSize.Height > 672 && pgSetup.PageDirection)
                {
                    _pgInfo.PageSize.Height = 672;
                }
                if (pgSetup.PageDirection)
                {
                    if (pgSetup.MaterialType == global::PageSetup.MaterialTypes.ContinuumLabel)
                    {
                        // Cutter material takes its column count from pgSetup.PageSize.Length
                        // rather than from the real page size.
                        _pgInfo.ColumnCount = (int)(pgSetup.PageSize.Length * 11.8f + 0.5f);
                    }
                    else
                    {
                        _pgInfo.ColumnCount = _pgInfo.PageSize.Width;
                    }
                    // Every column costs 84 buffer bytes. For 590 columns that is 49560.
                    _pgInfo.BufferSize = _pgInfo.ColumnCount * 84;
                    // The capped line dimension is passed in, so a line of 672 or more gets a
                    // shift of 0.
                    _pgInfo.Adjust = GetAdjustValue(_pgInfo.PageSize.Height, pgSetup);
                }
                else
                {
                    if (pgSetup.MaterialType == global::PageSetup.MaterialTypes.ContinuumLabel)
                    {
                        _pgInfo.ColumnCount = (int)(pgSetup.PageSize.Length * 11.8f + 0.5f);
                    }
                    else
                    {
                        _pgInfo.ColumnCount = _pgInfo.PageSize.Height;
                    }
                    _pgInfo.BufferSize = _pgInfo.ColumnCount * 84;
                    _pgInfo.Adjust = GetAdjustValue(_pgInfo.PageSize.Width, pgSetup);
                }

                // GetAdjustValue can return a negative value from the difference cases, so the
                // shift is clamped here.
                if (_pgInfo.Adjust < 0)
                {
                    _pgInfo.Adjust = 0;
                }

                // Non-cutter pages get three extra columns and their 3 × 84 bytes. 590 columns
                // become 593, and 49560 bytes become 49812.
                if (pgSetup.MaterialType != global::PageSetup.MaterialTypes.ContinuumLabel)
                {
                    _pgInfo.ColumnCount += 3;
                    _pgInfo.BufferSize += 84 * 3;
                }

                if (pgSetup.PageDirection) _pgInfo.PointPerLine = _pgInfo.PageSize.Height;
                else _pgInfo.PointPerLine = _pgInfo.PageSize.Width;
            }
            else
            {
                SizeF szPage = pgSetup.GetPageSizeInMM();
                float fMarginTB = pgSetup.PageMargin.fTop + pgSetup.PageMargin.fBottom;
                // This is the same layout test as in CalculateMarginSpace. In this branch the line
                // runs along Height, which is always capped at 672.
                if (pgSetup.PageDirection && pgSetup.SubPageCount == 2 && szPage.Height <= (float)80 && (szPage.Height - fMarginTB) <= (float)57)
                {
                    _pgInfo.PageSize.Width = (int)(szRealInMM.Width * 11.8f + 0.5f);
                    _pgInfo.PageSize.Height = (int)(szRealInMM.Height * 11.8f + 0.5f);
                    if (_pgInfo.PageSize.Height > 672)
                    {
                        _pgInfo.PageSize.Height = 672;
                    }
                    if (pgSetup.MaterialType == global::PageSetup.MaterialTypes.ContinuumLabel)
                    {
                        // Cutter material here uses the full page width from GetPageSizeInMM
                        // instead of the real width.
                        _pgInfo.ColumnCount = (int)(szPage.Width * 11.8f + 0.5f);
                    }
                    else
                    {
                        _pgInfo.ColumnCount = _pgInfo.PageSize.Width;
                    }
                    _pgInfo.BufferSize = _pgInfo.ColumnCount * 84;
                    _pgInfo.Adjust = GetAdjustValue(_pgInfo.PageSize.Height, pgSetup);
                    _pgInfo.PointPerLine = _pgInfo.PageSize.Height;
                }
                else
                {
                    _pgInfo.PageSize.Width = (int)(szRealInMM.Width * 11.8f + 0.5f);
                    if (_pgInfo.PageSize.Width > 672)
                    {
                        _pgInfo.PageSize.Width = 672;
                    }
                    _pgInfo.PageSize.Height = (int)(szRealInMM.Height * 11.8f + 0.5f);
                    if (pgSetup.MaterialType == global::PageSetup.MaterialTypes.ContinuumLabel)
                    {
                        // In the general multi-page branch, cutter columns come from the full page
                        // height, and the width becomes the capped line dimension.
                        _pgInfo.ColumnCount = (int)(pgSetup.GetPageSizeInMM().Height * 11.8f + 0.5f);
                    }
                    else
                    {
                        _pgInfo.ColumnCount = _pgInfo.PageSize.Height;
                    }
                    _pgInfo.BufferSize = _pgInfo.ColumnCount * 84;
                    _pgInfo.Adjust = GetAdjustValue(_pgInfo.PageSize.Width, pgSetup);
                    _pgInfo.PointPerLine = _pgInfo.PageSize.Width;
                }

                // The clamp and the three extra columns are repeated because this branch does not
                // pass through the single-page code above.
                if (_pgInfo.Adjust < 0)
                {
                    _pgInfo.Adjust = 0;
                }

                if (pgSetup.MaterialType != global::PageSetup.MaterialTypes.ContinuumLabel)
                {
                    _pgInfo.ColumnCount += 3;
                    _pgInfo.BufferSize += 84 * 3;
                }
            }
        }

        /// <summary>
        /// 获取调整值
        /// </summary>
        /// <param name="nWidthForPrint"></param>
        /// <param name="pgSetup"></param>
        /// <returns></returns>
        private int GetAdjustValue(int nWidthForPrint, PageSetup.PGDatas pgSetup)
        {
            // A line that already fills 672 needs no shift. This also covers dimensions that
            // CalculatePageInfo capped at 672.
            if (nWidthForPrint >= 672)
            {
                return 0;
            }
            int nAdjust = 0;
            if (pgSetup.SubPageCount == 1)
            {
                // Narrow pages are centred from the page width itself rather than from
                // nWidthForPrint. Half the leftover of 672 is taken, then the start margin is
                // added, rounded to nearest.
                if (pgSetup.PageSize.Width <= 57)
                {
                    if (pgSetup.PageDirection)
                    {
                        // Example: width 50 and fTop 2 give (672 - 590) / 2 + 23.6 + 0.5 = 65.1,
                        // so the shift is 65.
                        nAdjust = (int)((672 - pgSetup.PageSize.Width * 11.8f) / 2 + pgSetup.PageMargin.fTop * 11.8f + 0.5f);
                        if (pgSetup.HasHoleOrSpace && (pgSetup.HoleLayout == global::PageSetup.HoleLayouts.Top || pgSetup.HoleLayout == global::PageSetup.HoleLayouts.TopBottom || pgSetup.HoleLayout == global::PageSetup.HoleLayouts.TBLR))
                        {
                            // A hole width added here is not capped, so the shift can exceed the
                            // leftover space, unlike in the wider branch.
                            nAdjust += (int)(pgSetup.HoleOrSpaceWidth * 11.8f);
                        }
                    }
                    else
                    {
                        // With PageDirection false, the right margin and layouts Right, LeftRight and TBLR are
                        // used instead of the top margin and Top, TopBottom and TBLR.
                        nAdjust = (int)((672 - pgSetup.PageSize.Width * 11.8f) / 2 + pgSetup.PageMargin.fRight * 11.8f + 0.5f);
                        if (pgSetup.HasHoleOrSpace && (pgSetup.HoleLayout == global::PageSetup.HoleLayouts.Right || pgSetup.HoleLayout == global::PageSetup.HoleLayouts.LeftRight || pgSetup.HoleLayout == global::PageSetup.HoleLayouts.TBLR))
                        {
                            nAdjust += (int)(pgSetup.HoleOrSpaceWidth * 11.8f);
                        }
                    }
                }
                else
                {
                    // nDiff is the free space left on the line. Equal margins split it evenly, for
                    // example nDiff 100 gives 50.
                    int nDiff = 672 - nWidthForPrint;
                    if (pgSetup.PageDirection)
                    {
                        if (pgSetup.PageMargin.fTop == pgSetup.PageMargin.fBottom)
                        {
                            nAdjust = nDiff / 2;
                        }
                        else
                        {
                            float fSub = pgSetup.PageMargin.fTop - pgSetup.PageMargin.fBottom;
                            // A larger top margin moves the line by half the sum of the free space
                            // and the margin difference, but never beyond nDiff. Example: nDiff
                            // 100, fTop 5 and fBottom 2 give nLength (int)35.4 = 35, so the shift
                            // is (100 + 35) / 2 = 67.
                            if (fSub > 0)     //上边距大于下边距
                            {
                                int nLength = (int)(fSub * 11.8f);
                                if (nLength >= nDiff)
                                {
                                    nAdjust = nDiff;
                                }
                                else
                                {
                                    nAdjust = (nDiff + nLength) / 2;
                                }
                            }
                            else
                            {
                                // A larger bottom margin pulls the shift toward 0. With the same
                                // numbers reversed the shift is (100 - 35) / 2 = 32. When nLength
                                // is at least nDiff the shift is 0.
                                int nLength = (int)(Math.Abs(fSub) * 11.8f);
                                if (nLength >= nDiff)
                                {
                                    nAdjust = 0;
                                }
                                else
                                {
                                    nAdjust = (nDiff - nLength) / 2;
                                }
                            }
                        }
                        if (pgSetup.HasHoleOrSpace && (pgSetup.HoleLayout == global::PageSetup.HoleLayouts.Top || pgSetup.HoleLayout == global::PageSetup.HoleLayouts.TopBottom || pgSetup.HoleLayout == global::PageSetup.HoleLayouts.TBLR))
                        {
                            nAdjust += (int)(pgSetup.HoleOrSpaceWidth * 11.8f);
                            // After a hole width is added, the shift is capped at nDiff so the
                            // line cannot be pushed past the free space.
                            if (nAdjust > nDiff)
                            {
                                nAdjust = nDiff;
                            }
                        }
                    }
                    else
                    {
                        if (pgSetup.PageMargin.fLeft == pgSetup.PageMargin.fRight)
                        {
                            nAdjust = nDiff / 2;
                        }
                        else
                        {
                            float fSub = pgSetup.PageMargin.fRight - pgSetup.PageMargin.fLeft;
                            if (fSub > 0)     //右边距大于左边距
                            {
                                int nLength = (int)(fSub * 11.8f);
                                if (nLength >= nDiff)
                                {
                                    nAdjust = nDiff;
                                }
                                else
                                {
                                    nAdjust = (nDiff + nLength) / 2;
                                }
                            }
                            else
                            {
                                int nLength = (int)(Math.Abs(fSub) * 11.8f);
                                if (nLength >= nDiff)
                                {
                                    nAdjust = 0;
                                }
                                else
                                {
                                    nAdjust = (nDiff - nLength) / 2;
                                }
                            }
                        }
                        if (pgSetup.HasHoleOrSpace && (pgSetup.HoleLayout == global::PageSetup.HoleLayouts.Right || pgSetup.HoleLayout == global::PageSetup.HoleLayouts.LeftRight || pgSetup.HoleLayout == global::PageSetup.HoleLayouts.TBLR))
                        {
                            nAdjust += (int)(pgSetup.HoleOrSpaceWidth * 11.8f);
                            if (nAdjust > nDiff)
                            {
                                nAdjust = nDiff;
                            }
                        }
                    }
                }
            }
            else
            {
                SizeF szPage = pgSetup.GetPageSizeInMM();
                float fMarginTB = pgSetup.PageMargin.fTop + pgSetup.PageMargin.fBottom;
                // Two-up narrow layout: below 57 the shift is centred from the page height, as in
                // the single-page narrow case. At 57 or more it uses the margin-difference rules
                // against nWidthForPrint.
                if (pgSetup.PageDirection && pgSetup.SubPageCount == 2 && szPage.Height <= (float)80 && (szPage.Height - fMarginTB) <= (float)57)
                {
                    SizeF szPageHeight = pgSetup.GetPageSizeInMM();
                    float fHeight = szPageHeight.Height;
                    if (fHeight < (float)57)
                    {
                        nAdjust = (int)((672 - fHeight * 11.8f) / 2 + pgSetup.PageMargin.fTop * 11.8f + 0.5f);
                        if (pgSetup.HasHoleOrSpace && (pgSetup.HoleLayout == global::PageSetup.HoleLayouts.Top || pgSetup.HoleLayout == global::PageSetup.HoleLayouts.TopBottom || pgSetup.HoleLayout == global::PageSetup.HoleLayouts.TBLR))
                        {
                            nAdjust += (int)(pgSetup.HoleOrSpaceWidth * 11.8f);
                        }
                    }
                    else
                    {
                        int nDiff = 672 - nWidthForPrint;
                        if (pgSetup.PageMargin.fTop == pgSetup.PageMargin.fBottom)
                        {
                            nAdjust = nDiff / 2;
                        }
                        else
                        {
                            float fSub = pgSetup.PageMargin.fTop - pgSetup.PageMargin.fBottom;
                            if (fSub > 0)     //上边距大于下边距
                            {
                                int nLength = (int)(fSub * 11.8f);
                                if (nLength >= nDiff)
                                {
                                    nAdjust = nDiff;
                                }
                                else
                                {
                                    nAdjust = (nDiff + nLength) / 2;
                                }
                            }
                            else
                            {
                                int nLength = (int)(Math.Abs(fSub) * 11.8f);
                                if (nLength >= nDiff)
                                {
                                    nAdjust = 0;
                                }
                                else
                                {
                                    nAdjust = (nDiff - nLength) / 2;
                                }
                            }
                        }
                        if (pgSetup.HasHoleOrSpace && (pgSetup.HoleLayout == global::PageSetup.HoleLayouts.Top || pgSetup.HoleLayout == global::PageSetup.HoleLayouts.TopBottom || pgSetup.HoleLayout == global::PageSetup.HoleLayouts.TBLR))
                        {
                            nAdjust += (int)(pgSetup.HoleOrSpaceWidth * 11.8f);
                            if (nAdjust > nDiff)
                            {
                                nAdjust = nDiff;
                            }
                        }
                    }
                }
                else
                {
                    // All other multi-page layouts use the page width, the right margin and
                    // layouts Right, LeftRight and TBLR, following the same two-way split at 57.
                    float fWidth = pgSetup.GetPageSizeInMM().Width;
                    if (fWidth < (float)57)
                    {
                        nAdjust = (int)((672 - fWidth * 11.8f) / 2 + pgSetup.PageMargin.fRight * 11.8f + 0.5f);
                        if (pgSetup.HasHoleOrSpace && (pgSetup.HoleLayout == global::PageSetup.HoleLayouts.Right || pgSetup.HoleLayout == global::PageSetup.HoleLayouts.LeftRight || pgSetup.HoleLayout == global::PageSetup.HoleLayouts.TBLR))
                        {
                            nAdjust += (int)(pgSetup.HoleOrSpaceWidth * 11.8f);
                        }
                    }
                    else
                    {
                        int nDiff = 672 - nWidthForPrint;
                        if (pgSetup.PageMargin.fLeft == pgSetup.PageMargin.fRight)
                        {
                            nAdjust = nDiff / 2;
                        }
                        else
                        {
                            float fSub = pgSetup.PageMargin.fRight - pgSetup.PageMargin.fLeft;
                            if (fSub > 0)     //右边距大于左边距
                            {
                                int nLength = (int)(fSub * 11.8f);
                                if (nLength >= nDiff)
                                {
                                    nAdjust = nDiff;
                                }
                                else
                                {
                                    nAdjust = (nDiff + nLength) / 2;
                                }
                            }
                            else
                            {
                                int nLength = (int)(Math.Abs(fSub) * 11.8f);
                                if (nLength >= nDiff)
                                {
                                    nAdjust = 0;
                                }
                                else
                                {
                                    nAdjust = (nDiff - nLength) / 2;
                                }
                            }
                        }
                        // As in the other wide cases, a hole width is added and then capped at
                        // nDiff.
                        if (pgSetup.HasHoleOrSpace)
                        {
                            if (pgSetup.HoleLayout == global::PageSetup.HoleLayouts.Right || pgSetup.HoleLayout == global::PageSetup.HoleLayouts.LeftRight || pgSetup.HoleLayout == global::PageSetup.HoleLayouts.TBLR)
                            {
                                nAdjust += (int)(pgSetup.HoleOrSpaceWidth * 11.8f);
                                if (nAdjust > nDiff)
                                {
                                    nAdjust = nDiff;
                                }
                            }
                        }
                    }
                }
            }
            return nAdjust;
        }

        /// <summary>
        /// 计算任务打印数量信息
        /// </summary>
        /// <param name="ptSetup"></param>
        private void CalculatePrintInfo(PTDatas ptSetup)
        {
            // The job's page index list becomes PageIndexs. Its count drives the page total below.
            _aPageIndexs = ptSetup.PageIndexs;
            // Without serial numbering, the total is pages × copies, for example 3 × 2 = 6. With
            // it, the total is also multiplied by Count, so 3 × 2 × 5 = 30.
            if (!ptSetup.HasSN)
            {
                _nPagesCount = _aPageIndexs.Count * ptSetup.Copy;
            }
            else
            {
                _nPagesCount = _aPageIndexs.Count * ptSetup.Copy * ptSetup.Count;
            }

            // Each full 16296-byte block (16 × 1024 - 88) counts as MAX_FRAME_CNT frames. Example:
            // 49812 bytes holds 3 full blocks, giving 99 frames with 924 bytes left.
            _nFrameCnt = (int)(_pgInfo.BufferSize / IntBuf16K) * MAX_FRAME_CNT;
            int nRemain = (int)(_pgInfo.BufferSize % IntBuf16K);
            if (nRemain > 0)
            {
                _nFrameCnt++;
                // Any remainder first adds one frame that takes 420 bytes. The loop then adds one
                // frame per 504 bytes still left. For 924 bytes: 100 frames after the first, 504
                // bytes left, 101 frames after the loop.
                nRemain -= 420;

                for (; nRemain > 0; nRemain -= FRAME_DATA_SIZE)
                {
                    _nFrameCnt++;
                }
            }

            // Rounds the frame count up to a whole number of MAX_FRAME_CNT packets. 101 becomes 3
            // × 33 + 33 = 132, while an exact multiple is left as it is.
            if (_nFrameCnt % MAX_FRAME_CNT > 0)
            {
                _nFrameCnt = (int)(_nFrameCnt / MAX_FRAME_CNT) * MAX_FRAME_CNT + MAX_FRAME_CNT;
            }

            // Because the count was just rounded to a multiple of 33, the buffer count is frames /
            // 33, for example 132 / 33 = 4.
            _nBufNeeded = (int)(_nFrameCnt / MAX_FRAME_CNT);
            if (_nFrameCnt % MAX_FRAME_CNT > 0)
            {
                _nBufNeeded++;
            }
        }
 
  }
}
