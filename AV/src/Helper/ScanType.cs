using System;
using System.Collections.Generic;
using System.IO;
using AvSrvEngine;

namespace Helper
{
    /// <summary>A scan request: the kind of scan and, for folder scans, the folders.</summary>
    public class ScanType
    {
        public ScanType(ScanTypes type)
            : this(type, Guid.Empty)
        {
        }

        /// <summary>
        /// A scan of the folder list <paramref name="folderListId"/> (written by FolderListDialog);
        /// Guid.Empty for none.
        /// </summary>
        public ScanType(ScanTypes type, Guid folderListId)
        {
            Type = type;
            Folders = new List<string>();
            string listFile = Helper.ScanFolderListFileSchedulerPrefix + folderListId;
            if (folderListId != Guid.Empty && File.Exists(listFile))
            {
                Folders.AddRange(File.ReadAllLines(listFile));
            }
        }

        public ScanTypes Type { get; }

        public List<string> Folders { get; }

        /// <summary>The scan type named in a scan command (its ScanTypes name).</summary>
        public static ScanTypes StringToTypeOfScan(string name)
        {
            return (ScanTypes)Enum.Parse(typeof(ScanTypes), name, true);
        }
    }
}
