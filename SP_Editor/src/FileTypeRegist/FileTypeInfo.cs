/*
 * What the shell needs to open a document type with this program: the extension, its description,
 * the icon file and the executable that opens it. The editor registers its own documents (.sps).
 */
namespace FileTypeRegist
{
	public class FileTypeInfo
	{
		public string ExtendName = ".sps";
		public string Description = "SP Editor 文档";
		public string IconPath;
		public string FileExePath;

		public FileTypeInfo()
		{
		}

		public FileTypeInfo(string iconPath, string exePath)
		{
			IconPath = iconPath;
			FileExePath = exePath;
		}
	}
}
