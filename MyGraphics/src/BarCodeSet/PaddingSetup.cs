/*
 * The white margin around a barcode, one width per side, saved with the barcode.
 */
using System;

namespace BarCodeSet
{
	[Serializable]
	public class PaddingSetup
	{
		private float _fLeft = 0;
		private float _fTop = 0;
		private float _fRight = 0;
		private float _fBottom = 0;

		public float Left
		{
			get { return _fLeft; }
			set { _fLeft = value; }
		}

		public float Top
		{
			get { return _fTop; }
			set { _fTop = value; }
		}

		public float Right
		{
			get { return _fRight; }
			set { _fRight = value; }
		}

		public float Bottom
		{
			get { return _fBottom; }
			set { _fBottom = value; }
		}
	}
}
