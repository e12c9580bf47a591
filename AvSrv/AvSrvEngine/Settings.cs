using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace AvSrvEngine
{
  /// <summary>The settings file shared by the service and the desktop program: one key=value a line.</summary>
  public class Settings
  {
    private readonly string path;
    private readonly Dictionary<string, string> values = new Dictionary<string, string>();
    private readonly HashSet<string> changed = new HashSet<string>();

    public Settings(string path)
    {
      this.path = path;
    }

    public void Load()
    {
      values.Clear();
      if (!File.Exists(path))
        return;
      foreach (string line in File.ReadAllLines(path))
      {
        int eq = line.IndexOf('=');
        if (eq > 0)
          values[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
      }
    }

    public string Get(string key, string defaultValue)
    {
      return values.TryGetValue(key, out string value) ? value : defaultValue;
    }

    /// <summary>One value of the settings file (SavapiHelper.SettingsPath) as it is now.</summary>
    public static string Read(string key, string defaultValue)
    {
      Settings settings = new Settings(SavapiHelper.SettingsPath);
      settings.Load();
      return settings.Get(key, defaultValue);
    }

    /// <summary>Sets a value; unless deferSave is true the file is written at once.</summary>
    public void Set(string key, object value, bool deferSave)
    {
      values[key] = Convert.ToString(value, CultureInfo.InvariantCulture);
      changed.Add(key);
      if (!deferSave)
        Save();
    }

    /// <summary>Writes the changed keys over the file's present content, so keys the other program wrote meanwhile stay.</summary>
    public void Save()
    {
      Settings current = new Settings(path);
      current.Load();
      foreach (string key in changed)
        current.values[key] = values[key];
      Directory.CreateDirectory(Path.GetDirectoryName(path));
      File.WriteAllLines(path, current.values.Select(v => v.Key + "=" + v.Value));
      changed.Clear();
    }
  }
}
