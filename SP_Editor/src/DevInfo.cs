/*
 * A printer found by the device enumeration: its path, its name as the driver reports it, and
 * the device id the driver resets it by (the path's vendor/product and serial parts).
 */
using PrintSetup;

namespace SP_Editor
{
	public class DevInfo
	{
		private string _strDevPath;
		private string _strDevName;
		private string _strDevID;

		public DevInfo(string devPath)
		{
			_strDevPath = devPath;
			_strDevName = UsbCtrlFunc.GetDevName(devPath);
			// \\?\usb#vid_xxxx&pid_xxxx#serial#{class} -> usb\vid_xxxx&pid_xxxx\serial
			string[] parts = devPath.Split('#');
			_strDevID = parts.Length >= 3 ? (parts[0].Substring(parts[0].LastIndexOf('\\') + 1) + "\\" + parts[1] + "\\" + parts[2]) : devPath;
		}

		public string DevPath
		{
			get { return _strDevPath; }
		}

		public string DevName
		{
			get { return _strDevName; }
		}

		public string DevID
		{
			get { return _strDevID; }
		}
	}
}
