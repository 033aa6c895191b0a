/*
 * How a PDF417 symbol packs its data into codewords: chosen from the data, or forced to the text,
 * byte or numeric compaction of the specification.
 */
namespace BarCodeSet
{
	public enum PDF417CompactionMode
	{
		Auto,
		Text,
		Binary,
		Numeric
	}
}
