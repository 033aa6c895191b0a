/*
 * The head of a table page in a .spf file: two unused bytes, the font height and the font style.
 */
namespace SP_Editor
{
	public class TableHead
	{
		public int word_high;
		public int word_state;

		public byte[] ToByteArray()
		{
			return new byte[] { 0, 0, (byte)word_high, (byte)word_state };
		}
	}
}
