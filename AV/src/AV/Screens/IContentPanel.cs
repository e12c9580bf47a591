namespace AV.Screens
{
	/// <summary>
	/// A panel shown in the main window's content area; the window sets itself as the panel's
	/// owner after InitializeComponent.
	/// </summary>
	public interface IContentPanel
	{
		MainWindow MainWindow { get; set; }
	}
}
