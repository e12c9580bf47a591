using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using AV.Screens;
using AvSrvEngine;
using Helper;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The start of the desktop program through its non-WPF parts: the hand-over from a second
    /// start, the restart state, the reboot delay and the logs (data folder from TestSetup).
    /// </summary>
    public class StartTests
    {
        [Fact]
        public void SecondStartHandsItsCommandToTheRunningInstance()
        {
            string received = null;
            // The running instance's receiver, as MainWindow builds it but on the listener's thread.
            using (new Notifier(null, command => received = command, false))
            {
                // Program.Main's -BuyButtonClick message spans lines; with wait, SendCommand returns once it is read.
                string command = string.Format("Items marked with * are included\r\n when you buy {0}, {1}", "a", "b");
                Notifier.SendCommand(command, true);
                Assert.Equal(command, received);

                command = string.Join(StringTable.GetString(600594733), new[] { "-x", StringTable.GetString(600573141) });
                Notifier.SendCommand(command, true);
                Assert.Equal(command, received);
            }
        }

        [Fact]
        public void RestartReadsBackTheTrayStateTheWindowWrote()
        {
            // The files as MainWindow.WriteTrayFlag and RestartApplication write them; the window's own WriteVisibilityState.
            string trayFlag = Helper.Helper.AppData + StringTable.GetString(600586957);
            string visibility = Helper.Helper.AppData + StringTable.GetString(600602226);
            string marker = Path.Combine(Helper.Helper.AppData, StringTable.GetString(600596320));
            Action<bool, bool> writeState = MainWindow.WriteVisibilityState;
            try
            {
                Assert.False(AppStartup.IsRestart() || AppStartup.HasSavedState());

                File.WriteAllText(trayFlag, Convert.ToString(true));
                writeState(true, false);
                File.Create(marker).Dispose();
                Assert.True(AppStartup.IsRestart() && AppStartup.HasSavedState() && AppStartup.ReadInTray());
                Assert.False(AppStartup.ReadShowInTaskbar());

                // Out of the tray; FormClosed deletes the tray flag, the visibility state answers.
                File.WriteAllText(trayFlag, Convert.ToString(false));
                writeState(false, false);
                Assert.False(AppStartup.ReadInTray());
                File.Delete(trayFlag);
                Assert.False(AppStartup.ReadInTray());

                // MainWindow_Shown: the start is over.
                AppStartup.SignalReady();
                Assert.False(AppStartup.IsRestart());

                // A state file that cannot be written is given up at once, not retried on the window's thread.
                File.Delete(visibility);
                Directory.CreateDirectory(visibility);
                Assert.True(System.Threading.Tasks.Task.Run(() => writeState(true, true)).Wait(5000));
                Directory.Delete(visibility);
            }
            finally
            {
                File.Delete(trayFlag);
                File.Delete(visibility);
                File.Delete(marker);
            }
        }

        [Fact]
        public void CrashRestoresTheBackedUpSettingsOrStartsThemClean()
        {
            string settings = SavapiHelper.SettingsPath;
            string kept = File.Exists(settings) ? File.ReadAllText(settings) : null;
            string crashFixed = Path.Combine(Helper.Helper.AppData, "CrashFixed");
            try
            {
                File.WriteAllText(settings, "A=1");
                AppStartup.BackUpOrRestore();
                File.WriteAllText(settings, "A=broken");
                AppStartup.RecordCrash(new InvalidOperationException());
                Assert.True(AppStartup.HasBackup());
                AppStartup.BackUpOrRestore();
                Assert.Equal("A=1", File.ReadAllText(settings));

                // No backup: ResetSettings clears the settings and leaves the marker the next start waits on.
                File.Delete(Path.Combine(Helper.Helper.AppData, "Backup", Path.GetFileName(settings)));
                AppStartup.RecordCrash(new InvalidOperationException());
                Assert.False(AppStartup.HasBackup());
                AppStartup.ResetSettings();
                Assert.False(File.Exists(settings));
                Assert.True(File.Exists(crashFixed));
            }
            finally
            {
                File.Delete(crashFixed);
                if (kept != null)
                {
                    File.WriteAllText(settings, kept);
                }
            }
        }

        [Fact]
        public void RebootDelayIsReadFromTheRegistryUntilDeleted()
        {
            MethodInfo checkRebootDelay = typeof(Notifier).Assembly.GetType("AV.Program").GetMethod("CheckRebootDelay", BindingFlags.NonPublic | BindingFlags.Static);
            Func<int> delay = () => (int)checkRebootDelay.Invoke(null, null);
            string path = @"Software\" + Setup.LabelSetup.LabelNameNoSpace;
            Action<string[]> write = args =>
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(path))
                {
                    key.SetValue("Args", args, RegistryValueKind.MultiString);
                }
            };
            try
            {
                write(new[] { "-x" });
                Assert.Equal(-1, delay());

                write(new[] { "-x", "60AntivirusProAfterReboot+3" });
                Assert.Contains("60AntivirusProAfterReboot+3", Helper.Helper.ReadArgsFromRegistry());
                Assert.Equal(3, delay());
                Helper.Helper.DeleteDelayFromRegistry();
                Assert.Equal(new[] { "-x" }, Helper.Helper.ReadArgsFromRegistry());
                Assert.Equal(-1, delay());

                write(new[] { "60AntivirusProAfterReboot+soon" });
                Assert.Equal(-1, delay());
            }
            finally
            {
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(path, true))
                {
                    key?.DeleteValue("Args", false);
                }
            }
        }

        [Fact]
        public void ProgramLogsItsStartInItsDataFolder()
        {
            // The program itself as an update-only run (no window) in its own data folder: Logger
            // keeps the folder of its first line, which other tests here may have moved.
            string data = Directory.CreateDirectory(Path.Combine(TestSetup.DataFolder, "run-" + Guid.NewGuid().ToString("N"))).FullName;
            string handOver = Path.Combine(data, "OpenArgs.tmp");
            File.WriteAllText(handOver, string.Empty);
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AV.exe");
            bool mono = Type.GetType("Mono.Runtime") != null;
            var info = new ProcessStartInfo(mono ? "mono" : exe, (mono ? "\"" + exe + "\" " : string.Empty) + StringTable.GetString(600596315)) { UseShellExecute = false };
            info.EnvironmentVariables["SECURITY_DATA"] = data;
            using (Process program = Process.Start(info))
            {
                Assert.True(program.WaitForExit(60000));
            }
            string log = File.ReadAllText(Path.Combine(data, "gui.log"));
            Assert.Contains(Setup.LabelSetup.LabelName + " started.", log);
            Assert.Contains(" " + StringTable.GetString(600596315), log);
            // With rights the start clears the hand-over file; without, a fresh one ends it.
            Assert.Equal(!Permissions.IsUserAdministrator, File.Exists(handOver));
        }
    }
}
