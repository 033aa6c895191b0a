/*
 * Registers a document type with the shell in the registry's classes root: the extension key names
 * a program key ("<ext>file") that holds the description, the icon and the open command
 * ("<exe>" "%1"). Reads the registration back to tell whether, and to which executable, the type
 * is registered.
 */
using Microsoft.Win32;

namespace FileTypeRegist
{
	public static class FileTypeRegister
	{
		private static string ProgId(string extendName)
		{
			return extendName.TrimStart('.') + "file";
		}

		public static void RegisterFileType(FileTypeInfo typeInfo)
		{
			string progId = ProgId(typeInfo.ExtendName);
			using (RegistryKey extKey = Registry.ClassesRoot.CreateSubKey(typeInfo.ExtendName))
			{
				extKey.SetValue("", progId);
			}
			using (RegistryKey progKey = Registry.ClassesRoot.CreateSubKey(progId))
			{
				progKey.SetValue("", typeInfo.Description);
				using (RegistryKey iconKey = progKey.CreateSubKey("DefaultIcon"))
				{
					iconKey.SetValue("", typeInfo.IconPath + ",0");
				}
				using (RegistryKey cmdKey = progKey.CreateSubKey(@"shell\open\command"))
				{
					cmdKey.SetValue("", "\"" + typeInfo.FileExePath + "\" \"%1\"");
				}
			}
		}

		public static bool FileTypeRegistered(string extendName)
		{
			using (RegistryKey extKey = Registry.ClassesRoot.OpenSubKey(extendName))
			{
				return extKey != null;
			}
		}

		/// <summary> The registration of the type, or null when it is not registered. </summary>
		public static FileTypeInfo GetFileTypeRegInfo(string extendName)
		{
			if (!FileTypeRegistered(extendName))
			{
				return null;
			}
			FileTypeInfo typeInfo = new FileTypeInfo();
			typeInfo.ExtendName = extendName;
			string progId = ProgId(extendName);
			using (RegistryKey progKey = Registry.ClassesRoot.OpenSubKey(progId))
			{
				if (progKey == null)
				{
					return typeInfo;
				}
				typeInfo.Description = progKey.GetValue("") as string;
				using (RegistryKey iconKey = progKey.OpenSubKey("DefaultIcon"))
				{
					string icon = iconKey == null ? null : iconKey.GetValue("") as string;
					typeInfo.IconPath = icon == null ? null : icon.Substring(0, icon.LastIndexOf(','));
				}
				using (RegistryKey cmdKey = progKey.OpenSubKey(@"shell\open\command"))
				{
					string cmd = cmdKey == null ? null : cmdKey.GetValue("") as string;
					// The command is "<exe>" "%1": the path is what stands in the first quotes.
					if (cmd != null && cmd.StartsWith("\""))
					{
						typeInfo.FileExePath = cmd.Substring(1, cmd.IndexOf('"', 1) - 1);
					}
				}
			}
			return typeInfo;
		}
	}
}
