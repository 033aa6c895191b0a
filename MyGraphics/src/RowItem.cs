/*
 * A row of a text's paragraph: its characters. A text breaks only where a paragraph ends, so each
 * paragraph holds one row. Bound is where the last layout put the row; it is not stored.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace MyGraphics
{
	[Serializable]
	public class RowItem
	{
		private List<CharItem> _charItems = new List<CharItem>();
		[NonSerialized]
		internal RectangleF Bound;

		public List<CharItem> charItems
		{
			get { return _charItems; }
		}

		public bool MyEquals(RowItem a, RowItem b)
		{
			return a._charItems.Count == b._charItems.Count;
		}
	}
}
