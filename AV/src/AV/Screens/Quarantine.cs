using System.Collections.Generic;
using System.Windows.Forms;
using AvSrvEngine;
using Helper;

namespace AV.Screens
{
	/// <summary>
	/// The quarantined files: all of them from the store (RefreshContent), or the set a scan result
	/// hands over (SetItems, through MainWindow.ShowQuarantineItems) with the way back to that
	/// result; and the quarantine retention dialog, whose setting is applied when it is saved (and
	/// by each scan, ScanRunner.Run).
	/// </summary>
	public sealed class Quarantine : DetectionsPanel
	{
		private readonly LinkLabel backLink;
		private MainWindow.PanelId returnPanel;

		public Quarantine()
		{
			AddLink(StringResources.GetLocalizedString293(), () => { if (ShowRetention(MainWindow)) RefreshContent(); });
			backLink = AddLink(string.Empty, GoBack);
		}

		/// <summary>Shows the handed-over set with the way back; only this opening shows it.</summary>
		public void SetItems(HashSet<FileStatusData> e)
		{
			returnPanel = MainWindow?.GetCurrentPanel() ?? MainWindow.PanelId.None;
			backLink.Text = returnPanel.ToString();
			backLink.Visible = true;
			ShowItems(new List<FileStatusData>(e));
		}

		/// <summary>Any other opening: the whole store, without the back link.</summary>
		public override void RefreshContent()
		{
			backLink.Visible = false;
			ShowItems(new QuarantineStore().Items);
		}

		private void ShowItems(List<FileStatusData> items)
		{
			HeaderLabel.Text = items.Count.ToString();
			ShowDetections(items);
		}

		/// <summary>Back to the scan result; the auto-scan result is then kept as it is.</summary>
		private void GoBack()
		{
			MainWindow.isQuarantineReturn = returnPanel == MainWindow.PanelId.AutoScanResults;
			MainWindow.NavigateToPanel(returnPanel, null, false);
		}

		/// <summary>Opens the retention dialog; true when it was saved and the quarantine trimmed to it.</summary>
		internal static bool ShowRetention(MainWindow window)
		{
			using (QuarantineRetentionDialog dialog = new QuarantineRetentionDialog())
			{
				if (dialog.ShowDialog(window) != DialogResult.Yes)
				{
					return false;
				}
			}
			new QuarantineStore().RemoveOlderThan(Global.Settings.DaysToKeepQuarantinedItems);
			return true;
		}
	}
}
