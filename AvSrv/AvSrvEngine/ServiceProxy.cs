using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace AvSrvEngine
{
  /// <summary>
  /// The desktop program's end of the link to the service (<see cref="EngineHost"/>): one socket on
  /// the loopback address, one request line answered by one reply line, and event lines that the
  /// service pushes at any time. It reconnects by itself when the service goes away.
  /// </summary>
  public class ServiceProxy
  {
    private readonly Action<string> engineMessage;
    private readonly Action optionsLoaded;
    private readonly object requestLock = new object();
    private readonly BlockingCollection<string> replies = new BlockingCollection<string>();
    private readonly BlockingCollection<string> events = new BlockingCollection<string>();
    private StreamWriter writer;

    public ServiceProxy(Action<string> engineMessage, Action optionsLoaded)
    {
      this.engineMessage = engineMessage;
      this.optionsLoaded = optionsLoaded;
    }

    public event Action EngineReloaded;

    public event Action<SavapiHelper.SavapiState> SavapiChangedState;

    public bool IsConnected { get; private set; }

    public bool EngineInitialized { get; private set; }

    public bool IsValidForScan => IsConnected && EngineInitialized;

    public SavapiHelper.SavapiState AvState { get; private set; } = SavapiHelper.SavapiState.StateRed;

    public string DefinitionsVersion { get; private set; }

    public bool ScanAborted { get; private set; }

    /// <summary>Starts connecting in the background and returns at once.</summary>
    public void Connect()
    {
      new Thread(Run) { IsBackground = true }.Start();
      // Events run on their own thread, in order: a handler that waits for the thread making a
      // request (Invoke onto the window's thread) must not hold up that request's reply.
      new Thread(() => { foreach (string evt in events.GetConsumingEnumerable()) OnEvent(evt); }) { IsBackground = true }.Start();
    }

    public void SetApEnable(bool enable) => ReadState(Request("SETAP " + enable));

    public void SetOptions(string path) => Request("SETOPTIONS " + path);

    public void GetOptions()
    {
      if (Request("GETOPTIONS") != null)
        optionsLoaded?.Invoke();
    }

    public void GetAvSavapiState() => ReadState(Request("STATE"));

    public void ReloadEngine() => ReadState(Request("RELOAD"));

    /// <summary>Hands a message from the desktop program to the service, which logs it.</summary>
    public void Send(string message) => Request("MESSAGE " + message);

    public void NotifyServiceUpdateResult(bool success) => Request("UPDATERESULT " + success);

    public void AbortScan()
    {
      ScanAborted = true;
      Request("ABORT");
    }

    public void StartScan()
    {
      ScanAborted = false;
      Request("STARTSCAN");
    }

    /// <summary>Returns the threat's name, or null for a clean file or an aborted scan; throws IOException when the file could not be scanned.</summary>
    public string ScanFile(string path)
    {
      string reply = Request("SCAN " + path);
      if (reply == "ABORTED")
        ScanAborted = true;
      else if (reply == null || reply.StartsWith("ERROR"))
        throw new IOException(reply ?? "No reply from the service");
      return reply.StartsWith("THREAT ") ? reply.Substring(7) : null;
    }

    private void Run()
    {
      Settings settings = new Settings(SavapiHelper.SettingsPath);
      settings.Load();
      string address = settings.Get(EngineHost.AddressKey, EngineHost.DefaultAddress);
      int port = int.Parse(settings.Get(EngineHost.PortKey, EngineHost.DefaultPort));
      while (true)
      {
        try
        {
          using (TcpClient client = new TcpClient())
          {
            client.Connect(address, port);
            NetworkStream stream = client.GetStream();
            StreamReader reader = new StreamReader(stream, Encoding.UTF8);
            writer = new StreamWriter(stream, new UTF8Encoding(false)) { AutoFlush = true };
            IsConnected = true;
            ThreadPool.QueueUserWorkItem(_ => { GetAvSavapiState(); GetOptions(); });
            string line;
            while ((line = reader.ReadLine()) != null)
            {
              if (line.StartsWith("EVENT "))
                events.Add(line.Substring(6));
              else
                replies.Add(line);
            }
          }
        }
        catch (Exception)
        {
        }
        IsConnected = false;
        writer = null;
        Thread.Sleep(500);
      }
    }

    private void OnEvent(string evt)
    {
      if (evt.StartsWith("STATE "))
      {
        ReadState(evt.Substring(6));
        SavapiChangedState?.Invoke(AvState);
      }
      else if (evt == "RELOADED")
        EngineReloaded?.Invoke();
      else if (evt.StartsWith("MESSAGE "))
        engineMessage?.Invoke(evt.Substring(8));
    }

    /// <summary>Reads "initialized|state|definitions version" as the service sends it.</summary>
    private void ReadState(string state)
    {
      string[] parts = state?.Split('|');
      if (parts == null || parts.Length < 3)
        return;
      EngineInitialized = bool.Parse(parts[0]);
      AvState = (SavapiHelper.SavapiState)Enum.Parse(typeof(SavapiHelper.SavapiState), parts[1]);
      DefinitionsVersion = parts[2];
    }

    /// <summary>Sends one request and waits for its reply; null when not connected or no reply came.</summary>
    private string Request(string request)
    {
      lock (requestLock)
      {
        StreamWriter w = writer;
        if (!IsConnected || w == null)
          return null;
        while (replies.TryTake(out _))
        {
        }
        try
        {
          w.WriteLine(request);
        }
        catch (IOException)
        {
          return null;
        }
        if (replies.TryTake(out string reply, 30000))
          return reply;
        // A reply that came later would answer the next request: drop this connection, Run opens a new one.
        IsConnected = false;
        writer = null;
        w.BaseStream.Close();
        return null;
      }
    }
  }
}
