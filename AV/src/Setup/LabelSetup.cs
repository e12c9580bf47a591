namespace Setup
{
    /// <summary>Branding of this build.</summary>
    public static class LabelSetup
    {
        public const string LabelName = "Security";

        /// <summary>Mutex, Run-key value and HKCU\Software\{0} name; also the program's process name (AV.exe).</summary>
        public const string LabelNameNoSpace = "AV";

        /// <summary>Uninstall help page, on the back office (settings key LicenceServer).</summary>
        public static string UninstallInstructions => UrlOpener.Registration.ServerUrl + "uninstall";
    }
}
