/*
 * The program's own data source: the database file the user connects to under File > Database.
 * Mono has no OleDb, so each kind is read with what runs here: Excel workbooks (.xls, .xlsx) and
 * CSV files through ExcelDataReader, Access files (.mdb, .accdb) through mdbtools (mdb-tables lists
 * the tables, mdb-export writes one as CSV), plain text (.txt) as comma-separated rows. Open reads
 * the table names, GetData returns one table as a DataTable whose first row gave the column names.
 * A column whose non-empty values are all numbers (in a CSV, text that reads as a number), dates or
 * booleans gets that type, any other is text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ExcelDataReader;

namespace SP_Editor
{
	public class DbConnection
	{
		private readonly string _strPath;
		private DataSourceType _type;
		private string[] _tableNames = new string[0];
		/// <summary>
		/// The sheets of a workbook or the one table of a CSV or text file, read whole by Open.
		/// Access tables are exported when they are asked for.
		/// </summary>
		private List<DataTable> _tables;

		public DbConnection(string path)
		{
			_strPath = path;
		}

		public string DbName
		{
			get { return Path.GetFileName(_strPath); }
		}

		public string[] TableNames
		{
			get { return _tableNames; }
		}

		public DataSourceType Type
		{
			get { return _type; }
		}

		/// <summary>
		/// Reads the source's table names. On failure, or when the source holds no table, the
		/// reason is shown and false returned.
		/// </summary>
		public bool Open()
		{
			try
			{
				switch (Path.GetExtension(_strPath).ToLowerInvariant())
				{
					case ".mdb":
					case ".accdb":
						_type = DataSourceType.Access;
						_tableNames = RunMdbTool("mdb-tables", "-1 " + Quote(_strPath))
							.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
						break;
					case ".xls":
					case ".xlsx":
						_type = DataSourceType.Excel;
						_tables = ReadTables(_strPath, true);
						break;
					case ".csv":
						_type = DataSourceType.CSV;
						_tables = ReadTables(_strPath, true);
						break;
					default:
						_type = DataSourceType.Text;
						_tables = ReadTables(_strPath, true);
						break;
				}
				if (_tables != null)
				{
					_tableNames = _tables.ConvertAll(t => t.TableName).ToArray();
				}
				if (_tableNames.Length == 0)
				{
					MessageBox.Show("数据源中没有数据表！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
				return true;
			}
			catch (Exception ex)
			{
				MessageBox.Show("无法打开数据源！\r\n" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
		}

		public DataTable GetData(string tableName)
		{
			if (_type == DataSourceType.Access)
			{
				string csv = RunMdbTool("mdb-export", Quote(_strPath) + " " + Quote(tableName));
				using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(csv)))
				{
					DataTable table = ReadTables(stream, true, true, tableName)[0];
					return table;
				}
			}
			return _tables.Find(t => t.TableName == tableName).Copy();
		}

		public void Close()
		{
			_tables = null;
			_tableNames = new string[0];
		}

		/// <summary>
		/// Reads every sheet of a workbook (a WPS .et is laid out as an .xls), or the one table of a
		/// CSV or text file. With firstRowIsHeader the first row names the columns, else every row
		/// is data.
		/// </summary>
		internal static List<DataTable> ReadTables(string path, bool firstRowIsHeader)
		{
			string ext = Path.GetExtension(path).ToLowerInvariant();
			using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
			{
				return ReadTables(stream, ext != ".xls" && ext != ".xlsx" && ext != ".et", firstRowIsHeader,
					Path.GetFileNameWithoutExtension(path));
			}
		}

		private static List<DataTable> ReadTables(Stream stream, bool csv, bool firstRowIsHeader, string name)
		{
			var config = new ExcelReaderConfiguration();
			config.AutodetectSeparators = new char[] { ',' };
			try
			{
				// A CSV without a byte order mark that isn't UTF-8 is taken as the Chinese ANSI code page.
				config.FallbackEncoding = Encoding.GetEncoding(936);
			}
			catch (Exception)
			{
			}
			var tables = new List<DataTable>();
			using (IExcelDataReader reader = csv ? ExcelReaderFactory.CreateCsvReader(stream, config)
				: ExcelReaderFactory.CreateReader(stream, config))
			{
				do
				{
					var rows = new List<object[]>();
					while (reader.Read())
					{
						var row = new object[reader.FieldCount];
						reader.GetValues(row);
						rows.Add(row);
					}
					tables.Add(BuildTable(csv ? name : reader.Name, rows, firstRowIsHeader, csv));
				}
				while (reader.NextResult());
			}
			return tables;
		}

		private static DataTable BuildTable(string name, List<object[]> rows, bool firstRowIsHeader, bool csv)
		{
			var table = new DataTable(name);
			int width = 0;
			foreach (object[] row in rows)
			{
				width = Math.Max(width, row.Length);
			}
			int first = firstRowIsHeader && rows.Count > 0 ? 1 : 0;
			for (int i = 0; i < width; i++)
			{
				// Unnamed or repeated columns are called F1, F2... after their position.
				string caption = first == 1 && i < rows[0].Length ? Convert.ToString(rows[0][i]).Trim() : "";
				if (caption == "" || table.Columns.Contains(caption))
				{
					caption = "F" + (i + 1);
				}
				Type type = null;
				for (int r = first; r < rows.Count; r++)
				{
					object v = i < rows[r].Length ? rows[r][i] : null;
					if (v == null || v is DBNull || "".Equals(v))
					{
						continue;
					}
					// A code written with leading zeros (00123) stays text, so its zeros are kept.
					if (csv && !(v is string s && s.Length > 1 && s[0] == '0' && char.IsDigit(s[1]))
						&& double.TryParse(v as string, NumberStyles.Float, CultureInfo.InvariantCulture, out double d))
					{
						v = d;
					}
					if (type == null)
					{
						type = v.GetType();
					}
					else if (type != v.GetType())
					{
						type = typeof(string);
					}
				}
				if (type != typeof(double) && type != typeof(DateTime) && type != typeof(bool))
				{
					type = typeof(string);
				}
				table.Columns.Add(caption, type);
			}
			for (int r = first; r < rows.Count; r++)
			{
				DataRow dr = table.NewRow();
				for (int i = 0; i < rows[r].Length; i++)
				{
					object v = rows[r][i];
					if (v != null)
					{
						dr[i] = table.Columns[i].DataType == typeof(string) ? Convert.ToString(v)
							: "".Equals(v) ? DBNull.Value : Convert.ChangeType(v, table.Columns[i].DataType, CultureInfo.InvariantCulture);
					}
				}
				table.Rows.Add(dr);
			}
			return table;
		}

		/// <summary>
		/// Runs one of Debian's mdbtools and returns what it printed.
		/// </summary>
		private static string RunMdbTool(string tool, string arguments)
		{
			var info = new ProcessStartInfo(tool, arguments);
			info.UseShellExecute = false;
			info.CreateNoWindow = true;
			info.RedirectStandardOutput = true;
			info.RedirectStandardError = true;
			info.StandardOutputEncoding = Encoding.UTF8;
			using (Process process = Process.Start(info))
			{
				string output = process.StandardOutput.ReadToEnd();
				string error = process.StandardError.ReadToEnd();
				process.WaitForExit();
				if (process.ExitCode != 0)
				{
					throw new IOException(error);
				}
				return output;
			}
		}

		private static string Quote(string s)
		{
			return "\"" + s.Replace("\"", "\\\"") + "\"";
		}
	}
}
