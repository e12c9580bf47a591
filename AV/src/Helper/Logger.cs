using System;
using System.IO;

namespace Helper
{
    /// <summary>The program's log, gui.log in the data folder.</summary>
    public static class Logger
    {
        private static readonly object Sync = new object();
        private static StreamWriter writer;

        public static void OpenLog()
        {
            lock (Sync)
            {
                if (writer != null)
                {
                    return;
                }
                try
                {
                    // Shared, because a second instance of the program writes the same log.
                    var stream = new FileStream(Path.Combine(Helper.AppData, "gui.log"), FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                    writer = new StreamWriter(stream) { AutoFlush = true };
                }
                catch (Exception)
                {
                    // A log that cannot be opened leaves the program running without one.
                }
            }
        }

        /// <summary>Writes one line: time, message, context; <paramref name="isError"/> marks errors.</summary>
        public static void AppendLine(string message, string context = "", bool isError = false)
        {
            OpenLog();
            lock (Sync)
            {
                try
                {
                    writer?.WriteLine("{0:yyyy-MM-dd HH:mm:ss.fff} {1}{2} {3}", DateTime.Now, isError ? "ERROR " : string.Empty, message, context);
                }
                catch (IOException)
                {
                }
            }
        }
    }
}
