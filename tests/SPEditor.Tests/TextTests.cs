/*
 * The text jobs, driven as a user drives them: the text tool, clicks and characters on the canvas
 * (pnlView), the text toolbar, Edit > Undo, Find and Replace, and File > Save As / Open.
 */
using System;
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
	public class TextTests
	{
		/// <summary> Raises the canvas's mouse event at page point (x, y). </summary>
		private static void Mouse(MainWindow w, string name, float x, float y, int clicks = 1)
		{
			Control view = w.Field<Control>("pnlView");
			float zoom = w.Field<float>("_fZoom");
			Point pt = ((ScrollableControl)view).AutoScrollPosition;
			MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, clicks, (int)(x * zoom) + pt.X, (int)(y * zoom) + pt.Y, 0);
			typeof(Control).GetMethod("On" + name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view, new object[] { e });
		}

		/// <summary>
		/// Characters as Mono's message loop gives a key press to the canvas: a WM_CHAR through its
		/// pre-processing (where the form looks for mnemonics), then to the canvas unless taken there
		/// ('\r' is Enter, '\x1b' Esc).
		/// </summary>
		internal static void Type(MainWindow w, string s)
		{
			Control view = w.Field<Control>("pnlView");
			MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
			foreach (char c in s)
			{
				Message m = Message.Create(view.Handle, 0x0102, (IntPtr)c, IntPtr.Zero);
				if (view.PreProcessControlMessage(ref m) != PreProcessControlState.MessageProcessed)
				{
					wndProc.Invoke(view, new object[] { m });
				}
			}
		}

		/// <summary> A text placed with the text tool at (x, y) and typed into; it stays in edit. </summary>
		private static GText NewText(MainWindow w, string s, float x = 100, float y = 100)
		{
			w.Field<ToolStripButton>("tsbToolsText").Checked = true;
			Mouse(w, "MouseDown", x, y);
			Mouse(w, "MouseUp", x, y);
			Type(w, s);
			return w.Field<GText>("_curGText");
		}

		/// <summary> Double-clicks the text just inside its left edge: the first word is selected. </summary>
		private static void SelectFirstWord(MainWindow w, GText text)
		{
			RectangleF rf = text.GetBound();
			Mouse(w, "MouseDown", rf.Left + 2, rf.Top + rf.Height / 2);
			Mouse(w, "MouseUp", rf.Left + 2, rf.Top + rf.Height / 2);
			Mouse(w, "MouseDoubleClick", rf.Left + 2, rf.Top + rf.Height / 2, 2);
		}

		private static TFont FontOf(GText text, int nPara, int nChar)
		{
			return text.GetFont(text.paragraphitem[nPara].rowItems[0].charItems[nChar].FontIndex);
		}

		[Fact]
		public void TypingMakesParagraphs()
		{
			using (MainWindow w = new MainWindow())
			{
				GText text = NewText(w, "AB\rC");
				Assert.Equal(new[] { "AB", "C" }, text.paragraphitem.Select(p => p.ToString()));
				Assert.Equal(4, text.Length);
				// Backspace takes the C, Esc ends the edit and the text stays on the page.
				Type(w, "\b\x1b");
				Assert.Null(w.Field<GText>("_curGText"));
				Assert.Equal("AB\n", text.ToString());
				Assert.Contains(text, w.Field<ArrayList>("_gItems").Cast<object>());
				// A double click on it edits it again, with the caret where it was clicked.
				RectangleF rf = text.GetBound();
				Mouse(w, "MouseDown", rf.Left + 1, rf.Top + 4);
				Mouse(w, "MouseUp", rf.Left + 1, rf.Top + 4);
				Mouse(w, "MouseDoubleClick", rf.Left + 1, rf.Top + 4, 2);
				Assert.Same(text, w.Field<GText>("_curGText"));
				Type(w, "X");
				Assert.Equal("XAB\n", text.ToString());
			}
		}

		[Fact]
		public void MenuLettersAreTypedIntoTheText()
		{
			using (MainWindow w = new MainWindow())
			{
				// t, f, h, i, v and e are menu-bar mnemonics: without Alt they stay the text's.
				Assert.Equal("the fox hive", NewText(w, "the fox hive").ToString());
			}
		}

		[Fact]
		public void ClickOutsideEndsEditingAndDropsAnEmptyText()
		{
			using (MainWindow w = new MainWindow())
			{
				GText text = NewText(w, "");
				Mouse(w, "MouseDown", 300, 300);
				Mouse(w, "MouseUp", 300, 300);
				Assert.Null(w.Field<GText>("_curGText"));
				Assert.DoesNotContain(text, w.Field<ArrayList>("_gItems").Cast<object>());
			}
		}

		[Fact]
		public void SymbolGoesIntoANewText()
		{
			using (MainWindow w = new MainWindow())
			{
				Assert.Equal(1, DocumentTests.Dialogs(() => DocumentTests.Click(w, "mniInsertSymbol_Click"), dlg =>
				{
					DocumentTests.Ctl<Button>(dlg, "btnInsert").PerformClick();
					dlg.DialogResult = DialogResult.OK;
				}));
				GText text = Assert.IsType<GText>(Assert.Single(w.Field<ArrayList>("_gItems")));
				Assert.Equal("①", text.ToString());
			}
		}

		[Fact]
		public void RowSpacingComesFromTheSpacingDialog()
		{
			using (MainWindow w = new MainWindow())
			{
				GText text = NewText(w, "A\rB");
				float fHeight = text.GetSize().Height;
				Assert.Equal(1, DocumentTests.Dialogs(() => DocumentTests.Click(w, "popTextRowSpacing_Click"), dlg =>
				{
					DocumentTests.Ctl<ComboBox>(dlg, "cmbOptions").SelectedIndex = 2;
					DocumentTests.Accept(dlg);
				}));
				Assert.Equal(2f, text.GetRowSpacing().Scale);
				Assert.True(text.GetSize().Height > fHeight * 1.4f);
			}
		}

		[Fact]
		public void BoldChangesOnlyTheSelection()
		{
			using (MainWindow w = new MainWindow())
			{
				GText text = NewText(w, "AB CD");
				SelectFirstWord(w, text);
				w.Field<ToolStripButton>("tsbTextBold").Checked = true;
				Assert.True(FontOf(text, 0, 0).Bold);
				Assert.True(FontOf(text, 0, 1).Bold);
				Assert.False(FontOf(text, 0, 2).Bold);
				Assert.False(FontOf(text, 0, 4).Bold);
				// What is typed next, after the selection, is bold as well.
				Assert.True(text.CurrentFont.Bold);
			}
		}

		[Fact]
		public void CutWordIsPastedAtTheEnd()
		{
			using (MainWindow w = new MainWindow())
			{
				GText text = NewText(w, "标签 CD");
				SelectFirstWord(w, text);
				DocumentTests.Click(w, "mniEditCut_Click");
				Assert.Equal(" CD", text.ToString());
				typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
					.Invoke(w.Field<Control>("pnlView"), new object[] { new KeyEventArgs(Keys.End) });
				DocumentTests.Click(w, "mniEditPaste_Click");
				Assert.Equal(" CD标签", text.ToString());
			}
		}

		[Fact]
		public void FindThenReplaceAllOverTwoPages()
		{
			using (MainWindow w = new MainWindow())
			{
				GText first = NewText(w, "cat and Cat");
				Type(w, "\x1b");
				DocumentTests.Click(w, "popPreviewNewPage_Click");
				GText second = NewText(w, "concatenate cat");
				Type(w, "\x1b");
				Assert.NotSame(((GPageItem)w.Field<ArrayList>("_pageItems")[0]).GraphicsItems, ((GPageItem)w.Field<ArrayList>("_pageItems")[1]).GraphicsItems);

				DocumentTests.Click(w, "mniEditReplace_Click");
				frmFindReplace ffr = w.Field<frmFindReplace>("ffr");
				try
				{
					DocumentTests.Ctl<TextBox>(ffr, "tbxReplaceFind").Text = "cat";
					DocumentTests.Ctl<TextBox>(ffr, "tbxReplaceReplace").Text = "dog";
					DocumentTests.Ctl<CheckBox>(ffr, "chkReplaceFullText").Checked = true;
					DocumentTests.Ctl<CheckBox>(ffr, "chkReplaceUL").Checked = true;
					// Find selects the whole, same-case match in the text of the current (new) page.
					DocumentTests.Ctl<Button>(ffr, "btnReplaceFind").PerformClick();
					Assert.True(second.IsSelected);
					Assert.Equal(1, DocumentTests.Dialogs(() => DocumentTests.Ctl<Button>(ffr, "btnReplaceAll").PerformClick(), dlg => dlg.DialogResult = DialogResult.OK));
				}
				finally
				{
					ffr.Close();
				}
				Assert.Equal("dog and Cat", first.ToString());
				Assert.Equal("concatenate dog", second.ToString());
			}
		}

		[Fact]
		public void OneReplaceClickReplacesOneMatch()
		{
			using (MainWindow w = new MainWindow())
			{
				GText first = NewText(w, "abc word", 100, 100);
				Type(w, "\x1b");
				GText second = NewText(w, "xyz abc", 100, 200);
				Type(w, "\x1b");
				DocumentTests.Click(w, "mniEditReplace_Click");
				frmFindReplace ffr = w.Field<frmFindReplace>("ffr");
				try
				{
					DocumentTests.Ctl<TextBox>(ffr, "tbxReplaceFind").Text = "abc";
					DocumentTests.Ctl<TextBox>(ffr, "tbxReplaceReplace").Text = "qq";
					DocumentTests.Ctl<Button>(ffr, "btnReplaceFind").PerformClick();
					DocumentTests.Ctl<Button>(ffr, "btnReplaceReplace").PerformClick();
				}
				finally
				{
					ffr.Close();
				}
				Assert.Equal("qq word", first.ToString());
				Assert.Equal("xyz abc", second.ToString());
			}
		}

		[Fact]
		public void VerticalTextStandsInAColumn()
		{
			using (MainWindow w = new MainWindow())
			{
				GText text = NewText(w, "ABCD");
				SizeF horizontal = text.GetSize();
				Assert.True(horizontal.Width > horizontal.Height);
				w.Field<ToolStripButton>("tsbTextVertical").Checked = true;
				Assert.True(text.VerticalText);
				Assert.Equal(VerticalTextType.UpDown, text.VerticalType);
				SizeF vertical = text.GetSize();
				Assert.True(vertical.Height > vertical.Width);
				// The direction is an undo step of its own.
				DocumentTests.Click(w, "mniEditUndo_Click");
				Assert.False(text.VerticalText);
			}
		}

		[Fact]
		public void DirectionIsAppliedToAllPages()
		{
			using (MainWindow w = new MainWindow())
			{
				GText first = NewText(w, "AB");
				Type(w, "\x1b");
				DocumentTests.Click(w, "popPreviewNewPage_Click");
				NewText(w, "CD");
				w.Field<ToolStripButton>("tsbTextVertical").Checked = true;
				Type(w, "\x1b");
				// Layout > Apply > text direction, all pages: from the selected text to every text.
				DocumentTests.Click(w, "popComTD_Click");
				Assert.True(first.VerticalText);
			}
		}

		/// <summary>
		/// Layout > Apply > row or character spacing, with a picture selected before the text: the
		/// first selected item is no text, and nothing is applied.
		/// </summary>
		[Fact]
		public void SpacingIsAppliedOnlyFromAText()
		{
			using (MainWindow w = new MainWindow())
			{
				GText text = NewText(w, "AB");
				Type(w, "\x1b");
				GImage image = new GImage { Image = new Bitmap(40, 20), Location = new PointF(10, 10) };
				w.Field<ArrayList>("_gItems").Add(image);
				w.Field<ArrayList>("_selectedItems").Insert(0, image);
				float scale = text.GetRowSpacing().Scale;
				DocumentTests.Click(w, "popComRS_Click");
				DocumentTests.Click(w, "popComTJ_Click");
				Assert.Equal(scale, text.GetRowSpacing().Scale);
			}
		}

		[Fact]
		public void TypingIsUndoneAndRedone()
		{
			using (MainWindow w = new MainWindow())
			{
				GText text = NewText(w, "AB");
				DocumentTests.Click(w, "mniEditUndo_Click");
				Assert.Equal("A", text.ToString());
				DocumentTests.Click(w, "mniEditUndo_Click");
				Assert.Equal("", text.ToString());
				DocumentTests.Click(w, "mniEditRedo_Click");
				Assert.Equal("A", text.ToString());
				// Typing after an undo drops what could be redone.
				Type(w, "C");
				Assert.False(w.Field<ToolStripItem>("mniEditRedo").Enabled);
				Assert.Equal("AC", text.ToString());
			}
		}

		[Fact]
		public void MixedFontsComeBackFromTheFile()
		{
			string path = DocumentTests.TempFile("文字.sps");
			using (MainWindow w = new MainWindow())
			{
				GText text = NewText(w, "AB CD");
				SelectFirstWord(w, text);
				w.Field<ToolStripButton>("tsbTextItalic").Checked = true;
				Type(w, "\x1b");
				w.Field<SaveFileDialog>("saveFileDialog").FileName = path;
				Assert.Equal(1, DocumentTests.Dialogs(() => DocumentTests.Click(w, "mniFileSaveAs_Click"), DocumentTests.Accept));
			}
			using (MainWindow w = new MainWindow())
			{
				w.Field<OpenFileDialog>("openFileDialog").FileName = path;
				Assert.Equal(1, DocumentTests.Dialogs(() => DocumentTests.Click(w, "mniFileOpen_Click"), DocumentTests.Accept));
				GText text = Assert.IsType<GText>(Assert.Single(((GPageItem)w.Field<ArrayList>("_pageItems")[0]).GraphicsItems));
				Assert.Equal("AB CD", text.ToString());
				Assert.Equal(2, text.LSfontSet.Count);
				Assert.True(FontOf(text, 0, 1).Italic);
				Assert.False(FontOf(text, 0, 3).Italic);
				Assert.True(text.GetSize().Width > 0);
			}
		}
	}
}
