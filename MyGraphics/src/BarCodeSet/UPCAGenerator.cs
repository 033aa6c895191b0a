/*
 * UPC-A: 11 digits and the check digit, which is computed, or 12 digits whose check digit is
 * right. The first and the last digit of the caption stand beside the bars. A UPC-A symbol is
 * the EAN-13 symbol of the same digits led by 0, which ZXing's EAN-13 writer makes.
 */
using System;
using System.Collections;
using ZXing.OneD;

namespace BarCodeSet
{
	public class UPCAGenerator : BarCodeGeneratorBase
	{
		public UPCAGenerator()
		{
			_fLeftSpacing = 8;
			_fRightSpacing = 8;
		}

		public override string Name
		{
			get { return "UPC-A"; }
		}

		public override bool IsValidText(string text)
		{
			return IsDigits(text) && (text.Length == 11 ||
				(text.Length == 12 && Mod10CheckDigit(text.Substring(0, 11)) == text[11]));
		}

		public override string MakeDisplayText(string text)
		{
			if (!IsValidText(text))
			{
				return String.Empty;
			}
			return text.Substring(0, 11) + Mod10CheckDigit(text.Substring(0, 11));
		}

		public override ArrayList MakeBarCodePattern(string text)
		{
			if (!IsValidText(text))
			{
				return new ArrayList();
			}
			return ToWidthPattern(new EAN13Writer().encode("0" + MakeDisplayText(text)), 0);
		}
	}
}
