/*
 * One step of a page's undo or redo list: its kind, and either one item with its index in the
 * page's item list (Index, Item; Index is -1 when unused) or several items with their indices
 * (IndexList, ItemList, kept in step). frmMain's undo and redo read it by its Type.
 */
using System;
using System.Collections.Generic;

namespace MyGraphics
{
	[Serializable]
	public class DataRecord
	{
		private DataRecordType _type;
		private int _nIndex = -1;
		private GBase _item = null;
		private List<int> _lsIndex = new List<int>();
		private List<GBase> _lsItem = new List<GBase>();

		public DataRecord(DataRecordType type)
		{
			_type = type;
		}

		public DataRecord(DataRecordType type, int index, GBase item)
		{
			_type = type;
			_nIndex = index;
			_item = item;
		}

		public DataRecordType Type
		{
			get { return _type; }
		}
		public int Index
		{
			get { return _nIndex; }
			set { _nIndex = value; }
		}
		public GBase Item
		{
			get { return _item; }
			set { _item = value; }
		}
		public List<int> IndexList
		{
			get { return _lsIndex; }
		}
		public List<GBase> ItemList
		{
			get { return _lsItem; }
		}

		public void AddItem2List(int index, GBase item)
		{
			_lsIndex.Add(index);
			_lsItem.Add(item);
		}

		public void AddItem(int index, GGroup group)
		{
			_nIndex = index;
			_item = group;
		}

		/// <summary>
		/// Puts the indices in ascending order, each item staying with its index.
		/// </summary>
		public void Sort()
		{
			int[] keys = _lsIndex.ToArray();
			GBase[] items = _lsItem.ToArray();
			Array.Sort(keys, items);
			_lsIndex = new List<int>(keys);
			_lsItem = new List<GBase>(items);
		}

		/// <summary>
		/// A record with the same kind, index and items, in lists of its own.
		/// </summary>
		public DataRecord Copy()
		{
			DataRecord dr = new DataRecord(_type, _nIndex, _item);
			dr._lsIndex.AddRange(_lsIndex);
			dr._lsItem.AddRange(_lsItem);
			return dr;
		}
	}
}
