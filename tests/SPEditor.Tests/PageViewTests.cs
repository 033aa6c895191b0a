/*
 * File > New, the recent files, Exit and closing, the pages and their thumbnail strip, zoom,
 * toolbars, the ruler and Help > Help, driven through frmMain's handlers as the menus, the strip
 * and the keys call them, with the dialogs they open answered.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using MyGraphics;
using PageSetup;
using SP_Editor;
using Xunit;

namespace SPEditor.Tests
{
	public class PageViewTests
	{
		private static ArrayList Pages(MainWindow w)
		{
			return w.Field<ArrayList>("_pageItems");
		}

		/// <summary>
		/// Invokes a non-public instance handler by name with (sender, e), as the menus, strip and
		/// keys would. Exceptions thrown inside it reach the test wrapped in
		/// TargetInvocationException.
		/// </summary>
		private static void Handler(MainWindow w, string name, EventArgs e, object sender = null)
		{
			typeof(frmMain).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(w.Form, new object[] { sender, e });
		}

		/// <summary> A mouse event of the thumbnail strip at the middle of page i's thumbnail. </summary>
		private static MouseEventArgs AtPage(MainWindow w, int i, MouseButtons button = MouseButtons.Left)
		{
			// DestRect is in the strip's content coordinates, and AutoScrollPosition is zero or
			// negative. Adding it gives client coordinates, as a real mouse event carries.
			// Example: a DestRect at Y 300 with height 100, in a strip scrolled 150 down
			// (AutoScrollPosition.Y -150), gives Y = 300 + 50 - 150 = 200.
			Rectangle rc = ((GPageItem)Pages(w)[i]).DestRect;
			Point scroll = w.Field<Panel>("pnlPreview").AutoScrollPosition;
			return new MouseEventArgs(button, 1, rc.X + rc.Width / 2 + scroll.X, rc.Y + rc.Height / 2 + scroll.Y, 0);
		}

		private static void Answer(Form dlg, DialogResult result)
		{
			// Setting DialogResult on a modal form closes it, and ShowDialog returns this value.
			dlg.DialogResult = result;
		}

		[Fact]
		public void NewAsksToSaveAChangedDocumentThenLeavesOneBlankPage()
		{
			using (MainWindow w = new MainWindow())
			{
				// A second page makes the later page count show whether Cancel kept the document.
				DocumentTests.Click(w, "btnPreviewNew_Click");
				// _gItems holds the current page's items, so an item added here leaves a changed
				// document, and New asks about saving it.
				w.Field<ArrayList>("_gItems").Add(new GRectangle { Location = new PointF(10, 10), Size = new SizeF(20, 20) });
				// Cancel keeps the document; No drops it for one blank page.
				Assert.Equal(1, DocumentTests.Dialogs(() => DocumentTests.Click(w, "mniFileNew_Click"), d => Answer(d, DialogResult.Cancel)));
				// After Cancel both pages are still there.
				Assert.Equal(2, Pages(w).Count);
				// The toolbar's New takes the menu's path.
				Assert.Equal(1, DocumentTests.Dialogs(w.Field<ToolStripButton>("tsbComNew").PerformClick, d => Answer(d, DialogResult.No)));
				// After No, exactly one page with no items is left.
				Assert.Empty(((GPageItem)Assert.Single(Pages(w))).GraphicsItems);
				Assert.Equal(0, w.Field<int>("_nCurrentPage"));
				// A new document unchanged since asks nothing.
				Assert.Equal(0, DocumentTests.Dialogs(() => DocumentTests.Click(w, "mniFileNew_Click")));
			}
		}

		[Fact]
		public void SavedFileIsListedAtTheNextStartAndReopens()
		{
			string path = DocumentTests.TempFile("最近.sps");
			using (MainWindow w = new MainWindow())
			{
				w.Field<ArrayList>("_gItems").Add(new GEllipse { Location = new PointF(5, 6), Size = new SizeF(7, 8) });
				// With FileName preset, the save dialog that Accept answers writes to this path.
				w.Field<SaveFileDialog>("saveFileDialog").FileName = path;
				DocumentTests.Dialogs(() => DocumentTests.Click(w, "mniFileSaveAs_Click"), DocumentTests.Accept);
			}
			// The second window opens as the next start does, and reads its recent list then.
			using (MainWindow w = new MainWindow())
			{
				// Tag holds the full path. Single also fails if the path is listed twice.
				ToolStripMenuItem item = w.Field<ToolStripMenuItem>("mniFileLatest").DropDownItems
					.OfType<ToolStripMenuItem>().Single(i => (string)i.Tag == path);
				item.PerformClick();
				Assert.Equal(path, w.Field<string>("_strFullDocPath"));
				// The reopened file gives one page holding the one ellipse saved above.
				GEllipse back = Assert.IsType<GEllipse>(Assert.Single(((GPageItem)Assert.Single(Pages(w))).GraphicsItems));
				Assert.Equal(new SizeF(7, 8), back.Size);
			}
		}

		[Fact]
		public void RecentFileThatIsGoneIsNotWhereTheDocumentIsSaved()
		{
			string path = DocumentTests.TempFile("已删除.sps");
			using (MainWindow w = new MainWindow())
			{
				w.Field<SaveFileDialog>("saveFileDialog").FileName = path;
				DocumentTests.Dialogs(() => DocumentTests.Click(w, "mniFileSaveAs_Click"), DocumentTests.Accept);
			}
			// The path stays in the recent list after its file is gone.
			File.Delete(path);
			using (MainWindow w = new MainWindow())
			{
				ToolStripMenuItem item = w.Field<ToolStripMenuItem>("mniFileLatest").DropDownItems
					.OfType<ToolStripMenuItem>().Single(i => (string)i.Tag == path);
				// 文件不存在; then File > Save asks where to save (and is cancelled).
				Assert.Equal(1, DocumentTests.Dialogs(item.PerformClick, d => Answer(d, DialogResult.OK)));
				// No answer is given, so the save dialog closes without a file.
				DocumentTests.Dialogs(() => DocumentTests.Click(w, "mniFileSave_Click"));
				// The deleted path is not written again, so the failed open did not become the
				// document's path.
				Assert.False(File.Exists(path));
			}
		}

		[Fact]
		public void ExitAsksToSaveThenClosesKeepingThePageSetup()
		{
			// The page setup saved on exit goes to the registry, in the per-process store that
			// MainWindow sets up.
			try
			{
				using (MainWindow w = new MainWindow())
				{
					// The added item makes Exit ask about saving.
					w.Field<ArrayList>("_gItems").Add(new GRectangle { Size = new SizeF(20, 20) });
					w.Field<PGDatas>("_pgSetup").PageMargin.fTop = 6.5f;
					// Cancel stops the exit, and the window stays visible.
					Assert.Equal(1, DocumentTests.Dialogs(() => DocumentTests.Click(w, "mniFileExit_Click"), d => Answer(d, DialogResult.Cancel)));
					Assert.True(w.Form.Visible);
					Assert.Equal(1, DocumentTests.Dialogs(() => DocumentTests.Click(w, "mniFileExit_Click"), d => Answer(d, DialogResult.No)));
					Assert.False(w.Form.Visible);
				}
				// The new window's page setup is the one saved when the first window exited.
				using (MainWindow w = new MainWindow())
				{
					Assert.Equal(6.5f, w.Field<PGDatas>("_pgSetup").PageMargin.fTop);
				}
			}
			finally
			{
				// With false, DeleteSubKeyTree does not throw when the key is absent.
				Registry.LocalMachine.DeleteSubKeyTree("SOFTWARE\\SP Editor Setup", false);
			}
		}

		[Fact]
		public void ClosingAsksToSaveAndKeepsThePageSetupForTheNextStart()
		{
			try
			{
				using (MainWindow w = new MainWindow())
				{
					// Only the margin is changed here, and closing still shows one dialog.
					w.Field<PGDatas>("_pgSetup").PageMargin.fTop = 7.5f;
					Assert.Equal(1, DocumentTests.Dialogs(w.Form.Close, d => Answer(d, DialogResult.Cancel)));
					Assert.True(w.Form.Visible);
					Assert.Equal(1, DocumentTests.Dialogs(w.Form.Close, d => Answer(d, DialogResult.No)));
					Assert.False(w.Form.Visible);
				}
				using (MainWindow w = new MainWindow())
				{
					Assert.Equal(7.5f, w.Field<PGDatas>("_pgSetup").PageMargin.fTop);
				}
			}
			finally
			{
				// The other tests start from the default page setup.
				Registry.LocalMachine.DeleteSubKeyTree("SOFTWARE\\SP Editor Setup", false);
			}
		}

		[Fact]
		public void NewPageIsAddedAfterTheCurrentAndBecomesCurrent()
		{
			using (MainWindow w = new MainWindow())
			{
				DocumentTests.Click(w, "btnPreviewNew_Click");
				object[] pages = Pages(w).ToArray();
				// The click on page 0's thumbnail makes page 0 current, so the new page goes in at
				// index 1.
				Handler(w, "pnlPreview_MouseDown", AtPage(w, 0));
				DocumentTests.Click(w, "btnPreviewNew_Click");
				Assert.Equal(3, Pages(w).Count);
				// The old pages keep their order: the first stays at 0 and the second moves to 2.
				Assert.Equal(new[] { pages[0], pages[1] }, new[] { Pages(w)[0], Pages(w)[2] });
				Assert.Equal(1, w.Field<int>("_nCurrentPage"));
				// _gItems is the very list of the current page, so edits through it reach that
				// page.
				Assert.Same(((GPageItem)Pages(w)[1]).GraphicsItems, w.Field<ArrayList>("_gItems"));
			}
		}

		[Fact]
		public void CurrentPageAndThePagesAfterItAreDeleted()
		{
			using (MainWindow w = new MainWindow())
			{
				// One page plus four new ones gives five.
				for (int i = 0; i < 4; i++)
				{
					DocumentTests.Click(w, "btnPreviewNew_Click");
				}
				object[] pages = Pages(w).ToArray();
				Handler(w, "pnlPreview_MouseDown", AtPage(w, 1));
				// Removing the current page (index 1) makes the page after it current.
				DocumentTests.Click(w, "mniLayOutDeleteCurrentPage_Click");
				Assert.Equal(new[] { pages[0], pages[2], pages[3], pages[4] }, Pages(w).ToArray());
				Assert.Same(pages[2], Pages(w)[w.Field<int>("_nCurrentPage")]);
				// The current page is now pages[2] at index 1, so every page after it goes,
				// leaving two.
				DocumentTests.Click(w, "mniLayOutDeleteNextPage_Click");
				Assert.Equal(new[] { pages[0], pages[2] }, Pages(w).ToArray());
			}
		}

		[Fact]
		public void DraggingAThumbnailMovesItsPage()
		{
			using (MainWindow w = new MainWindow())
			{
				DocumentTests.Click(w, "btnPreviewNew_Click");
				DocumentTests.Click(w, "btnPreviewNew_Click");
				object[] pages = Pages(w).ToArray();
				// Page 1 is dragged over page 2 to the slot below page 3.
				int slot = ((GPageItem)pages[2]).DestRect.Y - ((GPageItem)pages[1]).DestRect.Y;
				MouseEventArgs last = AtPage(w, 2);
				// One slot below the last thumbnail, past the end of the list.
				MouseEventArgs below = new MouseEventArgs(MouseButtons.Left, 0, last.X, last.Y + slot, 0);
				// Down on page 0, moves over page 1 and then below page 2, and up there: the full
				// drag sequence.
				Handler(w, "pnlPreview_MouseDown", AtPage(w, 0));
				Handler(w, "pnlPreview_MouseMove", AtPage(w, 1));
				Handler(w, "pnlPreview_MouseMove", below);
				Handler(w, "pnlPreview_MouseUp", below);
				// The dragged page goes to the end, and the other two move up.
				Assert.Equal(new[] { pages[1], pages[2], pages[0] }, Pages(w).ToArray());
				Assert.Equal(2, w.Field<int>("_nCurrentPage"));
			}
		}

		[Fact]
		public void ClickingAThumbnailAndThePageKeysSwitchPages()
		{
			using (MainWindow w = new MainWindow())
			{
				DocumentTests.Click(w, "btnPreviewNew_Click");
				DocumentTests.Click(w, "btnPreviewNew_Click");
				Handler(w, "pnlPreview_MouseDown", AtPage(w, 0));
				Assert.Equal(0, w.Field<int>("_nCurrentPage"));
				// PageDown goes from page 0 to page 1 and loads page 1's items into _gItems.
				Handler(w, "frmMain_KeyDown", new KeyEventArgs(Keys.PageDown));
				Assert.Equal(1, w.Field<int>("_nCurrentPage"));
				Assert.Same(((GPageItem)Pages(w)[1]).GraphicsItems, w.Field<ArrayList>("_gItems"));
				Handler(w, "frmMain_KeyDown", new KeyEventArgs(Keys.PageUp));
				// The first PageUp returns to 0; the second, already on the first page, stays at
				// 0.
				Handler(w, "frmMain_KeyDown", new KeyEventArgs(Keys.PageUp));
				Assert.Equal(0, w.Field<int>("_nCurrentPage"));
			}
		}

		[Fact]
		public void ThumbnailStripDrawsEachPage()
		{
			using (MainWindow w = new MainWindow())
			{
				DocumentTests.Click(w, "btnPreviewNew_Click");
				Panel strip = w.Field<Panel>("pnlPreview");
				using (Bitmap bmp = new Bitmap(strip.Width, strip.Height))
				{
					// DrawToBitmap renders what the client area shows, so each DestRect is shifted
					// by the scroll position.
					strip.DrawToBitmap(bmp, new Rectangle(Point.Empty, bmp.Size));
					foreach (GPageItem page in Pages(w))
					{
						Rectangle rc = page.DestRect;
						rc.Offset(strip.AutoScrollPosition);
						// The thumbnail's gray frame, and its page number beside it.
						Assert.Equal(Color.Gray.ToArgb(), bmp.GetPixel(rc.X + rc.Width / 2, rc.Y).ToArgb());
						// Scans a 17 by 12 block from x 2 at the thumbnail's top row for any dark
						// pixel. For n = 40 that is x = 2 + 40 % 17 = 8 and y = rc.Y + 2.
						Assert.Contains(Enumerable.Range(0, 17 * 12), n => bmp.GetPixel(2 + n % 17, rc.Y + n / 17).GetBrightness() < 0.5f);
					}
				}
			}
		}

		[Fact]
		public void RotatedItemAndTextAreDrawnInTheThumbnail()
		{
			using (MainWindow w = new MainWindow())
			{
				GPageItem page = (GPageItem)Pages(w)[0];
				// SourceRect is the page's area in page coordinates, and DestRect is its thumbnail
				// in the strip.
				Rectangle src = page.SourceRect, rc = page.DestRect;
				GRectangle rect = new GRectangle { Location = src.Location + new Size(40, 20), Size = new SizeF(100, 40), FillColor = Color.Black };
				GText text = new GText(w.Field<Panel>("pnlView"), src.Location + new Size(200, 130));
				text.PasteString("ABCDEF", false);
				text.IsSelected = false;
				w.Field<ArrayList>("_gItems").AddRange(new GBase[] { rect, text });
				// Position & size works on the selected items, so the rectangle is selected and
				// the text is not.
				w.Field<ArrayList>("_selectedItems").Add(rect);
				// Position & size turns the rectangle by 30 degrees and draws the thumbnail again.
				Assert.Equal(1, DocumentTests.Dialogs(() => DocumentTests.Click(w, "tsbLocationSize_Click"), dlg =>
				{
					DocumentTests.Ctl<NumericUpDown>(dlg, "nudAngle").Value = 30;
					DocumentTests.Accept(dlg);
				}));
				Panel strip = w.Field<Panel>("pnlPreview");
				using (Bitmap bmp = new Bitmap(strip.Width, strip.Height))
				{
					strip.DrawToBitmap(bmp, new Rectangle(Point.Empty, bmp.Size));
					// A page point in the thumbnail: the page is fitted and centred.
					float f = Math.Min((float)rc.Width / src.Width, (float)rc.Height / src.Height);
					Func<float, float, Color> at = (x, y) => bmp.GetPixel(
						(int)(rc.X + strip.AutoScrollPosition.X + (rc.Width - src.Width * f) / 2 + (x - src.X) * f),
						(int)(rc.Y + strip.AutoScrollPosition.Y + (rc.Height - src.Height * f) / 2 + (y - src.Y) * f));
					RectangleF rf = rect.GetTransformedBound();
					// The centre of the turned rectangle's bound must be dark in the thumbnail.
					Assert.True(at(rf.X + rf.Width / 2, rf.Y + rf.Height / 2).GetBrightness() < 0.3f);
					rf = text.GetBound();
					// A 10 by 10 grid of sample points over the text's bound: any one darker than
					// 0.8 counts as drawn text.
					Assert.Contains(Enumerable.Range(0, 100), n => at(rf.X + rf.Width * (n % 10) / 10, rf.Y + rf.Height * (n / 10) / 10).GetBrightness() < 0.8f);
				}
			}
		}

		[Fact]
		public void ZoomFromTheMenuAndTheZoomBox()
		{
			using (MainWindow w = new MainWindow())
			{
				GRectangle rect = new GRectangle { Location = new PointF(10, 10), Size = new SizeF(20, 20) };
				w.Field<ArrayList>("_gItems").Add(rect);
				// Zoom 200% from the menu sets the factor, selects item 1 of the zoom box and
				// checks the menu item.
				w.Field<ToolStripMenuItem>("minViewZoom200").PerformClick();
				Assert.Equal(2f, w.Field<float>("_fZoom"));
				Assert.Equal(1, w.Field<ToolStripComboBox>("tsbComZoom").SelectedIndex);
				Assert.True(w.Field<ToolStripMenuItem>("minViewZoom200").Checked);
				// Setting SelectedIndex runs the box's handler as a user's choice would. Index 7
				// gives 0.1 and checks the 10% item.
				w.Field<ToolStripComboBox>("tsbComZoom").SelectedIndex = 7;
				Assert.Equal(0.1f, w.Field<float>("_fZoom"));
				Assert.True(w.Field<ToolStripMenuItem>("minViewZoom10").Checked);
			}
		}

		[Fact]
		public void EachToolbarIsHiddenAndShownFromTheViewMenu()
		{
			using (MainWindow w = new MainWindow())
			{
				// Each name gives a menu item mniViewTlb+name and a strip tls+name.
				foreach (string name in new[] { "Common", "Tools", "TextPro", "Layout", "Table", "Insert", "Action" })
				{
					ToolStripMenuItem item = w.Field<ToolStripMenuItem>("mniViewTlb" + name);
					ToolStrip bar = w.Field<ToolStrip>("tls" + name);
					// The first click hides the bar; the second shows it again and leaves the item
					// checked.
					item.PerformClick();
					Assert.False(bar.Visible, name);
					item.PerformClick();
					Assert.True(bar.Visible, name);
					Assert.True(item.Checked, name);
				}
			}
		}

		[Fact]
		public void RulerIsTurnedOffAndOn()
		{
			using (MainWindow w = new MainWindow())
			{
				ToolStripMenuItem item = w.Field<ToolStripMenuItem>("mniViewRuler");
				Panel client = w.Field<Panel>("pnlClient");
				item.PerformClick();
				// With the ruler off the client panel has no padding; with it on there are 36 px
				// at the left and top.
				Assert.Equal(Padding.Empty, client.Padding);
				item.PerformClick();
				Assert.Equal(new Padding(36, 36, 0, 0), client.Padding);
			}
		}

		[Fact]
		public void HelpOpensTheHelpFileOrSaysWhyNot()
		{
			// help.chm beside the executable, which is absent at first.
			string help = Path.Combine(Application.StartupPath, "help.chm");
			string path = Environment.GetEnvironmentVariable("PATH");
			using (MainWindow w = new MainWindow())
			{
				string text = null;
				// Keeps the message text, then closes the message box.
				Action<Form> read = d =>
				{
					text = PrintTests.MessageText(d);
					Answer(d, DialogResult.OK);
				};
				Assert.Equal(1, DocumentTests.Dialogs(() => DocumentTests.Click(w, "mniHelpHelp_Click"), read));
				Assert.Contains("指定的文件不存在", text);
				// A help file, but no viewer on the PATH to open it.
				try
				{
					// An empty file is enough to make the help file exist.
					File.WriteAllText(help, "");
					// PATH is set to the temp directory alone. It is process-wide, so the finally
					// block restores it and removes the file for the other tests.
					Environment.SetEnvironmentVariable("PATH", Path.GetDirectoryName(DocumentTests.TempFile("x")));
					Assert.Equal(1, DocumentTests.Dialogs(() => DocumentTests.Click(w, "mniHelpHelp_Click"), read));
					// This time the message is a different one.
					Assert.DoesNotContain("指定的文件不存在", text);
				}
				finally
				{
					Environment.SetEnvironmentVariable("PATH", path);
					File.Delete(help);
				}
			}
		}
	}
}
