/*
 * Material options, print preview, printing to the stand-in label printer and the printer file
 * (.spf), driven through frmMain's menu handlers with the dialogs they open answered.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using MyGraphics;
using PageSetup;
using PrintingControlInfo;
using PrintSetup;
using SP_Editor;
using BarCodeSet;
using Xunit;
using static SPEditor.Tests.DocumentTests;

namespace SPEditor.Tests
{
	public class PrintTests
	{
		/// <summary> The text of a message box (Mono's MessageBoxForm). </summary>
		internal static string MessageText(Form box)
		{
			// Reads the private msgbox_text field. For any other form type GetField returns null,
			// and the call throws NullReferenceException.
			return (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
		}

		/// <summary>
		/// Runs test on the default page setup, then drops the page setup the windows saved on
		/// closing.
		/// </summary>
		private static void KeepingPageSetup(Action test)
		{
			try
			{
				// Removing the key first starts the test from the default page setup. With false,
				// a missing key throws nothing.
				Registry.LocalMachine.DeleteSubKey("SOFTWARE\\SP Editor Setup", false);
				test();
			}
			finally
			{
				Registry.LocalMachine.DeleteSubKey("SOFTWARE\\SP Editor Setup", false);
			}
		}

		private static string PresetsFile
		{
			// The presets file lives beside the executable.
			get { return Path.Combine(Application.StartupPath, "PageSetup.Dat"); }
		}

		private static List<PGDatas> ReadPresets()
		{
			using (FileStream fs = File.OpenRead(PresetsFile))
			{
				// The presets are a List<PGDatas> written with BinaryFormatter, the same format
				// WithPresets writes.
				return (List<PGDatas>)new BinaryFormatter().Deserialize(fs);
			}
		}

		/// <summary>
		/// Runs test on the presets file as given (null: none), then puts the file back as it was
		/// and drops the page setup the window saved on closing.
		/// </summary>
		private static void WithPresets(List<PGDatas> presets, Action test)
		{
			// Keeps the file's bytes, or null when there is none, to put back afterwards.
			byte[] kept = File.Exists(PresetsFile) ? File.ReadAllBytes(PresetsFile) : null;
			try
			{
				// File.Delete does not throw for a missing file, so each test starts from exactly
				// the presets given.
				File.Delete(PresetsFile);
				if (presets != null)
				{
					using (FileStream fs = File.Create(PresetsFile))
					{
						new BinaryFormatter().Serialize(fs, presets);
					}
				}
				KeepingPageSetup(test);
			}
			finally
			{
				// The finally block runs even when the test fails, so the next test sees the file
				// as it was.
				File.Delete(PresetsFile);
				if (kept != null)
				{
					File.WriteAllBytes(PresetsFile, kept);
				}
			}
		}

		[Fact]
		public void MaterialOptionsAddsAPresetToPageSetupDatAndThePageTakesIt()
		{
			// With null there is no presets file at the start.
			WithPresets(null, () =>
			{
				using (MainWindow w = new MainWindow())
				{
					// Material options, then the new paper of its Add button.
					Assert.Equal(2, Dialogs(() => Click(w, "mniFilePageSetup_Click"), setup =>
					{
						// Clicked from the dialog's own loop, where the next dialog is answered.
						Ctl<TabControl>(setup, "tbcPageSetup").SelectedIndex = 1;
						// The click is queued to run once the setup dialog's own loop is running,
						// so the Add dialog opens within it as the second dialog. The setup dialog
						// closes with OK only after Add returns.
						setup.BeginInvoke(new Action(() =>
						{
							Ctl<Button>(setup, "btnAdd").PerformClick();
							setup.DialogResult = DialogResult.OK;
						}));
					}, add =>
					{
						Ctl<TextBox>(add, "txtName").Text = "测试纸张";
						Ctl<NumericUpDown>(add, "nudLength").Value = 120;
						Ctl<NumericUpDown>(add, "nudWidth").Value = 40;
						Ctl<Button>(add, "btnOK").PerformClick();
					}));

					List<PGDatas> presets = ReadPresets();
					// The file now lists the default paper first, then the new one.
					Assert.Equal(new[] { new PGDatas().PageSize.Name, "测试纸张" }, presets.Select(p => p.PageSize.Name));
					Assert.Equal(120f, presets[1].PageSize.Length);

					PGDatas pgSetup = w.Field<PGDatas>("_pgSetup");
					Assert.Equal("测试纸张", pgSetup.PageSize.Name);
					// The page path measures 480 by 160, four times the length 120 and width 40
					// given.
					Assert.Equal(new SizeF(480, 160), w.Field<List<GraphicsPath>>("_lsPagePaths")[0].GetBounds().Size);
				}
			});
		}

		[Fact]
		public void MaterialOptionsDeletesAPreset()
		{
			PGDatas other = new PGDatas();
			other.PageSize.Name = "旧纸张";
			WithPresets(new List<PGDatas> { new PGDatas(), other }, () =>
			{
				using (MainWindow w = new MainWindow())
				{
					// Material options with the old paper chosen, then the question whether to
					// delete it.
					string question = null;
					Dialogs(() => Click(w, "mniFilePageSetup_Click"), setup =>
					{
						Ctl<TabControl>(setup, "tbcPageSetup").SelectedIndex = 1;
						// Index 1 is the second preset, the old paper.
						Ctl<ComboBox>(setup, "cmbNames").SelectedIndex = 1;
						setup.BeginInvoke(new Action(() =>
						{
							Ctl<Button>(setup, "btnDelete").PerformClick();
							// Cancel closes the setup dialog; the deletion has already been
							// written to the file by then.
							setup.DialogResult = DialogResult.Cancel;
						}));
					}, ask =>
					{
						question = MessageText(ask);
						ask.DialogResult = DialogResult.Yes;
					});
					Assert.Contains("旧纸张", question);
					// Only the default preset is left in the file.
					Assert.Equal(new[] { new PGDatas().PageSize.Name }, ReadPresets().Select(p => p.PageSize.Name));
				}
			});
		}

		/// <summary> A page that is not empty, so printing asks nothing about blank pages. </summary>
		internal static void FillFirstPage(MainWindow w)
		{
			w.Field<ArrayList>("_gItems").Add(new GRectangle { Location = new PointF(30, 20), Size = new SizeF(120, 60) });
		}

		[Fact]
		public void PreviewCountsThePagesOfATwoPageDocument()
		{
			using (MainWindow w = new MainWindow())
			{
				FillFirstPage(w);
				// The preview menu's New page adds the second page.
				Click(w, "popPreviewNewPage_Click");
				string info = null;
				bool next = false;
				Assert.Equal(1, Dialogs(() => Click(w, "mniFilePreview_Click"), dlg =>
				{
					info = Ctl<Label>(dlg, "lblInfo").Text;
					next = Ctl<Button>(dlg, "btnNextPage").Enabled;
					Ctl<Button>(dlg, "btnClose").PerformClick();
				}));
				Assert.Equal("打印预览：第 1 页 共 2 页", info);
				// On page 1 of 2 the next-page button is enabled.
				Assert.True(next);
			}
		}

		/// <summary> File > Print Preview, closed again: a copy of the page bitmap it rendered. </summary>
		private static Bitmap PreviewBitmap(MainWindow w)
		{
			Bitmap bmp = null;
			Assert.Equal(1, Dialogs(() => Click(w, "mniFilePreview_Click"), dlg =>
			{
				// The copy is taken while the dialog is still open and belongs to the caller from
				// then on.
				bmp = new Bitmap((Bitmap)dlg.GetType().GetField("_bmpPrint", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dlg));
				Ctl<Button>(dlg, "btnClose").PerformClick();
			}));
			return bmp;
		}

		/// <summary> Previews the page, a rectangle within x 30 to 400, y 0 to 190 of the page bitmap. </summary>
		private static void AssertPreviewShowsOnlyTheRectangle(MainWindow w)
		{
			Bitmap bmp = PreviewBitmap(w);
			for (int x = 0; x < bmp.Width; x++)
			{
				for (int y = 0; y < bmp.Height; y++)
				{
					// Outside x 31 to 399 and y 0 to 189 every pixel must be white. The message
					// names the failing pixel.
					Assert.True(x > 30 && x < 400 && y < 190 || bmp.GetPixel(x, y).ToArgb() == Color.White.ToArgb(), x + "," + y);
				}
			}
		}

		[Fact]
		public void PreviewOfAPageWithoutBackgroundShowsOnlyItsItems()
		{
			using (MainWindow w = new MainWindow())
			{
				FillFirstPage(w);
				AssertPreviewShowsOnlyTheRectangle(w);
				// Pattern one, then 无 again.
				MainWindow.Answer<frmInsertBackgound>(() => Click(w, "mniInsertBackground_Click"), DialogResult.OK, dlg =>
				{
					// Choosing pattern one and then index 0 again must leave no background behind.
					Ctl<ComboBox>(dlg, "cmbKind").SelectedIndex = 1;
					Ctl<ComboBox>(dlg, "cmbKind").SelectedIndex = 0;
				});
				AssertPreviewShowsOnlyTheRectangle(w);
			}
		}

		[Fact]
		public void PreviewPatternReachesTheBottomOfThePage()
		{
			using (MainWindow w = new MainWindow())
			{
				MainWindow.Answer<frmInsertBackgound>(() => Click(w, "mniInsertBackground_Click"), DialogResult.OK,
					dlg => Ctl<ComboBox>(dlg, "cmbKind").SelectedIndex = 1);
				Bitmap bmp = PreviewBitmap(w);
				// Passes if any black pixel lies in the bitmap's bottom 8 rows.
				Assert.Contains(Enumerable.Range(0, bmp.Width), x => Enumerable.Range(bmp.Height - 8, 8)
					.Any(y => bmp.GetPixel(x, y).ToArgb() == Color.Black.ToArgb()));
			}
		}

		/// <summary> A pixel is printed as a dot when its lightness, red weighing more than blue, is below the threshold. </summary>
		[Fact]
		public void PrintDotsFollowTheLightnessOfRedAndBlue()
		{
			Bitmap bmp = new Bitmap(2, 1);
			// The two pixels differ only in which of red and blue is 255.
			bmp.SetPixel(0, 0, Color.FromArgb(255, 128, 0));
			bmp.SetPixel(1, 0, Color.FromArgb(0, 128, 255));
			ImgConverter conv = new ImgConverter();
			conv.SetImg(bmp);
			// The expected byte has one bit set, so exactly one of the two pixels becomes a dot.
			// With red weighing more, (255,128,0) is the lighter one, so only (0,128,255) becomes
			// a dot.
			Assert.Equal(new byte[] { 0x02 }, conv.GetBytes(128, 0, 1));
		}

		/// <summary>
		/// File > Print to the stand-in printer: the print dialog, set by fill and accepted, then the
		/// print form, which prints and closes. Returns what the printer was sent.
		/// </summary>
		internal static byte[] Print(MainWindow w, Action<Form> fill = null)
		{
			// Two dialogs are expected: the print dialog, then frmPrintCtrl, which is checked for
			// its type only and closes by itself.
			return WithPrinter(() => Assert.Equal(2, Dialogs(() => Click(w, "mniFilePrint_Click"), dlg =>
			{
				fill?.Invoke(dlg);
				Ctl<Button>(dlg, "btnOK").PerformClick();
			}, dlg => Assert.IsType<frmPrintCtrl>(dlg))));
		}

		/// <summary> Runs run with the stand-in printer attached; returns what it was sent. </summary>
		private static byte[] WithPrinter(Action run)
		{
			// The printer's directory is a temp folder named through PRINTER_DIR_VARIABLE. What is
			// sent ends up in OUTPUT_FILE there.
			string dir = TempFile("printer");
			Directory.CreateDirectory(dir);
			Environment.SetEnvironmentVariable(UsbCtrlFunc.PRINTER_DIR_VARIABLE, dir);
			try
			{
				run();
				string file = Path.Combine(dir, UsbCtrlFunc.OUTPUT_FILE);
				// An empty array means nothing was sent.
				return File.Exists(file) ? File.ReadAllBytes(file) : new byte[0];
			}
			finally
			{
				// The variable is cleared so later tests find no printer, as
				// PrintingWithNoPrinterSaysSo needs.
				Environment.SetEnvironmentVariable(UsbCtrlFunc.PRINTER_DIR_VARIABLE, null);
			}
		}

		[Fact]
		public void PrintingFromThePreviewLeavesNoDeviceOpen()
		{
			// The static table of open devices, counted before the test so it can be compared
			// after.
			IDictionary openDevs = (IDictionary)typeof(UsbCtrlFunc).GetField("_openDevs", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
			int open = openDevs.Count;
			using (MainWindow w = new MainWindow())
			{
				FillFirstPage(w);
				// The preview's Print button opens the print form as the second dialog.
				byte[] sent = WithPrinter(() => Assert.Equal(2, Dialogs(() => Click(w, "mniFilePreview_Click"),
					dlg => Ctl<Button>(dlg, "btnPrint").PerformClick(), dlg => Assert.IsType<frmPrintCtrl>(dlg))));
				Assert.NotEmpty(sent);
			}
			// The count must return to where it started.
			Assert.Equal(open, openDevs.Count);
		}

		/// <summary> Chromatic print of pages 1 and 3 when only page 2 holds anything. </summary>
		[Fact]
		public void ChromaticPrintChecksOnlyTheSelectedPages()
		{
			using (MainWindow w = new MainWindow())
			{
				// Two more pages make three, and only index 1 (page 2) gets an item.
				Click(w, "popPreviewNewPage_Click");
				Click(w, "popPreviewNewPage_Click");
				((GPageItem)w.Field<ArrayList>("_pageItems")[1]).GraphicsItems.Add(new GRectangle { Location = new PointF(30, 20), Size = new SizeF(120, 60) });
				string text = null;
				// Three dialogs: a question answered Yes, the print dialog set to pages 3 and 1,
				// and the message that follows.
				WithPrinter(() => Assert.Equal(3, Dialogs(() => Click(w, "mniFilePrintChromatic_Click"),
					dlg => dlg.DialogResult = DialogResult.Yes,
					dlg =>
					{
						Ctl<RadioButton>(dlg, "rdoPages").Checked = true;
						// Pages 3 and 1 are both empty, and listing them in reverse order still
						// picks exactly those two.
						Ctl<TextBox>(dlg, "txtPages").Text = "3,1";
						Ctl<Button>(dlg, "btnOK").PerformClick();
					},
					dlg =>
					{
						text = MessageText(dlg);
						dlg.DialogResult = DialogResult.OK;
					})));
				Assert.Equal("无打印内容！", text);
			}
		}

		[Fact]
		public void TwoCopiesOfAPageReachThePrinter()
		{
			using (MainWindow w = new MainWindow())
			{
				FillFirstPage(w);
				byte[] sent = Print(w, dlg => Ctl<NumericUpDown>(dlg, "nudCopy").Value = 2);
				// The expected size comes from a PrintInfo built the same way: two copies of page
				// index 0.
				PTDatas ptSetup = new PTDatas { Copy = 2 };
				ptSetup.PageIndexs.Add(0);
				PrintInfo info = new PrintInfo(w.Field<PGDatas>("_pgSetup"), ptSetup);
				// Each copy is FrameCount frames of FRAME_SIZE bytes.
				Assert.Equal(2 * info.FrameCount * PrintInfo.FRAME_SIZE, sent.Length);
				// The byte that opens the second copy, right after the first copy's frames, must
				// be 0x55.
				Assert.Equal(0x55, sent[info.FrameCount * PrintInfo.FRAME_SIZE]);
			}
		}

		[Fact]
		public void PrintingWithNoPrinterSaysSo()
		{
			using (MainWindow w = new MainWindow())
			{
				// No printer directory is set, so printing ends at the message with no print
				// dialog.
				FillFirstPage(w);
				string text = null;
				Assert.Equal(1, Dialogs(() => Click(w, "mniFilePrint_Click"), dlg =>
				{
					text = MessageText(dlg);
					dlg.DialogResult = DialogResult.OK;
				}));
				Assert.StartsWith("无可用设备！", text);
			}
		}

		[Theory]
		[InlineData(BarCodeSymbology.Code39, "AB-123")]
		[InlineData(BarCodeSymbology.Code128, "k128")]
		public void ExportedTextAndBarcodeComeBackOnImport(BarCodeSymbology symbology, string data)
		{
			KeepingPageSetup(() =>
			{
				string path = TempFile("标签.spf");
				using (MainWindow w = new MainWindow())
				{
					GText text = new GText(w.Field<Panel>("pnlView"), new Point(30, 20));
					text.PasteString("标签 SP-1", false);
					BarCode barcode = new BarCode { Symbology = symbology, CodeData = data, Location = new PointF(30, 60), Height = 40f };
					// The barcode's data is prepared before the barcode is put on the page.
					barcode.PrepareDatas();
					ArrayList items = w.Field<ArrayList>("_gItems");
					items.Add(text);
					items.Add(barcode);

					// The export dialog, then its message that the file was written.
					Assert.Equal(2, Dialogs(() => Click(w, "mniFileExport_Click"), dlg =>
					{
						Ctl<TextBox>(dlg, "tbxPath").Text = path;
						// The OK click is queued so it runs inside the export dialog's loop, after
						// this fill returns. The written message is then answered as the second
						// dialog.
						dlg.BeginInvoke(new Action(Ctl<Button>(dlg, "btnOK").PerformClick));
					}, dlg => dlg.DialogResult = DialogResult.OK));

					w.Field<OpenFileDialog>("openSPFDlg").FileName = path;
					// Accept answers the open dialog, whose FileName was preset to the exported
					// file.
					Assert.Equal(1, Dialogs(() => Click(w, "mniFileImportSPF_Click"), Accept));
					ArrayList pages = w.Field<ArrayList>("_pageItems");
					// The import adds a second page after the first one.
					Assert.Equal(2, pages.Count);
					List<GBase> back = ((GPageItem)pages[1]).GraphicsItems.Cast<GBase>().ToList();
					Assert.Equal(2, back.Count);
					Assert.Equal(text.ToString(), Assert.IsType<GText>(back[0]).ToString());
					BarCode barcodeBack = Assert.IsType<BarCode>(back[1]);
					Assert.Equal(symbology, barcodeBack.Symbology);
					Assert.Equal(data, barcodeBack.CodeData);
					// The checksum setting must come back as well as the symbology and data.
					Assert.Equal(barcode.CalcCheckSum, barcodeBack.CalcCheckSum);
				}
			});
		}

		[Fact]
		public void HolesAndMarginsComeBackFromTheSpfFile()
		{
			KeepingPageSetup(() =>
			{
				string path = TempFile("孔.spf");
				using (MainWindow w = new MainWindow())
				{
					GText text = new GText(w.Field<Panel>("pnlView"), new Point(30, 20));
					text.PasteString("A", false);
					w.Field<ArrayList>("_gItems").Add(text);
					PGDatas pgSetup = w.Field<PGDatas>("_pgSetup");
					pgSetup.MaterialType = MaterialTypes.Plate_2MM;
					// Every margin is 3, together with a 2 mm plate and double holes left and
					// right, 8 wide.
					pgSetup.PageMargin.fLeft = pgSetup.PageMargin.fRight = pgSetup.PageMargin.fTop = pgSetup.PageMargin.fBottom = 3;
					pgSetup.HasHoleOrSpace = true;
					pgSetup.HoleStyle = HoleStyles.Double;
					pgSetup.HoleLayout = HoleLayouts.LeftRight;
					pgSetup.HoleOrSpaceWidth = 8;
					Dialogs(() => Click(w, "mniFileExport_Click"), dlg =>
					{
						Ctl<TextBox>(dlg, "tbxPath").Text = path;
						dlg.BeginInvoke(new Action(Ctl<Button>(dlg, "btnOK").PerformClick));
					}, dlg => dlg.DialogResult = DialogResult.OK);
				}
				using (MainWindow w = new MainWindow())
				{
					w.Field<OpenFileDialog>("openSPFDlg").FileName = path;
					Assert.Equal(1, Dialogs(() => Click(w, "mniFileImportSPF_Click"), Accept));
					PGDatas pgSetup = w.Field<PGDatas>("_pgSetup");
					Assert.Equal(MaterialTypes.Plate_2MM, pgSetup.MaterialType);
					Assert.True(pgSetup.HasHoleOrSpace);
					Assert.Equal(HoleStyles.Double, pgSetup.HoleStyle);
					Assert.Equal(HoleLayouts.LeftRight, pgSetup.HoleLayout);
					// Precision 0 compares the values rounded to whole numbers.
					Assert.Equal(8f, pgSetup.HoleOrSpaceWidth, 0);
					Assert.Equal(3f, pgSetup.PageMargin.fLeft);
					Assert.Equal(3f, pgSetup.PageMargin.fBottom);
				}
			});
		}

		[Fact]
		public void ImportRefusesAFileOfAnotherFormat()
		{
			string path = TempFile("other.spf");
			// A file of another format: the import must refuse it.
			File.WriteAllBytes(path, Encoding.ASCII.GetBytes("0000XX850 not a printer file"));
			using (MainWindow w = new MainWindow())
			{
				w.Field<OpenFileDialog>("openSPFDlg").FileName = path;
				string text = null;
				// The open dialog is accepted, then the error message is answered.
				Assert.Equal(2, Dialogs(() => Click(w, "mniFileImportSPF_Click"), Accept, dlg =>
				{
					text = MessageText(dlg);
					dlg.DialogResult = DialogResult.OK;
				}));
				Assert.Equal("非预期的文件格式！", text);
				// The document is left with its one empty page.
				Assert.Empty(((GPageItem)Assert.Single(w.Field<ArrayList>("_pageItems"))).GraphicsItems);
			}
		}
	}
}
