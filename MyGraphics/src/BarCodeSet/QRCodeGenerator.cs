/*
 * QR Code: any text, written as UTF-8, at the chosen error correction level. The pattern holds
 * one bool[] per module row (true for dark); the symbol is square, one module a unit, without
 * a caption. ZXing's encoder makes the modules.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using ZXing;
using ZXing.QrCode.Internal;

namespace BarCodeSet
{
	public class QRCodeGenerator : BarCodeGeneratorBase
	{
		private QRCodeECLevel _ecLevel = QRCodeECLevel.L;

		public QRCodeECLevel ECLevel
		{
			get { return _ecLevel; }
			set { _ecLevel = value; }
		}

		public override string Name
		{
			get { return "QR Code"; }
		}

		public override bool IsValidText(string text)
		{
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
			ErrorCorrectionLevel[] levels = { ErrorCorrectionLevel.L, ErrorCorrectionLevel.M,
				ErrorCorrectionLevel.Q, ErrorCorrectionLevel.H };
			Dictionary<EncodeHintType, object> hints = new Dictionary<EncodeHintType, object>();
			hints[EncodeHintType.CHARACTER_SET] = "UTF-8";
			QRCode qr;
			try
			{
				qr = Encoder.encode(text, levels[(int)_ecLevel], hints);
			}
			catch (WriterException)
			{
				// 数据太长
				return pattern;
			}
			for (int y = 0; y < qr.Matrix.Height; y++)
			{
				bool[] row = new bool[qr.Matrix.Width];
				for (int x = 0; x < row.Length; x++)
				{
					row[x] = qr.Matrix[x, y] == 1;
				}
				pattern.Add(row);
			}
			return pattern;
		}

		public override float CalcBarCodeWidth(ArrayList pattern)
		{
			return pattern.Count == 0 ? 0 : ((bool[])pattern[0]).Length;
		}

		public override void DrawBarCode(Graphics g, RectangleF rect, ArrayList pattern, float module, bool showText)
		{
			DrawModules(g, rect.Location, pattern, module, module);
		}

		/// <summary>
		/// Fills the dark modules of a two-dimensional pattern, a run of them in a row at a time.
		/// </summary>
		internal static void DrawModules(Graphics g, PointF pt, ArrayList pattern, float fModuleWidth, float fRowHeight)
		{
			for (int y = 0; y < pattern.Count; y++)
			{
				bool[] row = (bool[])pattern[y];
				int x = 0;
				while (x < row.Length)
				{
					if (!row[x])
					{
						x++;
						continue;
					}
					int nStart = x;
					while (x < row.Length && row[x])
					{
						x++;
					}
					g.FillRectangle(Brushes.Black, pt.X + nStart * fModuleWidth, pt.Y + y * fRowHeight,
						(x - nStart) * fModuleWidth, fRowHeight);
				}
			}
		}
	}
}
