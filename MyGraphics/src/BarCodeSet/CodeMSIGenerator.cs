/*
 * MSI (Modified Plessey): digits only, with an optional modulo 10 (Luhn) check digit. ZXing's
 * writer makes the bars; the wide elements take the wide/narrow ratio.
 */
using System;
using System.Collections;
using ZXing.OneD;

namespace BarCodeSet
{
	public class CodeMSIGenerator : BarCodeGeneratorBase
	{
		public override string Name
		{
			get { return "MSI"; }
		}

		public override bool IsValidText(string text)
		{
			return IsDigits(text);
		}

		public override ArrayList MakeBarCodePattern(string text)
		{
			if (!IsValidText(text))
			{
				return new ArrayList();
			}
			if (CalcCheckSum)
			{
				// 从右边第一位起隔位乘 2，各位数字相加
				int nSum = 0;
				for (int i = 0; i < text.Length; i++)
				{
					int n = (text[text.Length - 1 - i] - '0') * (i % 2 == 0 ? 2 : 1);
					nSum += n / 10 + n % 10;
				}
				text += (char)('0' + (10 - nSum % 10) % 10);
			}
			return ToWidthPattern(new MSIWriter().encode(text), WideNarrowRatio);
		}
	}
}
