/*
 * The make-picture dialog: a picture made of two shapes of the placeholder set (see
 * frmInsertSigns), shape A filling the picture and shape B cut out of its middle, in one colour,
 * with a preview. IndexA and IndexB count the shapes from 1. The caller may hand in a picture
 * through Input, whose shapes and colour are chosen at the start and whose place, size, turn and
 * mirror are kept; a new picture is placed at PrintMargin at its natural size. On OK Output holds
 * the picture.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using MyGraphics;

namespace SP_Editor
{
	public partial class frmInsertMakePicture : Form
	{
		private GMakePicture _mpInput = null;
		private GMakePicture _mpOutput = null;
		private PointF _pfPrintMargin = PointF.Empty;
		private Color _cForeColor = Color.Black;
		/// <summary>
		/// Every shape of the placeholder set as group and name.
		/// </summary>
		private List<string[]> _lsShapes = new List<string[]>();

		public GMakePicture Input
		{
			set { _mpInput = value; }
		}

		public GMakePicture Output
		{
			get { return _mpOutput; }
		}

		public PointF PrintMargin
		{
			set { _pfPrintMargin = value; }
		}

		public frmInsertMakePicture()
		{
			InitializeComponent();
		}

		private void frmInsertMakePicture_Load(object sender, EventArgs e)
		{
			foreach (string strGroup in frmInsertSigns.ShapeGroups)
			{
				foreach (string strName in frmInsertSigns.GetShapeNames(strGroup))
				{
					_lsShapes.Add(new string[] { strGroup, strName });
					lstA.Items.Add(strName);
					lstB.Items.Add(strName);
				}
			}
			lstA.SelectedIndex = 0;
			lstB.SelectedIndex = 0;
			if (_mpInput != null)
			{
				lstA.SelectedIndex = Math.Min(lstA.Items.Count, Math.Max(1, _mpInput.IndexA)) - 1;
				lstB.SelectedIndex = Math.Min(lstB.Items.Count, Math.Max(1, _mpInput.IndexB)) - 1;
				_cForeColor = _mpInput.ForeColor;
			}
			pnlColor.BackColor = _cForeColor;
		}

		/// <summary>
		/// The picture of the chosen shapes on a 300 x 300 grid: A at full size, B at half size
		/// in the middle; the alternate fill leaves B empty.
		/// </summary>
		private GMakePicture MakeItem()
		{
			GraphicsPath gp = new GraphicsPath(FillMode.Alternate);
			GraphicsPath gpA = frmInsertSigns.GetShape(_lsShapes[lstA.SelectedIndex][0], _lsShapes[lstA.SelectedIndex][1]);
			GraphicsPath gpB = frmInsertSigns.GetShape(_lsShapes[lstB.SelectedIndex][0], _lsShapes[lstB.SelectedIndex][1]);
			Matrix m = new Matrix();
			m.Scale(3, 3);
			gpA.Transform(m);
			m = new Matrix();
			m.Translate(75, 75);
			m.Scale(1.5f, 1.5f);
			gpB.Transform(m);
			gp.AddPath(gpA, false);
			gp.AddPath(gpB, false);
			GMakePicture mp = _mpInput == null ? new GMakePicture() : (GMakePicture)_mpInput.Copy();
			mp.GraphicsPath = new SPDATA.MyGraphicsPath(gp);
			mp.IndexA = lstA.SelectedIndex + 1;
			mp.IndexB = lstB.SelectedIndex + 1;
			mp.ForeColor = _cForeColor;
			if (_mpInput == null)
			{
				mp.Location = _pfPrintMargin;
				mp.Size = new SizeF(100, 100);
			}
			return mp;
		}

		private void Shape_SelectedIndexChanged(object sender, EventArgs e)
		{
			pnlPreview.Invalidate();
		}

		private void btnColor_Click(object sender, EventArgs e)
		{
			colorDialog.Color = _cForeColor;
			if (colorDialog.ShowDialog(this) == DialogResult.OK)
			{
				_cForeColor = colorDialog.Color;
				pnlColor.BackColor = _cForeColor;
			}
		}

		private void pnlPreview_Paint(object sender, PaintEventArgs e)
		{
			if (lstA.SelectedIndex >= 0 && lstB.SelectedIndex >= 0)
			{
				MakeItem().DrawPreview(e.Graphics);
			}
		}

		private void frmInsertMakePicture_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (DialogResult == DialogResult.OK)
			{
				_mpOutput = MakeItem();
			}
		}
	}
}
