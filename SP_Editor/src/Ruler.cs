/*
 * The rulers drawn in the padding of the panel that holds the canvas (frmMain.pnlClient): a
 * horizontal one along the top and a vertical one down the left, in millimetres of the page, with
 * 0 at the page origin (Margin), moved by the canvas scroll (StartPoint) and scaled by the zoom.
 * OrientationLine marks the mouse position on both; (-1, -1) hides the mark. With no padding
 * (the View > Ruler menu item off) nothing is drawn.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SP_Editor
{
	public class Ruler
	{
		// Page units are the points of PageSetup.PGDatas, 4 to the millimetre.
		private const float POINTS_PER_MM = 4f;

		private Panel _pnlHost;
		private Point _ptStart = Point.Empty;
		private Point _ptMargin = Point.Empty;
		private Point _ptOrientation = new Point(-1, -1);
		private float _fZoom = 1f;

		public Ruler(Panel host)
		{
			_pnlHost = host;
			_pnlHost.Paint += new PaintEventHandler(Host_Paint);
			InvalidateRulers();
		}

		public Point StartPoint
		{
			get { return _ptStart; }
			set { _ptStart = value; InvalidateRulers(); }
		}

		public Point Margin
		{
			get { return _ptMargin; }
			set { _ptMargin = value; InvalidateRulers(); }
		}

		public float Zoom
		{
			get { return _fZoom; }
			set { _fZoom = value; InvalidateRulers(); }
		}

		public Point OrientationLine
		{
			get { return _ptOrientation; }
			set { _ptOrientation = value; InvalidateRulers(); }
		}

		private void InvalidateRulers()
		{
			Padding pad = _pnlHost.Padding;
			_pnlHost.Invalidate(new Rectangle(0, 0, _pnlHost.Width, pad.Top));
			_pnlHost.Invalidate(new Rectangle(0, 0, pad.Left, _pnlHost.Height));
		}

		/// <summary> The top-left of the canvas's client area, in the host's coordinates. </summary>
		private Point ViewOrigin()
		{
			foreach (Control c in _pnlHost.Controls)
			{
				if (c.Visible && c.Dock == DockStyle.Fill)
				{
					return _pnlHost.PointToClient(c.PointToScreen(Point.Empty));
				}
			}
			return new Point(_pnlHost.Padding.Left, _pnlHost.Padding.Top);
		}

		private void Host_Paint(object sender, PaintEventArgs e)
		{
			Padding pad = _pnlHost.Padding;
			if (pad.Left <= 0 || pad.Top <= 0)
			{
				return;
			}
			Graphics g = e.Graphics;
			Point view = ViewOrigin();
			Rectangle rcTop = new Rectangle(pad.Left, 0, _pnlHost.Width - pad.Left, pad.Top);
			Rectangle rcLeft = new Rectangle(0, pad.Top, pad.Left, _pnlHost.Height - pad.Top);
			g.FillRectangle(SystemBrushes.Control, 0, 0, _pnlHost.Width, pad.Top);
			g.FillRectangle(SystemBrushes.Control, 0, 0, pad.Left, _pnlHost.Height);
			g.FillRectangle(Brushes.White, rcTop.X, rcTop.Bottom - 16, rcTop.Width, 16);
			g.FillRectangle(Brushes.White, rcLeft.Right - 16, rcLeft.Y, 16, rcLeft.Height);
			// Screen position of the page's 0 mm on each axis.
			float x0 = view.X - _ptStart.X + _ptMargin.X * _fZoom;
			float y0 = view.Y - _ptStart.Y + _ptMargin.Y * _fZoom;
			float step = POINTS_PER_MM * _fZoom;
			// Below 2 pixels a millimetre, only the 5 mm ticks are drawn.
			int every = step < 2f ? 5 : 1;
			using (Font font = new Font(SystemFonts.DefaultFont.FontFamily, 7f))
			{
				g.SetClip(rcTop);
				int first = (int)Math.Floor((rcTop.Left - x0) / step);
				int last = (int)Math.Ceiling((rcTop.Right - x0) / step);
				for (int mm = first - first % every; mm <= last; mm += every)
				{
					float x = x0 + mm * step;
					int len = mm % 10 == 0 ? 10 : (mm % 5 == 0 ? 6 : 3);
					g.DrawLine(Pens.Black, x, rcTop.Bottom - len, x, rcTop.Bottom);
					if (mm % 10 == 0)
					{
						g.DrawString((mm / 10).ToString(), font, Brushes.Black, x + 1, rcTop.Bottom - 16);
					}
				}
				g.SetClip(rcLeft);
				first = (int)Math.Floor((rcLeft.Top - y0) / step);
				last = (int)Math.Ceiling((rcLeft.Bottom - y0) / step);
				for (int mm = first - first % every; mm <= last; mm += every)
				{
					float y = y0 + mm * step;
					int len = mm % 10 == 0 ? 10 : (mm % 5 == 0 ? 6 : 3);
					g.DrawLine(Pens.Black, rcLeft.Right - len, y, rcLeft.Right, y);
					if (mm % 10 == 0)
					{
						g.DrawString((mm / 10).ToString(), font, Brushes.Black, rcLeft.Right - 16, y + 1);
					}
				}
			}
			// The mouse mark, given in the canvas's client coordinates.
			if (_ptOrientation.X >= 0 && _ptOrientation.Y >= 0)
			{
				g.SetClip(rcTop);
				g.DrawLine(Pens.Red, view.X + _ptOrientation.X, rcTop.Top, view.X + _ptOrientation.X, rcTop.Bottom);
				g.SetClip(rcLeft);
				g.DrawLine(Pens.Red, rcLeft.Left, view.Y + _ptOrientation.Y, rcLeft.Right, view.Y + _ptOrientation.Y);
			}
			g.ResetClip();
		}
	}
}
