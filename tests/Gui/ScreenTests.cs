/*
 * Builds each screen panel on its own, without a main window, and checks after RefreshContent or
 * RefreshCounters what it shows. The panels read the shared Global state and the quarantine and
 * history stores. Every test starts from fresh options, an unconnected proxy, an unregistered
 * state and a trial that begins now. Helpers walk the control tree to collect texts, link texts or
 * a check box by its text. Two tests call the private Save and the protected OnMouseEnter through
 * reflection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AV.Screens;
using AvSrvEngine;
using Helper;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The plain screens, without a MainWindow: each RefreshContent shows what it reads from
    /// Global.Settings, the proxy and the stores (data folder from TestSetup; the proxy is not
    /// connected), and the settings panel saves into the settings file.
    /// </summary>
    public class ScreenTests
    {
        /// <summary>
        /// Runs before every test, so changes one test makes to Global do not carry into the next.
        /// </summary>
        public ScreenTests()
        {
            Global.Settings = new SavapiOptions();
            Global.Proxy = new ServiceProxy(null, null);
            Global.IsRegistered = false;
            Helper.Helper.AddTrial(DateTime.Now);
        }

        /// <summary>
        /// Depth first: each control comes before its descendants.
        /// </summary>
        private static IEnumerable<Control> All(Control parent) => parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        private static IEnumerable<string> Texts(Control panel) => All(panel).Select(c => c.Text);

        private static IEnumerable<string> Links(Control panel) => All(panel).OfType<LinkLabel>().Select(c => c.Text);

        /// <summary>
        /// A check box is found by its text, which is the option's name; Single throws if none or
        /// more than one matches.
        /// </summary>
        private static CheckBox Box(Control panel, string text) => All(panel).OfType<CheckBox>().Single(c => c.Text == text);

        [Fact]
        public void ImageButtonWithoutAHoverImageKeepsItsImageUnderThePointer()
        {
            using (ImageTextButton button = new ImageTextButton { NormalImage = new System.Drawing.Bitmap(1, 1) })
            {
                button.Image = button.NormalImage;
                // OnMouseEnter is protected, so it is called by reflection; with no hover image
                // set, the image must stay the normal one.
                typeof(ImageTextButton).GetMethod("OnMouseEnter", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(button, new object[] { EventArgs.Empty });
                Assert.Same(button.NormalImage, button.Image);
            }
        }

        [Fact]
        public void StatusPanelShowsTheProtectionStateOfTheSettings()
        {
            StatusPanel panel = new StatusPanel();
            Global.Settings.ApEnabled = false;
            panel.RefreshContent();
            // With protection off, text 421 appears and 422 does not; switching it on brings 422.
            Assert.Contains(StringResources.GetLocalizedString421(), Texts(panel));
            Assert.DoesNotContain(StringResources.GetLocalizedString422(), Texts(panel));

            Global.Settings.ApEnabled = true;
            panel.RefreshContent();
            Assert.Contains(StringResources.GetLocalizedString422(), Texts(panel));
        }

        [Fact]
        public void StatusPanelCountersFollowTheQuarantineAndTheHistory()
        {
            QuarantineStore store = new QuarantineStore();
            int before = store.Items.Count;
            StatusPanel panel = new StatusPanel();
            panel.RefreshCounters();
            // The counter shows the store's current count, whatever earlier tests left there.
            Assert.Contains("Quarantine (" + before + ")", Texts(panel));

            string file = Path.Combine(TestSetup.DataFolder, Guid.NewGuid().ToString("N"));
            File.WriteAllText(file, "x");
            store.Add(new FileStatusData(file, "Eicar-Test-Signature"));
            // global:: picks the history store, since AV.Screens, imported above, also has a
            // History type.
            global::History history = new global::History(Global.Settings.HistoryDirectory);
            // The history counter totals detections over all records, not the number of records,
            // so one record with one detection adds 1.
            int detections = history.Items.Sum(r => r.Detections.Count);
            HistoryFile record = new HistoryFile { Date = DateTime.Now, ScanType = ScanTypes.Quick, FilesScanned = 3 };
            record.Detections.Add(new FileStatusData(file, "Eicar-Test-Signature"));
            history.Add(record);
            panel.RefreshCounters();
            Assert.Contains("Quarantine (" + (before + 1) + ")", Texts(panel));
            Assert.Contains("History (" + (detections + 1) + ")", Texts(panel));
        }

        [Fact]
        public void ScanSummaryShowsTheLastScan()
        {
            global::History history = new global::History(Global.Settings.HistoryDirectory);
            history.Add(new HistoryFile { Date = DateTime.Now.AddDays(-1), ScanType = ScanTypes.Quick, FilesScanned = 1 });
            // Dated a minute ahead, so it is the newest record even with others in the shared data
            // folder; the summary must show its count and scan type.
            history.Add(new HistoryFile { Date = DateTime.Now.AddMinutes(1), ScanType = ScanTypes.Full, FilesScanned = 1234 });
            ScanSummaryControl panel = new ScanSummaryControl();
            panel.RefreshContent();
            string summary = Texts(panel).Single(t => t.Contains("1234"));
            Assert.Contains(ScanTypes.Full.ToString(), summary);
        }

        [Fact]
        public void SuggestionsFollowWhatTheProtectionLacks()
        {
            InfoListPanel panel = new InfoListPanel();
            Global.Settings.ApEnabled = false;
            Global.UpdateResult = SavapiNET.UpdateResult.UR_FAILED;
            panel.RefreshContent();
            // With protection off and a failed update, three links appear in this order; with both
            // fixed, only link 018 is left.
            Assert.Equal(new[] { StringResources.GetLocalizedString421(), StringResources.GetLocalizedString154(), StringResources.GetLocalizedString018() }, Links(panel));

            Global.Settings.ApEnabled = true;
            Global.UpdateResult = SavapiNET.UpdateResult.DefinitionsUpdated;
            panel.RefreshContent();
            Assert.Equal(new[] { StringResources.GetLocalizedString018() }, Links(panel));
        }

        [Fact]
        public void SettingsPanelSavesIntoTheSettingsFile()
        {
            AV.Screens.Settings panel = new AV.Screens.Settings();
            Global.Settings.ExitOnClose = false;
            // Starts from 1440; choosing the combo's second entry is expected to save 360.
            Global.Settings.DefinitionsUpdateInterval = 1440;
            panel.RefreshContent();
            Assert.False(Box(panel, nameof(SavapiOptions.ExitOnClose)).Checked);

            Box(panel, nameof(SavapiOptions.ExitOnClose)).Checked = true;
            Box(panel, nameof(SavapiOptions.ApEnabled)).Checked = false;
            All(panel).OfType<ComboBox>().Single().SelectedIndex = 1;
            // Save is private and is reached by reflection; the file is then read back from disk.
            typeof(AV.Screens.Settings).GetMethod("Save", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(panel, null);

            AvSrvEngine.Settings file = new AvSrvEngine.Settings(SavapiHelper.SettingsPath);
            file.Load();
            Assert.Equal("True", file.Get(nameof(SavapiOptions.ExitOnClose), null));
            Assert.Equal("False", file.Get(nameof(SavapiOptions.ApEnabled), null));
            Assert.Equal("360", file.Get(nameof(SavapiOptions.DefinitionsUpdateInterval), null));
        }

        [Fact]
        public void ProtectionCannotBeSwitchedOnOnceTheTrialIsOver()
        {
            AV.Screens.Settings panel = new AV.Screens.Settings();
            panel.RefreshContent();
            Assert.True(Box(panel, nameof(SavapiOptions.ApEnabled)).Enabled);

            // A trial that began 100 days ago disables the protection check box after a refresh.
            Helper.Helper.AddTrial(DateTime.Now.AddDays(-100));
            panel.RefreshContent();
            Assert.False(Box(panel, nameof(SavapiOptions.ApEnabled)).Enabled);
        }
    }
}
