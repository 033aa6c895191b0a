/*
 * Code 39: the 43 characters 0-9, A-Z and - . space $ / + %, with an optional modulo 43 check
 * character. ZXing's writer makes the bars; the wide elements take the wide/narrow ratio.
 */
using System;
using System.Collections;
using ZXing.OneD;

namespace BarCodeSet
{
	public class Code39Generator : BarCodeGeneratorBase
	{
		private const string CharSet = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ-. $/+%";

		public override string Name
		{
			get { return "Code 39"; }
		}

		public override bool IsValidText(string text)
		{
			return IsInSet(text, CharSet);
		}

		public override ArrayList MakeBarCodePattern(string text)
		{
			if (!IsValidText(text))
			{
				return new ArrayList();
			}
			if (CalcCheckSum)
			{
				int nSum = 0;
				foreach (char ch in text)
				{
					nSum += CharSet.IndexOf(ch);
				}
				text += CharSet[nSum % 43];
			}
			return ToWidthPattern(new Code39Writer().encode(text), WideNarrowRatio);
		}
	}
}
