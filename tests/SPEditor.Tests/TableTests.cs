/*
 * The table jobs, driven through the main window: Table > Insert Table with its dialog answered,
 * characters typed into the cells on the canvas and undone, rows and columns inserted and deleted,
 * cells merged and split, the alignment, shading, place and column width set (a rule dragged),
 * and a table saved and opened again.
 */
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MyGraphics;
using SP_Editor;
using Xunit;

namespace SPEditor.Tests
{
	public class TableTests
	{
		private static GTable InsertTable(MainWindow w)
		{
			Assert.Equal(1, DocumentTests.Dialogs(() => DocumentTests.Click(w, "mniTableInsTable_Click"), dlg =>
			{
				DocumentTests.Ctl<NumericUpDown>(dlg, "nudRows").Value = 2;
				DocumentTests.Ctl<NumericUpDown>(dlg, "nudColumns").Value = 3;
				DocumentTests.Accept(dlg);
			}));
			return w.Field<GTable>("_curGTable");
		}

		[Fact]
		public void TableIsInsertedAndTypedInto()
		{
			using (MainWindow w = new MainWindow())
			{
				GTable table = InsertTable(w);
				Assert.Contains(table, w.Field<ArrayList>("_gItems").Cast<object>());
				// The dialog answer at the top of the class asked for 2 rows and 3 columns, so the
				// new table holds 2 × 3 = 6 cells in LSCell.
				Assert.Equal(6, table.LSCell.Count);
				// Tab goes on to the next cell.
				TextTests.Type(w, "AB\tC");
				Assert.Equal("AB", table.LSCell[0].Text.ToString());
				Assert.Equal("C", table.LSCell[1].Text.ToString());
				// Esc ends the table edit, and the window then holds no current table.
				TextTests.Type(w, "\x1b");
				Assert.Null(w.Field<GTable>("_curGTable"));
			}
		}

		[Fact]
		public void RowIsInsertedAndDeleted()
		{
			using (MainWindow w = new MainWindow())
			{
				GTable table = InsertTable(w);
				TextTests.Type(w, "A\tB");
				DocumentTests.Click(w, "mniTableInsRow_Click");
				// A row inserted at the caret's row gives 3 × 3 = 9 cells, and B moving from index
				// 1 to index 4 shows the new row went in above it.
				Assert.Equal(9, table.LSCell.Count);
				Assert.Equal("B", table.LSCell[4].Text.ToString());
				DocumentTests.Click(w, "mniTableDelRow_Click");
				// Deleting the caret's row returns the table to 6 cells, with A and B back at the
				// front.
				Assert.Equal(new[] { "A", "B", "", "", "", "" }, table.LSCell.Select(c => c.Text.ToString()));
				DocumentTests.Click(w, "mniTableDelColumn_Click");
				// Deleting the caret's column (B's, the second) leaves 2 × 2 = 4 cells, so only A
				// keeps its text.
				Assert.Equal(new[] { "A", "", "", "" }, table.LSCell.Select(c => c.Text.ToString()));
			}
		}

		[Fact]
		public void TypingIsUndoneAcrossCells()
		{
			using (MainWindow w = new MainWindow())
			{
				GTable table = InsertTable(w);
				TextTests.Type(w, "AB\tC");
				DocumentTests.Click(w, "mniEditUndo_Click");
				// Each typed character is its own undo step: the first undo takes the C from cell
				// 1 and the second takes the B from cell 0.
				Assert.Equal("", table.LSCell[1].Text.ToString());
				DocumentTests.Click(w, "mniEditUndo_Click");
				Assert.Equal("A", table.LSCell[0].Text.ToString());
				DocumentTests.Click(w, "mniEditRedo_Click");
				Assert.Equal("AB", table.LSCell[0].Text.ToString());
				// Redo stays enabled because the step that typed C can still be redone.
				Assert.True(w.Field<ToolStripMenuItem>("mniEditRedo").Enabled);
			}
		}

		[Fact]
		public void DeletedTableComesBackWithUndo()
		{
			using (MainWindow w = new MainWindow())
			{
				InsertTable(w);
				DocumentTests.Click(w, "mniTableDelTable_Click");
				Assert.Empty(w.Field<ArrayList>("_gItems"));
				DocumentTests.Click(w, "mniEditUndo_Click");
				// Undo puts the deleted table back as the page's single item, and redo takes it
				// out again.
				Assert.IsType<GTable>(Assert.Single(w.Field<ArrayList>("_gItems")));
				DocumentTests.Click(w, "mniEditRedo_Click");
				Assert.Empty(w.Field<ArrayList>("_gItems"));
			}
		}

		[Fact]
		public void AlignmentPlacesTheCellText()
		{
			using (MainWindow w = new MainWindow())
			{
				GTable table = InsertTable(w);
				TextTests.Type(w, "A");
				// GetBound covers the whole table, so with three columns and two rows, Width / 6
				// and Height / 4 point to the middle of the first cell.
				RectangleF cell = table.GetBound();
				typeof(frmMain).GetMethod("TableAlignButton_Click", BindingFlags.NonPublic | BindingFlags.Instance)
					.Invoke(w.Form, new object[] { w.Field<ToolStripMenuItem>("tsmTableAlignBottomRight"), System.EventArgs.Empty });
				Assert.Equal(TableTextAlign.BottomRight, table.GetTextAlign());
				RectangleF text = table.LSCell[0].Text.GetBound();
				// Bottom-right text in the first cell must start right of that cell's centre and
				// below it.
				Assert.True(text.Left > cell.Left + cell.Width / 6, "right");
				Assert.True(text.Top > cell.Top + cell.Height / 4, "bottom");
				// Only the current cell changes its alignment; cell 1 keeps CenterLeft.
				Assert.Equal(TableTextAlign.CenterLeft, table.LSCell[1].Align);

				// The alignment menu follows the cell: the next one's, then the first's again.
				typeof(frmMain).GetMethod("TableAlignButton_Click", BindingFlags.NonPublic | BindingFlags.Instance)
					.Invoke(w.Form, new object[] { w.Field<ToolStripMenuItem>("tsmTableAlignCenterCenter"), System.EventArgs.Empty });
				// The caret is still in cell 0, which was just set to CenterCenter; Tab moves it
				// to cell 1, whose CenterLeft the menu then shows.
				TextTests.Type(w, "\t");
				Assert.True(w.Field<ToolStripMenuItem>("tsmTableAlignCenterLeft").Checked);
				// A click at the first cell's centre takes the caret back there, and the menu
				// shows CenterCenter again.
				Mouse(w, "MouseDown", cell.Left + cell.Width / 6, cell.Top + cell.Height / 4);
				Mouse(w, "MouseUp", cell.Left + cell.Width / 6, cell.Top + cell.Height / 4);
				Assert.True(w.Field<ToolStripMenuItem>("tsmTableAlignCenterCenter").Checked);
			}
		}

		[Fact]
		public void SavedTableComesBack()
		{
			string path = DocumentTests.TempFile("表格.sps");
			using (MainWindow w = new MainWindow())
			{
				InsertTable(w);
				TextTests.Type(w, "A\tB\x1b");
				w.Field<SaveFileDialog>("saveFileDialog").FileName = path;
				Assert.Equal(1, DocumentTests.Dialogs(() => DocumentTests.Click(w, "mniFileSaveAs_Click"), DocumentTests.Accept));
				// Releases the stream the window kept on the saved file before a second window
				// opens the same path.
				w.Field<System.IO.FileStream>("_fsCurrentFile").Close();
			}
			using (MainWindow w = new MainWindow())
			{
				w.Field<OpenFileDialog>("openFileDialog").FileName = path;
				Assert.Equal(1, DocumentTests.Dialogs(() => DocumentTests.Click(w, "mniFileOpen_Click"), DocumentTests.Accept));
				GTable table = Assert.IsType<GTable>(Assert.Single(w.Field<ArrayList>("_gItems")));
				Assert.Equal(new[] { "A", "B", "", "", "", "" }, table.LSCell.Select(c => c.Text.ToString()));
				MainWindow.Pump();
			}
		}

		private static void Mouse(MainWindow w, string name, float x, float y)
		{
			Control view = w.Field<Control>("pnlView");
			float zoom = w.Field<float>("_fZoom");
			Point pt = ((ScrollableControl)view).AutoScrollPosition;
			// Page coordinates become view pixels: scaled by the zoom and shifted by
			// AutoScrollPosition, which is zero or negative once scrolled. For example, zoom 2, x
			// 50 and scroll -30 give 70. The click count is 2 only for a double click.
			MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, name == "MouseDoubleClick" ? 2 : 1, (int)(x * zoom) + pt.X, (int)(y * zoom) + pt.Y, 0);
			// Invoking the protected On handler through reflection runs the canvas's own mouse
			// code without a real window message.
			typeof(Control).GetMethod("On" + name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view, new object[] { e });
		}

		/// <summary> A press at x0, a move to x1 and a release there, all at height y. </summary>
		private static void Drag(MainWindow w, float x0, float x1, float y)
		{
			Mouse(w, "MouseDown", x0, y);
			Mouse(w, "MouseMove", x1, y);
			Mouse(w, "MouseUp", x1, y);
		}

		[Fact]
		public void CellsAreMergedAndSplit()
		{
			using (MainWindow w = new MainWindow())
			{
				GTable table = InsertTable(w);
				TextTests.Type(w, "A\tB");
				// A drag from the first cell to the second selects both.
				RectangleF rf = table.GetBound();
				// With three equal columns, Width / 2 is the middle of the second column, so the
				// drag spans the first two cells of the first row.
				Drag(w, rf.Left + rf.Width / 6, rf.Left + rf.Width / 2, rf.Top + rf.Height / 4);
				Assert.True(table.CellsCanBeUnited());
				DocumentTests.Click(w, "mniTableUniteCells_Click");
				Assert.True(table.HasUnitedCells);
				// Merging joins the two cells' texts with a line break and leaves one cell that
				// spans both columns.
				Assert.Equal("A\nB", table.LSCell[0].Text.ToString());
				Assert.Equal(2, table.LSCell[0].ColumnSpan);
				DocumentTests.Click(w, "mniTableSplitCell_Click");
				Assert.False(table.HasUnitedCells);
			}
		}

		[Fact]
		public void SelectedCellsAreFormattedFromTheTextToolbar()
		{
			using (MainWindow w = new MainWindow())
			{
				GTable table = InsertTable(w);
				TextTests.Type(w, "A\tB\tC");
				RectangleF rf = table.GetBound();
				Drag(w, rf.Left + rf.Width / 6, rf.Left + rf.Width / 2, rf.Top + rf.Height / 4);
				// Checking the button is enough to apply bold to the selected cells; C, in the
				// third cell outside the drag, stays regular.
				w.Field<ToolStripButton>("tsbTextBold").Checked = true;
				Assert.True(table.LSCell[0].Text.CurrentFont.Bold);
				Assert.True(table.LSCell[1].Text.CurrentFont.Bold);
				Assert.False(table.LSCell[2].Text.CurrentFont.Bold);
			}
		}

		[Fact]
		public void CellTextIsCutAndPastedIntoAnotherCell()
		{
			using (MainWindow w = new MainWindow())
			{
				GTable table = InsertTable(w);
				TextTests.Type(w, "AB");
				RectangleF rf = table.LSCell[0].Text.GetBound();
				// A double click just inside the text's left edge selects the word "AB", which Cut
				// then removes from cell 0.
				Mouse(w, "MouseDoubleClick", rf.Left + 2, rf.Top + rf.Height / 2);
				DocumentTests.Click(w, "mniEditCut_Click");
				Assert.Equal("", table.LSCell[0].Text.ToString());
				// Tab moves to cell 1 before pasting.
				TextTests.Type(w, "\t");
				DocumentTests.Click(w, "mniEditPaste_Click");
				Assert.Equal("AB", table.LSCell[1].Text.ToString());
			}
		}

		[Fact]
		public void ReplaceAllReachesTheCells()
		{
			using (MainWindow w = new MainWindow())
			{
				GTable table = InsertTable(w);
				// Esc ends the table edit before Replace opens.
				TextTests.Type(w, "cat\tcat and Cat\x1b");
				DocumentTests.Click(w, "mniEditReplace_Click");
				frmFindReplace ffr = w.Field<frmFindReplace>("ffr");
				try
				{
					DocumentTests.Ctl<TextBox>(ffr, "tbxReplaceFind").Text = "cat";
					DocumentTests.Ctl<TextBox>(ffr, "tbxReplaceReplace").Text = "dog";
					// With this box checked, matching keeps case, so "Cat" stays unreplaced.
					DocumentTests.Ctl<CheckBox>(ffr, "chkReplaceUL").Checked = true;
					// The box that follows Replace All is answered with OK.
					Assert.Equal(1, DocumentTests.Dialogs(() => DocumentTests.Ctl<Button>(ffr, "btnReplaceAll").PerformClick(), dlg => dlg.DialogResult = DialogResult.OK));
				}
				finally
				{
					ffr.Close();
				}
				Assert.Equal("dog", table.LSCell[0].Text.ToString());
				Assert.Equal("dog and Cat", table.LSCell[1].Text.ToString());
			}
		}

		[Fact]
		public void FindOverTheWholeDocumentReachesTheCells()
		{
			using (MainWindow w = new MainWindow())
			{
				GTable table = InsertTable(w);
				// The leading Tab puts "cat" in the second cell, and the first stays empty.
				TextTests.Type(w, "\tcat\x1b");
				DocumentTests.Click(w, "mniEditFind_Click");
				frmFindReplace ffr = w.Field<frmFindReplace>("ffr");
				try
				{
					DocumentTests.Ctl<TextBox>(ffr, "tbxFindFind").Text = "cat";
					DocumentTests.Ctl<ComboBox>(ffr, "cmbFindRange").SelectedIndex = 1;
					Assert.Equal(0, DocumentTests.Dialogs(() => DocumentTests.Ctl<Button>(ffr, "btnFind").PerformClick()));
					// Finding the match selects the table that holds it.
					Assert.True(table.IsSelected);
				}
				finally
				{
					ffr.Close();
				}
			}
		}

		/// <summary> File > Export as a grid: a cell of two lines ends at its line break, and rows still end after every third cell. </summary>
		[Fact]
		public void ExportedGridEndsARowAfterEveryThirdCell()
		{
			string path = DocumentTests.TempFile("表格.spf");
			using (MainWindow w = new MainWindow())
			{
				InsertTable(w);
				// '\r' is Enter, so cell 0 holds two lines, A and B, and C goes into cell 1.
				TextTests.Type(w, "A\rB\tC\x1b");
				Assert.Equal(2, DocumentTests.Dialogs(() => DocumentTests.Click(w, "mniFileExport_Click"), dlg =>
				{
					DocumentTests.Ctl<RadioButton>(dlg, "rdoGrid").Checked = true;
					DocumentTests.Ctl<TextBox>(dlg, "tbxPath").Text = path;
					// BeginInvoke posts the OK click, so it runs from the dialog's message loop
					// after this handler returns. A second, later box is answered with OK.
					dlg.BeginInvoke(new System.Action(DocumentTests.Ctl<Button>(dlg, "btnOK").PerformClick));
				}, dlg => dlg.DialogResult = DialogResult.OK));
			}
			// BitConverter.ToString writes each byte as two upper-case hex digits joined by
			// dashes, so the file's bytes can be searched as a string.
			string bytes = System.BitConverter.ToString(System.IO.File.ReadAllBytes(path));
			Assert.Contains("08-41-08-43-08-0A-08-08-08-0A", bytes);
		}

		[Fact]
		public void ShadingAndPlaceComeFromTheirDialogs()
		{
			using (MainWindow w = new MainWindow())
			{
				GTable table = InsertTable(w);
				Assert.Equal(1, DocumentTests.Dialogs(() => DocumentTests.Click(w, "mniTableBS_Click"), dlg =>
				{
					// Shading index 3 gives the forward-diagonal hatch, and it is applied only to
					// the current first cell; cell 1 keeps -1.
					DocumentTests.Ctl<ComboBox>(dlg, "cmbShading").SelectedIndex = 3;
					DocumentTests.Accept(dlg);
				}));
				Assert.Equal((int)WndAPI.HatchStyles.HS_FDIAGONAL, table.LSCell[0].Shading);
				Assert.Equal(-1, table.LSCell[1].Shading);
				// Table > Properties: the place is counted from the page origin.
				PointF origin = table.GetLocation();
				Assert.Equal(1, DocumentTests.Dialogs(() => DocumentTests.Click(w, "mniTableAttribute_Click"), dlg =>
				{
					NumericUpDown x = DocumentTests.Ctl<NumericUpDown>(dlg, "nudX");
					// The place box shows 1 for the table's current place; setting it to 11 moves
					// the table 11 - 1 = 10 to the right.
					Assert.Equal(1m, x.Value);
					x.Value = 11;
					DocumentTests.Accept(dlg);
				}));
				Assert.Equal(origin.X + 10, table.GetLocation().X);
			}
		}

		[Fact]
		public void ColumnWidthIsSpecifiedOrDragged()
		{
			using (MainWindow w = new MainWindow())
			{
				GTable table = InsertTable(w);
				RectangleF rf = table.GetBound();
				Assert.Equal(1, DocumentTests.Dialogs(() => DocumentTests.Click(w, "mniTableCWSpecify_Click"), dlg =>
				{
					DocumentTests.Ctl<NumericUpDown>(dlg, "nudValue").Value = 50;
					DocumentTests.Accept(dlg);
				}));
				// The column width comes back in the Height of the size that GetColumnWidth
				// returns.
				Assert.Equal(50f, table.GetColumnWidth().Height);
				// The other two columns keep their widths. For example, a 300-wide table becomes
				// 300 × 2 / 3 + 50 = 250 wide, checked to one decimal place.
				Assert.Equal(rf.Width * 2 / 3 + 50, table.GetBound().Width, 1);
				// The rule after the first column, dragged 20 to the right, widens it.
				Drag(w, rf.Left + 50, rf.Left + 70, rf.Top + rf.Height / 4);
				Assert.Equal(70f, table.GetColumnWidth().Height, 0);
			}
		}
	}
}
