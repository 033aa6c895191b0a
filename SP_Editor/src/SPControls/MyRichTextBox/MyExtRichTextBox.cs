/*
 * The rich text box frmMain keeps hidden on the canvas (exRichTextBox), through which an
 * inserted Word object is edited (GWord.BeginEdit).
 */
using System.Windows.Forms;

namespace SPControls.MyRichTextBox
{
	public class MyExtRichTextBox : RichTextBox
	{
	}
}
