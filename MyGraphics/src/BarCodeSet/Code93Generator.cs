/*
 * Code 93: the 43 characters of Code 39; its two check characters C and K are always added.
 * ZXing's writer makes the bars.
 */
using System;
using System.Collections;
using ZXing.OneD;

namespace BarCodeSet
{
	public class Code93Generator : BarCodeGeneratorBase
	{
		public override string Name
		{
			get { return "Code 93"; }
		}

		public override bool IsValidText(string text)
		{
			return IsInSet(text, "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ-. $/+%");
		}

		public override ArrayList MakeBarCodePattern(string text)
		{
			if (!IsValidText(text))
			{
				return new ArrayList();
			}
			return ToWidthPattern(new Code93Writer().encode(text), 0);
		}
	}
}
