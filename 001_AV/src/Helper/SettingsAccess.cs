using AvSrvEngine;

namespace Helper
{
    public static class SettingsAccess
    {
        /// <summary>The saved primary folder (settings key PrimaryFolder), or null.</summary>
        public static string GetPrimaryValue()
        {
            var settings = new Settings(SavapiHelper.SettingsPath);
            settings.Load();
            return settings.Get("PrimaryFolder", null);
        }
    }
}
