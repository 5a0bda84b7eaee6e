namespace App.Drawing
{
	/// <summary>
	/// 図面を出力するCADの種類
	/// </summary>
	public enum CadFormat
	{
		AutoCad,
		DynaCad,
		Jww,
	}
}
