/*
 * Runs scans end to end against an engine that the ScanEngine fixture starts in-process. The
 * fixture builds a temporary data folder, copies the definitions from the test binaries, appends
 * two hash entries, writes a settings file with a free port, and waits for the proxy to become
 * ready. xUnit shares that one fixture across the class, but each test gets a new ScanTests
 * instance. Its constructor points Global.Proxy at the fixture's proxy, resets the options and
 * empties the always-allowed list. Folder builds sample trees whose file contents follow from the
 * file names, and Scan runs a custom scan of one folder and returns the runner holding its history
 * record.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using AvSrvEngine;
using Helper;
using SavapiNET;
using Xunit;

namespace Tests
{
  // The desktop program declares namespace Savapi.NET, which would hide the engine's Savapi class.
  using Savapi = SavapiNET.Savapi;

    /// <summary>
    /// The service's engine and link brought up in-process on a free loopback port, with a data
    /// folder of its own, as the desktop program finds them.
    /// </summary>
    public sealed class ScanEngine : IDisposable
    {
        /// <summary>
        /// Written into every sample file whose name starts with "eicar"; the scan test expects it
        /// to be reported as EICAR-Test-File.
        /// </summary>
        public const string Eicar = @"X5O!P%@AP[4\PZX54(P^)7CC)7}$EICAR-STANDARD-ANTIVIRUS-TEST-FILE!$H+H*";
        /// <summary>
        /// Not a detection by content: it is found through the SHA-256 entry the constructor
        /// appends for it under the name suspicious.Test.pe-copy.
        /// </summary>
        public const string Suspicious = "a copied program";
        public const string Trojan = "a trojan";
        /// <summary>
        /// A new folder per fixture, so runs of the class do not see each other's quarantine,
        /// history or settings.
        /// </summary>
        public readonly string Data = Path.Combine(Path.GetTempPath(), "scan-" + Guid.NewGuid().ToString("N"));
        public readonly ServiceProxy Proxy = new ServiceProxy(null, null);
        private readonly AvServiceEng engine = new AvServiceEng();

        public ScanEngine()
        {
            // Set before the settings file is written and the engine is started, and set back to
            // TestSetup.DataFolder in Dispose.
            Environment.SetEnvironmentVariable("SECURITY_DATA", Data);
            string defs = Directory.CreateDirectory(Path.Combine(Data, "defs")).FullName;
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "definitions", Savapi.DefinitionsFileName), Path.Combine(defs, Savapi.DefinitionsFileName));
            // Hex of the SHA-256 of the ASCII bytes, in upper case with the dashes of BitConverter
            // removed: bytes 0x0A 0xFF give "0A-FF" and then "0AFF". Each appended line is that
            // hash, a space and the threat name.
            string hash = BitConverter.ToString(SHA256.Create().ComputeHash(Encoding.ASCII.GetBytes(Suspicious))).Replace("-", string.Empty);
            File.AppendAllText(Path.Combine(defs, Savapi.DefinitionsFileName), hash + " suspicious.Test.pe-copy\n");
            hash = BitConverter.ToString(SHA256.Create().ComputeHash(Encoding.ASCII.GetBytes(Trojan))).Replace("-", string.Empty);
            File.AppendAllText(Path.Combine(defs, Savapi.DefinitionsFileName), hash + " Trojan.Test.A\n");
            int port = TestSetup.FreePort();
            // The engine and the proxy find each other through this file, which holds the free
            // port and the folder of the extended definitions.
            File.WriteAllLines(SavapiHelper.SettingsPath, new[] { "ServicePort=" + port, "DefinitionsFolder=" + defs });
            // The engine is brought up and connected before the proxy connects to it.
            engine.InitializeEngine(false);
            engine.Connect(string.Empty);
            engine.ConnectHost();
            Proxy.Connect();
            // Waits up to 200 × 50 ms, so 10 seconds, without failing; the first scan test asserts
            // that the proxy became ready.
            for (int i = 0; i < 200 && !Proxy.IsValidForScan; i++)
            {
                Thread.Sleep(50);
            }
        }

        public void Dispose()
        {
            // The engine is closed before the environment variable is restored.
            engine.Close();
            Environment.SetEnvironmentVariable("SECURITY_DATA", TestSetup.DataFolder);
        }
    }

    /// <summary>
    /// Scanning as ScanProgressPanel runs it (ScanRunner), the labels of ScanLabels, the collection
    /// of TempFolderScanTask, and the quarantine and history the scans write.
    /// </summary>
    public class ScanTests : IClassFixture<ScanEngine>
    {
        /// <summary>
        /// The one shared fixture, handed to every test instance by xUnit.
        /// </summary>
        private readonly ScanEngine engine;
        /// <summary>
        /// A new worker per test, so progress handlers that a test adds do not outlive it.
        /// </summary>
        private readonly BackgroundWorker worker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };

        public ScanTests(ScanEngine engine)
        {
            this.engine = engine;
            Global.Proxy = engine.Proxy;
            Global.Settings = new SavapiOptions();
            // Saving an emptied list means no test's exclusions can skip files in a later test.
            AlwaysAllowed none = AlwaysAllowed.Load(null);
            none.Items.Clear();
            none.Save();
        }

        /// <summary>
        /// Creates a unique folder under the fixture's data folder. The content of each file is
        /// chosen by the prefix of its file name alone: eicar, copy and trojan get the matching
        /// sample, and any other file gets "clean " plus the relative path it was given. For
        /// example, "sub/b.txt" holds "clean sub/b.txt".
        /// </summary>
        private string Folder(params string[] files)
        {
            string folder = Directory.CreateDirectory(Path.Combine(engine.Data, Guid.NewGuid().ToString("N"))).FullName;
            foreach (string file in files)
            {
                string path = Path.Combine(folder, file);
                // Creates subfolders named in the relative path, such as "sub".
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                string name = Path.GetFileName(file);
                File.WriteAllText(path, name.StartsWith("eicar") ? ScanEngine.Eicar : name.StartsWith("copy") ? ScanEngine.Suspicious : name.StartsWith("trojan") ? ScanEngine.Trojan : "clean " + file, Encoding.ASCII);
            }
            return folder;
        }

        /// <summary>
        /// A custom scan of one folder. Run must report that it started, so the returned runner
        /// always has a record.
        /// </summary>
        private ScanRunner Scan(string folder, RunTypes runType = RunTypes.Scan)
        {
            ScanType request = new ScanType(ScanTypes.Custom);
            request.Folders.Add(folder);
            ScanRunner runner = new ScanRunner(worker);
            Assert.True(runner.Run(request, runType));
            return runner;
        }

        [Fact]
        public void ScanFindsTheTestFilesCarriesOutTheirActionsAndLeavesCleanFiles()
        {
            Assert.True(engine.Proxy.IsValidForScan);
            string folder = Folder("eicar.com", "a.txt", "sub/copy.exe", "sub/b.txt");
            // Records older than their retention, which the scan applies.
            QuarantineStore store = new QuarantineStore();
            string old = Path.Combine(Folder("old.bin"), "old.bin");
            store.Add(new FileStatusData(old, "Old"));
            string oldRecord = Directory.GetFiles(store.Folder, "*.txt").Single(f => File.ReadAllLines(f)[0] == old);
            // Backdated six days against a five-day retention, so the scan must remove it.
            File.WriteAllLines(oldRecord, new[] { old, "Old", DateTime.Now.AddDays(-6).ToString("o") });
            Global.Settings.DaysToKeepQuarantinedItems = 5;
            // A quick-scan record one day past the history retention, which the scan must also
            // drop.
            new History(Global.Settings.HistoryDirectory).Add(new HistoryFile { Date = DateTime.Now.AddDays(-Global.Settings.DaysToKeepHistoryItems - 1), ScanType = ScanTypes.Quick });

            HistoryFile record = Scan(folder).Record;

            Assert.False(File.Exists(oldRecord));
            Assert.DoesNotContain(new History(Global.Settings.HistoryDirectory).Items, r => r.ScanType == ScanTypes.Quick && r.Date < DateTime.Now.AddDays(-Global.Settings.DaysToKeepHistoryItems));

            // All four files are counted: the two detections and the two clean text files.
            Assert.Equal(4, record.FilesScanned);
            FileStatusData eicar = record.Detections.Single(d => d.MalwareInfo.Name == "EICAR-Test-File");
            Assert.Equal(SavapiHelper.CleanAction.QuarantineFile, eicar.Action);
            FileStatusData copy = record.Detections.Single(d => d.MalwareInfo.Name == "suspicious.Test.pe-copy");
            Assert.Equal("suspicious", copy.MalwareInfo.Type);
            // ApplyMalwareCleanAction: quarantine inside Program Files (Mono names none, so everywhere), delete elsewhere.
            string programFiles = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
            // Expected action follows the detected path: quarantine if it lies under Program
            // Files, delete otherwise.
            Assert.Equal(copy.FileDetails.Name.StartsWith(programFiles) ? SavapiHelper.CleanAction.QuarantineFile : SavapiHelper.CleanAction.DeleteFile, copy.Action);
            List<FileStatusData> quarantined = new QuarantineStore().Items;
            foreach (FileStatusData detection in record.Detections)
            {
                Assert.False(File.Exists(detection.FileDetails.Name));
                // A detection is in the quarantine store exactly when its action was
                // QuarantineFile, matched by path and threat name.
                Assert.Equal(detection.Action == SavapiHelper.CleanAction.QuarantineFile, quarantined.Any(q => q.FileDetails.Name == detection.FileDetails.Name && q.MalwareInfo.Name == detection.MalwareInfo.Name));
            }
            Assert.Equal("clean a.txt", File.ReadAllText(Path.Combine(folder, "a.txt")));
            Assert.Equal("clean sub/b.txt", File.ReadAllText(Path.Combine(folder, "sub", "b.txt")));

            // The record written to disk is found again by its EICAR detection, and must match the
            // in-memory record in scan type, count and the order of actions.
            HistoryFile read = new History(Global.Settings.HistoryDirectory).Items.Single(r => r.Detections.Contains(eicar));
            Assert.Equal(ScanTypes.Custom, read.ScanType);
            Assert.Equal(4, read.FilesScanned);
            Assert.Equal(record.Detections.Select(d => d.Action), read.Detections.Select(d => d.Action));
        }

        [Fact]
        public void AlwaysAllowedFilesFoldersAndNamesAreSkipped()
        {
            // Three files are excluded in three ways: by full path, by the containing folder, and
            // by bare file name with the ClassId type. Only c.txt remains to be scanned.
            string folder = Folder("eicar.com", "allowed/eicar1.com", "named/eicar2.com", "c.txt");
            AlwaysAllowed list = AlwaysAllowed.Load(null);
            list.Items.Add(new ExcludedItem(Path.Combine(folder, "eicar.com"), AlwaysAllowedType.File));
            list.Items.Add(new ExcludedItem(Path.Combine(folder, "allowed"), AlwaysAllowedType.Folder));
            list.Items.Add(new ExcludedItem("eicar2.com", AlwaysAllowedType.ClassId));
            list.Save();

            HistoryFile record = Scan(folder).Record;

            Assert.Equal(1, record.FilesScanned);
            Assert.Empty(record.Detections);
            // Excluded files are left where they are and not quarantined.
            Assert.True(File.Exists(Path.Combine(folder, "eicar.com")));
            Assert.True(File.Exists(Path.Combine(folder, "allowed", "eicar1.com")));
        }

        [Fact]
        public void AnAbortedScanStopsAndAFailedFileOrARefusedScanCountsNothing()
        {
            // A file gone when its turn comes could not be scanned: it is not counted.
            string failing = Folder("1.txt", "2.txt");
            // The first progress report deletes both files, so only the file already in progress
            // is counted: 1, not 2.
            ProgressChangedEventHandler delete = (s, e) => Array.ForEach(Directory.GetFiles(failing), File.Delete);
            worker.ProgressChanged += delete;
            Assert.Equal(1, Scan(failing).Record.FilesScanned);
            worker.ProgressChanged -= delete;

            string folder = Folder("1.txt", "2.txt", "3.txt", "4.txt");
            // Aborting on every progress report stops a four-file scan after one counted file;
            // this handler stays on the worker until the test ends.
            worker.ProgressChanged += (s, e) => Global.Proxy.AbortScan();

            HistoryFile record = Scan(folder).Record;

            Assert.Equal(1, record.FilesScanned);
            Assert.True(Global.Proxy.ScanAborted);

            // A proxy that was never connected makes Run refuse the quick scan, and no record is
            // made.
            Global.Proxy = new ServiceProxy(null, null);
            ScanRunner refused = new ScanRunner(worker);
            Assert.False(refused.Run(new ScanType(ScanTypes.Quick), RunTypes.RunByUser));
            Assert.Null(refused.Record);
        }

        [Fact]
        public void TheFolderListFileDrivesTheDefinedFoldersScan()
        {
            // Both folders hold an EICAR file, but only the first is written to the list file, so
            // only it may be scanned.
            string listed = Folder("eicar.com", "d.txt");
            string other = Folder("eicar.com");
            Guid id = Guid.NewGuid();
            // As FolderListDialog.SaveFolderList writes it.
            using (TextWriter tw = new StreamWriter(Helper.Helper.ScanFolderListFileSchedulerPrefix + id))
            {
                tw.WriteLine(listed);
            }

            ScanRunner runner = new ScanRunner(worker);
            Assert.True(runner.Run(new ScanType(ScanTypes.Quick, id), RunTypes.DefinedTouchedFolders));

            // Two files from the listed folder: its EICAR file and d.txt.
            Assert.Equal(2, runner.Record.FilesScanned);
            Assert.Equal(Path.Combine(listed, "eicar.com"), runner.Record.Detections.Single().FileDetails.Name);
            Assert.True(File.Exists(Path.Combine(other, "eicar.com")));
        }

        [Fact]
        public void TempFolderScanTaskCollectsFromTheUserAppDataBelowItsTopTwoLevelsAndStopsOnCancel()
        {
            // Six files at several depths under AppData, including two under EpicGames and
            // FileZilla folders.
            string home = Folder("AppData/top.txt", "AppData/L1/one.txt", "AppData/L1/L2/two.txt", "AppData/L1/L2/L3/three.txt", "AppData/L1/EpicGames/L2/epic.txt", "AppData/L1/L2/FileZilla/zilla.txt");
            // Mono reads the user profile from HOME once, at its start: the task runs in Mono's C# shell with this HOME.
            string script = Path.Combine(engine.Data, Guid.NewGuid().ToString("N") + ".cs");
            // The script builds the CuredArea task twice, first uncancelled and then after
            // CancelAsync. Each time it prints the scan type, the ScanObjects result and the
            // sorted names the collector found.
            File.WriteAllText(script, "var worker = new System.ComponentModel.BackgroundWorker { WorkerSupportsCancellation = true };\n" +
                "foreach (bool cancel in new[] { false, true }) { if (cancel) worker.CancelAsync(); var task = new Helper.ScanRunner(worker).CreateTask(new Helper.ScanType(AvSrvEngine.ScanTypes.CuredArea), AvSrvEngine.RunTypes.RunBySchedule);\n" +
                "Console.WriteLine(task.ScanType + \" \" + task.ScanObjects() + \" \" + string.Join(\",\", task.FileCollector.Select(System.IO.Path.GetFileName).OrderBy(f => f))); }\n");
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            // Runs Mono's csharp shell with references to the program and the engine assembly.
            var info = new ProcessStartInfo("csharp", $"-r:\"{Path.Combine(bin, "AV.exe")}\" -r:\"{Path.Combine(bin, "AvSrvEngine.dll")}\" \"{script}\"") { UseShellExecute = false, RedirectStandardOutput = true };
            info.EnvironmentVariables["HOME"] = home;
            using (Process shell = Process.Start(info))
            {
                string output = shell.StandardOutput.ReadToEnd();
                Assert.True(shell.WaitForExit(60000));
                // Uncancelled, only two.txt (AppData/L1/L2) and three.txt (AppData/L1/L2/L3) are
                // collected. top.txt, one.txt, epic.txt and zilla.txt are left out. After the
                // cancel, the list is empty, which leaves a trailing space after "True". Empty
                // lines from the split are dropped.
                Assert.Equal(new[] { "CuredArea True three.txt,two.txt", "CuredArea True " }, output.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries));
            }
        }

        [Fact]
        public void QuarantineAndHistoryPanelsListWhatAScanLeft()
        {
            // A trojan sample gives exactly one detection to list.
            FileStatusData detection = Scan(Folder("trojan.exe")).Record.Detections.Single();
            AV.Screens.Quarantine quarantine = new AV.Screens.Quarantine();
            quarantine.RefreshContent();
            // Labelled by the threat's type, as in the scan's results.
            string labels = ScanLabels.LocalizeStatusText(detection.MalwareInfo.Type) + "  " + ScanLabels.GetSeverityLabel(detection.MalwareInfo.Type);
            Assert.Equal(StringResources.GetLocalizedString443(), ScanLabels.LocalizeStatusText(detection.MalwareInfo.Type));
            // Looks two levels below the panel's first control for a row that starts with the
            // path, contains the labels and ends with the clean action's label.
            Assert.Contains(quarantine.Controls[0].Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()), c => c.Text.StartsWith(detection.FileDetails.Name) && c.Text.Contains(labels) && c.Text.EndsWith(ScanLabels.GetCleanActionLabel(detection.Action)));
            AV.Screens.History history = new AV.Screens.History();
            history.RefreshContent();
            // The history panel shows one row per stored record.
            Assert.Equal(new History(Global.Settings.HistoryDirectory).Items.Count, history.Controls[0].Controls[1].Controls.Count);
        }

        [Fact]
        public void QuarantineOpenedFromHomeAfterAHandOverShowsTheStore()
        {
            List<FileStatusData> detections = Scan(Folder("eicar1.com", "eicar2.com")).Record.Detections;
            AV.Screens.Quarantine quarantine = new AV.Screens.Quarantine();
            // As a scan result hands over its set (MainWindow.ShowQuarantineItems), then as Home opens the screen.
            quarantine.SetItems(new HashSet<FileStatusData> { detections[0] });
            Assert.Single(quarantine.Controls[0].Controls[1].Controls);
            quarantine.RefreshContent();
            // RefreshContent replaces the handed-over set with everything in the store.
            Assert.Equal(new QuarantineStore().Items.Count, quarantine.Controls[0].Controls[1].Controls.Count);
        }

        [Fact]
        public void QuarantineRetentionRemovesOnlyOldItems()
        {
            // A store in a folder of its own, so counts are not affected by other tests'
            // quarantine.
            QuarantineStore store = new QuarantineStore(Path.Combine(engine.Data, Guid.NewGuid().ToString("N")));
            string folder = Folder("old.bin", "new.bin");
            store.Add(new FileStatusData(Path.Combine(folder, "old.bin"), "Old"));
            store.Add(new FileStatusData(Path.Combine(folder, "new.bin"), "New"));
            // The record of the "Old" item, found by its second line; its third line, the date, is
            // moved back 31 days.
            string oldRecord = Directory.GetFiles(store.Folder, "*.txt").Single(f => File.ReadAllLines(f)[1] == "Old");
            string[] lines = File.ReadAllLines(oldRecord);
            lines[2] = DateTime.Now.AddDays(-31).ToString("o");
            File.WriteAllLines(oldRecord, lines);

            // A retention of zero removes nothing from the quarantine, unlike
            // History.ApplyRetention below.
            store.RemoveOlderThan(0);
            Assert.Equal(2, store.Items.Count);
            store.RemoveOlderThan(30);
            Assert.Equal("New", store.Items.Single().MalwareInfo.Name);
            // Besides the record, the file named like it without the .txt extension is removed
            // too.
            Assert.False(File.Exists(Path.ChangeExtension(oldRecord, null)));
        }

        [Fact]
        public void HistoryRetentionRemovesOldRecordsAndZeroDeletesAll()
        {
            var history = new History(Path.Combine(engine.Data, Guid.NewGuid().ToString("N")));
            history.Add(new HistoryFile { Date = DateTime.Now.AddDays(-31), ScanType = ScanTypes.Quick });
            history.Add(new HistoryFile { Date = DateTime.Now, ScanType = ScanTypes.Custom });
            // The record 31 days old goes at 30 days; today's stays.
            history.ApplyRetention(30);
            Assert.Equal(ScanTypes.Custom, history.Items.Single().ScanType);
            // Zero deletes every record, including today's.
            history.ApplyRetention(0);
            Assert.Empty(history.Items);
        }

        [Theory]
        [InlineData("TROJAN", "GetLocalizedString443", "GetLocalizedString307")]
        [InlineData("keylogger", "GetLocalizedString484", "GetLocalizedString309")]
        [InlineData("worm", "GetLocalizedString462", "GetLocalizedString308")]
        [InlineData("EICAR-Test-File", "GetLocalizedString441", "GetLocalizedString308")]
        [InlineData(null, "GetLocalizedString441", null)]
        public void ThreatNamesGetTheirLabelAndSeverityGroupWithAMatchingColour(string name, string label, string severity)
        {
            Assert.Equal(label, ScanLabels.LocalizeStatusText(name));
            if (name != null)
            {
                Assert.Equal(severity, ScanLabels.GetSeverityLabel(name));
                // Severity group 307 is red, 309 orange, and any other group green.
                Color colour = severity == "GetLocalizedString307" ? Color.Red : severity == "GetLocalizedString309" ? Color.Orange : Color.Green;
                Assert.Equal(colour, ScanLabels.GetSeverityColor(name));
            }
        }

        [Fact]
        public void CleanActionsHaveLabelWeightAndCodeAndParseBack()
        {
            // Indexed by the enum value, so the actions run from 0 to 5: value 0 has code -1, and
            // value 2 has code 4.
            int[] codes = { -1, 1, 4, 2, 3, 5 };
            foreach (SavapiHelper.CleanAction action in Enum.GetValues(typeof(SavapiHelper.CleanAction)))
            {
                string label = ScanLabels.GetCleanActionLabel(action);
                Assert.Equal(label, ScanLabels.GetCleanActionLabelByCode(codes[(int)action]));
                Assert.Equal(action, ScanLabels.ParseCleanAction(label));
                // Quarantine weighs 3, delete 2, and every other action 1.
                Assert.Equal(action == SavapiHelper.CleanAction.QuarantineFile ? 3 : action == SavapiHelper.CleanAction.DeleteFile ? 2 : 1, ScanLabels.GetCleanActionWeight(action));
            }
            // An unknown label parses to Nothing, while an unknown code such as 0 throws.
            Assert.Equal(SavapiHelper.CleanAction.Nothing, ScanLabels.ParseCleanAction("no such label"));
            Assert.Throws<ArgumentOutOfRangeException>(() => ScanLabels.GetCleanActionLabelByCode(0));
        }

        [Fact]
        public void OnlySuspiciousCopiesGetAnotherAction()
        {
            // Of type suspicious but not a .pe-copy name, so the action set beforehand is kept.
            FileStatusData other = new FileStatusData("/x/a.exe", "suspicious.Thing") { Action = SavapiHelper.CleanAction.Ignore };
            other.MalwareInfo.Type = "suspicious";
            ScanLabels.ApplyMalwareCleanAction(other);
            Assert.Equal(SavapiHelper.CleanAction.Ignore, other.Action);

            string programFiles = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
            FileStatusData copy = new FileStatusData(Path.Combine(programFiles, "App", "a.exe"), "x.pe-copy");
            copy.MalwareInfo.Type = "suspicious";
            ScanLabels.ApplyMalwareCleanAction(copy);
            Assert.Equal(SavapiHelper.CleanAction.QuarantineFile, copy.Action);
        }
    }
}
