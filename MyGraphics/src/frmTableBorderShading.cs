/*
 * Asks how a table is ruled and shaded: whether its cells have borders and how wide they are, and
 * the hatch that shades the selected cells (-1 for none, else a WndAPI.HatchStyles value, as the
 * text shading menu gives them). GTable.SetBorderAndShading fills it and reads it after OK.
 */
using System;
using System.Windows.Forms;

namespace MyGraphics
{
	public partial class frmTableBorderShading : Form
	{
		public bool Border
		{
			get { return chkBorder.Checked; }
			set { chkBorder.Checked = value; }
		}

		public float BorderWidth
		{
			get { return (float)nudWidth.Value; }
			set { nudWidth.Value = Math.Max(nudWidth.Minimum, Math.Min(nudWidth.Maximum, (decimal)value)); }
		}

		public int ShadingStyle
		{
			get { return cmbShading.SelectedIndex - 1; }
			set { cmbShading.SelectedIndex = value + 1; }
		}

		public frmTableBorderShading()
		{
			InitializeComponent();
		}
	}
}
