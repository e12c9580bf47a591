/// <summary>
/// Font family names.
/// </summary>
public static class FontType
{
	public const string Arial = "Arial";
}
