using System;
using System.IO;
using Microsoft.Win32;

namespace Helper
{
    public static partial class Helper
    {
        // The code names no trial length; 30 days is the usual one.
        private const int TrialLength = 30;

        /// <summary>Machine id that the stored registration hash is bound to.</summary>
        public static string ComputerId => Environment.MachineName;

        /// <summary>
        /// Recorded trial start: the earlier of firstrun.info and FirstRun under the key where
        /// SaveRegistrationOffline keeps RegDate (AddTrial writes both), so a new data folder gives
        /// no new trial; DateTime.MinValue when neither is recorded (first run).
        /// </summary>
        public static DateTime FirstRunDate()
        {
            DateTime file = ReadTime("firstrun.info");
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RegistryPath))
            {
                long ticks;
                DateTime registry = long.TryParse(key?.GetValue("FirstRun") as string, out ticks) ? new DateTime(ticks) : DateTime.MinValue;
                return file == DateTime.MinValue || (registry != DateTime.MinValue && registry < file) ? registry : file;
            }
        }

        public static DateTime LastRunTime() => ReadTime("lastrun.info");

        public static void WriteLastRunTime() => WriteTime("lastrun.info", DateTime.Now);

        /// <summary>Starts the trial at <paramref name="start"/>, which is also the first last run.</summary>
        public static void AddTrial(DateTime start)
        {
            WriteTime("firstrun.info", start);
            WriteTime("lastrun.info", start);
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RegistryPath))
            {
                key.SetValue("FirstRun", start.Ticks.ToString());
            }
        }

        /// <summary>
        /// Days left of the trial, 0 when over, -1 when no start is recorded. It counts from the later
        /// of now and the last run, so a clock set back gives no days back, and a start in the future
        /// gives no more than the trial length.
        /// </summary>
        public static int TrialDays()
        {
            DateTime start = FirstRunDate();
            if (start == DateTime.MinValue)
            {
                return -1;
            }
            DateTime lastRun = LastRunTime();
            DateTime now = DateTime.Now > lastRun ? DateTime.Now : lastRun;
            return Math.Min(TrialLength, Math.Max(0, TrialLength - (int)(now - start).TotalDays));
        }

        /// <summary>Handler of Updater.ErrorExpired: a licence error marks the engine licence expired and asks for a new one.</summary>
        public static void LicenseErrorExpired(bool licenceError)
        {
            Global.LicenseExpired = licenceError;
            if (licenceError)
            {
                DownloadAndInstallNewLicense(true);
            }
        }

        /// <summary>
        /// Asks the back office for a new engine licence. With nothing new the current licence stays;
        /// a new one is written to licence.key in the data folder and the engine reloaded when asked.
        /// </summary>
        public static void DownloadAndInstallNewLicense(bool reloadEngine)
        {
            string licence = UrlOpener.Backoffice.Ask("licence");
            if (licence == null)
            {
                return;
            }
            File.WriteAllText(Path.Combine(AppData, "licence.key"), licence);
            Global.LicenseExpired = false;
            if (reloadEngine && Global.Proxy != null)
            {
                Global.Proxy.ReloadEngine();
            }
        }

        /// <summary>
        /// Records the registration date (regdate.info and the RegDate registry value, beside the key
        /// and hash RegistrationControl stores); Registration.ExpirationDate counts from it.
        /// </summary>
        public static void SaveRegistrationOffline(bool registered)
        {
            if (!registered)
            {
                return;
            }
            try
            {
                string now = DateTime.Now.Ticks.ToString();
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RegistryPath))
                {
                    key.SetValue("RegDate", now);
                }
                File.WriteAllText(Path.Combine(AppData, "regdate.info"), now);
            }
            catch (Exception ex)
            {
                Logger.AppendLine("[Exception: registration date save failed]" + ex, string.Empty);
            }
        }

        private static DateTime ReadTime(string file)
        {
            string path = Path.Combine(AppData, file);
            long ticks;
            return File.Exists(path) && long.TryParse(File.ReadAllText(path), out ticks) ? new DateTime(ticks) : DateTime.MinValue;
        }

        private static void WriteTime(string file, DateTime time)
        {
            File.WriteAllText(Path.Combine(AppData, file), time.Ticks.ToString());
        }
    }
}
