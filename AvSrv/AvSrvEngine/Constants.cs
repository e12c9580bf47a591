/*
 * Holds the names that the service, the updater and the settings file share: the service name, the
 * updater's process name, the licence start argument, per-platform smart-tool names and licence
 * key paths, and the settings file keys.
 */
namespace AvSrvEngine
{
  public static class Constants
  {
    public const string SERVICE_NAME = "AvSrv";
    /// <summary>
    /// nameof makes the value the identifier itself, "SERVICE_DESCRIPTION".
    /// </summary>
    public const string SERVICE_DESCRIPTION = nameof(SERVICE_DESCRIPTION);

    /// <summary>The outside updater's executable; PROGRAM_NAME_UPDATE is the same name without extension.</summary>
    public const string AV_UPDATE_PROCESS = "AvUpdate.exe";
    public const string PROGRAM_NAME_UPDATE = "AvUpdate";

    /// <summary>Start argument that says a licence tool name follows among the arguments.</summary>
    public const string LICENCE_CAP = "/licence";
    /// <summary>
    /// Each SMARTTOOL_NAME_ pairs with the SMARTTOOL_PATH_ of the same suffix; the paths are
    /// relative and use forward slashes.
    /// </summary>
    public const string SMARTTOOL_NAME_X86 = "smarttool_x86";
    public const string SMARTTOOL_NAME_X64 = "smarttool_x64";
    public const string SMARTTOOL_NAME_RMM = "smarttool_rmm";
    public const string SMARTTOOL_NAME_ARM = "smarttool_arm";
    public const string SMARTTOOL_NAME_ARM64 = "smarttool_arm64";
    public const string SMARTTOOL_PATH_X86 = "smarttool/x86/licence.key";
    public const string SMARTTOOL_PATH_X64 = "smarttool/x64/licence.key";
    public const string SMARTTOOL_PATH_RMM = "smarttool/rmm/licence.key";
    public const string SMARTTOOL_PATH_ARM = "smarttool/arm/licence.key";
    public const string SMARTTOOL_PATH_ARM64 = "smarttool/arm64/licence.key";

    // Settings file keys.
    public const string SETTING_LAST_TIME_UPDATED = "LastTimeUpdated";
    public const string SETTING_UPDATE_SOURCE = "UpdateSource";
    /// <summary>
    /// SavapiHelper.DefinitionsFolder reads this key; without it, "definitions" in the data folder
    /// is used.
    /// </summary>
    public const string SETTING_DEFINITIONS_FOLDER = "DefinitionsFolder";
    /// <summary>
    /// Registration.ServerUrl and AvServiceEng.DownloadNewLicense read this key, and both fall back
    /// to AvServiceEng.DefaultLicenceServer.
    /// </summary>
    public const string SETTING_LICENCE_SERVER = "LicenceServer";
  }
}
