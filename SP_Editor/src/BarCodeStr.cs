/*
 * A barcode record of a .spf file: eight bytes of settings (scale, protocol: 0 Code 128, 1
 * Code 39, bar width, check digit, where the caption goes, the length in dots low byte first and
 * the data length) and then the data. The scale leads: it is 0 in the files the program writes.
 */
using System;

namespace SP_Editor
{
	public class BarCodeStr
	{
		private const int HEAD_SIZE = 8;

		public int scal;
		public int protcol;
		public int width;
		public byte crc_bit;
		public int dis;
		public ushort dot_len;
		public byte data_len;
		public byte[] buf;

		public static BarCodeStr NewBarCode()
		{
			BarCodeStr bcs = new BarCodeStr();
			bcs.buf = new byte[byte.MaxValue];
			return bcs;
		}

		public byte[] ToByteArray()
		{
			byte[] bts = new byte[HEAD_SIZE + data_len];
			bts[0] = (byte)scal;
			bts[1] = (byte)protcol;
			bts[2] = (byte)width;
			bts[3] = crc_bit;
			bts[4] = (byte)dis;
			bts[5] = (byte)dot_len;
			bts[6] = (byte)(dot_len >> 8);
			bts[7] = data_len;
			Array.Copy(buf, 0, bts, HEAD_SIZE, data_len);
			return bts;
		}

		public static BarCodeStr FromByteArray(byte[] bts, int nIndex, int nLength)
		{
			BarCodeStr bcs = NewBarCode();
			bcs.scal = bts[nIndex];
			bcs.protcol = bts[nIndex + 1];
			bcs.width = bts[nIndex + 2];
			bcs.crc_bit = bts[nIndex + 3];
			bcs.dis = bts[nIndex + 4];
			bcs.dot_len = (ushort)(bts[nIndex + 5] | (bts[nIndex + 6] << 8));
			bcs.data_len = bts[nIndex + 7];
			Array.Copy(bts, nIndex + HEAD_SIZE, bcs.buf, 0, Math.Min(bcs.data_len, nLength - HEAD_SIZE));
			return bcs;
		}
	}
}
