using System.Linq;
using System.Windows.Forms;
using Helper;

namespace AV.Screens
{
	/// <summary>
	/// What an expired trial is sent to: the summary of the last scan in the history (date, scan
	/// type, files scanned, detections) and the way to registration.
	/// </summary>
	public sealed class ScanSummaryControl : ContentPanelBase
	{
		private readonly Label summaryLabel;

		public ScanSummaryControl()
		{
			summaryLabel = AddLabel();
			AddRegistrationLink();
		}

		public override void RefreshContent()
		{
			HistoryFile last = new global::History(Global.Settings.HistoryDirectory).Items.FirstOrDefault();
			summaryLabel.Text = last == null ? string.Empty : string.Join("\n", last.Date.ToString("g"), last.ScanType, last.FilesScanned, last.Detections.Count);
		}
	}
}
