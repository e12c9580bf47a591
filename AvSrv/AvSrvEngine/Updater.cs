using System;
using System.IO;
using System.Linq;
using SavapiNET;

namespace AvSrvEngine
{
  public class UpdateFinishedEventArgs : EventArgs
  {
    public UpdateFinishedEventArgs(UpdateResult updateResult)
    {
      UpdateResult = updateResult;
    }

    public UpdateResult UpdateResult { get; }
  }

  /// <summary>
  /// Updates the engine's definitions from the update source folder named in the settings file.
  /// Runs synchronously: UpdateFinished is raised before UpdateEngine returns.
  /// </summary>
  public class Updater
  {
    /// <summary>Raised after an update; true when new definitions were copied, which the service must load.</summary>
    public static event Action<bool> UpdateResultNotifyServiceEvent;

    /// <summary>Raised with true when there is no engine licence, so a new one should be downloaded.</summary>
    public event Action<bool> ErrorExpired;

    public event EventHandler<UpdateFinishedEventArgs> UpdateFinished;

    /// <summary>Copies a changed definitions file in; stores the result (and, unless failed, the time) in the settings file.</summary>
    public void UpdateEngine()
    {
      CheckLicenceFile();
      UpdateResult result = UpdateResult.UR_FAILED;
      Settings settings = new Settings(SavapiHelper.SettingsPath);
      try
      {
        settings.Load();
        byte[] data = File.ReadAllBytes(Path.Combine(settings.Get(Constants.SETTING_UPDATE_SOURCE, null), Savapi.DefinitionsFileName));
        string target = Path.Combine(SavapiHelper.DefinitionsFolder, Savapi.DefinitionsFileName);
        if (File.Exists(target) && data.SequenceEqual(File.ReadAllBytes(target)))
        {
          result = UpdateResult.DefinitionsUpdated;
        }
        else
        {
          Directory.CreateDirectory(Path.GetDirectoryName(target));
          File.WriteAllBytes(target, data);
          result = UpdateResult.UpdateSuccessful;
        }
        settings.Set(Constants.SETTING_LAST_TIME_UPDATED, DateTime.Now.ToBinary(), true);
      }
      catch (Exception ex)
      {
        AvServiceEng.Log.Write("Update failed: " + ex.Message, true);
      }
      try
      {
        settings.Set(nameof(SavapiOptions.LastUpdateResult), result, false);
      }
      catch (Exception)
      {
      }
      UpdateResultNotifyServiceEvent?.Invoke(result == UpdateResult.UpdateSuccessful);
      UpdateFinished?.Invoke(this, new UpdateFinishedEventArgs(result));
    }

    /// <summary>Raises ErrorExpired when there is no licence, then UpdateFinished with the outcome.</summary>
    public void CheckLicense()
    {
      bool expired = CheckLicenceFile();
      UpdateFinished?.Invoke(this, new UpdateFinishedEventArgs(expired ? UpdateResult.UR_FAILED : UpdateResult.UpdateSuccessful));
    }

    private bool CheckLicenceFile()
    {
      bool expired = !File.Exists(SavapiHelper.LicencePath);
      if (expired)
        ErrorExpired?.Invoke(true);
      return expired;
    }
  }
}
