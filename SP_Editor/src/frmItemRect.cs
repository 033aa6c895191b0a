/*
 * Lets the user type the place, size and angle of one item. The caller sets PageOffset (the page's
 * origin), ItemLocation and ItemSize in page units, and Angle, and reads them back after OK. The
 * dialog shows the place from the page's origin, and place and size in millimetres (4 page units
 * each).
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SP_Editor
{
	public partial class frmItemRect : Form
	{
		private const float UNITS_PER_MM = 4f;
		private PointF _pfOffset = PointF.Empty;
		private PointF _pfLocation = PointF.Empty;
		private SizeF _sfSize = SizeF.Empty;
		private int _nAngle = 0;

		public frmItemRect()
		{
			InitializeComponent();
		}

		public PointF PageOffset
		{
			set { _pfOffset = value; }
		}
		public PointF ItemLocation
		{
			get { return _pfLocation; }
			set { _pfLocation = value; }
		}
		public SizeF ItemSize
		{
			get { return _sfSize; }
			set { _sfSize = value; }
		}
		public int Angle
		{
			get { return _nAngle; }
			set { _nAngle = value; }
		}

		private static decimal ToMM(float f, NumericUpDown nud)
		{
			return Math.Max(nud.Minimum, Math.Min(nud.Maximum, (decimal)Math.Round(f / UNITS_PER_MM, 2)));
		}

		private void frmItemRect_Load(object sender, EventArgs e)
		{
			nudX.Value = ToMM(_pfLocation.X - _pfOffset.X, nudX);
			nudY.Value = ToMM(_pfLocation.Y - _pfOffset.Y, nudY);
			nudWidth.Value = ToMM(_sfSize.Width, nudWidth);
			nudHeight.Value = ToMM(_sfSize.Height, nudHeight);
			nudAngle.Value = _nAngle % 360;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			_pfLocation = new PointF((float)nudX.Value * UNITS_PER_MM + _pfOffset.X, (float)nudY.Value * UNITS_PER_MM + _pfOffset.Y);
			_sfSize = new SizeF((float)nudWidth.Value * UNITS_PER_MM, (float)nudHeight.Value * UNITS_PER_MM);
			_nAngle = (int)nudAngle.Value;
		}
	}
}
