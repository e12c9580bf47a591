/*
 * Opens back-office pages in the default browser and loads link and contact settings from the back
 * office into Global. GetReviverConfig asks Backoffice for "reviver", splits the answer into lines
 * and, for each "name=value" line, sets the matching Global field; unknown names and lines without
 * '=' are skipped.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using Helper;

namespace UrlOpener
{
    public enum ReviverType
    {
        avpCmSite,
        Uninstall,
        RenewNew,
        PromotionClick_TrialOnly,
    }

    public static class Reviver
    {
        /// <summary>Opens the page in the default browser.</summary>
        public static void OpenReviverUrl(ReviverType type, string url)
        {
            Logger.AppendLine("Open " + type, url);
            Process.Start(url);
        }

        /// <summary>
        /// Asks the back office for the links and contact ("name=value" lines); with nothing new
        /// Global keeps what it has.
        /// </summary>
        public static void GetReviverConfig()
        {
            // A null answer, either an empty reply or a failed request, returns here without
            // touching Global.
            string config = Backoffice.Ask("reviver");
            if (config == null)
            {
                return;
            }
            foreach (string line in config.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                // The split is at the first '=', so a value may itself contain '='; "BuyLink=a=b"
                // gives name BuyLink and value "a=b".
                int eq = line.IndexOf('=');
                if (eq < 0)
                {
                    continue;
                }
                string value = line.Substring(eq + 1);
                switch (line.Substring(0, eq))
                {
                    case "BuyLink":
                        Global.BuyLink = value;
                        break;
                    case "Support":
                        Global.Support = value;
                        break;
                    case "PhoneNum":
                        Global.PhoneNum = value;
                        break;
                    case "SplashPopupTime":
                        // A value that DateTime.Parse cannot read throws FormatException out of
                        // this method, and the lines after it are then not applied.
                        Global.SplashPopupTime = DateTime.Parse(value, CultureInfo.InvariantCulture);
                        break;
                }
            }
        }
    }
}
