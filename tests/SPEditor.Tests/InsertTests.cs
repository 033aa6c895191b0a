/*
 * The Insert menu's items, each inserted through frmMain's own handler with its dialog answered
 * here: the item lands on the page with the content chosen. Then the rules the items rest on: the
 * serial number's counting, the calendar's lunar days, the page frame's border-only hit test and
 * its pop-up menu, and every kind of item surviving a save and an open.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MyGraphics;
using PageSetup;
using SP_Editor;
using Xunit;

namespace SPEditor.Tests
{
	/// <summary>
	/// Each test builds its own MainWindow inside using, so no window or page state carries from
	/// one test to the next; the tests reach frmMain's private members by reflection, so they are
	/// bound to those exact member names.
	/// </summary>
	public class InsertTests
	{
		private static void Run(MainWindow w, string handler)
		{
			// Calls a private frmMain handler by reflection with a null sender and
			// EventArgs.Empty; a misspelt handler name makes GetMethod return null, and the test
			// then fails with a NullReferenceException.
			typeof(frmMain).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(w.Form, new object[] { null, EventArgs.Empty });
		}

		/// <summary>
		/// Sets a dialog's control by its name: a text box's text, a number, a check, or a list's
		/// entry by its text or its index.
		/// </summary>
		private static void Set(Form dlg, string name, object value)
		{
			// Find searches nested controls, and [0] throws when no control has the name; the
			// order of checks matters: ListBox and ComboBox are ListControls, so an int value
			// chooses by index and any other value chooses by item, while any control not matched
			// takes the value as its Text and needs a string.
			Control c = dlg.Controls.Find(name, true)[0];
			if (c is NumericUpDown) ((NumericUpDown)c).Value = Convert.ToDecimal(value);
			else if (c is CheckBox) ((CheckBox)c).Checked = (bool)value;
			else if (c is ListControl && value is int) ((ListControl)c).SelectedIndex = (int)value;
			else if (c is ListBox) ((ListBox)c).SelectedItem = value;
			else if (c is ComboBox) ((ComboBox)c).SelectedItem = value;
			else c.Text = (string)value;
		}

		/// <summary>
		/// Runs an insert handler, answers its dialog with OK after fill, and returns the one item
		/// it added to the current page.
		/// </summary>
		private static T Insert<T, TDialog>(MainWindow w, string handler, Action<TDialog> fill) where TDialog : Form
		{
			// The list is the form's own field, so items the handler adds show up here; the count
			// is taken before the handler runs, and the new item is expected at index count, the
			// end of the list.
			ArrayList items = w.Field<ArrayList>("_gItems");
			int count = items.Count;
			MainWindow.Answer<TDialog>(() => Run(w, handler), DialogResult.OK, fill);
			Assert.Equal(count + 1, items.Count);
			return Assert.IsType<T>(items[count]);
		}

		/// <summary>
		/// The origin is the sum of the two Point fields; for example, margin (10, 20) and offset
		/// (5, 5) give (15, 25).
		/// </summary>
		private static PointF Origin(MainWindow w)
		{
			Point margin = w.Field<Point>("_ptMargin");
			Point offset = w.Field<Point>("_ptOffset");
			return new PointF(margin.X + offset.X, margin.Y + offset.Y);
		}

		[Fact]
		public void SerialNumber_InsertedAndCountedUpPerCopy()
		{
			using (MainWindow w = new MainWindow())
			{
				SerialNumber sn = Insert<SerialNumber, frmSerialNumber>(w, "mniInsertSN_Click", d =>
				{
					Set(d, "txtText", "A0098");
					Set(d, "chkAllChangeable", false);
					Set(d, "nudStart", 2);
					Set(d, "nudEnd", 5);
				});
				Assert.Equal("A0098", sn.Text);
				Assert.False(sn.AllChangeable);
				// The dialog's positions count from 1 and the item's from 0: nudStart 2 and nudEnd
				// 5 become 1 and 4, so the counted part of "A0098" is "0098".
				Assert.Equal(1, sn.StartIndex);
				Assert.Equal(4, sn.EndIndex);
				Assert.Equal(SerialNumber.MeasureText("A0098", sn.SNFont), sn.Size);
				// The print code counts each copy up once.
				sn.IncreaseSN();
				// Counting up twice goes 0098, 0099, 0100; the carry stays inside the part and the
				// 'A' is kept.
				sn.IncreaseSN();
				Assert.Equal("A0100", sn.Text);
			}
		}

		[Fact]
		public void SerialNumber_EachPrintedSetCountsUp()
		{
			using (MainWindow w = new MainWindow())
			{
				SerialNumber sn = Insert<SerialNumber, frmSerialNumber>(w, "mniInsertSN_Click", d => Set(d, "txtText", "8"));
				// Three numbered sets.
				byte[] sent = PrintTests.Print(w, dlg => Set(dlg, "nudCount", 3));
				Assert.Equal(0, sent.Length % 3);
				// The output has to split into three sets of equal length, which is what allows
				// the sets to be compared slice by slice.
				int nSet = sent.Length / 3;
				// 8, 9 and 0 are printed: each set differs from the one before; the page keeps 8.
				Assert.NotEqual(sent.Take(nSet), sent.Skip(nSet).Take(nSet));
				Assert.NotEqual(sent.Skip(nSet).Take(nSet), sent.Skip(2 * nSet));
				Assert.Equal("8", sn.Text);
			}
		}

		[Fact]
		public void SerialNumber_DoubleClickEditsItInPlace()
		{
			using (MainWindow w = new MainWindow())
			{
				SerialNumber sn = Insert<SerialNumber, frmSerialNumber>(w, "mniInsertSN_Click", d => Set(d, "txtText", "7"));
				PointF location = sn.Location;
				// The canvas selects the item where the mouse goes down, and double-clicks there.
				Point pt = Point.Round(new PointF(location.X + 2, location.Y + 2));
				// The selection and _ptPre are set by hand to the state a mouse-down on the item
				// would leave, so the double-click handler finds the item under pt.
				sn.IsSelected = true;
				typeof(frmMain).GetMethod("SetSelectedItems", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(w.Form, new object[] { sn, Keys.None });
				typeof(frmMain).GetField("_ptPre", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(w.Form, pt);
				MainWindow.Answer<frmSerialNumber>(() => typeof(frmMain).GetMethod("pnlView_MouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
					.Invoke(w.Form, new object[] { null, new MouseEventArgs(MouseButtons.Left, 2, pt.X, pt.Y, 0) }), DialogResult.OK, d =>
				{
					// The dialog opens holding the item's current text.
					Assert.Equal("7", d.Controls.Find("txtText", true)[0].Text);
					Set(d, "txtText", "12345");
				});
				// The item is edited where it is: there is still one item, and it has the same
				// location.
				SerialNumber edited = Assert.IsType<SerialNumber>(Assert.Single(w.Field<ArrayList>("_gItems")));
				Assert.Equal("12345", edited.Text);
				Assert.Equal(location, edited.Location);
			}
		}

		[Fact]
		public void SerialNumber_CountsOnlyItsPartWithCarriesAndWraps()
		{
			SerialNumber sn = new SerialNumber { Text = "X9-9Z", AllChangeable = false, StartIndex = 1, EndIndex = 3 };
			// Counting starts at index 3: its '9' wraps to '0' and carries, the '-' is passed
			// over, and the '9' at index 1 wraps and carries out of the part, where the carry is
			// dropped.
			sn.IncreaseSN();
			// Both nines wrap, the carry passing over the '-'; a carry out of the part is dropped and
			// the characters outside it stay.
			Assert.Equal("X0-0Z", sn.Text);
			sn = new SerialNumber { Text = "Az9", AllChangeable = true };
			// With the whole text changeable, "Az9" goes 9 to 0 with a carry, z to a with a carry,
			// and A to B; each letter wraps within its own case.
			sn.IncreaseSN();
			Assert.Equal("Ba0", sn.Text);
		}

		[Fact]
		public void DateTime_ShowsTheClockInTheChosenFormat()
		{
			using (MainWindow w = new MainWindow())
			{
				// Index 2 of the format list is taken as "yyyy-MM-dd".
				GDateTime dt = Insert<GDateTime, frmDateTime>(w, "mniInsertDateTime_Click", d => Set(d, "lstFormats", 2));
				Assert.Equal("yyyy-MM-dd", dt.Format);
				Assert.Equal(DateTime.Now.ToString("yyyy-MM-dd"), dt.Text);
				// The item is placed one unit right of and one unit below the origin.
				Assert.Equal(new PointF(Origin(w).X + 1, Origin(w).Y + 1), dt.Location);
			}
		}

		[Fact]
		public void Calendar_ShowsTheChosenMonthOverTheSubPage()
		{
			using (MainWindow w = new MainWindow())
			{
				GCalendar cal = Insert<GCalendar, frmInsertCalendar>(w, "mniInsertCalendar_Click", d =>
				{
					Set(d, "nudYear", 2026);
					Set(d, "nudMonth", 2);
				});
				Assert.Equal(2026, cal.Year);
				Assert.Equal(2, cal.Month);
				// The calendar fills the valid area of the sub-page.
				Assert.Equal(w.Field<PGDatas>("_pgSetup").GetSubPageValidSize(), cal.Size);
				Assert.True(cal.IsHoliday(new DateTime(2026, 5, 1)));
			}
		}

		[Fact]
		public void Calendar_LunarDaysAndTheirRange()
		{
			// The first day of a lunar month shows the month's name, and the days after it show
			// the day's name.
			Assert.Equal("正月", GCalendar.GetLunarText(new DateTime(2026, 2, 17)));
			Assert.Equal("初二", GCalendar.GetLunarText(new DateTime(2026, 2, 18)));
			Assert.Equal("十五", GCalendar.GetLunarText(new DateTime(2026, 3, 3)));
			// 2023 has a leap second month: its first day, then the third month's.
			Assert.Equal("闰二月", GCalendar.GetLunarText(new DateTime(2023, 3, 22)));
			Assert.Equal("三月", GCalendar.GetLunarText(new DateTime(2023, 4, 20)));
			// Dates outside the range of the lunar table throw ChineseCalendarException.
			Assert.Throws<ChineseCalendarException>(() => GCalendar.GetLunarText(new DateTime(1800, 1, 1)));
		}

		[Fact]
		public void FlowText_TakesTheTextAndTheCurve()
		{
			using (MainWindow w = new MainWindow())
			{
				GFlowText ft = Insert<GFlowText, frmInsertFlowText>(w, "mniInsertFlowText_Click", d =>
				{
					Set(d, "txtText", "ARRANGED");
					Set(d, "cmbStyle", 2);
				});
				Assert.Equal("ARRANGED", ft.Text);
				Assert.Equal(2, ft.Style);
				// The flow text's box is square.
				Assert.Equal(ft.Size.Width, ft.Size.Height);
				Assert.Equal(Origin(w), ft.Location);
			}
		}

		[Fact]
		public void PageFrame_FitsThePageAndIsClearedFromThePopUpMenu()
		{
			using (MainWindow w = new MainWindow())
			{
				PGDatas pg = w.Field<PGDatas>("_pgSetup");
				// The expected position uses sub-page 0, which is only right while the setup has
				// one sub-page.
				Assert.Equal(1, pg.SubPageCount);
				PageFrame pf = Insert<PageFrame, frmPageFrame>(w, "mniInsertPageFrame_Click", d => Set(d, "lstTypes", (int)FrameType.DELIVERY_NOTICES));
				Assert.Equal(FrameType.DELIVERY_NOTICES, pf.FrameType);
				Point margin = w.Field<Point>("_ptMargin");
				PointF sub = pg.GetSubPageLocation(0);
				// The frame sits at the sub-page's location shifted by the margin, and its size is
				// the real page size in points.
				Assert.Equal(new PointF(sub.X + margin.X, sub.Y + margin.Y), pf.Position);
				Assert.Equal(pg.GetRealPageSeizeInPoint(), pf.Size);

				// Clearing the current frame from the pop-up menu leaves the page with no items.
				Run(w, "popPageFrameClearCurrent_Click");
				Assert.Empty(w.Field<ArrayList>("_gItems"));
			}
		}

		[Fact]
		public void PageFrame_OnePerSubPageAndAutoFitToTheChosenOne()
		{
			using (MainWindow w = new MainWindow())
			{
				PGDatas pg = w.Field<PGDatas>("_pgSetup");
				Assert.Equal(1, pg.SubPageCount);
				pg.SubPageCount = 2;
				try
				{
					ArrayList items = w.Field<ArrayList>("_gItems");
					MainWindow.Answer<frmPageFrame>(() => Run(w, "mniInsertPageFrame_Click"), DialogResult.OK);
					// With two sub-pages, one insert adds one frame to each sub-page.
					Assert.Equal(2, items.Count);
					Point margin = w.Field<Point>("_ptMargin");
					PointF sub1 = pg.GetSubPageLocation(1);
					// An inserted frame lands on the rounded sub-page location, but the auto-fit
					// at the end of this test expects the unrounded one.
					PointF at1 = new PointF((float)Math.Round(sub1.X) + margin.X, (float)Math.Round(sub1.Y) + margin.Y);
					Assert.Equal(at1, ((PageFrame)items[1]).Position);

					// The first frame, selected, is fitted to the second sub-page.
					PageFrame pf = (PageFrame)items[0];
					pf.IsSelected = true;
					typeof(frmMain).GetMethod("SetSelectedItems", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(w.Form, new object[] { pf, Keys.None });
					// Index 1 of cmbSubPage is the second sub-page.
					MainWindow.Answer<frmSubPageSelecter>(() => Run(w, "popPageFrameAuto_Click"), DialogResult.OK, d => Set(d, "cmbSubPage", 1));
					Assert.Equal(new PointF(sub1.X + margin.X, sub1.Y + margin.Y), pf.Position);
					Assert.Equal(pg.GetSubPageValidSize(), pf.Size);
				}
				finally
				{
					// The page setup is kept for the next start: it goes back as it was.
					pg.SubPageCount = 1;
				}
			}
		}

		[Fact]
		public void PageFrame_OnlyItsBorderIsHit()
		{
			PageFrame pf = new PageFrame { Position = new PointF(0, 0), Size = new SizeF(200, 100), IsSelected = false };
			// A point 3 units inside the left edge lies on the border and is hit with code 0; the
			// interior and points outside give -1.
			Assert.Equal(0, pf.HitTest(new PointF(3, 50)));
			Assert.Equal(-1, pf.HitTest(new PointF(100, 50)));
			Assert.Equal(-1, pf.HitTest(new PointF(300, 50)));
		}

		[Fact]
		public void Signs_TakeTheChosenShapeAtThePageOrigin()
		{
			using (MainWindow w = new MainWindow())
			{
				GSigns gs = Insert<GSigns, frmInsertSigns>(w, "mniInsPicSigns_Click", d =>
				{
					Set(d, "cmbGroup", "标志");
					Set(d, "lstItems", "五角星");
				});
				Assert.Equal(ObjectIDs.Signs, gs.ObjectID);
				Assert.Equal("五角星", gs.ItemName);
				Assert.Equal(Origin(w), gs.Location);
				Assert.NotNull(gs.GPath);
			}
		}

		[Fact]
		public void ClipArtCollection_MakesAClipArtItem()
		{
			using (MainWindow w = new MainWindow())
			{
				// Only the item is chosen, and the group name "箭头" is set to match it.
				GBarbolas gb = Insert<GBarbolas, frmInsPicBarbolas>(w, "mniInsPicBarbolas_Click", d => Set(d, "lstItems", "下箭头"));
				Assert.Equal("箭头", gb.GroupName);
				Assert.Equal("下箭头", gb.ItemName);
			}
		}

		[Fact]
		public void MakePicture_CombinesTheTwoChosenShapes()
		{
			using (MainWindow w = new MainWindow())
			{
				GMakePicture mp = Insert<GMakePicture, frmInsertMakePicture>(w, "mniInsPicMakePicture_Click", d =>
				{
					Set(d, "lstA", 4);
					Set(d, "lstB", 1);
				});
				// The chosen list indices 4 and 1 are stored one higher, as 5 and 2.
				Assert.Equal(5, mp.IndexA);
				Assert.Equal(2, mp.IndexB);
				Assert.Equal(Origin(w), mp.Location);
				Assert.True(mp.GraphicsPath.GPath.PointCount > 0);
			}
		}

		[Fact]
		public void Portrait_TakesTheChosenParts()
		{
			using (MainWindow w = new MainWindow())
			{
				GPortrait gp = Insert<GPortrait, frmInsertPortrait>(w, "mniInsPicPortrait_Click", d =>
				{
					Set(d, "nudFace", 3);
					Set(d, "nudMouth", 26);
				});
				// The numbers shown for the face and the mouth, 3 and 26, are stored one lower, as
				// 2 and 25; the parts not set stay 0.
				Assert.Equal(new[] { 2, 0, 0, 25 }, gp.Parts);
				Assert.Equal(Origin(w), gp.Location);
			}
		}

		[Fact]
		public void Background_TakesTheChosenPattern()
		{
			using (MainWindow w = new MainWindow())
			{
				MainWindow.Answer<frmInsertBackgound>(() => Run(w, "mniInsertBackground_Click"), DialogResult.OK, d => Set(d, "cmbKind", 2));
				GPageItem page = (GPageItem)w.Field<ArrayList>("_pageItems")[0];
				// Index 2 of cmbKind gives a local pattern whose Index is 2.
				Assert.Equal(BKType.bkLocal, page.Background[0].Type);
				Assert.Equal(2, page.Background[0].Index);
			}
		}

		[Fact]
		public void EveryItemSurvivesSaveAndOpen()
		{
			// A fresh file name for each run keeps parallel or leftover files from clashing.
			string path = Path.Combine(Path.GetTempPath(), "insert-tests-" + Guid.NewGuid().ToString("N") + ".sps");
			try
			{
				using (MainWindow w = new MainWindow())
				{
					ArrayList items = w.Field<ArrayList>("_gItems");
					items.Add(new SerialNumber { Text = "B07" });
					items.Add(new GDateTime { Format = "HH:mm" });
					items.Add(new GCalendar { Year = 2030, Month = 7 });
					items.Add(new GFlowText { Text = "WAVE", Style = 3 });
					items.Add(new PageFrame { FrameType = FrameType.SIGNED_MAIL });
					items.Add(new GPortrait());
					items.Add(new GCutFrame { IsFilled = true });
					// Both Static and Instance are passed, so the field is found whichever kind it
					// is.
					typeof(frmMain).GetField("_strFullDocPath", BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance).SetValue(w.Form, path);
					Assert.True((bool)typeof(frmMain).GetMethod("SaveFile", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(w.Form, null));
					FileStream fs = w.Field<FileStream>("_fsCurrentFile");
					// The save leaves the document's stream open; it is closed here so that the
					// second window can open the file.
					fs.Close();
				}
				using (MainWindow w = new MainWindow())
				{
					Assert.True((bool)typeof(frmMain).GetMethod("LoadFile", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(w.Form, new object[] { path }));
					// The items come back on the first page in the order they were added, so each
					// index checks one kind of item.
					ArrayList items = ((GPageItem)w.Field<ArrayList>("_pageItems")[0]).GraphicsItems;
					Assert.Equal("B07", ((SerialNumber)items[0]).Text);
					Assert.Equal("HH:mm", ((GDateTime)items[1]).Format);
					Assert.Equal(7, ((GCalendar)items[2]).Month);
					Assert.Equal("WAVE", ((GFlowText)items[3]).Text);
					Assert.Equal(FrameType.SIGNED_MAIL, ((PageFrame)items[4]).FrameType);
					Assert.IsType<GPortrait>(items[5]);
					Assert.True(((GCutFrame)items[6]).IsFilled);
					// Each draws after opening, as the canvas and the thumbnails do.
					using (Bitmap bmp = new Bitmap(300, 300))
					using (Graphics g = Graphics.FromImage(bmp))
					{
						// Any item that throws while drawing after loading fails the test.
						foreach (GBase gb in items)
						{
							gb.Draw(new Rectangle(0, 0, 300, 300), g);
						}
					}
					// The stream is closed again so that File.Delete in the finally block can
					// remove the file.
					w.Field<FileStream>("_fsCurrentFile").Close();
				}
			}
			finally
			{
				// The file is deleted even when an assertion has failed.
				File.Delete(path);
			}
		}
	}
}
