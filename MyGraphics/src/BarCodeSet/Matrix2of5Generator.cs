/*
 * Matrix 2 of 5: digits only, each written by three bars and two spaces of which two elements
 * are wide, followed by a narrow space. Start and stop are a wide bar and four narrow elements.
 * The optional check digit is the modulo 10 one with weights 3 and 1.
 */
using System;
using System.Collections;

namespace BarCodeSet
{
	public class Matrix2of5Generator : BarCodeGeneratorBase
	{
		public override string Name
		{
			get { return "Matrix 2 of 5"; }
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
			AddNarrowWide(pattern, "WNNNNN");
			foreach (char ch in text)
			{
				AddNarrowWide(pattern, Industrial2of5Generator.DigitPatterns[ch - '0'] + "N");
			}
			AddNarrowWide(pattern, "WNNNN");
			return pattern;
		}
	}
}
