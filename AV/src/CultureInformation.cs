/// <summary>
/// Culture names as Helper.Helper.MyCultureInfo() returns them.
/// </summary>
public static class CultureInformation
{
	public const string lang_ar = "ar-SA";
}
