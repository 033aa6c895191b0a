/*
 * The background of one sub-page: where it lies on the page and how large it is, in page units,
 * and what fills it (a built-in pattern by its index, or a picture). Draw paints it on the canvas
 * and the thumbnails, DrawPrint on the print bitmap, moved by the page margin.
 */
using System;
using System.Drawing;

namespace MyGraphics
{
	[Serializable]
	public class GBackground
	{
		private BKType _type = BKType.bkFileRef;
		private int _nIndex = 0;
		private PointF _pfLocation = PointF.Empty;
		private SizeF _sfSize = SizeF.Empty;
		private Bitmap _image = null;

		public BKType Type
		{
			get { return _type; }
			set { _type = value; }
		}
		/// <summary>
		/// Number of the built-in pattern.
		/// </summary>
		public int Index
		{
			get { return _nIndex; }
			set { _nIndex = value; }
		}
		public PointF Location
		{
			get { return _pfLocation; }
			set { _pfLocation = value; }
		}
		public float X
		{
			get { return _pfLocation.X; }
			set { _pfLocation.X = value; }
		}
		public float Y
		{
			get { return _pfLocation.Y; }
			set { _pfLocation.Y = value; }
		}
		public SizeF Size
		{
			get { return _sfSize; }
			set { _sfSize = value; }
		}
		/// <summary>
		/// The picture of a file background.
		/// </summary>
		public Bitmap Image
		{
			get { return _image; }
			set { _image = value; }
		}

		/// <summary>
		/// Only a picture is painted; an empty background leaves the page as it is.
		/// </summary>
		public void Draw(Graphics g)
		{
			if (_type == BKType.bkFileRef && _image != null)
			{
				g.DrawImage(_image, new RectangleF(_pfLocation, _sfSize));
			}
		}

		public void DrawPrint(Graphics g, Point ptMargin)
		{
			if (_type == BKType.bkFileRef && _image != null)
			{
				RectangleF rf = new RectangleF(_pfLocation, _sfSize);
				rf.Offset(ptMargin.X, ptMargin.Y);
				g.DrawImage(_image, rf);
			}
		}

		public GBackground Copy()
		{
			GBackground bg = (GBackground)MemberwiseClone();
			if (_image != null)
			{
				bg._image = new Bitmap(_image);
			}
			return bg;
		}

		/// <summary>
		/// Pictures are compared by their presence, since Copy gives each copy its own bitmap.
		/// </summary>
		public bool MyEquals(GBackground a, GBackground b)
		{
			return a._type == b._type && a._nIndex == b._nIndex && a._pfLocation == b._pfLocation
				&& a._sfSize == b._sfSize && (a._image == null) == (b._image == null);
		}
	}
}
