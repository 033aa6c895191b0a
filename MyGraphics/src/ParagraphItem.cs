/*
 * A paragraph of a text (GText): its rows and its row spacing. A RowScale of -1 means the fixed
 * distance RowValue in points from one row to the next; any other RowScale multiplies the row's
 * own height.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace MyGraphics
{
	[Serializable]
	public class ParagraphItem
	{
		private List<RowItem> _rowItems = new List<RowItem>();

		public float RowScale { get; set; } = 1f;
		public float RowValue { get; set; }

		public ParagraphItem()
		{
			_rowItems.Add(new RowItem());
		}

		public List<RowItem> rowItems
		{
			get { return _rowItems; }
		}

		/// <summary>
		/// The characters of the one row every paragraph holds.
		/// </summary>
		internal List<CharItem> Chars
		{
			get { return _rowItems[0].charItems; }
		}

		public bool MyEquals(ParagraphItem a, ParagraphItem b)
		{
			return a._rowItems.Count == b._rowItems.Count && a.RowScale == b.RowScale && a.RowValue == b.RowValue;
		}

		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			foreach (RowItem row in _rowItems)
			{
				foreach (CharItem ci in row.charItems)
				{
					sb.Append(ci.Char);
				}
			}
			return sb.ToString();
		}
	}
}
