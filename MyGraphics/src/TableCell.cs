/*
 * A cell of a table (GTable): its text, a GText the table places inside the cell, and where the
 * text sits in it, the cells it covers when merged, and its shading. LsParagraphItems is the
 * paragraph list the first commit's change check walks; the text's own paragraphs hold the
 * characters.
 */
using System;
using System.Collections.Generic;

namespace MyGraphics
{
	[Serializable]
	public class TableCell
	{
		public List<TableTextParagraphItem> LsParagraphItems { get; } = new List<TableTextParagraphItem>();
		public GText Text { get; set; }
		public TableTextAlign Align { get; set; } = TableTextAlign.CenterLeft;
		/// <summary>
		/// How many rows and columns a merged cell covers from its top-left; the cells it covers
		/// have 0 for both.
		/// </summary>
		public int RowSpan { get; set; } = 1;
		public int ColumnSpan { get; set; } = 1;
		/// <summary>
		/// The hatch (a WndAPI.HatchStyles value) the cell is shaded with; -1 for none.
		/// </summary>
		public int Shading { get; set; } = -1;

		public bool MyEquals(TableCell a, TableCell b)
		{
			return a.Align == b.Align && a.RowSpan == b.RowSpan && a.ColumnSpan == b.ColumnSpan && a.Shading == b.Shading && a.Text.ToString() == b.Text.ToString() && a.Text.MyEquals(a.Text, b.Text);
		}
	}
}
