/*
 * Codabar: the digits and - $ : / . +, between the start and stop characters of the chosen pair.
 * An optional check character (modulo 16 over the whole symbol) goes before the stop character.
 * ZXing's writer makes the bars; the wide elements take the wide/narrow ratio.
 */
using System;
using System.Collections;
using ZXing.OneD;

namespace BarCodeSet
{
	public class CodabarGenerator : BarCodeGeneratorBase
	{
		// 字符的校验值依照其在此表中的位置
		private const string CharSet = "0123456789-$:/.+ABCD";

		private CodabarStartStopPair _startStopPair = CodabarStartStopPair.AT;

		public CodabarStartStopPair StartStopPair
		{
			get { return _startStopPair; }
			set { _startStopPair = value; }
		}

		public override string Name
		{
			get { return "Codabar"; }
		}

		public override bool IsValidText(string text)
		{
			return IsInSet(text, "0123456789-$:/.+");
		}

		public override ArrayList MakeBarCodePattern(string text)
		{
			if (!IsValidText(text))
			{
				return new ArrayList();
			}
			// T、N、*、E 与 A、B、C、D 的条空相同
			char chGuard = "ABCD"[(int)_startStopPair];
			string str = chGuard + text;
			if (CalcCheckSum)
			{
				int nSum = CharSet.IndexOf(chGuard) * 2;
				foreach (char ch in text)
				{
					nSum += CharSet.IndexOf(ch);
				}
				str += CharSet[(16 - nSum % 16) % 16];
			}
			return ToWidthPattern(new CodaBarWriter().encode(str + chGuard), WideNarrowRatio);
		}
	}
}
