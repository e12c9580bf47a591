using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using AvSrvEngine;

namespace Helper
{
    /// <summary>
    /// The quarantine in the data folder: a quarantined file is moved in under a new id, beside a
    /// record "id.txt" with its original path, threat name and date (one line each).
    /// </summary>
    public sealed class QuarantineStore
    {
        public QuarantineStore() : this(Path.Combine(Helper.AppData, "Quarantine"))
        {
        }

        public QuarantineStore(string folder)
        {
            Folder = folder;
            Directory.CreateDirectory(folder);
        }

        public string Folder { get; }

        /// <summary>Moves the detected file into the quarantine.</summary>
        public void Add(FileStatusData detection)
        {
            string id = Path.Combine(Folder, Guid.NewGuid().ToString("N"));
            File.Move(detection.FileDetails.Name, id);
            File.WriteAllLines(id + ".txt", new[] { detection.FileDetails.Name, detection.MalwareInfo.Name, DateTime.Now.ToString("o", CultureInfo.InvariantCulture) });
        }

        /// <summary>The quarantined files, as detections under their original paths.</summary>
        public List<FileStatusData> Items
        {
            get
            {
                List<FileStatusData> items = new List<FileStatusData>();
                foreach (string record in Directory.GetFiles(Folder, "*.txt"))
                {
                    string[] lines = File.ReadAllLines(record);
                    // The type ScanRunner gives it, so the labels are those of the scan's results.
                    items.Add(new FileStatusData(lines[0], lines[1]) { Action = SavapiHelper.CleanAction.QuarantineFile, MalwareInfo = { Type = ScanRunner.ThreatType(lines[1]) } });
                }
                return items;
            }
        }

        /// <summary>
        /// Retention as DaysToKeepQuarantinedItems means it: 0 keeps everything, otherwise files
        /// quarantined more than that many days ago are deleted with their records.
        /// </summary>
        public void RemoveOlderThan(int days)
        {
            if (days == 0)
            {
                return;
            }
            DateTime limit = DateTime.Now.AddDays(-days);
            foreach (string record in Directory.GetFiles(Folder, "*.txt"))
            {
                if (DateTime.Parse(File.ReadAllLines(record)[2], CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind) < limit)
                {
                    File.Delete(Path.ChangeExtension(record, null));
                    File.Delete(record);
                }
            }
        }
    }
}
