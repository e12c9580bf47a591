using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AvSrvEngine;
using Microsoft.Win32;
using Setup;

namespace Helper
{
    public static partial class Helper
    {
        // Marks the reboot-delay entry among the start arguments kept in the registry
        // (Program.CheckRebootDelay parses it).
        private const string RebootDelayMarker = "AfterReboot";

        private const string ArgsValue = "Args";

        /// <summary>
        /// The data folder, with a trailing separator: some file names are appended to it with +
        /// (MainWindow.WriteTrayFlag, WriteVisibilityState).
        /// </summary>
        public static string AppData => SavapiHelper.DataFolder.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;

        public static string ApplicationVersion => Assembly.GetExecutingAssembly().GetName().Version.ToString();

        public static string OsVersionString => Environment.OSVersion.VersionString;

        public static string MasterTaskFilePath => Path.Combine(AppData, "MasterTask.xml");

        /// <summary>Prefix of the folder-list files of scheduled scans; the list's Guid completes the name.</summary>
        public static string ScanFolderListFileSchedulerPrefix => Path.Combine(AppData, "ScanFolderList_");

        public static DateTime LastPushUpdateTime { get; set; }

        public static bool TimeoutNotExpired(DateTime start, int seconds)
        {
            return DateTime.Now.Subtract(start).TotalSeconds < seconds;
        }

        public static bool TimeoutNotExpiredMilliseconds(DateTime start, int milliseconds)
        {
            return DateTime.Now.Subtract(start).TotalMilliseconds < milliseconds;
        }

        /// <summary>
        /// The start arguments kept in the registry (multi-string value Args of
        /// HKCU\Software\{LabelNameNoSpace}), among them the reboot-delay entry; null when there are none.
        /// </summary>
        public static IEnumerable<string> ReadArgsFromRegistry()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RegistryPath))
            {
                return key?.GetValue(ArgsValue) as string[];
            }
        }

        /// <summary>Removes the reboot-delay entry, so the next start is not delayed again.</summary>
        public static void DeleteDelayFromRegistry()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RegistryPath, true))
            {
                if (key?.GetValue(ArgsValue) is string[] args)
                {
                    key.SetValue(ArgsValue, args.Where(arg => !arg.Contains(RebootDelayMarker)).ToArray(), RegistryValueKind.MultiString);
                }
            }
        }

        public static string MyCultureInfo()
        {
            return CultureInfo.CurrentUICulture.Name;
        }

        /// <summary>The location that centres <paramref name="dialog"/> on <paramref name="owner"/>.</summary>
        public static Point CenterParentLoc(Form owner, Form dialog)
        {
            return new Point(owner.Left + (owner.Width - dialog.Width) / 2, owner.Top + (owner.Height - dialog.Height) / 2);
        }

        private static string RegistryPath => @"Software\" + LabelSetup.LabelNameNoSpace;
    }
}
