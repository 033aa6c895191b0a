/*
 * A serial-number record of a .spf file: the text's length, whether all of it counts (0) or only
 * the part from start to end (1), that part, and then the text.
 */
using System;

namespace SP_Editor
{
	public class SNStr
	{
		private const int HEAD_SIZE = 4;

		public byte data_len;
		public byte state;
		public byte start;
		public byte end;
		public byte[] buf;

		public static SNStr NewSN()
		{
			SNStr sns = new SNStr();
			sns.buf = new byte[byte.MaxValue];
			return sns;
		}

		public byte[] ToByteArray()
		{
			byte[] bts = new byte[HEAD_SIZE + data_len];
			bts[0] = data_len;
			bts[1] = state;
			bts[2] = start;
			bts[3] = end;
			Array.Copy(buf, 0, bts, HEAD_SIZE, data_len);
			return bts;
		}

		public static SNStr FromByteArray(byte[] bts, int nIndex, int nLength)
		{
			SNStr sns = NewSN();
			sns.data_len = bts[nIndex];
			sns.state = bts[nIndex + 1];
			sns.start = bts[nIndex + 2];
			sns.end = bts[nIndex + 3];
			Array.Copy(bts, nIndex + HEAD_SIZE, sns.buf, 0, Math.Min(sns.data_len, nLength - HEAD_SIZE));
			return sns;
		}
	}
}
