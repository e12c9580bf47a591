using System;
using AvSrvEngine;
using SavapiNET;

namespace Helper
{
    /// <summary>Application state shared by the windows.</summary>
    public static partial class Global
    {
        /// <summary>The link to the service; set by CreateProxy at once, connected later.</summary>
        public static ServiceProxy Proxy { get; set; }

        /// <summary>The engine options: read from the settings file by CreateProxy, read again once the service has answered GetOptions.</summary>
        public static SavapiOptions Settings { get; set; }

        public static bool SettingsLoaded { get; set; }

        public static bool EngineInitialized => Proxy != null && Proxy.EngineInitialized;

        public static UpdateResult UpdateResult { get; set; }

        public static ScanTypes ScanType { get; set; }

        public static string MachineId { get; set; }

        public static bool PushUpdate { get; set; }

        /// <summary>
        /// Creates the proxy and starts connecting it. Before the caller's <paramref name="optionsLoaded"/>
        /// runs, the options are read into <see cref="Settings"/>. The third argument is unused by the
        /// code's only caller (false).
        /// </summary>
        public static bool CreateProxy(Action<string> engineMessage, Action optionsLoaded, bool unused)
        {
            Settings = new SavapiOptions();
            Proxy = new ServiceProxy(engineMessage, () =>
            {
                Settings = new SavapiOptions();
                UpdateResult = Settings.LastUpdateResult;
                SettingsLoaded = true;
                optionsLoaded?.Invoke();
            });
            Proxy.Connect();
            return true;
        }
    }
}
