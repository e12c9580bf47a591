/*
 * Shows the status monitor's notification messages in a fixed-size list box, rebuilt from that
 * list each time the panel refreshes.
 */
using System.Linq;
using System.Windows.Forms;

namespace AV.Screens
{
	/// <summary>The notifications the tray showed, oldest first.</summary>
	public sealed class NotificationPanel : ContentPanelBase
	{
		private readonly ListBox list = new ListBox { Width = 600, Height = 400 };

		public NotificationPanel()
		{
			Column.Controls.Add(list);
		}

		public override void RefreshContent()
		{
			// Cleared first so each refresh replaces the entries instead of appending duplicates.
			list.Items.Clear();
			list.Items.AddRange(MainWindow.GetStatusMonitor().Notifications.ToArray<object>());
		}
	}
}
