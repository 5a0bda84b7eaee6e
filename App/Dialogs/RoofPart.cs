/*
 * Lists the drawing's layer names, from base lines to text.
 */
namespace App.Dialogs
{
	/// <summary>
	/// 図面の画層名
	/// </summary>
	public enum RoofPart
	{
		BaseLine,
		SubLine,
		Hardware,
		Rail,
		SolarPanel,
		Outline,
		Orientation,
		Text
	}
}
