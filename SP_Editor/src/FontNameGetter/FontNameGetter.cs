/*
 * Reads a TrueType file's name table and returns one family-name string. GetFontName reads the
 * offset table and checks its version, then scans the table directory for the entry tagged "name",
 * seeks to it and walks the name records until one matches the wanted platform, encoding, language
 * and name IDs. The file is big-endian, so header fields pass through BigEndian before
 * marshalling, and the two 32-bit directory fields are reversed separately. A failed check or a
 * missing record gives an empty string.
 */
using System;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;

namespace FontNameGetter
{
    public class FontNameGetter
    {
        public static string GetFontName(string sPath)
        {
            TT_OFFSET_TABLE ttOffsetTable;
            TT_NAME_TABLE_HEADER ttNTHeader;
            TT_NAME_RECORD ttRecord;
            //< Open .ttf File to read it.
            FileStream binaryFile = new FileStream(sPath, FileMode.Open, FileAccess.Read);
            BinaryReader bReader = new BinaryReader(binaryFile);

            //< Read headers of ttf file.
            byte[] buffer = bReader.ReadBytes(Marshal.SizeOf(typeof(TT_OFFSET_TABLE)));
            buffer = BigEndian(buffer);
            IntPtr stuPtr = Marshal.AllocHGlobal(buffer.Length);
            Marshal.Copy(buffer, 0, stuPtr, buffer.Length);
            ttOffsetTable = (TT_OFFSET_TABLE)(Marshal.PtrToStructure(stuPtr, typeof(TT_OFFSET_TABLE)));
            Marshal.FreeHGlobal(stuPtr);


            // Only version 1.0 files are read; any other value in the version fields returns an
            // empty string.
            if (ttOffsetTable.uMajorVersion != 1 || ttOffsetTable.uMinorVersion != 0)
            {
                binaryFile.Close();
                GC.Collect();
                return "";
            }

            bool bTarget = false;
            TT_TABLE_DIRECTORY tblDirTarget = new TT_TABLE_DIRECTORY();
            for (int i = 0; i < ttOffsetTable.uNumOfTables; i++)
            {
                // Directory entries are marshalled without swapping, so the tag bytes compare in
                // file order; only the length and offset are reversed once the name entry is
                // found.
                byte[] dir = bReader.ReadBytes(Marshal.SizeOf(typeof(TT_TABLE_DIRECTORY)));
                IntPtr pDir = Marshal.AllocHGlobal(dir.Length);
                Marshal.Copy(dir, 0, pDir, dir.Length);
                tblDirTarget = (TT_TABLE_DIRECTORY)(Marshal.PtrToStructure(pDir, typeof(TT_TABLE_DIRECTORY)));
                Marshal.FreeHGlobal(pDir);

                string sTag = tblDirTarget.szTag1.ToString() + tblDirTarget.szTag2.ToString() + tblDirTarget.szTag3.ToString() + tblDirTarget.szTag4.ToString();
                if (sTag != null && sTag.ToString() == "name")
                {
                    bTarget = true;
                    byte[] buffOffset = BitConverter.GetBytes(tblDirTarget.uLength);
                    byte[] buffLength = BitConverter.GetBytes(tblDirTarget.uOffset);
                    Array.Reverse(buffOffset);  // big endian
                    Array.Reverse(buffLength);
                    tblDirTarget.uLength = BitConverter.ToUInt32(buffOffset, 0);
                    tblDirTarget.uOffset = BitConverter.ToUInt32(buffLength, 0);
                    break;
                }
            }
            if (bTarget)
            {
                // The name records follow the name table header directly, so they are read in
                // sequence from this position.
                binaryFile.Position = tblDirTarget.uOffset;
                byte[] buffTitle = bReader.ReadBytes(Marshal.SizeOf(typeof(TT_NAME_TABLE_HEADER)));
                buffTitle = BigEndian(buffTitle);
                IntPtr pPer = Marshal.AllocHGlobal(buffTitle.Length);
                Marshal.Copy(buffTitle, 0, pPer, buffTitle.Length);
                ttNTHeader = (TT_NAME_TABLE_HEADER)(Marshal.PtrToStructure(pPer, typeof(TT_NAME_TABLE_HEADER)));
                Marshal.FreeHGlobal(pPer);
                bTarget = false;
                for (int j = 0; j < ttNTHeader.uNRCount; j++)
                {
                    byte[] buffTitle2 = bReader.ReadBytes(Marshal.SizeOf(typeof(TT_NAME_RECORD)));
                    buffTitle2 = BigEndian(buffTitle2);
                    IntPtr pPer2 = Marshal.AllocHGlobal(buffTitle2.Length);
                    Marshal.Copy(buffTitle2, 0, pPer2, buffTitle2.Length);
                    ttRecord = (TT_NAME_RECORD)(Marshal.PtrToStructure(pPer2, typeof(TT_NAME_RECORD)));
                    Marshal.FreeHGlobal(pPer2);

                    // A record must match all four IDs, and the first match with a non-empty
                    // string wins.
                    if (ttRecord.uPlatformID == 3 && ttRecord.uEncodingID == 1 && ttRecord.uLanguageID == 0x0804 && ttRecord.uNameID == 1)
                    {
                        //존재
                        long before = binaryFile.Position;
                        // The string offset counts from the storage area, and the storage offset
                        // counts from the start of the name table.
                        binaryFile.Position = tblDirTarget.uOffset + ttRecord.uStringOffset + ttNTHeader.uStorageOffset;

                        byte[] buffStr = bReader.ReadBytes((int)ttRecord.uStringLength);
                        // Restoring the position lets the loop read the next record if this string
                        // turns out empty.
                        binaryFile.Position = before;

                        if (buffStr.Length != 0)
                        {
                            string szTemp = "";
                            // Strings with encoding 1 are UTF-16 stored big-endian.
                            if (ttRecord.uEncodingID == 0)
                                szTemp = Encoding.ASCII.GetString(buffStr);
                            else if (ttRecord.uEncodingID == 1)
                                szTemp = Encoding.BigEndianUnicode.GetString(buffStr);
                            binaryFile.Close();
                            GC.Collect();
                            return szTemp;
                        }
                    }
                }
            }

                
            binaryFile.Close();
            GC.Collect();
            return "";
        }


        /// <summary>
        /// Swaps each pair of bytes, so big-endian 16-bit values read as little-endian ones: {0x00,
        /// 0x01, 0x00, 0x0C} becomes {0x01, 0x00, 0x0C, 0x00}, read as 1 and 12; an odd last byte
        /// is left as zero.
        /// </summary>
        private static byte[] BigEndian(byte[] bLittle)
        {
            byte[] sReturn = new byte[bLittle.Length];
            for (int i = 0; i < bLittle.Length - 1; i += 2)
            {
                byte bLeft = bLittle[i];
                byte bRight = bLittle[i + 1];

                // 바이트 순서를 뒤집는다.
                sReturn[i] = bRight;
                sReturn[i + 1] = bLeft;
            }
            return sReturn;
        }

    }
}
