/*
 * Switches the input method of a control off, so that what is typed into it (a font size) goes in
 * as plain characters.
 */
using System;
using System.Windows.Forms;

namespace SP_Editor
{
	public static class ImeHelper
	{
		public static void ChangeControlIme(IntPtr hWnd)
		{
			Control c = Control.FromHandle(hWnd);
			if (c != null)
			{
				c.ImeMode = ImeMode.Off;
			}
		}
	}
}
