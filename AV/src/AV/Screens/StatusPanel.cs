using System;
using System.Linq;
using System.Windows.Forms;
using Helper;

namespace AV.Screens
{
	/// <summary>
	/// Home: protection state, definitions and last update, the counters of detections and
	/// quarantined items, the trial of an unregistered install, and the ways to the scans and the
	/// other panels.
	/// </summary>
	public sealed class StatusPanel : ContentPanelBase
	{
		private readonly Label lastUpdateLabel;
		private readonly FlowLayoutPanel trialPanel = new FlowLayoutPanel { AutoSize = true };
		private readonly Label trialDaysLabel;
		private readonly LinkLabel historyLink;
		private readonly LinkLabel quarantineLink;

		public StatusPanel()
		{
			AddProtectionState();
			lastUpdateLabel = AddLabel();
			Column.Controls.Add(trialPanel);
			trialDaysLabel = AddLabel(trialPanel);
			AddRegistrationLink(trialPanel);
			AddScanOptionsLink();
			AddPanelLink(MainWindow.PanelId.Protection);
			historyLink = AddPanelLink(MainWindow.PanelId.History);
			quarantineLink = AddPanelLink(MainWindow.PanelId.Quarantine);
			AddPanelLink(MainWindow.PanelId.AlwaysAllowed);
			AddPanelLink(MainWindow.PanelId.UpdateStatus);
			AddPanelLink(MainWindow.PanelId.Notification);
		}

		public override void RefreshContent()
		{
			RefreshProtectionState();
			DateTime updated = Global.Settings.UpdateDate;
			lastUpdateLabel.Text = StringResources.GetLocalizedString154() + " " + (updated == DateTime.MinValue ? string.Empty : updated.ToString("g"));
			UpdateTrialPanel(Global.TrialExpired);
			RefreshCounters();
		}

		/// <summary>Detections over the scan history and the items in the quarantine.</summary>
		public void RefreshCounters()
		{
			int detections = new global::History(Global.Settings.HistoryDirectory).Items.Sum(record => record.Detections.Count);
			historyLink.Text = string.Format("{0} ({1})", MainWindow.PanelId.History, detections);
			quarantineLink.Text = string.Format("{0} ({1})", MainWindow.PanelId.Quarantine, new QuarantineStore().Items.Count);
		}

		/// <summary>Shows the trial days left (none once expired) while the install is unregistered.</summary>
		public void UpdateTrialPanel(bool expired)
		{
			trialPanel.Visible = !Global.IsRegistered;
			trialDaysLabel.Text = DaysText(expired ? 0 : Helper.Helper.TrialDays());
		}

		public void SetRegistered(bool registered)
		{
			trialPanel.Visible = !registered;
		}
	}
}
