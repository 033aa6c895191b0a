/*
 * A GraphicsPath that can be saved with the document: GraphicsPath itself is not serializable, so
 * the points, point types and fill mode are what BinaryFormatter writes, and GPath is rebuilt from
 * them after loading. The path is kept in the coordinates it was given.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace SPDATA
{
	[Serializable()]
	public class MyGraphicsPath
	{
		private PointF[]	_pfPoints;
		private byte[]		_btTypes;
		private FillMode	_fillMode;
		[NonSerialized()]
		private GraphicsPath _gpPath;

		/// <summary>
		/// Keeps a copy of gp, so later changes to gp do not reach this object.
		/// </summary>
		public MyGraphicsPath(GraphicsPath gp)
		{
			_pfPoints = gp.PointCount > 0 ? gp.PathPoints : new PointF[0];
			_btTypes = gp.PointCount > 0 ? gp.PathTypes : new byte[0];
			_fillMode = gp.FillMode;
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
	}
}
