/*
 * File > Import Excel: reads a workbook (.xls, .xlsx) with ExcelDataReader, shows the chosen sheet
 * and turns its cells into items for the main window: one text item for each filled cell, at most
 * Maximum of them (one for each page or sub-page), or one table holding the whole sheet, as wide
 * as the page between its margins. The caller sets FilePatch, the font, page setup and geometry,
 * and on OK places GTextItems and GTableItems on the current and new pages.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using MyGraphics;
using PageSetup;

namespace SP_Editor
{
	public partial class frmImportExcel : Form
	{
		private string _strFile = "";
		private TFont _tfFont;
		private PGDatas _pgSetup;
		private int _nMaximum;
		private SizeF _sfPageSize;
		private Point _ptMargin;
		private Point _ptOffset;
		private List<DataTable> _sheets = new List<DataTable>();
		private List<GText> _gTextItems = new List<GText>();
		private List<GTable> _gTableItems = new List<GTable>();
		/// <summary>
		/// The items are made on this panel; the main window moves them onto its canvas.
		/// </summary>
		private Panel _pnlHost = new Panel();

		public frmImportExcel()
		{
			InitializeComponent();
		}

		public string FilePatch
		{
			set { _strFile = value; }
		}

		public TFont TextFont
		{
			set { _tfFont = value; }
		}

		public PGDatas PageSetup
		{
			set { _pgSetup = value; }
		}

		public int Maximum
		{
			set { _nMaximum = value; }
		}

		public SizeF PageSize
		{
			set { _sfPageSize = value; }
		}

		public Point PageMargin
		{
			set { _ptMargin = value; }
		}

		public Point PageOffset
		{
			set { _ptOffset = value; }
		}

		public List<GText> GTextItems
		{
			get { return _gTextItems; }
		}

		public List<GTable> GTableItems
		{
			get { return _gTableItems; }
		}

		private void frmImportExcel_Load(object sender, EventArgs e)
		{
			try
			{
				_sheets = DbConnection.ReadTables(_strFile, false);
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, "无法读取文件！\r\n" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			if (_sheets.Count == 0)
			{
				BeginInvoke(new MethodInvoker(Close));
				return;
			}
			foreach (DataTable sheet in _sheets)
			{
				cmbSheet.Items.Add(sheet.TableName);
			}
			cmbSheet.SelectedIndex = 0;
		}

		private void cmbSheet_SelectedIndexChanged(object sender, EventArgs e)
		{
			dgvPreview.DataSource = _sheets[cmbSheet.SelectedIndex];
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			DataTable sheet = _sheets[cmbSheet.SelectedIndex];
			if (sheet.Rows.Count == 0 || sheet.Columns.Count == 0)
			{
				MessageBox.Show(this, "工作表中没有数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			Point pt = new Point(_ptMargin.X + _ptOffset.X, _ptMargin.Y + _ptOffset.Y);
			_gTextItems.Clear();
			_gTableItems.Clear();
			if (rdoTable.Checked)
			{
				float width = Math.Max(_sfPageSize.Width - 2 * _ptMargin.X, sheet.Columns.Count * 10f);
				GTable table = new GTable(_pnlHost, pt, sheet.Rows.Count, sheet.Columns.Count, width,
					sheet.Rows.Count * _tfFont.FontSize * 2f, _tfFont);
				table.BeginEdit();
				for (int r = 0; r < sheet.Rows.Count; r++)
				{
					for (int c = 0; c < sheet.Columns.Count; c++)
					{
						table.PasteString(Convert.ToString(sheet.Rows[r][c]), r, c, false);
					}
				}
				table.EndEdit();
				table.IsSelected = false;
				_gTableItems.Add(table);
			}
			else
			{
				foreach (DataRow row in sheet.Rows)
				{
					foreach (object cell in row.ItemArray)
					{
						string text = Convert.ToString(cell);
						if (text == "" || _gTextItems.Count >= _nMaximum)
						{
							continue;
						}
						GText gt = new GText(_pnlHost, pt, _tfFont);
						gt.PasteString(text, false);
						gt.IsSelected = false;
						_gTextItems.Add(gt);
					}
				}
			}
			DialogResult = DialogResult.OK;
		}
	}
}
