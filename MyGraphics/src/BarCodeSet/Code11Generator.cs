/*
 * Code 11: the digits and the dash, each written by three bars and two spaces and followed by a
 * narrow space, between two start/stop characters. With the check sum on, the C check character
 * (modulo 11, weights 1 to 10 from the right) is added, and for ten or more characters also the
 * K one (weights 1 to 9, C included). A check value of 10 is written as the dash.
 */
using System;
using System.Collections;

namespace BarCodeSet
{
	public class Code11Generator : BarCodeGeneratorBase
	{
		private const string CharSet = "0123456789-";

		// 字符 0-9、- 的五个元素（N 窄，W 宽）
		private static readonly string[] Patterns = { "NNNNW", "WNNNW", "NWNNW", "WWNNN", "NNWNW",
			"WNWNN", "NWWNN", "NNNWW", "WNNWN", "WNNNN", "NNWNN" };

		private const string StartStop = "NNWWN";

		public override string Name
		{
			get { return "Code 11"; }
		}

		public override bool IsValidText(string text)
		{
			return IsInSet(text, CharSet);
		}

		public override ArrayList MakeBarCodePattern(string text)
		{
			ArrayList pattern = new ArrayList();
			if (!IsValidText(text))
			{
				return pattern;
			}
			if (CalcCheckSum)
			{
				bool bTwoChecks = text.Length >= 10;
				text += CheckChar(text, 10);
				if (bTwoChecks)
				{
					text += CheckChar(text, 9);
				}
			}
			AddNarrowWide(pattern, StartStop + "N");
			foreach (char ch in text)
			{
				AddNarrowWide(pattern, Patterns[CharSet.IndexOf(ch)] + "N");
			}
			AddNarrowWide(pattern, StartStop);
			return pattern;
		}

		// 权重从右边起为 1 到 nMaxWeight 循环
		private static char CheckChar(string text, int nMaxWeight)
		{
			int nSum = 0;
			for (int i = 0; i < text.Length; i++)
			{
				nSum += CharSet.IndexOf(text[text.Length - 1 - i]) * (i % nMaxWeight + 1);
			}
			return CharSet[nSum % 11];
		}
	}
}
