/*
 * PDF417: any text, at the chosen error correction level, compaction, size limits and compact
 * (truncated) form. The pattern holds one bool[] per module row (true for dark), a symbol row
 * being several module rows high; one module is a unit. ZXing's writer makes the modules.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using ZXing;
using ZXing.Common;
using ZXing.PDF417;
using ZXing.PDF417.Internal;

namespace BarCodeSet
{
	public class PDF417Generator : BarCodeGeneratorBase
	{
		/// <summary>
		/// Holds the ordinal of the chosen level, which goes straight to ZXing as the error
		/// correction hint, so L0 to L8 become 0 to 8.
		/// </summary>
		private PDF417ECLevel _ecLevel = PDF417ECLevel.L0;
		private bool _bCompact = false;
		private PDF417CompactionMode _compaction = PDF417CompactionMode.Auto;
		/// <summary>
		/// A maximum of 0 means no limit of its own. With these values the hint becomes 1 to 30
		/// columns and 3 to 90 rows.
		/// </summary>
		private PDF417Dimensions _dimensions = new PDF417Dimensions(1, 0, 3, 0);

		public PDF417ECLevel ECLevel
		{
			get { return _ecLevel; }
			set { _ecLevel = value; }
		}

		public bool Compact
		{
			get { return _bCompact; }
			set { _bCompact = value; }
		}

		public PDF417CompactionMode Compaction
		{
			get { return _compaction; }
			set { _compaction = value; }
		}

		public PDF417Dimensions Dimensions
		{
			get { return _dimensions; }
			set { _dimensions = value; }
		}

		public override string Name
		{
			get { return "PDF417"; }
		}

		public override bool IsValidText(string text)
		{
			// This builds the whole symbol under the current settings. A text can turn invalid
			// after ECLevel, Compaction or Dimensions change, for example when it no longer fits.
			return MakeBarCodePattern(text).Count > 0;
		}

		public override string MakeDisplayText(string text)
		{
			return String.Empty;
		}

		public override ArrayList MakeBarCodePattern(string text)
		{
			ArrayList pattern = new ArrayList();
			if (String.IsNullOrEmpty(text))
			{
				return pattern;
			}
			Dictionary<EncodeHintType, object> hints = new Dictionary<EncodeHintType, object>();
			hints[EncodeHintType.MARGIN] = 0;
			hints[EncodeHintType.ERROR_CORRECTION] = (int)_ecLevel;
			hints[EncodeHintType.PDF417_COMPACT] = _bCompact;
			// The cast through int relies on both enums listing Auto, Text, Binary/Byte and
			// Numeric in the same order.
			hints[EncodeHintType.PDF417_COMPACTION] = (Compaction)(int)_compaction;
			hints[EncodeHintType.CHARACTER_SET] = "UTF-8";
			if (_dimensions != null)
			{
				// Minimums below 1 column or 3 rows are raised to those values. For example,
				// PDF417Dimensions(0, 0, 0, 0) becomes Dimensions(1, 30, 3, 90).
				hints[EncodeHintType.PDF417_DIMENSIONS] = new Dimensions(
					Math.Max(1, _dimensions.MinCols), _dimensions.MaxCols > 0 ? _dimensions.MaxCols : 30,
					Math.Max(3, _dimensions.MinRows), _dimensions.MaxRows > 0 ? _dimensions.MaxRows : 90);
			}
			BitMatrix matrix;
			try
			{
				matrix = new PDF417Writer().encode(text, BarcodeFormat.PDF_417, 1, 0, hints);
				// 写入器把高比宽大的符号转了 90 度，此时第一行全黑；反过来要求方向即可还原
				if (matrix.Height > 8 && matrix[8, 0])
				{
					matrix = new PDF417Writer().encode(text, BarcodeFormat.PDF_417, 0, 1, hints);
				}
			}
			catch (WriterException)
			{
				// 数据太长或尺寸限制太小
				return pattern;
			}
			for (int y = 0; y < matrix.Height; y++)
			{
				bool[] row = new bool[matrix.Width];
				for (int x = 0; x < row.Length; x++)
				{
					row[x] = matrix[x, y];
				}
				pattern.Add(row);
			}
			return pattern;
		}

		/// <summary>
		/// The width is the module column count only, so the base class's caption spacing is never
		/// added.
		/// </summary>
		public override float CalcBarCodeWidth(ArrayList pattern)
		{
			return GetSize(pattern).Width;
		}

		// 得到符号的大小（模块）
		public SizeF GetSize(ArrayList pattern)
		{
			if (pattern.Count == 0)
			{
				return SizeF.Empty;
			}
			// Every row is as long as the first, since each copies the full matrix width.
			return new SizeF(((bool[])pattern[0]).Length, pattern.Count);
		}

		public override void DrawBarCode(Graphics g, RectangleF rect, ArrayList pattern, float module, bool showText)
		{
			// showText is ignored, and each module row is drawn as high as it is wide.
			QRCodeGenerator.DrawModules(g, rect.Location, pattern, module, module);
		}
	}
}
