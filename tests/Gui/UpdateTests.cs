using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using AvSrvEngine;
using Helper;
using SavapiNET;
using Xunit;

namespace Tests
{
  using Savapi = SavapiNET.Savapi;

  /// <summary>
  /// A definitions update run the way MainWindow runs it on start: the Updater in the desktop
  /// program, its UpdateResultNotifyServiceEvent forwarded to the service (MainWindow.OnServiceUpdateResult)
  /// and the result kept in Global.UpdateResult (MainWindow.OnEngineUpdateFinished), with the
  /// service's engine and host brought up in-process.
  /// </summary>
  public class UpdateTests : IDisposable
  {
    private readonly string data = Path.Combine(Path.GetTempPath(), "update-" + Guid.NewGuid().ToString("N"));
    private readonly AvServiceEng engine = new AvServiceEng();
    private readonly ServiceProxy proxy;
    private int reloads;

    public UpdateTests()
    {
      Environment.SetEnvironmentVariable("SECURITY_DATA", data);
      File.Copy(Shipped, Path.Combine(Directory.CreateDirectory(Path.Combine(data, "source")).FullName, Savapi.DefinitionsFileName));
      int port = TestSetup.FreePort();
      // No DefinitionsFolder: the program's updater and the service's engine share the data folder's.
      File.WriteAllLines(SavapiHelper.SettingsPath, new[] { EngineHost.PortKey + "=" + port, "UpdateSource=" + Path.Combine(data, "source") });
      engine.InitializeEngine(true);
      engine.Connect(string.Empty);
      engine.ConnectHost();
      Global.SettingsLoaded = false;
      Global.CreateProxy(null, null, false);
      proxy = Global.Proxy;
      SpinWait.SpinUntil(() => Global.SettingsLoaded, 10000);
      proxy.EngineReloaded += () => Interlocked.Increment(ref reloads);
      Updater.UpdateResultNotifyServiceEvent += OnServiceUpdateResult;
    }

    public void Dispose()
    {
      Updater.UpdateResultNotifyServiceEvent -= OnServiceUpdateResult;
      engine.Close();
      Global.Proxy = null;
      Environment.SetEnvironmentVariable("SECURITY_DATA", TestSetup.DataFolder);
    }

    private static string Shipped => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "definitions", Savapi.DefinitionsFileName);

    private static void OnServiceUpdateResult(bool e) => Global.Proxy?.NotifyServiceUpdateResult(e);

    private static void Update()
    {
      Updater updater = new Updater();
      updater.UpdateFinished += (s, e) => Global.UpdateResult = e.UpdateResult;
      updater.UpdateEngine();
    }

    [Fact]
    public void ChangedDefinitionsInTheSourceChangeTheVersionTheProxyReportsAndTheUpdateTime()
    {
      string version = proxy.DefinitionsVersion;
      Assert.Equal(engine.DefinitionsVersion, version);
      string shipped = File.ReadAllText(Shipped);
      File.AppendAllText(Path.Combine(data, "source", Savapi.DefinitionsFileName), new string('0', 64) + " Other-Threat\n");
      DateTime before = DateTime.Now;

      Update();

      Assert.Equal(UpdateResult.UpdateSuccessful, Global.UpdateResult);
      Assert.True(SpinWait.SpinUntil(() => reloads == 1, 10000));
      Assert.NotEqual(version, proxy.DefinitionsVersion);
      Assert.Equal(engine.DefinitionsVersion, proxy.DefinitionsVersion);
      // Not into the program's own folder, which the service (built elsewhere) never reads.
      Assert.Equal(shipped, File.ReadAllText(Shipped));
      Assert.InRange(new SavapiOptions().UpdateDate, before, DateTime.Now);
      // The options the window holds from before the update show the new time too (UpdateStatusView).
      Assert.Equal(new SavapiOptions().UpdateDate, Global.Settings.UpdateDate);
    }

    [Fact]
    public void CurrentDefinitionsReloadNothingAndReloadOptionsReadsTheKeptResult()
    {
      string version = proxy.DefinitionsVersion;
      DateTime before = DateTime.Now;

      Update();

      Assert.Equal(UpdateResult.DefinitionsUpdated, Global.UpdateResult);
      Thread.Sleep(300);
      Assert.Equal(0, reloads);
      Assert.Equal(version, proxy.DefinitionsVersion);
      Assert.InRange(Global.Settings.UpdateDate, before, DateTime.Now);
      // As MainWindow.ReloadOptions: the options asked for again hold the last result.
      proxy.GetOptions();
      Assert.Equal(UpdateResult.DefinitionsUpdated, Global.Settings.LastUpdateResult);
    }
  }
}
