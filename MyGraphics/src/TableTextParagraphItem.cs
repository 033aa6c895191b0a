/*
 * A paragraph of the text in a table cell, broken into rows.
 */
using System;
using System.Collections.Generic;

namespace MyGraphics
{
	[Serializable]
	public class TableTextParagraphItem
	{
		public List<TableTextRowItem> RowItems { get; } = new List<TableTextRowItem>();

		public bool MyEquals(TableTextParagraphItem a, TableTextParagraphItem b)
		{
			return a.RowItems.Count == b.RowItems.Count;
		}
	}
}
