/*
 * One piece of a table's horizontal grid line, the width of one column.
 */
using System;

namespace MyGraphics
{
	[Serializable]
	public class HorizontalLineCell
	{
		public bool MyEquals(HorizontalLineCell a, HorizontalLineCell b)
		{
			return true;
		}
	}
}
