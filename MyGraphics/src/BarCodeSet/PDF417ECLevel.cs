/*
 * The nine error correction levels of a PDF417 symbol; level n adds 2^(n+1) correction codewords.
 */
namespace BarCodeSet
{
	public enum PDF417ECLevel
	{
		L0,
		L1,
		L2,
		L3,
		L4,
		L5,
		L6,
		L7,
		L8
	}
}
