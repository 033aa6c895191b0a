/*
 * The head of one line record in a .spf file: the record's length (low byte first, the head and
 * the closing line feed included), the font height and the font style.
 */
namespace SP_Editor
{
	public class RowHead
	{
		public ushort data_len;
		public byte word_high;
		public int word_state;

		public byte[] ToByteArray()
		{
			return new byte[] { (byte)data_len, (byte)(data_len >> 8), word_high, (byte)word_state, 0 };
		}
	}
}
