using System.Globalization;

/// <summary>
/// Hidden strings: the text behind each key is not available, so a key returns itself as text.
/// </summary>
internal static class StringTable
{
    internal static string GetString(int key)
    {
        return key.ToString(CultureInfo.InvariantCulture);
    }
}
