using System.Windows.Forms;
using AvSrvEngine;

namespace AV.Screens
{
	/// <summary>
	/// One detection (MainWindow.GetFileStatus): the file, the threat with its labels from
	/// ScanLabels, and the action taken; the link goes back to the panel it was opened from.
	/// </summary>
	public sealed class DetailsPanel : ContentPanelBase
	{
		private readonly Label detailsLabel;
		private readonly LinkLabel backLink;
		private MainWindow.PanelId returnPanel;

		public DetailsPanel()
		{
			detailsLabel = AddLabel();
			backLink = AddLink(string.Empty, () => MainWindow.NavigateToPanel(returnPanel, null, false));
		}

		public override void RefreshContent()
		{
			// Called before MainWindow records this panel as the current one.
			returnPanel = MainWindow.GetCurrentPanel();
			backLink.Text = returnPanel.ToString();
			FileStatusData detection = MainWindow.GetFileStatus();
			string type = detection.MalwareInfo.Type ?? detection.MalwareInfo.Name;
			detailsLabel.ForeColor = ScanLabels.GetSeverityColor(type);
			detailsLabel.Text = string.Join("\n", detection.FileDetails.Name, detection.MalwareInfo.Name, ScanLabels.LocalizeStatusText(type), ScanLabels.TranslateUpperKey(type), ScanLabels.GetSeverityLabel(type), ScanLabels.GetCleanActionLabel(detection.Action), ScanLabels.GetCleanActionDescription(detection.Action));
		}
	}
}
