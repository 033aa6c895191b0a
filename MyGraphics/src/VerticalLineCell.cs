/*
 * One piece of a table's vertical grid line, the height of one row.
 */
using System;

namespace MyGraphics
{
	[Serializable]
	public class VerticalLineCell
	{
		public bool MyEquals(VerticalLineCell a, VerticalLineCell b)
		{
			return true;
		}
	}
}
