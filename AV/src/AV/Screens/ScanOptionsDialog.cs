using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using AvSrvEngine;
using Helper;

namespace AV.Screens
{
	/// <summary>
	/// The scan choices (quick, recommended, full, the folder list, one folder) and, among the
	/// product options, the update of the definitions. The scans start as MainWindow's scan
	/// commands start them; a folder is confirmed in FolderScanDialog. The update runs as the window
	/// runs it on start, and the updater itself tells the service about new definitions.
	/// </summary>
	public sealed class ScanOptionsDialog : Form
	{
		private readonly MainWindow mainWindow;
		private readonly FlowLayoutPanel column = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.TopDown, Padding = new Padding(20) };

		public ScanOptionsDialog(bool productOptions, MainWindow owner)
		{
			mainWindow = owner;
			Text = Setup.LabelSetup.LabelName;
			BackColor = Theme.PanelBackground;
			ForeColor = Theme.DarkBase;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = MinimizeBox = ShowInTaskbar = false;
			AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			Controls.Add(column);
			foreach (ScanTypes type in new[] { ScanTypes.Quick, ScanTypes.Recommended, ScanTypes.Full, ScanTypes.CuredArea })
			{
				AddButton(ScanLabels.GetScanTypeText(type), () => StartScan(new Helper.ScanType(type), RunTypes.RunByUser));
			}
			// The folder list the settings panel edits, scanned as a scan command with its id.
			AddButton(ScanLabels.GetScanTypeText(ScanTypes.UserDefine), () => StartScan(new Helper.ScanType(ScanTypes.UserDefine, Settings.FolderListId), RunTypes.DefinedTouchedFolders));
			AddButton(ScanTypes.Custom.ToString(), ScanFolder);
			if (productOptions)
			{
				AddButton(nameof(MainWindow.PanelId.SearchForUpdate), UpdateDefinitions);
			}
		}

		private void AddButton(string text, Action click)
		{
			Button button = new Button { AutoSize = true, Text = text, Width = 200 };
			button.Click += (s, e) => click();
			column.Controls.Add(button);
		}

		private void StartScan(Helper.ScanType scan, RunTypes runType)
		{
			Close();
			Global.ScanType = scan.Type;
			mainWindow.SetScanType(scan);
			mainWindow.SetRunType(runType);
			mainWindow.NavigateToPanel(MainWindow.PanelId.ScanProgress, null, false);
		}

		private void ScanFolder()
		{
			using (FolderBrowserDialog browser = new FolderBrowserDialog())
			{
				if (browser.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}
				Hide();
				FolderScanDialog confirm = new FolderScanDialog(browser.SelectedPath);
				confirm.SetMainWindow(mainWindow);
				confirm.SetFolderPath(browser.SelectedPath);
				confirm.ShowDialog(mainWindow);
			}
		}

		private void UpdateDefinitions()
		{
			Close();
			Task.Factory.StartNew(() =>
			{
				Updater updater = new Updater();
				updater.UpdateFinished += (s, e) => Global.UpdateResult = e.UpdateResult;
				updater.UpdateEngine();
			});
		}
	}
}
