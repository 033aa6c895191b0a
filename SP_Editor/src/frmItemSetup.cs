/*
 * Lets the user set the line (width, dash style, compound stripes, colour) and the fill colour of
 * the selected items. CopyData takes the items and shows the settings of the first one that has a
 * line; OK gives every item the settings, colours only where the user picked one.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using MyGraphics;

namespace SP_Editor
{
	public partial class frmItemSetup : Form
	{
		private ArrayList _items = new ArrayList();
		private Color _clrLine = Color.Empty;
		private Color _clrFill = Color.Empty;

		public frmItemSetup()
		{
			InitializeComponent();
		}

		public void CopyData(ArrayList items)
		{
			_items = items;
			nudWidth.Value = 1;
			cmbDash.SelectedIndex = 0;
			cmbCompound.SelectedIndex = 0;
			foreach (GBase gb in _items)
			{
				LineProperties lp = gb.LineProperty;
				if (lp._bHasLine)
				{
					nudWidth.Value = Math.Max(nudWidth.Minimum, Math.Min(nudWidth.Maximum, (decimal)lp._fWidth));
					// The combo lists the dash styles in DashStyle's order, Solid to DashDotDot.
					cmbDash.SelectedIndex = Math.Min((int)lp._dashStyle, cmbDash.Items.Count - 1);
					cmbCompound.SelectedIndex = Math.Min(lp._nCompoundArrayIndex, cmbCompound.Items.Count - 1);
					btnLineColor.BackColor = lp._clrLine;
					break;
				}
			}
			btnFillColor.Enabled = false;
			foreach (GBase gb in _items)
			{
				if (gb.GetFillColor() != Color.Empty)
				{
					btnFillColor.Enabled = true;
					btnFillColor.BackColor = gb.GetFillColor() == Color.Transparent ? SystemColors.Control : gb.GetFillColor();
					break;
				}
			}
		}

		private Color PickColor(Button btn)
		{
			using (ColorDialog dlg = new ColorDialog())
			{
				dlg.Color = btn.BackColor;
				if (dlg.ShowDialog(this) != DialogResult.OK)
					return Color.Empty;
				btn.BackColor = dlg.Color;
				return dlg.Color;
			}
		}

		private void btnLineColor_Click(object sender, EventArgs e)
		{
			Color c = PickColor(btnLineColor);
			if (c != Color.Empty)
				_clrLine = c;
		}

		private void btnFillColor_Click(object sender, EventArgs e)
		{
			Color c = PickColor(btnFillColor);
			if (c != Color.Empty)
				_clrFill = c;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			foreach (GBase gb in _items)
			{
				LineProperties lp = gb.LineProperty;
				if (lp._bHasLine)
				{
					lp._fWidth = (float)nudWidth.Value;
					lp._dashStyle = (DashStyle)cmbDash.SelectedIndex;
					lp._nCompoundArrayIndex = cmbCompound.SelectedIndex;
					lp._clrLine = _clrLine;
					gb.LineProperty = lp;
				}
				if (_clrFill != Color.Empty)
					gb.SetFillColor(_clrFill);
			}
		}
	}
}
