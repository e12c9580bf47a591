/*
 * Tests the protection service in three ways. Some start AvSrv.exe as a child process and check
 * its log or console output. Others create AntivirusService through its non-public constructor and
 * call its private members by reflection. The rest run the Updater directly. Each test instance
 * gets a fresh temporary data folder with empty source and defs subfolders, named in
 * SECURITY_DATA, and writes key=value lines to settings.txt there before the code under test runs.
 * Dispose uninitializes the engine and points SECURITY_DATA back to the run-wide folder from
 * TestSetup.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using AvSrvEngine;
using AvSrvEngine.Util;
using SavapiNET;
using Xunit;

namespace Tests
{
  // The desktop program declares namespace Savapi.NET, which would hide the engine's Savapi class.
  using Savapi = SavapiNET.Savapi;

  /// <summary>The protection service (AvSrv) and its engine, updater and process watch.</summary>
  public class ServiceTests : IDisposable
  {
    /// <summary>
    /// The standard EICAR test string, which the engine is expected to report as EICAR-Test-File
    /// once definitions are loaded.
    /// </summary>
    private const string Eicar = @"X5O!P%@AP[4\PZX54(P^)7CC)7}$EICAR-STANDARD-ANTIVIRUS-TEST-FILE!$H+H*";
    private readonly string data;

    public ServiceTests()
    {
      // xUnit makes a new instance for each test, so every test method gets its own folder, and no
      // definitions, settings or log carry over between tests.
      data = Path.Combine(Path.GetTempPath(), "svc-" + Guid.NewGuid().ToString("N"));
      Directory.CreateDirectory(Path.Combine(data, "source"));
      Directory.CreateDirectory(Path.Combine(data, "defs"));
      Environment.SetEnvironmentVariable("SECURITY_DATA", data);
    }

    public void Dispose()
    {
      // The engine is reached through a static class, so its state outlives the test instance and
      // is undone here before the data folder changes back.
      Savapi.Uninitialize();
      Environment.SetEnvironmentVariable("SECURITY_DATA", TestSetup.DataFolder);
    }

    private static string ShippedDefinitions => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "definitions", Savapi.DefinitionsFileName);

    /// <summary>
    /// Replaces the whole file; called with no lines it writes an empty settings file, which the
    /// null case of the theory uses.
    /// </summary>
    private void WriteSettings(params string[] lines) => File.WriteAllLines(Path.Combine(data, "settings.txt"), lines);

    private string Source(string name) => Path.Combine(data, "source", name);

    private string Defs(string name) => Path.Combine(data, "defs", name);

    /// <summary>
    /// Finds a non-public static or instance method of AntivirusService by name; pass null as
    /// target for static ones. Exceptions thrown inside arrive wrapped in
    /// TargetInvocationException.
    /// </summary>
    private static object Call(object target, string method, params object[] args)
    {
      MethodInfo m = typeof(AntivirusService).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance);
      return m.Invoke(target, args);
    }

    /// <summary>Runs AvSrv.exe in a console with this test's data folder, presses Enter once it waits for it, returns its log.</summary>
    private string RunService()
    {
      int port = TestSetup.FreePort();
      // Appended rather than written, so settings from the test's own WriteSettings call stay in
      // place.
      File.AppendAllText(Path.Combine(data, "settings.txt"), $"ServicePort={port}\n");
      string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AvSrv.exe");
      // Under Mono the exe is started through the mono launcher with its quoted path as argument;
      // elsewhere it is started directly.
      bool mono = Type.GetType("Mono.Runtime") != null;
      var info = new ProcessStartInfo(mono ? "mono" : exe, mono ? $"\"{exe}\"" : string.Empty)
      {
        UseShellExecute = false,
        RedirectStandardInput = true,
        RedirectStandardOutput = true,
        RedirectStandardError = true
      };
      info.EnvironmentVariables["SECURITY_DATA"] = data;
      string log = Path.Combine(data, "AvSrv.log");
      using (Process service = Process.Start(info))
      {
        var output = new StringBuilder();
        // The handlers run on other threads, so appends are locked; the text is only used as the
        // failure message if the service exits early.
        service.OutputDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
        service.ErrorDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
        service.BeginOutputReadLine();
        service.BeginErrorReadLine();
        var wait = Stopwatch.StartNew();
        // Polls every 100 ms until the log shows the Enter prompt, the process exits or 60 seconds
        // pass; the next assert fails with the console output if the process died.
        while (!(File.Exists(log) && File.ReadAllText(log).Contains("Stop the service by pressing Enter")) && !service.HasExited && wait.Elapsed.TotalSeconds < 60)
          Thread.Sleep(100);
        Assert.False(service.HasExited, output.ToString());
        // The empty line is the Enter that the service waits for before stopping.
        service.StandardInput.WriteLine();
        Assert.True(service.WaitForExit(20000));
      }
      return File.ReadAllText(log);
    }

    [Theory]
    [InlineData(null)]
    [InlineData("missing")]
    public void ServiceStartsInConsoleUpdatesBadDefinitionsAndStopsOnEnter(string definitions)
    {
      // With no settings the log must show only the plain start and stop; with "missing" the
      // definitions folder is empty while the update source holds the shipped file.
      if (definitions == null)
      {
        WriteSettings();
      }
      else
      {
        WriteSettings("UpdateSource=" + Path.Combine(data, "source"), "DefinitionsFolder=" + Path.Combine(data, "defs"));
        File.Copy(ShippedDefinitions, Source(Savapi.DefinitionsFileName));
      }

      string log = RunService();

      string[] steps = { "Starting in User Interactive mode", "Host listening on 127.0.0.1", "isInitialized= True", "Engine initialized", "Service. isConnected= True", "Service onstop", "Engine closed" };
      // The update steps go after the first three shared steps, through "isInitialized= True", and
      // before "Engine initialized", giving twelve steps in all.
      if (definitions != null)
        steps = steps.Take(3).Concat(new[] { "E_DB_CANNOT_BE_READ", "Trying to run update...", "OnErrorExpired, licence error = True", "is kept", "UpdateFinished with result = UpdateSuccessful" }).Concat(steps.Skip(3)).ToArray();
      int at = 0;
      foreach (string step in steps)
      {
        // Each search starts where the previous step was found, so one pass checks both that every
        // step is present and that they come in order.
        at = log.IndexOf(step, at, StringComparison.Ordinal);
        Assert.True(at >= 0, $"'{step}' missing or out of order in:\n{log}");
      }
      if (definitions != null)
        Assert.NotEqual(DateTime.MinValue, new SavapiOptions().UpdateDate);
    }

    [Fact]
    public void ConnectExceptionsAreRetriedAndStartUpGoesOn()
    {
      // A data folder below a plain file cannot be made, so Connect throws on the licence path.
      string blocker = Path.Combine(data, "file");
      // The file is written first so that the data path below it cannot be created as a folder.
      File.WriteAllText(blocker, string.Empty);
      string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AvSrv.exe");
      // Unlike RunService, this always starts through mono.
      var info = new ProcessStartInfo("mono", $"\"{exe}\"") { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true };
      info.EnvironmentVariables["SECURITY_DATA"] = Path.Combine(blocker, "data");
      using (Process service = Process.Start(info))
      {
        // No Enter is ever pressed: the start that goes on stops at the end of input.
        service.StandardInput.Close();
        string output = service.StandardOutput.ReadToEnd();
        Assert.True(service.WaitForExit(20000));
        // Splitting on the message gives one more piece than it has matches, so the count minus
        // one must be exactly three connect attempts.
        Assert.Equal(3, output.Split(new[] { "Exception in service connecting process" }, StringSplitOptions.None).Length - 1);
        Assert.Contains("Service. isConnected= False", output);
        Assert.DoesNotContain("Catch exception", output);
        Assert.Contains("Stop the service by pressing Enter", output);
      }
    }

    [Fact]
    public void ExpiredLicenceAsksTheLicenceServerAndKeepsThePresentOne()
    {
      int port = TestSetup.FreePort();
      // A background thread does not keep the test process alive after the test; the sleep below
      // gives the server time to start listening.
      new Thread(() => LicenceServer.Program.Main(new[] { port.ToString() })) { IsBackground = true }.Start();
      WriteSettings("LicenceServer=http://127.0.0.1:" + port + "/");
      Thread.Sleep(500);
      AvServiceEng.DownloadNewLicense();
      Assert.Contains("No new licence, the present one is kept", File.ReadAllText(Path.Combine(data, "AvSrv.log")));
      Assert.False(File.Exists(Path.Combine(data, "licence.key")));
    }

    [Fact]
    public void TheLicenceFileTheStartArgumentsNameIsTheOneChecked()
    {
      // In these cases the name is found whatever its case but only alongside LICENCE_CAP; a lone
      // name, an unknown name or a null array give the empty string.
      Assert.Equal(Constants.SMARTTOOL_PATH_X64, Call(null, "DetectLicenceFile", new object[] { new[] { "a", Constants.LICENCE_CAP, Constants.SMARTTOOL_NAME_X64.ToUpperInvariant(), Constants.SMARTTOOL_NAME_RMM } }));
      Assert.Equal(string.Empty, Call(null, "DetectLicenceFile", new object[] { new[] { Constants.SMARTTOOL_NAME_X64 } }));
      Assert.Equal(string.Empty, Call(null, "DetectLicenceFile", new object[] { new[] { Constants.LICENCE_CAP, "other" } }));
      // Wrapping null in an object array passes one null argument instead of a null argument list.
      Assert.Equal(string.Empty, Call(null, "DetectLicenceFile", new object[] { null }));

      // Started as the service manager starts it, with missing definitions: the update checks the named licence.
      WriteSettings("ServicePort=" + TestSetup.FreePort(), "UpdateSource=" + Path.Combine(data, "source"), "DefinitionsFolder=" + Path.Combine(data, "defs"));
      File.Copy(ShippedDefinitions, Source(Savapi.DefinitionsFileName));
      string licence = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Constants.SMARTTOOL_PATH_X64);
      Directory.CreateDirectory(Path.GetDirectoryName(licence));
      File.WriteAllText(licence, "licence");
      // The constructor is not public, so Activator is told to accept non-public ones.
      var service = (AntivirusService)Activator.CreateInstance(typeof(AntivirusService), true);
      try
      {
        Call(service, "AvPostInitialize", new object[] { new[] { Constants.LICENCE_CAP, Constants.SMARTTOOL_NAME_X64 } });
      }
      finally
      {
        // Stops the service and removes the licence and its static path even if AvPostInitialize
        // throws, so later tests do not see them.
        Call(service, "OnStop");
        File.Delete(licence);
        SavapiHelper.LicenceFile = null;
      }
      string log = File.ReadAllText(Path.Combine(data, "AvSrv.log"));
      Assert.Contains("UpdateFinished with result = UpdateSuccessful", log);
      Assert.DoesNotContain("OnErrorExpired", log);
      Assert.Contains("Connecting, licence " + licence, log);
    }

    [Fact]
    public void UpdateRunningFlagFollowsTheUpdaterProcess()
    {
      // A name no other program has, so only this process moves the flag; the service's own
      // handler takes the watcher's events (its watcher of the real name is stopped).
      string name = "AvUpd" + Guid.NewGuid().ToString("N").Substring(0, 8);
      string updater = Path.Combine(data, name);
      // A copy of sleep under a unique name gives a process only this test starts; the argument
      // keeps it alive for up to 60 seconds.
      File.Copy("/bin/sleep", updater);
      var service = (AntivirusService)Activator.CreateInstance(typeof(AntivirusService), true);
      Call(service, "OnStop");
      // Reset so the first wait can only succeed through the watcher's event.
      AvServiceEng.AvUpdateIsRunning = false;
      using (var watcher = new ProcessWatcher(name + ".exe", name))
      {
        // Binds the service's private handler to this watcher's event by name.
        watcher.ProcessChangedEvent += (Action<string, string, ProcessWatcher.InstanceEvent>)Delegate.CreateDelegate(typeof(Action<string, string, ProcessWatcher.InstanceEvent>), service, "_processWatcher_ProcessChangedEvent");
        using (Process process = Process.Start(updater, "60"))
        {
          Assert.True(SpinWait.SpinUntil(() => AvServiceEng.AvUpdateIsRunning, 20000));
          process.Kill();
          process.WaitForExit();
        }
        Assert.True(SpinWait.SpinUntil(() => !AvServiceEng.AvUpdateIsRunning, 20000));
      }
    }

    /// <summary>
    /// Single throws unless UpdateFinished was raised exactly once before UpdateEngine returned.
    /// licenceError holds the last value ErrorExpired reported, false if it never fired.
    /// </summary>
    private UpdateResult Update(out bool licenceError)
    {
      var result = new List<UpdateResult>();
      bool expired = false;
      var updater = new Updater();
      updater.ErrorExpired += e => expired = e;
      updater.UpdateFinished += (o, e) => result.Add(e.UpdateResult);
      updater.UpdateEngine();
      licenceError = expired;
      return result.Single();
    }

    [Fact]
    public void UpdaterCopiesNewDefinitionsWhichTheReloadedEngineUses()
    {
      WriteSettings("UpdateSource=" + Path.Combine(data, "source"), "DefinitionsFolder=" + Path.Combine(data, "defs"));
      File.Copy(ShippedDefinitions, Source(Savapi.DefinitionsFileName));
      File.WriteAllText(Path.Combine(data, "eicar.com"), Eicar, Encoding.ASCII);
      File.WriteAllText(Path.Combine(data, "clean.txt"), "clean");

      // With an empty definitions folder the first update copies the source file and still reports
      // a licence error.
      Assert.Equal(UpdateResult.UpdateSuccessful, Update(out bool licenceError));
      Assert.True(licenceError);
      Assert.Equal(UpdateResult.UpdateSuccessful, new SavapiOptions().LastUpdateResult);
      var engine = new AvServiceEng();
      engine.InitializeEngine(false);
      Assert.True(engine.Connect(string.Empty));
      Assert.Equal(SavapiHelper.SavapiState.StateGreen, engine.State);
      Assert.Equal("EICAR-Test-File", engine.ScanFile(Path.Combine(data, "eicar.com")));
      Assert.Null(engine.ScanFile(Path.Combine(data, "clean.txt")));
      string version = engine.DefinitionsVersion;

      // Running again on an unchanged source gives DefinitionsUpdated; after the source file's
      // contents change, the next run gives UpdateSuccessful.
      Assert.Equal(UpdateResult.DefinitionsUpdated, Update(out _));
      File.AppendAllText(Source(Savapi.DefinitionsFileName), new string('0', 64) + " Other-Threat\n");
      Assert.Equal(UpdateResult.UpdateSuccessful, Update(out _));
      // The engine only shows a new definitions version after ReloadEngine; it keeps detecting
      // EICAR afterwards.
      engine.ReloadEngine();
      Assert.NotEqual(version, engine.DefinitionsVersion);
      Assert.Equal("EICAR-Test-File", engine.ScanFile(Path.Combine(data, "eicar.com")));
      engine.Close();
    }

    [Fact]
    public void UpdaterFailsWithoutSource()
    {
      WriteSettings("DefinitionsFolder=" + Path.Combine(data, "defs"));
      // Without an UpdateSource the update fails, the failure is stored in the options, and the
      // empty definitions folder leaves the engine unable to initialize.
      Assert.Equal(UpdateResult.UR_FAILED, Update(out _));
      Assert.Equal(UpdateResult.UR_FAILED, new SavapiOptions().LastUpdateResult);
      Assert.Throws<SavapiException>(() => new AvServiceEng().InitializeEngine(false));
    }

    [Fact]
    public void OnlyDefinitionsErrorsRunAnUpdateOthersAreRethrown()
    {
      var service = (AntivirusService)Activator.CreateInstance(typeof(AntivirusService), true);
      var error = new SavapiException(Status.E_NOT_INITIALIZED);
      // E_NOT_INITIALIZED is not a definitions error, so it must come back as the very same
      // exception object, wrapped only by reflection.
      var thrown = Assert.Throws<TargetInvocationException>(() => Call(service, "ErrorHandlingInitialization", error, 3, 0));
      Assert.Same(error, thrown.InnerException);
      Call(service, "OnStop");
    }
  }
}
