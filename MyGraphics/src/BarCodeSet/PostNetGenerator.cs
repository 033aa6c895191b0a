/*
 * POSTNET: a ZIP code of 5, 9 or 11 digits and its check digit (the one that brings the digit
 * sum to a multiple of ten), each written by five bars of which two are full height, between
 * two full frame bars. The pattern holds one bool per bar, true for a full bar; bars are one
 * module wide with one module between them, and a half bar is 40% of the height.
 */
using System;
using System.Collections;
using System.Drawing;

namespace BarCodeSet
{
	public class PostNetGenerator : BarCodeGeneratorBase
	{
		// 数字 0-9 的五个条（1 为长条）
		private static readonly string[] DigitPatterns = { "11000", "00011", "00101", "00110",
			"01001", "01010", "01100", "10001", "10010", "10100" };

		public override string Name
		{
			get { return "PostNet"; }
		}

		public override bool IsValidText(string text)
		{
			return IsDigits(text) && (text.Length == 5 || text.Length == 9 || text.Length == 11);
		}

		public override ArrayList MakeBarCodePattern(string text)
		{
			ArrayList pattern = new ArrayList();
			if (!IsValidText(text))
			{
				return pattern;
			}
			int nSum = 0;
			foreach (char ch in text)
			{
				nSum += ch - '0';
			}
			text += (char)('0' + (10 - nSum % 10) % 10);

			pattern.Add(true);
			foreach (char ch in text)
			{
				foreach (char bar in DigitPatterns[ch - '0'])
				{
					pattern.Add(bar == '1');
				}
			}
			pattern.Add(true);
			return pattern;
		}

		public override float CalcBarCodeWidth(ArrayList pattern)
		{
			return pattern.Count == 0 ? 0 : pattern.Count * 2 - 1;
		}

		public override void DrawBarCode(Graphics g, RectangleF rect, ArrayList pattern, float module, bool showText)
		{
			for (int i = 0; i < pattern.Count; i++)
			{
				float fHeight = (bool)pattern[i] ? rect.Height : rect.Height * 0.4f;
				g.FillRectangle(Brushes.Black, rect.X + i * 2 * module, rect.Bottom - fHeight, module, fHeight);
			}
		}
	}
}
