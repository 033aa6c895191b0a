/*
 * A GraphicsPath that can be saved with the document, held in its own coordinates: the path given
 * is moved so that its bounds start at (0, 0), and Offset keeps where those bounds were. Items draw
 * GPath moved to their location; the colour-sign dialog moves it back by Offset. GraphicsPath is
 * not serializable, so the points, point types and fill mode are written and GPath is rebuilt from
 * them after loading.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace SPDATA
{
	[Serializable()]
	public class MyGraphicsPath2
	{
		private PointF[]	_pfPoints;
		private byte[]		_btTypes;
		private FillMode	_fillMode;
		private PointF		_pfOffset;
		[NonSerialized()]
		private GraphicsPath _gpPath;

		/// <summary>
		/// Keeps a copy of gp moved to the origin; gp itself is not changed.
		/// </summary>
		public MyGraphicsPath2(GraphicsPath gp)
		{
			_fillMode = gp.FillMode;
			_pfPoints = new PointF[0];
			_btTypes = new byte[0];
			if (gp.PointCount == 0) return;
			_pfOffset = gp.GetBounds().Location;
			_pfPoints = gp.PathPoints;
			_btTypes = gp.PathTypes;
			for (int i = 0; i < _pfPoints.Length; i++)
			{
				_pfPoints[i].X -= _pfOffset.X;
				_pfPoints[i].Y -= _pfOffset.Y;
			}
		}

		public GraphicsPath GPath
		{
			get
			{
				if (_gpPath == null)
				{
					_gpPath = _pfPoints.Length > 0 ? new GraphicsPath(_pfPoints, _btTypes, _fillMode) : new GraphicsPath(_fillMode);
				}
				return _gpPath;
			}
		}

		/// <summary>
		/// Where the bounds of the given path started.
		/// </summary>
		public PointF Offset
		{
			get { return _pfOffset; }
		}
	}
}
