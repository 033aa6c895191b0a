/*
 * Keeps a bitmap together with its on-canvas position, display size, crop margins, colour mode,
 * brightness and contrast, and draws it through the base class's rotation and flip transform.
 * Setting the bitmap or the colour mode rebuilds a cached derived image (grey, black-and-white or
 * a plain clone), which Draw then crops and stretches into the element's rectangle. Brightness and
 * contrast are not baked into that cache; they are applied at draw time through a colour matrix.
 * Selection handles, hit testing and the XOR outlines drawn while dragging or sizing all use the
 * same location and size fields, and the outline routines share the first-move flag with EndDrag
 * and EndSize.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MyGraphics
{
	[Serializable]
	public class GImage : GBase
	{
		/// <summary>
		/// Source bitmap. SetForeColor edits it in place, and every derived image is built from it.
		/// </summary>
		private Bitmap _image = null;
		/// <summary>
		/// Display size on the canvas. Once the Image setter has set it, it is independent of the
		/// bitmap's pixel size, and the picture is stretched to fit it.
		/// </summary>
		private SizeF _sfSize = SizeF.Empty;

        private WndAPI.RECT _rtCutMargin = new WndAPI.RECT();       //切割边距

		/// <summary>
		/// Cached result of GetImage for the current colour mode. It is not serialized, so it stays
		/// null after deserialization until OnReload rebuilds it.
		/// </summary>
		[NonSerialized]
		private Image _imTmp = null;

		private int _nColorType = 0;            //图形处理 0：原图 1：灰度  2：黑白
        private int _nBrightness = 50;          //图片亮度 0~100
        private int _nCompared = 50;            //图片对比 0~100

		public GImage()
		{
			_nID = ObjectIDs.Image;
		}

        #region  属性
        public override string Name
        {
            get
            {
                return "基本图片类";
            }
        }
		public Bitmap Image
		{
			get { return _image; }
			set 
			{
				// The display size is reset to the bitmap's pixel size here, so callers that want
				// a different size must set Size after assigning Image, as Copy does.
				_image = value;
				if (_image != null)
				{
					_sfSize = _image.Size;

					if (_imTmp != null)
						_imTmp.Dispose();
					_imTmp = GetImage();
				}
			}
		}

		public SizeF Size
		{
			get { return _sfSize; }
			set
			{
                // Sizes with a zero or negative side are ignored and the previous size is kept.
                if (value.Width <= 0 || value.Height <= 0)
                {

                }
                else
				    _sfSize = value;
			}
		}

		public float Width
		{
			get { return _sfSize.Width; }
            // As with Size, values of zero or less are dropped silently.
            set { if (value > 0)_sfSize.Width = value; }
		}

		public float Height
		{
			get { return _sfSize.Height; }
            set { if (value > 0)_sfSize.Height = value; }
		}

        public Color TransparentColor
        {
            set
            {
                // This changes the source bitmap only. The cached display image is rebuilt only
                // when Image, ColorType or OnReload next calls GetImage.
                _image.MakeTransparent(value);
            }
        }

        public WndAPI.RECT CutMargin
        {
            set { _rtCutMargin = value; }
            get { return _rtCutMargin; }
        }

        public int ColorType
        {
            get { return _nColorType; }
            set
            {
                _nColorType = value;

                // The cache is rebuilt on every assignment, including when the value does not
                // change, because the cache depends on the mode.
                if (_imTmp != null)
                    _imTmp.Dispose();
                _imTmp = GetImage();
            }
        }

		public int Brightness
		{
			get { return _nBrightness; }
			set 
			{
				// No rebuild is needed, because GetAttributes reads this value on each Draw.
				_nBrightness = value;				
			}
		}

        public int Compared
        {
            get { return _nCompared; }
            set
            {
                _nCompared = value;
            }
        }

		public override PointF Center
		{
			// This is the middle of the unrotated bounding box, for example location (10,20) and
			// size 100x40 give (60,40).
			get { return new PointF(_pfLocation.X + _sfSize.Width / 2, _pfLocation.Y + _sfSize.Height / 2); }
		}

		public override bool HasFillColor
		{
			get { return false; }
		}
        #endregion

		#region  公共方法
		public override GBase Copy()
		{
			GImage gi = new GImage();
			gi.Location = _pfLocation;
            gi._fAngle = _fAngle;
            gi._rftFlipType = _rftFlipType;

            // The margin struct is copied field by field into a new RECT owned by the copy.
            WndAPI.RECT rt = new WndAPI.RECT();
            rt.left = _rtCutMargin.left;
            rt.right = _rtCutMargin.right;
            rt.top = _rtCutMargin.top;
            rt.bottom = _rtCutMargin.bottom;
            gi._rtCutMargin = rt;

            // ColorType is set before Image. Its setter then runs GetImage while the copy still
            // has no bitmap and gets null, and the Image setter below builds the cache with the
            // mode already in place.
            gi.ColorType = _nColorType;
            gi._nCompared = _nCompared;	

			// The bitmap is duplicated so that recolouring the copy leaves the original untouched.
			// Size is assigned afterwards because the Image setter overwrites it with the pixel
			// size.
			gi.Image = new Bitmap(_image);
			gi.Size = _sfSize;
			gi._nBrightness = _nBrightness;

			return gi;
		}

        //判断GImage两个对象是否相等
        public bool MyEquals(GImage gi, GImage gi_b)
        {
            // Location and display size must match exactly. Angle, flip, crop margins, colour
            // mode, brightness and contrast are not compared.
            if (gi.Location != gi_b.Location || gi.Size != gi_b.Size )
            {
                return false;
            }
            else
            {
                // Pixels are compared only when both elements hold a bitmap. If either is null,
                // the result depends on location and size alone.
                if (gi.Image != null && gi_b.Image != null)
                {
                    if (IsNotSameImg(gi.Image, gi_b.Image))
                    {
                        return false;
                    }
                }
                return true;
            }

 
        }

        /// <summary>
        /// Returns true when the bitmaps differ. Each bitmap is locked as 24-bit RGB, so bitmaps in
        /// other pixel formats are compared after conversion to that format.
        /// </summary>
        public bool IsNotSameImg(System.Drawing.Bitmap img, System.Drawing.Bitmap bmp)
        {

            //图片尺寸一样
            if (img.Width == bmp.Width && img.Height == bmp.Height)
            {

                //将Bitmap锁定到系统内存中,获得BitmapData
                System.Drawing.Imaging.BitmapData img_bmData = img.LockBits(new Rectangle(0, 0, img.Width, img.Height), System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format24bppRgb);

                //位图中第一个像素数据的地址。它也可以看成是位图中的第一个扫描行。
                IntPtr img_Scan0 = img_bmData.Scan0;

                //定义数组长度
                int img_matrixLen = img_bmData.Stride * img_bmData.Height;

                //定义matrix数组作为缓冲区
                byte[] img_matrix = new byte[img_matrixLen];

                //将img中的RGB存到数组中去,也就是保存到我们刚才定义的缓冲区中去
                System.Runtime.InteropServices.Marshal.Copy(img_Scan0, img_matrix, 0, img_matrixLen);

                //解锁内存区域
                img.UnlockBits(img_bmData);

                //图片二
                System.Drawing.Imaging.BitmapData bmp_bmData = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                IntPtr bmp_Scan0 = bmp_bmData.Scan0;
                int bmp_matrixLen = bmp_bmData.Stride * bmp_bmData.Height;
                byte[] bmp_matrix = new byte[bmp_matrixLen];
                System.Runtime.InteropServices.Marshal.Copy(bmp_Scan0, bmp_matrix, 0, bmp_matrixLen);
                bmp.UnlockBits(bmp_bmData);

                //判断数组长度
                if (img_matrixLen != bmp_matrixLen)
                {
                    // Both bitmaps passed the size check above, so the buffer lengths computed
                    // from them are the same here.
                    return true;
                }

                //逐字节比较
                for (int i = 0; i < img_matrixLen; i++)
                {
                    if (i % img_bmData.Stride < img_bmData.Width * 3 && img_matrix[i] != bmp_matrix[i])
                    {
                        return true;
                    }
                }

                //图片相同
                return false;
            }
            else
            {
                //图片尺寸不一样
                return true;
            }
        }

        //绘图
		public override void Draw(Rectangle Rect, Graphics g)
		{
			// Save the graphics state.
			GraphicsState state = g.Save();
			// Everything drawn below, the handles included, goes through the element's rotation
			// and flip matrix combined with the caller's transform.
			g.Transform = GetMatrix(g.Transform);

			if (_image == null)
			{
				g.Restore(state);
				return;
			}


			// The source area is always recomputed from the crop margins. The incoming rectangle's
			// value is replaced.
			Rect = GetSourceRect();

			// Draw the image by calling DrawImage method.
			using (ImageAttributes imgAttri = GetAttributes())
			{
				g.DrawImage(_imTmp, Rectangle.Round(GetDestRect()), Rect.Left, Rect.Top, Rect.Width, Rect.Height, GraphicsUnit.Pixel, imgAttri);
			}

			// Display handles when selected.
			if (_bSelected)
			{
				// The handles are drawn after the image so that they sit on top of it.
				ShowSelectedPoint(g);
			}

			g.Restore(state);
		}

        /// <summary>
        /// Draws eight 6x6 circles centred at the corners and edge midpoints. Every handle except
        /// the top and left midpoints is pushed 3 units outward, and those two move out only on one
        /// axis. For example, the top-left handle is centred at (x-3, y-3).
        /// </summary>
        private void ShowSelectedPoint(Graphics g)
		{
			SizeF sf = Size;
			PointF pf = _pfLocation;
			float fblank = 1;

			RectangleF rf = RectangleF.Empty;
			Pen p = new Pen(Brushes.Black, fblank);

			// point 1
			pf = _pfLocation;
			pf.X -= fblank * 3;
			pf.Y -= fblank * 3;
			rf = new RectangleF(pf, new SizeF(0.0f, 0.0f));
			rf.Inflate(fblank * 3, fblank * 3);
			g.FillEllipse(Brushes.White, rf);
			g.DrawEllipse(p, rf);

			// point 2
			pf = _pfLocation;
			pf.Y -= fblank * 3;
			pf.X += sf.Width / 2;
			rf = new RectangleF(pf, new SizeF(0.0f, 0.0f));
			rf.Inflate(fblank * 3, fblank * 3);
			g.FillEllipse(Brushes.White, rf);
			g.DrawEllipse(p, rf);

			// point 3
			pf = _pfLocation;
			pf.Y -= fblank * 3;
			pf.X += sf.Width + fblank * 3;
			rf = new RectangleF(pf, new SizeF(0.0f, 0.0f));
			rf.Inflate(fblank * 3, fblank * 3);
			g.FillEllipse(Brushes.White, rf);
			g.DrawEllipse(p, rf);

			// point 4
			pf = _pfLocation;
			pf.X -= fblank * 3;
			pf.Y += sf.Height / 2;
			rf = new RectangleF(pf, new SizeF(0.0f, 0.0f));
			rf.Inflate(fblank * 3, fblank * 3);
			g.FillEllipse(Brushes.White, rf);
			g.DrawEllipse(p, rf);

			// point 5
			pf = _pfLocation;
			pf.X -= fblank * 3;
			pf.Y += sf.Height + fblank * 3;
			rf = new RectangleF(pf, new SizeF(0.0f, 0.0f));
			rf.Inflate(fblank * 3, fblank * 3);
			g.FillEllipse(Brushes.White, rf);
			g.DrawEllipse(p, rf);

			// point 6
			pf = _pfLocation;
			pf.X += sf.Width / 2;
			pf.Y += sf.Height + fblank * 3;
			rf = new RectangleF(pf, new SizeF(0.0f, 0.0f));
			rf.Inflate(fblank * 3, fblank * 3);
			g.FillEllipse(Brushes.White, rf);
			g.DrawEllipse(p, rf);

			// point 7
			pf = _pfLocation;
			pf.X += sf.Width + fblank * 3;
			pf.Y += sf.Height + fblank * 3;
			rf = new RectangleF(pf, new SizeF(0.0f, 0.0f));
			rf.Inflate(fblank * 3, fblank * 3);
			g.FillEllipse(Brushes.White, rf);
			g.DrawEllipse(p, rf);

			// point 8
			pf = _pfLocation;
			pf.X += sf.Width + fblank * 3;
			pf.Y += sf.Height / 2;
			rf = new RectangleF(pf, new SizeF(0.0f, 0.0f));
			rf.Inflate(fblank * 3, fblank * 3);
			g.FillEllipse(Brushes.White, rf);
			g.DrawEllipse(p, rf);
			p.Dispose();
		}
		#endregion

		#region 绘制选中点
		/// <summary>
		/// 返回此图的区域
		/// </summary>
		/// <returns>外部矩形</returns>
		public override RectangleF GetBound()
		{
			// Returns the unrotated rectangle, and the transform matrix is not applied.
			return new RectangleF(_pfLocation, _sfSize);
		}

		/// <summary>
		/// 复制此图形得到的图形的区域
		/// </summary>
		/// <returns>图形区域</returns>
		public override Region GetRgn()
		{
			RectangleF rf = new RectangleF(_pfLocation, _sfSize);
			if (_bSelected)
			{
				// The outermost handle edge lies 6 units outside the picture (centre 3 out plus
				// radius 3), so inflating by 7 keeps every handle inside the region.
				rf.Inflate(7, 7);
			}
			Region rgn = new Region(rf);
			rgn.Transform(GetMatrix());
			return rgn;
		}

		/// <summary>
		/// 判断制定点是否在此图形范围
		/// </summary>
		/// <param name="point">制定点</param>
		public override bool PtInRgn(PointF point)
        {
            // The test goes through GetRgn, so while the picture is selected, points on the
            // handles also count as inside.
            return PointInRgn(GetRgn(), point);
        }

        /// <summary>
		/// 判断指定点落在图形的哪个区域
		/// </summary>
		/// <param name="point">制定点</param>
		/// <returns>块的索引。如果不落在任何区域，则返回-1</returns>
		public override int HitTest(PointF point)
		{
            // The body is tested first and returns 0. Where a handle's hit box overlaps the
            // picture by a unit, the body wins.
            RectangleF rf = new RectangleF(_pfLocation, _sfSize);
            Region rgn = new Region(rf);
            rgn.Transform(GetMatrix());

            if (PointInRgn(rgn, point) == true)
            {
                return 0;
            }
			if (_bSelected)
			{
                SizeF sf = Size;
                PointF pf = _pfLocation;
                float fblank = 1.0f;

				// point 1
				pf = _pfLocation;
				pf.X -= fblank * 3;
				pf.Y -= fblank * 3;
				pf = TransformPointF(pf);
				rf = new RectangleF(pf, new SizeF(0.0f, 0.0f));
				// Hit boxes are 8x8 around the handle centre, slightly larger than the 6x6 circles
				// drawn, so the handles are easier to grab.
				rf.Inflate(fblank * 4, fblank * 4);
				if (rf.Contains(point))
				{
					return (int)HANDTYPE.LeftTop;
				}

				// point 2
				pf = _pfLocation;
				pf.Y -= fblank * 3;
				pf.X += sf.Width / 2;
				pf = TransformPointF(pf);
				rf = new RectangleF(pf, new SizeF(0.0f, 0.0f));
				rf.Inflate(fblank * 4, fblank * 4);
				if (rf.Contains(point))
				{
					return (int)HANDTYPE.Top;
				}

				// point 3
				pf = _pfLocation;
				pf.Y -= fblank * 3;
				pf.X += sf.Width + fblank * 3;
				pf = TransformPointF(pf);
				rf = new RectangleF(pf, new SizeF(0.0f, 0.0f));
				rf.Inflate(fblank * 4, fblank * 4);
				if (rf.Contains(point))
				{
					return (int)HANDTYPE.RightTop;
				}

				// point 4
				pf = _pfLocation;
				pf.X -= fblank * 3;
				pf.Y += sf.Height / 2;
				pf = TransformPointF(pf);
				rf = new RectangleF(pf, new SizeF(0.0f, 0.0f));
				rf.Inflate(fblank * 4, fblank * 4);
				if (rf.Contains(point))
				{
					return (int)HANDTYPE.Left;
				}

				// point 5
				pf = _pfLocation;
				pf.X -= fblank * 3;
				pf.Y += sf.Height + fblank * 3;
				pf = TransformPointF(pf);
				rf = new RectangleF(pf, new SizeF(0.0f, 0.0f));
				rf.Inflate(fblank * 4, fblank * 4);
				if (rf.Contains(point))
				{
					return (int)HANDTYPE.LeftBottom;
				}

				// point 6
				pf = _pfLocation;
				pf.X += sf.Width / 2;
				pf.Y += sf.Height + fblank * 3;
				pf = TransformPointF(pf);
				rf = new RectangleF(pf, new SizeF(0.0f, 0.0f));
				rf.Inflate(fblank * 4, fblank * 4);
				if (rf.Contains(point))
				{
					return (int)HANDTYPE.Bottom;
				}

				// point 7
				pf = _pfLocation;
				pf.X += sf.Width + fblank * 3;
				pf.Y += sf.Height + fblank * 3;
				pf = TransformPointF(pf);
				rf = new RectangleF(pf, new SizeF(0.0f, 0.0f));
				rf.Inflate(fblank * 4, fblank * 4);
				if (rf.Contains(point))
				{
					return (int)HANDTYPE.RightBottom;
				}

				// point 8
				pf = _pfLocation;
				pf.X += sf.Width + fblank * 3;
				pf.Y += sf.Height / 2;
				pf = TransformPointF(pf);
				rf = new RectangleF(pf, new SizeF(0.0f, 0.0f));
				rf.Inflate(fblank * 4, fblank * 4);
				if (rf.Contains(point))
				{
					return (int)HANDTYPE.Right;
				}

			}
			// -1 means the point is outside the picture and, when the picture is selected, outside
			// every handle box.
			return -1;
		}
		#endregion
		#region 移动图形会用到的函数
		public override void DrawDragging(Graphics g, Point ptTopLeft, float cx, float cy)
		{
			RectangleF rf = new RectangleF(
				_pfLocation.X,
				_pfLocation.Y,
				_sfSize.Width,
				_sfSize.Height);
			// The offset is added before zooming, so the origin and deltas are in unzoomed units.
			// With a zoom of 2, location (10,10) and a delta of (5,0) give a screen X of 30.
			rf.Offset(ptTopLeft.X + cx, ptTopLeft.Y + cy);

			if (_fZoom != 1.0f)
			{
				rf.X *= _fZoom;
				rf.Y *= _fZoom;
				rf.Width *= _fZoom;
				rf.Height *= _fZoom;
			}

			PointF[] pfs = TransformRectangleF(rf, _fAngle, _rftFlipType);

            // The outline is drawn with a NOTXOR raster mode. Drawing the same outline twice in
            // that mode restores the pixels, so repeating the call erases the outline.
            WndAPI.DrawPoints32(g, pfs, 2, 1, Color.Black, WndAPI.DrawMode.R2_NOTXORPEN);
			if (_bFirstMove)
			{
                // On the first call after EndDrag or EndSize, the outline is drawn a second time
                // on the same spot, so this call leaves the screen as it was.
                WndAPI.DrawPoints32(g, pfs, 2, 1, Color.Black, WndAPI.DrawMode.R2_NOTXORPEN);
				_bFirstMove = false;
			}
		}

		public override void EndDrag(float cx, float cy)
		{
			_pfLocation.X += cx;
			_pfLocation.Y += cy;
			// Re-arms the first-move handling so that the next drag or size starts cleanly.
			_bFirstMove = true;
		}
		#endregion
		#region 改变图形会用到的函数
		/// <summary>
		/// 无交互拖动时的响应
		/// </summary>
		/// <param name="g"></param>
		/// <param name="ptTopLeft"></param>
		/// <param name="cx"></param>
		/// <param name="cy"></param>
		/// <param name="nHitTest"></param>
		/// <param name="key"></param>
        public override void DrawSizing(Graphics g, Point ptTopLeft, float cx, float cy, int nHitTest, Keys key)
		{
			// 根据当前图形的位置生成固定外框
			RectangleF rf = new RectangleF(
				_pfLocation.X,
				_pfLocation.Y,
				_sfSize.Width,
				_sfSize.Height);
			// Unlike DrawDragging, the delta is not added to the offset here, because
			// SizeRectangleF applies cx and cy to the handle named by nHitTest.
			rf.Offset(ptTopLeft.X, ptTopLeft.Y);
			PointF[] pfs = SizeRectangleF(GetRectanglePoints(rf), nHitTest, cx, cy, _fAngle, _rftFlipType);
			if (key == Keys.ShiftKey)			// 恒等比缩放
			{
				pfs = MakeRectangle(pfs, nHitTest, _fAngle);
			}
			// 考虑缩放
			for (int i = 0; i < pfs.Length; i++)
			{
				// Zoom is applied after sizing, so the deltas stay in unzoomed units, as in
				// DrawDragging.
				pfs[i].X *= _fZoom;
				pfs[i].Y *= _fZoom;
			}

			WndAPI.DrawPoints32(g, pfs, 2, 1, Color.Black, WndAPI.DrawMode.R2_NOTXORPEN);
			if (_bFirstMove)
			{
				WndAPI.DrawPoints32(g, pfs, 2, 1, Color.Black, WndAPI.DrawMode.R2_NOTXORPEN);
				_bFirstMove = false;
			}
		}

		/// <summary>
		/// 无交互拖动后的响应
		/// </summary>
		/// <param name="cx"></param>
		/// <param name="cy"></param>
		/// <param name="nHitTest"></param>
		/// <param name="key"></param>
        public override void EndSize(float cx, float cy, int nHitTest, Keys key)
		{
			RectangleF rf = new RectangleF(
				_pfLocation.X,
				_pfLocation.Y,
				_sfSize.Width,
				_sfSize.Height);
			// The same computation as DrawSizing, but without the canvas offset or zoom, because
			// the result is stored in element coordinates.
			PointF[] pfs = SizeRectangleF(GetRectanglePoints(rf), nHitTest, cx, cy, _fAngle, _rftFlipType);
			if (key == Keys.ShiftKey)			// 恒等比缩放
			{
				pfs = MakeRectangle(pfs, nHitTest, _fAngle);
			}
			// The first returned point becomes the new location. Width and height are the
			// distances from it to points 1 and 3, so the result keeps the rectangle's shape even
			// when it is rotated.
			_pfLocation = pfs[0];
			// Each side is clamped to at least 40, so shrinking a side to 25 leaves it at 40.
			_sfSize.Width = Math.Max(40f, (float)GetLen(pfs[0], pfs[1]));
			_sfSize.Height = Math.Max(40f, (float)GetLen(pfs[0], pfs[3]));
			_bFirstMove = true;
		}


		public override void SetForeColor(Color c)
		{
			// Only pixels whose ARGB value equals this all-zero colour are left alone, and every
			// other pixel, semi-transparent ones included, becomes c.
			Color cTrans = Color.FromArgb(0, Color.Empty);

			for (int i = 0; i < _image.Width; i++)
			{
				for (int j = 0; j < _image.Height; j++)
				{
					Color cGet = _image.GetPixel(i, j);
					if (_image.GetPixel(i, j) != cTrans)
					{
						_image.SetPixel(i, j, c);
					}						
				}
			}
			if (_imTmp != null)
				_imTmp.Dispose();
			_imTmp = GetImage();
		}
		#endregion

		#region 获取主颜色的辅助函数
        private bool ThumbnailCallback()
        {
            // The thumbnail API requires an abort callback, and returning false means the call is
            // never cancelled.
            return false;
        }

		public override GraphicsPath GetGraphicsPath()
		{
			RectangleF rf = new RectangleF(_pfLocation, _sfSize);
			GraphicsPath gp = new GraphicsPath();
			// An unrotated rectangle path. The element's transform is not applied.
			gp.AddRectangle(rf);
			return gp;
		}

		public override Color[] GetColorAll()
		{
			Image.GetThumbnailImageAbort callback = new Image.GetThumbnailImageAbort(ThumbnailCallback);
			// The thumbnail is always 100x100 whatever the aspect ratio, and it is built from the
			// source bitmap rather than the colour-mode image.
			Bitmap bmp = (Bitmap)_image.GetThumbnailImage(100, 100, callback, IntPtr.Zero);

			List<MajorColor> l = ColorAnalysis.PrincipalColorAnalysis(bmp, 100, 2);       //获取图片的主颜色
			bmp.Dispose();
			List<Color> lColor = new List<Color>();
			foreach (MajorColor m in l)
			{
				Color c = Color.Empty;
				// ARGB values that equal a named colour are returned as the named Color constant,
				// and any other value is returned as an unnamed colour built from its ARGB.
				switch (m.Color)
				{
				case unchecked((int)0xff000000):
					c = Color.Black;
					break;
				case unchecked((int)0xff0000ff):
					c = Color.Blue;
					break;
				case unchecked((int)0xffff0000):
					c = Color.Red;
					break;
				case unchecked((int)0xff00ff00):
					c = Color.Green;
					break;
				case unchecked((int)0xffffffff):
					c = Color.White;
					break;
				default:
					c = Color.FromArgb(m.Color);
					break;
				}
				// Entries whose four channels are all zero are dropped from the result.
				if (c.A == 0 && c.R == 0 && c.G == 0 && c.B == 0)
				{
					continue;
				}

				lColor.Add(c);
			}
			return lColor.ToArray();
		}
		#endregion

		public override void SetRect(RectangleF rf)
		{
			// The rectangle is assigned directly, without the positive-size check that the Size
			// setter applies.
			_pfLocation = rf.Location;
			_sfSize = rf.Size;			
		}

		public override PointF GetLocation()
		{
			return new PointF(_pfLocation.X, _pfLocation.Y);
		}

		public override SizeF GetSize()
		{
			return new SizeF(_sfSize.Width, _sfSize.Height);
		}

		private RectangleF GetDestRect()
		{
            // The destination is in element coordinates, and the rotation and flip come from the
            // transform that Draw has already set on the Graphics object.
            RectangleF r = new RectangleF(_pfLocation, _sfSize);
            return r;
		}

		private Rectangle GetSourceRect()
		{
			// A crop of 10 left, 20 right and 5 at top and bottom on a 200x100 bitmap gives the
			// source area (10,5,170,90), which Draw stretches to the display size.
			Rectangle r = new Rectangle(Point.Empty, _image.Size);
			r.X += _rtCutMargin.left;
			r.Y += _rtCutMargin.top;
            r.Width -= (_rtCutMargin.left + _rtCutMargin.right);
            r.Height -= (_rtCutMargin.top + _rtCutMargin.bottom);
			return r;
		}

        private Image GetImage()
        {
			// While no bitmap is set, the cache is null. The Image setter relies on this when
			// ColorType is set first.
			if (_image == null)
			{
				return null;
			}

			Image img = null;

			if (_nColorType == 1)	// Grey
			{
				// The output is 24-bit, so any alpha in the source is not kept in grey mode.
				img = new Bitmap(_image.Width, _image.Height, PixelFormat.Format24bppRgb);
				Graphics g = Graphics.FromImage(img);

				// Each output R, G and B equals 0.3R + 0.59G + 0.11B of the source, which gives
				// equal channels and therefore a grey.
				ColorMatrix cm = new ColorMatrix(new float[][]
				{
					new float[]{0.3f, 0.3f, 0.3f, 0,0},
					new float[]{0.59f, 0.59f, 0.59f, 0,0},
					new float[]{0.11f, 0.11f, 0.11f, 0,0},
					new float[]{0,0,0,1.0f,0},
					new float[]{0,0,0,0,1.0f}
				});
				ImageAttributes imgAttri = new ImageAttributes();
				imgAttri.SetColorMatrix(cm);
				g.DrawImage(_image, new Rectangle(0, 0, _image.Width, _image.Height), 0, 0, _image.Width, _image.Height, GraphicsUnit.Pixel, imgAttri);
				g.Dispose();
				imgAttri.Dispose();
			}
			else if (_nColorType == 2)	// Black and White
			{
				// The thresholding works on a clone, so the source bitmap keeps its colours and
				// the mode can be switched back.
				Bitmap bmp = (Bitmap)_image.Clone();
				for (int i = 0; i < bmp.Width; i++)
				{
					for (int j = 0; j < bmp.Height; j++)
					{
						Color c = bmp.GetPixel(i, j);
						int iValue = (int) (0.299 * c.R + 0.587 * c.G + 0.114 * c.B);
						// Only very light pixels stay white. For example, (250,250,250) gives 250
						// and becomes white, while (200,255,255) gives 238 and becomes black.
						if (iValue > 240)
						{
							bmp.SetPixel(i, j, Color.White);
						}
						else
						{
							bmp.SetPixel(i, j, Color.Black);
						}
					}
				}
				img = bmp;
			}
			else			// NORMAL
			{
				// Normal mode still clones the bitmap, so the cache never shares the source
				// bitmap's object.
				img = (Image)_image.Clone();
			}

			return img;
        }

		private ImageAttributes GetAttributes()
		{
			// The contrast scale maps 0 to 100 onto 0.0 to 2.0, so 50 gives 1.0.
			float x = _nCompared * 0.02f;
			// The brightness offset maps 0 to 100 onto -1 to +1, so 50 gives 0, and together with
			// a contrast of 50 the default leaves the colours unchanged.
			float y = _nBrightness * 0.02f - 1;

			ColorMatrix cm = new ColorMatrix(new float[][] 
			{
				new float[]{x, 0, 0, 0, 0},
				new float[]{0, x, 0, 0, 0},
				new float[]{0, 0, x, 0, 0},
				new float[]{0, 0, 0, 1, 0},
				new float[]{y, y, y, 0, 1}
			});
			ImageAttributes imgAttri = new ImageAttributes();
			imgAttri.SetColorMatrix(cm);

			return imgAttri;
		}

        public override void OnReload()
        {
            // The cache field is not serialized, so it has to be rebuilt before the next Draw.
            _imTmp = GetImage();

            // A pair of zeros is treated as unset and reset to 50, the neutral values in
            // GetAttributes. A zero in only one of the two is kept.
            if (_nBrightness == 0 && _nCompared == 0)
            {
                _nBrightness = 50;
                _nCompared = 50;
            }
        }
	}
}
