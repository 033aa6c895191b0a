/*
 * A vertical grid line of a table (GTable), made of one piece per row.
 */
using System;
using System.Collections.Generic;

namespace MyGraphics
{
	[Serializable]
	public class VerticalLine
	{
		public List<VerticalLineCell> Cells { get; } = new List<VerticalLineCell>();

		public bool MyEquals(VerticalLine a, VerticalLine b)
		{
			return a.Cells.Count == b.Cells.Count;
		}
	}
}
