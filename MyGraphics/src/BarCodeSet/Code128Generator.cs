/*
 * Code 128: the ASCII characters 0 to 127; its modulo 103 check character is always added.
 * A backslash followed by 0-9 or A-V writes the control characters 0 to 31, \W writes DEL and
 * \a to \d write FNC1 to FNC4, which is how the serial number step reads such pairs. ZXing's
 * writer chooses the code sets and makes the bars.
 */
using System;
using System.Collections;
using System.Text;
using ZXing.OneD;

namespace BarCodeSet
{
	public class Code128Generator : BarCodeGeneratorBase
	{
		// 反斜杠后面的特殊字符
		private const string Specials = "0123456789ABCDEFGHIJKLMNOPQRSTUVWabcd";

		public override string Name
		{
			get { return "Code 128"; }
		}

		public override bool IsValidText(string text)
		{
			return Unescape(text) != null;
		}

		public override string MakeDisplayText(string text)
		{
			// 控制字符和功能字符不显示
			string str = Unescape(text);
			if (str == null)
			{
				return String.Empty;
			}
			StringBuilder sb = new StringBuilder();
			foreach (char ch in str)
			{
				if (ch >= ' ' && ch < 127)
				{
					sb.Append(ch);
				}
			}
			return sb.ToString();
		}

		public override ArrayList MakeBarCodePattern(string text)
		{
			string str = Unescape(text);
			if (str == null)
			{
				return new ArrayList();
			}
			return ToWidthPattern(new Code128Writer().encode(str), 0);
		}

		/// <summary>
		/// Replaces the backslash pairs by the characters they stand for, FNC1 to FNC4 becoming
		/// ZXing's U+00F1 to U+00F4. Returns null for an empty text or one outside ASCII.
		/// </summary>
		protected static string Unescape(string text)
		{
			if (String.IsNullOrEmpty(text))
			{
				return null;
			}
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < text.Length; i++)
			{
				char ch = text[i];
				if (ch > 127)
				{
					return null;
				}
				int n = i + 1 < text.Length ? Specials.IndexOf(text[i + 1]) : -1;
				if (ch == '\\' && n >= 0)
				{
					if (n < 32)
					{
						sb.Append((char)n);
					}
					else if (n == 32)
					{
						sb.Append((char)127);
					}
					else
					{
						sb.Append((char)(0xF1 + n - 33));
					}
					i++;
				}
				else
				{
					sb.Append(ch);
				}
			}
			return sb.ToString();
		}
	}
}
