using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using AvSrvEngine;

namespace Helper
{
    /// <summary>
    /// One scan, without a screen: collects the files of the request, has the service's engine scan
    /// each one, carries out the clean action of every detection and writes the scan record to the
    /// history. It stops when the worker is cancelled or the proxy's scan is aborted.
    /// </summary>
    public class ScanRunner
    {
        private readonly BackgroundWorker worker;

        /// <param name="worker">Reports progress (percent, file) and may be cancelled.</param>
        public ScanRunner(BackgroundWorker worker)
        {
            this.worker = worker;
        }

        /// <summary>The record of the scan: files scanned and detections; null until a scan ran.</summary>
        public HistoryFile Record { get; private set; }

        /// <summary>
        /// The collection of a request: TempFolderScanTask for CuredArea; the request's own folders for
        /// Custom, UserDefine and a folder-list scan; otherwise the folders the scan type names.
        /// </summary>
        public ScanTaskBase CreateTask(ScanType request, RunTypes runType)
        {
            if (request.Type == ScanTypes.CuredArea)
            {
                return new TempFolderScanTask(worker);
            }
            if (request.Type == ScanTypes.Custom || request.Type == ScanTypes.UserDefine || runType == RunTypes.DefinedTouchedFolders)
            {
                return new ScanTask(worker, request, runType);
            }
            ScanType folders = new ScanType(request.Type);
            folders.Folders.AddRange(FoldersOf(request.Type));
            return new ScanTask(worker, folders, runType);
        }

        /// <summary>
        /// Active: the running programs. HyperScan: those and the start-up folders. Quick: the start-up
        /// folders, temp, desktop and downloads. Recommended: Quick, the running programs and the
        /// application data folders. Full: every fixed drive.
        /// </summary>
        private static List<string> FoldersOf(ScanTypes type)
        {
            List<string> folders = new List<string>();
            if (type == ScanTypes.Full)
            {
                foreach (DriveInfo drive in DriveInfo.GetDrives())
                {
                    if (drive.DriveType == DriveType.Fixed && drive.IsReady)
                    {
                        folders.Add(drive.RootDirectory.FullName);
                    }
                }
                return folders;
            }
            if (type == ScanTypes.Active || type == ScanTypes.HyperScan || type == ScanTypes.Recommended)
            {
                foreach (Process process in Process.GetProcesses())
                {
                    try
                    {
                        folders.Add(process.MainModule.FileName);
                    }
                    catch (Exception)
                    {
                        // A process that has ended or may not be read has nothing to scan.
                    }
                }
            }
            if (type != ScanTypes.Active)
            {
                folders.Add(Environment.GetFolderPath(Environment.SpecialFolder.Startup));
                folders.Add(Environment.GetFolderPath(Environment.SpecialFolder.CommonStartup));
            }
            if (type == ScanTypes.Quick || type == ScanTypes.Recommended)
            {
                folders.Add(Path.GetTempPath());
                folders.Add(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
                folders.Add(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Downloads"));
            }
            if (type == ScanTypes.Recommended)
            {
                folders.Add(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
                folders.Add(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData));
            }
            return folders;
        }

        /// <summary>
        /// Runs the scan; false, with nothing scanned, when the service is not valid for scan. Always
        /// allowed files and the quarantine itself are skipped.
        /// </summary>
        public bool Run(ScanType request, RunTypes runType)
        {
            if (!Global.Proxy.IsValidForScan)
            {
                Logger.AppendLine("Scan not started: the service is not valid for scan", "ScanRunner");
                return false;
            }
            Global.Proxy.StartScan();
            Record = new HistoryFile { Date = DateTime.Now, ScanType = request.Type };
            ScanTaskBase task = CreateTask(request, runType);
            task.ScanObjects();
            AlwaysAllowed allowed = AlwaysAllowed.Load(null);
            QuarantineStore quarantine = new QuarantineStore();
            string quarantineFolder = quarantine.Folder.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // The scan types' folders may lie inside each other (%TEMP% in LocalApplicationData): each file once.
            List<string> files = task.FileCollector.Distinct(StringComparer.OrdinalIgnoreCase).Where(f => !allowed.IsExcluded(f) && !f.StartsWith(quarantineFolder, StringComparison.OrdinalIgnoreCase)).ToList();
            foreach (string file in files)
            {
                if (worker.CancellationPending || Global.Proxy.ScanAborted)
                {
                    break;
                }
                string threat;
                try
                {
                    threat = Global.Proxy.ScanFile(file);
                }
                catch (IOException ex)
                {
                    // A file the engine could not scan is not counted as scanned.
                    Logger.AppendLine(file + ": " + ex.Message, "ScanRunner", true);
                    continue;
                }
                if (Global.Proxy.ScanAborted)
                {
                    break;
                }
                Record.FilesScanned++;
                worker.ReportProgress(Record.FilesScanned * 100 / files.Count, file);
                if (threat != null)
                {
                    Record.Detections.Add(Clean(file, threat, quarantine));
                }
            }
            // Records that passed their retention since it was set go now.
            History history = new History(Global.Settings.HistoryDirectory);
            history.ApplyRetention(Global.Settings.DaysToKeepHistoryItems);
            quarantine.RemoveOlderThan(Global.Settings.DaysToKeepQuarantinedItems);
            history.Add(Record);
            return true;
        }

        /// <summary>The type of a threat: its name's first part.</summary>
        internal static string ThreatType(string threat) => threat.Split('.')[0];

        /// <summary>
        /// The detection of a file: its type is the threat name's first part, its action quarantine
        /// unless ApplyMalwareCleanAction sets another; the action is carried out.
        /// </summary>
        private static FileStatusData Clean(string file, string threat, QuarantineStore quarantine)
        {
            FileStatusData detection = new FileStatusData(file, threat) { Action = SavapiHelper.CleanAction.QuarantineFile };
            detection.MalwareInfo.Type = ThreatType(threat);
            ScanLabels.ApplyMalwareCleanAction(detection);
            try
            {
                if (detection.Action == SavapiHelper.CleanAction.QuarantineFile)
                {
                    quarantine.Add(detection);
                }
                else if (detection.Action == SavapiHelper.CleanAction.DeleteFile)
                {
                    File.Delete(file);
                }
            }
            catch (Exception ex)
            {
                // A file in use or without access stays where it is; the scan goes on.
                Logger.AppendLine(ex.ToString(), "ScanRunner", true);
                detection.Action = SavapiHelper.CleanAction.Nothing;
            }
            return detection;
        }
    }
}
