/*
 * A month calendar laid out in its box: a title line with the year and month, a line of weekday
 * names from Sunday, then six week rows. Each day shows its number and, when ShowLunar is set, its
 * Chinese lunar day (the month name on the first day of a lunar month) from
 * ChineseLunisolarCalendar. Weekends and the holidays in Holidays are drawn in red; a holiday
 * whose Year is 0 falls on that date every year. Dates outside the lunar calendar's range raise
 * ChineseCalendarException in GetLunarText, and Draw then leaves the lunar line out. The box,
 * handles, moving and sizing are those of GBoxSigns.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;

namespace MyGraphics
{
	[Serializable]
	public class GCalendar : GBoxSigns
	{
		private static readonly string[] _strWeekDays = { "日", "一", "二", "三", "四", "五", "六" };
		private static readonly string[] _strLunarMonths = { "正月", "二月", "三月", "四月", "五月", "六月", "七月", "八月", "九月", "十月", "冬月", "腊月" };
		private static readonly string[] _strLunarDays = { "初", "十", "廿", "三" };
		private static readonly string[] _strDigits = { "十", "一", "二", "三", "四", "五", "六", "七", "八", "九" };

		private int _nYear = DateTime.Today.Year;
		private int _nMonth = DateTime.Today.Month;
		private bool _bShowLunar = true;
		private const string FontName = "黑体";
		private List<Holiday> _lsHolidays = new List<Holiday>();

		public GCalendar()
		{
			_nID = ObjectIDs.Calendar;
			_sfSize = new SizeF(280, 240);
			_lsHolidays.Add(new Holiday(0, 1, 1));
			_lsHolidays.Add(new Holiday(0, 5, 1));
			_lsHolidays.Add(new Holiday(0, 10, 1));
		}

		public override string Name
		{
			get { return "日历"; }
		}

		public int Year
		{
			get { return _nYear; }
			set { _nYear = Math.Min(9999, Math.Max(1, value)); }
		}

		public int Month
		{
			get { return _nMonth; }
			set { _nMonth = Math.Min(12, Math.Max(1, value)); }
		}

		public bool ShowLunar
		{
			get { return _bShowLunar; }
			set { _bShowLunar = value; }
		}

		public List<Holiday> Holidays
		{
			get { return _lsHolidays; }
			set { _lsHolidays = value; }
		}

		public bool IsHoliday(DateTime date)
		{
			foreach (Holiday h in _lsHolidays)
			{
				if (h.Month == date.Month && h.Day == date.Day && (h.Year == 0 || h.Year == date.Year))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// The lunar day of a date: the lunar month's name on its first day, else 初一 to 三十.
		/// </summary>
		public static string GetLunarText(DateTime date)
		{
			ChineseLunisolarCalendar cal = new ChineseLunisolarCalendar();
			if (date < cal.MinSupportedDateTime || date > cal.MaxSupportedDateTime)
			{
				throw new ChineseCalendarException("农历日期超出范围：" + date.ToShortDateString());
			}
			int year = cal.GetYear(date);
			int month = cal.GetMonth(date);
			int day = cal.GetDayOfMonth(date);
			if (day == 1)
			{
				// In a year with a leap month, months from the leap month on are numbered one
				// higher than their names; the leap month itself is named after the month before.
				int leap = cal.GetLeapMonth(year);
				if (leap > 0 && month >= leap)
				{
					return (month == leap ? "闰" : "") + _strLunarMonths[month - 2];
				}
				return _strLunarMonths[month - 1];
			}
			if (day == 10) { return "初十"; }
			if (day == 20) { return "二十"; }
			if (day == 30) { return "三十"; }
			return _strLunarDays[day / 10] + _strDigits[day % 10];
		}

		public override GBase Copy()
		{
			GCalendar c = new GCalendar();
			c._nYear = _nYear;
			c._nMonth = _nMonth;
			c._bShowLunar = _bShowLunar;
			c._lsHolidays = new List<Holiday>(_lsHolidays);
			return CopyBoxTo(c);
		}

		public bool MyEquals(GCalendar c, GCalendar c_b)
		{
			return base.MyEquals(c, c_b) && c.Angle == c_b.Angle &&
				c.Year == c_b.Year && c.Month == c_b.Month && c.ShowLunar == c_b.ShowLunar &&
				c.Holidays.SequenceEqual(c_b.Holidays);
		}

		protected override void DrawItem(Graphics g, RectangleF rfBox)
		{
			float fCellW = _sfSize.Width / 7;
			float fRowH = _sfSize.Height / 8;
			StringFormat sfCenter = new StringFormat();
			sfCenter.Alignment = StringAlignment.Center;
			sfCenter.LineAlignment = StringAlignment.Center;
			using (SolidBrush brFore = new SolidBrush(_foreColor))
			using (Font ftTitle = new Font(FontName, Math.Max(1f, fRowH * 0.6f), FontStyle.Bold, GraphicsUnit.Pixel))
			using (Font ftDay = new Font(FontName, Math.Max(1f, fRowH * (_bShowLunar ? 0.45f : 0.6f)), GraphicsUnit.Pixel))
			using (Font ftLunar = new Font(FontName, Math.Max(1f, fRowH * 0.25f), GraphicsUnit.Pixel))
			{
				g.DrawString(_nYear + "年" + _nMonth + "月", ftTitle, brFore, new RectangleF(_pfLocation.X, _pfLocation.Y, _sfSize.Width, fRowH), sfCenter);
				for (int i = 0; i < 7; i++)
				{
					RectangleF rfCell = new RectangleF(_pfLocation.X + i * fCellW, _pfLocation.Y + fRowH, fCellW, fRowH);
					g.DrawString(_strWeekDays[i], ftDay, (i == 0 || i == 6) ? Brushes.Red : brFore, rfCell, sfCenter);
				}
				g.DrawLine(Pens.Gray, _pfLocation.X, _pfLocation.Y + 2 * fRowH, _pfLocation.X + _sfSize.Width, _pfLocation.Y + 2 * fRowH);
				DateTime first = new DateTime(_nYear, _nMonth, 1);
				int nOffset = (int)first.DayOfWeek;
				int nDays = DateTime.DaysInMonth(_nYear, _nMonth);
				for (int d = 1; d <= nDays; d++)
				{
					DateTime date = new DateTime(_nYear, _nMonth, d);
					int nCell = nOffset + d - 1;
					RectangleF rfCell = new RectangleF(_pfLocation.X + (nCell % 7) * fCellW, _pfLocation.Y + (2 + nCell / 7) * fRowH, fCellW, fRowH);
					Brush br = (nCell % 7 == 0 || nCell % 7 == 6 || IsHoliday(date)) ? Brushes.Red : brFore;
					string strLunar = null;
					if (_bShowLunar)
					{
						try
						{
							strLunar = GetLunarText(date);
						}
						catch (ChineseCalendarException)
						{
						}
					}
					if (strLunar == null)
					{
						g.DrawString(d.ToString(), ftDay, br, rfCell, sfCenter);
					}
					else
					{
						RectangleF rfTop = new RectangleF(rfCell.X, rfCell.Y, rfCell.Width, rfCell.Height * 0.62f);
						RectangleF rfBottom = new RectangleF(rfCell.X, rfTop.Bottom, rfCell.Width, rfCell.Height - rfTop.Height);
						g.DrawString(d.ToString(), ftDay, br, rfTop, sfCenter);
						g.DrawString(strLunar, ftLunar, br, rfBottom, sfCenter);
					}
				}
			}
		}
	}
}
