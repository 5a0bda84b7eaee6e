namespace App.Dialogs
{
	/// <summary>
	/// DXF図面の画層名
	/// </summary>
	public enum RoofPartKind
	{
		BORDER,
		HARDWARE,
		OUTLINE,
		RAIL,
		SOLARPANEL,
		TEXT
	}
}
