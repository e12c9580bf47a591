using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using Helper;
using Microsoft.Win32;
using Setup;

namespace UrlOpener
{
    /// <summary>
    /// Licence registration. RegistrationControl stores the key (key.info, registry value Key) and
    /// CreateHash of it bound to this computer (regdata.info, RegData); keys are checked online
    /// at the licence server named by the settings key LicenceServer.
    /// </summary>
    public static class Registration
    {
        /// <summary>Licence server / back office address, ending in '/'.</summary>
        internal static string ServerUrl
        {
            get { return AvSrvEngine.Settings.Read(AvSrvEngine.Constants.SETTING_LICENCE_SERVER, AvSrvEngine.AvServiceEng.DefaultLicenceServer).TrimEnd('/') + "/"; }
        }

        /// <summary>True only for a stored key whose stored hash is CreateHash(key, ComputerId) and whose licence has not expired.</summary>
        public static bool CheckIfRegistered(ref string message)
        {
            string key = Stored("key.info", "Key");
            string hash = Stored("regdata.info", "RegData");
            if (key == null || hash == null)
            {
                message = nameof(Stored);
                return false;
            }
            if (hash != ByteArrToString(CreateHash(key, Helper.Helper.ComputerId)))
            {
                message = nameof(CreateHash);
                return false;
            }
            if (ExpirationDate() <= DateTime.Now)
            {
                message = nameof(ExpirationDate);
                return false;
            }
            return true;
        }

        /// <summary>One year after the recorded registration date; DateTime.MinValue when none is recorded.</summary>
        public static DateTime ExpirationDate()
        {
            long ticks;
            return long.TryParse(Stored("regdate.info", "RegDate"), out ticks) ? new DateTime(ticks).AddYears(1) : DateTime.MinValue;
        }

        /// <summary>
        /// Asks the licence server about the key. The answer is "status|value"; only status
        /// "success" is a valid key. An unreachable server gives (null, -1).
        /// </summary>
        public static Tuple<string, double> OnlineCheckKey(string key)
        {
            try
            {
                using (var client = new WebClient())
                {
                    client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                    string[] answer = client.UploadString(ServerUrl + "check", "key=" + Uri.EscapeDataString(key) + "&id=" + Uri.EscapeDataString(Helper.Helper.ComputerId)).Split('|');
                    double value;
                    return new Tuple<string, double>(answer[0], answer.Length > 1 && double.TryParse(answer[1], NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : -1);
                }
            }
            catch (WebException ex)
            {
                Logger.AppendLine("OnlineCheckKey: " + ex.Message, string.Empty);
                return new Tuple<string, double>(null, -1);
            }
        }

        public static byte[] CreateHash(string key, string computerId)
        {
            using (SHA256 sha = SHA256.Create())
            {
                return sha.ComputeHash(Encoding.UTF8.GetBytes(key + computerId));
            }
        }

        public static string ByteArrToString(byte[] bytes)
        {
            return BitConverter.ToString(bytes).Replace("-", string.Empty);
        }

        /// <summary>Checks the key online when asked, then whether the stored registration holds.</summary>
        public static bool EnableKey(string key, bool useOnlineCheck)
        {
            if (useOnlineCheck && OnlineCheckKey(key).Item1 != "success")
            {
                return false;
            }
            string message = string.Empty;
            return CheckIfRegistered(ref message);
        }

        /// <summary>The file in the data folder, else the registry value RegistrationControl writes beside it.</summary>
        private static string Stored(string file, string value)
        {
            string path = Path.Combine(Helper.Helper.AppData, file);
            if (File.Exists(path))
            {
                return File.ReadAllText(path);
            }
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\" + LabelSetup.LabelNameNoSpace))
            {
                return key?.GetValue(value) as string;
            }
        }
    }
}
