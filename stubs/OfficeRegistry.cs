/*
 * Stands in for the registration that installed Office (2016) and WPS Office leave in the
 * registry: the keys the editor's version checks read before the Excel and WPS imports, Insert >
 * Object and connecting a database (frmMain.LoadAndSaveAs.cs, .PrintAndTemplates.cs,
 * .EditAndInsertMenus.cs). Seed() writes them into Mono's registry (under MONO_REGISTRY_PATH where
 * that is set); run as a program, it does just that, for the start command.
 */
using Microsoft.Win32;

namespace OfficeHosts
{
	public static class OfficeRegistry
	{
		public static void Main()
		{
			Seed();
		}

		public static void Seed()
		{
			SetDefault("Excel.Application\\CurVer", "Excel.Application.16");
			SetDefault("Word.Application\\CurVer", "Word.Application.16");
			SetDefault("CLSID\\{00024500-0000-0000-C000-000000000046}\\ProgID", "Excel.Application.16");
			SetDefault("CLSID\\{000209FF-0000-0000-C000-000000000046}\\ProgID", "Word.Application.16");
			Registry.LocalMachine.CreateSubKey("SOFTWARE\\Kingsoft\\Office\\6.0\\et").Close();
		}

		private static void SetDefault(string path, string value)
		{
			using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(path))
			{
				key.SetValue("", value);
			}
		}
	}
}
