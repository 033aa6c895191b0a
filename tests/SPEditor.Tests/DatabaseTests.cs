/*
 * File > Database through frmMain's handlers, on a small .csv and .xlsx made here: connect and list
 * the table and its rows, the next record pushed into a bound text, a filter leaving one row (and
 * comparing a CSV's numbers as numbers, while its codes keep their leading zeros), the bound text's
 * right-click menu, its caption in print, printing after another table is chosen, a cell pasted as
 * a barcode, disconnect, and the Office check and a broken file refusing to connect.
 * The Office keys the connect check reads are seeded into the tests' own Mono registry.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using MyGraphics;
using OfficeHosts;
using Xunit;
using static SPEditor.Tests.DocumentTests;

namespace SPEditor.Tests
{
	public class DatabaseTests
	{
		/// <summary>
		/// Writes a workbook of one sheet a table, "Sheet1", "Sheet2"..., holding the rows as text
		/// cells: the plainest Office Open XML package.
		/// </summary>
		internal static void WriteXlsx(string path, params string[][][] sheets)
		{
			const string rel = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
			const string pkg = "http://schemas.openxmlformats.org/package/2006/relationships";
			// The archive must be disposed before the workbook is read, because disposing writes
			// the zip directory and closes the file. Until the using ends, the file at path is not
			// a readable package.
			using (ZipArchive zip = new ZipArchive(File.Create(path), ZipArchiveMode.Create))
			{
				// Each entry is written with the XML declaration in front of it. Disposing the
				// StreamWriter closes the entry's stream, and in Create mode that has to happen
				// before the next CreateEntry.
				void Put(string name, string xml)
				{
					using (StreamWriter sw = new StreamWriter(zip.CreateEntry(name).Open()))
					{
						sw.Write("<?xml version=\"1.0\" encoding=\"utf-8\"?>" + xml);
					}
				}
				// names and rels grow in step, keyed by "r" plus the sheet number. So sheet n in
				// workbook.xml points through r:id rn to worksheets/sheetn.xml in the workbook's
				// relationships.
				StringBuilder names = new StringBuilder(), rels = new StringBuilder();
				for (int n = 1; n <= sheets.Length; n++)
				{
					StringBuilder sheet = new StringBuilder();
					string[][] rows = sheets[n - 1];
					for (int r = 0; r < rows.Length; r++)
					{
						sheet.Append("<row r=\"" + (r + 1) + "\">");
						for (int c = 0; c < rows[r].Length; c++)
						{
							// Every cell is an inline string, so numbers are stored as text too.
							// Column letters come from 'A' + c, which covers A to Z only; for
							// example, c = 1 in the third row (r = 2) gives "B3".
							sheet.Append("<c r=\"" + (char)('A' + c) + (r + 1) + "\" t=\"inlineStr\"><is><t>" + rows[r][c] + "</t></is></c>");
						}
						sheet.Append("</row>");
					}
					Put("xl/worksheets/sheet" + n + ".xml", "<worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData>" + sheet + "</sheetData></worksheet>");
					names.Append("<sheet name=\"Sheet" + n + "\" sheetId=\"" + n + "\" r:id=\"r" + n + "\"/>");
					rels.Append("<Relationship Id=\"r" + n + "\" Type=\"" + rel + "/worksheet\" Target=\"worksheets/sheet" + n + ".xml\"/>");
				}
				// Only the workbook part gets its own content type. Every other .xml part, the
				// worksheets included, takes the xml default.
				Put("[Content_Types].xml", "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\">"
					+ "<Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/>"
					+ "<Default Extension=\"xml\" ContentType=\"application/xml\"/>"
					+ "<Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/></Types>");
				// The package's root relationship leads to xl/workbook.xml. The workbook's own
				// relationships are then resolved relative to xl/, which is why their targets
				// start at worksheets/.
				Put("_rels/.rels", "<Relationships xmlns=\"" + pkg + "\"><Relationship Id=\"r1\" Type=\"" + rel + "/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>");
				Put("xl/workbook.xml", "<workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"" + rel + "\">"
					+ "<sheets>" + names + "</sheets></workbook>");
				Put("xl/_rels/workbook.xml.rels", "<Relationships xmlns=\"" + pkg + "\">" + rels + "</Relationships>");
			}
		}

		/// <summary>
		/// The file has a header and two records. The second name is quoted because it holds a
		/// comma, and the tests expect it back whole as "梨,大". Each call makes a fresh temp folder.
		/// </summary>
		private static string Csv()
		{
			string path = TempFile("货品.csv");
			File.WriteAllText(path, "名称,数量\n苹果,3\n\"梨,大\",5\n", new UTF8Encoding(false));
			return path;
		}

		/// <summary> File > Database > Connect on the file, with the Office keys in place. </summary>
		private static MainWindow Connect(string path)
		{
			MainWindow w = new MainWindow();
			// The keys are seeded before the click so the connect handler's Office check passes.
			// The file name is preset so that accepting the file dialog opens this file.
			OfficeRegistry.Seed();
			w.Field<OpenFileDialog>("openDataBase").FileName = path;
			Dialogs(() => Click(w, "mniFileDbConnect_Click"), Accept);
			return w;
		}

		private static DataGridView Grid(MainWindow w)
		{
			return w.Field<DataGridView>("dgvData");
		}

		/// <summary> The data toolbar's filter, set to field op value. </summary>
		private static void Filter(MainWindow w, string field, string op, string value)
		{
			// The dialog's combos are set by item, so the field name and the operator must match
			// the strings they list exactly.
			Dialogs(() => Click(w, "tsbDbFilter_Click"), dlg =>
			{
				Ctl<ComboBox>(dlg, "cmbField").SelectedItem = field;
				Ctl<ComboBox>(dlg, "cmbOperator").SelectedItem = op;
				Ctl<TextBox>(dlg, "tbxValue").Text = value;
				Accept(dlg);
			});
		}

		[Fact]
		public void CsvConnectsAsItsOneTable()
		{
			using (MainWindow w = Connect(Csv()))
			{
				Assert.Equal("货品.csv", w.Field<ToolStripTextBox>("ttbDbName").Text);
				DataTable table = Assert.IsType<DataTable>(Grid(w).DataSource);
				// The CSV's header row becomes the column names and is not counted as a record.
				Assert.Equal(new[] { "名称", "数量" }, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
				Assert.Equal(2, table.Rows.Count);
				Assert.Equal("梨,大", table.Rows[1][0]);
				// Connect stays disabled while a source is connected.
				Assert.False(w.Field<ToolStripMenuItem>("mniFileDbConnect").Enabled);
			}
		}

		[Fact]
		public void WorkbookListsItsSheetsAndFillsTheGrid()
		{
			string path = TempFile("货品.xlsx");
			WriteXlsx(path, new[] { new[] { "名称", "数量" }, new[] { "苹果", "3" }, new[] { "梨", "5" } });
			using (MainWindow w = Connect(path))
			{
				Assert.Equal(new object[] { "Sheet1" }, w.Field<ListBox>("lsbDbTable").Items.Cast<object>());
				DataTable table = Assert.IsType<DataTable>(Grid(w).DataSource);
				// Three sheet rows give two records, because the first row is the header.
				Assert.Equal(2, table.Rows.Count);
				Assert.Equal("梨", table.Rows[1]["名称"]);
			}
		}

		[Fact]
		public void NextRecordChangesTheBoundText()
		{
			using (MainWindow w = Connect(Csv()))
			{
				// The DataGridView indexer takes the column first, so [0, 0] is 苹果 in the first
				// record. The bound text is built from the current cell.
				Grid(w).CurrentCell = Grid(w)[0, 0];
				Click(w, "popDbText_Click");
				GDbText text = w.Field<ArrayList>("_gItems").OfType<GDbText>().Single();
				Assert.Equal("苹果", text.Items[0].Text);
				// After Next, the text's items show the second record: "梨,大" and its quantity 5.
				Click(w, "tsbDbNext_Click");
				Assert.Equal("梨,大", text.Items[0].Text);
				Assert.Equal("5", text.Items[1].Text);
			}
		}

		[Fact]
		public void FilterLeavesTheMatchingRow()
		{
			using (MainWindow w = Connect(Csv()))
			{
				Filter(w, "数量", "=", "5");
				// Once a filter is set, the grid shows a DataView rather than the table itself.
				DataView view = Assert.IsType<DataView>(Grid(w).DataSource);
				Assert.Equal("梨,大", Assert.Single(view.Cast<DataRowView>())["名称"]);
			}
		}

		[Fact]
		public void CsvNumbersFilterAsNumbers()
		{
			string path = TempFile("数.csv");
			// The 桃 record leaves its code and quantity empty. Compared as numbers, 7 and 12 pass
			// "> 6". Compared as text, "12" would fail, because '1' sorts before '6'. The empty
			// record drops out.
			File.WriteAllText(path, "名称,编号,数量\n苹果,00123,7\n梨,04567,12\n桃,,\n");
			using (MainWindow w = Connect(path))
			{
				Filter(w, "数量", ">", "6");
				DataView view = Assert.IsType<DataView>(Grid(w).DataSource);
				Assert.Equal(new object[] { "苹果", "梨" }, view.Cast<DataRowView>().Select(r => r["名称"]));
				// A column of codes with leading zeros keeps them.
				Assert.Equal(new object[] { "00123", "04567" }, view.Cast<DataRowView>().Select(r => r["编号"]));
			}
		}

		[Fact]
		public void RightClickOnBoundTextShowsItsMenu()
		{
			using (MainWindow w = Connect(Csv()))
			{
				Grid(w).CurrentCell = Grid(w)[0, 0];
				Click(w, "popDbText_Click");
				RectangleF bound = w.Field<ArrayList>("_gItems").OfType<GDbText>().Single().GetBound();
				// The right press lands at the centre of the text's bound, truncated to int. For
				// example, X 10 with width 40 gives 30.
				MouseEventArgs e = new MouseEventArgs(MouseButtons.Right, 1, (int)(bound.X + bound.Width / 2), (int)(bound.Y + bound.Height / 2), 0);
				// OnMouseDown is protected, so it is called through reflection on the view panel
				// to stand for a real right click.
				typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(w.Field<Control>("pnlView"), new object[] { e });
				ContextMenuStrip menu = w.Field<ContextMenuStrip>("popDbEdit");
				Assert.True(menu.Visible);
				// The menu is closed so it is not left open when the window is disposed.
				menu.Close();
			}
		}

		[Fact]
		public void CaptionsArePrintedAsShown()
		{
			using (MainWindow w = Connect(Csv()))
			{
				Grid(w).CurrentCell = Grid(w)[0, 0];
				Click(w, "popDbText_Click");
				w.Field<ToolStripComboBox>("tsbDbCaptionCmb").SelectedIndex = 1;
				// These bytes are printed while the text is still linked to the table.
				byte[] bound = PrintTests.Print(w);
				// Unlinked, the text prints as the page shows it ("名称：苹果"), once a record.
				Dialogs(() => Click(w, "mniFileDbDisconnect_Click"), dlg => dlg.DialogResult = DialogResult.Yes);
				// Only the first half of the linked output is compared, against the same number of
				// bytes from the print made after disconnect.
				Assert.Equal(PrintTests.Print(w).Take(bound.Length / 2), bound.Take(bound.Length / 2));
			}
		}

		[Fact]
		public void PrintingAfterAnotherTableIsChosenTakesItsRows()
		{
			string path = TempFile("货品.xlsx");
			// Sheet1 holds two names and Sheet2 holds three quantities, each under a one-column
			// header.
			WriteXlsx(path, new[] { new[] { "名称" }, new[] { "苹果" }, new[] { "梨" } }, new[] { new[] { "数量" }, new[] { "3" }, new[] { "5" }, new[] { "7" } });
			using (MainWindow w = Connect(path))
			{
				PrintTests.FillFirstPage(w);
				Filter(w, "名称", "=", "苹果");
				// The filter leaves one record, so this length is the output for one record. The
				// later checks rely on output growing by that much per record.
				int page = PrintTests.Print(w).Length;
				// Another table in the list, then File > Database > Change to the CSV.
				Dialogs(() => w.Field<ListBox>("lsbDbTable").SelectedIndex = 1, dlg => dlg.DialogResult = DialogResult.Yes);
				// Sheet2's three records print three times as much, so the earlier filter on
				// Sheet1 does not carry over.
				Assert.Equal(3 * page, PrintTests.Print(w).Length);
				Filter(w, "数量", "=", "5");
				w.Field<OpenFileDialog>("openDataBase").FileName = Csv();
				// The question is answered Yes, then the file dialog is accepted. The CSV's two
				// records print twice the single length, so the quantity filter set on Sheet2 is
				// not applied to it.
				Dialogs(() => Click(w, "mniFileDbOpen_Click"), dlg => dlg.DialogResult = DialogResult.Yes, Accept);
				Assert.Equal(2 * page, PrintTests.Print(w).Length);
			}
		}

		[Fact]
		public void CellPastedAsBarcode()
		{
			using (MainWindow w = Connect(Csv()))
			{
				// Column 1 of record 1 is the quantity 5 of "梨,大", and the barcode keeps that
				// column index.
				Grid(w).CurrentCell = Grid(w)[1, 1];
				Click(w, "popDbBarcode_Click");
				GDbBarcode barcode = w.Field<ArrayList>("_gItems").OfType<GDbBarcode>().Single();
				Assert.Equal("5", barcode.Text);
				Assert.Equal(1, barcode.ColumnIndex);
			}
		}

		[Fact]
		public void DisconnectUnbindsTheItems()
		{
			using (MainWindow w = Connect(Csv()))
			{
				Grid(w).CurrentCell = Grid(w)[0, 0];
				Click(w, "popDbText_Click");
				// Disconnect asks first, and the answer Yes lets it go ahead.
				Dialogs(() => Click(w, "mniFileDbDisconnect_Click"), dlg => dlg.DialogResult = DialogResult.Yes);
				Assert.False(w.Field<ArrayList>("_gItems").OfType<GDbText>().Single().IsConnected);
				Assert.True(w.Field<ToolStripMenuItem>("mniFileDbConnect").Enabled);
				// The data panel is collapsed again, as it is before any connection.
				Assert.True(w.Field<SplitContainer>("splView").Panel2Collapsed);
			}
		}

		[Fact]
		public void WithoutOfficeKeysConnectStopsAtTheMessage()
		{
			using (MainWindow w = new MainWindow())
			{
				OfficeRegistry.Seed();
				// Deleting this key after seeding makes the Office check fail. The finally seeds
				// again so that later tests find the keys.
				Registry.ClassesRoot.DeleteSubKeyTree("Excel.Application");
				try
				{
					Form shown = null;
					// Exactly one dialog comes, and its type name lacks "DialogForm". The handler
					// stops at its message, and Connect stays enabled.
					Assert.Equal(1, Dialogs(() => Click(w, "mniFileDbConnect_Click"), dlg => { shown = dlg; dlg.DialogResult = DialogResult.OK; }));
					Assert.DoesNotContain("DialogForm", shown.GetType().Name);
					Assert.True(w.Field<ToolStripMenuItem>("mniFileDbConnect").Enabled);
				}
				finally
				{
					OfficeRegistry.Seed();
				}
			}
		}

		[Fact]
		public void BrokenWorkbookDoesNotConnect()
		{
			string path = TempFile("坏.xlsx");
			// The file has the .xlsx extension but holds plain text, so opening it as a source
			// fails.
			File.WriteAllText(path, "not a workbook");
			using (MainWindow w = new MainWindow())
			{
				OfficeRegistry.Seed();
				w.Field<OpenFileDialog>("openDataBase").FileName = path;
				// The file dialog, then the message that the source can't be opened.
				Assert.Equal(2, Dialogs(() => Click(w, "mniFileDbConnect_Click"), Accept, dlg => dlg.DialogResult = DialogResult.OK));
				Assert.True(w.Field<ToolStripMenuItem>("mniFileDbConnect").Enabled);
				Assert.True(w.Field<SplitContainer>("splView").Panel2Collapsed);
			}
		}
	}
}
