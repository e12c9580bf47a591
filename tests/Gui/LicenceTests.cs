using System;
using System.IO;
using System.Reflection;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Trial and registration, behind the checks: the stores are the data folder (TestSetup) files
    /// and the HKCU values the program writes; the licence server is the stand-in. The refusal of a
    /// 24-character key (RegistrationControl.OnActivateClick) and of the protection-on command
    /// (MainWindow.ExecuteCommand) live in types with WPF fields, so they are not reached here.
    /// </summary>
    public class LicenceTests
    {
        /// <summary>
        /// Data-folder files that hold trial and registration state; each is deleted before every
        /// test.
        /// </summary>
        private static readonly string[] StoreFiles = { "firstrun.info", "lastrun.info", "key.info", "regdata.info", "regdate.info", "licence.key" };

        /// <summary>
        /// xUnit builds a new instance for each test, so this cleanup runs before every test.
        /// </summary>
        public LicenceTests()
        {
            foreach (string file in StoreFiles)
            {
                File.Delete(Data(file));
            }
            // OpenSubKey returns null when the key does not exist yet, hence the null-conditional
            // call below.
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\" + Setup.LabelSetup.LabelNameNoSpace, true))
            {
                foreach (string name in new[] { "Key", "RegData", "RegDate", "FirstRun" })
                {
                    // With false as the second argument, a missing value is ignored instead of
                    // throwing.
                    key?.DeleteValue(name, false);
                }
            }
            // The flag is static, so without this reset a registration made by an earlier test
            // would carry over.
            Helper.Global.IsRegistered = false;
        }

        private static string Data(string file) => Path.Combine(Helper.Helper.AppData, file);

        /// <summary>
        /// Stores the trial start as DateTime ticks in text, the same form the tests write into
        /// lastrun.info.
        /// </summary>
        private static void WriteStart(DateTime start) => File.WriteAllText(Data("firstrun.info"), start.Ticks.ToString());

        [Fact]
        public void FirstRunStartsTheTrial()
        {
            // As Program.Main does for an unregistered install.
            Helper.Global.FirstRunDate = Helper.Helper.FirstRunDate();
            // No start is recorded yet, so this counts as the first run.
            Assert.True(Helper.Global.IsFirstRun);
            Helper.Helper.AddTrial(DateTime.Now);

            // A trial started now has the full 30 days.
            Assert.Equal(30, Helper.Helper.TrialDays());
            Assert.False(Helper.Global.TrialExpired);
            // Once AddTrial has recorded a start, reading the first-run date again finds it, so
            // this is no longer a first run.
            Helper.Global.FirstRunDate = Helper.Helper.FirstRunDate();
            Assert.False(Helper.Global.IsFirstRun);
        }

        [Fact]
        public void DaysLeftFallAsTheStartMovesBackUntilTheTrialIsOver()
        {
            // Counts how often the expiry event fires during this test.
            int raised = 0;
            Action onExpired = () => raised++;
            Helper.Global.OnTrialExpiredNotify += onExpired;
            // The event is raised once a process; an earlier test may have raised it already.
            typeof(Helper.Global).GetField("trialExpiredNotified", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
            // The handler sits on a static event, so the finally block must remove it even when an
            // assertion fails.
            try
            {
                // A start written in the future gives no more than the trial length.
                Helper.Helper.AddTrial(DateTime.Now.AddDays(4));
                File.WriteAllText(Data("lastrun.info"), DateTime.Now.Ticks.ToString());
                // A start four days ahead would give 34 days, but the result is held at 30.
                Assert.Equal(30, Helper.Helper.TrialDays());

                Helper.Helper.AddTrial(DateTime.Now);
                WriteStart(DateTime.Now.AddDays(-10));
                // The start is ten days back, so 30 - 10 = 20 days are left.
                Assert.Equal(20, Helper.Helper.TrialDays());
                Assert.False(Helper.Global.TrialExpired);

                // A clock set back behind the last run gives no days back.
                File.WriteAllText(Data("lastrun.info"), DateTime.Now.AddDays(5).Ticks.ToString());
                // With the last run five days ahead, days are counted up to that later time: 30 -
                // (10 + 5) = 15.
                Assert.Equal(15, Helper.Helper.TrialDays());

                WriteStart(DateTime.Now.AddDays(-31));
                // At 31 days back the count stops at 0 and does not go negative.
                Assert.Equal(0, Helper.Helper.TrialDays());
                Assert.True(Helper.Global.TrialExpired);
                Assert.True(Helper.Global.TrialExpired);
                // TrialExpired was read twice above, but the event fired only once.
                Assert.Equal(1, raised);
            }
            finally
            {
                Helper.Global.OnTrialExpiredNotify -= onExpired;
            }
        }

        [Fact]
        public void ANewDataFolderAfterARecordedTrialStartGivesNoNewTrialDays()
        {
            // Records a trial start ten days back before the data folder is switched.
            Helper.Helper.AddTrial(DateTime.Now.AddDays(-10));
            // Points the data folder at a new, empty subfolder, so none of the store files written
            // so far are there.
            Environment.SetEnvironmentVariable("SECURITY_DATA", Path.Combine(TestSetup.DataFolder, "new-" + Guid.NewGuid().ToString("N")));
            try
            {
                // As Program.Main does for an unregistered install.
                Helper.Global.FirstRunDate = Helper.Helper.FirstRunDate();
                Assert.False(Helper.Global.IsFirstRun);
                // The start recorded before the switch still counts: 30 - 10 = 20.
                Assert.Equal(20, Helper.Helper.TrialDays());
            }
            finally
            {
                // Restores the shared data folder for the tests that follow.
                Environment.SetEnvironmentVariable("SECURITY_DATA", TestSetup.DataFolder);
            }
        }

        [Fact]
        public void NoStoredRegistrationOrOneForAnotherComputerIsNotRegistered()
        {
            string message = string.Empty;
            // With no store files the check fails and fills in a message.
            Assert.False(UrlOpener.Registration.CheckIfRegistered(ref message));
            Assert.NotEmpty(message);

            const string key = "ABCDE-FGHIJ-KLMNO-PQRST-UVWXY";
            File.WriteAllText(Data("key.info"), key);
            // The stored hash is made for a different computer name, so it cannot match this
            // machine.
            File.WriteAllText(Data("regdata.info"), UrlOpener.Registration.ByteArrToString(UrlOpener.Registration.CreateHash(key, "another-computer")));
            Helper.Helper.SaveRegistrationOffline(true);
            Assert.False(UrlOpener.Registration.CheckIfRegistered(ref message));
        }

        [Fact]
        public void TheLicenceServerRefusesKeysAndHasNothingNew()
        {
            // A free port keeps this server from colliding with anything else listening.
            int port = TestSetup.FreePort();
            // Main loops forever, so it runs on a background thread that does not keep the test
            // process alive.
            new Thread(() => LicenceServer.Program.Main(new[] { port.ToString() })) { IsBackground = true }.Start();
            var settings = new AvSrvEngine.Settings(AvSrvEngine.SavapiHelper.SettingsPath);
            settings.Load();
            // deferSave is false, so the file is written at once and merged over whatever keys it
            // already holds.
            settings.Set("LicenceServer", "http://" + IPAddress.Loopback + ":" + port + "/", false);
            WaitForListener(port);
            // Kept so the test can show later that the back-office call changed nothing.
            string buyLink = Helper.Global.BuyLink;

            Tuple<string, double> answer = UrlOpener.Registration.OnlineCheckKey("ABCDE-FGHIJ-KLMNO-PQRST-UVWXY");
            Assert.Equal("refused", answer.Item1);
            Assert.False(UrlOpener.Registration.EnableKey("ABCDE-FGHIJ-KLMNO-PQRST-UVWXY", useOnlineCheck: true));
            // A refused key leaves no key or registration data behind.
            Assert.False(File.Exists(Data("key.info")) || File.Exists(Data("regdata.info")));
            string message = string.Empty;
            Assert.False(UrlOpener.Registration.CheckIfRegistered(ref message));

            // Back-office calls: nothing new, so everything stays as it was.
            UrlOpener.Reviver.GetReviverConfig();
            Assert.Equal(buyLink, Helper.Global.BuyLink);
            Helper.Helper.LicenseErrorExpired(true);
            Assert.True(Helper.Global.LicenseExpired);
            Assert.False(File.Exists(Data("licence.key")));
            // Static flag; reset so later tests do not start out expired.
            Helper.Global.LicenseExpired = false;
        }

        /// <summary>
        /// Tries to connect up to 50 times, 100 ms apart, about five seconds in all. It returns
        /// quietly if none succeed, so the first request that follows fails instead.
        /// </summary>
        private static void WaitForListener(int port)
        {
            for (int i = 0; i < 50; i++)
            {
                try
                {
                    using (new TcpClient(IPAddress.Loopback.ToString(), port))
                    {
                        return;
                    }
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
        }
    }
}
