/*
 * Turns a picture into rows of one-bit dots for printing. SetImg flips the Bitmap top to bottom,
 * copies its pixels as 24-bit data into a private buffer and disposes the Bitmap, so the caller
 * must not use it afterwards. Each GetBytes call then takes a band of nCnt rows starting at row
 * nIndex and packs one bit per pixel, chosen either by a gray threshold or by closeness to a
 * colour. After Dispose, GetBytes returns null until SetImg is called again.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace SP_Editor
{
    public class ImgConverter
    {
        public ImgConverter()
        { }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct tagRGBQUAD
        {
            public byte rgbBlue;
            public byte rgbGreen;
            public byte rgbRed;
            public byte rgbReserved;
        }
        /// <summary>
        /// Pack = 1 keeps the 14-byte file layout; with default packing, bfSize would be aligned to
        /// offset 4 and the struct would grow to 16 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct tagBITMAPFILEHEADER
        {
            public Int16 bfType;
            public Int32 bfSize;
            public Int16 bfReserved1;
            public Int16 bfReserved2;
            public Int32 bfOffBits;
        }
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct tagBITMAPINFOHEADER
        {
            public Int32 biSize;
            public Int32 biWidth;
            public Int32 biHeight;
            public Int16 biPlanes;
            public Int16 biBitCount;
            public Int32 biCompression;
            public Int32 biSizeImage;
            public Int32 biXPelsPerMeter;
            public Int32 biYPelsPerMeter;
            public Int32 biClrUsed;
            public Int32 biClrImportant;
        }
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct tagBITMAPINFO
        {
            public tagBITMAPINFOHEADER bmiHeader;
            public tagRGBQUAD bmiColors;
        }
        tagBITMAPFILEHEADER _tagFileHeader = new tagBITMAPFILEHEADER();
        tagBITMAPINFOHEADER _tagInfoHeader = new tagBITMAPINFOHEADER();
        Size _szBmp = new Size();
        public tagBITMAPFILEHEADER FileHeader { get { return _tagFileHeader; } }
        public tagBITMAPINFOHEADER InfoHeader { get { return _tagInfoHeader; } }
        // API Array <-> Pointer Interop
        [DllImport("kernel32.dll", EntryPoint = "LocalAlloc")]
        public static extern IntPtr LocalAlloc(int flags, int size);    // Allocate memory by Win32 API.
        [DllImport("kernel32.dll", EntryPoint = "LocalFree")]
        public static extern IntPtr LocalFree(IntPtr memBlock);          // Free allocate memory 
        [DllImport("kernel32.dll", EntryPoint = "RtlMoveMemory", SetLastError = false)]
        public unsafe static extern void CopyMemory(byte* dst, byte* src, Int32 count);   // gain access to the memory that a C# object uses
        [DllImport("kernel32.dll", EntryPoint = "RtlMoveMemory", SetLastError = false)]
        public unsafe static extern void CopyMemory(byte* dst, IntPtr src, Int32 count);   // gain access to the memory that a C# object uses
        [DllImport("kernel32.dll", EntryPoint = "RtlMoveMemory", SetLastError = false)]
        public unsafe static extern void CopyMemory(byte* dst, byte[] src, Int32 count);   // gain access to the memory that a C# object uses
        // BitBlt
        [DllImport("gdi32.dll")]
        public static extern int BitBlt(IntPtr hdcDest,   // handle to destination DC
            int nXDest,       // x-coord of destination upper-left corner
            int nYDest,       // y-coord of destination upper-left corner
            int nWidth,       // width of destination rectangle
            int nHeight,      // height of destination rectangle
            IntPtr hdcSrc,    // handle to source DC
            int nXSrc,        // x-coordinate of source upper-left corner
            int nYSrc,        // y-coordinate of source upper-left corner
            UInt32 dwRop      // raster operation code
            );
        public const UInt32 SRCAND = 0x008800C6;
        public const UInt32 SRCINVERT = 0x00660046;
        /// <summary>
        /// Pixel rows of the last image set, stored after the vertical flip; null before SetImg and
        /// after Dispose.
        /// </summary>
        byte[] _btData = null;
        /// <summary>
        /// Bytes per row in _btData, including padding to a multiple of four: a width of 10 pixels
        /// needs 30 bytes and gets a stride of 32.
        /// </summary>
        int _nStride;
        public void SetImg(Bitmap bmp)
        {
            Dispose();
            _szBmp = bmp.Size;
            // A 180-degree rotation followed by a horizontal flip is a vertical flip, so buffer
            // row 0 holds the picture's bottom row; the caller's bitmap is changed in place.
            bmp.RotateFlip(RotateFlipType.Rotate180FlipX);
            // Locking as Format24bppRgb gives three bytes per pixel whatever the source format,
            // which the 3 * i steps in GetBytes rely on.
            BitmapData bmd = bmp.LockBits(new Rectangle(0, 0, _szBmp.Width, _szBmp.Height)
                , ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            Application.DoEvents();

            _nStride = bmd.Stride;
            _btData = new byte[_nStride * bmp.Height];
            Marshal.Copy(bmd.Scan0, _btData, 0, _btData.Length);

            try
            {
                bmp.UnlockBits(bmd);
                bmp.Dispose();
            }
            catch
            { }
        }
        ~ImgConverter()
        {
            Dispose();
        }
        /// <summary>
        /// Only the buffer is released; _szBmp keeps its value, so a later GetBytes fails on the
        /// null buffer in Array.Copy and returns null.
        /// </summary>
        public void Dispose()
        {
            if (_btData != null)
            {
                _btData = null;
            }
            GC.Collect();
            Application.DoEvents();
        }
        public byte[] GetBytes(int threshold, int nIndex, int nCnt)
        {
            // Clamps the band to the rows that remain: with a height of 100, nIndex 96 and nCnt 8
            // this gives 4 rows, and an nIndex at or past the height returns null.
            nCnt = Math.Min(_szBmp.Height - nIndex, nCnt);
            if (nCnt <= 0)
            {
                return null;
            }

            // Each output row holds one bit per pixel rounded up to whole bytes, so a width of 10
            // needs 2 bytes and the last 6 bits stay zero.
            Int32 nPitch = (_szBmp.Width + 7) / 8;
            byte[] btReturn = new byte[nPitch * nCnt];
            if (btReturn == null || btReturn.Length != nPitch * nCnt)
            {
                return null;
            }
            byte[] btBmp = new byte[_nStride * nCnt];
            try
            {
                // A negative nIndex or a missing buffer throws here, and the catch turns that into
                // a null result.
                Array.Copy(_btData, _nStride * nIndex, btBmp, 0, btBmp.Length);
            }
            catch
            {
                return null;
            }

            int nGray = 0;
            for (int j = 0; j < nCnt; j++)
            {
                for (int i = 0; i < _szBmp.Width; i++)
                {
                    // The weights 0.11, 0.59 and 0.3 apply to the three bytes in memory order,
                    // which for 24-bit data is blue, green, red; a weighted value below threshold
                    // sets the bit.
                    nGray = (int)(0.11 * btBmp[j * _nStride + 3 * i] + 0.59 * btBmp[j * _nStride + 3 * i + 1] + 0.3 * btBmp[j * _nStride + 3 * i + 2]);
                    // Bits are filled lowest first: pixel 9 sets bit 1 of byte 1 in its row, value
                    // 0x02.
                    if (nGray < threshold)
                        btReturn[(j) * nPitch + i / 8] |= (byte)(1 << (i % 8));
                }

            }



            return btReturn;
        }
        public byte[] GetBytes(Color clr, int nIndex, int nCnt)
        {
            // With a height of 100, nIndex 96 and nCnt 8 this gives 4 rows; an nIndex at or past
            // the height returns null.
            nCnt = Math.Min(_szBmp.Height - nIndex, nCnt);
            if (nCnt <= 0)
            {
                return null;
            }

            Int32 nPitch = (_szBmp.Width + 7) / 8;
            byte[] btReturn = new byte[nPitch * nCnt];
            if (btReturn == null || btReturn.Length != nPitch * nCnt)
            {
                return null;
            }
            byte[] btBmp = new byte[_nStride * nCnt];
            try
            {
                Array.Copy(_btData, _nStride * nIndex, btBmp, 0, btBmp.Length);
            }
            catch
            {
                return null;
            }

            Color clrCur;
            for (int j = 0; j < nCnt; j++)
            {
                for (int i = 0; i < _szBmp.Width; i++)
                {
                    // Red is read from offset 2, green from 1 and blue from 0, following the
                    // 24-bit memory order.
                    clrCur = Color.FromArgb(btBmp[j * _nStride + 3 * i + 2], btBmp[j * _nStride + 3 * i + 1], btBmp[j * _nStride + 3 * i]);
                    // A black target uses fixed limits instead of relative ones: hue at most 10,
                    // brightness and saturation at most 0.2.
                    if (clr.R == 0 && clr.G == 0 && clr.B == 0) // 검은색인 경우 잡음을 무시해준다.
                    {
                        if (clrCur.GetHue() <= 10 && clrCur.GetBrightness() <= 0.2 && clrCur.GetSaturation() <= 0.2)
                        {
                            btReturn[j * nPitch + i / 8] |= (byte)(1 << (i % 8));
                        }
                        continue;
                    }
                    // Any other target accepts a pixel when the hue, brightness and saturation
                    // differences, each times 100 and truncated, stay within 35 times the target's
                    // own value; a target hue of 200 allows a hue difference up to about 70, while
                    // a target saturation of 0 needs a saturation difference under 0.01.
                    if ((int)(Math.Abs(clrCur.GetHue() - clr.GetHue()) * 100) <= clr.GetHue() * 35
                        && (int)(Math.Abs(clrCur.GetBrightness() - clr.GetBrightness()) * 100) <= clr.GetBrightness() * 35
                        && (int)(Math.Abs(clrCur.GetSaturation() - clr.GetSaturation()) * 100) <= clr.GetSaturation() * 35)
                    {
                        btReturn[j * nPitch + i / 8] |= (byte)(1 << (i % 8));
                    }
                }

            }
            return btReturn;
        }

        // 바이트 배열을 특정 구조체로 변환하는 함수
        public static object BytesToStuct(byte[] bytes, Type type)
        {
            // Marshals the first SizeOf(type) bytes into a new boxed struct through a temporary
            // unmanaged block; extra bytes are ignored, and a shorter array gives null.
            int size = Marshal.SizeOf(type);

            if (size > bytes.Length)
                return null;

            IntPtr structPtr = Marshal.AllocHGlobal(size);

            Marshal.Copy(bytes, 0, structPtr, size);

            Object obj = Marshal.PtrToStructure(structPtr, type);

            Marshal.FreeHGlobal(structPtr);

            return obj;
        }
    }
}
