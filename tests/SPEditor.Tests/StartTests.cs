/*
 * The start: the main window opens as Program.Main opens it, on one blank page of the default
 * page setup, with its document type registered, and closes; the drawing-tool buttons it groups
 * are checked one at a time.
 */
using System.Collections;
using System.Drawing;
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
