/*
 * Tells the undo and redo buttons how many steps a text or table being edited can undo and redo.
 */
namespace MyGraphics
{
	public delegate void UndoRedoCallBackHandler(int nUndo, int nRedo);
}
