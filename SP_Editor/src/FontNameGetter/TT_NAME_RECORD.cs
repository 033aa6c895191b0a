/*
 * One record of a TrueType name table: which platform, encoding, language and name it gives, and
 * where its string lies in the table's storage area.
 */
using System.Runtime.InteropServices;

namespace FontNameGetter
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TT_NAME_RECORD
    {
        public ushort uPlatformID;
        public ushort uEncodingID;
        public ushort uLanguageID;
        public ushort uNameID;
        public ushort uStringLength;
        public ushort uStringOffset;
    }
}
