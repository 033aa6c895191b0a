/*
 * Asks how many blank pages to add. The caller sets Maximum (the pages still allowed) and reads
 * Value on OK.
 */
using System.Windows.Forms;

namespace SP_Editor
{
	public partial class frmNewPages : Form
	{
		public frmNewPages()
		{
			InitializeComponent();
		}

		public int Maximum
		{
			set { nudCount.Maximum = value; }
		}

		public int Value
		{
			get { return (int)nudCount.Value; }
		}
	}
}
