/*
 * The print dialog: which pages to print (all, the current one, or a list such as "1-3,5"), the
 * copies of each, and how many serial numbers when the pages hold them; its material button opens
 * the page setup. Load asks the first printer for its system version, which chooses the print
 * form. OK writes the choices into PrintSetup and closes; a wrong page list keeps it open.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PrintSetup;

namespace SP_Editor
{
	public partial class frmPtSetup : Form
	{
		/// <summary>
		/// Vendor request that reads the printer's system version (major and minor in bytes 2, 3).
		/// </summary>
		private const int REQ_VERSION = 0x17;

		private List<DevInfo> _devList = new List<DevInfo>();
		private PageSetup.PGDatas _pgSetup = new PageSetup.PGDatas();
		private PTDatas _ptSetup = new PTDatas();
		private int _nCurrentPage = 0;
		private int _nPageCount = 1;
		private string _strSystemVersion = "1.0";

		public List<DevInfo> DevList
		{
			set { _devList = value; }
		}

		public PageSetup.PGDatas PageSetup
		{
			get { return _pgSetup; }
			set { _pgSetup = value; }
		}

		public PTDatas PrintSetup
		{
			get { return _ptSetup; }
			set { _ptSetup = value; }
		}

		public int CurrentPage
		{
			set { _nCurrentPage = value; }
		}

		public int PageCount
		{
			set { _nPageCount = value; }
		}

		/// <summary>
		/// The printer's system version; "1..." prints with frmPrintCtrl, older ones with
		/// frmPrintCtrlOld.
		/// </summary>
		public string SystemVersion
		{
			get { return _strSystemVersion; }
		}

		public frmPtSetup()
		{
			InitializeComponent();
		}

		private void frmPtSetup_Load(object sender, EventArgs e)
		{
			nudCopy.Value = Math.Max(1, Math.Min(_ptSetup.Copy, (int)nudCopy.Maximum));
			nudCount.Value = Math.Max(1, Math.Min(_ptSetup.Count, (int)nudCount.Maximum));
			nudCount.Enabled = _ptSetup.HasSN;
			lblCount.Enabled = _ptSetup.HasSN;
			lblPages.Text = "共 " + _nPageCount.ToString() + " 页";
			ReadSystemVersion();
		}

		private void ReadSystemVersion()
		{
			if (_devList == null || _devList.Count == 0)
			{
				return;
			}
			IntPtr hDev = UsbCtrlFunc.OpenByPath(_devList[0].DevPath);
			if (hDev == (IntPtr)(-1))
			{
				return;
			}
			byte[] btData = new byte[8];
			if (UsbCtrlFunc.VendorReq(hDev, REQ_VERSION, 0, btData, 500) >= 0)
			{
				_strSystemVersion = btData[2].ToString() + "." + btData[3].ToString();
			}
			UsbCtrlFunc.CloseHandle(hDev);
		}

		private void rdoPages_CheckedChanged(object sender, EventArgs e)
		{
			txtPages.Enabled = rdoPages.Checked;
		}

		private void btnPageSetup_Click(object sender, EventArgs e)
		{
			global::PageSetup.frmPgSetup frm = new global::PageSetup.frmPgSetup();
			frm.PageSetup = _pgSetup;
			if (frm.ShowDialog(this) == DialogResult.OK)
			{
				_pgSetup = frm.PageSetup;
			}
		}

		/// <summary>
		/// The zero-based pages of a list such as "1-3,5", or null when it names a page that is
		/// not there.
		/// </summary>
		private List<int> ParsePages(string strPages)
		{
			List<int> list = new List<int>();
			foreach (string strPart in strPages.Split(',', '，'))
			{
				string[] strRange = strPart.Split('-');
				int nFrom, nTo;
				if (strRange.Length > 2 || !int.TryParse(strRange[0].Trim(), out nFrom))
				{
					return null;
				}
				nTo = nFrom;
				if (strRange.Length == 2 && !int.TryParse(strRange[1].Trim(), out nTo))
				{
					return null;
				}
				if (nFrom < 1 || nTo < nFrom || nTo > _nPageCount)
				{
					return null;
				}
				for (int i = nFrom; i <= nTo; i++)
				{
					if (!list.Contains(i - 1))
					{
						list.Add(i - 1);
					}
				}
			}
			return list;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			List<int> lsPages = new List<int>();
			if (rdoAll.Checked)
			{
				for (int i = 0; i < _nPageCount; i++)
				{
					lsPages.Add(i);
				}
			}
			else if (rdoCurrent.Checked)
			{
				lsPages.Add(_nCurrentPage);
			}
			else
			{
				lsPages = ParsePages(txtPages.Text);
				if (lsPages == null)
				{
					MessageBox.Show(this, "页码范围输入有误，请重新输入！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					txtPages.Focus();
					txtPages.SelectAll();
					return;
				}
			}
			_ptSetup.PageIndexs.Clear();
			foreach (int n in lsPages)
			{
				_ptSetup.PageIndexs.Add(n);
			}
			_ptSetup.Copy = (int)nudCopy.Value;
			_ptSetup.Count = _ptSetup.HasSN ? (int)nudCount.Value : 1;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}
