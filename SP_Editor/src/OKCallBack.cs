/*
 * Called by frmMatrix when the user confirms the array copy.
 */
namespace SP_Editor
{
	public delegate void OKCallBack();
}
