/*
 * One entry of a TrueType table directory: the four-letter tag (one byte each), the checksum, and
 * where the table lies in the file. Read as stored, big-endian.
 */
using System.Runtime.InteropServices;

namespace FontNameGetter
{
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
    public struct TT_TABLE_DIRECTORY
    {
        public char szTag1;
        public char szTag2;
        public char szTag3;
        public char szTag4;
        public uint uCheckSum;
        public uint uOffset;
        public uint uLength;
    }
}
