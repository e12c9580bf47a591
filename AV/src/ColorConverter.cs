/// <summary>
/// Turns a WinForms colour into the WPF colour the round buttons take. Global, so that it
/// shadows System.Drawing.ColorConverter in files that import System.Drawing.
/// </summary>
public static class ColorConverter
{
	public static System.Windows.Media.Color ToMediaColor(System.Drawing.Color color)
	{
		return System.Windows.Media.Color.FromArgb(color.A, color.R, color.G, color.B);
	}
}
