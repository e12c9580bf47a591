/// <summary>
/// The hidden string table: each id stands for a text that stays hidden, so a lookup gives the id
/// itself as text. Needs no initialisation (field initialisers and designer code call it).
/// </summary>
public static class StringTable
{
	public static string GetString(int id)
	{
		return id.ToString();
	}
}
