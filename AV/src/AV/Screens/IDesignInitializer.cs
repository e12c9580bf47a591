namespace AV.Screens
{
	/// <summary>
	/// A panel that applies its design once the main window has its DPI scale and theme.
	/// </summary>
	public interface IDesignInitializer
	{
		void InitializeDesign();
	}
}
