/*
 * Picks a template saved by frmSaveAsTemplate: a category (a subfolder of the Templates folder
 * beside the program), then one of its .tfs files, which is read and previewed. A file is read in
 * the order it was written: GUID, version, page setup, items; one with another GUID or a newer
 * version is refused. On OK the caller takes PageSetup and Items. The caller sets GUID and Version.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

using MyGraphics;
using PageSetup;

namespace SP_Editor
{
	public partial class frmCreateFromTemplates : Form
	{
		private string _strGUID = "";
		private float _fVersion;
		private PGDatas _pgSetup;
		private ArrayList _gItems = new ArrayList();
		private readonly string _strTemplates = Path.Combine(Application.StartupPath, "Templates");

		public frmCreateFromTemplates()
		{
			InitializeComponent();
		}

		public float Version
		{
			set { _fVersion = value; }
		}

		public string GUID
		{
			set { _strGUID = value; }
		}

		public PGDatas PageSetup
		{
			get { return _pgSetup; }
		}

		public ArrayList Items
		{
			get { return _gItems; }
		}

		private void frmCreateFromTemplates_Load(object sender, EventArgs e)
		{
			if (Directory.Exists(_strTemplates))
			{
				foreach (DirectoryInfo dir in new DirectoryInfo(_strTemplates).GetDirectories())
				{
					cmbType.Items.Add(dir.Name);
				}
			}
			if (cmbType.Items.Count > 0)
			{
				cmbType.SelectedIndex = 0;
			}
		}

		private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
		{
			lbxItems.Items.Clear();
			foreach (FileInfo file in new DirectoryInfo(Path.Combine(_strTemplates, cmbType.Text)).GetFiles("*.tfs"))
			{
				lbxItems.Items.Add(Path.GetFileNameWithoutExtension(file.Name));
			}
			LoadTemplate(null);
		}

		private void lbxItems_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (lbxItems.SelectedIndex != -1)
			{
				LoadTemplate(Path.Combine(_strTemplates, cmbType.Text, lbxItems.SelectedItem + ".tfs"));
			}
		}

		/// <summary>
		/// Reads a template file and previews it; null, or a file that can't be read, leaves none.
		/// </summary>
		private void LoadTemplate(string path)
		{
			_pgSetup = null;
			_gItems = new ArrayList();
			if (path != null)
			{
				try
				{
					using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
					{
						BinaryFormatter binFmt = new BinaryFormatter();
						binFmt.Binder = new DocumentBinder();
						if ((string)binFmt.Deserialize(fs) != _strGUID || (float)binFmt.Deserialize(fs) > _fVersion)
						{
							throw new InvalidDataException();
						}
						PGDatas pgSetup = (PGDatas)binFmt.Deserialize(fs);
						_gItems = (ArrayList)binFmt.Deserialize(fs);
						_pgSetup = pgSetup;
					}
				}
				catch (Exception)
				{
					_gItems = new ArrayList();
					MessageBox.Show(this, "读取模板出错！模板文件已损坏或版本不符。", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			foreach (GBase item in _gItems)
			{
				if (item.ObjectID == ObjectIDs.Text)
				{
					((GText)item).Parent = pnlPreview;
				}
				else if (item.ObjectID == ObjectIDs.Table)
				{
					((GTable)item).Parent = pnlPreview;
				}
				item.OnReload();
			}
			btnOK.Enabled = _pgSetup != null;
			pnlPreview.Invalidate();
		}

		private void pnlPreview_Paint(object sender, PaintEventArgs e)
		{
			e.Graphics.Clear(Color.White);
			if (_gItems.Count == 0)
			{
				return;
			}
			// The items' bounding box is scaled to fit the panel and centred in it.
			RectangleF bound = ((GBase)_gItems[0]).GetBound();
			foreach (GBase item in _gItems)
			{
				bound = RectangleF.Union(bound, item.GetBound());
			}
			float scale = Math.Min(pnlPreview.Width / Math.Max(bound.Width, 1f), pnlPreview.Height / Math.Max(bound.Height, 1f));
			Matrix m = new Matrix();
			m.Translate(-bound.X, -bound.Y, MatrixOrder.Append);
			m.Scale(scale, scale, MatrixOrder.Append);
			m.Translate((pnlPreview.Width - bound.Width * scale) / 2f, (pnlPreview.Height - bound.Height * scale) / 2f, MatrixOrder.Append);
			e.Graphics.Transform = m;
			try
			{
				foreach (GBase item in _gItems)
				{
					item.IsSelected = false;
					item.Zoom(scale);
					item.Draw(Rectangle.Empty, e.Graphics);
				}
			}
			catch
			{
			}
		}
	}
}
