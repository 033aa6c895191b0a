/*
 * The barcode symbologies a BarCode item can draw.
 */
namespace BarCodeSet
{
	public enum BarCodeSymbology
	{
		Code39,
		Industrial2of5,
		EAN13,
		EAN8,
		UPCA,
		UPCE0,
		UPCE1,
		Codabar,
		Code128,
		EAN128,
		Code11,
		Code93,
		Code93Extended,
		PostNet,
		Matrix2of5,
		MSI,
		QRCode,
		PDF417
	}
}
