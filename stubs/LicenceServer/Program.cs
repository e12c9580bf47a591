// Stand-in for the licence server and back office that UrlOpener.Registration, Reviver, Backoffice
// and Helper.DownloadAndInstallNewLicense talk to (settings key LicenceServer). Key checks
// (/check) are ALWAYS refused, so no key ever passes; the back-office calls (/reviver,
// /backoffice, /licence) answer "nothing new" (204, empty) so callers keep what they have; any
// other page (buy, support, uninstall) gets a line of text.
// Usage: LicenceServer [port]   listens on http://127.0.0.1:<port>/ (default 47812) until stopped.
using System;
using System.Net;
using System.Text;

namespace LicenceServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string prefix = "http://127.0.0.1:" + (args.Length > 0 ? int.Parse(args[0]) : 47812) + "/";
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("Licence server stand-in on " + prefix);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                string path = context.Request.Url.AbsolutePath.Trim('/');
                string answer = "Licence server stand-in: nothing is sold or supported here.";
                if (path == "check")
                {
                    answer = "refused|0";
                }
                else if (path == "reviver" || path == "backoffice" || path == "licence")
                {
                    answer = string.Empty;
                    context.Response.StatusCode = 204;
                }
                byte[] body = Encoding.UTF8.GetBytes(answer);
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }
    }
}
