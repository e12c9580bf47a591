using AvSrvEngine;

namespace Helper
{
    public static class DefinitionsServers
    {
        /// <summary>Where definitions updates come from: the settings file's update source, or null.</summary>
        public static string GetDefinitionsServers()
        {
            var settings = new Settings(SavapiHelper.SettingsPath);
            settings.Load();
            return settings.Get(Constants.SETTING_UPDATE_SOURCE, null);
        }
    }
}
