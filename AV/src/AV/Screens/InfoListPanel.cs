using Helper;
using SavapiNET;

namespace AV.Screens
{
	/// <summary>
	/// The suggestions the update status view links to: one link for each thing the protection
	/// lacks that the program can mend, leading to where it is mended.
	/// </summary>
	public sealed class InfoListPanel : ContentPanelBase
	{
		public override void RefreshContent()
		{
			while (Column.Controls.Count > 0)
			{
				Column.Controls[0].Dispose();
			}
			if (!Global.Settings.ApEnabled)
			{
				AddPanelLink(MainWindow.PanelId.Settings).Text = ProtectionText();
			}
			// The update status view shows the update as done only when definitions were updated.
			if (Global.UpdateResult != UpdateResult.DefinitionsUpdated)
			{
				AddLink(StringResources.GetLocalizedString154(), () => MainWindow?.ShowOptionsDialog(true));
			}
			if (!Global.IsRegistered)
			{
				AddRegistrationLink();
			}
		}
	}
}
