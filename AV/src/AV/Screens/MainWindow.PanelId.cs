namespace AV.Screens
{
	public sealed partial class MainWindow
	{
		/// <summary>
		/// The panels NavigateToPanel shows. The names used outside MainWindow are the same
		/// panels as the switch's cases.
		/// </summary>
		public enum PanelId
		{
			None,
			Home,
			Settings,
			Help,
			UpdateStatus,
			Registration,
			Shutdown,
			Dashboard,
			ScanSummary,
			Protection,
			History,
			Quarantine,
			ScanProgress,
			AlwaysAllowed,
			Exclusions,
			ScanResults,
			AutoScanResults,
			FirstLevelDetails,
			Details,
			Notification,
			InfoList,
			Homepage = Home,
			Scaning = ScanProgress,
			SearchForUpdate = UpdateStatus,
			BlockedThreats = AlwaysAllowed,
			Suggestions = InfoList
		}
	}
}
