/*
 * The Office and WPS jobs through frmMain's handlers, with the Office/WPS keys seeded into the
 * tests' own Mono registry: a workbook's cells imported as text items over the pages and as one
 * table, a WPS .et file's cells imported and an unreadable one refused with the dialog's message, a
 * new Word object inserted, its text edited, selected by a click and edited again in place, and
 * Insert > Object stopping at its message when Word's key is absent.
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
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using OfficeHosts;
using Xunit;
using static SPEditor.Tests.DocumentTests;

namespace SPEditor.Tests
{
	public class ImportTests
	{
		private static MainWindow Open()
		{
			MainWindow w = new MainWindow();
			OfficeRegistry.Seed();
			return w;
		}

		private static string TextOf(GText text)
		{
			return string.Join("\n", text.paragraphitem.Select(p => p.ToString()));
		}

		[Fact]
		public void WorkbookCellsBecomeTextItemsOverThePages()
		{
			string path = TempFile("标签.xlsx");
			DatabaseTests.WriteXlsx(path, new[] { new[] { "甲", "乙", "丙" }, new[] { "丁", "戊", "己" } });
			using (MainWindow w = Open())
			{
				w.Field<OpenFileDialog>("openExcelFile").FileName = path;
				Assert.Equal(2, Dialogs(() => Click(w, "mniFileImport_Click"), Accept, dlg => Ctl<Button>(dlg, "btnOK").PerformClick()));
				ArrayList pages = w.Field<ArrayList>("_pageItems");
				Assert.Equal(new[] { "甲", "乙", "丙", "丁", "戊", "己" },
					pages.Cast<GPageItem>().Select(p => TextOf(Assert.IsType<GText>(Assert.Single(p.GraphicsItems)))));
			}
		}

		[Fact]
		public void WorkbookImportedAsOneTableOfItsCells()
		{
			string path = TempFile("表.xlsx");
			DatabaseTests.WriteXlsx(path, new[] { new[] { "甲", "乙", "丙" }, new[] { "丁", "戊", "己" } });
			using (MainWindow w = Open())
			{
				w.Field<OpenFileDialog>("openExcelFile").FileName = path;
				Dialogs(() => Click(w, "mniFileImport_Click"), Accept, dlg =>
				{
					Ctl<RadioButton>(dlg, "rdoTable").Checked = true;
					Ctl<Button>(dlg, "btnOK").PerformClick();
				});
				GTable table = Assert.IsType<GTable>(Assert.Single(((GPageItem)Assert.Single(w.Field<ArrayList>("_pageItems"))).GraphicsItems));
				Assert.Equal(new[] { "甲", "乙", "丙", "丁", "戊", "己" }, table.LSCell.Select(c => TextOf(c.Text)));
			}
		}

		[Fact]
		public void EtFileCellsBecomeTextItems()
		{
			// WPS writes .et as an Excel 97 (BIFF8) workbook.
			string path = TempFile("表格.et");
			HSSFWorkbook book = new HSSFWorkbook();
			IRow row = book.CreateSheet("表").CreateRow(0);
			row.CreateCell(0).SetCellValue("甲");
			row.CreateCell(1).SetCellValue("乙");
			using (FileStream fs = File.Create(path))
			{
				book.Write(fs);
			}
			using (MainWindow w = Open())
			{
				w.Field<OpenFileDialog>("openETFile").FileName = path;
				Dialogs(() => Click(w, "mniFileImportET_Click"), Accept, dlg => Ctl<Button>(dlg, "btnOK").PerformClick());
				Assert.Equal(new[] { "甲", "乙" },
					w.Field<ArrayList>("_pageItems").Cast<GPageItem>().Select(p => TextOf(Assert.IsType<GText>(Assert.Single(p.GraphicsItems)))));
			}
		}

		[Fact]
		public void UnreadableEtFileIsRefusedWithTheDialogsMessage()
		{
			string path = TempFile("表格.et");
			File.WriteAllBytes(path, new byte[] { 1, 2, 3 });
			using (MainWindow w = Open())
			{
				w.Field<OpenFileDialog>("openETFile").FileName = path;
				Form message = null;
				Dialogs(() => Click(w, "mniFileImportET_Click"), Accept, dlg => { message = dlg; dlg.DialogResult = DialogResult.OK; });
				Assert.DoesNotContain("frmImport", message.GetType().Name);
				Assert.Empty(((GPageItem)Assert.Single(w.Field<ArrayList>("_pageItems"))).GraphicsItems);
			}
		}

		[Fact]
		public void NewWordObjectIsInsertedAndEdited()
		{
			using (MainWindow w = Open())
			{
				// Insert > Object, "新建", Word.
				Dialogs(() => Click(w, "mniInsertObject_Click"), Accept);
				GWord word = w.Field<ArrayList>("_gItems").OfType<GWord>().Single();
				RichTextBox box = w.Field<RichTextBox>("exRichTextBox");
				Assert.True(box.Visible);
				box.Text = "你好，标签";
				w.Field<Control>("pnlView").Focus();
				MainWindow.Pump();
				Assert.False(box.Visible);
				// The item draws the text it took back from the box (the document's last paragraph mark aside).
				string drawn = (string)typeof(GWord).GetField("_strText", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(word);
				Assert.Equal("你好，标签", drawn.TrimEnd('\n'));
			}
		}

		[Fact]
		public void WordObjectIsSelectedByAClickAndEditedAgainOnIt()
		{
			using (MainWindow w = Open())
			{
				Dialogs(() => Click(w, "mniInsertObject_Click"), Accept);
				GWord word = w.Field<ArrayList>("_gItems").OfType<GWord>().Single();
				RichTextBox box = w.Field<RichTextBox>("exRichTextBox");
				Control view = w.Field<Control>("pnlView");
				// A click on the item ends its edit and selects it; a double-click there edits it again.
				Point pt = Point.Round(word.Location) + new Size(5, 5);
				foreach (string name in new[] { "OnMouseDown", "OnMouseUp", "OnMouseDoubleClick" })
				{
					typeof(Control).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance)
						.Invoke(view, new object[] { new MouseEventArgs(MouseButtons.Left, 1, pt.X, pt.Y, 0) });
					MainWindow.Pump();
				}
				Assert.Same(word, Assert.Single(w.Field<ArrayList>("_selectedItems")));
				Assert.True(box.Visible && box.Focused);
				Assert.Equal(view.PointToScreen(Point.Round(word.Location)), box.Parent.PointToScreen(box.Location));
			}
		}

		[Fact]
		public void WithoutWordInsertObjectStopsAtTheMessage()
		{
			using (MainWindow w = Open())
			{
				Registry.ClassesRoot.DeleteSubKeyTree("Word.Application");
				try
				{
					Form message = null;
					Assert.Equal(1, Dialogs(() => Click(w, "mniInsertObject_Click"), dlg => { message = dlg; dlg.DialogResult = DialogResult.OK; }));
					Assert.IsNotType<SP_Editor.frmInsertObject>(message);
					Assert.Empty(w.Field<ArrayList>("_gItems"));
				}
				finally
				{
					OfficeRegistry.Seed();
				}
			}
		}
	}
}
