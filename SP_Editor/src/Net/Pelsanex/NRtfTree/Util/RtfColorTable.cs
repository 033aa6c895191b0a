/*
 * Keeps colours as ARGB integers in insertion order; a colour's list position is its index,
 * duplicates are kept, and IndexOf compares ARGB values and returns the first match or -1.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Net.Pelsanex.NRtfTree.Util
{
    public class RtfColorTable
    {
        private List<Int32> colors;

        public RtfColorTable()
        {
            colors = new List<Int32>();
        }

        public void AddColor(Color color)
        {
            colors.Add(color.ToArgb());
        }

        public Color this[int index]
        {
            get
            {
                return Color.FromArgb((int)colors[index]);
            }
        }

        public int Count
        {
            get
            {
                return colors.Count;
            }
        }

        public int IndexOf(Color color)
        {
            return colors.IndexOf(color.ToArgb());
        }
    }
}
