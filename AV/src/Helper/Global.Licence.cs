using System;

namespace Helper
{
    public static partial class Global
    {
        private static bool trialExpiredNotified;
        private static string buyLink;
        private static string support;

        public static bool IsRegistered { get; set; }

        /// <summary>Engine licence state, set through Helper.LicenseErrorExpired.</summary>
        public static bool LicenseExpired { get; set; }

        public static DateTime ExpirationDate { get; set; }

        public static DateTime FirstRunDate { get; set; }

        public static bool IsFirstRun => FirstRunDate == DateTime.MinValue;

        /// <summary>Raised once, when an unregistered install first finds its trial over.</summary>
        public static event Action OnTrialExpiredNotify;

        /// <summary>True when no trial days are left; an unknown start (-1) counts as over.</summary>
        public static bool TrialExpired
        {
            get
            {
                bool expired = Helper.TrialDays() <= 0;
                // Kept for the first reader that listens (the window subscribes after Program's checks).
                if (expired && !IsRegistered && !trialExpiredNotified && OnTrialExpiredNotify != null)
                {
                    trialExpiredNotified = true;
                    OnTrialExpiredNotify?.Invoke();
                }
                return expired;
            }
        }

        // Links and contact come from the back office (Reviver.GetReviverConfig); until it sends
        // them, the pages are on the back office address from the settings.
        public static string BuyLink
        {
            get { return buyLink ?? UrlOpener.Registration.ServerUrl + "buy"; }
            set { buyLink = value; }
        }

        public static string Support
        {
            get { return support ?? UrlOpener.Registration.ServerUrl + "support"; }
            set { support = value; }
        }

        /// <summary>"phone : name", or only a phone; empty until the back office sends one.</summary>
        public static string PhoneNum { get; set; } = string.Empty;

        /// <summary>Time of day of the scheduled buy reminder.</summary>
        public static DateTime SplashPopupTime { get; set; } = DateTime.Today.AddHours(12);
    }
}
