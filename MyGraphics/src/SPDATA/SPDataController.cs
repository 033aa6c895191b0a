/*
 * The library of colour-sign shapes that frmInsertColorSign offers, by category and name. The
 * shape data of the signs is not in the repository; every name stands in as a plain 100 x 100
 * square until it is added (see the README).
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace SPDATA
{
	public static class SPDataController
	{
		/// <summary>
		/// Returns a new path object for the sign strType/strName each time, so the caller may
		/// transform its GPath in place.
		/// </summary>
		public static MyGraphicsPath2 GetItem2(string strType, string strName)
		{
			GraphicsPath gp = new GraphicsPath();
			gp.AddRectangle(new RectangleF(0, 0, 100, 100));
			return new MyGraphicsPath2(gp);
		}
	}
}
