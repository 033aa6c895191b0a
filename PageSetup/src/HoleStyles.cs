/*
 * How many holes a plate has, in the order of frmPgSetup's hole list (cmbHoleSytles).
 */
namespace PageSetup
{
	public enum HoleStyles
	{
		Single,		// 单孔
		Double,		// 双孔
		Four,		// 4 孔
	}
}
