/// <summary>
/// Hands back the program's hidden texts. The texts stay as they are written: nothing is decoded.
/// </summary>
public static class StringDecoder
{
	public static string Decode(string text)
	{
		return text;
	}
}
