using System;
using System.Threading;

namespace Helper
{
    public static class Scheduler
    {
        /// <summary>Runs <paramref name="action"/> on a background thread named <paramref name="name"/>, unless cancelled first.</summary>
        public static void RunInBackground(string name, Action action, CancellationToken token)
        {
            new Thread(() =>
            {
                if (!token.IsCancellationRequested)
                {
                    action();
                }
            }) { Name = name, IsBackground = true }.Start();
        }
    }
}
