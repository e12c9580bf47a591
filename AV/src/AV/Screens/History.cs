using System.Windows.Forms;
using Helper;

namespace AV.Screens
{
	/// <summary>
	/// The scan history, newest first: a record opens its detections (FirstLevelDetails, through
	/// MainWindow.SetHistoryFile); and the history retention dialog, whose setting is applied when it
	/// is saved (and by each scan, ScanRunner.Run).
	/// </summary>
	public sealed class History : ContentPanelBase
	{
		private readonly FlowLayoutPanel records = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.TopDown, WrapContents = false };

		public History()
		{
			AddLink(StringResources.GetLocalizedString099(), () => { if (ShowRetention(MainWindow)) RefreshContent(); });
			Column.Controls.Add(records);
		}

		public override void RefreshContent()
		{
			records.Controls.Clear();
			foreach (HistoryFile record in new global::History(Global.Settings.HistoryDirectory).Items)
			{
				AddLink(string.Join("  ", record.Date.ToString("g"), ScanLabels.GetScanTypeText(record.ScanType), record.FilesScanned, record.Detections.Count), () => ShowRecord(record), records);
			}
		}

		private void ShowRecord(HistoryFile record)
		{
			MainWindow.SetHistoryFile(record);
			MainWindow.NavigateToPanel(MainWindow.PanelId.FirstLevelDetails, null, false);
		}

		/// <summary>Opens the retention dialog; true when it was saved and the history trimmed to it.</summary>
		internal static bool ShowRetention(MainWindow window)
		{
			using (HistoryRetentionDialog dialog = new HistoryRetentionDialog())
			{
				if (dialog.ShowDialog(window) != DialogResult.Yes)
				{
					return false;
				}
			}
			new global::History(Global.Settings.HistoryDirectory).ApplyRetention(Global.Settings.DaysToKeepHistoryItems);
			return true;
		}
	}
}
