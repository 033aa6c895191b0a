/*
 * One principal colour of a picture, found by ColorAnalysis.PrincipalColorAnalysis: its ARGB value
 * and how many pixels it stands for.
 */
namespace MyGraphics
{
	public class MajorColor
	{
		/// <summary>
		/// The ARGB value, as Color.ToArgb gives it.
		/// </summary>
		public int Color;
		/// <summary>
		/// Pixels of this colour and of the near colours merged into it.
		/// </summary>
		internal int _nAmount;

		public MajorColor(int color, int amount)
		{
			Color = color;
			_nAmount = amount;
		}
	}
}
