using System.Collections.Generic;
using System.Windows.Forms;
using AvSrvEngine;

namespace AV.Screens
{
	/// <summary>
	/// Base of the panels that list detections (scan results, a history record, the quarantine):
	/// one link a detection with its threat, severity, colour and action labels from ScanLabels; a
	/// link opens the detection in the details panel.
	/// </summary>
	public abstract class DetectionsPanel : ContentPanelBase
	{
		protected readonly Label HeaderLabel;
		private readonly FlowLayoutPanel rows = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.TopDown, WrapContents = false };

		protected DetectionsPanel()
		{
			HeaderLabel = AddLabel();
			Column.Controls.Add(rows);
		}

		protected void ShowDetections(IEnumerable<FileStatusData> detections)
		{
			rows.Controls.Clear();
			foreach (FileStatusData detection in detections)
			{
				string type = detection.MalwareInfo.Type ?? detection.MalwareInfo.Name;
				LinkLabel row = AddLink(string.Join("  ", detection.FileDetails.Name, detection.MalwareInfo.Name, ScanLabels.LocalizeStatusText(type), ScanLabels.GetSeverityLabel(type), ScanLabels.GetCleanActionLabel(detection.Action)), () => ShowDetails(detection), rows);
				row.LinkColor = ScanLabels.GetSeverityColor(type);
			}
		}

		private void ShowDetails(FileStatusData detection)
		{
			MainWindow.SetFileStatus(detection);
			MainWindow.NavigateToPanel(MainWindow.PanelId.Details, null, false);
		}
	}
}
