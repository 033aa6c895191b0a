/*
 * The calendar dialog: the year and month to show, whether to show lunar days, and the holidays
 * drawn in red (a date of one year, or a date of every year). The caller may hand in an item
 * through Input, whose place, size and turn are kept; a new item is placed at PrintMargin. On OK
 * Output holds the item.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MyGraphics;

namespace SP_Editor
{
	public partial class frmInsertCalendar : Form
	{
		private GCalendar _calInput = null;
		private GCalendar _calOutput = null;
		private Point _ptPrintMargin = Point.Empty;
		private List<Holiday> _lsHolidays;

		public GCalendar Input
		{
			set { _calInput = value; }
		}

		public GCalendar Output
		{
			get { return _calOutput; }
		}

		public Point PrintMargin
		{
			set { _ptPrintMargin = value; }
		}

		public frmInsertCalendar()
		{
			InitializeComponent();
		}

		private void frmInsertCalendar_Load(object sender, EventArgs e)
		{
			GCalendar cal = _calInput == null ? new GCalendar() : _calInput;
			nudYear.Value = cal.Year;
			nudMonth.Value = cal.Month;
			chkLunar.Checked = cal.ShowLunar;
			_lsHolidays = new List<Holiday>(cal.Holidays);
			FillHolidays();
		}

		private void FillHolidays()
		{
			lstHolidays.Items.Clear();
			foreach (Holiday h in _lsHolidays)
			{
				lstHolidays.Items.Add((h.Year == 0 ? "每年" : h.Year + "年") + h.Month + "月" + h.Day + "日");
			}
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			DateTime d = dtpHoliday.Value;
			_lsHolidays.Add(new Holiday(chkYearly.Checked ? 0 : d.Year, d.Month, d.Day));
			FillHolidays();
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			if (lstHolidays.SelectedIndex >= 0)
			{
				_lsHolidays.RemoveAt(lstHolidays.SelectedIndex);
				FillHolidays();
			}
		}

		private void frmInsertCalendar_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (DialogResult != DialogResult.OK)
			{
				return;
			}
			if (_calInput == null)
			{
				_calOutput = new GCalendar();
				_calOutput.Location = _ptPrintMargin;
			}
			else
			{
				_calOutput = (GCalendar)_calInput.Copy();
			}
			_calOutput.Year = (int)nudYear.Value;
			_calOutput.Month = (int)nudMonth.Value;
			_calOutput.ShowLunar = chkLunar.Checked;
			_calOutput.Holidays = _lsHolidays;
		}
	}
}
