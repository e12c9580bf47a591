using System;
using System.IO;

namespace Helper
{
    /// <summary>
    /// The context log. Until Open names another file it is the file MainWindow.OpenContextLog
    /// uses in the data folder.
    /// </summary>
    public static class ContextLog
    {
        private static readonly object Sync = new object();
        private static StreamWriter writer;

        public static bool IsOpen => writer != null;

        /// <summary>Opens <paramref name="path"/>, appending unless <paramref name="overwrite"/>.</summary>
        public static void Open(string path, bool overwrite)
        {
            lock (Sync)
            {
                writer?.Dispose();
                writer = new StreamWriter(new FileStream(path, overwrite ? FileMode.Create : FileMode.Append, FileAccess.Write, FileShare.ReadWrite)) { AutoFlush = true };
            }
        }

        public static void Write(string text, bool isError = false)
        {
            try
            {
                if (!IsOpen)
                {
                    Open(Path.Combine(Helper.AppData, StringTable.GetString(600587238)), false);
                }
                lock (Sync)
                {
                    writer.WriteLine("{0:yyyy-MM-dd HH:mm:ss.fff} {1}{2}", DateTime.Now, isError ? "ERROR " : string.Empty, text);
                }
            }
            catch (Exception)
            {
                // The context log is best effort: a file that cannot be written is skipped.
            }
        }
    }
}
