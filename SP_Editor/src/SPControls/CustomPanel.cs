/*
 * The canvas panel (frmMain.pnlView): a scrolling panel that takes the keyboard focus and reports
 * scrolling, keys, characters and IME composition as the events frmMain wires. Characters come as
 * WM_CHAR does, through KeyPress, so they arrive the same way under Windows and under Mono/X11.
 */
using System;
using System.Windows.Forms;

namespace SPControls
{
	public class CustomPanel : Panel
	{
		public delegate void ScrollHandler(int nSBCode, int nPos, IntPtr pScrollBar);
		public delegate void KeyHandle(uint nChar, uint nRepCnt, uint nFlags);
		public delegate void ImeHandler();

		private const int WM_IME_STARTCOMPOSITION = 0x010D;
		private const int WM_IME_ENDCOMPOSITION = 0x010E;

		public event ScrollHandler OnHScroll;
		public event ScrollHandler OnVScroll;
		public event KeyHandle OnCmdKeyDown;
		public event KeyHandle OnCmdKeyUp;
		public event KeyHandle OnChar;
		public event ImeHandler ImeStartComposition;
		public event ImeHandler ImeEndComposition;

		public CustomPanel()
		{
			SetStyle(ControlStyles.Selectable | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
			TabStop = true;
		}

		protected override void OnScroll(ScrollEventArgs se)
		{
			base.OnScroll(se);
			if (se.ScrollOrientation == ScrollOrientation.HorizontalScroll)
			{
				OnHScroll?.Invoke((int)se.Type, se.NewValue, IntPtr.Zero);
			}
			else
			{
				OnVScroll?.Invoke((int)se.Type, se.NewValue, IntPtr.Zero);
			}
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			// The wheel scrolls the panel without a Scroll event, so the vertical one is raised here.
			base.OnMouseWheel(e);
			OnVScroll?.Invoke((int)ScrollEventType.ThumbPosition, -AutoScrollPosition.Y, IntPtr.Zero);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			Focus();
			base.OnMouseDown(e);
		}

		protected override bool IsInputKey(Keys keyData)
		{
			// The arrows move the selection or the caret, and Tab is typed into text.
			switch (keyData & Keys.KeyCode)
			{
				case Keys.Up:
				case Keys.Down:
				case Keys.Left:
				case Keys.Right:
				case Keys.Tab:
					return true;
			}
			return base.IsInputKey(keyData);
		}

		protected override bool IsInputChar(char charCode)
		{
			// Every typed character is the canvas's (WM_CHAR): left to the form, a letter would be
			// taken as a menu mnemonic. Alt+letter (WM_SYSCHAR) still opens the menus.
			return true;
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			OnCmdKeyDown?.Invoke((uint)e.KeyCode, 1, 0);
		}

		protected override void OnKeyUp(KeyEventArgs e)
		{
			base.OnKeyUp(e);
			OnCmdKeyUp?.Invoke((uint)e.KeyCode, 1, 0);
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			OnChar?.Invoke(e.KeyChar, 1, 0);
		}

		protected override void WndProc(ref Message m)
		{
			if (m.Msg == WM_IME_STARTCOMPOSITION)
			{
				ImeStartComposition?.Invoke();
			}
			else if (m.Msg == WM_IME_ENDCOMPOSITION)
			{
				ImeEndComposition?.Invoke();
			}
			base.WndProc(ref m);
		}
	}
}
