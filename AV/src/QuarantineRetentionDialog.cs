/*
 * Lets the user either keep quarantined items with no limit or delete them after a chosen number
 * of days. The choice is stored in Settings.DaysToKeepQuarantinedItems, where 0 means
 * keepForeverOption. The constructor loads that value into two exclusive options and a day
 * counter. The click handlers keep one option checked and enable the counter only for
 * deleteAfterOption. OK saves the value, passes the settings path to Global.Proxy and closes with
 * Yes, while Cancel and the close button close with Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using AV.Screens.Buttons;
using Helper;
using Microsoft.Win32.TaskScheduler;

public sealed partial class QuarantineRetentionDialog : Form
{
	[DllImportAttribute("Gdi32.dll", EntryPoint = "CreateRoundRectRgn")]
	private static extern IntPtr CreateRoundRectRgn
	(
		int nLeftRect,
		int nTopRect,
		int nRigthRect,
		int nBottomRect,
		int nWidthEllipse,
		int nHeightEllipse
	);

	public QuarantineRetentionDialog()
	{
		this.InitializeComponent();

		this.BackColor = this.bodyPanel.BackColor = Theme.PanelBackground;

		this.LocalizeTexts();

		// A stored 0 checks keepForeverOption and any other value checks deleteAfterOption, so
		// exactly one starts checked.
		this.keepForeverOption.Checked = Helper.Global.Settings.DaysToKeepQuarantinedItems == 0;
		this.deleteAfterOption.Checked = Helper.Global.Settings.DaysToKeepQuarantinedItems != 0;

		this.daysCounter.SetMaximum(365);
		// A stored 0 shows 30 as the counter's starting value instead of 0; a stored 90 shows 90.
		this.daysCounter.SetValue(Helper.Global.Settings.DaysToKeepQuarantinedItems == 0 ? 30 : Helper.Global.Settings.DaysToKeepQuarantinedItems);
		this.daysCounter.IsEnabled = this.deleteAfterOption.Checked;

		// The rounded 20x20 corner region is built once from the form size that
		// InitializeComponent set. Region.FromHrgn does not take ownership of the native handle,
		// so the handle is freed right after.
		IntPtr region = CreateRoundRectRgn(0, 0, this.Width, this.Height, 20, 20);
		this.Region = Region.FromHrgn(region);
		RoundRegionNative.DeleteObject(region);

		// The RoundButtons are WPF controls inside ElementHosts, so their clicks are wired through
		// SetClickAction rather than WinForms Click events.
		this.okButton.SetClickAction(this.OnOkClicked);
		this.cancelButton.SetClickAction(this.OnCancelClicked);

		this.ApplyColors();
	}

	private void ApplyColors()
	{
		var title = this.titleLabel;
		var daysText = this.daysLabel;
		var deleteAfterText = this.deleteAfterLabel;
		var keepForeverText = this.keepForeverLabel;
		Color color;

		// The chained assignments reuse one color variable: DarkBase for all texts, then
		// PanelAccent for both check marks, then PanelBorder for both borders.
		this.deleteAfterOption.ForeColor = color = this.keepForeverOption.ForeColor = Theme.DarkBase;
		keepForeverText.ForeColor = color;
		deleteAfterText.ForeColor = color;
		daysText.ForeColor = color;
		title.ForeColor = color;

		this.keepForeverOption.CheckColor = color = Theme.PanelAccent;
		this.deleteAfterOption.CheckColor = color;
		this.keepForeverOption.BorderColor(color = Theme.PanelBorder);
		this.deleteAfterOption.BorderColor(color);
	}

	private void LocalizeTexts()
	{
		this.titleLabel.Text = StringResources.GetLocalizedString293();
		this.keepForeverLabel.Text = StringResources.GetLocalizedString292();
		this.deleteAfterLabel.Text = StringResources.GetLocalizedString291();

		this.okButton.Configure(100, 34, 12, StringResources.GetLocalizedString026(), System.Windows.Media.Colors.White, Theme.MediaRed, Theme.MediaRed, 0, Theme.MediaRedHover, Theme.MediaRedHover, Theme.MediaRedActive, Theme.MediaRedActive);
		this.cancelButton.Configure(100, 34, 12, StringResources.GetLocalizedString047(), Theme.MediaRedDisabled, Theme.MediaWhite, Theme.MediaRedBorder, 1, Theme.MediaRedBorder, Theme.MediaBlushBackground, Theme.MediaPinkBorder, Theme.MediaRedBorder);

		this.daysLabel.Text = StringResources.GetLocalizedString064();

		// For the one culture that matches this string, the two option labels and the days label
		// drop from the designer's 9pt font to 7pt.
		if (Helper.Helper.MyCultureInfo() == StringTable.GetString(600598419))
		{
			this.keepForeverLabel.Font = new System.Drawing.Font(StringTable.GetString(600583979), 7f, FontStyle.Regular, GraphicsUnit.Point);
			this.deleteAfterLabel.Font = new System.Drawing.Font(StringTable.GetString(600583979), 7f, FontStyle.Regular, GraphicsUnit.Point);
			this.daysLabel.Font = new System.Drawing.Font(StringTable.GetString(600583979), 7f, FontStyle.Regular, GraphicsUnit.Point);
		}
	}

	private void OnOkClicked()
	{
		try
		{
			Global.Settings.BeginUpdate();
			// Keep-forever stores 0; otherwise the counter value is stored, so a counter at 45
			// stores 45.
			Global.Settings.DaysToKeepQuarantinedItems = this.keepForeverOption.Checked ? 0 : this.daysCounter.GetValue();
			Global.Settings.EndUpdate();

			if (Global.Proxy != null && Global.Settings != null)
			{
				Global.Proxy.SetOptions(Global.Settings.Path);
			}
		}
		catch (Exception e)
		{
			// Failures are logged and not shown; the dialog stays open, so no caller takes it for
			// saved.
			Helper.Logger.AppendLine(e.ToString(), StringTable.GetString(600577500), true);
			return;
		}

		// This is reached only when saving did not throw, so callers can treat Yes as a completed
		// save.
		this.DialogResult = DialogResult.Yes;
	}

	private void OnCancelClicked()
	{
		this.DialogResult = DialogResult.Cancel;
	}

	/// <summary>
	/// Both keepForeverOption and its label call this. Disabling the counter matches OK, which
	/// ignores the counter when this option is checked.
	/// </summary>
	private void KeepForever_Click(object sender, EventArgs e)
	{
		this.keepForeverOption.Checked = true;
		this.deleteAfterOption.Checked = false;
		this.daysCounter.IsEnabled = false;
	}

	private void DeleteAfter_Click(object sender, EventArgs e)
	{
		this.keepForeverOption.Checked = false;
		this.deleteAfterOption.Checked = true;
		this.daysCounter.IsEnabled = true;
	}

	private void CloseButton_Click(object sender, EventArgs e)
	{
		this.DialogResult = DialogResult.Cancel;
	}
}
