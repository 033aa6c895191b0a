/*
 * Called by frmMatrix when the user wants to pick a point on the canvas.
 */
namespace SP_Editor
{
	public delegate void MouseCallBack();
}
