/*
 * Saves copies of the caller's drawing items and page setup as a .tfs file in a category subfolder
 * of a Templates folder beside the executable. The caller sets PageSetup, Items, GUID and Version
 * before showing the dialog. Setting Items copies each item, attaches the copy to the preview
 * panel and computes the bounding box and scale that pnlPreview_Paint uses. Load makes sure the
 * Templates folder exists and lists its subfolders as categories. Choosing a category lists its
 * templates, and OK writes GUID, version, page setup and items into the chosen file in that order.
 * The two delete buttons remove a category folder or a template file and move the selection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

using MyGraphics;
using PageSetup;

namespace SP_Editor
{
    public partial class frmSaveAsTemplate : Form
    {
        private PGDatas _pgSetup;
        /// <summary>
        /// Holds the item copies; both the preview and the saved file use these, never the caller's
        /// objects.
        /// </summary>
        private ArrayList _gItems = new ArrayList();

        private string _strGUID = "";

        /// <summary>
        /// Starts as the executable's full path; the constructor cuts it down to the folder.
        /// </summary>
        private string _strCurrentDirectory = Application.ExecutablePath;

        public PGDatas PageSetup
        {
            set
            {
                _pgSetup = value.Clone();
            }
        }

        public ArrayList Items
        {
            set
            {
                // Every element must be a GBase or the foreach cast throws. Table and Text items
                // have EndEdit called before Copy is taken.
                foreach (GBase item in value)
                {
                    switch (item.ObjectID)
                    {
                        case ObjectIDs.Table:
                            ((GTable)item).EndEdit();
                            break;
                        case ObjectIDs.Text:
                            ((GText)item).EndEdit();
                            break;
                    }
                    _gItems.Add(item.Copy());
                }

                {
                    // The first item seeds the bounds and later items widen them. Items at
                    // (10,20,50x30) and (40,5,100x10) give location (10,5), far corner (140,50)
                    // and size 130x45.
                    bool bFirst = true;
                    {
                        PointF ptrMax = PointF.Empty;
                        foreach (GBase item in _gItems)
                        {
                            switch (item.ObjectID)
                            {
                                case ObjectIDs.Table:
                                    ((GTable)item).Parent = pnlPreview;
                                    break;
                                case ObjectIDs.Text:
                                    ((GText)item).Parent = pnlPreview;
                                    break;
                            }
                            item.IsSelected = false;
                            RectangleF rcf = item.GetBound();
                            if (bFirst)
                            {
                                _pfLocation = rcf.Location;
                                ptrMax = new PointF(rcf.Right, rcf.Bottom);
                                bFirst = false;
                            }
                            else
                            {
                                _pfLocation.X = Math.Min(_pfLocation.X, rcf.X);
                                _pfLocation.Y = Math.Min(_pfLocation.Y, rcf.Y);
                                ptrMax.X = Math.Max(ptrMax.X, rcf.Right);
                                ptrMax.Y = Math.Max(ptrMax.Y, rcf.Bottom);
                            }
                            item.OnReload();
                        }
                        _sfSize = new SizeF(ptrMax.X - _pfLocation.X, ptrMax.Y - _pfLocation.Y);
                        // Picks the smaller ratio so that the whole box fits the panel with its
                        // aspect kept: on a 311x310 panel, 130x45 gives min(2.39, 6.89) = 2.39.
                        _fScale = Math.Min(pnlPreview.Width / _sfSize.Width, pnlPreview.Height / _sfSize.Height);
                    }
                }
            }
        }

        public string GUID
        {
            set
            {
                _strGUID = value;
            }
        }

        private float _fVersion;
        public float Version
        {
            set
            {
                _fVersion = value;
            }
        }

        public frmSaveAsTemplate()
        {
            InitializeComponent();

            // Keeps the folder, with no trailing separator; later paths are combined under it.
            _strCurrentDirectory = Path.GetDirectoryName(_strCurrentDirectory);
        }

        private void frmSaveAsTemplate_Load(object sender, EventArgs e)
        {
            this.btnOK.NotifyDefault(true);
            // The folder is created first so that GetDirectories in LoadTypes has something to
            // read.
            if (!Directory.Exists(Path.Combine(_strCurrentDirectory, "Templates")))
            {
                Directory.CreateDirectory(Path.Combine(_strCurrentDirectory, "Templates"));
            }
            this.LoadTypes();
        }

        private void LoadTypes()
        {
            DirectoryInfo dir = new DirectoryInfo(Path.Combine(_strCurrentDirectory, "Templates"));
            foreach (DirectoryInfo item in dir.GetDirectories())
            {
                this.cmbType.Items.Add(item.Name);
            }
            if (this.cmbType.Items.Count > 0)
            {
                // Setting the index raises cmbType_SelectedIndexChanged, which fills the template
                // list for this first category.
                this.cmbType.SelectedIndex = 0;
            }
        }

        private void LoadItems(string path)
        {
            this.lbxItems.Items.Clear();

            DirectoryInfo dir = new DirectoryInfo(path);
            foreach (FileInfo file in dir.GetFiles())
            {
                // The string comparison is case-sensitive, so a file ending in ".TFS" is not
                // listed.
                if (file.Extension == ".tfs")
                {
                    // Removes the extension from the end of the name, so "Invoice.tfs" is listed
                    // as "Invoice".
                    this.lbxItems.Items.Add(file.Name.Remove(file.Name.LastIndexOf('.'), file.Extension.Length));
                }
            }
            this.lbxItems.SelectedIndex = -1;
        }

        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no category selected, deleting a category is disabled and the template list is
            // left as it was.
            if (this.cmbType.SelectedIndex == -1)
            {
                this.btnDeleteType.Enabled = false;
                return;
            }
            else
            {
                this.btnDeleteType.Enabled = true;
            }

            string path = Path.Combine(_strCurrentDirectory, "Templates", this.cmbType.SelectedItem.ToString());
            this.LoadItems(path);
        }

        #region preview

        private PointF _pfLocation = PointF.Empty;
        private SizeF _sfSize = SizeF.Empty;
        private float _fScale = 1f;

        private void pnlPreview_Paint(object sender, PaintEventArgs e)
        {
            // Moves the bounding box corner to the origin, scales it, then centers it. With size
            // 130x45 and scale 2.39 the drawing is about 311x108, so it is shifted by (0, 101).
            Matrix m = new Matrix();
            m.Translate(-_pfLocation.X, -_pfLocation.Y, MatrixOrder.Append);
            m.Scale(_fScale, _fScale, MatrixOrder.Append);
            m.Translate((pnlPreview.Width - _sfSize.Width * _fScale) / 2f,
                        (pnlPreview.Height - _sfSize.Height * _fScale) / 2f, MatrixOrder.Append);

            BufferedGraphicsContext context = BufferedGraphicsManager.Current;
            // Draws into an off-screen buffer and copies it to the panel in one step with Render.
            BufferedGraphics bg = context.Allocate(e.Graphics, pnlPreview.ClientRectangle);

            Graphics g = bg.Graphics;
            g.Clear(Color.White);
            g.Transform = m;

            // An exception from any item is swallowed: the items after it are skipped, but
            // whatever was already drawn is still rendered.
            try
            {
                foreach (GBase item in _gItems)
                {
                    item.Zoom(_fScale);
                    item.Draw(Rectangle.Empty, g);
                }
            }
            catch
            { }

            bg.Render();
            bg.Dispose();
            m.Dispose();
        }

        #endregion

        #region click events

        private void btnCreateType_Click(object sender, EventArgs e)
        {
            List<string> names = new List<string>();
            foreach (var item in this.cmbType.Items)
            {
                names.Add((string)item);
            }

            frmCreateType ct = new frmCreateType();
            // Passes the existing names to frmCreateType. The name it returns becomes a new folder
            // and a new combo entry.
            ct.FolderNames = names;
            if (ct.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    Directory.CreateDirectory(Path.Combine(_strCurrentDirectory, "Templates", ct.FolderName));
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    return;
                }

                // Add returns the new index, and selecting it loads the new, empty folder's list.
                this.cmbType.SelectedIndex = this.cmbType.Items.Add(ct.FolderName);
            }
        }

        private void lbxItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.lbxItems.SelectedIndex == -1)
            {
                this.btnDeleteItem.Enabled = false;
                return;
            }

            this.btnDeleteItem.Enabled = true;
            // Choosing an existing template copies its name into the name box, so OK saves over
            // that file after the overwrite prompt.
            this.tbxName.Text = this.lbxItems.SelectedItem.ToString();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The checks run in order: a category must exist, the trimmed name must not be empty,
            // and an existing file must be confirmed.
            if (this.cmbType.SelectedIndex == -1)
            {
                MessageBox.Show(this, "请先新建一个分类！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string name = this.tbxName.Text.Trim();
            if (name == "")
            {
                MessageBox.Show(this, "模板名称不能为空！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.tbxName.Focus();
                this.tbxName.SelectAll();
                return;
            }
            // For example, category "Forms" and name "Invoice" give
            // ...\Templates\Forms\Invoice.tfs.
            string path = Path.Combine(_strCurrentDirectory, "Templates", this.cmbType.SelectedItem.ToString(), name + ".tfs");
            if (File.Exists(path))
            {
                if (MessageBox.Show(this, "文件已存在，是否覆盖？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    return;
                }
            }
            FileStream fs = null;
            try
            {
                fs = new FileStream(path, FileMode.Create);
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message);
                if (fs != null)
                {
                    fs.Close();
                }
                return;
            }
            try
            {
                // Four objects go into one stream in sequence; reading a template back must
                // deserialize GUID, version, page setup and items in this same order and with
                // these types.
                BinaryFormatter binFmt = new BinaryFormatter();

                binFmt.Serialize(fs, _strGUID);
                binFmt.Serialize(fs, _fVersion);
                binFmt.Serialize(fs, _pgSetup);
                binFmt.Serialize(fs, _gItems);

                fs.Flush();
                fs.Close();
            }
            catch
            {
                // On failure the file is deleted, the selected list entry (if any) is removed, and
                // the dialog stays open.
                fs.Close();
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
                if (this.lbxItems.SelectedIndex != -1)
                {
                    this.lbxItems.Items.RemoveAt(this.lbxItems.SelectedIndex);
                    this.lbxItems.SelectedIndex = -1;
                }
                MessageBox.Show(this, "保存模版出错！请稍后再试！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                fs.Close();
                return;
            }

            // btnOK has no DialogResult of its own, so the form closes only here, after a
            // successful write.
            this.DialogResult = DialogResult.OK;
        }

        private void btnDeleteType_Click(object sender, EventArgs e)
        {
            // Directory.Delete with true removes the folder together with every template inside
            // it.
            if (MessageBox.Show(this, "删除分类将同时删除该分类下的所有模板，是否继续？", "警告",
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.No)
            {
                return;
            }

            string path;
            try
            {
                path = Path.Combine(_strCurrentDirectory, "Templates", this.cmbType.SelectedItem.ToString());
                Directory.Delete(path, true);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }

            // The selection stays at the same index, or moves to the new last entry: deleting
            // index 2 of 3 leaves 2 entries and selects index 1.
            int nTemp = this.cmbType.SelectedIndex;
            this.cmbType.Items.RemoveAt(nTemp);
            if (nTemp <= (this.cmbType.Items.Count - 1))
            {
                this.cmbType.SelectedIndex = nTemp;
            }
            else
            {
                this.cmbType.SelectedIndex = this.cmbType.Items.Count - 1;
            }

            // An index of -1 means no categories remain, so the name, the list and both delete
            // buttons are cleared.
            if (this.cmbType.SelectedIndex == -1)
            {
                this.tbxName.Text = "";
                this.lbxItems.Items.Clear();
                this.btnDeleteType.Enabled = false;
                this.btnDeleteItem.Enabled = false;
            }
        }

        private void btnDeleteItem_Click(object sender, EventArgs e)
        {
            if (this.lbxItems.SelectedIndex == -1)
            {
                return;
            }

            if (MessageBox.Show(this, "是否删除当前选中模板？", "警告",
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.No)
            {
                return;
            }

            string path;
            try
            {
                path = Path.Combine(_strCurrentDirectory, "Templates", this.cmbType.SelectedItem.ToString(),
                    this.lbxItems.SelectedItem.ToString() + ".tfs");
                File.Delete(path);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }

            // Uses the same selection rule as for categories, applied to the template list.
            int nTemp = this.lbxItems.SelectedIndex;
            this.lbxItems.Items.RemoveAt(nTemp);
            if (nTemp <= (this.lbxItems.Items.Count - 1))
            {
                this.lbxItems.SelectedIndex = nTemp;
            }
            else
            {
                this.lbxItems.SelectedIndex = this.lbxItems.Items.Count - 1;
            }

            // An index of -1 means the category has no templates left, so the name is cleared and
            // delete is disabled.
            if (this.lbxItems.SelectedIndex == -1)
            {
                this.tbxName.Text = "";
                this.btnDeleteItem.Enabled = false;
            }
        }

        #endregion
    }
}
