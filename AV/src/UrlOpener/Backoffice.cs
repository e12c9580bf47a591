using System;
using System.Net;
using System.Threading;
using Helper;

namespace UrlOpener
{
    /// <summary>The back office: the licence server (settings key LicenceServer) for everything but key checks.</summary>
    public class Backoffice
    {
        /// <summary>Asks the back office for news and hands any to <paramref name="onNews"/>.</summary>
        public Backoffice(Action<string> onNews, bool inBackground)
        {
            if (inBackground)
            {
                new Thread(() => Deliver(onNews)) { IsBackground = true }.Start();
            }
            else
            {
                Deliver(onNews);
            }
        }

        private static void Deliver(Action<string> onNews)
        {
            string news = Ask("backoffice");
            if (news != null && onNews != null)
            {
                onNews(news);
            }
        }

        /// <summary>
        /// GETs the call from the back office. Null means nothing new (an empty answer) or no answer,
        /// so the caller keeps what it has.
        /// </summary>
        internal static string Ask(string call)
        {
            try
            {
                using (var client = new WebClient())
                {
                    string answer = client.DownloadString(Registration.ServerUrl + call + "?id=" + Uri.EscapeDataString(Helper.Helper.ComputerId));
                    return answer.Length == 0 ? null : answer;
                }
            }
            catch (WebException ex)
            {
                Logger.AppendLine("Back office " + call + ": " + ex.Message, string.Empty);
                return null;
            }
        }
    }
}
