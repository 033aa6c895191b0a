/*
 * Makes a set of toolbar buttons toggle on click and, unless CanMultiChecked, behave as a group in
 * which checking one button unchecks the others (frmMain's drawing-tool buttons).
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SP_Editor
{
	public class ToolStripButtonsController
	{
		private List<ToolStripButton> _buttons = new List<ToolStripButton>();
		private bool _bCanMultiChecked = true;

		public bool CanMultiChecked
		{
			get { return _bCanMultiChecked; }
			set { _bCanMultiChecked = value; }
		}

		public void Add(ToolStripButton button)
		{
			_buttons.Add(button);
			button.Click += new EventHandler(Button_Click);
		}

		private void Button_Click(object sender, EventArgs e)
		{
			ToolStripButton button = (ToolStripButton)sender;
			SetChecked(button, !button.Checked);
		}

		public void SetChecked(ToolStripButton button, bool bChecked)
		{
			// The others are unchecked first, so their CheckedChanged runs before the new one's.
			if (bChecked && !_bCanMultiChecked)
			{
				foreach (ToolStripButton other in _buttons)
				{
					if (other != button)
					{
						other.Checked = false;
					}
				}
			}
			button.Checked = bChecked;
		}
	}
}
