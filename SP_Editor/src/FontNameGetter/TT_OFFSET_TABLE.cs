/*
 * The offset table at the start of a TrueType file: its version and how many tables its directory
 * lists. Read after swapping each 16-bit field to little-endian.
 */
using System.Runtime.InteropServices;

namespace FontNameGetter
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TT_OFFSET_TABLE
    {
        public ushort uMajorVersion;
        public ushort uMinorVersion;
        public ushort uNumOfTables;
        public ushort uSearchRange;
        public ushort uEntrySelector;
        public ushort uRangeShift;
    }
}
