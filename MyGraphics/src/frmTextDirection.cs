/*
 * Asks for the direction of a text: horizontal, or vertical with the characters upright one under
 * the other (UpDown) or the whole text turned a quarter to the right (Rotate). The caller sets
 * VerticalText and VerticalType before showing the dialog and reads them after OK.
 */
using System;
using System.Windows.Forms;

namespace MyGraphics
{
	public partial class frmTextDirection : Form
	{
		public bool VerticalText
		{
			get { return rdoVertical.Checked; }
			set
			{
				rdoVertical.Checked = value;
				rdoHorizontal.Checked = !value;
			}
		}

		public VerticalTextType VerticalType
		{
			get { return rdoRotate.Checked ? VerticalTextType.Rotate : VerticalTextType.UpDown; }
			set
			{
				rdoRotate.Checked = value == VerticalTextType.Rotate;
				rdoUpDown.Checked = !rdoRotate.Checked;
			}
		}

		public frmTextDirection()
		{
			InitializeComponent();
		}

		/// <summary>
		/// How the characters stand matters only for vertical text.
		/// </summary>
		private void rdoVertical_CheckedChanged(object sender, EventArgs e)
		{
			gbxType.Enabled = rdoVertical.Checked;
		}
	}
}
