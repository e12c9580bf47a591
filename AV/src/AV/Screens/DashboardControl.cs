using System.Windows.Forms;

namespace AV.Screens
{
	/// <summary>
	/// Start page of an unregistered install in its trial: the days left, the protection state and
	/// the ways to registration, the scans and the home panel.
	/// </summary>
	public sealed class DashboardControl : ContentPanelBase
	{
		private readonly Label trialDaysLabel;

		public DashboardControl()
		{
			trialDaysLabel = AddLabel();
			AddProtectionState();
			AddRegistrationLink();
			AddScanOptionsLink();
			AddPanelLink(MainWindow.PanelId.Home).Text = StringResources.GetLocalizedString374();
		}

		public override void RefreshContent()
		{
			trialDaysLabel.Text = DaysText(Helper.Helper.TrialDays());
			RefreshProtectionState();
		}
	}
}
