/*
 * Code 93 full ASCII: every character 0 to 127. ZXing's Code 93 writer turns the characters
 * outside the basic set into the specification's shift pairs, ($), (%), (/) and (+) followed by
 * a letter, before it adds the check characters.
 */
using System;

namespace BarCodeSet
{
	public class Code93ExtendedGenerator : Code93Generator
	{
		public override string Name
		{
			get { return "Code 93 Extended"; }
		}

		public override bool IsValidText(string text)
		{
			if (String.IsNullOrEmpty(text))
			{
				return false;
			}
			foreach (char ch in text)
			{
				if (ch > 127)
				{
					return false;
				}
			}
			return true;
		}
	}
}
