/*
 * EAN-8: 7 digits and the check digit, which is computed, or 8 digits whose check digit is
 * right. ZXing's writer makes the bars.
 */
using System;
using System.Collections;
using ZXing.OneD;

namespace BarCodeSet
{
	public class EAN8Generator : BarCodeGeneratorBase
	{
		public override string Name
		{
			get { return "EAN 8"; }
		}

		public override bool IsValidText(string text)
		{
			return IsDigits(text) && (text.Length == 7 ||
				(text.Length == 8 && Mod10CheckDigit(text.Substring(0, 7)) == text[7]));
		}

		public override string MakeDisplayText(string text)
		{
			if (!IsValidText(text))
			{
				return String.Empty;
			}
			return text.Substring(0, 7) + Mod10CheckDigit(text.Substring(0, 7));
		}

		public override ArrayList MakeBarCodePattern(string text)
		{
			if (!IsValidText(text))
			{
				return new ArrayList();
			}
			return ToWidthPattern(new EAN8Writer().encode(MakeDisplayText(text)), 0);
		}
	}
}
