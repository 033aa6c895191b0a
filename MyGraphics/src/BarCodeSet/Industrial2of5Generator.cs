/*
 * Industrial (standard) 2 of 5: digits only, each written by five bars of which two are wide;
 * every space is narrow. Start is wide, wide, narrow bar and stop wide, narrow, wide bar. The
 * optional check digit is the modulo 10 one with weights 3 and 1.
 */
using System;
using System.Collections;

namespace BarCodeSet
{
	public class Industrial2of5Generator : BarCodeGeneratorBase
	{
		// 数字 0-9 的五个元素（N 窄，W 宽）
		internal static readonly string[] DigitPatterns = { "NNWWN", "WNNNW", "NWNNW", "WWNNN",
			"NNWNW", "WNWNN", "NWWNN", "NNNWW", "WNNWN", "NWNWN" };

		public override string Name
		{
			get { return "Industrial 2 of 5"; }
		}

		public override bool IsValidText(string text)
		{
			return IsDigits(text);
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
				text += Mod10CheckDigit(text);
			}
			AddBars(pattern, "WWN");
			foreach (char ch in text)
			{
				AddBars(pattern, DigitPatterns[ch - '0']);
			}
			AddBars(pattern, "WNW");
			// 最后一个条后面没有空
			pattern.RemoveAt(pattern.Count - 1);
			return pattern;
		}

		// 每个条后面跟一个窄空
		private void AddBars(ArrayList pattern, string bars)
		{
			foreach (char ch in bars)
			{
				AddNarrowWide(pattern, ch + "N");
			}
		}
	}
}
