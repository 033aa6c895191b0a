/*
 * What a point picked on the canvas is for: the array copy of frmMatrix, or mirroring the selection
 * about the point.
 */
namespace SP_Editor
{
	public enum MatrixActionType
	{
		None,
		Matrix,
		MirrorH
	}
}
