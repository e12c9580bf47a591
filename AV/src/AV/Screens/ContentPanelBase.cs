using System;
using System.Windows.Forms;
using Helper;

namespace AV.Screens
{
	/// <summary>
	/// Base of the plain content panels: one top-down column of labels and links. The links go
	/// through MainWindow and do nothing while no window owns the panel.
	/// </summary>
	public abstract class ContentPanelBase : UserControl, IContentPanel
	{
		protected readonly FlowLayoutPanel Column = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true, Padding = new Padding(30) };
		private Label protectionLabel;
		private Label engineStateLabel;
		private Label definitionsLabel;

		protected ContentPanelBase()
		{
			BackColor = Theme.PanelBackground;
			ForeColor = Theme.DarkBase;
			Controls.Add(Column);
		}

		public MainWindow MainWindow { get; set; }

		public virtual void RefreshContent()
		{
		}

		protected Label AddLabel(Control parent = null)
		{
			Label label = new Label { AutoSize = true, Margin = new Padding(0, 0, 0, 10) };
			(parent ?? Column).Controls.Add(label);
			return label;
		}

		protected LinkLabel AddLink(string text, Action click, Control parent = null)
		{
			LinkLabel link = new LinkLabel { AutoSize = true, Text = text, Margin = new Padding(0, 0, 0, 10) };
			link.LinkClicked += (s, e) => click();
			(parent ?? Column).Controls.Add(link);
			return link;
		}

		/// <summary>A link named after the panel it opens.</summary>
		protected LinkLabel AddPanelLink(MainWindow.PanelId panel, Control parent = null)
		{
			return AddLink(panel.ToString(), () => MainWindow?.NavigateToPanel(panel, null, false), parent);
		}

		/// <summary>The way to registration, under the buy-now text of the side menu.</summary>
		protected void AddRegistrationLink(Control parent = null)
		{
			AddPanelLink(MainWindow.PanelId.Registration, parent).Text = StringResources.GetLocalizedString018();
		}

		/// <summary>The scan choices, under the options text of the update status view.</summary>
		protected void AddScanOptionsLink()
		{
			AddLink(StringResources.GetLocalizedString431(), () => MainWindow?.ShowOptionsDialog(false));
		}

		/// <summary>Labels for real-time protection, the engine state and the definitions version.</summary>
		protected void AddProtectionState()
		{
			protectionLabel = AddLabel();
			engineStateLabel = AddLabel();
			definitionsLabel = AddLabel();
		}

		protected void RefreshProtectionState()
		{
			protectionLabel.Text = ProtectionText();
			engineStateLabel.Text = Global.Proxy.AvState.ToString();
			definitionsLabel.Text = StringResources.GetLocalizedString140() + " " + Global.Proxy.DefinitionsVersion;
		}

		/// <summary>Real-time protection on or off, in the texts the tray notifies them with.</summary>
		protected static string ProtectionText()
		{
			return Global.Settings.ApEnabled ? StringResources.GetLocalizedString422() : StringResources.GetLocalizedString421();
		}

		/// <summary>A count of days, with the day units the update status view uses.</summary>
		protected static string DaysText(int days)
		{
			return string.Format(Strings.w04, days, days > 1 ? StringResources.GetLocalizedString160() : StringResources.GetLocalizedString159());
		}
	}
}
