/*
 * Stands in for WinWordControl, the control that hosts a Word document window inside the editor.
 * Word cannot run here, so no document is ever shown: the control stays invisible and has nothing
 * to save when the editor closes.
 */
namespace SP_Editor
{
	public class WinWordControl
	{
		/// <summary> Whether a Word document is shown: never, without Word. </summary>
		public bool Visible
		{
			get { return false; }
		}

		/// <summary> Closes the shown document, saving it: there is none. </summary>
		public void ColseAndSave()
		{
		}
	}
}
