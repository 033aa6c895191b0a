/*
 * UPC-E with number system 1: as UPC-E0, with the parity of the digits reversed, which ZXing's
 * UPC-E writer does for a leading 1.
 */
namespace BarCodeSet
{
	public class UPCE1Generator : UPCE0Generator
	{
		public override string Name
		{
			get { return "UPC-E1"; }
		}

		protected override char NumberSystem
		{
			get { return '1'; }
		}
	}
}
