/*
 * Asks for a table row height or column width in points, no less than MinValue. The caller sets
 * Title, MinValue and Value before showing it and reads Value after OK.
 */
using System;
using System.Windows.Forms;

namespace SP_Editor
{
	public partial class frmTableRCSet : Form
	{
		public string Title
		{
			set
			{
				this.Text = value;
				lblCaption.Text = value + "：";
			}
		}

		public float MinValue
		{
			get { return (float)nudValue.Minimum; }
			set { nudValue.Minimum = (decimal)Math.Round(value, 1); }
		}

		public float Value
		{
			get { return (float)nudValue.Value; }
			set { nudValue.Value = Math.Max(nudValue.Minimum, Math.Min(nudValue.Maximum, (decimal)Math.Round(value, 1))); }
		}

		public frmTableRCSet()
		{
			InitializeComponent();
		}
	}
}
