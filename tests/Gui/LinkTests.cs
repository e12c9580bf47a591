/*
 * Tests of the link between the desktop program and the service, both run in the test process. The
 * constructor saves any existing settings file and replaces it with one holding only the host
 * port. That port is a free one, so the engine's host and the proxy meet there. Link starts the
 * engine and its host when asked, then has Helper.Global create the proxy and waits until it is
 * connected and, with a service, until the options have loaded. Dispose closes the engine, drops
 * the proxy and restores the old settings file. Several tests check the request lines the service
 * writes to AvSrv.log.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using AvSrvEngine;
using Xunit;

namespace Tests
{
  /// <summary>
  /// The link between the desktop program and the service: a service engine and its host brought up
  /// in the test on a free loopback port, and the proxy Helper.Global.CreateProxy makes for Program.
  /// </summary>
  public class LinkTests : IDisposable
  {
    /// <summary>
    /// A fresh engine for each test instance, closed in Dispose.
    /// </summary>
    private readonly AvServiceEng engine = new AvServiceEng();
    private readonly string oldSettings;
    /// <summary>
    /// The states delivered through SavapiChangedState, in order of arrival; they are added under a
    /// lock.
    /// </summary>
    private readonly List<SavapiHelper.SavapiState> states = new List<SavapiHelper.SavapiState>();
    /// <summary>
    /// Set by the callback passed to CreateProxy, which shows that the options-loaded step ran.
    /// </summary>
    private bool optionsLoaded;

    public LinkTests()
    {
      Environment.SetEnvironmentVariable("SECURITY_DATA", TestSetup.DataFolder);
      // Null when there was no settings file, so Dispose deletes the test's file instead of
      // restoring one.
      oldSettings = File.Exists(SavapiHelper.SettingsPath) ? File.ReadAllText(SavapiHelper.SettingsPath) : null;
      int port = TestSetup.FreePort();
      File.WriteAllLines(SavapiHelper.SettingsPath, new[] { EngineHost.PortKey + "=" + port });
      // A static flag; reset so the wait in Link only ends on a load made by this test.
      Helper.Global.SettingsLoaded = false;
    }

    public void Dispose()
    {
      engine.Close();
      Helper.Global.Proxy = null;
      if (oldSettings == null)
        File.Delete(SavapiHelper.SettingsPath);
      else
        File.WriteAllText(SavapiHelper.SettingsPath, oldSettings);
    }

    /// <summary>Brings up the service's engine and host, then creates and waits for the proxy as Program does.</summary>
    private ServiceProxy Link(bool service = true, int timeout = 20)
    {
      // With service false nothing listens on the port, which the no-service test relies on.
      if (service)
      {
        engine.InitializeEngine(false);
        engine.Connect(string.Empty);
        Assert.True(engine.ConnectHost());
      }
      Assert.True(Helper.Global.CreateProxy(null, () => optionsLoaded = true, false));
      Assert.NotNull(Helper.Global.Proxy);
      DateTime time = DateTime.Now;
      // Waits until the proxy is connected or the timeout, in seconds, has passed since time.
      while (Helper.Global.Proxy == null || (!Helper.Global.Proxy.IsConnected && Helper.Helper.TimeoutNotExpired(time, timeout)))
        Thread.Sleep(100);
      time = DateTime.Now;
      // The options can only load when a service is running, so without one this wait is skipped.
      while (service && !Helper.Global.SettingsLoaded && Helper.Helper.TimeoutNotExpired(time, timeout))
        Thread.Sleep(100);
      // Attached after the waits, so states reported while the link comes up are not recorded.
      Helper.Global.Proxy.SavapiChangedState += state => { lock (states) states.Add(state); };
      return Helper.Global.Proxy;
    }

    /// <summary>
    /// Polls up to 100 times, 50 ms apart, and never fails by itself; the assertions that follow
    /// decide.
    /// </summary>
    private static void WaitFor(Func<bool> condition)
    {
      for (int i = 0; i < 100 && !condition(); i++)
        Thread.Sleep(50);
    }

    private static string ServiceLog => File.ReadAllText(Path.Combine(TestSetup.DataFolder, "AvSrv.log"));

    [Fact]
    public void ProxyConnectsReportsTheEngineStateAndLoadsTheOptions()
    {
      ServiceProxy proxy = Link();

      Assert.True(proxy.IsConnected);
      Assert.True(proxy.IsValidForScan);
      Assert.True(Helper.Global.EngineInitialized);
      Assert.Equal(SavapiHelper.SavapiState.StateGreen, proxy.AvState);
      Assert.Equal(engine.DefinitionsVersion, proxy.DefinitionsVersion);
      Assert.True(Helper.Global.SettingsLoaded);
      Assert.True(optionsLoaded);
      Assert.Equal(SavapiHelper.SettingsPath, Helper.Global.Settings.Path);
      Assert.True(Helper.Connectivity.IsUiRunningStatus());
      Assert.Contains("Request GETOPTIONS", ServiceLog);
    }

    [Fact]
    public void SetApEnableSwitchesOnAccessAndComesBackThroughSavapiChangedState()
    {
      ServiceProxy proxy = Link();

      // The engine's state is checked right after the call, so SetApEnable must return only once
      // the engine has switched.
      proxy.SetApEnable(false);
      Assert.Equal(SavapiHelper.SavapiState.StateRed, engine.State);
      Assert.Equal(SavapiHelper.SavapiState.StateRed, proxy.AvState);
      proxy.SetApEnable(true);
      Assert.Equal(SavapiHelper.SavapiState.StateGreen, proxy.AvState);

      // State notices arrive apart from the replies, so the test waits for both of them.
      WaitFor(() => states.Count >= 2);
      Assert.Equal(new[] { SavapiHelper.SavapiState.StateRed, SavapiHelper.SavapiState.StateGreen }, states.ToArray());
      Assert.Contains("Request SETAP False", ServiceLog);
      Assert.Contains("Request SETAP True", ServiceLog);
    }

    [Fact]
    public void SetOptionsMakesTheServiceReadThatFile()
    {
      ServiceProxy proxy = Link();
      string other = Path.Combine(TestSetup.DataFolder, "link-options.txt");
      // A settings file that only switches on-access protection off.
      File.WriteAllLines(other, new[] { nameof(SavapiOptions.ApEnabled) + "=False" });

      proxy.SetOptions(other);

      // Asks for the state again so that AvState reflects the file the service has just read.
      proxy.GetAvSavapiState();
      Assert.Equal(SavapiHelper.SavapiState.StateRed, proxy.AvState);
      WaitFor(() => states.Count >= 1);
      Assert.Equal(new[] { SavapiHelper.SavapiState.StateRed }, states.ToArray());
      File.Delete(other);
    }

    [Fact]
    public void ReloadEngineAndASuccessfulUpdateRaiseEngineReloaded()
    {
      ServiceProxy proxy = Link();
      int reloads = 0;
      // A handler may use the link itself (MainWindow's waits for the window's thread) without holding up the reply.
      proxy.EngineReloaded += () => { proxy.GetAvSavapiState(); Interlocked.Increment(ref reloads); };

      DateTime start = DateTime.Now;
      proxy.ReloadEngine();
      // The reload must return within five seconds, even though the handler calls back into the
      // link.
      Assert.True(DateTime.Now - start < TimeSpan.FromSeconds(5));
      WaitFor(() => reloads == 1);
      Assert.Equal(1, reloads);
      Assert.True(proxy.IsValidForScan);

      proxy.NotifyServiceUpdateResult(false);
      // Only a true result raises EngineReloaded. The sleep below gives any extra raise time to
      // show before the count is checked.
      proxy.NotifyServiceUpdateResult(true);
      WaitFor(() => reloads == 2);
      Thread.Sleep(200);
      Assert.Equal(2, reloads);
    }

    [Fact]
    public void AReplyAfterTheWaitDoesNotAnswerTheNextRequest()
    {
      ServiceProxy proxy = Link();
      string eicar = Path.Combine(TestSetup.DataFolder, "link-eicar.com");
      File.WriteAllText(eicar, ScanEngine.Eicar, Encoding.ASCII);
      int reloaded = 0;
      engine.StateChanged += state => Interlocked.Increment(ref reloaded);

      // A reload waits while the updater runs: no reply within the proxy's wait.
      AvServiceEng.AvUpdateIsRunning = true;
      proxy.ReloadEngine();
      // Waits until the proxy reports that it is connected before it sends the next request.
      WaitFor(() => proxy.IsConnected);
      // Clears the flag after a second from another thread, so the held reload can finish and send
      // its late reply.
      new Thread(() => { Thread.Sleep(1000); AvServiceEng.AvUpdateIsRunning = false; }).Start();

      // The scan must get its own reply, not the late reply to the reload.
      Assert.Equal("EICAR-Test-File", proxy.ScanFile(eicar));
      WaitFor(() => reloaded == 1);
      File.Delete(eicar);
    }

    [Fact]
    public void WithoutAServiceTheProxyStaysDisconnectedAndTheWaitEndsByItsTimeout()
    {
      // No service and a two-second timeout, so Link returns soon.
      ServiceProxy proxy = Link(false, 2);

      Assert.False(proxy.IsConnected);
      Assert.False(proxy.IsValidForScan);
      Assert.False(Helper.Global.EngineInitialized);
      Assert.False(Helper.Global.SettingsLoaded);
      Assert.False(optionsLoaded);
      Assert.False(Helper.Connectivity.IsUiRunningStatus());
    }
  }
}
