using System.Collections.Generic;
using System.Windows.Forms;
using AvSrvEngine;
using Helper;

namespace AV.Screens
{
	/// <summary>
	/// The quarantined files: all of them from the store (ReloadItems), or the set a scan result
	/// hands over (SetItems, through MainWindow.ShowQuarantineItems) with the way back to that
	/// result; and the quarantine retention dialog, whose setting is applied when it is saved.
	/// </summary>
	public sealed class Quarantine : DetectionsPanel
	{
		private readonly LinkLabel backLink;
		private List<FileStatusData> items = new List<FileStatusData>();
		private MainWindow.PanelId returnPanel;
		private bool handedOver;

		public Quarantine()
		{
			AddLink(StringResources.GetLocalizedString293(), () => { if (ShowRetention(MainWindow)) ReloadItems(); });
			backLink = AddLink(string.Empty, GoBack);
		}

		public void ReloadItems()
		{
			backLink.Visible = handedOver = false;
			RefreshContent();
		}

		public void SetItems(HashSet<FileStatusData> e)
		{
			items = new List<FileStatusData>(e);
			returnPanel = MainWindow.GetCurrentPanel();
			backLink.Text = returnPanel.ToString();
			backLink.Visible = handedOver = true;
			RefreshContent();
		}

		/// <summary>Reads the store again, unless a handed-over set is shown.</summary>
		public override void RefreshContent()
		{
			if (!handedOver)
			{
				items = new QuarantineStore().Items;
			}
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
