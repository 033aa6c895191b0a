/*
 * The column and row limits of a PDF417 symbol, saved with the barcode. A maximum of 0 leaves
 * the limit of the specification (30 data columns, 90 rows).
 */
using System;

namespace BarCodeSet
{
	[Serializable]
	public class PDF417Dimensions
	{
		private int _nMinCols;
		private int _nMaxCols;
		private int _nMinRows;
		private int _nMaxRows;

		public PDF417Dimensions(int minCols, int maxCols, int minRows, int maxRows)
		{
			_nMinCols = minCols;
			_nMaxCols = maxCols;
			_nMinRows = minRows;
			_nMaxRows = maxRows;
		}

		public int MinCols
		{
			get { return _nMinCols; }
		}

		public int MaxCols
		{
			get { return _nMaxCols; }
		}

		public int MinRows
		{
			get { return _nMinRows; }
		}

		public int MaxRows
		{
			get { return _nMaxRows; }
		}
	}
}
