/*
 * What a ColorDropDown colours, which decides how its button shows the selected colour: Text, a
 * bar under the button's letter.
 */
namespace SP_Editor
{
	public enum ColorMode
	{
		Text
	}
}
