/*
 * The printer's .spf file: a 166-byte header (the total size, the "SP850" mark, the material,
 * its size and margins in dots, the printable dots, the holes, the table layout, the page count,
 * the bytes used and where each page starts) followed by the pages' line records in text.
 * Numbers of two bytes are stored low byte first. frmExport fills one and writes it; the import
 * reads one back with FormByteArray.
 */
using System;
using System.Text;

namespace SP_Editor
{
	public class FileContent
	{
		public const int HEADER_SIZE = 166;
		/// <summary>
		/// Pages a file can hold: the header's page table is full.
		/// </summary>
		public const int MAX_PAGES = (HEADER_SIZE - 40) / 2;
		private const string FILE_MARK = "SP850";

		public int material_type;
		public ushort material_length;
		public ushort material_high;
		public int material_deep;
		public ushort left_margin;
		public ushort right_margin;
		public ushort up_margin;
		public ushort down_margin;
		public ushort dot_length;
		public ushort dot_high;
		public int hole_quantity;
		public int hole_pos;
		public int align;
		/// <summary>
		/// 0: free lines; 1: one table a page.
		/// </summary>
		public int sheet;
		public ushort sheet_high;
		public ushort sheet_length;
		public int sheet_line;
		public int sheet_row;
		public byte page_quantity;
		public ushort used_memory;
		public ushort[] page_addr = new ushort[MAX_PAGES];
		public byte[] text;

		public static FileContent NewFile()
		{
			FileContent fc = new FileContent();
			fc.text = new byte[ushort.MaxValue];
			return fc;
		}

		public byte[] ToByteArray()
		{
			byte[] bts = new byte[HEADER_SIZE + text.Length];
			int n = 0;
			PutWord(bts, ref n, HEADER_SIZE + used_memory);
			PutWord(bts, ref n, (HEADER_SIZE + used_memory) >> 16);
			Encoding.ASCII.GetBytes(FILE_MARK, 0, FILE_MARK.Length, bts, n);
			n += FILE_MARK.Length;
			bts[n++] = (byte)material_type;
			PutWord(bts, ref n, material_length);
			PutWord(bts, ref n, material_high);
			bts[n++] = (byte)material_deep;
			PutWord(bts, ref n, left_margin);
			PutWord(bts, ref n, right_margin);
			PutWord(bts, ref n, up_margin);
			PutWord(bts, ref n, down_margin);
			PutWord(bts, ref n, dot_length);
			PutWord(bts, ref n, dot_high);
			bts[n++] = (byte)hole_quantity;
			bts[n++] = (byte)hole_pos;
			bts[n++] = (byte)align;
			bts[n++] = (byte)sheet;
			PutWord(bts, ref n, sheet_high);
			PutWord(bts, ref n, sheet_length);
			bts[n++] = (byte)sheet_line;
			bts[n++] = (byte)sheet_row;
			bts[n++] = page_quantity;
			PutWord(bts, ref n, used_memory);
			foreach (ushort addr in page_addr)
			{
				PutWord(bts, ref n, addr);
			}
			Array.Copy(text, 0, bts, HEADER_SIZE, text.Length);
			return bts;
		}

		public static FileContent FormByteArray(byte[] bts)
		{
			FileContent fc = new FileContent();
			int n = 4 + FILE_MARK.Length;
			fc.material_type = bts[n++];
			fc.material_length = GetWord(bts, ref n);
			fc.material_high = GetWord(bts, ref n);
			fc.material_deep = bts[n++];
			fc.left_margin = GetWord(bts, ref n);
			fc.right_margin = GetWord(bts, ref n);
			fc.up_margin = GetWord(bts, ref n);
			fc.down_margin = GetWord(bts, ref n);
			fc.dot_length = GetWord(bts, ref n);
			fc.dot_high = GetWord(bts, ref n);
			fc.hole_quantity = bts[n++];
			fc.hole_pos = bts[n++];
			fc.align = bts[n++];
			fc.sheet = bts[n++];
			fc.sheet_high = GetWord(bts, ref n);
			fc.sheet_length = GetWord(bts, ref n);
			fc.sheet_line = bts[n++];
			fc.sheet_row = bts[n++];
			fc.page_quantity = bts[n++];
			fc.used_memory = GetWord(bts, ref n);
			for (int i = 0; i < MAX_PAGES; i++)
			{
				fc.page_addr[i] = GetWord(bts, ref n);
			}
			fc.text = new byte[Math.Max(0, bts.Length - HEADER_SIZE)];
			Array.Copy(bts, Math.Min(HEADER_SIZE, bts.Length), fc.text, 0, fc.text.Length);
			return fc;
		}

		private static void PutWord(byte[] bts, ref int n, int nValue)
		{
			bts[n++] = (byte)nValue;
			bts[n++] = (byte)(nValue >> 8);
		}

		private static ushort GetWord(byte[] bts, ref int n)
		{
			ushort nValue = (ushort)(bts[n] | (bts[n + 1] << 8));
			n += 2;
			return nValue;
		}
	}
}
