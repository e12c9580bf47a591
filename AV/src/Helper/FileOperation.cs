using System;
using System.IO;

namespace Helper
{
    public static class FileOperation
    {
        /// <summary>Deletes the file without raising; true when it is gone.</summary>
        public static bool SilentDelete(string path)
        {
            try
            {
                File.Delete(path);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
