/*
 * Traces a picture into a fillable outline for the colour-sign dialog: every dark, opaque pixel is
 * ink, and each horizontal run of ink in a row becomes a rectangle of the path, so filling the path
 * paints the picture's dark parts in one colour.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace MyGraphics
{
	public static class ImgToPath
	{
		public static GraphicsPath ConvertImg(Bitmap bmp)
		{
			GraphicsPath gp = new GraphicsPath(FillMode.Winding);
			for (int y = 0; y < bmp.Height; y++)
			{
				int nStart = -1;
				for (int x = 0; x <= bmp.Width; x++)
				{
					bool bInk = false;
					if (x < bmp.Width)
					{
						Color c = bmp.GetPixel(x, y);
						bInk = c.A >= 128 && c.GetBrightness() < 0.5f;
					}
					if (bInk && nStart < 0)
					{
						nStart = x;
					}
					else if (!bInk && nStart >= 0)
					{
						gp.AddRectangle(new Rectangle(nStart, y, x - nStart, 1));
						nStart = -1;
					}
				}
			}
			return gp;
		}
	}
}
