using System;
using System.IO;

namespace Helper
{
    public static class UnambiguousTags
    {
        /// <summary>This installation's id: made once, then kept in the data folder.</summary>
        public static string GetUid()
        {
            string path = Path.Combine(Helper.AppData, "uid");
            if (!File.Exists(path))
            {
                File.WriteAllText(path, Guid.NewGuid().ToString());
            }
            return File.ReadAllText(path).Trim();
        }
    }
}
