/// <summary>
/// Texts about the program shown in the footers and on the update status view.
/// </summary>
public static class AppInfo
{
	/// <summary>The product name.</summary>
	public static string BuildTitle()
	{
		return Setup.LabelSetup.LabelName;
	}

	/// <summary>The product name with its version.</summary>
	public static string BuildAboutText()
	{
		return Setup.LabelSetup.LabelName + " " + Helper.Helper.ApplicationVersion;
	}
}
