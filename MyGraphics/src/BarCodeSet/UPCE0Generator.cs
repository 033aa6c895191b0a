/*
 * UPC-E with number system 0: the six data digits, or the number system digit and the six, or
 * those and a right check digit. The check digit is that of the UPC-A number the digits stand
 * for. The number system digit and the check digit of the caption stand beside the bars.
 * ZXing's writer makes the bars.
 */
using System;
using System.Collections;
using ZXing.OneD;

namespace BarCodeSet
{
	public class UPCE0Generator : BarCodeGeneratorBase
	{
		public UPCE0Generator()
		{
			_fLeftSpacing = 8;
			_fRightSpacing = 8;
		}

		public override string Name
		{
			get { return "UPC-E0"; }
		}

		// 数字系统
		protected virtual char NumberSystem
		{
			get { return '0'; }
		}

		public override bool IsValidText(string text)
		{
			return MakeDisplayText(text) != String.Empty;
		}

		/// <summary>
		/// The eight digits of the symbol, or empty when the text is not a UPC-E number of this
		/// number system.
		/// </summary>
		public override string MakeDisplayText(string text)
		{
			if (!IsDigits(text) || text.Length < 6 || text.Length > 8)
			{
				return String.Empty;
			}
			if (text.Length == 6)
			{
				text = NumberSystem + text;
			}
			if (text[0] != NumberSystem)
			{
				return String.Empty;
			}
			char chCheck = Mod10CheckDigit(ExpandToUPCA(text.Substring(0, 7)));
			if (text.Length == 8 && text[7] != chCheck)
			{
				return String.Empty;
			}
			return text.Substring(0, 7) + chCheck;
		}

		public override ArrayList MakeBarCodePattern(string text)
		{
			string str = MakeDisplayText(text);
			if (str == String.Empty)
			{
				return new ArrayList();
			}
			return ToWidthPattern(new UPCEWriter().encode(str), 0);
		}

		/// <summary>
		/// The 11 digits of the UPC-A number that a number system digit and six UPC-E digits stand
		/// for; the last UPC-E digit tells where the zeros were left out.
		/// </summary>
		private static string ExpandToUPCA(string upce)
		{
			string d = upce.Substring(1);
			switch (d[5])
			{
				case '0':
				case '1':
				case '2':
					return upce[0] + d.Substring(0, 2) + d[5] + "0000" + d.Substring(2, 3);
				case '3':
					return upce[0] + d.Substring(0, 3) + "00000" + d.Substring(3, 2);
				case '4':
					return upce[0] + d.Substring(0, 4) + "00000" + d[4];
				default:
					return upce[0] + d.Substring(0, 5) + "0000" + d[5];
			}
		}
	}
}
