/*
 * The Insert Table dialog: the rows and columns of a new table (GTable); the caller gives and reads
 * back its position, size and font.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SP_Editor
{
	public partial class frmInsertTalbe : Form
	{
		public MyGraphics.TFont CurrentFont { get; set; }
		public Point TablePosition { get; set; }
		public SizeF TableSize { get; set; }
		public int RowNum { get { return (int)nudRows.Value; } }
		public int ColNum { get { return (int)nudColumns.Value; } }
		public bool ChangeSize { get; private set; }
		public bool KeepSize { get; private set; }

		public frmInsertTalbe()
		{
			InitializeComponent();
		}
	}
}
