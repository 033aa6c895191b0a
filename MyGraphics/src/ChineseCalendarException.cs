/*
 * An exception type that only passes a message to its base class.
 */
using System;

namespace MyGraphics
{
    public class ChineseCalendarException : Exception
    {
        public ChineseCalendarException(string msg) : base(msg) { }
    }
}
