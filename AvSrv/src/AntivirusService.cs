/*
 * Runs the antivirus engine either as a Windows service or, when the session is interactive or the
 * runtime is Mono, as a console process that stops on Enter. Both paths reach AvPostInitialize:
 * under the service controller through a pool task started by OnStart, and in console mode
 * directly from Main. AvPostInitialize picks a licence path from the arguments and connects the UI
 * host. It then makes up to three passes to bring up the engine and on-access scanning, and up to
 * three attempts to connect. A signature or database error during initialization starts an update
 * in ErrorHandlingInitialization, which blocks on the shared _initEvent until the updater reports
 * completion or ten minutes pass. A ProcessWatcher mirrors the update process's state into
 * AvServiceEng.AvUpdateIsRunning, and OnStop disposes the watcher and closes the engine.
 */
using AvSrvEngine;
using AvSrvEngine.Util;
using SavapiNET;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.ServiceProcess;
using System.Threading;
using System.Threading.Tasks;

/// <summary>
/// Antivirus service.
/// </summary>
public sealed class AntivirusService : ServiceBase
{
    /// <summary>
    /// Static so that the crash handler can reach the running instance; it stays null until Main
    /// has built the service.
    /// </summary>
    private static AntivirusService _mainService;

    /// <summary>
    /// Turns off WOW64 file system redirection for the calling thread only, and writes the previous
    /// state into OldValue.
    /// </summary>
    [DllImport("Kernel32.DLL", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern bool Wow64DisableWow64FsRedirection(ref IntPtr OldValue);

    /// <summary>
    /// New AV service.
    /// </summary>
    private AvServiceEng New_AvService;

    /// <summary>
    /// Holds the watcher over the update process; its events update the engine's static
    /// update-running flag.
    /// </summary>
    private readonly ProcessWatcher _processWatcher;

    /// <summary>
    /// Created by AvPostInitialize and replaced on each update pass; the updater's UpdateFinished
    /// handler sets it to end the wait.
    /// </summary>
    private ManualResetEvent _initEvent;

    /// <summary>
    /// Holds the licence-error flag only while OnErrorExpired runs the licence download, and is
    /// false again once that call returns.
    /// </summary>
    private bool _tryDownloadLicence;

    /// <summary>
    /// Disposed in Dispose(bool) when it is not null.
    /// </summary>
    private IContainer components;

    /// <summary>
    /// Constructor.
    /// </summary>
    private AntivirusService()
    {
        InitializeComponent();
        try
        {
            // A failure here is logged and leaves _processWatcher null; OnStop then throws on
            // Dispose, but that exception is caught and logged.
            this._processWatcher = new ProcessWatcher(Constants.AV_UPDATE_PROCESS, Constants.PROGRAM_NAME_UPDATE);
            // Start, reinstance and multiple-instance events set the engine flag to true, and a
            // stop event sets it to false.
            this._processWatcher.ProcessChangedEvent += this._processWatcher_ProcessChangedEvent;
        }
        catch (Exception ex)
        {
            AvServiceEng.Log.Write("Process watcher failed: " + ex, false);
        }
    }

    /// <summary>
    /// The main entry point for the process.
    /// </summary>
    [HandleProcessCorruptedStateExceptions, SecurityCritical]
    public static void Main(string[] args)
    {
        try
        {
            // Registered before the service object exists, so a crash during construction is
            // logged too; the handler copes with a null _mainService.
            AppDomain.CurrentDomain.UnhandledException += OnProcessCrash;
            // These flags tell the service controller which control requests it may send to this
            // service.
            _mainService = new AntivirusService
            {
                CanPauseAndContinue = true,
                CanHandleSessionChangeEvent = true,
                CanHandlePowerEvent = true,
                CanStop = true,
                CanShutdown = true
            };
            // Applies to the thread that called Main only; OnStart turns it off again on the pool
            // thread that runs initialization.
            DisableServiceSystemRedirection();

            // Mono reports UserInteractive as false in a console too (it runs services only through
            // mono-service), so a start under Mono takes the console path.
            if (Environment.UserInteractive || Type.GetType("Mono.Runtime") != null)
            {
                AvServiceEng.Log.Write("Starting in User Interactive mode", false);
                // Command-line arguments are dropped in console mode, so licence detection sees a
                // single empty argument.
                args = new[] { string.Empty };
                // Runs synchronously on the Main thread, so the Enter prompt appears only after
                // all initialization and connect attempts have finished.
                _mainService.AvPostInitialize(args);

                AvServiceEng.Log.Write("Stop the service by pressing Enter", false);
                // Keys other than Enter are read and ignored.
                while (true)
                {
                    // Under Mono ReadKey does not see Enter when input or output is redirected, so a
                    // line (up to Enter) is read instead.
                    if (Console.IsInputRedirected || Console.IsOutputRedirected)
                    {
                        Console.ReadLine();
                        break;
                    }
                    ConsoleKeyInfo key = Console.ReadKey(true);
                    if (key.Key == ConsoleKey.Enter)
                    {
                        break;
                    }
                }

                // No service controller is involved in console mode, so OnStop is called directly
                // to release the watcher and the engine.
                _mainService.OnStop();
            }
            else
            {
                // Blocks until the service stops; the service controller calls OnStart and OnStop
                // during that time.
                Run(_mainService);
            }
        }
        catch (Exception e)
        {
            // Only the message is logged, and Main then returns, which ends the process.
            AvServiceEng.Log.Write($"Catch exception {e.Message}", false);
        }
    }

    /// <summary>
    /// Event when the current service domain has unhandled exceptions.
    /// </summary>
    [SecurityCritical]
    [HandleProcessCorruptedStateExceptions]
    private static void OnProcessCrash(object sender, UnhandledExceptionEventArgs args)
    {
        Exception ex = (Exception)args.ExceptionObject;
        AvServiceEng.Log.Write($"OnProcessCrash: {ex}", false);

        // Unsubscribed before stopping, so this handler runs at most once.
        AppDomain.CurrentDomain.UnhandledException -= OnProcessCrash;
        // The null check covers a crash that happens before Main has assigned the instance.
        _mainService?.OnStop();
    }

    /// <summary>
    /// When implemented in a derived class, executes when a Start command is sent to the service by the Service Control Manager (SCM) or when the operating system starts (for a service that starts automatically). Specifies actions to take when the service starts.
    /// </summary>
    /// <param name="args">Data passed by the start command.</param>
    protected override void OnStart(string[] args)
    {
        // OnStart returns at once, so the service controller sees the service as started while the
        // engine is still initializing. The retries and a possible ten-minute update wait run on a
        // pool thread.
        Task.Factory.StartNew(() =>
        {
            // Redirection is a per-thread setting, so it has to be turned off again on this pool
            // thread.
            DisableServiceSystemRedirection();
            this.AvPostInitialize(args);
        });
    }

    private void AvPostInitialize(string[] args)
    {
        // Empty when no licence marker is present or when no argument names a known tool.
        string InitializationPath = DetectLicenceFile(args);
        // Stored in the static SavapiHelper.LicenceFile before the engine object is created and
        // initialized.
        SavapiHelper.LicenceFile = InitializationPath;

        // i is the attempt limit and cnt is the attempt counter; both are reset and reused by the
        // connect loop below.
        int i = 3, cnt = 0;
        this.New_AvService = new AvServiceEng();
        bool isInitialized = false;
        _initEvent = new ManualResetEvent(false);

        // The UI host connection result is only logged; a failure here does not stop engine
        // initialization.
        isInitialized = RunUiProcess();
        AvServiceEng.Log.Write("isInitialized= " + isInitialized.ToString(), false);

        // Makes up to three passes with a one-second sleep after each pass that fails. For
        // example, a corrupt database on pass 1 runs an update, and pass 2 then retries
        // initialization.
        while (cnt < i)
        {
            try
            {
                try
                {
                    // The engine is initialized only while at least one of the two flags is still
                    // false.
                    if (!Savapi.IsInitialized || !Savapi.IsOnAccessInitialized)
                    {
                        this.New_AvService.InitializeEngine(false);
                    }
                    // The flags are checked again after the call; if either is still false, the
                    // pass counts as failed even though nothing was thrown.
                    if (Savapi.IsInitialized && Savapi.IsOnAccessInitialized)
                    {
                        break;
                    }
                }
                catch (SavapiException ex)
                {

                    #region Initialization Error

                    try
                    {
                        // Any failure while uninitializing is ignored, so error handling still
                        // runs.
                        Savapi.Uninitialize();
                    }
                    catch (Exception)
                    {
                    }

                    AvServiceEng.Log.Write("SavapiException.Code = " + ex.Message, false);
                    // i and cnt are used only to log the remaining attempts; error codes outside
                    // the update set are rethrown to the outer catch.
                    ErrorHandlingInitialization(ex, i, cnt);

                    #endregion Initialization Error
                }
                catch (Exception ex)
                {

                    #region General Error

                    AvServiceEng.Log.Write("General Error  =" + ex, false);
                    // Rethrown to the outer catch, which logs the error again and uninitializes
                    // the engine.
                    throw;

                    #endregion General Error
                }
            }
            catch (Exception ex)
            {
                // Handles rethrown general errors and SavapiExceptions that the update path does
                // not cover; the loop moves on to the next pass instead of stopping.
                AvServiceEng.Log.Write("Exception in service Initialization process  = " + ex, false);
                try
                {
                    Savapi.Uninitialize();
                }
                catch (Exception) { }

            }

            cnt++;
            Thread.Sleep(1000);
        }

        //Connect
        i = 3;
        cnt = 0;
        bool isConnected = false;
        // Connect attempts have no delay between them. An exception is logged and the next attempt
        // follows.
        for (; cnt < i; cnt++)
        {
            try
            {
                // Each attempt passes the detected licence path, and the loop stops at the first
                // true result.
                isConnected = New_AvService.Connect(InitializationPath);
                if (isConnected)
                    break;
            }
            catch (Exception connectException)
            {
                AvServiceEng.Log.Write("Exception in service connecting process  = " + connectException, false);
            }
        }

        // The result is only logged; a failed connection does not stop the service.
        AvServiceEng.Log.Write($"Service. isConnected= {isConnected}", false);

    }

    /// <summary>
    /// Returns a fixed tool path only when args contains LICENCE_CAP as an exact, case-sensitive
    /// element and some argument matches a tool name, ignoring case. Otherwise, including on null
    /// args or an exception, it returns an empty string.
    /// </summary>
    private static string DetectLicenceFile(string[] args)
    {
        try
        {
            if (args == null)
                return string.Empty;

            if (args.Length != 0 && args.Contains(Constants.LICENCE_CAP))
            {
                string initializationPath = string.Empty;
                // Find the inidcator if 32bit, 64, or RMM
                foreach (string s in args)
                {
                    // The first argument, in argument order, that matches any of the five names
                    // decides the path.
                    if (string.Equals(s, Constants.SMARTTOOL_NAME_X86, StringComparison.InvariantCultureIgnoreCase))
                    {
                        AvServiceEng.Log.Write($"Licence detected: {s}", false);
                        initializationPath = Constants.SMARTTOOL_PATH_X86;
                        break;
                    }
                    else if (string.Equals(s, Constants.SMARTTOOL_NAME_X64, StringComparison.InvariantCultureIgnoreCase))
                    {
                        AvServiceEng.Log.Write($"Licence detected: {s}", false);
                        initializationPath = Constants.SMARTTOOL_PATH_X64;
                        break;
                    }
                    else if (string.Equals(s, Constants.SMARTTOOL_NAME_RMM, StringComparison.InvariantCultureIgnoreCase))
                    {
                        AvServiceEng.Log.Write($"Licence detected: {s}", false);
                        initializationPath = Constants.SMARTTOOL_PATH_RMM;
                        break;
                    }
                    else if (string.Equals(s, Constants.SMARTTOOL_NAME_ARM, StringComparison.InvariantCultureIgnoreCase))
                    {
                        AvServiceEng.Log.Write($"Licence detected: {s}", false);
                        initializationPath = Constants.SMARTTOOL_PATH_ARM;
                        break;
                    }
                    else if (string.Equals(s, Constants.SMARTTOOL_NAME_ARM64, StringComparison.InvariantCultureIgnoreCase))
                    {
                        AvServiceEng.Log.Write($"Licence detected: {s}", false);
                        initializationPath = Constants.SMARTTOOL_PATH_ARM64;
                        break;
                    }
                }

                AvServiceEng.Log.Write($"InitializationPath : {initializationPath}", false);

                // A blank path counts as no match and falls through to the empty result.
                if (!string.IsNullOrWhiteSpace(initializationPath))
                    return initializationPath;
            }
        }
        catch (Exception ex)
        {
            // Only the stack trace is logged, not the exception message.
            AvServiceEng.Log.Write(ex.StackTrace, false);
        }

        return string.Empty;
    }

    /// <summary>
    /// For signature or database errors, waits until no update process is running, then starts its
    /// own update and waits for it to finish. It returns whatever the update result is, and the
    /// caller's next pass retries initialization; any other error code is rethrown.
    /// </summary>
    private void ErrorHandlingInitialization(SavapiException ex, int i, int cnt)
    {
        if (ex.Code == Status.E_INVALID_SIGNATURE ||
            ex.Code == Status.E_CORRUPT_DB ||
            ex.Code == Status.E_DB_CANNOT_BE_READ)
        {
            AvServiceEng.Log.Write($"Error catched SavapiException, Code = {ex.Code}  err interval {(i - cnt)}", false);
            // The loop below polls every two seconds and exits only once no process with that name
            // is found.
            var _updateIsRunning = IsProcessRunning(Constants.PROGRAM_NAME_UPDATE);
            AvServiceEng.Log.Write("Check if update is running", false);
            while (_updateIsRunning)
            {
                _updateIsRunning = IsProcessRunning(Constants.PROGRAM_NAME_UPDATE);
                Thread.Sleep(2000);
            }
            // Replaces the event of the pass before, which is closed first.
            _initEvent.Dispose();
            _initEvent = new ManualResetEvent(false);

            // A new updater is created for each pass; its expiry event triggers a licence download
            // through OnErrorExpired.
            var updater = new Updater();
            updater.ErrorExpired += this.OnErrorExpired;

            // Stays UR_FAILED if UpdateFinished is not raised before the wait ends.
            UpdateResult _updateResult = UpdateResult.UR_FAILED;

            // Attached before UpdateEngine runs, which raises UpdateFinished before it returns.
            updater.UpdateFinished += (o, e) =>
            {
                _updateResult = e.UpdateResult;
                SaveLastUpdated();
                AvServiceEng.Log.Write("UpdateFinished with result = " + _updateResult.ToString(), false);
                // The closed-handle check keeps the handler from setting an event that has already
                // been disposed.
                if (_initEvent != null && !_initEvent.SafeWaitHandle.IsClosed)
                {
                    _initEvent.Set();
                }
            };
            AvServiceEng.Log.Write("Trying to run update...", false);
            updater.UpdateEngine();

            AvServiceEng.Log.Write("Waiting while update finished", false);
            // 600000 ms is ten minutes. The return value is ignored, so a timeout and a signal
            // continue in the same way.
            _initEvent.WaitOne(600000);
            AvServiceEng.Log.Write("Interrupting waiting while updating!, update result = " + _updateResult.ToString(), false);
        }
        else
        {
            AvServiceEng.Log.Write("Error catched Immidiately SavapiException", false);
            // Leaves the update path; the caller's outer catch logs the error, and the pass counts
            // as one attempt.
            throw ex;
        }
    }

    private void OnErrorExpired(bool licenceError)
    {
        _tryDownloadLicence = licenceError;
        AvServiceEng.Log.Write($"OnErrorExpired, licence error = {licenceError}", false);
        AvServiceEng.DownloadNewLicense();
        _tryDownloadLicence = false;
    }

    /// <summary>
    /// Event types other than the four listed leave the flag unchanged, and any exception is
    /// ignored.
    /// </summary>
    private void _processWatcher_ProcessChangedEvent(string processName, string processId, ProcessWatcher.InstanceEvent type)
    {
        try
        {
            switch (type)
            {
                case ProcessWatcher.InstanceEvent.ProcReinstanced:
                case ProcessWatcher.InstanceEvent.ProcStarted:
                case ProcessWatcher.InstanceEvent.ProcWithMultipleInstances:
                    AvServiceEng.AvUpdateIsRunning = true;
                    break;
                case ProcessWatcher.InstanceEvent.ProcStopped:
                    AvServiceEng.AvUpdateIsRunning = false;
                    break;
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Returns true when at least one process with this name exists. If the query fails, it logs
    /// the error and returns false, which ends the wait loop in ErrorHandlingInitialization.
    /// </summary>
    internal static bool IsProcessRunning(string process)
    {
        Process[] localByName = null;
        try
        {
            localByName = Process.GetProcessesByName(process);
        }
        catch (Exception ex)
        {
            AvServiceEng.Log.Write("EXCEPTION in the IsProcessRunning: " + ex.StackTrace, true);
            return false;
        }


        if (localByName.Length == 0)
            return false;
        else
            return true;
    }

    /// <summary>
    /// Loads the settings file from SavapiHelper.SettingsPath and records the current time; any
    /// failure is ignored.
    /// </summary>
    private static void SaveLastUpdated()
    {
        try
        {
            Settings settings = new Settings(SavapiHelper.SettingsPath);
            settings.Load();
            // Stored as DateTime.ToBinary, which keeps the local-time kind. No Save call is made
            // here: Set with false writes the file at once.
            settings.Set(Constants.SETTING_LAST_TIME_UPDATED, DateTime.Now.ToBinary(), false);
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Makes up to three ConnectHost attempts with no delay between them and stops at the first
    /// success; an exception is logged and counts as an attempt.
    /// </summary>
    private bool RunUiProcess()
    {
        bool successful = false;

        for (int i = 0; i < 3; i++)
        {
            try
            {
                successful = this.New_AvService.ConnectHost();
                if (successful)
                    break;
            }
            catch (Exception ex)
            {
                AvServiceEng.Log.Write("Catch => AvSrvUi process has exited, retrying... : " + ex.StackTrace, false);
            }
        }
        return successful;
    }

    /// <summary>
    /// The native return value is ignored; exceptions, such as the DLL or entry point not being
    /// found, are logged.
    /// </summary>
    private static void DisableServiceSystemRedirection()
    {
        try
        {
            IntPtr oldValue = default(IntPtr);
            Wow64DisableWow64FsRedirection(ref oldValue);
        }
        catch (Exception ex)
        {
            AvServiceEng.Log.Write(ex.StackTrace, false);
        }
    }

    /// <summary>
    /// Reached from the service controller, from the console path in Main and from the crash
    /// handler. It disposes the watcher first, then closes the engine.
    /// </summary>
    protected override void OnStop()
    {
        AvServiceEng.Log.Write("Service onstop", false);
        try
        {
            this._processWatcher.Dispose();
        }
        catch (Exception ex)
        {
            AvServiceEng.Log.Write("Service onstop exception: " + ex.StackTrace, false);
        }
        // The engine is null when a stop arrives before AvPostInitialize has created it.
        New_AvService?.Close();
    }

    protected override void OnSessionChange(SessionChangeDescription changeDescription)
    {
        // A user logoff stops the whole service.
        if (changeDescription.Reason == SessionChangeReason.SessionLogoff)
        {
            Stop();
        }
        base.OnSessionChange(changeDescription);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Sets only the runtime service name; the installer registers the service under this name plus
    /// a suffix.
    /// </summary>
    private void InitializeComponent()
    {
        ServiceName = Constants.SERVICE_NAME;
    }
}
