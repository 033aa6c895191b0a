/*
 * Stands in for the Word, Excel and AutoCAD host programs that Insert > Object starts to make a new
 * embedded document. None of them can run here. This "application" creates the new, empty document
 * file of its kind (Word: an RTF document, Excel: a comma-separated sheet, AutoCAD: a DXF drawing)
 * and then reports itself closed, as the real host does once the user has saved and closed it.
 */
using System;
using System.IO;
using System.Text;

namespace OfficeHosts
{
	public class OfficeApplication
	{
		private readonly string _strKind;

		/// <summary>
		/// Raised when the application has closed; the new document is saved by then.
		/// </summary>
		public event EventHandler Closed;

		/// <param name="kind">"Word", "Excel" or "AutoCAD"</param>
		public OfficeApplication(string kind)
		{
			_strKind = kind;
		}

		/// <summary>
		/// Creates a new document of the application's kind in the folder, closes, and returns the
		/// document's path.
		/// </summary>
		public string NewDocument(string folder)
		{
			string ext;
			string content;
			switch (_strKind)
			{
				case "Word":
					ext = ".rtf";
					content = "{\\rtf1\\ansi\\deff0{\\fonttbl{\\f0 Arial;}}\\f0\\fs20\\par}";
					break;
				case "Excel":
					ext = ".csv";
					content = "";
					break;
				case "AutoCAD":
					ext = ".dxf";
					content = "0\nSECTION\n2\nENTITIES\n0\nENDSEC\n0\nEOF\n";
					break;
				default:
					throw new ArgumentException(_strKind);
			}
			string path = Path.Combine(folder, _strKind + DateTime.Now.Ticks + ext);
			File.WriteAllText(path, content, Encoding.ASCII);
			Closed?.Invoke(this, EventArgs.Empty);
			return path;
		}
	}
}
