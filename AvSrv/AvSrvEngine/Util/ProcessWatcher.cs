using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;

namespace AvSrvEngine.Util
{
  /// <summary>Watches the processes of one name (polled every second) and reports their starts and stops.</summary>
  public class ProcessWatcher : IDisposable
  {
    public enum InstanceEvent
    {
      ProcStarted,
      ProcStopped,
      ProcReinstanced,
      ProcWithMultipleInstances
    }

    private readonly string processImage;
    private readonly string processName;
    private readonly Timer timer;
    private int[] ids = new int[0];

    /// <summary>processName is the image name without its extension, as Process.GetProcessesByName expects.</summary>
    public ProcessWatcher(string processImage, string processName)
    {
      this.processImage = processImage;
      this.processName = processName;
      // The first poll waits one period, so a handler attached right after construction sees it.
      timer = new Timer(Poll, null, 1000, 1000);
    }

    /// <summary>(process image, process ids joined with commas, event).</summary>
    public event Action<string, string, InstanceEvent> ProcessChangedEvent;

    public void Dispose()
    {
      timer.Dispose();
    }

    private void Poll(object state)
    {
      if (!Monitor.TryEnter(timer))
        return;
      try
      {
        Process[] processes = Process.GetProcessesByName(processName);
        int[] now = processes.Select(p => p.Id).OrderBy(id => id).ToArray();
        foreach (Process p in processes)
          p.Dispose();
        int[] before = ids;
        ids = now;
        if (now.SequenceEqual(before))
          return;
        InstanceEvent type;
        if (now.Length == 0)
          type = InstanceEvent.ProcStopped;
        else if (now.Length > 1)
          type = InstanceEvent.ProcWithMultipleInstances;
        else if (before.Length == 0)
          type = InstanceEvent.ProcStarted;
        else
          type = InstanceEvent.ProcReinstanced;
        ProcessChangedEvent?.Invoke(processImage, string.Join(",", now.Length == 0 ? before : now), type);
      }
      catch (Exception)
      {
      }
      finally
      {
        Monitor.Exit(timer);
      }
    }
  }
}
