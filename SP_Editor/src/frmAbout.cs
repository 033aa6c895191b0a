/*
 * Help > About: shows the program's name and version, read from the program's assembly.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace SP_Editor
{
	public partial class frmAbout : Form
	{
		public frmAbout()
		{
			InitializeComponent();
			Assembly program = typeof(frmAbout).Assembly;
			lblName.Text = ((AssemblyProductAttribute)Attribute.GetCustomAttribute(program, typeof(AssemblyProductAttribute))).Product;
			lblVersion.Text = "版本 " + program.GetName().Version;
		}
	}
}
