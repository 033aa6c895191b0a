/*
 * The line settings of an item, handed out and taken back through GBase.LineProperty: whether the
 * item has a line and line caps, whether its colour may be set, and the colour, dash style,
 * compound-line index and width of the line.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace MyGraphics
{
	/// <summary>
	/// A snapshot of an item's line; changing it changes the item only when it is assigned back.
	/// </summary>
	public class LineProperties
	{
		public bool			_bHasLine			= false;
		public bool			_bHasCap			= false;
		public bool			_bCanSetColor		= true;
		/// <summary>
		/// Color.Empty tells the item's setter to keep its current colour.
		/// </summary>
		public Color		_clrLine			= Color.Empty;
		public DashStyle	_dashStyle			= DashStyle.Solid;
		/// <summary>
		/// 0 is a plain line; 1 to 4 pick one of the items' compound arrays.
		/// </summary>
		public int			_nCompoundArrayIndex	= 0;
		/// <summary>
		/// 0 or less tells the item's setter to keep its current width.
		/// </summary>
		public float		_fWidth				= 0;
	}
}
