/*
 * Lets the user set a picture item (GImage): its place and size in millimetres from the page's
 * origin (PageMargin, page units), its colour mode (original, grey, black and white), brightness
 * and contrast. OK writes them into Item, which is the placed item itself; Cancel leaves it as it
 * was.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MyGraphics;

namespace SP_Editor
{
	public partial class frmImage : Form
	{
		private const float UNITS_PER_MM = 4f;
		private Point _ptMargin = Point.Empty;
		private GImage _item = null;

		public frmImage()
		{
			InitializeComponent();
		}

		public Point PageMargin
		{
			set { _ptMargin = value; }
		}
		public GImage Item
		{
			get { return _item; }
			set { _item = value; }
		}

		private static decimal ToMM(float f, NumericUpDown nud)
		{
			return Math.Max(nud.Minimum, Math.Min(nud.Maximum, (decimal)Math.Round(f / UNITS_PER_MM, 2)));
		}

		/// <summary>
		/// Shows an item's place and size in millimetres from the page's origin ptMargin; this
		/// dialog and frmBarbola share it.
		/// </summary>
		internal static void ShowPlace(GImage item, Point ptMargin, NumericUpDown nudX, NumericUpDown nudY, NumericUpDown nudWidth, NumericUpDown nudHeight)
		{
			nudX.Value = ToMM(item.Location.X - ptMargin.X, nudX);
			nudY.Value = ToMM(item.Location.Y - ptMargin.Y, nudY);
			nudWidth.Value = ToMM(item.Size.Width, nudWidth);
			nudHeight.Value = ToMM(item.Size.Height, nudHeight);
		}

		/// <summary>
		/// Writes the place and size shown by ShowPlace back into the item.
		/// </summary>
		internal static void SetPlace(GImage item, Point ptMargin, NumericUpDown nudX, NumericUpDown nudY, NumericUpDown nudWidth, NumericUpDown nudHeight)
		{
			item.Location = new PointF((float)nudX.Value * UNITS_PER_MM + ptMargin.X, (float)nudY.Value * UNITS_PER_MM + ptMargin.Y);
			item.Size = new SizeF((float)nudWidth.Value * UNITS_PER_MM, (float)nudHeight.Value * UNITS_PER_MM);
		}

		private void frmImage_Load(object sender, EventArgs e)
		{
			ShowPlace(_item, _ptMargin, nudX, nudY, nudWidth, nudHeight);
			cmbColorType.SelectedIndex = Math.Max(0, Math.Min(2, _item.ColorType));
			nudBrightness.Value = Math.Max(0, Math.Min(100, _item.Brightness));
			nudCompared.Value = Math.Max(0, Math.Min(100, _item.Compared));
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			SetPlace(_item, _ptMargin, nudX, nudY, nudWidth, nudHeight);
			if (_item.ColorType != cmbColorType.SelectedIndex)
				_item.ColorType = cmbColorType.SelectedIndex;
			_item.Brightness = (int)nudBrightness.Value;
			_item.Compared = (int)nudCompared.Value;
		}
	}
}
