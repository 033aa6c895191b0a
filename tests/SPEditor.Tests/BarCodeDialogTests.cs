/*
 * The barcode dialogs through frmMain's own handlers: Insert > barcode with frmBarCode answered
 * here, a double-click on the barcode editing it, Position & size showing and moving it, and a
 * double-click on a database barcode opening frmDbBarcode.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BarCodeSet;
using MyGraphics;
using SP_Editor;
using Xunit;

namespace SPEditor.Tests
{
	public class BarCodeDialogTests
	{
		/// <summary>
		/// Instance members that are not public: with these flags the tests reach frmMain's event
		/// handlers and BarCode's private pattern field through reflection.
		/// </summary>
		private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

		/// <summary>
		/// Finds the named control anywhere in the dialog's tree and takes the first match,
		/// throwing if there is none. It sets the control by its type: a combo box by SelectedItem,
		/// so the value must equal a listed item such as "Code 128"; a NumericUpDown through
		/// Convert.ToDecimal; a check box through a bool cast; any other control through its Text.
		/// </summary>
		private static void Set(Form dlg, string name, object value)
		{
			Control c = dlg.Controls.Find(name, true)[0];
			if (c is ComboBox) ((ComboBox)c).SelectedItem = value;
			else if (c is NumericUpDown) ((NumericUpDown)c).Value = Convert.ToDecimal(value);
			else if (c is CheckBox) ((CheckBox)c).Checked = (bool)value;
			else c.Text = (string)value;
		}

		/// <summary>
		/// Double-clicks the item's centre as the mouse does: press, release, double-click.
		/// </summary>
		private static void DoubleClick(MainWindow w, GBase item)
		{
			// The page point is turned into view pixels: the bound's centre times the zoom, plus
			// AutoScrollPosition, which is zero or negative once the view is scrolled. For
			// example, a bound at X 10 and width 68, at zoom 1 and unscrolled, gives x 44.
			ScrollableControl view = w.Field<ScrollableControl>("pnlView");
			float fZoom = w.Field<float>("_fZoom");
			RectangleF rf = item.GetBound();
			Point pt = Point.Round(new PointF((rf.X + rf.Width / 2) * fZoom + view.AutoScrollPosition.X,
				(rf.Y + rf.Height / 2) * fZoom + view.AutoScrollPosition.Y));
			// The three handlers run in the order the mouse raises them, each given the same point
			// and a click count of 2.
			foreach (string handler in new[] { "pnlView_MouseDown", "pnlView_MouseUp", "pnlView_MouseDoubleClick" })
			{
				typeof(frmMain).GetMethod(handler, Private)
					.Invoke(w.Form, new object[] { view, new MouseEventArgs(MouseButtons.Left, 2, pt.X, pt.Y, 0) });
			}
		}

		private static ArrayList Pattern(BarCode bc)
		{
			// The generated bar widths are kept in a private field, so they are read back and
			// compared with what a fresh generator makes.
			return (ArrayList)typeof(BarCode).GetField("_aBarCodeWidthPattern", Private).GetValue(bc);
		}

		[Fact]
		public void InsertBarCode_LandsOnThePageAndDoubleClickEditsIt()
		{
			using (MainWindow w = new MainWindow())
			{
				ArrayList items = w.Field<ArrayList>("_gItems");
				int count = items.Count;
				// The menu handler is called directly with a null sender. The lambda fills the
				// frmBarCode that opens, and the dialog is answered with OK.
				MainWindow.Answer<frmBarCode>(() => typeof(frmMain).GetMethod("mniInsertBarCode_Click", Private)
					.Invoke(w.Form, new object[] { null, EventArgs.Empty }), DialogResult.OK, d =>
				{
					Set(d, "cmbSymbology", "Code 128");
					Set(d, "txtData", "ABC");
					Set(d, "chkShowText", false);
				});
				// The new barcode is appended, so it sits at the old count's index.
				Assert.Equal(count + 1, items.Count);
				BarCode bc = Assert.IsType<BarCode>(items[count]);
				Assert.Equal(BarCodeSymbology.Code128, bc.Symbology);
				Assert.Equal("ABC", bc.CodeData);
				Assert.Equal(new Code128Generator().MakeBarCodePattern("ABC").Cast<float>(), Pattern(bc).Cast<float>());
				Point margin = w.Field<Point>("_ptMargin");
				Point offset = w.Field<Point>("_ptOffset");
				// A new barcode lands at the page's origin, the margin plus the offset.
				Assert.Equal(new PointF(margin.X + offset.X, margin.Y + offset.Y), bc.Location);

				// Editing: the dialog opens on the placed barcode, and its output replaces it.
				MainWindow.Answer<frmBarCode>(() => DoubleClick(w, bc), DialogResult.OK, d =>
				{
					Assert.Equal("ABC", d.Controls.Find("txtData", true)[0].Text);
					Set(d, "cmbSymbology", "EAN 13");
					Set(d, "txtData", "400638133393");
				});
				// Editing swaps a new BarCode object into the same slot in the list, keeping the
				// old one's location. Its display text gains the EAN-13 check digit 1.
				BarCode edited = Assert.IsType<BarCode>(items[count]);
				Assert.NotSame(bc, edited);
				Assert.Equal(BarCodeSymbology.EAN13, edited.Symbology);
				Assert.Equal("4006381333931", edited.DisplayText);
				Assert.Equal(bc.Location, edited.Location);
			}
		}

		[Fact]
		public void LocationSize_ShowsTheBarcodesPlaceAndSizeAndMovesItWhereTyped()
		{
			using (MainWindow w = new MainWindow())
			{
				ArrayList items = w.Field<ArrayList>("_gItems");
				MainWindow.Answer<frmBarCode>(() => DocumentTests.Click(w, "mniInsertBarCode_Click"), DialogResult.OK, d =>
				{
					Set(d, "cmbSymbology", "Code 128");
					Set(d, "txtData", "Zx9");
				});
				BarCode bc = (BarCode)items[items.Count - 1];
				PointF at = bc.Location;
				// Putting the barcode straight into _selectedItems makes it the item that Position
				// & size acts on.
				w.Field<ArrayList>("_selectedItems").Add(bc);
				// The dialog shows the barcode at the page's origin with its width; X 10 mm and 90 degrees.
				MainWindow.Answer<frmItemRect>(() => DocumentTests.Click(w, "tsbLocationSize_Click"), DialogResult.OK, f =>
				{
					Assert.Equal(0m, DocumentTests.Ctl<NumericUpDown>(f, "nudY").Value);
					// The dialog works in millimetres at four page units to the millimetre,
					// rounded to two decimals. So the 10 typed into X further down moves the
					// barcode 40 units.
					Assert.Equal((decimal)Math.Round(bc.GetBound().Width / 4, 2), DocumentTests.Ctl<NumericUpDown>(f, "nudWidth").Value);
					Set(f, "nudX", 10);
					Set(f, "nudAngle", 90);
					((Button)f.Controls["btnOK"]).PerformClick();
				});
				Assert.Equal(new PointF(at.X + 40, at.Y), bc.Location);
				Assert.Equal(90f, bc.Angle);
			}
		}

		[Fact]
		public void BarCodeDialog_RefusesDataTheSymbologyCannotEncode()
		{
			using (frmBarCode dlg = new frmBarCode())
			{
				// The dialog is used on its own, outside frmMain.
				dlg.Show();
				Set(dlg, "cmbSymbology", "EAN 8");
				Set(dlg, "txtData", "ABC");
				// EAN 8 takes digits only, so "ABC" puts the mismatch message in lblMessage
				// straight away.
				Assert.Equal("数据与条码类型不符", dlg.Controls.Find("lblMessage", true)[0].Text);
				// OK shows the warning and keeps the dialog open.
				MainWindow.Answer<Form>(() => ((Button)dlg.Controls.Find("btnOK", true)[0]).PerformClick(), DialogResult.OK);
				// The warning box is answered with OK, and the dialog's own result stays None, so
				// it does not close.
				Assert.Equal(DialogResult.None, dlg.DialogResult);
				Set(dlg, "txtData", "9638507");
				Assert.Equal("", dlg.Controls.Find("lblMessage", true)[0].Text);
				// Seven valid digits clear the message, and the output adds the check digit 4.
				Assert.Equal("96385074", dlg.BarCodeOutput.DisplayText);
			}
		}

		[Fact]
		public void DoubleClickDbBarcode_OpensItsDialogAndKeepsTheRecord()
		{
			using (MainWindow w = new MainWindow())
			{
				ArrayList items = w.Field<ArrayList>("_gItems");
				GDbBarcode db = new GDbBarcode();
				// The database barcode is placed 10 units inside the page's margin, so its centre
				// is on the page for the double-click.
				db.Location = new PointF(w.Field<Point>("_ptMargin").X + 10, w.Field<Point>("_ptMargin").Y + 10);
				// The symbology is set before SetText, so the record's text is encoded as Code
				// 128.
				db.Symbology = BarCodeSymbology.Code128;
				db.SetText(0, "12345");
				db.IsSelected = false;
				items.Add(db);

				MainWindow.Answer<frmDbBarcode>(() => DoubleClick(w, db), DialogResult.OK, d =>
				{
					Assert.Equal("12345", d.Controls.Find("txtData", true)[0].Text);
					Set(d, "cmbSymbology", "PostNet");
				});
				// The edited barcode replaces the old one at the end of the list. It keeps the
				// record's text and is encoded again as PostNet, 63 units wide.
				GDbBarcode edited = Assert.IsType<GDbBarcode>(items[items.Count - 1]);
				Assert.NotSame(db, edited);
				Assert.Equal(BarCodeSymbology.PostNet, edited.Symbology);
				Assert.Equal("12345", edited.Text);
				Assert.Equal(63, edited.Width);
			}
		}
	}
}
