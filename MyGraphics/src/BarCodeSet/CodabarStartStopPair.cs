/*
 * The start and stop characters of a Codabar symbol. Each pair names the start character and the
 * stop character that has the same bars (A/T, B/N, C/*, D/E).
 */
namespace BarCodeSet
{
	public enum CodabarStartStopPair
	{
		AT,
		BN,
		CStar,
		DE
	}
}
