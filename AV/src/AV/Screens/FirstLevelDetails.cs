namespace AV.Screens
{
	/// <summary>
	/// The detections of the history record chosen in the History panel (MainWindow.GetHistoryFile);
	/// a detection opens the details panel.
	/// </summary>
	public sealed class FirstLevelDetails : DetectionsPanel
	{
		public FirstLevelDetails()
		{
			AddPanelLink(MainWindow.PanelId.History);
		}

		/// <summary>The owner under the name MainWindow's designer code sets.</summary>
		public MainWindow OwnerWindow
		{
			get { return MainWindow; }
			set { MainWindow = value; }
		}

		public override void RefreshContent()
		{
			HistoryFile record = OwnerWindow.GetHistoryFile();
			HeaderLabel.Text = string.Join("\n", record.Date.ToString("g"), ScanLabels.GetScanTypeText(record.ScanType), record.FilesScanned);
			ShowDetections(record.Detections);
		}
	}
}
