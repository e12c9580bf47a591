using System;
using System.IO;
using AvSrvEngine;

namespace Helper
{
    /// <summary>
    /// Crash backup of the important files (the settings file) and the state a restarted program
    /// reads back (the files MainWindow.WriteTrayFlag, WriteVisibilityState and RestartApplication write).
    /// </summary>
    public static class AppStartup
    {
        private static string BackupFolder => Path.Combine(Helper.AppData, "Backup");

        private static string SettingsBackup => Path.Combine(BackupFolder, Path.GetFileName(SavapiHelper.SettingsPath));

        private static string TrayFlagFile => Helper.AppData + StringTable.GetString(600586957);

        private static string VisibilityFile => Helper.AppData + StringTable.GetString(600602226);

        private static string RestartMarker => Path.Combine(Helper.AppData, StringTable.GetString(600596320));

        private static string CrashRecord => Path.Combine(BackupFolder, "crash.txt");

        /// <summary>
        /// At start-up: after a recorded crash the important files come back from their backup;
        /// otherwise they are backed up.
        /// </summary>
        public static void BackUpOrRestore()
        {
            try
            {
                Directory.CreateDirectory(BackupFolder);
                if (File.Exists(CrashRecord))
                {
                    if (HasBackup())
                    {
                        File.Copy(SettingsBackup, SavapiHelper.SettingsPath, true);
                    }
                    File.Delete(CrashRecord);
                }
                else if (File.Exists(SavapiHelper.SettingsPath))
                {
                    File.Copy(SavapiHelper.SettingsPath, SettingsBackup, true);
                }
            }
            catch (Exception ex)
            {
                Logger.AppendLine("Backup: " + ex.Message, string.Empty, true);
            }
        }

        /// <summary>After a crash: records it beside the backup, which the next start restores.</summary>
        public static void RecordCrash(Exception crash)
        {
            try
            {
                Directory.CreateDirectory(BackupFolder);
                File.AppendAllText(CrashRecord, DateTime.Now + " " + crash + Environment.NewLine);
            }
            catch (Exception ex)
            {
                Logger.AppendLine("Backup: " + ex.Message, string.Empty, true);
            }
        }

        /// <summary>True when the important files are backed up (at start-up).</summary>
        public static bool HasBackup()
        {
            return File.Exists(SettingsBackup);
        }

        /// <summary>
        /// Without a backup: the settings start clean (their defaults) and the CrashFixed marker tells
        /// the next start (Program.Main) to wait for this instance to end.
        /// </summary>
        public static void ResetSettings()
        {
            FileOperation.SilentDelete(SavapiHelper.SettingsPath);
            try
            {
                File.WriteAllText(Path.Combine(Helper.AppData, "CrashFixed"), DateTime.Now.ToString());
            }
            catch (Exception ex)
            {
                Logger.AppendLine("CrashFixed: " + ex.Message, string.Empty, true);
            }
        }

        /// <summary>True when RestartApplication started this instance (its marker is there).</summary>
        public static bool IsRestart()
        {
            return File.Exists(RestartMarker);
        }

        public static bool HasSavedState()
        {
            return File.Exists(VisibilityFile);
        }

        /// <summary>The last tray state: the tray flag file while there, else the visibility state.</summary>
        public static bool ReadInTray()
        {
            bool inTray;
            if (File.Exists(TrayFlagFile) && bool.TryParse(File.ReadAllText(TrayFlagFile), out inTray))
            {
                return inTray;
            }
            return ReadVisibility(null)[0];
        }

        public static bool ReadShowInTaskbar()
        {
            return ReadVisibility(ReadInTray())[1];
        }

        /// <summary>The start is over: a later start is no restart.</summary>
        public static void SignalReady()
        {
            FileOperation.SilentDelete(RestartMarker);
        }

        /// <summary>
        /// The (in tray, show in taskbar) pair WriteVisibilityState wrote: the pair its format turns into
        /// the file's text, with the tray state <paramref name="inTray"/> when known.
        /// </summary>
        private static bool[] ReadVisibility(bool? inTray)
        {
            string text = File.Exists(VisibilityFile) ? File.ReadAllText(VisibilityFile) : null;
            foreach (bool tray in new[] { false, true })
            {
                foreach (bool taskbar in new[] { false, true })
                {
                    if ((inTray == null || inTray == tray) && string.Format(StringTable.GetString(600573843), tray, taskbar) == text)
                    {
                        return new[] { tray, taskbar };
                    }
                }
            }
            return new[] { false, false };
        }
    }
}
