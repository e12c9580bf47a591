/*
 * Runs a line-based TCP server for the desktop program. Open reads the address and port from the
 * settings file, starts the listener, subscribes to the engine's StateChanged and starts an accept
 * thread. Each accepted connection gets its own thread, which passes every request line to Handle
 * and writes back one reply line. The writers of connected programs are kept in a shared list so
 * that Broadcast can push "EVENT ..." lines to all of them. Close unsubscribes, stops the
 * listener, which ends the accept loop, and closes every client stream.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace AvSrvEngine
{
  /// <summary>
  /// The service's end of the link to the desktop program (<see cref="ServiceProxy"/>): listens on the
  /// loopback address and port from the settings file, answers each request line with one reply line
  /// and pushes the engine's state changes to every connected program.
  /// </summary>
  public class EngineHost
  {
    public const string AddressKey = "ServiceAddress";
    public const string PortKey = "ServicePort";
    public const string DefaultAddress = "127.0.0.1";
    public const string DefaultPort = "47811";

    private readonly AvServiceEng engine;
    /// <summary>
    /// Serve threads add and remove entries while Broadcast and Close iterate, so every access
    /// locks the list itself.
    /// </summary>
    private readonly List<StreamWriter> clients = new List<StreamWriter>();
    private TcpListener listener;

    public EngineHost(AvServiceEng engine)
    {
      this.engine = engine;
    }

    public bool Open()
    {
      Settings settings = new Settings(SavapiHelper.SettingsPath);
      settings.Load();
      // IPAddress.Parse and int.Parse throw on a malformed setting, so Open fails before anything
      // listens.
      IPAddress address = IPAddress.Parse(settings.Get(AddressKey, DefaultAddress));
      listener = new TcpListener(address, int.Parse(settings.Get(PortKey, DefaultPort)));
      listener.Start();
      // The subscription happens only after Start succeeds, so a failed Start leaves no handler on
      // the engine.
      engine.StateChanged += OnStateChanged;
      new Thread(Accept) { IsBackground = true }.Start();
      AvServiceEng.Log.Write($"Host listening on {listener.LocalEndpoint}", false);
      return true;
    }

    public void Close()
    {
      engine.StateChanged -= OnStateChanged;
      listener?.Stop();
      lock (clients)
      {
        foreach (StreamWriter client in clients)
          client.BaseStream.Close();
        clients.Clear();
      }
    }

    private void Accept()
    {
      try
      {
        while (true)
        {
          // AcceptTcpClient throws once Close stops the listener, and the catch below ends the
          // thread.
          TcpClient client = listener.AcceptTcpClient();
          new Thread(() => Serve(client)) { IsBackground = true }.Start();
        }
      }
      catch (Exception)
      {
        // The listener was stopped.
      }
    }

    private void Serve(TcpClient client)
    {
      StreamWriter writer = null;
      try
      {
        NetworkStream stream = client.GetStream();
        StreamReader reader = new StreamReader(stream, Encoding.UTF8);
        // UTF8Encoding(false) writes no byte-order mark ahead of the first line. AutoFlush sends
        // each line at once.
        writer = new StreamWriter(stream, new UTF8Encoding(false)) { AutoFlush = true };
        lock (clients)
          clients.Add(writer);
        string line;
        // ReadLine returns null when the program closes its end; the finally block then removes
        // this writer from the list.
        while ((line = reader.ReadLine()) != null)
        {
          string reply = Handle(line);
          lock (writer)
            writer.WriteLine(reply);
        }
      }
      catch (Exception)
      {
      }
      finally
      {
        lock (clients)
          clients.Remove(writer);
        client.Close();
      }
    }

    /// <summary>
    /// One flag is shared by all connections: an ABORT from any program makes later SCAN requests
    /// answer ABORTED until a STARTSCAN clears it.
    /// </summary>
    private bool scanAborted;

    private string Handle(string request)
    {
      int space = request.IndexOf(' ');
      // The request is split at the first space only; "SCAN C:\a b.txt" gives command SCAN and
      // argument "C:\a b.txt".
      string command = space < 0 ? request : request.Substring(0, space);
      string argument = space < 0 ? string.Empty : request.Substring(space + 1);
      AvServiceEng.Log.Write($"Request {command} {argument}", false);
      try
      {
        switch (command)
        {
          case "STATE":
            return State();
          case "SETAP":
            engine.SetApEnable(bool.Parse(argument));
            return State();
          case "SETOPTIONS":
            engine.SetOptions(argument);
            return "OK";
          case "GETOPTIONS":
            return SavapiHelper.SettingsPath;
          case "RELOAD":
            engine.ReloadEngine();
            // RELOADED goes to every connected program, including the one asking, which also
            // receives the state as its reply.
            Broadcast("RELOADED");
            return State();
          case "UPDATERESULT":
            // A successful update in the desktop program brought new definitions: load them.
            if (bool.Parse(argument))
              goto case "RELOAD";
            return "OK";
          case "MESSAGE":
            return "OK";
          case "ABORT":
            scanAborted = true;
            return "OK";
          case "STARTSCAN":
            scanAborted = false;
            return "OK";
          case "SCAN":
            if (scanAborted)
              return "ABORTED";
            string threat = engine.ScanFile(argument);
            // A null name from the engine means clean; otherwise the name follows "THREAT ", which
            // ServiceProxy.ScanFile cuts off after seven characters.
            return threat == null ? "CLEAN" : "THREAT " + threat;
          default:
            return "ERROR unknown request";
        }
      }
      catch (Exception ex)
      {
        AvServiceEng.Log.Write($"Request {command} failed: {ex.Message}", false);
        // Newlines are replaced so that the error fits on one reply line and is not read as
        // several replies.
        return "ERROR " + ex.Message.Replace('\n', ' ');
      }
    }

    /// <summary>
    /// The fields are joined with '|' in the order ServiceProxy.ReadState expects: initialised
    /// flag, state name, definitions version.
    /// </summary>
    private string State() => $"{engine.EngineInitialized}|{engine.State}|{engine.DefinitionsVersion}";

    private void OnStateChanged(SavapiHelper.SavapiState state)
    {
      Broadcast("STATE " + State());
    }

    private void Broadcast(string evt)
    {
      lock (clients)
      {
        foreach (StreamWriter client in clients)
        {
          try
          {
            // Locking the writer keeps this event from interleaving with a reply that Serve writes
            // to the same stream.
            lock (client)
              client.WriteLine("EVENT " + evt);
          }
          catch (IOException)
          {
          }
        }
      }
    }
  }
}
