/*
 * Holds the program's colours as GDI+ colours and, for WPF, as System.Windows.Media colours, plus
 * two helpers that split a ContentAlignment into the horizontal and vertical StringAlignment it
 * names.
 */
using System.Drawing;

/// <summary>
/// Colours of the program. The WPF colours (Media*) are properties, not fields, so that the
/// class still loads where WPF is missing.
/// </summary>
public static class Theme
{
	/// <summary>
	/// The GDI+ colours are static readonly fields, built once when the class loads.
	/// </summary>
	public static readonly Color PanelBackground = Color.White;
	public static readonly Color DarkBase = Color.FromArgb(64, 64, 64);
	public static readonly Color DarkSurface = Color.FromArgb(80, 80, 80);
	/// <summary>
	/// Gives the same red, 214/40/40, as MediaRed, MediaRedDisabled, MediaRedBorder and
	/// ButtonTheme's CheckedText and HoverText.
	/// </summary>
	public static readonly Color PanelAccent = Color.FromArgb(214, 40, 40);
	public static readonly Color PanelBorder = Color.FromArgb(190, 190, 190);
	/// <summary>
	/// OrangeHover and OrangeLight have the RGB of MediaOrange and MediaOrangeHover respectively.
	/// </summary>
	public static readonly Color OrangeHover = Color.FromArgb(245, 130, 32);
	public static readonly Color OrangeLight = Color.FromArgb(250, 160, 80);
	public static readonly Color OrangePressed = Color.FromArgb(220, 110, 20);

	/// <summary>
	/// All opaque: FromRgb sets alpha to 255.
	/// </summary>
	public static System.Windows.Media.Color MediaRed => System.Windows.Media.Color.FromRgb(214, 40, 40);
	public static System.Windows.Media.Color MediaRedHover => System.Windows.Media.Color.FromRgb(230, 70, 70);
	public static System.Windows.Media.Color MediaRedActive => System.Windows.Media.Color.FromRgb(180, 25, 25);
	public static System.Windows.Media.Color MediaRedDisabled => System.Windows.Media.Color.FromRgb(214, 40, 40);
	public static System.Windows.Media.Color MediaRedBorder => System.Windows.Media.Color.FromRgb(214, 40, 40);
	public static System.Windows.Media.Color MediaRedTextHover => System.Windows.Media.Color.FromRgb(230, 70, 70);
	public static System.Windows.Media.Color MediaRedTextDisabled => System.Windows.Media.Color.FromRgb(200, 160, 160);
	public static System.Windows.Media.Color MediaWhite => System.Windows.Media.Colors.White;
	public static System.Windows.Media.Color MediaBlushBackground => System.Windows.Media.Color.FromRgb(253, 236, 236);
	public static System.Windows.Media.Color MediaPinkBorder => System.Windows.Media.Color.FromRgb(240, 170, 170);
	public static System.Windows.Media.Color MediaOrange => System.Windows.Media.Color.FromRgb(245, 130, 32);
	public static System.Windows.Media.Color MediaOrangeHover => System.Windows.Media.Color.FromRgb(250, 160, 80);

	/// <summary>Text colours of ImageTextButton: normal, checked, disabled, hover.</summary>
	public static class ButtonTheme
	{
		/// <summary>
		/// Text and DisabledText are greys; Text has the same RGB as DarkBase.
		/// </summary>
		public static readonly Color Text = Color.FromArgb(64, 64, 64);
		public static readonly Color CheckedText = Color.FromArgb(214, 40, 40);
		public static readonly Color DisabledText = Color.FromArgb(160, 160, 160);
		public static readonly Color HoverText = Color.FromArgb(214, 40, 40);
	}

	/// <summary>
	/// Maps the column of an alignment: the Left values give Near, the Right values give Far, and
	/// the Center column or any other value gives Center; for example MiddleRight gives Far.
	/// </summary>
	public static StringAlignment ToHorizontalAlignment(ContentAlignment alignment)
	{
		switch (alignment) {
			case ContentAlignment.TopLeft:
			case ContentAlignment.MiddleLeft:
			case ContentAlignment.BottomLeft:
				return StringAlignment.Near;
			case ContentAlignment.TopRight:
			case ContentAlignment.MiddleRight:
			case ContentAlignment.BottomRight:
				return StringAlignment.Far;
			default:
				return StringAlignment.Center;
		}
	}

	/// <summary>
	/// Maps the row the same way: Top gives Near, Bottom gives Far, Middle or anything else gives
	/// Center; so BottomCenter gives Far here and Center from ToHorizontalAlignment.
	/// </summary>
	public static StringAlignment ToVerticalAlignment(ContentAlignment alignment)
	{
		switch (alignment) {
			case ContentAlignment.TopLeft:
			case ContentAlignment.TopCenter:
			case ContentAlignment.TopRight:
				return StringAlignment.Near;
			case ContentAlignment.BottomLeft:
			case ContentAlignment.BottomCenter:
			case ContentAlignment.BottomRight:
				return StringAlignment.Far;
			default:
				return StringAlignment.Center;
		}
	}
}
