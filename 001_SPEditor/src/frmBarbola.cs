/*
 * Lets the user type the place and size of a bitmap clip-art item (GBarbola), in millimetres from
 * the page's origin (PageMargin, page units). OK writes them into Item, which is the placed item
 * itself; Cancel leaves it as it was.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MyGraphics;

namespace SP_Editor
{
	public partial class frmBarbola : Form
	{
		private const float UNITS_PER_MM = 4f;
		private Point _ptMargin = Point.Empty;
		private GBarbola _item = null;

		public frmBarbola()
		{
			InitializeComponent();
		}

		public Point PageMargin
		{
			set { _ptMargin = value; }
		}
		public GBarbola Item
		{
			get { return _item; }
			set { _item = value; }
		}

		private static decimal ToMM(float f, NumericUpDown nud)
		{
			return Math.Max(nud.Minimum, Math.Min(nud.Maximum, (decimal)Math.Round(f / UNITS_PER_MM, 2)));
		}

		private void frmBarbola_Load(object sender, EventArgs e)
		{
			nudX.Value = ToMM(_item.Location.X - _ptMargin.X, nudX);
			nudY.Value = ToMM(_item.Location.Y - _ptMargin.Y, nudY);
			nudWidth.Value = ToMM(_item.Size.Width, nudWidth);
			nudHeight.Value = ToMM(_item.Size.Height, nudHeight);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			_item.Location = new PointF((float)nudX.Value * UNITS_PER_MM + _ptMargin.X, (float)nudY.Value * UNITS_PER_MM + _ptMargin.Y);
			_item.Size = new SizeF((float)nudWidth.Value * UNITS_PER_MM, (float)nudHeight.Value * UNITS_PER_MM);
		}
	}
}
