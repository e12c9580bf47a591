using System.Windows.Forms;
using Setup;

namespace AV.Screens
{
	/// <summary>
	/// A tray icon for the run after installation, shown until the main window's own tray icon
	/// takes over.
	/// </summary>
	public sealed class TrayNotifier
	{
		private readonly NotifyIcon icon = new NotifyIcon();

		public void ShowNotification()
		{
			this.icon.Icon = ImageResources.GetIconResource22();
			this.icon.Text = LabelSetup.LabelName;
			this.icon.Visible = true;
			this.icon.ShowBalloonTip(5000, string.Empty, LabelSetup.LabelName, ToolTipIcon.Info);
		}

		public void RemoveTrayIcon()
		{
			this.icon.Visible = false;
			this.icon.Dispose();
		}
	}
}
