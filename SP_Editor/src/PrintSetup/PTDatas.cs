/*
 * The settings of one print job: the pages to print (indexes into the document), the copies of
 * each, and, when the pages hold serial numbers, how many numbers to print (Count).
 */
using System;
using System.Collections;

namespace PrintSetup
{
	[Serializable]
	public class PTDatas
	{
		private int _nCopy = 1;
		private int _nCount = 1;
		private bool _bHasSN = false;
		private ArrayList _aPageIndexs = new ArrayList();

		/// <summary>
		/// 打印份数
		/// </summary>
		public int Copy
		{
			get { return _nCopy; }
			set { _nCopy = value; }
		}

		/// <summary>
		/// 序列号数量
		/// </summary>
		public int Count
		{
			get { return _nCount; }
			set { _nCount = value; }
		}

		public bool HasSN
		{
			get { return _bHasSN; }
			set { _bHasSN = value; }
		}

		/// <summary>
		/// 要打印的页码
		/// </summary>
		public ArrayList PageIndexs
		{
			get { return _aPageIndexs; }
		}

		public PTDatas Clone()
		{
			PTDatas pt = (PTDatas)MemberwiseClone();
			pt._aPageIndexs = new ArrayList(_aPageIndexs);
			return pt;
		}
	}
}
