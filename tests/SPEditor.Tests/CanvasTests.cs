/*
 * The canvas jobs, driven as a user's mouse and keys drive them: the mouse and key events go to
 * the canvas (pnlView) at page points, the commands through their menu items and buttons, and the
 * page's items are checked afterwards.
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
	public class CanvasTests
	{
		private sealed class Canvas
		{
			public readonly MainWindow Window;
			public readonly Control View;

			public Canvas(MainWindow w)
			{
				Window = w;
				View = w.Field<Control>("pnlView");
			}

			public ArrayList Items
			{
				get { return Window.Field<ArrayList>("_gItems"); }
			}

			public ArrayList Selected
			{
				get { return Window.Field<ArrayList>("_selectedItems"); }
			}

			/// <summary> Raises the canvas's mouse event at page point (x, y), at the view's zoom. </summary>
			public void Mouse(string name, MouseButtons button, float x, float y, int clicks = 1)
			{
				float zoom = Window.Field<float>("_fZoom");
				Point pt = View is ScrollableControl sc ? sc.AutoScrollPosition : Point.Empty;
				MouseEventArgs e = new MouseEventArgs(button, clicks, (int)(x * zoom) + pt.X, (int)(y * zoom) + pt.Y, 0);
				typeof(Control).GetMethod("On" + name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(View, new object[] { e });
			}

			public void Click(float x, float y, int clicks = 1)
			{
				Mouse("MouseDown", MouseButtons.Left, x, y, clicks);
				Mouse("MouseUp", MouseButtons.Left, x, y, clicks);
			}

			public void Drag(float x1, float y1, float x2, float y2)
			{
				Mouse("MouseDown", MouseButtons.Left, x1, y1);
				Mouse("MouseMove", MouseButtons.Left, (x1 + x2) / 2, (y1 + y2) / 2);
				Mouse("MouseMove", MouseButtons.Left, x2, y2);
				Mouse("MouseUp", MouseButtons.Left, x2, y2);
			}

			public void Key(Keys key)
			{
				MethodInfo down = typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance);
				MethodInfo up = typeof(Control).GetMethod("OnKeyUp", BindingFlags.NonPublic | BindingFlags.Instance);
				down.Invoke(View, new object[] { new KeyEventArgs(key) });
				up.Invoke(View, new object[] { new KeyEventArgs(key) });
			}

			/// <summary> A menu item or toolbar button of the main window, clicked. </summary>
			public void Command(string name)
			{
				ToolStripItem item = Window.Field<ToolStripItem>(name);
				Assert.True(item.Enabled, name + " is disabled");
				item.PerformClick();
			}

			/// <summary> Draws a rectangle with the rectangle tool. </summary>
			public GRectangle AddRectangle(float x, float y, float width, float height)
			{
				Command("tsbToolsRectangle");
				Drag(x, y, x + width, y + height);
				return (GRectangle)Items[Items.Count - 1];
			}
		}

		[Fact]
		public void EachToolMakesItsItemWhereDragged()
		{
			using (MainWindow w = new MainWindow())
			{
				Canvas c = new Canvas(w);

				c.Command("tsbToolsLine");
				c.Drag(40, 50, 140, 90);
				Line line = Assert.IsType<Line>(Assert.Single(c.Items.Cast<GBase>()));
				Assert.Equal(new Point(40, 50), line.FirstPoint);
				Assert.Equal(new Point(140, 90), line.SecondPoint);

				GRectangle rect = c.AddRectangle(60, 120, 80, 40);
				Assert.Equal(new PointF(60, 120), rect.Location);
				Assert.Equal(new SizeF(80, 40), rect.Size);

				// Dragged up and to the left: the ellipse still spans the two points.
				c.Command("tsbToolsEllipse");
				c.Drag(200, 100, 150, 60);
				GEllipse ellipse = Assert.IsType<GEllipse>(c.Items[2]);
				Assert.Equal(new PointF(150, 60), ellipse.Location);
				Assert.Equal(new SizeF(50, 40), ellipse.Size);

				c.Command("tsbToolsFreeLine");
				c.Mouse("MouseDown", MouseButtons.Left, 20, 200);
				c.Mouse("MouseMove", MouseButtons.Left, 40, 210);
				c.Mouse("MouseMove", MouseButtons.Left, 70, 230);
				c.Mouse("MouseUp", MouseButtons.Left, 70, 230);
				GFreeLine free = Assert.IsType<GFreeLine>(c.Items[3]);
				RectangleF bound = free.GetBound();
				Assert.InRange(bound.Left, 38, 41);
				Assert.InRange(bound.Right, 69, 72);

				// Three corners clicked, the last one twice.
				c.Command("tsbToolsPolygon");
				c.Click(250, 150);
				c.Click(330, 150);
				c.Click(290, 220);
				c.Mouse("MouseDown", MouseButtons.Left, 290, 220, 2);
				c.Mouse("MouseDoubleClick", MouseButtons.Left, 290, 220, 2);
				c.Mouse("MouseUp", MouseButtons.Left, 290, 220, 2);
				GPolygon polygon = Assert.IsType<GPolygon>(c.Items[4]);
				bound = polygon.GetBound();
				Assert.InRange(bound.Left, 248, 251);
				Assert.InRange(bound.Bottom, 219, 222);
				Assert.Equal(5, c.Items.Count);

				// The select tool lets go of the free-line and polygon tools.
				foreach (string tool in new[] { "tsbToolsFreeLine", "tsbToolsPolygon" })
				{
					c.Command(tool);
					c.Command("tsbToolsSelect");
					Assert.False(w.Field<ToolStripButton>(tool).Checked, tool);
				}

				// A drag shorter than the tool's threshold makes nothing.
				c.Command("tsbToolsRectangle");
				c.Drag(300, 300, 305, 305);
				Assert.Equal(5, c.Items.Count);
			}
		}

		/// <summary>
		/// Between a polygon's clicks no button is held, and its band from the first vertex to the
		/// pointer shows on the canvas under the pointer, and is gone when the pointer moves on.
		/// </summary>
		[Fact]
		public void PolygonBandsFollowThePointerBetweenClicks()
		{
			using (MainWindow w = new MainWindow())
			{
				Canvas c = new Canvas(w);
				c.Command("tsbToolsPolygon");
				c.Click(40, 40);
				float zoom = w.Field<float>("_fZoom");
				Point middle = Point.Round(new PointF(80 * zoom, 60 * zoom));
				Rectangle area = new Rectangle(middle.X - 3, middle.Y - 3, 7, 7);
				using (Bitmap before = GraphicsItemTests.Grab(c.View, area))
				{
					Cursor.Position = c.View.PointToScreen(Point.Round(new PointF(120 * zoom, 80 * zoom)));
					c.Mouse("MouseMove", MouseButtons.None, 120, 80);
					using (Bitmap shown = GraphicsItemTests.Grab(c.View, area)) Assert.False(GraphicsItemTests.Same(before, shown));
					c.Mouse("MouseMove", MouseButtons.None, 120, 200);
					using (Bitmap erased = GraphicsItemTests.Grab(c.View, area)) Assert.True(GraphicsItemTests.Same(before, erased));
				}
			}
		}

		[Fact]
		public void MouseAndArrowKeysMoveAndResizeAnItem()
		{
			using (MainWindow w = new MainWindow())
			{
				Canvas c = new Canvas(w);
				GRectangle rect = c.AddRectangle(60, 60, 80, 40);
				c.Click(300, 300);
				Assert.Empty(c.Selected);

				// Grabbed on its left edge, away from the handles.
				c.Drag(60, 70, 90, 110);
				Assert.Equal(new PointF(90, 100), rect.Location);
				Assert.Equal(new SizeF(80, 40), rect.Size);
				Assert.Same(rect, Assert.Single(c.Selected.Cast<GBase>()));

				c.Key(Keys.Right);
				c.Key(Keys.Up);
				Assert.Equal(new PointF(91, 99), rect.Location);

				// The bottom-right handle.
				c.Drag(171, 139, 191, 159);
				Assert.Equal(new PointF(91, 99), rect.Location);
				Assert.Equal(new SizeF(100, 60), rect.Size);

				c.Command("mniEditUndo");
				Assert.Equal(new SizeF(80, 40), ((GRectangle)c.Items[0]).Size);
			}
		}

		/// <summary>
		/// A picture as Insert > Picture places it: at the page's origin, at its own size. (The file
		/// dialog itself is left out: Mono's can lock up when clicked from code.)
		/// </summary>
		private static T PlacePicture<T>(Canvas c) where T : GImage, new()
		{
			T item = new T();
			item.Image = new Bitmap(40, 20);
			Point margin = c.Window.Field<Point>("_ptMargin");
			Point offset = c.Window.Field<Point>("_ptOffset");
			item.Location = new PointF(margin.X + offset.X, margin.Y + offset.Y);
			item.IsSelected = false;
			c.Items.Add(item);
			return item;
		}

		[Fact]
		public void ItemDialogsOpenedByDoubleClickChangeTheItem()
		{
			using (MainWindow w = new MainWindow())
			{
				Canvas c = new Canvas(w);
				GImage image = PlacePicture<GImage>(c);
				PointF origin = image.Location;
				MainWindow.Answer<frmImage>(() =>
				{
					c.Click(origin.X + 20, origin.Y + 10);
					c.Mouse("MouseDoubleClick", MouseButtons.Left, origin.X + 20, origin.Y + 10, 2);
				}, DialogResult.OK, f =>
				{
					((NumericUpDown)f.Controls["nudX"]).Value += 25;
					((ComboBox)f.Controls["cmbColorType"]).SelectedIndex = 1;
					((Button)f.Controls["btnOK"]).PerformClick();
				});
				Assert.Equal(origin.X + 100, image.Location.X);
				Assert.Equal(1, image.ColorType);

				GBarbola barbola = PlacePicture<GBarbola>(c);
				MainWindow.Answer<frmBarbola>(() =>
				{
					c.Click(origin.X + 20, origin.Y + 10);
					c.Mouse("MouseDoubleClick", MouseButtons.Left, origin.X + 20, origin.Y + 10, 2);
				}, DialogResult.OK, f =>
				{
					((NumericUpDown)f.Controls["nudWidth"]).Value = 20;
					((Button)f.Controls["btnOK"]).PerformClick();
				});
				Assert.Equal(new SizeF(80, 20), barbola.Size);

				c.Command("tsbToolsLine");
				c.Drag(40, 250, 140, 250);
				Line line = Assert.IsType<Line>(c.Items[2]);
				MainWindow.Answer<frmItemSetup>(() =>
				{
					c.Click(90, 250);
					c.Mouse("MouseDoubleClick", MouseButtons.Left, 90, 250, 2);
				}, DialogResult.OK, f =>
				{
					((NumericUpDown)f.Controls["nudWidth"]).Value = 3;
					((ComboBox)f.Controls["cmbDash"]).SelectedIndex = 1;
					((Button)f.Controls["btnOK"]).PerformClick();
				});
				Assert.Equal(3f, line.LineProperty._fWidth);
				Assert.Equal(System.Drawing.Drawing2D.DashStyle.Dash, line.LineProperty._dashStyle);
			}
		}

		[Fact]
		public void DeleteIsUndoneAndRedone()
		{
			using (MainWindow w = new MainWindow())
			{
				Canvas c = new Canvas(w);
				c.AddRectangle(40, 40, 60, 30);
				GRectangle middle = c.AddRectangle(200, 40, 60, 30);
				c.AddRectangle(40, 120, 60, 30);
				// A rubber band around the left column takes the first and the last item.
				c.Click(300, 300);
				c.Drag(20, 20, 120, 170);
				Assert.Equal(2, c.Selected.Count);

				c.Key(Keys.Delete);
				Assert.Same(middle, Assert.Single(c.Items.Cast<GBase>()));

				// Each comes back at its own place in the list.
				c.Command("mniEditUndo");
				Assert.Equal(3, c.Items.Count);
				Assert.Equal(new PointF(40, 40), ((GBase)c.Items[0]).Location);
				Assert.Same(middle, c.Items[1]);
				Assert.Equal(new PointF(40, 120), ((GBase)c.Items[2]).Location);

				c.Command("mniEditRedo");
				Assert.Same(middle, Assert.Single(c.Items.Cast<GBase>()));
				// Undo takes back the three additions too, and then there is nothing left to undo.
				for (int i = 0; i < 4; i++)
				{
					c.Command("mniEditUndo");
				}
				Assert.Empty(c.Items);
				Assert.False(w.Field<ToolStripItem>("mniEditUndo").Enabled);
			}
		}

		[Fact]
		public void ApplyingPictureScaleAndPageAlignmentReachesEveryPage()
		{
			using (MainWindow w = new MainWindow())
			{
				Canvas c = new Canvas(w);
				GRectangle first = c.AddRectangle(150, 150, 40, 40);
				c.Command("popPreviewNewPage");
				GRectangle second = c.AddRectangle(160, 100, 40, 40);
				c.Click(300, 300);
				c.Click(160, 120);

				c.Command("popComLayHLeftAll");
				Assert.Equal(second.Location.X, first.Location.X);
				Assert.True(first.Location.X < 150);
				c.Command("popComLayVBottomCurrent");
				Assert.Equal(150f, first.Location.Y);
				Assert.True(second.Location.Y > 100);

				GImage[] images = new GImage[2];
				images[1] = PlacePicture<GImage>(c);
				((GPageItem)w.Field<ArrayList>("_pageItems")[0]).GraphicsItems.Add(images[0] = images[1].Copy() as GImage);
				images[1].Size = new SizeF(80, 40);
				c.Click(300, 300);
				c.Click(images[1].Location.X + 20, images[1].Location.Y + 10);
				c.Command("mniLayOutApplyZoomScaleAll");
				Assert.Equal(new SizeF(80, 40), images[0].Size);
			}
		}

		[Fact]
		public void ClearedPageFramesComeBackWithUndo()
		{
			using (MainWindow w = new MainWindow())
			{
				Canvas c = new Canvas(w);
				MethodInfo keyDown = typeof(frmMain).GetMethod("frmMain_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance);
				// A frame (Insert > 页框) on this page and on a new one after it.
				MainWindow.Answer<frmPageFrame>(() => c.Command("mniInsertPageFrame"), DialogResult.OK);
				c.Command("popPreviewNewPage");
				MainWindow.Answer<frmPageFrame>(() => c.Command("mniInsertPageFrame"), DialogResult.OK);
				c.Command("popPageFrameClearCurrent");
				Assert.Empty(c.Items);
				c.Command("mniEditUndo");
				Assert.IsType<PageFrame>(Assert.Single(c.Items.Cast<GBase>()));
				c.Command("mniEditRedo");
				Assert.Empty(c.Items);
				c.Command("mniEditUndo");

				// From the first page: the following pages' frames, then all; each page undoes its own.
				keyDown.Invoke(w.Form, new object[] { null, new KeyEventArgs(Keys.PageUp) });
				c.Command("popPageFrameClearBack");
				c.Command("popPageFrameClearAll");
				Assert.Empty(c.Items);
				c.Command("mniEditUndo");
				Assert.IsType<PageFrame>(Assert.Single(c.Items.Cast<GBase>()));
				keyDown.Invoke(w.Form, new object[] { null, new KeyEventArgs(Keys.PageDown) });
				Assert.Empty(c.Items);
				c.Command("mniEditUndo");
				Assert.IsType<PageFrame>(Assert.Single(c.Items.Cast<GBase>()));
			}
		}

		[Fact]
		public void AlignLeftLinesUpTheSelectedItems()
		{
			using (MainWindow w = new MainWindow())
			{
				Canvas c = new Canvas(w);
				GRectangle first = c.AddRectangle(50, 40, 60, 30);
				GRectangle second = c.AddRectangle(120, 120, 60, 30);
				GRectangle third = c.AddRectangle(250, 40, 60, 30);
				// Selects the first two with a rubber band around them.
				c.Drag(30, 20, 200, 170);
				Assert.Equal(2, c.Selected.Count);

				c.Command("tsbLayoutLeft");
				Assert.Equal(first.GetTransformedBound().Left, second.GetTransformedBound().Left);
				Assert.Equal(120f, second.Location.Y);

				// Another item clicked is selected alone, with nothing to line it up with.
				c.Click(250, 55);
				Assert.Same(third, Assert.Single(c.Selected.Cast<GBase>()));
				Assert.False(w.Field<ToolStripItem>("tsbLayoutLeft").Enabled);
			}
		}

		[Fact]
		public void GroupThenUngroup()
		{
			using (MainWindow w = new MainWindow())
			{
				Canvas c = new Canvas(w);
				GRectangle first = c.AddRectangle(50, 40, 60, 30);
				GRectangle second = c.AddRectangle(120, 120, 60, 30);
				c.Command("mniEditSelectAll");
				Assert.Equal(2, c.Selected.Count);

				c.Command("tsbActionGroup");
				GGroup group = Assert.IsType<GGroup>(Assert.Single(c.Items.Cast<GBase>()));
				Assert.Equal(new object[] { first, second }, group.Items.Cast<object>());

				// The group moves as one.
				c.Drag(50, 55, 60, 75);
				Assert.Equal(new PointF(60, 60), first.Location);
				Assert.Equal(new PointF(130, 140), second.Location);

				c.Command("tsbActionDismissGroup");
				Assert.Equal(new object[] { first, second }, c.Items.Cast<object>());
				Assert.Equal(2, c.Selected.Count);

				// Undo makes the group again.
				c.Command("mniEditUndo");
				Assert.IsType<GGroup>(Assert.Single(c.Items.Cast<GBase>()));
			}
		}

		[Fact]
		public void UndoingAGroupsMoveThenTheGroupPutsTheItemsBack()
		{
			using (MainWindow w = new MainWindow())
			{
				Canvas c = new Canvas(w);
				c.AddRectangle(50, 40, 60, 30);
				c.AddRectangle(120, 120, 60, 30);
				c.Command("mniEditSelectAll");
				c.Command("tsbActionGroup");
				c.Drag(50, 55, 60, 75);
				c.Command("mniEditUndo");
				c.Command("mniEditUndo");
				Assert.Equal(new[] { new PointF(50, 40), new PointF(120, 120) }, c.Items.Cast<GBase>().Select(g => g.Location));
			}
		}

		[Fact]
		public void CutThenPaste()
		{
			using (MainWindow w = new MainWindow())
			{
				Canvas c = new Canvas(w);
				c.AddRectangle(50, 40, 60, 30);
				c.Command("mniEditCut");
				Assert.Empty(c.Items);

				c.Command("mniEditPaste");
				GRectangle pasted = Assert.IsType<GRectangle>(Assert.Single(c.Items.Cast<GBase>()));
				Assert.Equal(new PointF(50, 40), pasted.Location);
				Assert.Equal(new SizeF(60, 30), pasted.Size);

				// A second paste makes another copy, moved off the first.
				c.Command("mniEditPaste");
				Assert.Equal(2, c.Items.Count);
				Assert.NotSame(pasted, c.Items[1]);
				Assert.Equal(new PointF(60, 50), ((GBase)c.Items[1]).Location);
			}
		}

		[Fact]
		public void ArrangingCommandsAreUndoneAsOneStep()
		{
			using (MainWindow w = new MainWindow())
			{
				Canvas c = new Canvas(w);
				GRectangle first = c.AddRectangle(50, 40, 60, 30);
				GRectangle second = c.AddRectangle(200, 40, 60, 30);
				GRectangle third = c.AddRectangle(200, 120, 60, 30);
				c.Click(300, 300);
				c.Drag(180, 20, 300, 170);
				c.Command("tsbLayoutSend2Bottom");
				Assert.Equal(new object[] { third, second, first }, c.Items.Cast<object>());
				c.Command("mniEditUndo");
				Assert.Equal(new object[] { first, second, third }, c.Items.Cast<object>());
				c.Command("mniEditRedo");
				Assert.Equal(3, c.Items.Count);
				Assert.Same(first, c.Items[2]);
				Assert.Equal(new object[] { second, third }, c.Items.Cast<object>().Take(2).OrderBy(o => ((GBase)o).Location.Y));
				c.Command("mniEditUndo");

				// The third picked, then the first as with Ctrl held: undo puts each back in its place.
				MethodInfo select = typeof(frmMain).GetMethod("SetSelectedItems", BindingFlags.NonPublic | BindingFlags.Instance);
				foreach (string command in new[] { "tsbLayoutSend2Bottom", "tsbLayoutSend2Top" })
				{
					c.Click(300, 300);
					c.Click(200, 135);
					first.IsSelected = true;
					select.Invoke(w.Form, new object[] { first, Keys.ControlKey });
					Assert.Equal(new object[] { third, first }, c.Selected.Cast<object>());
					DocumentTests.Click(w, command + "_Click");
					Assert.NotEqual(new object[] { first, second, third }, c.Items.Cast<object>());
					c.Command("mniEditUndo");
					Assert.Equal(new object[] { first, second, third }, c.Items.Cast<object>());
				}

				// A mirrored line swaps its ends about its centre.
				c.Command("tsbToolsLine");
				c.Drag(40, 200, 140, 240);
				Line line = (Line)c.Items[3];
				c.Command("tsbMirrorH");
				Assert.Equal(new Point(140, 200), line.FirstPoint);
				Assert.Equal(new Point(40, 240), line.SecondPoint);

				MainWindow.Answer<frmItemRect>(() => c.Command("tsbLocationSize"), DialogResult.OK, f =>
				{
					((NumericUpDown)f.Controls["nudWidth"]).Value = 50;
					((Button)f.Controls["btnOK"]).PerformClick();
				});
				Assert.InRange(line.GetBound().Width, 198f, 201f);
			}
		}

		[Fact]
		public void CopyToOtherPagesGivesEachItsOwnCopy()
		{
			using (MainWindow w = new MainWindow())
			{
				Canvas c = new Canvas(w);
				c.Command("popPreviewNewPage");
				c.Command("popPreviewNewPage");
				ArrayList pages = w.Field<ArrayList>("_pageItems");
				Assert.Equal(3, pages.Count);
				int current = w.Field<int>("_nCurrentPage");
				GRectangle rect = c.AddRectangle(50, 40, 60, 30);
				Assert.Same(rect, Assert.Single(((GPageItem)pages[current]).GraphicsItems.Cast<GBase>()));

				c.Command("mniEditCopyToOther");
				foreach (int i in Enumerable.Range(0, 3).Where(i => i != current))
				{
					GRectangle copy = Assert.IsType<GRectangle>(Assert.Single(((GPageItem)pages[i]).GraphicsItems.Cast<GBase>()));
					Assert.NotSame(rect, copy);
					Assert.Equal(rect.Location, copy.Location);
				}
				Assert.Same(rect, Assert.Single(c.Items.Cast<GBase>()));
			}
		}

		[Fact]
		public void ArrayCopyMakesTheAskedCountWithThePickedGap()
		{
			using (MainWindow w = new MainWindow())
			{
				Canvas c = new Canvas(w);
				c.AddRectangle(40, 40, 40, 20);

				// The pick ends the dialog and leaves the canvas open to the click, which shows it
				// again with the gaps it gives: the top-left corner of the copy down and to the right.
				DocumentTests.Dialogs(() => c.Command("tsbMatrix"), f => ((Button)f.Controls["btnPick"]).PerformClick());
				Assert.True(c.View.Enabled);
				RectangleF first = ((GBase)c.Items[0]).GetBound();
				decimal gapX = 0, gapY = 0;
				MainWindow.Answer<frmMatrix>(() => c.Click(100, 90), DialogResult.OK, f =>
				{
					gapX = ((NumericUpDown)f.Controls["nudSpaceX"]).Value;
					gapY = ((NumericUpDown)f.Controls["nudSpaceY"]).Value;
					((NumericUpDown)f.Controls["nudRows"]).Value = 2;
					((NumericUpDown)f.Controls["nudColumns"]).Value = 3;
					((Button)f.Controls["btnOK"]).PerformClick();
				});
				Assert.Equal((100 - first.Right) / 4, (float)gapX, 2);
				Assert.Equal((90 - first.Bottom) / 4, (float)gapY, 2);

				Assert.Equal(6, c.Items.Count);
				RectangleF last = ((GBase)c.Items[5]).GetBound();
				Assert.Equal(first.X + 2 * (first.Width + (float)gapX * 4), last.X, 1);
				Assert.Equal(first.Y + first.Height + (float)gapY * 4, last.Y, 1);

				// The copies come back out as one undo step.
				c.Command("mniEditUndo");
				Assert.Single(c.Items);
			}
		}
	}
}
