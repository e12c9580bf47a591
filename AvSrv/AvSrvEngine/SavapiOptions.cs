using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using SavapiNET;

namespace AvSrvEngine
{
  /// <summary>
  /// The engine options as typed values over the settings file (keys are the property names). A
  /// setter writes the file at once, or at EndUpdate when set between BeginUpdate and EndUpdate.
  /// </summary>
  public class SavapiOptions
  {
    private readonly Settings settings;
    private bool updating;

    public SavapiOptions()
    {
      Path = SavapiHelper.SettingsPath;
      settings = new Settings(Path);
      settings.Load();
    }

    public string Path { get; }

    public bool ApEnabled { get => GetBool(true); set => Put(value); }

    public bool ExpNotification { get => GetBool(true); set => Put(value); }

    /// <summary>Minutes; -1 means never.</summary>
    public int DefinitionsUpdateInterval { get => GetInt(1440); set => Put(value); }

    public bool CheckForUpdatesOnServiceStart { get => GetBool(false); set => Put(value); }

    public bool ExitOnClose { get => GetBool(false); set => Put(value); }

    /// <summary>Stored under the key MainWindow.UpdateStartupRegistration reads from the file (hidden string 600587014).</summary>
    public bool RunAtSystemStartup { get => GetBool(true, "600587014"); set => Put(value, "600587014"); }

    public UpdateResult LastUpdateResult => Enum.TryParse(settings.Get(nameof(LastUpdateResult), null), out UpdateResult result) ? result : default(UpdateResult);

    public bool LastPushUpdateFlag { get => GetBool(false); set => Put(value); }

    /// <summary>
    /// The time of the last update, as the service or an Updater stores it; read from the file each
    /// time, since they write it while this instance is held. DateTime.MinValue when never.
    /// </summary>
    public DateTime UpdateDate
    {
      get
      {
        Settings file = new Settings(Path);
        file.Load();
        return long.TryParse(file.Get(Constants.SETTING_LAST_TIME_UPDATED, null), out long binary) ? DateTime.FromBinary(binary) : DateTime.MinValue;
      }
    }

    public string HistoryDirectory => settings.Get(nameof(HistoryDirectory), System.IO.Path.Combine(SavapiHelper.DataFolder, "History"));

    /// <summary>0 keeps quarantined items forever.</summary>
    public int DaysToKeepQuarantinedItems { get => GetInt(0); set => Put(value); }

    /// <summary>0 deletes the history completely.</summary>
    public int DaysToKeepHistoryItems { get => GetInt(30); set => Put(value); }

    public void BeginUpdate()
    {
      updating = true;
    }

    public void EndUpdate()
    {
      updating = false;
      settings.Save();
    }

    private bool GetBool(bool defaultValue, [CallerMemberName] string key = null)
    {
      return bool.TryParse(settings.Get(key, null), out bool value) ? value : defaultValue;
    }

    private int GetInt(int defaultValue, [CallerMemberName] string key = null)
    {
      return int.TryParse(settings.Get(key, null), NumberStyles.Integer, CultureInfo.InvariantCulture, out int value) ? value : defaultValue;
    }

    private void Put(object value, [CallerMemberName] string key = null)
    {
      settings.Set(key, value, updating);
    }
  }
}
