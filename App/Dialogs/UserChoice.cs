namespace App.Dialogs
{
	/// <summary>
	/// 確認ダイアログの選択結果
	/// </summary>
	public enum UserChoice
	{
		Yes,
		No,
		AllYes,
		AllNo,
		Cancel
	}
}
