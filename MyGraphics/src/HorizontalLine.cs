/*
 * A horizontal grid line of a table (GTable), made of one piece per column.
 */
using System;
using System.Collections.Generic;

namespace MyGraphics
{
	[Serializable]
	public class HorizontalLine
	{
		public List<HorizontalLineCell> Cells { get; } = new List<HorizontalLineCell>();

		public bool MyEquals(HorizontalLine a, HorizontalLine b)
		{
			return a.Cells.Count == b.Cells.Count;
		}
	}
}
