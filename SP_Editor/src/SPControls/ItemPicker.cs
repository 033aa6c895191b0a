/*
 * A drop-down that lays its items out in a grid of ColumnCount columns and marks the one at
 * SelectedIndex as checked (frmMain.tsdTableAlignment, the nine cell alignments).
 */
using System.Windows.Forms;

namespace SPControls
{
	public class ItemPicker : ToolStripDropDown
	{
		private int _nSelectedIndex = -1;

		public ItemPicker()
		{
			LayoutStyle = ToolStripLayoutStyle.Table;
		}

		public int ColumnCount
		{
			get { return ((TableLayoutSettings)LayoutSettings).ColumnCount; }
			set { ((TableLayoutSettings)LayoutSettings).ColumnCount = value; }
		}

		public int SelectedIndex
		{
			get { return _nSelectedIndex; }
			set
			{
				_nSelectedIndex = value;
				for (int i = 0; i < Items.Count; i++)
				{
					ToolStripButton button = Items[i] as ToolStripButton;
					if (button != null)
					{
						button.Checked = (i == value);
					}
				}
			}
		}

		protected override void OnItemClicked(ToolStripItemClickedEventArgs e)
		{
			SelectedIndex = Items.IndexOf(e.ClickedItem);
			base.OnItemClicked(e);
		}
	}
}
