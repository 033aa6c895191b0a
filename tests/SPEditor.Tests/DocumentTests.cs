/*
 * Documents, pages, templates and Help > About, driven through frmMain's menu handlers with the
 * dialogs they open answered: a two-page document saved and opened again in a fresh window and
 * from the command line, a file that isn't .sps refused and one holding another kind of object
 * refused unbuilt, a template saved and read back, new pages added, the about box.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MyGraphics;
using SP_Editor;
using Xunit;

namespace SPEditor.Tests
{
	public class DocumentTests
	{
		/// <summary>
		/// Runs open and answers the modal dialogs it shows, in the order they come, one step each
		/// (a dialog opened inside a step takes the next step). A dialog beyond the steps is
		/// cancelled. Returns how many dialogs came.
		/// </summary>
		internal static int Dialogs(Action open, params Action<Form>[] steps)
		{
			int next = 0;
			// The dialogs taken and still shown: a parent on top again once its child closes, its
			// step still running, is not taken twice.
			HashSet<Form> taken = new HashSet<Form>();
			using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
			{
				timer.Interval = 50;
				timer.Tick += delegate
				{
					taken.RemoveWhere(f => f.IsDisposed || !f.Visible);
					Form dlg = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
					if (dlg == null || !taken.Add(dlg))
					{
						return;
					}
					if (next < steps.Length)
					{
						// Run from the dialog's queue, not inside Tick: Mono fires no timer whose
						// Tick is still running, and a step may open the next dialog.
						Action<Form> step = steps[next++];
						dlg.BeginInvoke(new Action(() => step(dlg)));
					}
					else
					{
						next++;
						dlg.DialogResult = DialogResult.Cancel;
					}
				};
				timer.Start();
				open();
			}
			MainWindow.FinalizeWhileNothingDraws();
			return next;
		}

		/// <summary>
		/// Presses the dialog's default button (a file dialog's Open or Save). Mono's file dialog
		/// lists its folder on a thread of its own and can hang when Open is pressed meanwhile: it
		/// is pressed half a second later, as a person would.
		/// </summary>
		internal static void Accept(Form dlg)
		{
			if (dlg.GetType().Assembly != typeof(Form).Assembly)
			{
				((Button)dlg.AcceptButton).PerformClick();
				return;
			}
			System.Windows.Forms.Timer later = new System.Windows.Forms.Timer { Interval = 500 };
			later.Tick += delegate
			{
				later.Dispose();
				((Button)dlg.AcceptButton).PerformClick();
			};
			later.Start();
		}

		internal static T Ctl<T>(Form dlg, string name) where T : Control
		{
			return (T)dlg.Controls.Find(name, true)[0];
		}

		/// <summary> Calls a handler of frmMain as its menu item or button does. </summary>
		internal static void Click(MainWindow w, string handler)
		{
			typeof(frmMain).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)
				.Invoke(w.Form, new object[] { null, EventArgs.Empty });
		}

		internal static string TempFile(string name)
		{
			string dir = Path.Combine(Path.GetTempPath(), "speditor-docs-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			return Path.Combine(dir, name);
		}

		private static ArrayList Pages(MainWindow w)
		{
			return w.Field<ArrayList>("_pageItems");
		}

		/// <summary>
		/// Saves, through File > Save As, a document of two pages: a rectangle on the first, an
		/// ellipse on the second (added with Layout > New Page).
		/// </summary>
		private static void SaveTwoPages(string path)
		{
			using (MainWindow w = new MainWindow())
			{
				((GPageItem)Pages(w)[0]).GraphicsItems.Add(new GRectangle { Location = new PointF(20, 30), Size = new SizeF(40, 50) });
				Click(w, "popPreviewNewPage_Click");
				((GPageItem)Pages(w)[1]).GraphicsItems.Add(new GEllipse { Location = new PointF(15, 25), Size = new SizeF(35, 45) });
				w.Field<SaveFileDialog>("saveFileDialog").FileName = path;
				Assert.Equal(1, Dialogs(() => Click(w, "mniFileSaveAs_Click"), Accept));
				// The window keeps the file open, as the program does until it ends.
				w.Field<FileStream>("_fsCurrentFile").Close();
			}
		}

		private static void AssertTwoPages(MainWindow w)
		{
			ArrayList pages = Pages(w);
			Assert.Equal(2, pages.Count);
			GRectangle rect = Assert.IsType<GRectangle>(Assert.Single(((GPageItem)pages[0]).GraphicsItems));
			Assert.Equal(new PointF(20, 30), rect.Location);
			Assert.Equal(new SizeF(40, 50), rect.Size);
			GEllipse ellipse = Assert.IsType<GEllipse>(Assert.Single(((GPageItem)pages[1]).GraphicsItems));
			Assert.Equal(new PointF(15, 25), ellipse.Location);
			Assert.Equal(new SizeF(35, 45), ellipse.Size);
		}

		[Fact]
		public void SavedPagesComeBackInAFreshWindow()
		{
			string path = TempFile("两页.sps");
			SaveTwoPages(path);
			// The file is among the recent files that the user, admin or not, keeps.
			using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\SP Editor Files"))
			{
				Assert.Contains(path, key.GetValueNames().Select(name => key.GetValue(name)));
			}
			using (MainWindow w = new MainWindow())
			{
				w.Field<OpenFileDialog>("openFileDialog").FileName = path;
				Assert.Equal(1, Dialogs(() => Click(w, "mniFileOpen_Click"), Accept));
				AssertTwoPages(w);
			}
		}

		[Fact]
		public void SavingOverALongerDocumentLeavesNoneOfIt()
		{
			string path = TempFile("两页.sps");
			SaveTwoPages(path);
			byte[] twoPages = File.ReadAllBytes(path);
			using (MainWindow w = new MainWindow())
			{
				// File > Save As of an empty document onto the longer one: the file dialog, then its
				// question whether to replace it.
				w.Field<SaveFileDialog>("saveFileDialog").FileName = path;
				Dialogs(() => Click(w, "mniFileSaveAs_Click"), Accept, dlg => dlg.DialogResult = DialogResult.Yes);
				w.Field<FileStream>("_fsCurrentFile").Close();
				Assert.True(new FileInfo(path).Length < twoPages.Length);
				// The longer document put back, then File > Save.
				File.WriteAllBytes(path, twoPages);
				Click(w, "mniFileSave_Click");
				w.Field<FileStream>("_fsCurrentFile").Close();
				Assert.True(new FileInfo(path).Length < twoPages.Length);
			}
		}

		[Fact]
		public void FileGivenAtStartOpens()
		{
			string path = TempFile("启动.sps");
			SaveTwoPages(path);
			using (MainWindow w = new MainWindow(path))
			{
				Assert.Equal(path, w.Field<string>("_strFullDocPath"));
				AssertTwoPages(w);
			}
		}

		[Fact]
		public void FileThatIsNotSpsIsRefused()
		{
			string path = TempFile("notes.txt");
			File.WriteAllText(path, "not a document");
			using (MainWindow w = new MainWindow())
			{
				w.Field<OpenFileDialog>("openFileDialog").FileName = path;
				// The file dialog, then the message that refuses the file.
				Assert.Equal(2, Dialogs(() => Click(w, "mniFileOpen_Click"), Accept, dlg => dlg.DialogResult = DialogResult.OK));
				Assert.Equal("", w.Field<string>("_strFullDocPath"));
				Assert.Empty(((GPageItem)Assert.Single(Pages(w))).GraphicsItems);
			}
		}

		[Serializable]
		private class NotOfADocument
		{
			public static bool Built;

			[System.Runtime.Serialization.OnDeserialized]
			private void Done(System.Runtime.Serialization.StreamingContext context)
			{
				Built = true;
			}
		}

		/// <summary> A document whose page list holds an object of another kind is refused before that object is built. </summary>
		[Fact]
		public void FileHoldingAnotherTypeIsRefusedUnbuilt()
		{
			string path = TempFile("两页.sps");
			SaveTwoPages(path);
			System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
			object[] parts = new object[3];
			using (FileStream fs = File.OpenRead(path))
			{
				for (int i = 0; i < 3; i++)
				{
					parts[i] = bf.Deserialize(fs);
				}
			}
			using (FileStream fs = File.Create(path))
			{
				Array.ForEach(parts, part => bf.Serialize(fs, part));
				bf.Serialize(fs, new ArrayList { new NotOfADocument() });
			}
			using (MainWindow w = new MainWindow())
			{
				w.Field<OpenFileDialog>("openFileDialog").FileName = path;
				Assert.Equal(2, Dialogs(() => Click(w, "mniFileOpen_Click"), Accept, dlg => dlg.DialogResult = DialogResult.OK));
				Assert.False(NotOfADocument.Built);
				Assert.Empty(((GPageItem)Assert.Single(Pages(w))).GraphicsItems);
			}
		}

		[Fact]
		public void TemplateIsSavedAndReadBack()
		{
			string category = "测试" + Guid.NewGuid().ToString("N").Substring(0, 6);
			string folder = Path.Combine(Application.StartupPath, "Templates", category);
			try
			{
				using (MainWindow w = new MainWindow())
				{
					GRectangle rect = new GRectangle { Location = new PointF(15, 25), Size = new SizeF(30, 20) };
					w.Field<ArrayList>("_gItems").Add(rect);
					w.Field<ArrayList>("_selectedItems").Add(rect);
					// File > Save As Template, a new category named in frmCreateType, the template's name.
					Assert.Equal(2, Dialogs(() => Click(w, "mniFileSaveAsTemplate_Click"),
						dlg =>
						{
							Ctl<Button>(dlg, "btnCreateType").PerformClick();
							Ctl<TextBox>(dlg, "tbxName").Text = "标签";
							Ctl<Button>(dlg, "btnOK").PerformClick();
						},
						dlg =>
						{
							Ctl<TextBox>(dlg, "tbxName").Text = category;
							Ctl<Button>(dlg, "btnOK").PerformClick();
						}));
					Assert.True(File.Exists(Path.Combine(folder, "标签.tfs")));

					w.Field<ArrayList>("_gItems").Clear();
					Dialogs(() => Click(w, "mniFileInputFromTemplates_Click"), dlg =>
					{
						Ctl<ComboBox>(dlg, "cmbType").SelectedItem = category;
						Ctl<ListBox>(dlg, "lbxItems").SelectedItem = "标签";
						Accept(dlg);
					});
					GRectangle back = Assert.IsType<GRectangle>(Assert.Single(w.Field<ArrayList>("_gItems")));
					Assert.Equal(rect.Location, back.Location);
					Assert.Equal(rect.Size, back.Size);
				}
			}
			finally
			{
				if (Directory.Exists(folder))
				{
					Directory.Delete(folder, true);
				}
			}
		}

		[Fact]
		public void NewPagesAreAdded()
		{
			using (MainWindow w = new MainWindow())
			{
				Dialogs(() => Click(w, "popPreviewNewPages_Click"), dlg =>
				{
					Ctl<NumericUpDown>(dlg, "nudCount").Value = 3;
					Accept(dlg);
				});
				Assert.Equal(4, Pages(w).Count);
			}
		}

		[Fact]
		public void AboutShowsNameAndVersion()
		{
			using (MainWindow w = new MainWindow())
			{
				string text = null;
				Dialogs(() => Click(w, "mniHelpAbout_Click"), dlg =>
				{
					text = Ctl<Label>(dlg, "lblName").Text + " " + Ctl<Label>(dlg, "lblVersion").Text;
					Accept(dlg);
				});
				Assert.Equal("SPEditor 版本 " + typeof(frmMain).Assembly.GetName().Version, text);
			}
		}
	}
}
