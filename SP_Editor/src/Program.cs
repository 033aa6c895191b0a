/*
 * The program's entry point: opens the main window, handing it the command line (the path of an
 * .sps document when the shell opens one).
 */
using System;
using System.Windows.Forms;

namespace SP_Editor
{
	static class Program
	{
		[STAThread]
		static void Main(string[] args)
		{
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new frmMain(args));
		}
	}
}
