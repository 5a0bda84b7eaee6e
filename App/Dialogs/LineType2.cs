namespace App.Dialogs
{
	/// <summary>
	/// DXF図面の線種名
	/// </summary>
	public enum LineType2
	{
		CONTINUOUS
	}
}
