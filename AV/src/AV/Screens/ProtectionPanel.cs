namespace AV.Screens
{
	/// <summary>
	/// The protection: real-time protection on or off, the engine state and its definitions; it
	/// leads to the settings that switch it, the scans and the update status.
	/// </summary>
	public sealed class ProtectionPanel : ContentPanelBase
	{
		public ProtectionPanel()
		{
			AddProtectionState();
			AddPanelLink(MainWindow.PanelId.Settings).Text = StringResources.GetLocalizedString108();
			AddScanOptionsLink();
			AddPanelLink(MainWindow.PanelId.UpdateStatus);
		}

		public override void RefreshContent()
		{
			RefreshProtectionState();
		}
	}
}
