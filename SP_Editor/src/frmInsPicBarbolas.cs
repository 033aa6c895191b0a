/*
 * The clip-art collection dialog: the signs dialog making clip-art items (GBarbolas) from the same
 * placeholder set of shapes. Input takes the clip-art item to change, and Output holds the new one.
 */
using System.Drawing.Drawing2D;
using MyGraphics;

namespace SP_Editor
{
	public partial class frmInsPicBarbolas : frmInsertSigns
	{
		public frmInsPicBarbolas()
		{
			InitializeComponent();
		}

		protected override GSigns MakeItem(string strGroup, string strName, GraphicsPath gp)
		{
			return new GBarbolas(strGroup, strName, gp);
		}
	}
}
