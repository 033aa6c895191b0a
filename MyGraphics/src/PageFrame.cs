/*
 * A decorative frame drawn around a page or a sub-page, of one of the FrameType kinds: the two
 * postal forms draw a border with a caption band at the top, the two square kinds a border with a
 * thin inner line (and a thin outer line). Position and Size place it; the caller fits it to the
 * page. Only its border band answers a hit test, so the items inside the frame stay clickable. The
 * box, handles, moving and sizing are those of GBoxSigns.
 */
using System;
using System.Drawing;

namespace MyGraphics
{
	[Serializable]
	public class PageFrame : GBoxSigns
	{
		/// <summary>
		/// Width of the border band that draws the lines and takes the clicks.
		/// </summary>
		private const float BandWidth = 8f;
		private FrameType _ftFrameType = FrameType.SquareAndInner;

		public PageFrame()
		{
			_nID = ObjectIDs.PageFrame;
			_sfSize = new SizeF(200, 200);
		}

		public override string Name
		{
			get { return "装饰框"; }
		}

		public PointF Position
		{
			get { return _pfLocation; }
			set { _pfLocation = value; }
		}

		public FrameType FrameType
		{
			get { return _ftFrameType; }
			set { _ftFrameType = value; }
		}

		/// <summary>
		/// The caption of the postal kinds, empty for the square kinds.
		/// </summary>
		private string Caption
		{
			get
			{
				if (_ftFrameType == FrameType.SIGNED_MAIL)
				{
					return "签收邮件";
				}
				if (_ftFrameType == FrameType.DELIVERY_NOTICES)
				{
					return "投递通知";
				}
				return "";
			}
		}

		public override GBase Copy()
		{
			PageFrame pf = new PageFrame();
			pf._ftFrameType = _ftFrameType;
			return CopyBoxTo(pf);
		}

		public bool MyEquals(PageFrame pf, PageFrame pf_b)
		{
			return base.MyEquals(pf, pf_b) && pf.Angle == pf_b.Angle &&
				pf.FrameType == pf_b.FrameType && pf.GetForeColor() == pf_b.GetForeColor();
		}

		protected override void DrawItem(Graphics g, RectangleF rf)
		{
			using (Pen penThin = new Pen(_foreColor, 1f))
			using (Pen penThick = new Pen(_foreColor, 3f))
			{
				switch (_ftFrameType)
				{
				case FrameType.SquareAndInnerAndOuter:
					g.DrawRectangle(penThin, rf.X, rf.Y, rf.Width, rf.Height);
					rf.Inflate(-3.5f, -3.5f);
					g.DrawRectangle(penThick, rf.X, rf.Y, rf.Width, rf.Height);
					rf.Inflate(-4f, -4f);
					g.DrawRectangle(penThin, rf.X, rf.Y, rf.Width, rf.Height);
					break;
				case FrameType.SquareAndInner:
					rf.Inflate(-1.5f, -1.5f);
					g.DrawRectangle(penThick, rf.X, rf.Y, rf.Width, rf.Height);
					rf.Inflate(-5f, -5f);
					g.DrawRectangle(penThin, rf.X, rf.Y, rf.Width, rf.Height);
					break;
				default:
					rf.Inflate(-1.5f, -1.5f);
					g.DrawRectangle(penThick, rf.X, rf.Y, rf.Width, rf.Height);
					float fBand = Math.Min(30f, rf.Height / 5);
					g.DrawLine(penThin, rf.X, rf.Y + fBand, rf.Right, rf.Y + fBand);
					StringFormat sfCenter = new StringFormat();
					sfCenter.Alignment = StringAlignment.Center;
					sfCenter.LineAlignment = StringAlignment.Center;
					using (Font font = new Font("黑体", Math.Max(1f, fBand * 0.6f), GraphicsUnit.Pixel))
					using (SolidBrush brush = new SolidBrush(_foreColor))
					{
						g.DrawString(Caption, font, brush, new RectangleF(rf.X, rf.Y, rf.Width, fBand), sfCenter);
					}
					break;
				}
			}
		}

		/// <summary>
		/// As GSigns, except that a point inside the border band's inner edge hits nothing.
		/// </summary>
		public override int HitTest(PointF point)
		{
			int nHit = base.HitTest(point);
			if (nHit == 0)
			{
				RectangleF rfInner = new RectangleF(_pfLocation, _sfSize);
				rfInner.Inflate(-BandWidth, -BandWidth);
				if (rfInner.Width > 0 && rfInner.Height > 0)
				{
					Region rgn = new Region(rfInner);
					rgn.Transform(GetMatrix());
					if (PointInRgn(rgn, point))
					{
						return -1;
					}
				}
			}
			return nHit;
		}

		public override bool PtInRgn(PointF point)
		{
			return HitTest(point) != -1;
		}
	}
}
