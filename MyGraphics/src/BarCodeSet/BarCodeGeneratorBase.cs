/*
 * The common part of the barcode generators. A generator checks a text against its symbology,
 * turns it into a pattern and draws that pattern and its caption. For a linear symbology the
 * pattern is a list of float element widths in modules, alternating bar and space and starting
 * with a bar; two-dimensional and postal symbologies keep their own kind of element and draw it
 * themselves. The spacing is the room a caption digit takes beside the bars (EAN and UPC): it is
 * part of the width while the caption is shown and is not scaled with the module.
 */
using System;
using System.Collections;
using System.Drawing;

namespace BarCodeSet
{
	public abstract class BarCodeGeneratorBase
	{
		// 是否计算校验和
		private bool _bCalcCheckSum = true;

		// 宽窄比例
		private float _fWideNarrowRatio = 3;

		// 条码左边和右边显示文字的空白
		protected float _fLeftSpacing = 0;
		protected float _fRightSpacing = 0;

		public bool CalcCheckSum
		{
			get { return _bCalcCheckSum; }
			set { _bCalcCheckSum = value; }
		}

		/// <summary>
		/// Width of a wide element in narrow ones, kept within 2 to 3 as the two-width
		/// symbologies require.
		/// </summary>
		public float WideNarrowRatio
		{
			get { return _fWideNarrowRatio; }
			set { _fWideNarrowRatio = Math.Min(3, Math.Max(2, value)); }
		}

		public abstract string Name
		{
			get;
		}

		// 判断数据是否可以编码
		public abstract bool IsValidText(string text);

		// 得到条码图形，文本无效时为空表
		public abstract ArrayList MakeBarCodePattern(string text);

		// 得到显示的文字
		public virtual string MakeDisplayText(string text)
		{
			return text;
		}

		// 得到条码宽度（模块数加上文字空白）
		public virtual float CalcBarCodeWidth(ArrayList pattern)
		{
			if (pattern.Count == 0)
			{
				return 0;
			}
			float fWidth = 0;
			foreach (float f in pattern)
			{
				fWidth += f;
			}
			return fWidth + GetSpacingWidth();
		}

		public float GetSpacingWidth()
		{
			return _fLeftSpacing + _fRightSpacing;
		}

		// 画条码
		public virtual void DrawBarCode(Graphics g, RectangleF rect, ArrayList pattern, float module, bool showText)
		{
			float x = rect.X;
			if (showText)
			{
				x += _fLeftSpacing;
			}
			for (int i = 0; i < pattern.Count; i++)
			{
				float w = (float)pattern[i] * module;
				if (i % 2 == 0)
				{
					g.FillRectangle(Brushes.Black, x, rect.Y, w, rect.Height);
				}
				x += w;
			}
		}

		/// <summary>
		/// Draws the caption under the bars. rect spans the unscaled width, spacing included; the
		/// bars' part is scaled by module here. The first and last characters go into the left and
		/// right spacing where there is one; Justify spreads the rest evenly over the bars.
		/// </summary>
		public virtual void DrawBarCodeText(Graphics g, string text, Font font, RectangleF rect,
			StringFormat format, TextAlignment alignment, float module)
		{
			if (String.IsNullOrEmpty(text))
			{
				return;
			}
			float fSpace = GetSpacingWidth();
			RectangleF rtBars = new RectangleF(rect.X + _fLeftSpacing, rect.Y,
				(rect.Width - fSpace) * module, rect.Height);
			StringFormat sfCenter = new StringFormat(format);
			sfCenter.Alignment = StringAlignment.Center;

			if (_fLeftSpacing > 0 && text.Length > 1)
			{
				g.DrawString(text.Substring(0, 1), font, Brushes.Black,
					new RectangleF(rect.X, rect.Y, _fLeftSpacing, rect.Height), sfCenter);
				text = text.Substring(1);
			}
			if (_fRightSpacing > 0 && text.Length > 1)
			{
				g.DrawString(text.Substring(text.Length - 1), font, Brushes.Black,
					new RectangleF(rtBars.Right, rect.Y, _fRightSpacing, rect.Height), sfCenter);
				text = text.Substring(0, text.Length - 1);
			}

			if (alignment == TextAlignment.Justify)
			{
				float fCell = rtBars.Width / text.Length;
				for (int i = 0; i < text.Length; i++)
				{
					RectangleF rtChar = new RectangleF(rtBars.X + fCell * i, rect.Y, fCell, rect.Height);
					g.DrawString(text.Substring(i, 1), font, Brushes.Black, rtChar, sfCenter);
				}
			}
			else
			{
				g.DrawString(text, font, Brushes.Black, rtBars, format);
			}
		}

		#region 编码辅助

		/// <summary>
		/// Turns a row of modules (true for dark) into element widths, a run of two modules being a
		/// wide element when wide is given. ZXing's two-width writers make wide elements two
		/// modules across, so the ratio is applied here.
		/// </summary>
		protected static ArrayList ToWidthPattern(bool[] modules, float wide)
		{
			ArrayList pattern = new ArrayList();
			int i = 0;
			// 跳过前面的空白
			while (i < modules.Length && !modules[i])
			{
				i++;
			}
			int nEnd = modules.Length;
			while (nEnd > i && !modules[nEnd - 1])
			{
				nEnd--;
			}
			while (i < nEnd)
			{
				bool b = modules[i];
				int n = 0;
				while (i < nEnd && modules[i] == b)
				{
					n++;
					i++;
				}
				pattern.Add(wide > 0 && n == 2 ? wide : (float)n);
			}
			return pattern;
		}

		/// <summary>
		/// Turns a string of N (narrow) and W (wide) letters into element widths.
		/// </summary>
		protected ArrayList AddNarrowWide(ArrayList pattern, string elements)
		{
			foreach (char ch in elements)
			{
				pattern.Add(ch == 'W' ? WideNarrowRatio : 1f);
			}
			return pattern;
		}

		protected static bool IsDigits(string text)
		{
			if (String.IsNullOrEmpty(text))
			{
				return false;
			}
			foreach (char ch in text)
			{
				if (ch < '0' || ch > '9')
				{
					return false;
				}
			}
			return true;
		}

		protected static bool IsInSet(string text, string charSet)
		{
			if (String.IsNullOrEmpty(text))
			{
				return false;
			}
			foreach (char ch in text)
			{
				if (charSet.IndexOf(ch) < 0)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// The modulo 10 check digit of EAN, UPC and 2 of 5: weights 3 and 1 alternate from the
		/// rightmost digit, which weighs 3.
		/// </summary>
		protected static char Mod10CheckDigit(string digits)
		{
			int nSum = 0;
			for (int i = 0; i < digits.Length; i++)
			{
				int n = digits[digits.Length - 1 - i] - '0';
				nSum += i % 2 == 0 ? n * 3 : n;
			}
			return (char)('0' + (10 - nSum % 10) % 10);
		}

		#endregion
	}
}
