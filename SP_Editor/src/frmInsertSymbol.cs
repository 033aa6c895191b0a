/*
 * Insert > Special Symbol: a list of special symbols; Insert (or a double click) puts the chosen
 * one into the text or table being edited, and Close ends the dialog with OK. IsInserted tells
 * whether anything went in.
 */
using System;
using System.Windows.Forms;
using MyGraphics;

namespace SP_Editor
{
	public partial class frmInsertSymbol : Form
	{
		private const string Symbols = "①②③④⑤⑥⑦⑧⑨⑩ⅠⅡⅢⅣⅤⅥⅦⅧⅨⅩ№§※★☆○●◎◇◆□■△▲→←↑↓〓＃＆＠℃°′″＄￥￡‰±×÷≈≠≤≥∞∵∴♂♀√∑∏∈∩∪⊙⌒∠⊥∥αβγδεζηθλμπσφωΩ、。·ˉˇ¨〃々—～‖…‘’“”〔〕〈〉《》「」『』【】";

		public GText CurrentTextItem { get; set; }
		public GTable CurrentTableItem { get; set; }
		public bool IsInserted { get; private set; }

		public frmInsertSymbol()
		{
			InitializeComponent();
			foreach (char c in Symbols)
			{
				lbxSymbols.Items.Add(c.ToString());
			}
			lbxSymbols.SelectedIndex = 0;
		}

		/// <summary>
		/// Puts s at the caret of the text, or types it into the table's cell.
		/// </summary>
		internal static bool InsertInto(GText text, GTable table, string s)
		{
			if (text != null)
			{
				text.PasteString(s, true);
				return true;
			}
			if (table != null)
			{
				foreach (char c in s)
				{
					table.OnChar(c, 1, 0);
				}
				return true;
			}
			return false;
		}

		private void btnInsert_Click(object sender, EventArgs e)
		{
			if (lbxSymbols.SelectedItem != null)
			{
				IsInserted |= InsertInto(CurrentTextItem, CurrentTableItem, lbxSymbols.SelectedItem.ToString());
			}
		}
	}
}
