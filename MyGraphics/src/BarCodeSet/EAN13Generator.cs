/*
 * EAN-13: 12 digits and the check digit, which is computed, or 13 digits whose check digit is
 * right. The first digit of the caption stands left of the bars. ZXing's writer makes the bars.
 */
using System;
using System.Collections;
using ZXing.OneD;

namespace BarCodeSet
{
	public class EAN13Generator : BarCodeGeneratorBase
	{
		public EAN13Generator()
		{
			_fLeftSpacing = 8;
		}

		public override string Name
		{
			get { return "EAN 13"; }
		}

		public override bool IsValidText(string text)
		{
			return IsDigits(text) && (text.Length == 12 ||
				(text.Length == 13 && Mod10CheckDigit(text.Substring(0, 12)) == text[12]));
		}

		public override string MakeDisplayText(string text)
		{
			if (!IsValidText(text))
			{
				return String.Empty;
			}
			return text.Substring(0, 12) + Mod10CheckDigit(text.Substring(0, 12));
		}

		public override ArrayList MakeBarCodePattern(string text)
		{
			if (!IsValidText(text))
			{
				return new ArrayList();
			}
			return ToWidthPattern(new EAN13Writer().encode(MakeDisplayText(text)), 0);
		}
	}
}
