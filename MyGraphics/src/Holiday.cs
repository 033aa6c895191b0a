/*
 * Holds a calendar date as plain year, month and day integers, which are not validated.
 */
using System;

namespace MyGraphics
{
    [Serializable]
    public struct Holiday
    {
        public int Year;
        public int Month;
        public int Day;
        public Holiday(int year, int month, int day)
        {
            Year = year;
            Month = month;
            Day = day;
        }
    }
}
