/*
 * Collects the files a scan request names into FileCollector for the caller to scan. ScanObjects
 * walks the request's paths in order: a file is added as it is, a folder goes through Collect
 * recursively, and anything else is skipped. Both loops check the worker's cancellation, so
 * cancelling stops further additions.
 */
using System;
using System.ComponentModel;
using System.IO;
using AvSrvEngine;

namespace Helper
{
    /// <summary>A scan of the files and folders of a <see cref="Helper.ScanType"/>.</summary>
    public class ScanTask : ScanTaskBase
    {
        private readonly ScanType request;
        private readonly RunTypes runType;

        public ScanTask(BackgroundWorker worker, ScanType request, RunTypes runType)
            : base(worker)
        {
            this.request = request;
            this.runType = runType;
        }

        public override TaskKind ScanType => (TaskKind)request.Type;

        public override TaskMode RunType => (TaskMode)runType;

        /// <summary>
        /// Example: folders C:\A and D:\B give "C:\A; D:\B"; an empty list gives an empty string.
        /// </summary>
        public override string PathToScan => string.Join("; ", request.Folders);

        public override bool ScanObjects()
        {
            foreach (string path in request.Folders)
            {
                if (ScanControl.CancellationPending)
                {
                    break;
                }
                if (File.Exists(path))
                {
                    FileCollector.Add(path);
                }
                else if (Directory.Exists(path))
                {
                    Collect(path);
                }
            }
            return true;
        }

        /// <summary>
        /// Adds a folder's files before going into its subfolders; an unreadable folder loses only
        /// itself and what lies beneath it, since each recursive call has its own catch.
        /// </summary>
        private void Collect(string folder)
        {
            try
            {
                foreach (string file in Directory.GetFiles(folder))
                {
                    if (ScanControl.CancellationPending)
                    {
                        return;
                    }
                    FileCollector.Add(file);
                }
                foreach (string sub in Directory.GetDirectories(folder))
                {
                    Collect(sub);
                }
            }
            catch (Exception ex) when (ex is UnauthorizedAccessException || ex is IOException)
            {
                // A folder that cannot be read is skipped; the rest is still collected.
            }
        }
    }
}
