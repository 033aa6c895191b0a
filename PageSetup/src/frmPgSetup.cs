/*
 * Runs a modal dialog that edits one page definition (margins, orientation, sub-page count,
 * material type, hole style, layout and width) and keeps a list of saved definitions,
 * binary-serialized to PageSetup.Dat in the startup folder. PageSetup supplies a definition, which
 * is cloned into the working copy _pageSetup. Load reads the list, sets control ranges, then fills
 * both tabs. Handlers write edits into _pageSetup and, for page length and width, into the saved
 * entry at cmbNames' selected index, because the list and the combo share indices. _bInitializing
 * silences guarded handlers while code sets controls, and an OK close runs CheckValues, which may
 * reject or adjust values, before saving the list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace PageSetup
{
    public partial class frmPgSetup : Form
    {
        
        /// <summary>
        /// The getter returns the working copy itself, so after the dialog closes the caller reads
        /// the edited object, including any adjustments made by CheckValues. It must be set before
        /// the form loads, since Load and the range helpers dereference _pageSetup.
        /// </summary>
        public PGDatas PageSetup
        {
            get { return _pageSetup; }
            // Storing a clone keeps edits made in the dialog off the caller's object. A null value
            // throws here, because Clone is called on it.
            set { _pageSetup = value.Clone(); }
        }

        #region CFields

        /// <summary>
        /// Saved page definitions. Entry i is shown as item i of cmbNames; every add and remove is
        /// applied to both at the same position to keep them in step.
        /// </summary>
        List<PGDatas> _pgItems = new List<PGDatas>();
        
        /// <summary>
        /// Working copy being edited; it stays null until the PageSetup setter runs.
        /// </summary>
        PGDatas _pageSetup = null;

        /// <summary>
        /// Starts true so that guarded handlers fired while Load sets control values skip their
        /// reactions. Load clears it at the end, and later code raises it around its own control
        /// assignments.
        /// </summary>
        bool _bInitializing = true;

        /// <summary>
        /// Full path of PageSetup.Dat. LoadDatas sets it, and SaveData depends on it being set
        /// first.
        /// </summary>
        string _sFilePatch;

        #endregion


        public frmPgSetup()
        {
            InitializeComponent();
        }

        #region Events on Form

        /// <summary>
        /// Order matters here. The saved list and file path must exist before InitMaterialPage
        /// looks up names. Each Update*Range call comes before the matching Init* call, because
        /// giving a NumericUpDown a Value outside its Minimum..Maximum throws.
        /// </summary>
        private void frmPgSetup_Load(object sender, EventArgs e)
        {
            // False means the file was missing and could not be created, or it could not be read.
            // Saving again then writes the in-memory list over it, and that list is empty when
            // nothing was loaded.
            if (!LoadDatas())
            {
                SaveData();
            }

            //Init the NUDs on Margin page.
            UpdateMarginRange();
            InitMarginPage();

            //Init the NUDs on MaterialOptins page.
            UpdatePageSizeRange();
            UpdateHoleWidthRange();
            // InitMaterialPage appends the incoming definition to the saved list and saves it when
            // its name is not listed yet.
            InitMaterialPage();

             // The horizontal count hint is 500 divided by the page width, truncated: a width of
             // 20 gives 25, and a width of 80 gives 6.
             lb_information.Text = "纵向最大值为： 2\r\n横向最大值为：" + (int)(500 / _pageSetup.PageSize.Width);
            // Only from here on do guarded handlers react to user edits.
            _bInitializing = false;
        }

        /// <summary>
        /// Returns true when the list was loaded, or when no file existed and an empty one was
        /// written. On a read failure, _pgItems keeps its previous contents and the method returns
        /// false.
        /// </summary>
        private bool LoadDatas()
        {
            bool flag = true;

            _sFilePatch = Path.Combine(Application.StartupPath, "PageSetup.Dat");

            // On first run, the file is created from the current list so later loads find it.
            if (!File.Exists(_sFilePatch))
            {
                if (!SaveData())
                {
                    flag = false;
                }
            }
            else
            {
                FileStream fs = null; 
                try
                {
                    fs = new FileStream(_sFilePatch, FileMode.Open);
                    BinaryFormatter formatter = new BinaryFormatter();
                    // The whole list is stored as one serialized List<PGDatas>, matching what
                    // SaveData writes. A file of another shape makes the cast or the
                    // deserialization throw, and control lands in the catch.
                    _pgItems = (List<PGDatas>)formatter.Deserialize(fs);
                }
                catch (Exception e)
                {

                    // The failure is reported only to the console; the dialog carries on with the
                    // list it already has.
                    Console.WriteLine("Failed to deserialize. Reason: " + e.Message);
                    flag = false;
                }
                finally
                {
                    if (fs != null)
                    {
                        // The stream is closed in finally, so the handle is released even when
                        // deserialization throws, and the SaveData call in Load can then reopen
                        // the file for writing.
                        fs.Close();
                    }
                }

                if (_pgItems.Count != 0)
                {
                    // Names are appended in list order. This sets up the index match between
                    // cmbNames and _pgItems that the handlers rely on.
                    foreach (PGDatas data in _pgItems)
                    {
                        cmbNames.Items.Add(data.PageSize.Name);
                    }
                }
            }
            return flag;
        }

        /// <summary>
        /// Writes the entire _pgItems list over the file. On any exception, including an unset
        /// path, it logs to the console and returns false.
        /// </summary>
        private bool SaveData()
        {
            bool flag = true;
            FileStream fs = null;

            try
            {
                // FileMode.Create truncates an existing file, so each save is a full rewrite.
                fs = new FileStream(_sFilePatch, FileMode.Create);
                BinaryFormatter formatter = new BinaryFormatter();

                formatter.Serialize(fs, _pgItems);
            }
            catch (Exception e)
            {

                Console.WriteLine("Failed to serialize. Reason: " + e.Message);
                flag = false;
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }

            return flag ;
        }

        /// <summary>
        /// Copies margins, orientation and sub-page count from the working copy into the Margin
        /// tab. The Value assignments assume UpdateMarginRange has already set the maxima.
        /// </summary>
        private void InitMarginPage()
        {
            nudTop.Value = (decimal)_pageSetup.PageMargin.fTop;
            nudBottom.Value = (decimal)_pageSetup.PageMargin.fBottom;
            nudLeft.Value = (decimal)_pageSetup.PageMargin.fLeft;
            nudRight.Value = (decimal)_pageSetup.PageMargin.fRight;

            // Checking a radio raises RadioBtn_CheckedChanged, which sets PageDirection,
            // recomputes ranges and sets the count maximum; it swaps margins only when
            // _bInitializing is false. PageDirection false is vertical and true is horizontal.
            if (!_pageSetup.PageDirection)
            {            
                rdoVertical.Checked = true;
            }
            else
            {
                rdoHorizontal.Checked = true;
            }

            // A count of 1 means a single page: the multi-page controls are disabled and the count
            // box is pinned to 1. Any other count enables them and shows the count.
            if (_pageSetup.SubPageCount == 1)
            {
                chkMultiPage.Checked = false;
                label26.Enabled = false;
                nudCount.Enabled = false;
                nudCount.Value =1;
                lb_information.Enabled = false;

            }
            else 
            {
                chkMultiPage.Checked = true;
                nudCount.Enabled = true;
                label26.Enabled = true;
                lb_information.Enabled = true;
                nudCount.Value = _pageSetup.SubPageCount;
            }
        }

        /// <summary>
        /// Selects the working copy's name in cmbNames, or registers the copy as a new saved entry,
        /// then fills the size, material type and hole controls. Setting SelectedIndex on cmbNames
        /// and cmbTypes raises ComboBox_SelectedIndexChanged, so ranges and radio states are also
        /// refreshed through that handler.
        /// </summary>
        private void InitMaterialPage()
        {
            // Matching is by display name only; the first entry with an equal name wins.
            int nIndex = cmbNames.Items.IndexOf(_pageSetup.PageSize.Name);
            if (nIndex != -1  &&  cmbNames.Items.Count != 0)
            {
                cmbNames.SelectedIndex = nIndex;
            }
            else
            {
                // The working copy object itself is added, not a clone. Until _pageSetup is
                // replaced by a clone, its later edits also change this saved entry.
                _pgItems.Add(_pageSetup);
                nIndex = cmbNames.Items.Add(_pageSetup.PageSize.Name);
                cmbNames.SelectedIndex = nIndex;
                // Saved at once, so the new entry persists even if the dialog is cancelled.
                SaveData();
            }

            // These assignments need UpdatePageSizeRange to have run for the current material type
            // and sub-page count.
            nudLength.Value = (decimal)_pageSetup.PageSize.Length;
            nudWidth.Value = (decimal)_pageSetup.PageSize.Width;
            // Delete is allowed only while more than one definition exists.
            if (cmbNames.Items.Count > 1)
            {
                btnDelete.Enabled = true;
            }
            else
            {
                btnDelete.Enabled = false;
            }

            // The five material types are refilled only if the list is empty. Their order must
            // match the MaterialTypes values, because the enum is cast straight to an index below.
            if (cmbTypes.Items.Count == 0)
            {
                cmbTypes.Items.AddRange(new object[] {"连续贴纸",
													  "标牌(厚度1.0MM)",
													  "标牌(厚度2.0MM)",
													  "标牌(厚度3.0MM)",
													  "带孔型模切贴纸"});
            }
            // A stored value of -1 falls back to the first type.
            cmbTypes.SelectedIndex = (int)_pageSetup.MaterialType;
            if (cmbTypes.SelectedIndex == -1)
            {
                cmbTypes.SelectedIndex = 0;
            }


            /***********************
             * Init Hole Datas
             * *********************/
            cmbHoleSytles.SelectedIndex = (int)_pageSetup.HoleStyle;
            // SetHoleLayoutIamge leaves _bInitializing false, so every step after this one runs
            // with guarded handlers active, even during Load.
            SetHoleLayoutIamge(_pageSetup.HoleStyle);
            SetHoleLayoutToCmb(_pageSetup.HoleLayout);
            
            // Without holes or spacing, rdoNone is selected; its handler disables both group boxes
            // and clears the hole state.
            if (!_pageSetup.HasHoleOrSpace)
            {
                rdoNone.Checked = true;
                return;
            }

            // Only the three plate types restore the hole radio, width and split option. For other
            // types the radio state is left to the cmbTypes handler.
            if (_pageSetup.MaterialType == MaterialTypes.Plate_1MM ||_pageSetup.MaterialType ==  MaterialTypes.Plate_2MM || _pageSetup.MaterialType == MaterialTypes.Plate_3MM)
            {
                rdoHasHole.Checked = true;
                nudHoleWidth.Value = (decimal)_pageSetup.HoleOrSpaceWidth;
                cb_BT.Checked = _pageSetup.IsButtonHole;
            }
        }

        /// <summary>
        /// Points cmbHolesLayout at the large and small image lists for the style. Single, double
        /// and four holes have four, six and three pictures; any other style keeps the current
        /// lists.
        /// </summary>
        private void SetHoleLayoutIamge(HoleStyles style)
        {
            _bInitializing = true;
            switch (style)
            {
                case HoleStyles.Single:
                    cmbHolesLayout.Images = imlHolesLayout_1;
                    cmbHolesLayout.SmallImages = imlHolesLayout_1_Small;
                    break;
                case HoleStyles.Double:
                    cmbHolesLayout.Images = imlHolesLayout_2;
                    cmbHolesLayout.SmallImages = imlHolesLayout_2_Small;
                    break;
                case HoleStyles.Four:
                    cmbHolesLayout.Images = imlHolesLayout_4;
                    cmbHolesLayout.SmallImages = imlHolesLayout_4_Small;
                    break;
                default:
                    break;
            }
            // The flag is cleared whatever its value on entry, so a caller that raised it loses
            // that state when this returns.
            _bInitializing = false;
        }

        /// <summary>
        /// Turns a stored layout into a combo index for the current _pageSetup.HoleStyle and uses
        /// index 0 for layouts the style cannot show. GetHoleLayoutFromCmb is the reverse mapping.
        /// </summary>
        private void SetHoleLayoutToCmb(HoleLayouts layout)
        {
            if (_pageSetup.HoleStyle == HoleStyles.Single)
            {
                // Single-hole layouts are the four one-side values, used directly as indexes.
                if (layout == HoleLayouts.Left || layout == HoleLayouts.Right || layout == HoleLayouts.Top || layout == HoleLayouts.Bottom)
                {
                    cmbHolesLayout.SelectedIndex = (int)layout;
                }
                else
                {
                    cmbHolesLayout.SelectedIndex = 0;
                }
            }
            else if (_pageSetup.HoleStyle == HoleStyles.Double)
            {
                // Double holes can show every layout except TBLR, which falls back to the first
                // picture.
                if (layout == HoleLayouts.TBLR)
                {
                    cmbHolesLayout.SelectedIndex = 0;
                }
                else
                {
                    cmbHolesLayout.SelectedIndex = (int)layout;
                }
            }
            else if (_pageSetup.HoleStyle == HoleStyles.Four)
            {
                if (layout == HoleLayouts.Left || layout == HoleLayouts.Right || layout == HoleLayouts.Top || layout == HoleLayouts.Bottom)
                {
                    cmbHolesLayout.SelectedIndex = 0;
                }
                else
                {
                    // Four-hole layouts are numbered from 4 in the enum but start at index 0 in
                    // their image list; for example, enum value 5 selects index 1.
                    cmbHolesLayout.SelectedIndex = (int)layout - 4;
                }
            }
        }
        #endregion

        #region Update UI

        /// <summary>
        /// Recomputes the margin, page-size and hole-width limits together, as is needed after the
        /// material type changes.
        /// </summary>
        private void UpdateNUDRang()
        {
            UpdateMarginRange();
            UpdatePageSizeRange();
            UpdateHoleWidthRange();
        }

        /// <summary>
        /// Final validation, run when the dialog is accepted. Each failed check shows a message,
        /// focuses the offending box on the current tab and returns false. Passing checks may still
        /// raise margins to cap the usable area at 57, or clamp page length, width and sub-page
        /// count. Adjustments made before a failing check remain in _pageSetup.
        /// </summary>
        private bool CheckValues()
        {
            bool flag = true;

            if (_pageSetup.SubPageCount == 1)
            {
                SizeF sValidSizeSubPage = _pageSetup.GetSubPageValidSize();
                // The valid sub-page size is divided by 4 before it is compared with the 0.1 and
                // 57 thresholds and before any excess is added to margins.
                sValidSizeSubPage.Width /= 4;
                sValidSizeSubPage.Height /= 4;

                if (_pageSetup.PageDirection)
                {
                    SizeF sSubPageSize = _pageSetup.GetSubPageSizeInPoint();
                    // Uses the box values rather than the stored ones, and counts the hole-width
                    // box even when no hole is selected. Example: hole 6, top 2 and bottom 2 give
                    // (6 - 3 + 2 + 2) * 4 = 28, so a sub-page height below 28 fails.
                    if (((float)nudHoleWidth.Value - 3 + (float)nudTop.Value + (float)nudBottom.Value) * 4 > sSubPageSize.Height)
                    {
                        if (_pageSetup.HasHoleOrSpace)
                        {
                            MessageBox.Show("上/下边距或过孔宽度设置过大!", "提示");
                        }
                        else
                        {
                            MessageBox.Show("上/下边距设置过大!", "提示");
                        }
                        // On the Margin tab the margin box gets focus. On the material tab only
                        // the hole-width box can take it, and nothing is focused when there are no
                        // holes.
                        if (tbcPageSetup.SelectedIndex == 0)
                        {
                            nudTop.Focus();
                            nudTop.Select(0, nudTop.Text.Length);
                        }
                        else
                        {
                            if (_pageSetup.HasHoleOrSpace)
                            {
                                nudHoleWidth.Focus();
                                nudHoleWidth.Select(0, nudHoleWidth.Text.Length);
                            }
                        }
                        return false;
                    }

                    if (sValidSizeSubPage.Width <= 0.1f)
                    {
                        if (_pageSetup.HasHoleOrSpace)
                        {
                            MessageBox.Show("左/右边距或过孔宽度设置过大!", "提示");
                        }
                        else
                        {
                            MessageBox.Show("左/右边距设置过大!", "提示");
                        }
                        
                        if (tbcPageSetup.SelectedIndex == 0)
                        {
                            nudLeft.Focus();
                            nudLeft.Select(0, nudLeft.Text.Length);
                        }
                        else
                        {
                            if (_pageSetup.HasHoleOrSpace)
                            {
                                nudHoleWidth.Focus();
                                nudHoleWidth.Select(0, nudHoleWidth.Text.Length);
                            }
                        }
                        return false;
                    }

                    if (sValidSizeSubPage.Height <= 0.1f)
                    {
                        if (_pageSetup.HasHoleOrSpace)
                        {
                            MessageBox.Show("上/下边距或过孔宽度设置过大!", "提示");
                        }
                        else
                        {
                            MessageBox.Show("上/下边距设置过大!", "提示");
                        }
                        if (tbcPageSetup.SelectedIndex == 0)
                        {
                            nudTop.Focus();
                            nudTop.Select(0, nudTop.Text.Length);
                        }
                        else
                        {
                            if (_pageSetup.HasHoleOrSpace)
                            {
                                nudHoleWidth.Focus();
                                nudHoleWidth.Select(0, nudHoleWidth.Text.Length);
                            }
                        }
                        return false;
                    }

                    // Height above 57 is split into the top and bottom margins: half of it,
                    // truncated to one decimal, goes to the top and the rest to the bottom.
                    // Example: 60.37 gives an excess of 3.37, so top grows by 1.6 and bottom by
                    // 1.77.
                    if (sValidSizeSubPage.Height > 57)
                    {
                        float nMovedValue = (int)(((sValidSizeSubPage.Height - 57) / 2) * 10);
                        nMovedValue /= 10;
                        _pageSetup.PageMargin.fTop += nMovedValue;
                        _pageSetup.PageMargin.fBottom += sValidSizeSubPage.Height - 57 - nMovedValue;
                    }
                }
                else
                {
                    // A vertical single page checks width first and applies the left/right trim
                    // before the height checks, so a later failure still leaves the trimmed
                    // margins in place.
                    if (sValidSizeSubPage.Width <= 0.1f)
                    {
                        if (_pageSetup.HasHoleOrSpace)
                        {
                            MessageBox.Show("左/右边距或过孔宽度设置过大!", "提示");
                        }
                        else
                        {
                            MessageBox.Show("左/右边距设置过大!", "提示");
                        }
                        
                        if (tbcPageSetup.SelectedIndex == 0)
                        {
                            nudLeft.Focus();
                            nudLeft.Select(0, nudLeft.Text.Length);
                        }
                        else
                        {
                            if (_pageSetup.HasHoleOrSpace)
                            {
                                nudHoleWidth.Focus();
                                nudHoleWidth.Select(0, nudHoleWidth.Text.Length);
                            }
                        }
                        return false;
                    }

                    if (sValidSizeSubPage.Width > 57)
                    {
                        float nMovedValue = (int)(((sValidSizeSubPage.Width - 57) / 2) * 10);
                        nMovedValue /= 10;
                        _pageSetup.PageMargin.fLeft += nMovedValue;
                        _pageSetup.PageMargin.fRight += sValidSizeSubPage.Width - 57 - nMovedValue;
                    }

                    if (sValidSizeSubPage.Height <= 0.1f)
                    {
                        if (_pageSetup.HasHoleOrSpace)
                        {
                            MessageBox.Show("上/下边距或过孔宽度设置过大!", "提示");
                        }
                        else
                        {
                            MessageBox.Show("上/下边距设置过大!", "提示");
                        }
                        
                        if (tbcPageSetup.SelectedIndex == 0)
                        {
                            nudTop.Focus();
                            nudTop.Select(0, nudTop.Text.Length);
                        }
                        else
                        {
                            if (_pageSetup.HasHoleOrSpace)
                            {
                                nudHoleWidth.Focus();
                                nudHoleWidth.Select(0, nudHoleWidth.Text.Length);
                            }
                        }
                        return false;
                    }

                    // The hole-plus-margins check runs last here, after the width trim, with the
                    // same formula as the horizontal branch.
                    SizeF sSubPageSize = _pageSetup.GetSubPageSizeInPoint();
                    if (((float)nudHoleWidth.Value - 3 + (float)nudTop.Value + (float)nudBottom.Value) * 4 > sSubPageSize.Height)
                    {
                        if (_pageSetup.HasHoleOrSpace)
                        {
                            MessageBox.Show("上/下边距或过孔宽度设置过大!", "提示");
                        }
                        else
                        {
                            MessageBox.Show("上/下边距设置过大!", "提示");
                        }
                        
                        if (tbcPageSetup.SelectedIndex == 0)
                        {
                            nudTop.Focus();
                            nudTop.Select(0, nudTop.Text.Length);
                        }
                        else
                        {
                            if (_pageSetup.HasHoleOrSpace)
                            {
                                nudHoleWidth.Focus();
                                nudHoleWidth.Select(0, nudHoleWidth.Text.Length);
                            }
                        }
                        return false;
                    }
                }
            }
            else
            {
                // Multi-page path. It first checks the whole page size against limits that depend
                // on the count, then runs the same valid sub-page checks as the single-page path.
                if (_pageSetup.PageDirection)
                {
                    
                    SizeF sSizeInMM = _pageSetup.GetPageSizeInMM();
                    float fMargin = _pageSetup.PageMargin.fTop + _pageSetup.PageMargin.fBottom;
                    
                    // Two horizontal sub-pages on a page at most 80 high, whose height minus top
                    // and bottom margins is at most 57, clear flag. That only skips the later
                    // left/right trim; validation carries on.
                    if (_pageSetup.SubPageCount == 2 && sSizeInMM.Height <= 80 && ((sSizeInMM.Height - fMargin) <= 57))
                    {
                        flag = false;
                    }
                    else if (sSizeInMM.Height > 500)
                    {
                        // A total height over 500 is refused for every non-plate material, and the
                        // user is sent back to the count box on the Margin tab.
                        if (_pageSetup.MaterialType != MaterialTypes.Plate_1MM && _pageSetup.MaterialType != MaterialTypes.Plate_2MM && _pageSetup.MaterialType != MaterialTypes.Plate_3MM)
                        {
                            tbcPageSetup.SelectedIndex = 0;
                            nudCount.Focus();
                            nudCount.Select(0, nudCount.Text.Length);
                            MessageBox.Show("多页数量设置过大！","提示");
                            return false;
                        }
                    }
                    else if(sSizeInMM.Width > 80)
                    {
                        // When the total width exceeds 80, the page length is set to 80 in both
                        // the working copy and the selected saved entry.
                        _pageSetup.PageSize.Length = 80;
                        if (cmbNames.SelectedIndex > -1)
                            _pgItems[cmbNames.SelectedIndex].PageSize.Length = 80;
                    }

                }
                else
                {
                    // Vertical multi-page layouts wider than 80 in total are refused.
                    if (_pageSetup.GetPageSizeInMM().Width > 80)
                    {
                        tbcPageSetup.SelectedIndex = 0;
                        nudCount.Focus();
                        nudCount.Select(0, nudCount.Text.Length);
                        MessageBox.Show("多页数量设置过大！", "提示");
                        return false;
                    }

                }

                SizeF sValidSizeSubPage = _pageSetup.GetSubPageValidSize();
                sValidSizeSubPage.Height /= 4;
                sValidSizeSubPage.Width /= 4;
                if (sValidSizeSubPage.Width <= 0.1f)
                {
                    if (_pageSetup.HasHoleOrSpace)
                    {
                        MessageBox.Show("左/右边距或过孔宽度设置过大!", "提示");
                    }
                    else
                    {
                        MessageBox.Show("左/右边距设置过大!", "提示");
                    }

                    if (tbcPageSetup.SelectedIndex == 0)
                    {
                        nudLeft.Focus();
                        nudLeft.Select(0, nudLeft.Text.Length);
                    }
                    else
                    {
                        if (_pageSetup.HasHoleOrSpace)
                        {
                            nudHoleWidth.Focus();
                            nudHoleWidth.Select(0, nudHoleWidth.Text.Length);
                        }
                    }
                    return false;
                }

                /************************************
                 * 在多页状态下没有检出是上下边距加边距大于57MM的情况
                 * 故添加检出状态
                 * *******************/
                if (sValidSizeSubPage.Width > 57 && flag)
                {
                    // Same split as the single-page trim: half of the excess over 57, truncated to
                    // one decimal, goes to the left margin and the rest to the right.
                    float nMovedValue = (int)(((sValidSizeSubPage.Width - 57) / 2) * 10);
                    nMovedValue /= 10;
                    _pageSetup.PageMargin.fLeft += nMovedValue;
                    _pageSetup.PageMargin.fRight += sValidSizeSubPage.Width - 57 - nMovedValue;
                }

                if (sValidSizeSubPage.Height <= 0.1f)
                {
                    if (_pageSetup.HasHoleOrSpace)
                    {
                        MessageBox.Show("上/下边距或过孔宽度设置过大!", "提示");
                    }
                    else
                    {
                        MessageBox.Show("上/下边距设置过大!", "提示");
                    }

                    if (tbcPageSetup.SelectedIndex == 0)
                    {
                        nudTop.Focus();
                        nudTop.Select(0, nudTop.Text.Length);
                    }
                    else
                    {
                        if (_pageSetup.HasHoleOrSpace)
                        {
                            nudHoleWidth.Focus();
                            nudHoleWidth.Select(0, nudHoleWidth.Text.Length);
                        }
                    }
                    return false;
                }

                // Vertical multi-page layouts get extra normalisation once the checks pass: a
                // second left/right trim based on the real page width, the count capped at 2, and
                // the definition width capped at 32.
                if (_pageSetup.PageDirection == false)
                {
                    SizeF sSizeInMM = _pageSetup.GetRealPageSizeInMM();
                    if (sSizeInMM.Width > 57)
                    {
                        float nMovedValue = (int)(((sSizeInMM.Width - 57) / 2) * 10);
                        nMovedValue /= 10;
                        _pageSetup.PageMargin.fLeft += nMovedValue;
                        _pageSetup.PageMargin.fRight += sSizeInMM.Width - 57 - nMovedValue;
                    }

                    // The Margin tab already limits the vertical count to 2; this cap keeps the
                    // stored data consistent when it arrives larger.
                    if (_pageSetup.SubPageCount > 2)
                    {
                        _pageSetup.SubPageCount = 2;
                    }

                    /**************************************
                     * 如果系统页的宽大于32MM，系统强制设置系统页
                     * 的宽度为 32MM。
                     * ******************/
                    if (_pageSetup.PageSize.Width > 32)
                    {
                        _pageSetup.PageSize.Width = 32;
                        if (cmbNames.SelectedIndex > -1)
                            _pgItems[cmbNames.SelectedIndex].PageSize.Width = 32;
                    }
                }
            }
            // Reaching this line means every check passed, whatever flag ended up as.
            return true;
        }

        /// <summary>
        /// Adds a definition returned by frmPgAdd. It stores the definition, saves the file, makes
        /// a clone of it the working copy and selects it, then updates the material type and hole
        /// controls from it.
        /// </summary>
        private void SetNewPageSize(PGDatas pg)
        {
            // The passed object goes into the list while _pageSetup becomes a separate clone. From
            // now on, edits reach the saved entry only where handlers copy length or width across.
            _pgItems.Add(pg);
            SaveData();
             _pageSetup = pg.Clone();

            int index = 0;

            // These type changes run with guarded handlers active, so the cmbTypes handler applies
            // its own length rules and updates ranges. Lengths under 50 need index 4, and lengths
            // over 550 are moved off index 1 and above.
            if (pg.PageSize.Length < 50 && cmbTypes.SelectedIndex != 4)
            {
                cmbTypes.SelectedIndex = 4;
            }
            else if (pg.PageSize.Length > 550 && cmbTypes.SelectedIndex >= 1)
            {
                cmbTypes.SelectedIndex = 0;
            }

            // Raised so that selecting the new name does not reload the working copy from the
            // list; the cmbNames handler still recomputes ranges.
            _bInitializing = true;
            // Appended after _pgItems.Add, so the combo index equals the list index of the new
            // entry.
            index = cmbNames.Items.Add(pg.PageSize.Name);
            cmbNames.SelectedIndex = index;
            cmbNames.Focus();

            if (cmbTypes.Items.Count == 0)
            {
                cmbTypes.Items.AddRange(new object[] {"连续贴纸",
													  "标牌(厚度1.0MM)",
													  "标牌(厚度2.0MM)",
													  "标牌(厚度3.0MM)",
													  "带孔型模切贴纸"});
            }
            // Re-applies the definition's own type over the length-based choice above. The flag
            // makes the cmbTypes handler skip its length redirects here.
            cmbTypes.SelectedIndex = (int)pg.MaterialType;
            if (cmbTypes.SelectedIndex == -1)
            {
                cmbTypes.SelectedIndex = 0;
            }


            /***********************
             * Init Hole Datas
             * *********************/
            cmbHoleSytles.SelectedIndex = (int)pg.HoleStyle;
            // This call leaves _bInitializing false, so the radio changes below run their handlers
            // fully.
            SetHoleLayoutIamge(pg.HoleStyle);
            SetHoleLayoutToCmb(pg.HoleLayout);

            if (!pg.HasHoleOrSpace)
            {
                rdoNone.Checked = true;
            }
            else
            {
                // Unlike InitMaterialPage, any definition with holes or spacing selects the hole
                // radio, whatever its material type.
                rdoHasHole.Checked = true;
                nudHoleWidth.Value = (decimal)_pageSetup.HoleOrSpaceWidth;
                cb_BT.Checked = _pageSetup.IsButtonHole;
            }
            _bInitializing = false;
        }

        #endregion

        #region Events on Controls
        /// <summary>
        /// Shared handler for all five radio buttons. The first part handles the hole or spacing
        /// choice, the second the orientation; only the margin swap checks _bInitializing.
        /// </summary>
        private void RadioBtn_CheckedChanged(object sender, EventArgs e)
        {
            #region 处理边距
            RadioButton rdo = (RadioButton)sender;
            
            float fTempValue;
            // CheckedChanged fires for the radio being cleared as well as for the one being set.
            // Testing Checked makes only the newly selected one act.
            if(rdo == rdoNone && rdo.Checked)
            {
                gbxHole.Enabled = false;
                gbxSpace.Enabled = false;
                _pageSetup.HasHoleOrSpace = false;
                // Choosing none also zeroes the stored width; the hole branch later replaces that
                // zero with the box value.
                _pageSetup.HoleOrSpaceWidth = 0;
            }
            
            else if (rdo == rdoHasHole && rdo.Checked)
            {
                gbxHole.Enabled = true;
                gbxSpace.Enabled = false;
                _pageSetup.HasHoleOrSpace = true;

                // A stored width within range and at least 6 is shown as it is. A smaller one,
                // such as 0 after choosing none, takes the box's current value. Above the maximum,
                // only the box is set to the maximum.
                if (_pageSetup.HoleOrSpaceWidth <= (float)nudHoleWidth.Maximum)
                {
                    if (_pageSetup.HoleOrSpaceWidth >= 6)
                    {
                        nudHoleWidth.Value = (decimal)_pageSetup.HoleOrSpaceWidth;
                    }
                    else
                    {
                        _pageSetup.HoleOrSpaceWidth = (float)nudHoleWidth.Value;
                    }
                }
                else
                {
                    nudHoleWidth.Value = nudHoleWidth.Maximum;
                }
                // Focus moves to the width box so the user can type the size straight away.
                nudHoleWidth.Focus();
                nudHoleWidth.Select(0, nudHoleWidth.Text.Length);
            }

            else if (rdo == rdoHasSpace && rdo.Checked)
            {
                gbxHole.Enabled = false;
                gbxSpace.Enabled = true;
                _pageSetup.HasHoleOrSpace = true;

                // The spacing width is clamped to the box maximum in both places, then shown.
                if (_pageSetup.HoleOrSpaceWidth <= (float)nudSpaceWidth.Maximum)
                {
                    nudSpaceWidth.Value = (decimal)_pageSetup.HoleOrSpaceWidth;
                }
                else
                {
                    nudSpaceWidth.Value = nudSpaceWidth.Maximum;
                    _pageSetup.HoleOrSpaceWidth = (float)nudSpaceWidth.Maximum;
                }
                nudSpaceWidth.Value = (decimal)_pageSetup.HoleOrSpaceWidth;
                nudSpaceWidth.Focus();
                nudSpaceWidth.Select(0, nudSpaceWidth.Text.Length);
            }
            #endregion

            #region 处理方向
            // PageDirection is updated and the ranges recomputed first. The new maxima (top and
            // bottom limited by length when vertical, by width when horizontal) then accept the
            // swapped margins.
            if (rdo == rdoVertical && rdo.Checked)
            {
                _pageSetup.PageDirection = false;
                UpdateMarginRange();
                UpdateHoleWidthRange();

                // When the user switches orientation, the margins rotate with the page: top swaps
                // with left and bottom with right. Example: top 2 and left 5 become top 5 and left
                // 2. During initialisation the stored margins are already oriented and stay as
                // they are.
                if (!_bInitializing)
                {
                    fTempValue = 0;
                    
                    fTempValue = _pageSetup.PageMargin.fLeft;
                    _pageSetup.PageMargin.fLeft = _pageSetup.PageMargin.fTop;
                    _pageSetup.PageMargin.fTop = fTempValue;
                    
                    fTempValue = _pageSetup.PageMargin.fRight;
                    _pageSetup.PageMargin.fRight = _pageSetup.PageMargin.fBottom;
                    _pageSetup.PageMargin.fBottom = fTempValue;

                    nudTop.Value = (decimal)_pageSetup.PageMargin.fTop;
                    nudBottom.Value = (decimal)_pageSetup.PageMargin.fBottom;
                    nudLeft.Value = (decimal)_pageSetup.PageMargin.fLeft;
                    nudRight.Value = (decimal)_pageSetup.PageMargin.fRight;
                }

                // Vertical allows at most 2 sub-pages and horizontal 100. Lowering Maximum also
                // pulls a larger current count down, which raises nudCount_ValueChanged.
                nudCount.Maximum = new decimal(2);
                UpdatePageSizeRange();
            }
            else if (rdo == rdoHorizontal && rdo.Checked)
            {
                _pageSetup.PageDirection = true;
                UpdateMarginRange();
                UpdateHoleWidthRange();

                if (!_bInitializing)
                {
                    fTempValue = 0;

                    fTempValue = _pageSetup.PageMargin.fLeft;
                    _pageSetup.PageMargin.fLeft = _pageSetup.PageMargin.fTop;
                    _pageSetup.PageMargin.fTop = fTempValue;

                    fTempValue = _pageSetup.PageMargin.fRight;
                    _pageSetup.PageMargin.fRight = _pageSetup.PageMargin.fBottom;
                    _pageSetup.PageMargin.fBottom = fTempValue;

                    nudTop.Value = (decimal)_pageSetup.PageMargin.fTop;
                    nudBottom.Value = (decimal)_pageSetup.PageMargin.fBottom;
                    nudLeft.Value = (decimal)_pageSetup.PageMargin.fLeft;
                    nudRight.Value = (decimal)_pageSetup.PageMargin.fRight;
                }
                nudCount.Maximum = new decimal(100);
                UpdatePageSizeRange();
            }
            #endregion
        }

        /// <summary>
        /// Shared handler for cmbNames, cmbTypes, cmbHoleSytles and cmbHolesLayout; the sender
        /// decides which block runs.
        /// </summary>
        private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;

            #region 处理总的纸张大小
            if (cmb == cmbNames)
            {
                // A user choice replaces the working copy with a clone of the saved entry at the
                // same index and refills both tabs under the flag. Selections made by code keep
                // the current working copy.
                if (!_bInitializing)
                {
                    _pageSetup = _pgItems[cmb.SelectedIndex].Clone();
                    _bInitializing = true;
                    InitMarginPage();
                    InitMaterialPage();
                    _bInitializing = false;
                }
                // Runs even during initialisation. It then resets any margin pair whose truncated
                // sum exceeds the page dimension on that axis to the boxes' minimum. Example:
                // vertical, top 30 + bottom 25 = 55 > length 50, so both drop to the minimum; a
                // sum of 50.9 truncates to 50 and passes.
                UpdateMarginRange();
                UpdateHoleWidthRange();
                if (!_pageSetup.PageDirection)
                {
                    int dText = (int)(nudTop.Value + nudBottom.Value);
                    if (dText > _pageSetup.PageSize.Length)
                    {
                        nudTop.Value = nudTop.Minimum;
                        nudBottom.Value = nudBottom.Minimum;
                        _pageSetup.PageMargin.fTop = (float)nudTop.Minimum;
                        _pageSetup.PageMargin.fBottom = (float)nudBottom.Minimum;
                    }
                    dText = (int)(nudLeft.Value + nudRight.Value);
                    if (dText > _pageSetup.PageSize.Width)
                    {
                        nudLeft.Value = nudLeft.Minimum;
                        nudRight.Value = nudRight.Minimum;
                        _pageSetup.PageMargin.fLeft = (float)nudLeft.Minimum;
                        _pageSetup.PageMargin.fRight = (float)nudLeft.Minimum;
                    }
                }
                else
                {
                    int dText = (int)(nudTop.Value + nudBottom.Value);
                    if (dText > _pageSetup.PageSize.Width)
                    {
                        nudTop.Value = nudTop.Minimum;
                        nudBottom.Value = nudBottom.Minimum;
                        _pageSetup.PageMargin.fTop = (float)nudTop.Minimum;
                        _pageSetup.PageMargin.fBottom = (float)nudBottom.Minimum;
                    }
                    dText = (int)(nudLeft.Value + nudRight.Value);
                    if (dText > _pageSetup.PageSize.Length)
                    {
                        nudLeft.Value = nudLeft.Minimum;
                        nudRight.Value = nudRight.Minimum;
                        _pageSetup.PageMargin.fLeft = (float)nudLeft.Minimum;
                        _pageSetup.PageMargin.fRight = (float)nudRight.Minimum;
                    }
                }
            }
            #endregion

            #region 处理打印材料
            if(cmb == cmbTypes)
            {
                // The type follows the combo position directly, so the item order must match
                // MaterialTypes.
                MaterialTypes type = (MaterialTypes)cmb.SelectedIndex;
                chkMultiPage.Enabled = true;
                if (!_bInitializing)
                {
                    // User changes are redirected: below a length of 50 only index 4 is allowed,
                    // and above 550 any index from 1 up reverts to the stored type. Setting
                    // SelectedIndex here re-enters this handler, which applies the allowed type,
                    // and the return stops the outer call from applying the rejected one.
                    if(_pageSetup.PageSize.Length < 50 && cmb.SelectedIndex != 4)
                    {
                        cmb.SelectedIndex = 4;
                        return;
                    }
                    else if (_pageSetup.PageSize.Length > 550 && cmb.SelectedIndex >= 1)
                    {
                        cmb.SelectedIndex = (int)_pageSetup.MaterialType;
                        return;
                    }
                }
                // The type is stored before UpdateNUDRang so the length limits follow it: a
                // minimum of 10 for GapLabel_Hole and a maximum of 550 for the plate types.
                _pageSetup.MaterialType = type;
                UpdateNUDRang();

                // Continuous labels take no holes, so the hole radio is disabled and none is
                // selected.
                if (type == MaterialTypes.ContinuumLabel)
                {
                    rdoHasHole.Enabled = false;
                    rdoHasSpace.Enabled = false;
                    rdoNone.Checked = true;
                }
                else if (type == MaterialTypes.GapLabel_Hole)
                {
                    // GapLabel_Hole also forbids multiple pages. Unchecking chkMultiPage raises
                    // its handler, which outside initialisation resets the stored count to 1, and
                    // the count box is set to 1 under the flag so nudCount_ValueChanged stays
                    // silent.
                    rdoHasHole.Enabled = false;
                    rdoHasSpace.Enabled = false;
                    chkMultiPage.Enabled = false;
                    chkMultiPage.Checked = false;
                    nudCount.Enabled = false;
                    _bInitializing = true;
                    nudCount.Value = new decimal(1);
                    _bInitializing = false;
                    label26.Enabled = false;
                    lb_information.Enabled = false;
                    rdoNone.Checked = true;
                }
                else
                {
                    // Plate types allow holes. The radio follows the stored HasHoleOrSpace, and
                    // the radio's handler then updates the group boxes and the width.
                    rdoHasHole.Enabled = true;
                    rdoHasSpace.Enabled = false;
                    if (_pageSetup.HasHoleOrSpace)
                    {
                        rdoHasHole.Checked = true;
                    }
                    else
                    {
                        rdoNone.Checked = true;
                    }
                }
            }

            // A user change of hole style clears the split option, swaps the layout pictures under
            // the flag, and maps the stored layout onto one the new style supports.
            if (cmb == cmbHoleSytles && !_bInitializing)
            {
                _pageSetup.HoleStyle = (HoleStyles)cmb.SelectedIndex;
                cb_BT.Enabled = false;
                _pageSetup.IsButtonHole = false;
                _bInitializing = true;
                if (cmb.SelectedIndex == 0)
                {
                    cmbHolesLayout.Images = imlHolesLayout_1;
                    cmbHolesLayout.SmallImages = imlHolesLayout_1_Small;
                    // Single holes keep a one-side layout (values 0 to 3) and fall back to Left
                    // for anything else.
                    if ((int)_pageSetup.HoleLayout <= 3)
                    {
                        cmbHolesLayout.SelectedIndex = (int)_pageSetup.HoleLayout;
                    }
                    else
                    {
                        _pageSetup.HoleLayout = HoleLayouts.Left;
                        cmbHolesLayout.SelectedIndex = (int)_pageSetup.HoleLayout;
                    }
                }
                else if (cmb.SelectedIndex == 1)
                {
                    cmbHolesLayout.Images = imlHolesLayout_2;
                    cmbHolesLayout.SmallImages = imlHolesLayout_2_Small;

                    // Double holes cannot show TBLR, which becomes Left; the split option is
                    // offered only for LeftRight.
                    if(_pageSetup.HoleLayout ==  HoleLayouts.TBLR)
                    {
                        _pageSetup.HoleLayout = HoleLayouts.Left;
                        cmbHolesLayout.SelectedIndex = (int)_pageSetup.HoleLayout;
                    }
                    else
                    {
                        cmbHolesLayout.SelectedIndex = (int)_pageSetup.HoleLayout;
                    }
                    if (_pageSetup.HoleLayout == HoleLayouts.LeftRight) cb_BT.Enabled = true;
                }
                else if (cmb.SelectedIndex == 2)
                {
                    cmbHolesLayout.Images = imlHolesLayout_4;
                    cmbHolesLayout.SmallImages = imlHolesLayout_4_Small;
                    // For four holes, the layout is mapped to a combo index and read back, so
                    // one-side layouts become the first four-hole layout.
                    SetHoleLayoutToCmb(_pageSetup.HoleLayout);
                    _pageSetup.HoleLayout = GetHoleLayoutFromCmb();
                }
                _bInitializing = false;
                UpdateHoleWidthRange();
            }

            else if (cmb == cmbHolesLayout && !_bInitializing)
            {
                // On a user change of layout, the split option is enabled only for double holes on
                // LeftRight; otherwise it is disabled and cleared. The width limits are then
                // recomputed.
                _pageSetup.HoleLayout = GetHoleLayoutFromCmb();
                if (_pageSetup.HoleLayout == HoleLayouts.LeftRight 
                    && _pageSetup.HoleStyle == HoleStyles.Double)
                {
                    cb_BT.Enabled = true;
                }
                else
                {
                    cb_BT.Enabled = false;
                    _pageSetup.IsButtonHole = false;
                }
                
                
                UpdateHoleWidthRange();
             
                nudHoleWidth.Refresh();
                nudHoleWidth.Focus();
                nudHoleWidth.Select(0, nudHoleWidth.Text.Length);
            }

            #endregion

        }

        /// <summary>
        /// Reverse of SetHoleLayoutToCmb. Single and double styles use the combo index as the enum
        /// value, and four holes add 4; for example, four holes at index 2 give enum value 6. Any
        /// other style yields Left.
        /// </summary>
        private HoleLayouts GetHoleLayoutFromCmb()
        {
            if (_pageSetup.HoleStyle == HoleStyles.Single || _pageSetup.HoleStyle == HoleStyles.Double)
            {
                return (HoleLayouts)cmbHolesLayout.SelectedIndex;
            }
            else if (_pageSetup.HoleStyle == HoleStyles.Four)
            {
                return (HoleLayouts)(cmbHolesLayout.SelectedIndex + 4);
            }
            return HoleLayouts.Left;
        }

        /// <summary>
        /// Shared Validated handler for the margin, size and hole or spacing width boxes. It copies
        /// the committed value into the working copy, so typed values reach _pageSetup only after a
        /// box validates, then recomputes the dependent limits.
        /// </summary>
        private void NumericUpDown_Validated(object sender, EventArgs e)
        {
            #region 设置、更新边距
            NumericUpDown nud = (NumericUpDown)sender;
            nud.Refresh();

            if (nud == nudTop)
            {
                _pageSetup.PageMargin.fTop = (float)nud.Value;
            }
            else if (nud == nudBottom)
            {
                _pageSetup.PageMargin.fBottom = (float)nud.Value;
            }
            else if (nud == nudLeft)
            {
                _pageSetup.PageMargin.fLeft = (float)nud.Value;
            }
            else if (nud == nudRight)
            {
                _pageSetup.PageMargin.fRight = (float)nud.Value;
            }
            #endregion 
            
            #region 设置、更新纸张宽、长
            if (nud == nudLength)
            {
                // Length and width edits are mirrored into the selected saved entry so the next
                // SaveData keeps them; margins are not mirrored.
                _pageSetup.PageSize.Length = (float)nud.Value;
                if (cmbNames.SelectedIndex > -1)
                {
                    _pgItems[cmbNames.SelectedIndex].PageSize.Length = (float)nud.Value;
                }
                // Margin and hole-width maxima come from the page size, so both are recomputed.
                UpdateMarginRange();
                UpdateHoleWidthRange();
            }
            else if (nud == nudWidth)
            {
                _pageSetup.PageSize.Width = (float)nud.Value;
                if (cmbNames.SelectedIndex > -1)
                {
                    _pgItems[cmbNames.SelectedIndex].PageSize.Width = (float)nud.Value;
                }
                // Refreshes the horizontal count hint; for example, a width of 40 gives 500 / 40 =
                // 12.5, shown as 12.
                lb_information.Text = "纵向最大值为： 2\r\n横向最大值为：" + (int)(500/_pageSetup.PageSize.Width);
                UpdateMarginRange();
                UpdateHoleWidthRange();

            }
            #endregion
            #region 设置、更新过孔/间距大小
            else if (nud == nudHoleWidth || nud == nudSpaceWidth)
            {
                // Holes and spacing share one stored width.
                _pageSetup.HoleOrSpaceWidth = (float)nud.Value;
                
                
                // A spacing width of 0 means no spacing, so the none radio is selected.
                if (nud == nudSpaceWidth && nud.Value == 0)
                {
                    rdoNone.Checked = true;
                }
                else if (nud == nudHoleWidth)
                {
                    // Enforces a floor of 6 with a message; the stored width was already assigned
                    // before this check.
                    if (nud.Value < 6)
                    {
                        nud.Value = 6;
                        MessageBox.Show(this, "过孔长度必须大于6毫米！", "提示");
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// When the hole-width box reports enabled, its limits are recomputed from the current page
        /// and layout.
        /// </summary>
        private void NumericUpDown_EnabledChanged(object sender, EventArgs e)
        {
            NumericUpDown nud = (NumericUpDown)sender;
        
            if (nud == nudHoleWidth && nud.Enabled)
            {
                UpdateHoleWidthRange();
            }
        }

        #endregion

        #region Help funtions

        /// <summary>
        /// Bounds each margin by the page dimension on its axis: horizontal limits top and bottom
        /// by width and left and right by length, and vertical the reverse. Example: horizontal
        /// with width 20 and length 100 gives top ≤ 20 and left ≤ 100. Stored margins below a box's
        /// minimum are raised to it; margins above a maximum are not changed here.
        /// </summary>
        private void UpdateMarginRange()
        {
            if (_pageSetup.PageDirection)
            {
                nudTop.Maximum = (decimal)_pageSetup.PageSize.Width;
                nudBottom.Maximum = (decimal)_pageSetup.PageSize.Width;
                nudLeft.Maximum = (decimal)_pageSetup.PageSize.Length;
                nudRight.Maximum = (decimal)_pageSetup.PageSize.Length;
            }
            else
            {
                nudTop.Maximum = (decimal)_pageSetup.PageSize.Length;
                nudBottom.Maximum = (decimal)_pageSetup.PageSize.Length;
                nudLeft.Maximum = (decimal)_pageSetup.PageSize.Width;
                nudRight.Maximum = (decimal)_pageSetup.PageSize.Width;
            }

            if (nudTop.Minimum > (decimal)_pageSetup.PageMargin.fTop)
            {
                _pageSetup.PageMargin.fTop = (float)nudTop.Minimum;
            }
            if (nudBottom.Minimum > (decimal)_pageSetup.PageMargin.fBottom)
            {
                _pageSetup.PageMargin.fBottom = (float)nudBottom.Minimum;
            }
            if (nudLeft.Minimum > (decimal)_pageSetup.PageMargin.fLeft)
            {
                _pageSetup.PageMargin.fLeft = (float)nudLeft.Minimum;
            }
            if (nudRight.Minimum > (decimal)_pageSetup.PageMargin.fRight)
            {
                _pageSetup.PageMargin.fRight = (float)nudRight.Minimum;
            }
        }

        /// <summary>
        /// Sets length and width limits from the material type, sub-page count and orientation.
        /// Outside initialisation it then clamps the stored size to them, in both the working copy
        /// and the selected saved entry.
        /// </summary>
        private void UpdatePageSizeRange() 
        {
            if (_pageSetup.MaterialType == MaterialTypes.GapLabel_Hole)
            {
                nudLength.Minimum = new decimal(10);
            }
            else
            {
                nudLength.Minimum = new decimal(50);
            }

            if (_pageSetup.MaterialType == MaterialTypes.Plate_1MM || _pageSetup.MaterialType == MaterialTypes.Plate_2MM ||
                _pageSetup.MaterialType == MaterialTypes.Plate_3MM)
            {
                nudLength.Maximum = new decimal(550);
            }
            else
            {
                nudLength.Maximum = new decimal(1200);
            }

            nudWidth.Maximum = new decimal(80);

            // Several sub-pages tighten one dimension, overriding the material limits: horizontal
            // length to 80 and vertical width to 32. Example: vertical with 2 sub-pages and width
            // 50 is clamped to 32.
            if (_pageSetup.SubPageCount > 1)
            {
                if (_pageSetup.PageDirection)
                {
                    nudLength.Maximum = new decimal(80);
                }
                else
                {
                    nudWidth.Maximum = new decimal(32);
                }
            }

            // Changing Maximum already pulls the boxes' values down. This block brings the stored
            // sizes in line and recomputes the limits that depend on them.
            if (!_bInitializing)
            {                
                if (_pageSetup.PageSize.Length > (float)nudLength.Maximum)
                {
                    _pageSetup.PageSize.Length = (float)nudLength.Maximum;
                    if (cmbNames.SelectedIndex > -1)
                        _pgItems[cmbNames.SelectedIndex].PageSize.Length = (float)nudLength.Maximum;
                    UpdateMarginRange();
                    UpdateHoleWidthRange();
                }
                if (_pageSetup.PageSize.Width > (float)nudWidth.Maximum)
                {
                    _pageSetup.PageSize.Width = (float)nudWidth.Maximum;
                    if (cmbNames.SelectedIndex > -1)
                        _pgItems[cmbNames.SelectedIndex].PageSize.Width = (float)nudWidth.Maximum;
                    UpdateMarginRange();
                    UpdateHoleWidthRange();
                }
            }
        }

        /// <summary>
        /// Sets the hole-width maximum from layout and orientation. A single side gets the full
        /// page dimension across it, two opposite sides get half of it, and other layouts get half
        /// of the smaller dimension. It then sets the minimum to 10 or 6 and clamps the stored
        /// width.
        /// </summary>
        private void UpdateHoleWidthRange()
        {
            if (_pageSetup.PageDirection == false)
            {
                if (_pageSetup.HoleLayout == HoleLayouts.Top || _pageSetup.HoleLayout == HoleLayouts.Bottom)
                {
                    nudHoleWidth.Maximum = (decimal)_pageSetup.PageSize.Length;
                }
                else if (_pageSetup.HoleLayout == HoleLayouts.TopBottom)
                {
                    // Example: vertical with length 120 and TopBottom gives a maximum of 60.
                    nudHoleWidth.Maximum = (decimal)_pageSetup.PageSize.Length / 2;
                }
                else if (_pageSetup.HoleLayout == HoleLayouts.Left || _pageSetup.HoleLayout == HoleLayouts.Right)
                {
                    nudHoleWidth.Maximum = (decimal)_pageSetup.PageSize.Width;
                }
                else if (_pageSetup.HoleLayout == HoleLayouts.LeftRight)
                {
                    nudHoleWidth.Maximum = (decimal)_pageSetup.PageSize.Width / 2;
                }
                else
                {
                    nudHoleWidth.Maximum = (decimal)Math.Min(_pageSetup.PageSize.Width, _pageSetup.PageSize.Length) / 2;
                }
            }
            else
            {
                if (_pageSetup.HoleLayout == HoleLayouts.Top || _pageSetup.HoleLayout == HoleLayouts.Bottom)
                {
                    nudHoleWidth.Maximum = (decimal)_pageSetup.PageSize.Width;
                }
                else if (_pageSetup.HoleLayout == HoleLayouts.TopBottom)
                {
                    nudHoleWidth.Maximum = (decimal)_pageSetup.PageSize.Width / 2;
                }
                else if (_pageSetup.HoleLayout == HoleLayouts.Left || _pageSetup.HoleLayout == HoleLayouts.Right)
                {
                    nudHoleWidth.Maximum = (decimal)_pageSetup.PageSize.Length;
                }
                else if (_pageSetup.HoleLayout == HoleLayouts.LeftRight)
                {
                    nudHoleWidth.Maximum = (decimal)_pageSetup.PageSize.Length / 2;
                }
                else
                {
                    nudHoleWidth.Maximum = (decimal)Math.Min(_pageSetup.PageSize.Width, _pageSetup.PageSize.Length) / 2;
                }
            }

            // A stored width above the new maximum is cut down to it.
            if (_pageSetup.HoleOrSpaceWidth > (float)nudHoleWidth.Maximum)
            {
                _pageSetup.HoleOrSpaceWidth = (float)nudHoleWidth.Maximum;
            }

            // Double holes on one side, and four holes on left and right, need at least 10. Every
            // other case allows 6, and a stored width below 6 is not raised here.
            if (_pageSetup.HoleStyle == HoleStyles.Double && (_pageSetup.HoleLayout == HoleLayouts.Left || _pageSetup.HoleLayout == HoleLayouts.Right))
            {
                nudHoleWidth.Minimum = new decimal(10);
                if (_pageSetup.HoleOrSpaceWidth < 10)
                {
                    _pageSetup.HoleOrSpaceWidth = 10;
                }
            }
            else if (_pageSetup.HoleStyle == HoleStyles.Four && _pageSetup.HoleLayout == HoleLayouts.LeftRight)
            {
                nudHoleWidth.Minimum = new decimal(10);
                if (_pageSetup.HoleOrSpaceWidth < 10)
                {
                    _pageSetup.HoleOrSpaceWidth = 10;
                }
            }
            else
            {
                nudHoleWidth.Minimum = new decimal(6);
            }
        }

        #endregion

        /// <summary>
        /// Opens frmPgAdd with the names currently listed. On OK, a clone of its result becomes a
        /// new saved definition and the working copy.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            frmPgAdd frm = new frmPgAdd();
            
            string[] sNames = new string[cmbNames.Items.Count];
            cmbNames.Items.CopyTo(sNames, 0);
            frm.ExistingNames = sNames;

            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                SetNewPageSize( frm.PageSetupData.Clone());
                // There are now at least two entries, so deleting is allowed again.
                btnDelete.Enabled = true;
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (cmbNames.Items.Count == 1) //如果只有一种纸张类型，就不要删了。保留一种总是好的。
            { }
            else
            {
                int index = cmbNames.SelectedIndex;
                // The entry is read by combo index, relying on cmbNames and _pgItems sharing
                // indices.
                PGDatas dt = _pgItems[index];

                DialogResult dr = MessageBox.Show(this, String.Format("确定要删除类型 \"{0}(长:{1},宽:{2})\" 吗?",dt.PageSize.Name,dt.PageSize.Length,dt.PageSize.Width), "提示", MessageBoxButtons.YesNo);
                if (dr == DialogResult.Yes)
                {
                    // The entry is removed from the list, the file is saved, and the combo item at
                    // the same index is removed, so both stay aligned.
                    _pgItems.RemoveAt(index);
                    SaveData();
                    cmbNames.Items.RemoveAt(index);

                    // Selects the item that moved into the freed position, or the previous one
                    // when the last was deleted. Example: with three items, deleting index 2
                    // leaves two, and index 1 is selected. The selection raises the cmbNames
                    // handler, which loads that entry as the working copy.
                    if (index < cmbNames.Items.Count)
                    {
                        cmbNames.SelectedIndex = index;
                        cmbNames.Focus();
                    }
                    else
                    {
                        cmbNames.SelectedIndex = index - 1;
                        cmbNames.Focus();
                    }

                    if (cmbNames.Items.Count == 1)
                    {
                        btnDelete.Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Only an OK close is checked. A failed CheckValues cancels the close and keeps the dialog
        /// open, success saves the list, and other closes save nothing.
        /// </summary>
        private void frmPgSetup_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult == DialogResult.OK)
            {
                if (!this.CheckValues())
                {
                    e.Cancel = true;
                }
                else
                    SaveData();
            }
            
        }

        /// <summary>
        /// User changes of the count update the stored count and the page-size limits that depend
        /// on it.
        /// </summary>
        private void nudCount_ValueChanged(object sender, EventArgs e)
        {
            if (!_bInitializing)
            {
                _pageSetup.SubPageCount = (int)nudCount.Value;
                UpdatePageSizeRange();
            }
        }

        /// <summary>
        /// Checking multi-page enables the count box with a maximum that depends on orientation;
        /// unchecking forces a single page. Both paths refresh the page-size limits.
        /// </summary>
        private void chkMultiPage_CheckedChanged(object sender, EventArgs e)
        {
            if (!_bInitializing)
            {
                //多页
                if (chkMultiPage.Checked)
                {
                    nudCount.Enabled = true;
                    lb_information.Enabled = true;
                    if (_pageSetup.PageDirection == false)
                    {
                        nudCount.Maximum = new decimal(2);
                    }
                    else
                    {
                        nudCount.Maximum = new decimal(100);
                    }
                    // The current box value becomes the stored count straight away, since checking
                    // the box raises no ValueChanged on the count box.
                    _pageSetup.SubPageCount = (int)nudCount.Value;
                    UpdatePageSizeRange();
                }
                else
                {
                    nudCount.Enabled = false;

                    // Reset under the flag so nudCount_ValueChanged stays silent; SubPageCount is
                    // set explicitly below.
                    _bInitializing = true;
                    nudCount.Value = new decimal(1);
                    _bInitializing = false;
                    lb_information.Enabled = false;
                    _pageSetup.SubPageCount = 1;         
                    UpdatePageSizeRange();
                }
            }
        }

        /// <summary>
        /// OK closes the dialog through its DialogResult; validation and saving happen in
        /// frmPgSetup_FormClosing.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {

        }



        /// <summary>
        /// Mirrors the split checkbox into IsButtonHole. The hole handlers disable the box and
        /// clear this value for layouts that do not allow it.
        /// </summary>
        private void cb_BT_CheckedChanged(object sender, EventArgs e)
        {
            _pageSetup.IsButtonHole = cb_BT.Checked;
        }

        /// <summary>
        /// Calls ReSet on the working copy and copies its length and width into the selected saved
        /// entry.
        /// </summary>
        private void bt_reset_Click(object sender, EventArgs e)
        {
            _pageSetup.ReSet();
            if (_pgItems.Count > 0)
            {
                if (cmbNames.SelectedIndex > -1)
                {
                    _pgItems[cmbNames.SelectedIndex].PageSize.Length = _pageSetup.PageSize.Length;
                    _pgItems[cmbNames.SelectedIndex].PageSize.Width = _pageSetup.PageSize.Width;
                }
            }
 
            // Reruns Load's range and Init sequence, but with _bInitializing false, so handlers
            // raised by the Init methods act fully, including the margin swap when the orientation
            // radio changes.
            UpdateMarginRange();
            InitMarginPage();
            UpdatePageSizeRange();
            UpdateHoleWidthRange();
            InitMaterialPage();
            lb_information.Text = "纵向最大值为： 2\r\n横向最大值为：" + (int)(500 / _pageSetup.PageSize.Width);
        }


    }
    
}
