using System.Collections.Generic;
using System.ComponentModel;
using AvSrvEngine;

namespace Helper
{
    /// <summary>
    /// A scan job: ScanObjects collects the files to scan into FileCollector, stopping when
    /// ScanControl is cancelled; the caller then scans them.
    /// </summary>
    public abstract class ScanTaskBase
    {
        /// <summary>The kind of scan; the values are those of <see cref="ScanTypes"/>.</summary>
        public enum TaskKind
        {
            CuredArea = (int)ScanTypes.CuredArea
        }

        /// <summary>How the scan was started; the values are those of <see cref="RunTypes"/>.</summary>
        public enum TaskMode
        {
            RunBySchedule = (int)RunTypes.RunBySchedule
        }

        protected ScanTaskBase(BackgroundWorker worker)
        {
            ScanControl = worker;
        }

        public abstract TaskKind ScanType { get; }

        public abstract TaskMode RunType { get; }

        public abstract string PathToScan { get; }

        /// <summary>The collected files.</summary>
        public List<string> FileCollector { get; } = new List<string>();

        protected BackgroundWorker ScanControl { get; }

        /// <summary>Collects the files; false when the collection failed.</summary>
        public abstract bool ScanObjects();
    }
}
