/*
 * Asks the main window to set the table buttons' state.
 */
namespace MyGraphics
{
	public delegate void TableButtonCallBackHandler();
}
