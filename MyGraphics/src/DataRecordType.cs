/*
 * The kind of an undo/redo record (DataRecord.Type), read by the page undo and redo switch in
 * frmMain: each value names what undoing or redoing the record does to the page's item list.
 */
namespace MyGraphics
{
	public enum DataRecordType
	{
		DRTObjectAdd,		// items added: undo removes them (one at Index, or the last ones appended)
		DRTObjectDel,		// items swapped in place at their indices
		DRTObjectChange,	// items changed (moved, resized, properties): undo swaps in the saved copies
		DRTObjectList1,		// items moved to the end of the list (to front)
		DRTObjectList2,		// items moved to the start of the list (to back)
		DRTGroup,			// items made into a group
		DRTGroupAdd,		// items deleted: undo inserts them back at their indices
		DRTGroupFinish		// a group dismissed into its items
	}
}
