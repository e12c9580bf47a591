using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Setup;

namespace AV.Screens
{
	/// <summary>
	/// The tray icon: its text shows the protection state, balloons show notifications, and its
	/// menu opens the main window or exits.
	/// </summary>
	public sealed class TrayManager : IDisposable
	{
		private static TrayManager instance;

		private readonly NotifyIcon icon;

		private string stateText;

		private TrayManager(MainWindow window)
		{
			ContextMenuStrip menu = new ContextMenuStrip();
			menu.Items.Add(LabelSetup.LabelName, null, (sender, e) => window.SetMainWindowVisible(false, false));
			menu.Items.Add(nameof(MainWindow.ExitApplication), null, (sender, e) => window.ExitApplication());
			this.icon = new NotifyIcon { Icon = ImageResources.GetIconResource22(), ContextMenuStrip = menu, Visible = true };
			this.icon.DoubleClick += (sender, e) => window.SetMainWindowVisible(false, false);
			this.SetProtectionState(Helper.Global.Settings != null && Helper.Global.Settings.ApEnabled);
		}

		public static TrayManager GetInstance(MainWindow window)
		{
			return instance ?? (instance = new TrayManager(window));
		}

		public void SetHidden(bool hidden = false)
		{
			this.icon.Visible = !hidden;
		}

		/// <summary>
		/// Shows the protection state as a balloon when showState is set; refresh reads the state
		/// from the settings first.
		/// </summary>
		public void Notify(bool showState, bool refresh = false)
		{
			if (refresh && Helper.Global.Settings != null)
			{
				this.SetProtectionState(Helper.Global.Settings.ApEnabled);
			}
			if (showState)
			{
				this.Notify(this.stateText);
			}
		}

		/// <summary>The messages shown, oldest first; NotificationPanel lists them.</summary>
		public List<string> Notifications { get; } = new List<string>();

		public void Notify(string message)
		{
			this.Notifications.Add(message);
			this.icon.ShowBalloonTip(5000, LabelSetup.LabelName, message, ToolTipIcon.Info);
		}

		public void SetProtectionState(bool apEnabled)
		{
			this.stateText = apEnabled ? StringResources.GetLocalizedString422() : StringResources.GetLocalizedString421();
			// NotifyIcon refuses a text of 64 characters or more.
			this.icon.Text = this.stateText.Length > 63 ? this.stateText.Substring(0, 63) : this.stateText;
		}

		public void Dispose()
		{
			this.icon.Visible = false;
			this.icon.Dispose();
			instance = null;
		}
	}
}
