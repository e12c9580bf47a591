namespace AV.Screens
{
	/// <summary>
	/// Shown when an unregistered install asks to exit: it offers registration, the way back home,
	/// and the exit itself, forced so that closing does not lead here again.
	/// </summary>
	public sealed class ShutdownPanel : ContentPanelBase
	{
		public ShutdownPanel()
		{
			AddLabel().Text = AppInfo.BuildTitle();
			AddRegistrationLink();
			AddPanelLink(MainWindow.PanelId.Home).Text = StringResources.GetLocalizedString374();
			AddLink(StringResources.GetLocalizedString019(), () => MainWindow?.ForceExit());
		}
	}
}
