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

		private void frmBarbola_Load(object sender, EventArgs e)
		{
			frmImage.ShowPlace(_item, _ptMargin, nudX, nudY, nudWidth, nudHeight);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			frmImage.SetPlace(_item, _ptMargin, nudX, nudY, nudWidth, nudHeight);
		}
	}
}
