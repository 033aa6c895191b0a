/*
 * File > Import WPS spreadsheet: the Excel import dialog for the files the WPS dialog offers. WPS
 * saves .et in the Excel 97 (BIFF8) layout, so the workbook reader reads it as the .xls it is.
 */
namespace SP_Editor
{
	public partial class frmImportET : frmImportExcel
	{
		public frmImportET()
		{
			InitializeComponent();
		}
	}
}
