/*
 * File > Import WPS spreadsheet: the Excel import dialog for the files the WPS dialog offers. The
 * workbook reader reads the .xls and .xlsx files that WPS saves, not WPS's own .et format: for
 * such a file the dialog says so and closes.
 */
using System.IO;
using System.Windows.Forms;

namespace SP_Editor
{
	public partial class frmImportET : frmImportExcel
	{
		public frmImportET()
		{
			InitializeComponent();
		}

		protected override bool CanRead(string path)
		{
			if (Path.GetExtension(path).ToLowerInvariant() != ".et")
			{
				return true;
			}
			MessageBox.Show(this, "无法读取WPS表格格式(*.et)的文件！\r\n请在WPS表格中将其另存为 Excel 文件(*.xls;*.xlsx)后再导入。", "提示",
				MessageBoxButtons.OK, MessageBoxIcon.Warning);
			return false;
		}
	}
}
