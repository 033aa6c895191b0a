/*
 * The table properties dialog: where the table stands, counted from the page origin PageMargin,
 * and how large it is. GTable fills TableLocation and TableSize (InitPropertyForm) and reads them
 * back after OK (SetTalbeProperties).
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SP_Editor
{
	public partial class frmTableProperties : Form
	{
		public PointF PageMargin { get; set; }
		public PointF TableLocation { get; set; }
		public SizeF TableSize { get; set; }

		public frmTableProperties()
		{
			InitializeComponent();
		}

		private void frmTableProperties_Load(object sender, EventArgs e)
		{
			nudX.Value = Fit(nudX, TableLocation.X - PageMargin.X);
			nudY.Value = Fit(nudY, TableLocation.Y - PageMargin.Y);
			nudWidth.Value = Fit(nudWidth, TableSize.Width);
			nudHeight.Value = Fit(nudHeight, TableSize.Height);
		}

		private void frmTableProperties_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (DialogResult == DialogResult.OK)
			{
				TableLocation = new PointF((float)nudX.Value + PageMargin.X, (float)nudY.Value + PageMargin.Y);
				TableSize = new SizeF((float)nudWidth.Value, (float)nudHeight.Value);
			}
		}

		private static decimal Fit(NumericUpDown nud, float f)
		{
			return Math.Max(nud.Minimum, Math.Min(nud.Maximum, (decimal)Math.Round(f, 1)));
		}
	}
}
