using AV.Screens;
using AvSrvEngine;
using Helper;
using Microsoft.Win32.TaskScheduler;
using SavapiNET;
using Setup;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Principal;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Application = System.Windows.Forms.Application;

namespace AV
{
  internal static partial class Program
  {
    #region Static Fields

    private static TrayNotifier _trayNotifier;

    public static CancellationTokenSource cancelSource;

    public static CancellationToken cancelToken;

    #endregion

    [DllImport("kernel32.dll", SetLastError = true)]
    public static extern bool Wow64DisableWow64FsRedirection(ref IntPtr oldValue);

    #region Static Properties

    private static readonly string TempArgsFile = Path.Combine(Helper.Helper.AppData, @"OpenArgs.tmp");

    #endregion

    #region Methods

    [STAThread]
    private static void Main(string[] args)
    {
        var argsHolder = new ArgsHolder { Arguments = args };
        if (args.Length > 0 && string.Compare(args[0], StringTable.GetString(600595668), StringComparison.OrdinalIgnoreCase) == 0)
        {
            foreach (var process in Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName))
            {
                if (process.Id != Process.GetCurrentProcess().Id)
                {
                    var eventWait = StringTable.GetString(600595492) + process.Id;
                    var waitHandle = new EventWaitHandle(false, EventResetMode.ManualReset, eventWait);
                    waitHandle.Set();
                    if (!process.WaitForExit(88888))
                    {
                        return;
                    }
                }
            }
            return;
        }
        Logger.OpenLog();
        if (args.Length > 0 && args.Contains(StringTable.GetString(600595514)))
        {
            var time = DateTime.Now;
            var stopped = ServiceTool.IsServiceStopped(ServiceTool.AvSrvServiceName);
            Logger.AppendLine("The AvService execution result: " + stopped, string.Empty);
            while (!stopped && Helper.Helper.TimeoutNotExpired(time, 20))
            {
                Thread.Sleep(1111);
                stopped = ServiceTool.IsServiceStopped(ServiceTool.AvSrvServiceName);
                Logger.AppendLine("The AvService execution result: " + stopped, string.Empty);
            }
        }
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        AppDomain.CurrentDomain.UnhandledException += ApplicationOnUnhandledException;
        System.Windows.Forms.Application.ThreadException += ApplicationOnThreadException;

        Logger.AppendLine(LabelSetup.LabelName + " started. Version: " + Helper.Helper.ApplicationVersion, string.Empty);
        DisableFileSystemRedirection();
        foreach (var tempArg in args)
        {
            Logger.AppendLine(" ", tempArg);
        } 
        Logger.AppendLine("The temporary files exist: " + File.Exists(TempArgsFile));

        if (Permissions.IsUserAdministrator)
        {
          DeleteTempArgsFile();
        }
        else
        {
          if (File.Exists(TempArgsFile))
          {
            var creationTime = File.GetCreationTime(TempArgsFile);
            if (DateTime.Now.Subtract(creationTime).TotalMinutes > 2.5)
            {
              DeleteTempArgsFile();
            }
          }
        }

        if (File.Exists(TempArgsFile))
        {
            return;
        }
        var isAdmin = Permissions.IsUserAdministrator;
        Logger.AppendLine("The User is an administrator: " + isAdmin);

        if (!isAdmin)
        {
            var ts = new TaskService();
            try
            {
                Microsoft.Win32.TaskScheduler.Task task = null;
                try
                {
                    task = ts.GetTask(ScheduledTasks.SkipUac);
                }
                catch (Exception ex)
                {
                    Logger.AppendLine("Uac Task Not Found!", ex.StackTrace);
                }
                try
                {
                    File.WriteAllText(TempArgsFile, string.Join(" ", args));
                }
                catch (Exception ex)
                {
                    Logger.AppendLine("Can't read ", ex.StackTrace);
                }
                if (task != null)
                {
                    task.Run();
                }
                else
                {
                    try
                    {
                        using (var me = Process.GetCurrentProcess())
                        {
                            var priority = me.BasePriority;
                            if (priority <= 8)
                            {
                                me.PriorityClass = ProcessPriorityClass.High;
                            }

                            Logger.AppendLine("Process priority: " + priority, string.Empty);
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.AppendLine("Process priority error", ex.StackTrace);
                    }
                    try
                    {
                        if (!ServiceTool.RunTaskTools(StringTable.GetString(600595772)))
                        {
                            Logger.AppendLine("Not Installed Release.exe", string.Empty);
                        }
                        return;
                    }
                    catch (Exception e)
                    {
                        ContextLog.Write(e.StackTrace);
                        return;
                    }
                  
                }
                return;
            }
            finally
            {
                ts.Dispose();
            }
        }
        AppStartup.BackUpOrRestore();
        try
        {
            DefinitionsServers.GetDefinitionsServers();
        }
        catch (Exception ex)
        {
            Logger.AppendLine("GetDefinitionsServers", ex.StackTrace);
        }
        var minutesToWait = CheckRebootDelay();
        if (minutesToWait > -1)
        {
            Logger.AppendLine("Reboot detected. Delay set for "+ minutesToWait +" minutes.", string.Empty);
            Helper.Helper.DeleteDelayFromRegistry();
            var timeRestartDelay = DateTime.Now;
            while (DateTime.Now.Subtract(timeRestartDelay).TotalSeconds <= 60 * minutesToWait)
            {
                Thread.Sleep(100);
            }
        }
        else
        {
            Logger.AppendLine("Reboot not detected");
        }
        if (args.Contains(StringTable.GetString(600596204)))
        {
            Logger.AppendLine("GetUid started", string.Empty);
            Helper.Helper.DownloadAndInstallNewLicense(false);
            Logger.AppendLine("GetUid finished", string.Empty);
            if (!args.Contains(StringTable.GetString(600596016)))
            {
                StartBackgroundTask();
            }
            Logger.AppendLine("CheckIfBreak", string.Empty);
            var driverServices = AvSrvEngine.SavapiHelper.EnumAllDriverServices();
            var driverExists = false;
            if (driverServices.Count > 0)
            {
                // One flag per required driver: sysmon, hipsdrv, avflt.
                var driversFound = new List<bool> { false, false, false };
                foreach (var driver in driverServices)
                {
                    bool isSysmon = driver.ServiceName.Contains("sysmon");
                    bool isHipsdrv = driver.ServiceName.Contains("hipsdrv");
                    bool isAvflt = driver.ServiceName.Contains("avflt");
                    if (isSysmon)
                    {
                        driversFound[0] = true;
                    }
                    if (isHipsdrv)
                    {
                        driversFound[1] = true;
                    }
                    if (isAvflt)
                    {
                        driversFound[2] = true;
                    }
                    Logger.AppendLine("Service: " + driver.ServiceName + " status:" + driver.Status.ToString(), string.Empty);
                }
                driverExists = driversFound.All(found => found);
            }
            var folder = SavapiHelper.MotifLibFolder;
            var regpath = File.Exists(Path.Combine(folder, "WinOnly5.dll"));
            Logger.AppendLine("driverExists:" + driverExists + " regpath:" + regpath);
            if (!driverExists & regpath)
            {
                Logger.AppendLine("InstallDrivers", string.Empty);
                AvServiceEng.InstallDriver(Path.Combine(folder, "WinOnly5.dll"), "InstallAvfltDrv");
            }
            Logger.AppendLine("UpdateEngine", string.Empty);
            AvServiceEng.InstallDriver(Path.Combine(folder, "WinOnly5.dll"), "UnInstallFinal");
        }
        else
        {
            var update = new Updater();
            update.UpdateFinished += (sender, e) => Logger.AppendLine(StringTable.GetString(600595639) + Helper.Global.LicenseExpired, string.Empty);
            update.ErrorExpired += Helper.Helper.LicenseErrorExpired;
            update.CheckLicense();
        }

        if (args.Contains(StringTable.GetString(600596204)))
        {
            _trayNotifier = new TrayNotifier();
            _trayNotifier.ShowNotification();
        }
        Logger.AppendLine(StringTable.GetString(600596262) + Helper.Helper.OsVersionString, string.Empty);
        Logger.AppendLine("The Application was run with argument: " + (args != null && args.Length > 0 ? string.Join(" ", args) : "none"), string.Empty);
        Logger.AppendLine("The User is an administrator: " + Permissions.IsUserAdministrator.ToString(), string.Empty);
        var startTime = DateTime.Now;

        var filename = Path.Combine(Helper.Helper.AppData, @"CrashFixed");
        var crashFixedFileExists = File.Exists(filename);
        while (File.Exists(filename))
        {
            if ((DateTime.Now - startTime).TotalSeconds >= 20)
            {
                break;
            }
            try
            {
                File.Delete(filename);
            }
            catch (Exception)
            {
                Thread.Sleep(100);
            }
        }
        if (crashFixedFileExists)
        {
            using (Mutex m = new Mutex(false, LabelSetup.LabelNameNoSpace))
            {
                try
                {
                    m.WaitOne(5000, true);
                }
                catch (AbandonedMutexException)
                {
                    Logger.AppendLine("Exception (AbandonedMutex) in Main", "wait msg");
                }
            }
        }

        if (args != null && args.Contains(StringTable.GetString(600596315)))
        {
            UpdateFile(args);
        }
        else
        {
        using (Mutex m = new Mutex(false, LabelSetup.LabelNameNoSpace))
        {
            if (!m.WaitOne(0, false))
            {
              Logger.AppendLine("Win32_Process.Terminating Renewed", string.Empty);
                    if (args != null && args.Contains("-BuyButtonClick"))
                    {
                      for (var i = 0; i < args.Length; i++)
                      {
                        if (string.Equals(args[i], "-BuyButtonClick", StringComparison.InvariantCultureIgnoreCase))
                        {
                          Logger.AppendLine(string.Format("(Program 184) buyButtonClicked: {0} {1} {2}", args[i], args[i + 1], args[i + 2]), string.Empty);
                          Notifier.SendCommand(string.Format("Items marked with * are included\r\n when you buy {0}, {1}", args[i + 1], args[i + 2]), false);
                          return;
                        }
                      }
                    }
                    if (args != null && args.Contains(StringTable.GetString(600594650)))
              {
                Logger.AppendLine(string.Format("buyButtonClicked: {0}", args[0]), string.Empty);

                Notifier.SendCommand(StringTable.GetString(600594437), false);
                return;
              }
              if (args.Contains(StringTable.GetString(600594453)))
              {
                var msg = string.Empty;
                foreach (var arg in args)
                {
                  if (string.Equals(arg, "-OpenWizard", StringComparison.InvariantCultureIgnoreCase))
                  {
                            Logger.AppendLine(string.Format("OpenWizard: {0}", arg), string.Empty);
                            msg = StringTable.GetString(600594501);
                    break;
                  }

                  if (string.Equals(arg, StringTable.GetString(600594517), StringComparison.InvariantCultureIgnoreCase))
                  {
                    Logger.AppendLine(string.Format("OpenWizard: {0}", arg), string.Empty);
                    msg = StringTable.GetString(600594855);
                    break;
                  }

                  if (string.Equals(arg, StringTable.GetString(600594866), StringComparison.InvariantCultureIgnoreCase))
                  {
                    Logger.AppendLine(string.Format("OpenWizard: {0}", arg), string.Empty);
                    msg = StringTable.GetString(600594876);
                    break;
                  }

                  if (string.Equals(arg, StringTable.GetString(600594828), StringComparison.InvariantCultureIgnoreCase))
                  {
                    Logger.AppendLine(string.Format("OpenWizard: {0}", arg), string.Empty);
                    msg = StringTable.GetString(600594847);
                    break;
                  }

                  if (string.Equals(arg, StringTable.GetString(600594924), StringComparison.InvariantCultureIgnoreCase))
                  {
                    Logger.AppendLine(string.Format("OpenWizard: {0}", arg), string.Empty);
                    msg = StringTable.GetString(600594937);
                    break;
                  }
                }

                Logger.AppendLine(string.Format(StringTable.GetString(600594888), msg), string.Empty);
                if (!string.IsNullOrWhiteSpace(msg))
                {
                  Notifier.SendCommand(msg, false);
                }
                return;
              }
              Notifier.SendCommand(args.Length == 0 ? StringTable.GetString(600594855) : string.Join(StringTable.GetString(600594733), args), false);
              return;
            }

              Logger.AppendLine($"SecurityPrincipal: {WindowsIdentity.GetCurrent().Name}", "Wait Msg");
              Logger.AppendLine($"SecurityPrincipal: {SystemInformation.UserName}", "Wait Msg");
              Logger.AppendLine($"SecurityPrincipal: {Environment.UserName}", "Wait Msg");
                    Helper.Global.MachineId = UnambiguousTags.GetUid();
                    cancelSource = new CancellationTokenSource();
                    cancelToken = cancelSource.Token;
              var time = DateTime.Now;
              while (Helper.Global.LicenseExpired && Helper.Helper.TimeoutNotExpiredMilliseconds(time, 9999))
              {
                Thread.Sleep(200);
              }
                    Logger.AppendLine("LicenseExpired:" + Helper.Global.LicenseExpired, string.Empty);
                    var startupTask = System.Threading.Tasks.Task.Factory.StartNew(argsHolder.RunStartupTask, cancelToken)
                    .ContinueWith(WaitForServiceAndProxy);
              if (cancelToken.IsCancellationRequested)
              {
                return;
              }
              if (!args.Contains(StringTable.GetString(600595113)) && !args.Contains("-BuyButtonClick") &&
                  !args.Contains(StringTable.GetString(600595129)))
              {
                var thread = new Thread(Startup.ShowWindow) { IsBackground = true };
                thread.Start();
              }
              new UrlOpener.Backoffice(null, true);

              var message = string.Empty;
              Helper.Global.IsRegistered = UrlOpener.Registration.CheckIfRegistered(ref message);
              if (Helper.Global.IsRegistered)
              {
                  Helper.Global.ExpirationDate = UrlOpener.Registration.ExpirationDate();
                }
                else
                    {
                        Helper.Global.FirstRunDate = Helper.Helper.FirstRunDate();
                        Logger.AppendLine($"FirstRunDate: {Helper.Global.FirstRunDate}", "Debug_FirstRun", false);
                        if (Helper.Global.IsFirstRun)
                        {
                            Logger.AppendLine("NewTrialDateIsSet in Main", "Wait Msg");
                            Helper.Helper.AddTrial(DateTime.Now);
                        }
                    }
                    UrlOpener.Reviver.GetReviverConfig();
                    Logger.AppendLine($"IsRegistered: {Helper.Global.IsRegistered}", "Wait Msg");
                    var trialRemainingDays = Helper.Helper.TrialDays();
                var lastRun = Helper.Helper.LastRunTime();
                var licenseExpired = Helper.Global.TrialExpired;

              Logger.AppendLine($"TrialRemainingDays: {trialRemainingDays}", "Wait Msg");
              Logger.AppendLine($"lastRunFile: {lastRun}", "Wait Msg");

                    if (trialRemainingDays == -1 || DateTime.Now < lastRun || lastRun == DateTime.MinValue)
                    {
                        Logger.AppendLine("LastRunWasntSet", "Wait Msg");
                    }
                    else
                    {
                        Helper.Helper.WriteLastRunTime();
                    }

                    Logger.AppendLine($"LicenseExpired: {licenseExpired}", "Wait Msg");
                    Logger.AppendLine("waiting for the Proxy", "Wait Msg");
               
                try
                {
                    var proxyWaitStart = DateTime.Now;
                    // Waits for the proxy while the task that creates it runs, then up to 60 s for it to connect.
                    while ((Helper.Global.Proxy == null && !startupTask.IsCompleted) || (Helper.Global.Proxy != null && !Helper.Global.Proxy.IsConnected && Helper.Helper.TimeoutNotExpired(proxyWaitStart, 60)))
                    {
                      Thread.Sleep(100);
                    }
                    Logger.AppendLine("proxy:", Helper.Global.Proxy.IsConnected + StringTable.GetString(600595354));
                }
                catch (Exception ex)
                {
                    Logger.AppendLine("proxy:", ex.StackTrace, true);
                }

                if (Helper.Global.Proxy != null)
                {
                  Helper.Global.Proxy.SavapiChangedState += Proxy_SavapiChangedState;
                }
                if (_trayNotifier != null)
                    {
                        _trayNotifier.RemoveTrayIcon();
                    }
                    Logger.AppendLine(Helper.Global.EngineInitialized.ToString(), "Proxy.EngineInitialized");
                    bool settingsLoaded = Helper.Global.SettingsLoaded;
                    Logger.AppendLine(settingsLoaded.ToString(), "Proxy.OptionsLoaded");
                var settingsWaitStart = DateTime.Now;
                while (!settingsLoaded && Helper.Helper.TimeoutNotExpired(settingsWaitStart, 66))
                {
                  Thread.Sleep(200);
                  settingsLoaded = Helper.Global.SettingsLoaded;
                }
                Logger.AppendLine(settingsLoaded.ToString(), "Proxy.OptionsLoaded");
                var mainWindow = new MainWindow(args);

              if (!Helper.Global.IsRegistered & licenseExpired)
              {
                mainWindow.GetStatusMonitor().SetProtectionState(false);
              }
                Application.Run(mainWindow);
        }
      }
    }

    private static void UpdateFile(string[] args)
    {
        Updater updater = new Updater();
        updater.ErrorExpired += Helper.Helper.LicenseErrorExpired;
        updater.UpdateFinished += handler_EngineUpdated;
          Logger.AppendLine($"Odpalam update {args[0]}");
          updater.UpdateEngine();
    }

    private static void DisableFileSystemRedirection()
    {
        try
        {
            var oldValue = IntPtr.Zero;
            Wow64DisableWow64FsRedirection(ref oldValue);
        }
        catch (Exception ex)
        {
            Logger.AppendLine(ex.Message, ex.StackTrace, true);
        }
    }

    private static void Proxy_SavapiChangedState(SavapiHelper.SavapiState state)
    {
        Logger.AppendLine("Changed state: " + state.ToString(), string.Empty);
    }

    private static void OnOptionsLoaded()
    {
        Logger.AppendLine("DisableSafebrowseEvent", string.Empty);
    }

    #endregion

    private static void Proxy_EngineMessageReceived(string message)
    {
      if (!string.IsNullOrWhiteSpace(message))
      {
        Logger.AppendLine("ApplyOtherSettingsChanges", string.Empty);
        MessageHook.Post(message);
      }
    }

    private static void WaitForServiceAndProxy(System.Threading.Tasks.Task previousTask)
    {
        var time = DateTime.Now;
        var serviceRunning = ServiceTool.IsServiceRunning(ServiceTool.AvSrvServiceName);
        while (!serviceRunning && Helper.Helper.TimeoutNotExpired(time, 330))
        {
            Thread.Sleep(200);
            serviceRunning = ServiceTool.IsServiceRunning(ServiceTool.AvSrvServiceName);
        }

        time = DateTime.Now;
        var proxyRunning =
      Helper.Global.CreateProxy(Proxy_EngineMessageReceived, OnOptionsLoaded, false);
      while (!proxyRunning && Helper.Helper.TimeoutNotExpired(time, 120))
      {
        Thread.Sleep(100);
        if (cancelToken.IsCancellationRequested)
          break;
        proxyRunning = Helper.Global.CreateProxy(Proxy_EngineMessageReceived, OnOptionsLoaded, false);
      }
      Logger.AppendLine(proxyRunning.ToString(), "Proxy State");
    }

    [HandleProcessCorruptedStateExceptions]
    [SecurityCritical]
    private static void ApplicationOnUnhandledException(object sender, UnhandledExceptionEventArgs e)
    {
      var ex = (Exception)e.ExceptionObject;
      Logger.AppendLine("UnhandledException✅:" + ex, "BugFixed?", true);
      AppStartup.RecordCrash(ex);
      if (!AppStartup.HasBackup())
      {
        Logger.AppendLine("The app crashed without some important files being backuped", "They will be restored with a new clean db");
        AppStartup.ResetSettings();
        return;
      }
      Application.Exit();
    }

    [HandleProcessCorruptedStateExceptions]
    [SecurityCritical]
    private static void ApplicationOnThreadException(object sender, ThreadExceptionEventArgs e)
    {
        Logger.AppendLine("UnhandledException✅:" + e.Exception, "BugFixed?", true);
        AppStartup.RecordCrash(e.Exception);
        if (!AppStartup.HasBackup())
        {
            Logger.AppendLine("The app crashed without some important files being backuped", "They will be restored with a new clean db");
            AppStartup.ResetSettings();
            return;
        }
        Application.Exit();
    }

    public static bool RunElevated(string path)
    {
      using (Process process = new Process())
      {
        var launcherPath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), @"Helper.Update.Launcher.exe");
        if (!File.Exists(launcherPath))
        {
          throw new ArgumentException("File does not exist: " + launcherPath);
        }
        var startInfo = new ProcessStartInfo
        {
          FileName = launcherPath,
          UseShellExecute = true,
          Verb = "runas",
          Arguments = path
        };
        process.StartInfo = startInfo;
        try
        {
          if (process.Start())
          {
            try
            {
              process.PriorityClass = ProcessPriorityClass.High;
            }
            catch { }
            process.WaitForExit(5000);
            return process.ExitCode == 0;
          }
        }
        catch (Exception e)
        {
          Logger.AppendLine("Exception in DbUPdate" + e.StackTrace, string.Empty);
        }
      }
      return false;
    }

    private static void handler_EngineUpdated(object sender, UpdateFinishedEventArgs e)
    {
        Global.UpdateResult = e.UpdateResult;
        Logger.AppendLine("UpdateResult: " + e.UpdateResult.ToString(), string.Empty);
        if (Global.UpdateResult == default(UpdateResult) && !CheckIfNoMoreThanOneArenaProcessIsStarted())
        {
            Notifier.SendCommand(StringTable.GetString(600581523), true);
        }
    }

    private static bool CheckIfNoMoreThanOneArenaProcessIsStarted()
    {
        try
        {
            var allProcesses = Process.GetProcessesByName(LabelSetup.LabelNameNoSpace);
            Logger.AppendLine(allProcesses.Count().ToString(), "NumberOfOpenArenaProccessess");
            if (allProcesses.Count() > 1)
            {
                return false;
            }
        }
        catch (Exception ex)
        {
            Logger.AppendLine(ex.Message, "ErrorOnstart", true);
        }
        return true;
    }

    private static void DeleteTempArgsFile()
    {
        if (File.Exists(TempArgsFile))
        {
            for (int i = 0; i < 4; i++)
            {
                try
                {
                    File.Delete(TempArgsFile);
                }
                catch (Exception ex)
                {
                    Logger.AppendLine("Can't read " + i, ex.StackTrace);
                    Thread.Sleep(200);
                    continue;
                }
                break;
            }
        }
    }

    public static void StartBackgroundTask()
    {
      Scheduler.RunInBackground(StringResources.GetLocalizedString481(), () => Logger.AppendLine(StringTable.GetString(600595682), string.Empty), cancelToken);
    }

    private static int CheckRebootDelay()
    {
        var registryArgs = Helper.Helper.ReadArgsFromRegistry();
        if (registryArgs == null)
        {
            return -1;
        }
        foreach (var entry in registryArgs)
        {

            if (entry.Contains("60AntivirusPro" + "AfterReboot"))
            {
                var parts = entry.Split('+');
                if (parts.Length != 2)
                {
                    return -1;
                }
                if (!int.TryParse(parts[1].Replace("AfterReboot", string.Empty), out var minutes))
                {
                    return -1;
                }
                return minutes;
            }
        }
        return -1;
    }

    private sealed partial class ArgsHolder
    {
      public string[] Arguments;

      /// <summary>
      /// Starts the service (installed for manual start); WaitForServiceAndProxy waits for it.
      /// </summary>
      public void RunStartupTask()
      {
        try
        {
          using (var service = new System.ServiceProcess.ServiceController(ServiceTool.AvSrvServiceName))
          {
            if (service.Status == System.ServiceProcess.ServiceControllerStatus.Stopped)
            {
              service.Start();
            }
          }
        }
        catch (Exception ex)
        {
          Logger.AppendLine("Service start failed: " + ex.Message, ex.StackTrace);
        }
      }
    }
  }

  namespace Properties
  {
    [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
    internal sealed class Settings : ApplicationSettingsBase
    {
      private static Settings defaultInstance = ((Settings)(Synchronized(new Settings())));

      public static Settings Default
      {
        get
        {
          return defaultInstance;
        }
      }
    }
  }
}
