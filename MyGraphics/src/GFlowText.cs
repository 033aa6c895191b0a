/*
 * Arranged text: the characters of a line set one by one along a curve inside the item's box,
 * each turned to follow the curve. Style picks the curve: 0 an upward arc, 1 a downward arc, 2 a
 * full circle (ellipse) starting at the top, 3 one wave of a sine. The characters are drawn in
 * one font at their own size, the curve keeping half a character inside the box. The box,
 * handles, moving and sizing are those of GBoxSigns.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace MyGraphics
{
	[Serializable]
	public class GFlowText : GBoxSigns
	{
		private string _strText = "";
		private int _nStyle = 0;
		private Font _ftFont = new Font("黑体", 16);

		public GFlowText()
		{
			_nID = ObjectIDs.FlowText;
			_sfSize = new SizeF(200, 100);
		}

		public override string Name
		{
			get { return "排列文本"; }
		}

		public string Text
		{
			get { return _strText; }
			set { _strText = value == null ? "" : value; }
		}

		public int Style
		{
			get { return _nStyle; }
			set { _nStyle = value; }
		}

		public Font TextFont
		{
			get { return _ftFont; }
			set { _ftFont = value; }
		}

		/// <summary>
		/// Where character i of n sits in the box, and the angle in degrees it is turned by.
		/// </summary>
		private PointF GetCharPosition(int i, int n, out float fAngle)
		{
			float fCh = _ftFont.GetHeight() / 2;
			float cx = _pfLocation.X + _sfSize.Width / 2;
			float rx = Math.Max(1f, _sfSize.Width / 2 - fCh);
			double t = (i + 0.5) / n;
			double a;
			switch (_nStyle)
			{
			case 1:
				// downward arc: the lower half of an ellipse centred on the top edge, left to right
				a = Math.PI * (1 - t);
				fAngle = (float)(a * 180 / Math.PI) - 90;
				return new PointF(cx + rx * (float)Math.Cos(a), _pfLocation.Y + fCh + Math.Max(1f, _sfSize.Height - 2 * fCh) * (float)Math.Sin(a));
			case 2:
				a = 2 * Math.PI * i / n - Math.PI / 2;
				fAngle = (float)(a * 180 / Math.PI) + 90;
				return new PointF(cx + rx * (float)Math.Cos(a), _pfLocation.Y + _sfSize.Height / 2 + Math.Max(1f, _sfSize.Height / 2 - fCh) * (float)Math.Sin(a));
			case 3:
				float fAmp = Math.Max(0f, _sfSize.Height / 2 - fCh);
				a = 2 * Math.PI * t;
				fAngle = (float)(Math.Atan(fAmp * 2 * Math.PI / _sfSize.Width * Math.Cos(a)) * 180 / Math.PI);
				return new PointF(_pfLocation.X + _sfSize.Width * (float)t, _pfLocation.Y + _sfSize.Height / 2 + fAmp * (float)Math.Sin(a));
			default:
				// upward arc: the upper half of an ellipse centred on the bottom edge, left to right
				a = Math.PI * (1 + t);
				fAngle = (float)(a * 180 / Math.PI) + 90;
				return new PointF(cx + rx * (float)Math.Cos(a), _pfLocation.Y + _sfSize.Height - fCh + Math.Max(1f, _sfSize.Height - 2 * fCh) * (float)Math.Sin(a));
			}
		}

		public override GBase Copy()
		{
			GFlowText ft = new GFlowText();
			ft._strText = _strText;
			ft._nStyle = _nStyle;
			ft._ftFont = (Font)_ftFont.Clone();
			return CopyBoxTo(ft);
		}

		public bool MyEquals(GFlowText ft, GFlowText ft_b)
		{
			return base.MyEquals(ft, ft_b) && ft.Angle == ft_b.Angle &&
				ft.Text == ft_b.Text && ft.Style == ft_b.Style && ft.TextFont.Equals(ft_b.TextFont) &&
				ft.GetForeColor() == ft_b.GetForeColor();
		}

		protected override void DrawItem(Graphics g, RectangleF rfBox)
		{
			StringFormat sfCenter = new StringFormat();
			sfCenter.Alignment = StringAlignment.Center;
			sfCenter.LineAlignment = StringAlignment.Center;
			using (SolidBrush brush = new SolidBrush(_foreColor))
			{
				for (int i = 0; i < _strText.Length; i++)
				{
					float fAngle;
					PointF pf = GetCharPosition(i, _strText.Length, out fAngle);
					GraphicsState gsChar = g.Save();
					g.TranslateTransform(pf.X, pf.Y);
					g.RotateTransform(fAngle);
					g.DrawString(_strText[i].ToString(), _ftFont, brush, 0, 0, sfCenter);
					g.Restore(gsChar);
				}
			}
		}
	}
}
