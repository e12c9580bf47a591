using System.ComponentModel;
using System.Windows.Forms;
using AvSrvEngine;
using Helper;

namespace AV.Screens
{
	/// <summary>
	/// A running scan: ScanRunner works in the background while this shows the progress and the
	/// file being scanned; the stop link asks in ScanDialog and on yes cancels it and aborts the
	/// scan through the proxy. At the end the record goes to MainWindow.SetHistoryFile and the
	/// results are shown: ScanResults for a scan the user started, ScanResultsAuto for one the
	/// program started by itself.
	/// </summary>
	public sealed class ScanProgressPanel : ContentPanelBase
	{
		private readonly BackgroundWorker worker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
		private readonly Label typeLabel;
		private readonly ProgressBar progressBar = new ProgressBar { Width = 500 };
		private readonly Label fileLabel;
		private ScanRunner runner;
		private ScanType request;
		private RunTypes runType;

		public ScanProgressPanel()
		{
			typeLabel = AddLabel();
			Column.Controls.Add(progressBar);
			fileLabel = AddLabel();
			AddLink(StringResources.GetLocalizedString047(), Stop);
			worker.DoWork += (s, e) => e.Result = runner.Run(request, runType);
			worker.ProgressChanged += (s, e) =>
			{
				progressBar.Value = e.ProgressPercentage;
				fileLabel.Text = (string)e.UserState;
			};
			worker.RunWorkerCompleted += OnScanCompleted;
		}

		/// <summary>Starts the scan unless one is running; MainWindow defers its commands meanwhile.</summary>
		public void StartScan(ScanType scanType, RunTypes runType)
		{
			if (worker.IsBusy)
			{
				return;
			}
			// No engine: no scan; back to the screen the scan was started from.
			if (!MainWindow.EnsureEngineConnected())
			{
				MainWindow.PanelId from = MainWindow.GetCurrentPanel();
				MainWindow.NavigateToPanel(from == MainWindow.PanelId.None || from == MainWindow.PanelId.ScanProgress ? MainWindow.PanelId.Home : from, null, false);
				return;
			}
			request = scanType;
			this.runType = runType;
			runner = new ScanRunner(worker);
			typeLabel.Text = ScanLabels.GetScanTypeText(scanType.Type);
			progressBar.Value = 0;
			fileLabel.Text = string.Empty;
			MainWindow.SetTaskRunning(true);
			worker.RunWorkerAsync();
		}

		/// <summary>
		/// Asks in ScanDialog, shown as MainWindow.ShowScanDialog shows it; yes stops the collection
		/// of the files and the scan of the rest.
		/// </summary>
		private void Stop()
		{
			MainWindow.ShowFloatingBar();
			ScanDialog dialog = new ScanDialog(MainWindow);
			dialog.AddResultHandler(yes =>
			{
				if (yes)
				{
					worker.CancelAsync();
					Global.Proxy.AbortScan();
				}
			});
			dialog.SetCloseCallback(MainWindow.HideFloatingBar);
			dialog.ShowDialog();
		}

		private void OnScanCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			MainWindow.SetTaskRunning(false);
			if (e.Error != null)
			{
				Logger.AppendLine(e.Error.ToString(), "ScanProgressPanel", true);
				return;
			}
			if (!(bool)e.Result)
			{
				return;
			}
			MainWindow.SetHistoryFile(runner.Record);
			bool byUser = runType == RunTypes.RunByUser || runType == RunTypes.Scan;
			MainWindow.NavigateToPanel(byUser ? MainWindow.PanelId.ScanResults : MainWindow.PanelId.AutoScanResults, null, false);
		}
	}
}
