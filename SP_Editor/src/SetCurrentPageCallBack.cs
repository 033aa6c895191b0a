/*
 * Makes page nIndex the editor's current page (frmMain.SetCurrentPage), for frmFindReplace.
 */
namespace SP_Editor
{
	public delegate void SetCurrentPageCallBack(int nIndex);
}
