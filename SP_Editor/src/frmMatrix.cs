/*
 * Array copy: copies the selected items (Items) in rows and columns, the copies spaced by the
 * items' bound plus a gap in millimetres. "拾取" hands the choice of the gaps to the canvas through
 * _cbMouse and ends the dialog; the point clicked there comes back through SetXY as the top-left
 * corner of the next copy down and to the right, and the dialog is shown again. OK makes NewItems
 * (the copies, selected, without the originals) and calls _cbOK, which adds them to the page.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using MyGraphics;

namespace SP_Editor
{
	public partial class frmMatrix : Form
	{
		private const float UNITS_PER_MM = 4f;
		private float _fZoom = 1f;
		private ArrayList _items = new ArrayList();
		private ArrayList _newItems = new ArrayList();
		public OKCallBack _cbOK = null;
		public MouseCallBack _cbMouse = null;

		public frmMatrix()
		{
			InitializeComponent();
		}

		public float Zoom
		{
			set { _fZoom = value; }
		}
		public ArrayList Items
		{
			set { _items = value; }
		}
		public ArrayList NewItems
		{
			get { return _newItems; }
		}

		/// <summary>
		/// The union of the items' bounds, in page units.
		/// </summary>
		private RectangleF GetItemsBound()
		{
			RectangleF rf = RectangleF.Empty;
			for (int i = 0; i < _items.Count; i++)
			{
				RectangleF rfItem = ((GBase)_items[i]).GetTransformedBound();
				rf = i == 0 ? rfItem : RectangleF.Union(rf, rfItem);
			}
			return rf;
		}

		/// <summary>
		/// Starts with one row of two: the copy right beside the items.
		/// </summary>
		public void PreLoad()
		{
			nudRows.Value = 1;
			nudColumns.Value = 2;
			nudSpaceX.Value = 0;
			nudSpaceY.Value = 0;
		}

		private static decimal ToMM(float f, NumericUpDown nud)
		{
			return Math.Max(nud.Minimum, Math.Min(nud.Maximum, (decimal)Math.Round(f / UNITS_PER_MM, 2)));
		}

		/// <summary>
		/// The point picked on the canvas, in page units: the top-left corner of the copy one row
		/// down and one column right, which sets both gaps.
		/// </summary>
		public void SetXY(int x, int y)
		{
			RectangleF rf = GetItemsBound();
			nudSpaceX.Value = ToMM(x - rf.Right, nudSpaceX);
			nudSpaceY.Value = ToMM(y - rf.Bottom, nudSpaceY);
		}

		private void btnPick_Click(object sender, EventArgs e)
		{
			if (_cbMouse != null)
				_cbMouse();
			DialogResult = DialogResult.Cancel;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			RectangleF rf = GetItemsBound();
			float fStepX = rf.Width + (float)nudSpaceX.Value * UNITS_PER_MM;
			float fStepY = rf.Height + (float)nudSpaceY.Value * UNITS_PER_MM;
			_newItems = new ArrayList();
			for (int r = 0; r < (int)nudRows.Value; r++)
			{
				for (int c = 0; c < (int)nudColumns.Value; c++)
				{
					if (r == 0 && c == 0)
						continue;
					foreach (GBase gb in _items)
					{
						GBase gbNew = gb.Copy();
						gbNew.EndDrag(c * fStepX, r * fStepY);
						gbNew.Zoom(_fZoom);
						gbNew.IsSelected = true;
						_newItems.Add(gbNew);
					}
				}
			}
			DialogResult = DialogResult.OK;
			if (_cbOK != null)
				_cbOK();
		}
	}
}
