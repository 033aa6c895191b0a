/*
 * The start: the main window opens as Program.Main opens it, on one blank page of the default
 * page setup, with its document type registered, and closes; the drawing-tool buttons it groups
 * are checked one at a time; the README's start command seeds the stand-ins and starts the program
 * with its arguments.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using FileTypeRegist;
using MyGraphics;
using PageSetup;
using Xunit;

namespace SPEditor.Tests
{
	public class StartTests
	{
		[Fact]
		public void OpensOnOneBlankPageOfTheDefaultPageSetup()
		{
			using (MainWindow w = new MainWindow())
			{
				Assert.True(w.Form.Visible);
				Assert.True(w.Form.MainMenuStrip.Visible);
				Assert.True(w.Field<ToolStrip>("tlsCommon").Visible);

				PGDatas pgSetup = w.Field<PGDatas>("_pgSetup");
				PGDatas pgDefault = new PGDatas();
				Assert.Equal(pgDefault.PageSize.Width, pgSetup.PageSize.Width);
				Assert.Equal(pgDefault.PageSize.Length, pgSetup.PageSize.Length);
				Assert.Equal(pgDefault.PageMargin.fLeft, pgSetup.PageMargin.fLeft);
				Assert.Equal(pgDefault.PageMargin.fTop, pgSetup.PageMargin.fTop);

				ArrayList pages = w.Field<ArrayList>("_pageItems");
				GPageItem page = Assert.IsType<GPageItem>(Assert.Single(pages));
				Assert.Empty(page.GraphicsItems);
				Assert.Equal(Size.Round(pgSetup.GetSubPageValidSize()), page.SourceRect.Size);
				Assert.Same(page.GraphicsItems, w.Field<ArrayList>("_gItems"));

				// Documents (.sps) are registered to open with this program.
				Assert.Equal(Application.ExecutablePath, FileTypeRegister.GetFileTypeRegInfo(".sps").FileExePath);
			}
		}

		[Fact]
		public void StartCommandSeedsTheStandInsAndStartsTheProgramWithItsArguments()
		{
			string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../.."));
			string reg = Path.Combine(Path.GetTempPath(), "speditor-start-" + Guid.NewGuid());
			ProcessStartInfo psi = new ProcessStartInfo("bash", "\"" + Path.Combine(root, "start.sh") + "\" \"my doc.sps\"") { UseShellExecute = false };
			psi.EnvironmentVariables["MONO_REGISTRY_PATH"] = reg;
			using (Process p = Process.Start(psi))
			{
				try
				{
					string cmd = "";
					for (int i = 0; i < 1200 && !p.HasExited && !cmd.Contains("SPEditor.exe"); i++)
					{
						Thread.Sleep(100);
						cmd = File.ReadAllText("/proc/" + p.Id + "/cmdline");
					}
					Assert.EndsWith("/bin/Debug/net48/SPEditor.exe\0my doc.sps\0", cmd);
					// The Office keys that the version checks read are there, and the window stays up.
					Assert.True(Directory.Exists(Path.Combine(reg, "ClassesRoot/excel.application/curver")));
					Thread.Sleep(3000);
					Assert.False(p.HasExited);
				}
				finally
				{
					if (!p.HasExited)
					{
						p.Kill();
					}
					p.WaitForExit();
					Directory.Delete(reg, true);
				}
			}
		}

		[Fact]
		public void DrawingToolsAreCheckedOneAtATime()
		{
			using (MainWindow w = new MainWindow())
			{
				ToolStripButton line = w.Field<ToolStripButton>("tsbToolsLine");
				ToolStripButton rectangle = w.Field<ToolStripButton>("tsbToolsRectangle");
				line.PerformClick();
				Assert.True(line.Checked);
				Assert.Equal("DrawLine", w.Field<object>("_job").ToString());
				rectangle.PerformClick();
				Assert.False(line.Checked);
				Assert.True(rectangle.Checked);
				Assert.Equal("Rectangle", w.Field<object>("_job").ToString());
				rectangle.PerformClick();
				Assert.False(rectangle.Checked);
				Assert.Equal("None", w.Field<object>("_job").ToString());
			}
		}
	}
}
