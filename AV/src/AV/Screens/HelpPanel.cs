using System.Windows.Forms;
using Helper;

namespace AV.Screens
{
	/// <summary>
	/// Help: the product and its version, the support contact ("phone : name" as the back office
	/// sends it) and the support page, opened as the contact name in the main window opens it.
	/// </summary>
	public sealed class HelpPanel : ContentPanelBase
	{
		private readonly Label aboutLabel;
		private readonly Label contactLabel;
		private readonly LinkLabel supportLink;

		public HelpPanel()
		{
			aboutLabel = AddLabel();
			contactLabel = AddLabel();
			supportLink = AddLink(string.Empty, () => MainWindow?.OpenSupportPage(this, System.EventArgs.Empty));
		}

		public override void RefreshContent()
		{
			aboutLabel.Text = AppInfo.BuildAboutText();
			contactLabel.Text = Global.PhoneNum;
			supportLink.Text = Global.Support;
		}
	}
}
