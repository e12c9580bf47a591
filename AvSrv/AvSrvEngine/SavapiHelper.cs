using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceProcess;
using SavapiNET;

namespace AvSrvEngine
{
  public static class SavapiHelper
  {
    /// <summary>Green: engine initialised and on-access on; red: not.</summary>
    public enum SavapiState
    {
      StateGreen = 0,
      StateRed,
      BootScan,
      SafeMode
    }

    public enum CleanAction
    {
      Nothing,
      Disinfect,
      RenameFile,
      DeleteFile,
      QuarantineFile,
      Ignore
    }

    public static string DisplayName => "Security";

    /// <summary>SECURITY_DATA if set, else CommonApplicationData\Security; created on first use.</summary>
    public static string DataFolder
    {
      get
      {
        string folder = Environment.GetEnvironmentVariable("SECURITY_DATA");
        if (string.IsNullOrEmpty(folder))
          folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Security");
        Directory.CreateDirectory(folder);
        return folder;
      }
    }

    public static string SettingsPath => Path.Combine(DataFolder, "settings.txt");

    /// <summary>The folder of the program's own libraries (WinOnly5.dll).</summary>
    public static string MotifLibFolder => AppDomain.CurrentDomain.BaseDirectory;

    /// <summary>
    /// The engine's definitions folder: the settings file's DefinitionsFolder, else "definitions" in
    /// the data folder, which both programs share; that one starts with the definitions shipped
    /// beside the program.
    /// </summary>
    public static string DefinitionsFolder
    {
      get
      {
        string folder = Settings.Read(Constants.SETTING_DEFINITIONS_FOLDER, null);
        if (folder != null)
          return folder;
        folder = Path.Combine(DataFolder, "definitions");
        string target = Path.Combine(folder, Savapi.DefinitionsFileName);
        string shipped = Path.Combine(MotifLibFolder, "definitions", Savapi.DefinitionsFileName);
        if (!File.Exists(target) && File.Exists(shipped))
        {
          Directory.CreateDirectory(folder);
          File.Copy(shipped, target);
        }
        return folder;
      }
    }

    /// <summary>The licence file the service's start arguments name, relative to the service's folder; null or empty when none.</summary>
    public static string LicenceFile { get; set; }

    /// <summary>The engine licence, as the licence server issued it: LicenceFile, else licence.key in the data folder.</summary>
    internal static string LicencePath => string.IsNullOrEmpty(LicenceFile) ? Path.Combine(DataFolder, "licence.key") : Path.Combine(MotifLibFolder, LicenceFile);

    /// <summary>The installed driver services; empty where the platform cannot list them.</summary>
    public static List<ServiceController> EnumAllDriverServices()
    {
      try
      {
        return ServiceController.GetDevices().ToList();
      }
      catch (Exception)
      {
        return new List<ServiceController>();
      }
    }
  }
}
