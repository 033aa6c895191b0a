/*
 * EAN-128 (GS1-128): Code 128 led by FNC1. The data is written as application identifiers in
 * brackets, e.g. "(01)09501101530003(10)AB-123"; a field of variable length is closed by FNC1
 * when another follows. Data without brackets is taken as already joined (with \a for FNC1).
 * The caption keeps the brackets.
 */
using System;
using System.Collections;
using System.Text;
using ZXing.OneD;

namespace BarCodeSet
{
	public class EAN128Generator : Code128Generator
	{
		// 固定长度的应用标识符（前两位）及其总长度
		private static readonly string[] FixedAIs = { "00", "01", "02", "03", "04",
			"11", "12", "13", "14", "15", "16", "17", "18", "19", "20",
			"31", "32", "33", "34", "35", "36", "41" };
		private static readonly int[] FixedLengths = { 20, 16, 16, 16, 18,
			8, 8, 8, 8, 8, 8, 8, 8, 8, 4,
			10, 10, 10, 10, 10, 10, 16 };

		public override string Name
		{
			get { return "EAN 128"; }
		}

		public override bool IsValidText(string text)
		{
			return MakeGS1Data(text) != null;
		}

		public override string MakeDisplayText(string text)
		{
			if (MakeGS1Data(text) == null)
			{
				return String.Empty;
			}
			return base.MakeDisplayText(text);
		}

		public override ArrayList MakeBarCodePattern(string text)
		{
			string str = MakeGS1Data(text);
			if (str == null)
			{
				return new ArrayList();
			}
			return ToWidthPattern(new Code128Writer().encode(str), 0);
		}

		/// <summary>
		/// The encoded data: FNC1, then each identifier and its value, with FNC1 after a value of
		/// variable length that is not the last. Returns null where the text breaks the format:
		/// an identifier that is not 2 to 4 digits, an empty value or a fixed-length field of the
		/// wrong length.
		/// </summary>
		private static string MakeGS1Data(string text)
		{
			if (text == null || !text.StartsWith("("))
			{
				string str = Unescape(text);
				return str == null ? null : "\u00F1" + str;
			}
			StringBuilder sb = new StringBuilder("\u00F1");
			int i = 0;
			while (i < text.Length)
			{
				int nClose = text.IndexOf(')', i);
				if (text[i] != '(' || nClose < 0)
				{
					return null;
				}
				string strAI = text.Substring(i + 1, nClose - i - 1);
				int nNext = text.IndexOf('(', nClose);
				if (nNext < 0)
				{
					nNext = text.Length;
				}
				string strValue = Unescape(text.Substring(nClose + 1, nNext - nClose - 1));
				if (strAI.Length < 2 || strAI.Length > 4 || !IsDigits(strAI) ||
					strValue == null || strValue.IndexOf(')') >= 0)
				{
					return null;
				}
				int nFixed = Array.IndexOf(FixedAIs, strAI.Substring(0, 2));
				if (nFixed >= 0 && strAI.Length + strValue.Length != FixedLengths[nFixed])
				{
					return null;
				}
				sb.Append(strAI).Append(strValue);
				if (nFixed < 0 && nNext < text.Length)
				{
					sb.Append('\u00F1');
				}
				i = nNext;
			}
			return sb.ToString();
		}
	}
}
