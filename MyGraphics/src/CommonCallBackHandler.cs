/*
 * A call back with nothing to tell but that something happened (an embedded program closed).
 */
namespace MyGraphics
{
	public delegate void CommonCallBackHandler();
}
