/*
 * Finds the principal colours of a bitmap: every pixel's colour is counted, then, from the most
 * frequent down, each colour takes in the rarer ones whose channels all lie within delta of it.
 * The colours that remain, most frequent first, are the principal ones.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace MyGraphics
{
	public static class ColorAnalysis
	{
		/// <summary>
		/// Returns at most nCount principal colours of bmp, most frequent first.
		/// </summary>
		public static List<MajorColor> PrincipalColorAnalysis(Bitmap bmp, int nCount, int nDelta)
		{
			Dictionary<int, int> counts = new Dictionary<int, int>();
			for (int y = 0; y < bmp.Height; y++)
			{
				for (int x = 0; x < bmp.Width; x++)
				{
					int argb = bmp.GetPixel(x, y).ToArgb();
					int n;
					counts.TryGetValue(argb, out n);
					counts[argb] = n + 1;
				}
			}
			List<KeyValuePair<int, int>> sorted = new List<KeyValuePair<int, int>>(counts);
			sorted.Sort((a, b) => b.Value.CompareTo(a.Value));

			List<MajorColor> result = new List<MajorColor>();
			foreach (KeyValuePair<int, int> kv in sorted)
			{
				MajorColor near = null;
				foreach (MajorColor m in result)
				{
					if (IsNear(m.Color, kv.Key, nDelta))
					{
						near = m;
						break;
					}
				}
				if (near != null)
					near._nAmount += kv.Value;
				else
					result.Add(new MajorColor(kv.Key, kv.Value));
			}
			result.Sort((a, b) => b._nAmount.CompareTo(a._nAmount));
			if (result.Count > nCount)
				result.RemoveRange(nCount, result.Count - nCount);
			return result;
		}

		private static bool IsNear(int c1, int c2, int nDelta)
		{
			for (int shift = 0; shift < 32; shift += 8)
			{
				if (Math.Abs(((c1 >> shift) & 0xff) - ((c2 >> shift) & 0xff)) > nDelta)
					return false;
			}
			return true;
		}
	}
}
