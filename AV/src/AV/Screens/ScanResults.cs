using System.Collections.Generic;
using AvSrvEngine;

namespace AV.Screens
{
	/// <summary>
	/// The results of the scan that just ended (the record ScanProgressPanel hands over through
	/// MainWindow.SetHistoryFile): files scanned, the detections, and the way to the quarantined ones.
	/// </summary>
	public class ScanResults : DetectionsPanel
	{
		public ScanResults()
		{
			AddLink(StringResources.GetLocalizedString077(), ShowQuarantined);
		}

		/// <summary>A busy panel takes no clicks.</summary>
		public void SetBusy(bool busy)
		{
			UseWaitCursor = busy;
			Enabled = !busy;
		}

		public void ShowResults()
		{
			HistoryFile record = MainWindow?.GetHistoryFile();
			HeaderLabel.Text = record == null ? string.Empty : string.Join("\n", record.Date.ToString("g"), ScanLabels.GetScanTypeText(record.ScanType), record.FilesScanned, record.Detections.Count);
			ShowDetections(record == null ? new List<FileStatusData>() : record.Detections);
		}

		/// <summary>The detections of this scan that went into the quarantine.</summary>
		private void ShowQuarantined()
		{
			HashSet<FileStatusData> quarantined = new HashSet<FileStatusData>();
			HistoryFile record = MainWindow.GetHistoryFile();
			if (record != null)
			{
				quarantined.UnionWith(record.Detections.FindAll(d => d.Action == SavapiHelper.CleanAction.QuarantineFile));
			}
			MainWindow.ShowQuarantineItems(quarantined);
		}
	}
}
