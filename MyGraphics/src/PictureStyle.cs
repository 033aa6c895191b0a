/*
 * The kind of picture a GMakePicture item holds.
 */
namespace MyGraphics
{
	public enum PictureStyle
	{
		Child,
	}
}
