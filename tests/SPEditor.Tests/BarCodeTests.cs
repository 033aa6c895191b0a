/*
 * The barcode item (BarCode), the database barcode (GDbBarcode) and the BarCodeSet generators
 * behind them: drawing, hit-testing, saving as the document does, the bar patterns of known
 * texts and the texts each symbology refuses.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using BarCodeSet;
using MyGraphics;
using Xunit;

namespace SPEditor.Tests
{
	public class BarCodeTests
	{
		/// <summary>
		/// A pure red ground, so untouched pixels can be told apart from the white and dark ones an
		/// item paints.
		/// </summary>
		private static readonly Color Ground = Color.FromArgb(255, 0, 0);

		/// <summary>
		/// The symbology is set before the data, and PrepareDatas must succeed. Placed at (10, 10)
		/// with height 40, the bars span y 10 to 50, so row 30 crosses them.
		/// </summary>
		private static BarCode MakeBarCode(BarCodeSymbology symbology, string data, bool showText)
		{
			BarCode bc = new BarCode();
			bc.Symbology = symbology;
			bc.ShowText = showText;
			bc.CodeData = data;
			bc.Location = new PointF(10, 10);
			bc.Height = 40;
			bc.IsSelected = false;
			Assert.True(bc.PrepareDatas());
			return bc;
		}

		private static Bitmap Render(GBase item)
		{
			Bitmap bmp = new Bitmap(200, 100);
			using (Graphics g = Graphics.FromImage(bmp))
			{
				g.Clear(Ground);
				// Draw is given the whole 200 by 100 bitmap as its area.
				item.Draw(new Rectangle(0, 0, 200, 100), g);
			}
			return bmp;
		}

		private static bool IsDark(Color c)
		{
			// A loose threshold, so bars drawn with softened edges still count as dark.
			return c.R < 64 && c.G < 64 && c.B < 64;
		}

		/// <summary>
		/// Serializes the item with BinaryFormatter, as a saved document is written. OnReload is
		/// called on the copy before it is used, as after loading.
		/// </summary>
		private static T RoundTrip<T>(T item) where T : GBase
		{
			BinaryFormatter bf = new BinaryFormatter();
			using (MemoryStream ms = new MemoryStream())
			{
				bf.Serialize(ms, item);
				ms.Position = 0;
				T loaded = (T)bf.Deserialize(ms);
				loaded.OnReload();
				return loaded;
			}
		}

		private static float[] Widths(ArrayList pattern)
		{
			// Linear patterns hold boxed floats, one width per element, bar and space taking
			// turns.
			return pattern.Cast<float>().ToArray();
		}

		[Fact]
		public void BarCode_DrawsItsBarsOnWhiteAndNothingOutside()
		{
			BarCode bc = MakeBarCode(BarCodeSymbology.Code128, "ABC", false);
			// Start B is 2 1 1 2 1 4: a two-unit bar from x 11, a space, a one-unit bar.
			using (Bitmap bmp = Render(bc))
			{
				// At one unit per module the start's two-unit bar covers pixels 11 and 12, then
				// comes white at 13, then a bar at 14.
				Assert.True(IsDark(bmp.GetPixel(11, 30)));
				Assert.True(IsDark(bmp.GetPixel(12, 30)));
				Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(13, 30).ToArgb());
				Assert.True(IsDark(bmp.GetPixel(14, 30)));
				Assert.Equal(Ground.ToArgb(), bmp.GetPixel(5, 5).ToArgb());
				// Code 128 "ABC" is 68 wide, so it ends at x 78: pixel 100 is past it, and y 70 is
				// below its bottom at 50.
				Assert.Equal(Ground.ToArgb(), bmp.GetPixel(100, 30).ToArgb());
				Assert.Equal(Ground.ToArgb(), bmp.GetPixel(30, 70).ToArgb());
			}
		}

		[Fact]
		public void BarCode_HitTestAndSaveRoundTrip()
		{
			BarCode bc = MakeBarCode(BarCodeSymbology.Code128, "ABC", false);
			// HitTest gives 0 for a point on the item and -1 for one off it; x 150 is past the
			// right edge at 78.
			Assert.Equal(0, bc.HitTest(new PointF(40, 30)));
			Assert.Equal(-1, bc.HitTest(new PointF(150, 30)));

			BarCode loaded = RoundTrip(bc);
			Assert.Equal("ABC", loaded.CodeData);
			Assert.Equal(BarCodeSymbology.Code128, loaded.Symbology);
			Assert.Equal(bc.Width, loaded.Width);
			using (Bitmap bmp = Render(loaded))
			{
				Assert.True(IsDark(bmp.GetPixel(11, 30)));
				Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(13, 30).ToArgb());
			}
		}

		[Fact]
		public void BarCode_SerialNumberStepsAndReencodes()
		{
			BarCode bc = new BarCode();
			bc.Symbology = BarCodeSymbology.Code128;
			bc.HasSN = true;
			bc.CodeData = "AB#0129#";
			Assert.True(bc.PrepareDatas());
			// The # markers enclose the serial digits and are dropped from the display text.
			// IncreaseSN steps 0129 to 0130, keeping the four-digit width and the markers.
			Assert.Equal("AB0129", bc.DisplayText);
			bc.IncreaseSN();
			Assert.Equal("AB#0130#", bc.CodeData);
			Assert.Equal("AB0130", bc.DisplayText);
		}

		[Fact]
		public void EAN13_CheckDigitModulesAndCaptionSpacing()
		{
			BarCode bc = MakeBarCode(BarCodeSymbology.EAN13, "400638133393", true);
			Assert.Equal("4006381333931", bc.DisplayText);
			// 95 modules and the room for the leading digit, which goes when the caption is off.
			Assert.Equal(95 + 8, bc.Width);
			bc.ShowText = false;
			bc.PrepareDatas();
			// With no caption, the width is just EAN-13's 95 modules.
			Assert.Equal(95, bc.Width);

			float[] w = Widths(new EAN13Generator().MakeBarCodePattern("4006381333931"));
			Assert.Equal(95, w.Sum());
			// The pattern opens with the 1 1 1 start guard.
			Assert.Equal(new float[] { 1, 1, 1 }, w.Take(3));
		}

		[Fact]
		public void Code128_PatternOfKnownText()
		{
			// Start B, A, B, C, check value 1 (310 mod 103), stop.
			float[] expected = {
				2, 1, 1, 2, 1, 4,  1, 1, 1, 3, 2, 3,  1, 3, 1, 1, 2, 3,  1, 3, 1, 3, 2, 1,
				2, 2, 2, 1, 2, 2,  2, 3, 3, 1, 1, 1, 2 };
			// The check is worked as Start B 104 + A 33×1 + B 34×2 + C 35×3 = 310, and 310 mod 103
			// = 1.
			Assert.Equal(expected, Widths(new Code128Generator().MakeBarCodePattern("ABC")));
			// The width is five 11-module symbols (start, three characters, check) plus the
			// 13-module stop: 55 + 13 = 68.
			Assert.Equal(68, MakeBarCode(BarCodeSymbology.Code128, "ABC", false).Width);
		}

		[Fact]
		public void LinearSymbologies_CheckCharactersAndWideElements()
		{
			Code39Generator c39 = new Code39Generator();
			c39.WideNarrowRatio = 2.5f;
			float[] with = Widths(c39.MakeBarCodePattern("ABC"));
			// *ABCX*: the modulo 43 check of A+B+C (33) is X; ten elements a character.
			Assert.Equal(6 * 10 - 1, with.Length);
			Assert.Equal(new[] { 1f, 2.5f }, with.Distinct().OrderBy(f => f));
			c39.CalcCheckSum = false;
			Assert.Equal(5 * 10 - 1, c39.MakeBarCodePattern("ABC").Count);
			// A wide-to-narrow ratio of 9 is stored as 3.
			Assert.Equal(3f, new Code39Generator { WideNarrowRatio = 9 }.WideNarrowRatio);

			// UPC-E 0 425261 stands for UPC-A 04210000526, whose check digit is 4.
			Assert.Equal("04252614", new UPCE0Generator().MakeDisplayText("425261"));
			// UPC-E is 51 modules wide: a 3-module start guard, six 7-module digits and a 6-module
			// end guard.
			Assert.Equal(51, Widths(new UPCE0Generator().MakeBarCodePattern("425261")).Sum());

			// POSTNET 12345: check digit 5 (01010) and two frame bars.
			ArrayList postnet = new PostNetGenerator().MakeBarCodePattern("12345");
			// Six digits (the five given plus the check) at five bars each, plus two frame bars,
			// make 32. Skip(26) leaves the check digit's bars at 26 to 30 and the closing frame
			// bar at 31.
			Assert.Equal(32, postnet.Count);
			Assert.Equal(new[] { false, true, false, true, false, true },
				postnet.Cast<bool>().Skip(26).ToArray());

			// Code 11 123-45: one check character, (5+8+30+12+10+6) mod 11 = 5.
			Assert.Equal(6 + 7 * 6 + 5, new Code11Generator().MakeBarCodePattern("123-45").Count);
		}

		[Fact]
		public void EAN128_SeparatesOnlyVariableLengthFields()
		{
			Code128Generator c128 = new Code128Generator();
			EAN128Generator ean = new EAN128Generator();
			// Each parenthesised application identifier becomes a \a marker. Only the
			// variable-length (10) field is followed by another marker before the next one; the
			// fixed-length (01) field runs straight on into (10).
			Assert.Equal(Widths(c128.MakeBarCodePattern("\\a10AB\\a17140704")),
				Widths(ean.MakeBarCodePattern("(10)AB(17)140704")));
			Assert.Equal(Widths(c128.MakeBarCodePattern("\\a0109501101530003" + "10AB")),
				Widths(ean.MakeBarCodePattern("(01)09501101530003(10)AB")));
			// The display text keeps the parentheses as typed.
			Assert.Equal("(10)AB(17)140704", ean.MakeDisplayText("(10)AB(17)140704"));
		}

		[Fact]
		public void TwoDimensionalSymbols_DrawSquareModules()
		{
			ArrayList qr = new QRCodeGenerator().MakeBarCodePattern("Hello");
			// "Hello" fits a 21-row symbol. Its first row begins with the seven dark modules of a
			// finder's top edge.
			Assert.Equal(21, qr.Count);
			Assert.True(((bool[])qr[0]).Take(7).All(b => b));

			BarCode bc = MakeBarCode(BarCodeSymbology.QRCode, "Hello", false);
			bc.Module = 2;
			// Module 2 doubles each of the 21 modules, giving 42 by 42.
			Assert.Equal(new SizeF(42, 42), bc.Size);
			using (Bitmap bmp = Render(bc))
			{
				// The top-left finder: dark ring, light ring, dark core.
				Assert.True(IsDark(bmp.GetPixel(11, 11)));
				// With 2-pixel modules from x 10, pixel 13 lies in module 1, the light ring, and
				// pixel 16 lies in module 3, the dark core. Pixel 60 is past the symbol's right
				// edge at 52.
				Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(13, 13).ToArgb());
				Assert.True(IsDark(bmp.GetPixel(16, 16)));
				Assert.Equal(Ground.ToArgb(), bmp.GetPixel(60, 30).ToArgb());
			}

			BarCode pdf = MakeBarCode(BarCodeSymbology.PDF417, "Hello world", false);
			bool[] row = (bool[])new PDF417Generator().MakeBarCodePattern("Hello world")[0];
			// Start pattern 8 1 1 1 1 1 1 3; the height comes from the symbol.
			Assert.True(row.Take(8).All(b => b) && !row[8]);
			// The width is one unit per element of a row, and the height is taken from the symbol
			// rather than the 40 set by MakeBarCode.
			Assert.Equal(row.Length, pdf.Width);
			Assert.True(pdf.Height > 0 && pdf.Height != 40);
		}

		[Theory]
		[InlineData(BarCodeSymbology.Code39, "ABC-12", "abc")]
		[InlineData(BarCodeSymbology.Code93, "ABC", "abc")]
		[InlineData(BarCodeSymbology.Code93Extended, "abc", "中")]
		[InlineData(BarCodeSymbology.Code128, "Ab1", "条码")]
		[InlineData(BarCodeSymbology.EAN128, "(01)09501101530003", "(01)123")]
		[InlineData(BarCodeSymbology.EAN13, "4006381333931", "4006381333932")]
		[InlineData(BarCodeSymbology.EAN8, "9638507", "963850")]
		[InlineData(BarCodeSymbology.UPCA, "03600029145", "0360002914")]
		[InlineData(BarCodeSymbology.UPCE0, "0425261", "1425261")]
		[InlineData(BarCodeSymbology.UPCE1, "1425261", "0425261")]
		[InlineData(BarCodeSymbology.Codabar, "123-456", "12A")]
		[InlineData(BarCodeSymbology.MSI, "1234", "12-4")]
		[InlineData(BarCodeSymbology.Industrial2of5, "1234", "12A4")]
		[InlineData(BarCodeSymbology.Matrix2of5, "1234", "12 4")]
		[InlineData(BarCodeSymbology.Code11, "123-45", "12A")]
		[InlineData(BarCodeSymbology.PostNet, "12345", "123456")]
		public void EachSymbology_EncodesWhatItCanAndRefusesTheRest(BarCodeSymbology symbology, string good, string bad)
		{
			BarCode bc = new BarCode();
			bc.Symbology = symbology;
			bc.CodeData = good;
			// Valid data is kept as typed and encodes to a nonzero width.
			Assert.Equal(good, bc.CodeData);
			Assert.True(bc.PrepareDatas());
			Assert.True(bc.Width > 0);

			bc.CodeData = bad;
			// Data the symbology refuses is not kept: CodeData becomes empty and the width drops
			// to 0. The refused cases include a wrong EAN-13 check digit, a too-short EAN 8 and a
			// UPC-E number with the wrong system digit.
			Assert.Equal(String.Empty, bc.CodeData);
			Assert.Equal(0, bc.Width);
		}

		[Fact]
		public void PDF417_RefusesTextBeyondItsSizeLimits()
		{
			PDF417Generator pdf = new PDF417Generator();
			pdf.Dimensions = new PDF417Dimensions(1, 1, 3, 3);
			Assert.False(pdf.IsValidText(new string('x', 200)));
			Assert.False(new QRCodeGenerator().IsValidText(new string('x', 5000)));
		}

		[Fact]
		public void DbBarcode_DrawsTheRecordOrAHatchedBox()
		{
			GDbBarcode db = new GDbBarcode();
			db.IsSelected = false;
			db.Location = new PointF(10, 10);
			db.ShowText = false;
			db.Symbology = BarCodeSymbology.Code128;
			db.Height = 40;
			using (Bitmap bmp = Render(db))
			{
				// No record yet: the 120 by 80 box is hatched, dark and clear pixels mixed.
				int nDark = 0;
				// With no record, the item draws a hatched 120 by 80 box from (10, 10). Row 50
				// crosses it, so some pixels of x 10 to 129 are dark and some are not, while x 150
				// is off the box.
				for (int x = 10; x < 130; x++)
				{
					if (IsDark(bmp.GetPixel(x, 50))) nDark++;
				}
				Assert.InRange(nDark, 1, 119);
				Assert.Equal(Ground.ToArgb(), bmp.GetPixel(150, 50).ToArgb());
			}

			db.SetText(2, "ABC");
			// SetText keeps the record's row index and encodes its text at once. The size matches
			// the plain Code 128 "ABC" barcode, 68 by 40.
			Assert.Equal(2, db.RowIndex);
			Assert.Equal(new SizeF(68, 40), db.Size);
			using (Bitmap bmp = Render(db))
			{
				Assert.True(IsDark(bmp.GetPixel(11, 30)));
				Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(13, 30).ToArgb());
				Assert.Equal(Ground.ToArgb(), bmp.GetPixel(100, 30).ToArgb());
			}
		}

		[Fact]
		public void DbBarcode_HitTestSymbologySwitchAndSaveRoundTrip()
		{
			GDbBarcode db = new GDbBarcode();
			db.IsSelected = false;
			db.Location = new PointF(10, 10);
			db.ShowText = false;
			db.Symbology = BarCodeSymbology.Code128;
			db.SetText(0, "12345");
			Assert.Equal(0, db.HitTest(new PointF(40, 30)));
			// A point at y 150 is below the barcode.
			Assert.Equal(-1, db.HitTest(new PointF(10, 150)));

			// The text is encoded again under the new symbology.
			db.Symbology = BarCodeSymbology.PostNet;
			// Changing the symbology alone is not enough: PrepareDatas must run to encode the text
			// again.
			db.PrepareDatas();
			Assert.Equal(63, db.Width);

			GDbBarcode loaded = RoundTrip(db);
			Assert.Equal("12345", loaded.Text);
			Assert.Equal(BarCodeSymbology.PostNet, loaded.Symbology);
			Assert.Equal(db.Size, loaded.Size);
			using (Bitmap bmp = Render(loaded))
			{
				// The first frame bar at x 11, full height.
				Assert.True(IsDark(bmp.GetPixel(11, 15)));
				// After the first frame bar at x 11 comes a white gap at x 12.
				Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(12, 30).ToArgb());
			}
		}

		[Fact]
		public void SerialMarkersSurviveChoosingTheSymbologyAgain()
		{
			BarCode bc = new BarCode();
			bc.Symbology = BarCodeSymbology.Code39;
			bc.HasSN = true;
			bc.CodeData = "AB#0129#";
			bc.Symbology = BarCodeSymbology.Code39;
			// Choosing the same symbology again keeps the data, serial markers included.
			Assert.Equal("AB#0129#", bc.CodeData);
		}

		[Fact]
		public void CodabarKeepsAPairChosenBeforeTheSymbology()
		{
			// A reference barcode whose Codabar start/stop pair is set after encoding and prepared
			// again; the second barcode gets the pair before its symbology, and the two renders
			// must match pixel for pixel.
			BarCode expected = MakeBarCode(BarCodeSymbology.Codabar, "123", false);
			expected.StartStopPair = CodabarStartStopPair.BN;
			expected.PrepareDatas();
			BarCode bc = new BarCode();
			bc.StartStopPair = CodabarStartStopPair.BN;
			bc.Symbology = BarCodeSymbology.Codabar;
			bc.ShowText = false;
			bc.CodeData = "123";
			bc.Location = new PointF(10, 10);
			bc.Height = 40;
			bc.IsSelected = false;
			Assert.True(bc.PrepareDatas());
			using (Bitmap a = Render(expected))
			using (Bitmap b = Render(bc))
				Assert.True(GraphicsItemTests.Same(a, b));
		}
	}
}
