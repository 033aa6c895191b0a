/*
 * The four error correction levels of a QR Code symbol (about 7%, 15%, 25% and 30% recovery).
 */
namespace BarCodeSet
{
	public enum QRCodeECLevel
	{
		L,
		M,
		Q,
		H
	}
}
