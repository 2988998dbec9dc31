/// <summary>
/// Stand-in for the program's hidden string table. The program's strings are hidden and stay so:
/// each id comes back as its number in text. Nothing is decoded and no plain text is held here.
/// </summary>
internal static class StringTable
{
	public static string js(int id)
	{
		return id.ToString();
	}

	public static string LookupString(int id)
	{
		return id.ToString();
	}
}
