using System;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Threading;
using SavapiNET;

namespace AvSrvEngine
{
  /// <summary>
  /// The service's engine: initialises the scan engine from its definitions folder, switches
  /// on-access protection, serves the desktop program through <see cref="EngineHost"/>.
  /// </summary>
  public class AvServiceEng
  {
    public const string DefaultLicenceServer = "http://127.0.0.1:47812/";

    public static readonly LogWriter Log = new LogWriter();

    private EngineHost _host;

    /// <summary>Set while the outside updater process runs; a reload waits for it.</summary>
    public static bool AvUpdateIsRunning { get; set; }

    public event Action<SavapiHelper.SavapiState> StateChanged;

    public bool EngineInitialized => Savapi.IsInitialized && Savapi.IsOnAccessInitialized;

    public SavapiHelper.SavapiState State => EngineInitialized && Savapi.OnAccessEnabled ? SavapiHelper.SavapiState.StateGreen : SavapiHelper.SavapiState.StateRed;

    public string DefinitionsVersion => Savapi.DefinitionsVersion;

    public bool ConnectHost()
    {
      _host = new EngineHost(this);
      return _host.Open();
    }

    /// <summary>Loads the definitions and the on-access module; reload drops the loaded ones first.</summary>
    public void InitializeEngine(bool reload)
    {
      if (reload)
        Savapi.Uninitialize();
      if (!Savapi.IsInitialized)
        Savapi.Initialize(SavapiHelper.DefinitionsFolder);
      Log.Write("Engine initialized, definitions version " + Savapi.DefinitionsVersion, false);
      if (!Savapi.IsOnAccessInitialized)
        Savapi.InitializeOnAccess();
      Log.Write("On-access initialized", false);
    }

    /// <summary>Applies the options from the settings file and publishes the state; true when the engine is initialised.</summary>
    public bool Connect(string initializationPath)
    {
      Log.Write("Connecting, licence " + SavapiHelper.LicencePath, false);
      SetOptions(SavapiHelper.SettingsPath);
      return EngineInitialized;
    }

    public void SetApEnable(bool enable)
    {
      Savapi.OnAccessEnabled = enable;
      Log.Write("On-access enabled = " + enable, false);
      StateChanged?.Invoke(State);
    }

    /// <summary>Re-reads the options from the settings file at path.</summary>
    public void SetOptions(string path)
    {
      Settings settings = new Settings(path);
      settings.Load();
      SetApEnable(!bool.TryParse(settings.Get(nameof(SavapiOptions.ApEnabled), null), out bool enable) || enable);
    }

    public void ReloadEngine()
    {
      while (AvUpdateIsRunning)
        Thread.Sleep(1000);
      try
      {
        InitializeEngine(true);
      }
      finally
      {
        StateChanged?.Invoke(State);
      }
    }

    /// <summary>Returns the threat's name, or null when the file is clean.</summary>
    public string ScanFile(string path)
    {
      return Savapi.ScanFile(path);
    }

    public void Close()
    {
      _host?.Close();
      Savapi.Uninitialize();
      Log.Write("Engine closed", false);
    }

    /// <summary>Asks the licence server (settings key LicenceServer) for a new licence; keeps the present one when it has none.</summary>
    public static void DownloadNewLicense()
    {
      try
      {
        string answer;
        using (WebClient client = new WebClient())
          answer = client.DownloadString(new Uri(new Uri(Settings.Read(Constants.SETTING_LICENCE_SERVER, DefaultLicenceServer)), "licence"));
        // An empty answer means nothing new.
        if (answer.Length != 0)
        {
          File.WriteAllText(SavapiHelper.LicencePath, answer);
          Log.Write("New licence installed", false);
        }
        else
        {
          Log.Write("No new licence, the present one is kept", false);
        }
      }
      catch (Exception ex)
      {
        Log.Write("Licence download failed, the present licence is kept: " + ex.Message, true);
      }
    }

    [DllImport("kernel32", SetLastError = true, CharSet = CharSet.Unicode)]
    private static extern IntPtr LoadLibrary(string path);

    [DllImport("kernel32", CharSet = CharSet.Ansi)]
    private static extern IntPtr GetProcAddress(IntPtr module, string name);

    [DllImport("kernel32")]
    private static extern bool FreeLibrary(IntPtr module);

    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    private delegate void DriverEntry();

    /// <summary>Calls the export entryName of the driver library at dllPath.</summary>
    public static void InstallDriver(string dllPath, string entryName)
    {
      try
      {
        IntPtr module = LoadLibrary(dllPath);
        if (module == IntPtr.Zero)
        {
          Log.Write($"InstallDriver: cannot load {dllPath}", true);
          return;
        }
        try
        {
          IntPtr entry = GetProcAddress(module, entryName);
          if (entry != IntPtr.Zero)
            Marshal.GetDelegateForFunctionPointer<DriverEntry>(entry)();
          Log.Write($"InstallDriver: {entryName} {(entry != IntPtr.Zero ? "called" : "not found")}", false);
        }
        finally
        {
          FreeLibrary(module);
        }
      }
      catch (Exception ex)
      {
        Log.Write($"InstallDriver {entryName}: {ex.Message}", true);
      }
    }

    /// <summary>The service log in the data folder, echoed to the console (when there is one).</summary>
    public sealed class LogWriter
    {
      public void Write(string message, bool isError)
      {
        string line = $"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} {(isError ? "ERROR " : string.Empty)}{message}";
        lock (this)
        {
          try
          {
            File.AppendAllText(Path.Combine(SavapiHelper.DataFolder, "AvSrv.log"), line + Environment.NewLine);
          }
          catch (Exception)
          {
          }
          // A service has no console: there this goes nowhere.
          Console.WriteLine(line);
        }
      }
    }
  }
}
