/*
 * One printed page as the printer takes it: its size in dots, the columns (print lines) sent and
 * the bytes they fill (84 a column, a line of 672 dots), the shift that places the line within
 * the print head, and the dots of a line.
 */
using System.Drawing;

namespace PrintingControlInfo
{
	public class PageInfo
	{
		public Size PageSize = Size.Empty;
		public int ColumnCount;
		public int BufferSize;
		public int Adjust;
		public int PointPerLine;
	}
}
