/*
 * Asks which sub-page a frame is fitted to: the caller sets SubPageCount, and on OK
 * SelectedSubPageIndex holds the chosen sub-page, counted from 0.
 */
using System;
using System.Windows.Forms;

namespace SP_Editor
{
	public partial class frmSubPageSelecter : Form
	{
		private int _nSubPageCount = 1;

		public int SubPageCount
		{
			set { _nSubPageCount = value; }
		}

		public int SelectedSubPageIndex
		{
			get { return Math.Max(0, cmbSubPage.SelectedIndex); }
		}

		public frmSubPageSelecter()
		{
			InitializeComponent();
		}

		private void frmSubPageSelecter_Load(object sender, EventArgs e)
		{
			for (int i = 0; i < _nSubPageCount; i++)
			{
				cmbSubPage.Items.Add("第" + (i + 1) + "页");
			}
			cmbSubPage.SelectedIndex = 0;
		}
	}
}
