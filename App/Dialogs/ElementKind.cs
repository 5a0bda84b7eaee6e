namespace App.Dialogs
{
	/// <summary>
	/// 作図・編集の対象
	/// </summary>
	public enum ElementKind
	{
		SubLine,
		Hardware,
		Rail,
		SolarPanel,
		Outline,
		Text
	}
}
