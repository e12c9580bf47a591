using System.Threading;

namespace Helper
{
    /// <summary>The program's side of the link to the service.</summary>
    public static class Connectivity
    {
        /// <summary>True while the link to the service is up.</summary>
        public static bool IsUiRunningStatus()
        {
            return Global.Proxy != null && Global.Proxy.IsConnected;
        }

        /// <summary>
        /// Sends <paramref name="message"/> to the service: before returning when <paramref name="wait"/>,
        /// else in the background.
        /// </summary>
        public static void Send(string message, bool wait)
        {
            var proxy = Global.Proxy;
            if (proxy == null)
            {
                return;
            }
            if (wait)
            {
                proxy.Send(message);
            }
            else
            {
                ThreadPool.QueueUserWorkItem(state => proxy.Send(message));
            }
        }
    }
}
