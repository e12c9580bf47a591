using AvSrvEngine;

namespace Helper
{
    public static class DefinitionsServers
    {
        /// <summary>Where definitions updates come from: the settings file's update source, or null.</summary>
        public static string GetDefinitionsServers()
        {
            return Settings.Read(Constants.SETTING_UPDATE_SOURCE, null);
        }
    }
}
