/*
 * The header of a TrueType name table: how many name records follow it, and where their strings
 * start, counted from the start of the table.
 */
using System.Runtime.InteropServices;

namespace FontNameGetter
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TT_NAME_TABLE_HEADER
    {
        public ushort uFSelector;
        public ushort uNRCount;
        public ushort uStorageOffset;
    }
}
