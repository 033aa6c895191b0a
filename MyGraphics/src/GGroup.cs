/*
 * A group of items that is selected, moved, resized and copied as one. Its items keep their own
 * places; the group's bound is the union of theirs. Resizing by a handle (hit codes 1 to 8, laid
 * out as GRectangle's) stretches every item's bound by the same factors.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MyGraphics
{
	[Serializable]
	public class GGroup : GBase
	{
		private ArrayList _items = null;

		/// <summary>
		/// The items become the group's own and show no selection marks of their own.
		/// </summary>
		public GGroup(ArrayList items)
		{
			_nID = ObjectIDs.Group;
			_items = items;
			foreach (GBase gb in _items)
			{
				gb.IsSelected = false;
			}
		}

		public ArrayList Items
		{
			get { return _items; }
		}

		public override string Name
		{
			get { return "组合类"; }
		}

		public override PointF Center
		{
			get
			{
				RectangleF rf = GetBound();
				return new PointF(rf.X + rf.Width / 2f, rf.Y + rf.Height / 2f);
			}
		}

		/// <summary>
		/// Mirrors the group about its centre: every item is mirrored and moved to the mirrored
		/// place of its bound. The group itself keeps no flip.
		/// </summary>
		public override RotateFlipType FlipType
		{
			get { return RotateFlipType.RotateNoneFlipNone; }
			set
			{
				PointF c = Center;
				bool bX = value == RotateFlipType.RotateNoneFlipX || value == RotateFlipType.Rotate180FlipNone;
				bool bY = value == RotateFlipType.Rotate180FlipX || value == RotateFlipType.Rotate180FlipNone;
				foreach (GBase gb in _items)
				{
					RectangleF rfOld = gb.GetTransformedBound();
					gb.FlipType = value;
					RectangleF rfNew = gb.GetTransformedBound();
					gb.EndDrag(bX ? 2 * c.X - rfOld.Right - rfNew.Left : rfOld.Left - rfNew.Left,
						bY ? 2 * c.Y - rfOld.Bottom - rfNew.Top : rfOld.Top - rfNew.Top);
				}
			}
		}

		#region 绘制
		public override void Draw(Rectangle Rect, Graphics g)
		{
			foreach (GBase gb in _items)
			{
				gb.Draw(Rect, g);
			}
			if (IsSelected)
			{
				RectangleF rf = GetBound();
				using (Pen pen = new Pen(Color.Black, 1f))
				{
					pen.DashStyle = DashStyle.Dash;
					g.DrawRectangle(pen, rf.X, rf.Y, rf.Width, rf.Height);
				}
				foreach (PointF pf in GetHandlePoints(rf))
				{
					RectangleF rh = new RectangleF(pf.X - 3f, pf.Y - 3f, 6f, 6f);
					g.FillEllipse(Brushes.White, rh);
					g.DrawEllipse(Pens.Black, rh);
				}
			}
		}

		/// <summary>
		/// The handles of hit codes 1 to 8, at index code - 1.
		/// </summary>
		private static PointF[] GetHandlePoints(RectangleF rf)
		{
			float l = rf.Left, t = rf.Top, r = rf.Right, b = rf.Bottom, cx = rf.X + rf.Width / 2f, cy = rf.Y + rf.Height / 2f;
			return new PointF[] {
				new PointF(l, t), new PointF(r, t), new PointF(r, b), new PointF(l, b),
				new PointF(cx, t), new PointF(r, cy), new PointF(cx, b), new PointF(l, cy) };
		}
		#endregion

		#region 判断
		public override Region GetRgn()
		{
			Region rgn = new Region(Rectangle.Empty);
			foreach (GBase gb in _items)
			{
				rgn.Union(gb.GetRgn());
			}
			if (IsSelected)
			{
				RectangleF rf = GetBound();
				rf.Inflate(4f, 4f);
				rgn.Union(rf);
			}
			return rgn;
		}

		/// <summary>
		/// Anywhere in the group's bound counts, so the gaps between its items can be grabbed too.
		/// </summary>
		public override bool PtInRgn(PointF point)
		{
			RectangleF rf = GetBound();
			rf.Inflate(4f, 4f);
			return rf.Contains(point);
		}

		public override int HitTest(PointF point)
		{
			if (!PtInRgn(point))
				return -1;
			if (IsSelected)
			{
				PointF[] pfs = GetHandlePoints(GetBound());
				for (int i = 0; i < pfs.Length; i++)
				{
					if (new RectangleF(pfs[i].X - 4f, pfs[i].Y - 4f, 8f, 8f).Contains(point))
						return i + 1;
				}
			}
			return 0;
		}
		#endregion

		#region 拖曳及调整大小
		private void DrawOutline(Graphics g, RectangleF rf)
		{
			PointF[] pfs = GetRectanglePoints(new RectangleF(rf.X * _fZoom, rf.Y * _fZoom, rf.Width * _fZoom, rf.Height * _fZoom));
			WndAPI.DrawPoints32(g, pfs, 2, 1, Color.Black, WndAPI.DrawMode.R2_NOTXORPEN);
			if (_bFirstMove)
			{
				WndAPI.DrawPoints32(g, pfs, 2, 1, Color.Black, WndAPI.DrawMode.R2_NOTXORPEN);
				_bFirstMove = false;
			}
		}

		public override void DrawDragging(Graphics g, Point ptTopLeft, float cx, float cy)
		{
			RectangleF rf = GetBound();
			rf.Offset(ptTopLeft.X + cx, ptTopLeft.Y + cy);
			DrawOutline(g, rf);
		}

		public override void EndDrag(float cx, float cy)
		{
			foreach (GBase gb in _items)
			{
				gb.EndDrag(cx, cy);
			}
			_bFirstMove = true;
		}

		/// <summary>
		/// The bound after moving the handle nHitTest by (cx, cy); sides never pass each other.
		/// </summary>
		private RectangleF GetSizedBound(float cx, float cy, int nHitTest)
		{
			RectangleF rf = GetBound();
			float l = rf.Left, t = rf.Top, r = rf.Right, b = rf.Bottom;
			if (nHitTest == 1 || nHitTest == 4 || nHitTest == 8) l = Math.Min(l + cx, r - 1f);
			if (nHitTest == 2 || nHitTest == 3 || nHitTest == 6) r = Math.Max(r + cx, l + 1f);
			if (nHitTest == 1 || nHitTest == 2 || nHitTest == 5) t = Math.Min(t + cy, b - 1f);
			if (nHitTest == 3 || nHitTest == 4 || nHitTest == 7) b = Math.Max(b + cy, t + 1f);
			return RectangleF.FromLTRB(l, t, r, b);
		}

		public override void DrawSizing(Graphics g, Point ptTopLeft, float cx, float cy, int nHitTest, Keys key)
		{
			RectangleF rf = GetSizedBound(cx, cy, nHitTest);
			rf.Offset(ptTopLeft.X, ptTopLeft.Y);
			DrawOutline(g, rf);
		}

		public override void EndSize(float cx, float cy, int nHitTest, Keys key)
		{
			SetRect(GetSizedBound(cx, cy, nHitTest));
			_bFirstMove = true;
		}

		/// <summary>
		/// Stretches the group so that its bound becomes rf: every item's bound is mapped from the
		/// old bound onto rf.
		/// </summary>
		public override void SetRect(RectangleF rf)
		{
			RectangleF rfOld = GetBound();
			if (rfOld.Width <= 0 || rfOld.Height <= 0)
				return;
			float sx = rf.Width / rfOld.Width, sy = rf.Height / rfOld.Height;
			foreach (GBase gb in _items)
			{
				RectangleF rfItem = new RectangleF(gb.GetLocation(), gb.GetSize());
				gb.SetRect(new RectangleF(rf.X + (rfItem.X - rfOld.X) * sx, rf.Y + (rfItem.Y - rfOld.Y) * sy, rfItem.Width * sx, rfItem.Height * sy));
			}
		}
		#endregion

		#region 位置
		public override RectangleF GetBound()
		{
			RectangleF rf = RectangleF.Empty;
			bool bFirst = true;
			foreach (GBase gb in _items)
			{
				RectangleF rfItem = gb.GetTransformedBound();
				rf = bFirst ? rfItem : RectangleF.Union(rf, rfItem);
				bFirst = false;
			}
			return rf;
		}

		public override RectangleF GetTransformedBound()
		{
			return GetBound();
		}

		public override PointF GetLocation()
		{
			return GetBound().Location;
		}

		public override SizeF GetSize()
		{
			return GetBound().Size;
		}
		#endregion

		public override void SetForeColor(Color c)
		{
			foreach (GBase gb in _items)
			{
				gb.SetForeColor(c);
			}
		}

		public override void Zoom(float zoom)
		{
			base.Zoom(zoom);
			foreach (GBase gb in _items)
			{
				gb.Zoom(zoom);
			}
		}

		public override void OnReload()
		{
			foreach (GBase gb in _items)
			{
				gb.OnReload();
			}
		}

		public override GraphicsPath GetGraphicsPath()
		{
			GraphicsPath gp = new GraphicsPath();
			foreach (GBase gb in _items)
			{
				gp.AddPath(gb.GetGraphicsPath(), false);
			}
			return gp;
		}

		/// <summary>
		/// A group of copies of the items.
		/// </summary>
		public override GBase Copy()
		{
			ArrayList al = new ArrayList();
			foreach (GBase gb in _items)
			{
				al.Add(gb.Copy());
			}
			GGroup gg = new GGroup(al);
			gg._bSelected = false;
			gg._fAngle = _fAngle;
			gg._rftFlipType = _rftFlipType;
			return gg;
		}
	}
}
