using System;
using System.Windows.Forms;
using AvSrvEngine;
using Helper;

namespace AV.Screens
{
	/// <summary>
	/// The options a user sets in Global.Settings, saved into the settings file that the service is
	/// then told to read, and the ways to the retention dialogs and the folder list to scan.
	/// Real-time protection can be switched on only where the licence or the trial allows it.
	/// </summary>
	public sealed class Settings : ContentPanelBase
	{
		// The update intervals in minutes, with the texts UpdateStatusView.FormatUpdateInterval
		// shows for them.
		private static readonly int[] Intervals = { -1, 360, 720, 1440 };

		/// <summary>The id of the folder list edited here (FolderListDialog) and scanned from ScanOptionsDialog.</summary>
		public static readonly Guid FolderListId = new Guid("6a0f3c52-8d1e-4b7a-9c35-2e7d5b1f0a94");

		private readonly FlowLayoutPanel optionsPanel = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.TopDown };
		private readonly CheckBox apEnabledBox = new CheckBox { AutoSize = true, Text = nameof(SavapiOptions.ApEnabled) };
		private readonly CheckBox startupBox = new CheckBox { AutoSize = true, Text = nameof(SavapiOptions.RunAtSystemStartup) };
		private readonly ComboBox intervalBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };
		private readonly CheckBox serviceStartBox = new CheckBox { AutoSize = true, Text = StringResources.GetLocalizedString457() };
		private readonly CheckBox exitOnCloseBox = new CheckBox { AutoSize = true, Text = nameof(SavapiOptions.ExitOnClose) };
		private readonly CheckBox expNotificationBox = new CheckBox { AutoSize = true, Text = nameof(SavapiOptions.ExpNotification) };

		public Settings()
		{
			Column.Controls.Add(optionsPanel);
			intervalBox.Items.AddRange(new object[] { StringResources.GetLocalizedString165(), StringResources.GetLocalizedString261(), StringResources.GetLocalizedString264(), StringResources.GetLocalizedString257() });
			optionsPanel.Controls.AddRange(new Control[] { apEnabledBox, startupBox });
			AddLabel(optionsPanel).Text = StringResources.GetLocalizedString157();
			optionsPanel.Controls.AddRange(new Control[] { intervalBox, serviceStartBox, exitOnCloseBox, expNotificationBox });
			AddLink(StringResources.GetLocalizedString026(), Save, optionsPanel);
			AddLink(StringResources.GetLocalizedString099(), () => History.ShowRetention(MainWindow), optionsPanel);
			AddLink(StringResources.GetLocalizedString293(), () => Quarantine.ShowRetention(MainWindow), optionsPanel);
			AddLink(StringResources.GetLocalizedString062(), ShowFolderList, optionsPanel);
		}

		public override void RefreshContent()
		{
			apEnabledBox.Checked = Global.Settings.ApEnabled;
			apEnabledBox.Enabled = Global.IsRegistered || !Global.TrialExpired;
			startupBox.Checked = Global.Settings.RunAtSystemStartup;
			intervalBox.SelectedIndex = Array.IndexOf(Intervals, Global.Settings.DefinitionsUpdateInterval);
			serviceStartBox.Checked = Global.Settings.CheckForUpdatesOnServiceStart;
			exitOnCloseBox.Checked = Global.Settings.ExitOnClose;
			expNotificationBox.Checked = Global.Settings.ExpNotification;
		}

		/// <summary>The options can be changed unless the window asked for the password.</summary>
		public void ApplyPasswordState()
		{
			optionsPanel.Enabled = !MainWindow.IsPasswordPrompted();
		}

		private void Save()
		{
			// Protection stays off once an unregistered install's trial is over, as the commands keep it.
			bool apEnabled = apEnabledBox.Checked && (Global.IsRegistered || !Global.TrialExpired);
			bool apChanged = apEnabled != Global.Settings.ApEnabled;
			Global.Settings.BeginUpdate();
			Global.Settings.ApEnabled = apEnabled;
			Global.Settings.RunAtSystemStartup = startupBox.Checked;
			if (intervalBox.SelectedIndex >= 0)
			{
				Global.Settings.DefinitionsUpdateInterval = Intervals[intervalBox.SelectedIndex];
			}
			Global.Settings.CheckForUpdatesOnServiceStart = serviceStartBox.Checked;
			Global.Settings.ExitOnClose = exitOnCloseBox.Checked;
			Global.Settings.ExpNotification = expNotificationBox.Checked;
			Global.Settings.EndUpdate();
			// The service reads the options from the settings file, so it is told after EndUpdate.
			Global.Proxy.SetOptions(Global.Settings.Path);
			if (apChanged)
			{
				Global.Proxy.SetApEnable(apEnabled);
				MainWindow?.GetStatusMonitor().SetProtectionState(apEnabled);
			}
			MainWindow.UpdateStartupRegistration();
			ScheduledTasks.CreateAutoUpdateSchedule();
		}

		private void ShowFolderList()
		{
			using (FolderListDialog dialog = new FolderListDialog(FolderListId))
			{
				dialog.ShowDialog(MainWindow);
			}
		}
	}
}
