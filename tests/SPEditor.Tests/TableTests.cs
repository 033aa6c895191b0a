/*
 * The table jobs, driven through the main window: Table > Insert Table with its dialog answered,
 * characters typed into the cells on the canvas, rows and columns inserted and deleted, cells
 * merged and split, shading, place and row height set in their dialogs.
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
		private static void Type(MainWindow w, string s)
		{
			MethodInfo press = typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance);
			foreach (char c in s)
			{
				press.Invoke(w.Field<Control>("pnlView"), new object[] { new KeyPressEventArgs(c) });
			}
		}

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
		public void TableIsInsertedTypedIntoAndGrows()
		{
			using (MainWindow w = new MainWindow())
			{
				GTable table = InsertTable(w);
				Assert.Contains(table, w.Field<ArrayList>("_gItems").Cast<object>());
				Assert.Equal(6, table.LSCell.Count);
				// Tab goes on to the next cell.
				Type(w, "AB\tC");
				Assert.Equal("AB", table.LSCell[0].Text.ToString());
				Assert.Equal("C", table.LSCell[1].Text.ToString());
				DocumentTests.Click(w, "mniTableInsRow_Click");
				Assert.Equal(9, table.LSCell.Count);
				Assert.Equal("C", table.LSCell[4].Text.ToString());
				DocumentTests.Click(w, "mniTableDelColumn_Click");
				Assert.Equal(6, table.LSCell.Count);
				Assert.Equal(new[] { "", "", "AB", "", "", "" }, table.LSCell.Select(c => c.Text.ToString()));
				Type(w, "\x1b");
				Assert.Null(w.Field<GTable>("_curGTable"));
			}
		}

		private static void Mouse(MainWindow w, string name, float x, float y)
		{
			Control view = w.Field<Control>("pnlView");
			float zoom = w.Field<float>("_fZoom");
			Point pt = ((ScrollableControl)view).AutoScrollPosition;
			MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, (int)(x * zoom) + pt.X, (int)(y * zoom) + pt.Y, 0);
			typeof(Control).GetMethod("On" + name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view, new object[] { e });
		}

		[Fact]
		public void CellsAreMergedAndSplit()
		{
			using (MainWindow w = new MainWindow())
			{
				GTable table = InsertTable(w);
				Type(w, "A\tB");
				// A drag from the first cell to the second selects both.
				RectangleF rf = table.GetBound();
				float y = rf.Top + rf.Height / 4;
				Mouse(w, "MouseDown", rf.Left + rf.Width / 6, y);
				Mouse(w, "MouseMove", rf.Left + rf.Width / 2, y);
				Mouse(w, "MouseUp", rf.Left + rf.Width / 2, y);
				Assert.True(table.CellsCanBeUnited());
				DocumentTests.Click(w, "mniTableUniteCells_Click");
				Assert.True(table.HasUnitedCells);
				Assert.Equal("A\nB", table.LSCell[0].Text.ToString());
				Assert.Equal(2, table.LSCell[0].ColumnSpan);
				DocumentTests.Click(w, "mniTableSplitCell_Click");
				Assert.False(table.HasUnitedCells);
			}
		}

		[Fact]
		public void ShadingAndPlaceComeFromTheirDialogs()
		{
			using (MainWindow w = new MainWindow())
			{
				GTable table = InsertTable(w);
				Assert.Equal(1, DocumentTests.Dialogs(() => DocumentTests.Click(w, "mniTableBS_Click"), dlg =>
				{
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
					Assert.Equal(1m, x.Value);
					x.Value = 11;
					DocumentTests.Accept(dlg);
				}));
				Assert.Equal(origin.X + 10, table.GetLocation().X);
			}
		}

		[Fact]
		public void RowHeightIsSpecified()
		{
			using (MainWindow w = new MainWindow())
			{
				GTable table = InsertTable(w);
				float fHeight = table.GetBound().Height;
				Assert.Equal(1, DocumentTests.Dialogs(() => DocumentTests.Click(w, "mniTableRHSpecify_Click"), dlg =>
				{
					DocumentTests.Ctl<NumericUpDown>(dlg, "nudValue").Value = 50;
					DocumentTests.Accept(dlg);
				}));
				Assert.Equal(50f, table.GetRowHeight().Height);
				Assert.Equal(fHeight / 2 + 50, table.GetBound().Height, 1);
			}
		}
	}
}
