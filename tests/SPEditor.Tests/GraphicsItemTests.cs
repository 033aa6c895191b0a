/*
 * Tests of the drawable items of MyGraphics: each item class drawn onto a bitmap (ink where it
 * must draw, white where it must not), hit-tested inside and outside, and saved and loaded with
 * BinaryFormatter as the document file does; resizing by the handles of a rotated item; the handle
 * codes the canvas reads; the reversible previews the canvas draws while the mouse is dragged.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using MyGraphics;
using Xunit;

namespace SPEditor.Tests
{
	public class GraphicsItemTests
	{
		/// <summary>
		/// One item placed on a 120 x 100 page: a point it must paint in InkColor (or, with InkArea,
		/// some pixel of that area), a point it must leave white, a point its hit test must take and
		/// one it must refuse.
		/// </summary>
		private class Case
		{
			public Func<GBase> Make;
			public Point Ink;
			public Color InkColor;
			public Rectangle InkArea;
			public Point Blank;
			public PointF Hit;
			public PointF Miss;
		}

		private static GraphicsPath Path(params float[] xy)
		{
			PointF[] pts = new PointF[xy.Length / 2];
			for (int i = 0; i < pts.Length; i++) pts[i] = new PointF(xy[2 * i], xy[2 * i + 1]);
			GraphicsPath gp = new GraphicsPath();
			gp.AddLines(pts);
			return gp;
		}

		private static GraphicsPath Triangle()
		{
			GraphicsPath gp = Path(0, 0, 10, 0, 0, 10);
			gp.CloseFigure();
			return gp;
		}

		private static readonly Dictionary<string, Case> Cases = new Dictionary<string, Case>
		{
			// An unfilled rectangle is only its frame: the middle is neither painted nor hit.
			["rectangle"] = new Case
			{
				Make = () => new GRectangle { Location = new PointF(20, 20), Size = new SizeF(60, 40), ForeColor = Color.Blue, LineWidth = 3 },
				Ink = new Point(20, 40), InkColor = Color.Blue, Blank = new Point(50, 40), Hit = new PointF(20, 40), Miss = new PointF(50, 40),
			},
			["ellipse"] = new Case
			{
				Make = () => new GEllipse { Location = new PointF(20, 20), Size = new SizeF(60, 40), ForeColor = Color.Blue, FillColor = Color.Red, LineWidth = 3 },
				Ink = new Point(50, 40), InkColor = Color.Red, Blank = new Point(22, 22), Hit = new PointF(50, 40), Miss = new PointF(100, 90),
			},
			["free line"] = new Case
			{
				Make = () => new GFreeLine(Path(20, 20, 80, 60)) { LineColor = Color.Blue, LineWidth = 3 },
				Ink = new Point(50, 40), InkColor = Color.Blue, Blank = new Point(75, 25), Hit = new PointF(50, 40), Miss = new PointF(100, 90),
			},
			["polygon"] = new Case
			{
				Make = () => { GraphicsPath gp = Path(20, 20, 80, 20, 20, 60); gp.CloseFigure(); return new GPolygon(gp) { FillColor = Color.Red, LineColor = Color.Blue }; },
				Ink = new Point(30, 30), InkColor = Color.Red, Blank = new Point(75, 55), Hit = new PointF(30, 30), Miss = new PointF(100, 90),
			},
			["image"] = new Case
			{
				Make = () =>
				{
					Bitmap bmp = new Bitmap(60, 40);
					using (Graphics g = Graphics.FromImage(bmp)) g.Clear(Color.Red);
					return new GImage { Image = bmp, Location = new PointF(20, 20) };
				},
				Ink = new Point(50, 40), InkColor = Color.Red, Blank = new Point(10, 10), Hit = new PointF(50, 40), Miss = new PointF(100, 90),
			},
			["signs"] = new Case
			{
				Make = () => new GSigns("g", "i", Triangle()) { Size = new SizeF(60, 40), Location = new PointF(20, 20), ForeColor = Color.Green },
				Ink = new Point(25, 25), InkColor = Color.Green, Blank = new Point(75, 55), Hit = new PointF(50, 40), Miss = new PointF(100, 90),
			},
			["barbolas"] = new Case
			{
				Make = () => new GBarbolas("g", "i", Triangle()) { Size = new SizeF(60, 40), Location = new PointF(20, 20), ForeColor = Color.Green },
				Ink = new Point(25, 25), InkColor = Color.Green, Blank = new Point(75, 55), Hit = new PointF(50, 40), Miss = new PointF(100, 90),
			},
			["make-picture"] = new Case
			{
				Make = () => new GMakePicture { GraphicsPath = new SPDATA.MyGraphicsPath(Triangle()), Size = new SizeF(80, 40), Location = new PointF(20, 20), ForeColor = Color.Green },
				Ink = new Point(25, 25), InkColor = Color.Green, Blank = new Point(95, 55), Hit = new PointF(50, 40), Miss = new PointF(110, 90),
			},
			// Path B is filled over path A where both lie; each keeps its own colour. The paths come at
			// the origin and the caller places the sign, as the insert menu does.
			["colour sign"] = new Case
			{
				Make = () =>
				{
					GraphicsPath a = new GraphicsPath(); a.AddRectangle(new RectangleF(0, 0, 40, 40));
					GraphicsPath b = new GraphicsPath(); b.AddRectangle(new RectangleF(30, 0, 30, 40));
					return new GColorSign(a, b) { ColorA = Color.Red, ColorB = Color.Blue, Location = new PointF(20, 20) };
				},
				Ink = new Point(70, 40), InkColor = Color.Blue, InkArea = new Rectangle(25, 35, 5, 5), Blank = new Point(90, 90), Hit = new PointF(50, 40), Miss = new PointF(100, 90),
			},
			["database text"] = new Case
			{
				Make = () => new GDbText(new[] { "WWW", "MMM" }, new PointF(20, 20), new Font(FontFamily.GenericSansSerif, 14)),
				Ink = new Point(-1, -1), InkColor = Color.Black, InkArea = new Rectangle(20, 20, 40, 40), Blank = new Point(110, 90), Hit = new PointF(25, 30), Miss = new PointF(110, 90),
			},
		};

		public static IEnumerable<object[]> Items()
		{
			foreach (string name in Cases.Keys) yield return new object[] { name };
		}

		private static Bitmap Render(GBase item)
		{
			Bitmap bmp = new Bitmap(120, 100);
			using (Graphics g = Graphics.FromImage(bmp))
			{
				g.Clear(Color.White);
				item.Draw(new Rectangle(0, 0, 120, 100), g);
			}
			return bmp;
		}

		private static bool Near(Color c, Color expected)
		{
			return Math.Abs(c.R - expected.R) < 60 && Math.Abs(c.G - expected.G) < 60 && Math.Abs(c.B - expected.B) < 60;
		}

		private static bool AnyNear(Bitmap bmp, Rectangle area, Color expected)
		{
			for (int x = area.Left; x < area.Right; x++)
				for (int y = area.Top; y < area.Bottom; y++)
					if (Near(bmp.GetPixel(x, y), expected)) return true;
			return false;
		}

		private static GBase MakeUnselected(Case c)
		{
			GBase item = c.Make();
			item.IsSelected = false;
			item.Zoom(1);
			return item;
		}

		[Theory]
		[MemberData(nameof(Items))]
		public void DrawsWhereItMustAndNowhereElse(string name)
		{
			Case c = Cases[name];
			using (Bitmap bmp = Render(MakeUnselected(c)))
			{
				if (c.Ink.X >= 0)
					Assert.True(AnyNear(bmp, new Rectangle(c.Ink.X - 1, c.Ink.Y - 1, 3, 3), c.InkColor), name + ": no ink at " + c.Ink);
				if (!c.InkArea.IsEmpty)
					Assert.True(AnyNear(bmp, c.InkArea, name == "colour sign" ? Color.Red : c.InkColor), name + ": no ink in " + c.InkArea);
				Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(c.Blank.X, c.Blank.Y).ToArgb());
			}
		}

		[Theory]
		[MemberData(nameof(Items))]
		public void HitTestTakesInsideAndRefusesOutside(string name)
		{
			Case c = Cases[name];
			GBase item = MakeUnselected(c);
			Assert.True(item.PtInRgn(c.Hit), name + ": PtInRgn inside");
			Assert.NotEqual(-1, item.HitTest(c.Hit));
			Assert.False(item.PtInRgn(c.Miss), name + ": PtInRgn outside");
			Assert.Equal(-1, item.HitTest(c.Miss));
		}

		/// <summary>
		/// The item saved in an ArrayList with BinaryFormatter and loaded back as the document file
		/// does: OnReload, then the page's zoom.
		/// </summary>
		private static GBase SavedAndLoaded(GBase item)
		{
			BinaryFormatter bf = new BinaryFormatter();
			MemoryStream ms = new MemoryStream();
			bf.Serialize(ms, new ArrayList { item });
			ms.Position = 0;
			GBase loaded = (GBase)((ArrayList)bf.Deserialize(ms))[0];
			loaded.OnReload();
			loaded.Zoom(1);
			return loaded;
		}

		/// <summary> Saved and loaded back, the item draws exactly as before. </summary>
		[Theory]
		[MemberData(nameof(Items))]
		public void SurvivesSavingAndLoading(string name)
		{
			Case c = Cases[name];
			GBase item = MakeUnselected(c);
			item.Angle = 30;
			GBase loaded = SavedAndLoaded(item);

			Assert.Equal(item.ObjectID, loaded.ObjectID);
			using (Bitmap before = Render(item))
			using (Bitmap after = Render(loaded))
			{
				int nInk = 0;
				for (int x = 0; x < before.Width; x++)
				{
					for (int y = 0; y < before.Height; y++)
					{
						Assert.Equal(before.GetPixel(x, y).ToArgb(), after.GetPixel(x, y).ToArgb());
						if (before.GetPixel(x, y).ToArgb() != Color.White.ToArgb()) nInk++;
					}
				}
				Assert.True(nInk > 0, name + " drew nothing");
			}
		}

		/// <summary>
		/// Dragging a handle of a rectangle turned by 0 or 90 degrees: the drag is taken on screen,
		/// the opposite handle stays put, and the location is the new top-left corner on screen.
		/// </summary>
		[Theory]
		[InlineData(0f, 3, 20f, 10f, 100f, 100f, 120f, 60f)]		// bottom-right grows the box
		[InlineData(0f, 1, -10f, -10f, 90f, 90f, 110f, 60f)]	// top-left moves the corner
		[InlineData(0f, 6, 30f, 99f, 100f, 100f, 130f, 50f)]	// right edge ignores the vertical drag
		[InlineData(90f, 3, -10f, 20f, 100f, 100f, 120f, 60f)]	// turned: screen (-10, 20) is (20, 10) along the box
		[InlineData(90f, 1, 0f, -10f, 100f, 90f, 110f, 50f)]	// turned: the top-left corner moves up on screen
		public void ResizingByAHandleFollowsTheRotation(float angle, int nHitTest, float cx, float cy, float x, float y, float w, float h)
		{
			GRectangle rect = new GRectangle { Location = new PointF(100, 100), Size = new SizeF(100, 50), Angle = angle };
			rect.EndSize(cx, cy, nHitTest, Keys.None);
			Assert.Equal(x, rect.Location.X, 2);
			Assert.Equal(y, rect.Location.Y, 2);
			Assert.Equal(w, rect.Width, 2);
			Assert.Equal(h, rect.Height, 2);
		}

		/// <summary>
		/// A selected item reports the corner handle codes the canvas reads (cursor shape, which
		/// corner a drag moves): 4 at the bottom-left, 3 at the bottom-right.
		/// </summary>
		[Theory]
		[InlineData("rectangle")]
		[InlineData("ellipse")]
		[InlineData("image")]
		[InlineData("signs")]
		[InlineData("colour sign")]
		public void CornerHandlesGiveTheCanvasCodes(string name)
		{
			GBase item = Cases[name].Make();
			item.IsSelected = true;
			RectangleF rf = item.GetBound();
			Assert.Equal(4, item.HitTest(new PointF(rf.Left - 2, rf.Bottom + 2)));
			Assert.Equal(3, item.HitTest(new PointF(rf.Right + 2, rf.Bottom + 2)));
		}
		/// <summary> The top-left handle turns with the item, as it is drawn: (17,17) or (16,16) about (20,20) by 90 degrees. </summary>
		[Theory]
		[InlineData("image")]
		[InlineData("signs")]
		[InlineData("colour sign")]
		public void TopLeftHandleFollowsTheRotation(string name)
		{
			GBase item = Cases[name].Make();
			item.IsSelected = true;
			item.Angle = 90;
			Assert.Equal(1, item.HitTest(new PointF(23, 17)));
		}

		/// <summary> A corner dragged with Shift squares a rectangle turned by -100° as it does one turned by 260°. </summary>
		[Fact]
		public void SquaringTakesANegativeAngleAsItsTurn()
		{
			PointF[] corners = new PointF[2];
			for (int i = 0; i < 2; i++)
			{
				GRectangle rect = new GRectangle { Location = new PointF(100, 100), Size = new SizeF(80, 40), Angle = i == 0 ? -100 : 260 };
				rect.EndSize(-20, -10, 1, Keys.ShiftKey);
				corners[i] = rect.Location;
			}
			Assert.Equal(corners[1].X, corners[0].X, 1);
			Assert.Equal(corners[1].Y, corners[0].Y, 1);
		}

		[Fact]
		public void ImageKeepsItsTransparentPixels()
		{
			Bitmap bmp = new Bitmap(60, 40);
			using (Graphics g = Graphics.FromImage(bmp)) g.FillRectangle(Brushes.Red, 0, 0, 30, 40);
			GImage item = new GImage { Image = bmp, Location = new PointF(20, 20) };
			item.IsSelected = false;
			item.Zoom(1);
			using (Bitmap page = Render(item))
			{
				Assert.True(Near(page.GetPixel(30, 40), Color.Red));
				Assert.Equal(Color.White.ToArgb(), page.GetPixel(70, 40).ToArgb());
			}
		}

		/// <summary> A compound line (its arrays are not saved) still draws once loaded. </summary>
		[Theory]
		[InlineData("free line")]
		[InlineData("polygon")]
		public void CompoundLineDrawsAfterLoading(string name)
		{
			GBase item = MakeUnselected(Cases[name]);
			item.LineProperty = new LineProperties { _nCompoundArrayIndex = 1, _fWidth = 6 };
			GBase loaded = SavedAndLoaded(item);
			using (Bitmap before = Render(item))
			using (Bitmap after = Render(loaded))
				Assert.True(Same(before, after));
		}

		[Fact]
		public void DatabaseTextCopyLeavesTheOriginalAndItsBoundReachesEveryField()
		{
			GDbText original = (GDbText)MakeUnselected(Cases["database text"]);
			GDbText copy = (GDbText)original.Copy();
			copy.Angle = 90;
			Assert.NotEqual(-1, original.HitTest(Cases["database text"].Hit));

			DbTextItem a = new DbTextItem { Location = new PointF(10, 10), Size = new SizeF(50, 20) };
			DbTextItem b = new DbTextItem { Location = new PointF(0, 30), Size = new SizeF(20, 20) };
			Assert.Equal(new RectangleF(0, 10, 60, 40), new GDbText(new[] { a, b }).GetBound());
		}

		internal static Bitmap Grab(Control c, Rectangle area)
		{
			Bitmap bmp = new Bitmap(area.Width, area.Height);
			using (Graphics g = Graphics.FromImage(bmp)) g.CopyFromScreen(c.PointToScreen(area.Location), Point.Empty, area.Size);
			return bmp;
		}

		internal static bool Same(Bitmap a, Bitmap b)
		{
			for (int x = 0; x < a.Width; x++)
				for (int y = 0; y < a.Height; y++)
					if (a.GetPixel(x, y) != b.GetPixel(x, y)) return false;
			return true;
		}

		/// <summary>
		/// While the mouse is held on the canvas, the rubber band, the ellipse tool's outline and a
		/// dragged item's outline show on screen when drawn once and are gone when drawn again, as
		/// the canvas erases them; the free-line tool's trace is drawn on the canvas Graphics.
		/// </summary>
		[Fact]
		public void PreviewsShowOnceAndVanishWhenDrawnAgain()
		{
			using (Form f = new Form { StartPosition = FormStartPosition.Manual, Location = new Point(40, 40), Size = new Size(300, 300) })
			{
				Panel canvas = new Panel { Dock = DockStyle.Fill, BackColor = Color.White };
				f.Controls.Add(canvas);
				f.Show();
				Application.DoEvents();
				canvas.Capture = true;
				GRectangle item = new GRectangle { Location = new PointF(20, 120), Size = new SizeF(80, 40) };
				item.Zoom(1);
				using (Graphics g = canvas.CreateGraphics())
					item.DrawDragging(g, Point.Empty, 0, 0);	// the first move draws and erases
				var previews = new (Action<Graphics> draw, Rectangle area)[]
				{
					(g => GRectangle.DrawPreview(g, new Point(20, 20), new Point(100, 80), 1f), new Rectangle(55, 17, 6, 6)),
					(g => GEllipse.DrawPreview(g, new Point(20, 20), new Point(100, 80), 1f), new Rectangle(55, 17, 6, 6)),
					(g => item.DrawDragging(g, Point.Empty, 10, 0), new Rectangle(65, 117, 6, 6)),
				};
				foreach (var p in previews)
				{
					using (Graphics g = canvas.CreateGraphics())
					using (Bitmap before = Grab(canvas, p.area))
					{
						p.draw(g);
						using (Bitmap shown = Grab(canvas, p.area)) Assert.False(Same(before, shown));
						p.draw(g);
						using (Bitmap erased = Grab(canvas, p.area)) Assert.True(Same(before, erased));
					}
				}
				canvas.Capture = false;
			}
			using (Bitmap bmp = new Bitmap(100, 100))
			using (Graphics g = Graphics.FromImage(bmp))
			{
				g.Clear(Color.White);
				GFreeLine.DrawPreview(g, new List<PointF> { new PointF(10, 10), new PointF(40, 10), new PointF(40, 40) }, 2f);
				Assert.Equal(Color.Black.ToArgb(), bmp.GetPixel(50, 20).ToArgb());
				Assert.Equal(Color.Black.ToArgb(), bmp.GetPixel(80, 50).ToArgb());
				Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(50, 50).ToArgb());
			}
		}
	}
}
