/*
 * The kinds of data source a DbConnection reads. CSV and Text sources hold one table, which the
 * main window loads straight into its grid; Access and Excel sources list their tables first.
 */
namespace SP_Editor
{
	public enum DataSourceType
	{
		Access,		// .mdb, .accdb
		Excel,		// .xls, .xlsx
		CSV,		// .csv
		Text,		// .txt, comma-separated rows
	}
}
