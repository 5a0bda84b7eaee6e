namespace App.Dialogs
{
	/// <summary>
	/// 作図・編集の操作
	/// </summary>
	public enum DisplayMode
	{
		Neutral,
		Add,
		Edit,
		Move,
		Copy,
		Delete
	}
}
