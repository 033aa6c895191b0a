/*
 * The material a page is printed on, in the order the material list of frmPgSetup shows them
 * (cmbTypes.SelectedIndex is cast to it).
 */
namespace PageSetup
{
	public enum MaterialTypes
	{
		ContinuumLabel,		// 连续贴纸
		Plate_1MM,			// 标牌(厚度1.0MM)
		Plate_2MM,			// 标牌(厚度2.0MM)
		Plate_3MM,			// 标牌(厚度3.0MM)
		GapLabel_Hole,		// 带孔型模切贴纸
	}
}
