/*
 * Stand-in for the USB label printer's driver interface (PrintSetup.UsbCtrlFunc), which needs the
 * vendor's driver and the printer itself. It acts as one connected, ready printer when the
 * environment variable SPEDITOR_PRINTER_DIR names a folder: the enumerations report one device,
 * it opens, resets and closes, answers every vendor request with a ready status and a loaded
 * tape, and every byte the program sends it is appended to printer.prn in that folder. With the
 * variable unset there is no device, so the program shows its own "no device" message.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace PrintSetup
{
	public static class UsbCtrlFunc
	{
		public delegate void EnumDevCallBack(string devPath);

		/// <summary>
		/// The environment variable naming the folder of the printer's output file.
		/// </summary>
		public const string PRINTER_DIR_VARIABLE = "SPEDITOR_PRINTER_DIR";

		/// <summary>
		/// The file in that folder that receives the bytes sent.
		/// </summary>
		public const string OUTPUT_FILE = "printer.prn";

		private const string DEV_PATH = @"\\?\usb#vid_0483&pid_5750#SP0001#{a5dcbf10-6530-11d2-901f-00c04fb951ed}";
		private const string DEV_NAME = "Vellevia SP Printer";
		// status byte 1: 0x02 may send, 0x08 busy, 0x20 tape read; byte 2: the system version;
		// byte 7: the loaded tape's code
		private const byte STATE_READY = 0x02 | 0x20;
		private const byte SYSTEM_VERSION = 1;
		private const byte TAPE_CODE = 6;

		private static readonly Dictionary<IntPtr, string> _openDevs = new Dictionary<IntPtr, string>();
		private static int _nLastHandle = 0;

		private static string PrinterDir
		{
			get
			{
				string dir = Environment.GetEnvironmentVariable(PRINTER_DIR_VARIABLE);
				return string.IsNullOrEmpty(dir) || !Directory.Exists(dir) ? null : dir;
			}
		}

		public static void EnumrateSPDevs(EnumDevCallBack cb)
		{
			if (PrinterDir != null)
			{
				cb(DEV_PATH);
			}
		}

		public static void EnumrateTpDevs(EnumDevCallBack cb)
		{
			EnumrateSPDevs(cb);
		}

		public static string GetDevName(string devPath)
		{
			return devPath == DEV_PATH && PrinterDir != null ? DEV_NAME : "";
		}

		/// <summary>
		/// A handle to the device, or -1 when it is not there.
		/// </summary>
		public static IntPtr OpenByPath(string devPath)
		{
			string dir = PrinterDir;
			if (devPath != DEV_PATH || dir == null)
			{
				return new IntPtr(-1);
			}
			IntPtr h = new IntPtr(++_nLastHandle);
			_openDevs[h] = Path.Combine(dir, OUTPUT_FILE);
			return h;
		}

		/// <summary>
		/// 1 when the device was reset.
		/// </summary>
		public static int ResetDev(string devID)
		{
			return PrinterDir != null ? 1 : 0;
		}

		public static void CloseHandle(IntPtr hDev)
		{
			_openDevs.Remove(hDev);
		}

		/// <summary>
		/// A vendor request: the printer answers in btAnswer. Less than 0 when the device is not
		/// open.
		/// </summary>
		public static int VendorReq(IntPtr hDev, int nRequest, int nValue, byte[] btAnswer, int nTimeOut)
		{
			if (!_openDevs.ContainsKey(hDev))
			{
				return -1;
			}
			Array.Clear(btAnswer, 0, btAnswer.Length);
			if (btAnswer.Length > 2)
			{
				btAnswer[1] = STATE_READY;
				btAnswer[2] = SYSTEM_VERSION;
			}
			if (btAnswer.Length > 7)
			{
				btAnswer[7] = TAPE_CODE;
			}
			return 0;
		}

		/// <summary>
		/// Sends nLength bytes of btData to the printer; the count sent, or -1.
		/// </summary>
		public static int BulkWrite(IntPtr hDev, byte[] btData, int nLength)
		{
			string file;
			if (!_openDevs.TryGetValue(hDev, out file))
			{
				return -1;
			}
			using (FileStream fs = new FileStream(file, FileMode.Append, FileAccess.Write))
			{
				fs.Write(btData, 0, nLength);
			}
			return nLength;
		}

		public static int MAKELANGID(int nPrimary, int nSub)
		{
			return (nSub << 10) | nPrimary;
		}

		/// <summary>
		/// The text of a system error code.
		/// </summary>
		public static int FormatMessage(int nFlags, IntPtr pSource, int nMessageId, int nLanguageId, ref string strBuffer, int nSize, int pArguments)
		{
			strBuffer = new System.ComponentModel.Win32Exception(nMessageId).Message;
			return strBuffer.Length;
		}
	}
}
