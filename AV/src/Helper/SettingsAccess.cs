using AvSrvEngine;

namespace Helper
{
    public static class SettingsAccess
    {
        /// <summary>The saved primary folder (settings key PrimaryFolder), or null.</summary>
        public static string GetPrimaryValue()
        {
            return Settings.Read("PrimaryFolder", null);
        }
    }
}
