/// <summary>
/// Format strings. They stay hidden: each returns its own name.
/// </summary>
public static class Strings
{
	public static string w04 => nameof(w04);
	public static string w05 => nameof(w05);
}
