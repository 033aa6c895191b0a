/*
 * Insert > Symbol: the characters of a font, a Unicode block at a time; Insert (or a double click)
 * puts the chosen one, in that font, into the text or table being edited, and Close ends the
 * dialog with OK. The caller sets FontName first and reads it back; IsInserted tells whether
 * anything went in.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MyGraphics;

namespace SP_Editor
{
	public partial class frmInsertSymbolAll : Form
	{
		/// <summary>
		/// The Unicode blocks offered: name, first and last character.
		/// </summary>
		private static readonly object[][] _subsets = new object[][]
		{
			new object[] { "基本拉丁字母", 0x21, 0x7E },
			new object[] { "拉丁字母-1 增补", 0xA1, 0xFF },
			new object[] { "希腊字母", 0x391, 0x3C9 },
			new object[] { "西里尔字母", 0x410, 0x44F },
			new object[] { "常用标点", 0x2010, 0x203B },
			new object[] { "货币符号", 0x20A0, 0x20BF },
			new object[] { "字母式符号", 0x2100, 0x214F },
			new object[] { "数字形式", 0x2160, 0x217F },
			new object[] { "箭头", 0x2190, 0x21FF },
			new object[] { "数学运算符", 0x2200, 0x22FF },
			new object[] { "带括号的字母数字", 0x2460, 0x24FF },
			new object[] { "制表符", 0x2500, 0x257F },
			new object[] { "几何图形", 0x25A0, 0x25FF },
			new object[] { "杂项符号", 0x2600, 0x26FF },
			new object[] { "CJK 符号和标点", 0x3001, 0x303F },
			new object[] { "全角字符", 0xFF01, 0xFF5E }
		};

		public GText CurrentTextItem { get; set; }
		public GTable CurrentTableItem { get; set; }
		public bool IsInserted { get; private set; }

		public string FontName
		{
			get { return cmbFont.Text; }
			set
			{
				if (!cmbFont.Items.Contains(value))
				{
					cmbFont.Items.Add(value);
				}
				cmbFont.SelectedItem = value;
			}
		}

		public frmInsertSymbolAll()
		{
			InitializeComponent();
			cmbFont.Items.AddRange(FontFamily.Families.Select(ff => (object)ff.Name).ToArray());
			cmbSubset.Items.AddRange(_subsets.Select(s => s[0]).ToArray());
			cmbSubset.SelectedIndex = 0;
		}

		private void cmbFont_SelectedIndexChanged(object sender, EventArgs e)
		{
			lbxSymbols.Font = new Font(FontName, 15F);
		}

		private void cmbSubset_SelectedIndexChanged(object sender, EventArgs e)
		{
			object[] subset = _subsets[cmbSubset.SelectedIndex];
			lbxSymbols.Items.Clear();
			for (int c = (int)subset[1]; c <= (int)subset[2]; c++)
			{
				lbxSymbols.Items.Add(((char)c).ToString());
			}
			lbxSymbols.SelectedIndex = 0;
		}

		private void btnInsert_Click(object sender, EventArgs e)
		{
			if (lbxSymbols.SelectedItem == null)
			{
				return;
			}
			if (CurrentTextItem != null)
			{
				CurrentTextItem.FamilyName = FontName;
			}
			else if (CurrentTableItem != null)
			{
				CurrentTableItem.SetFontFamily(FontName);
			}
			IsInserted |= frmInsertSymbol.InsertInto(CurrentTextItem, CurrentTableItem, lbxSymbols.SelectedItem.ToString());
		}
	}
}
