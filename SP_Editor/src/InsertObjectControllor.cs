/*
 * Insert > Object, "新建": starts the host program of the chosen kind (Word, Excel or AutoCAD) to
 * make a new document, and once the program reports itself closed, gives the document's path in
 * FilePath. The hosts can't run here; OfficeHosts.OfficeApplication in stubs/ stands in for them.
 */
using System;
using System.IO;

using OfficeHosts;

namespace SP_Editor
{
	public class InsertObjectControllor
	{
		private string _strFilePath = "";

		public string FilePath
		{
			get { return _strFilePath; }
		}

		public bool OpenWordApp()
		{
			return OpenApp("Word");
		}

		public bool OpenExcelApp()
		{
			return OpenApp("Excel");
		}

		public bool OpenAutoCADApp()
		{
			return OpenApp("AutoCAD");
		}

		/// <summary>
		/// True when the program closed and left its new document behind.
		/// </summary>
		private bool OpenApp(string kind)
		{
			bool bClosed = false;
			try
			{
				OfficeApplication app = new OfficeApplication(kind);
				app.Closed += delegate { bClosed = true; };
				_strFilePath = app.NewDocument(Path.GetTempPath());
			}
			catch (Exception)
			{
				return false;
			}
			return bClosed && File.Exists(_strFilePath);
		}
	}
}
