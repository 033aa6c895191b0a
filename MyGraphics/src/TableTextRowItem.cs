/*
 * A row of text in a table cell's paragraph: its characters.
 */
using System;
using System.Collections.Generic;

namespace MyGraphics
{
	[Serializable]
	public class TableTextRowItem
	{
		public List<CharItem> CharItems { get; } = new List<CharItem>();

		public bool MyEquals(TableTextRowItem a, TableTextRowItem b)
		{
			return a.CharItems.Count == b.CharItems.Count;
		}
	}
}
