using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace System.Runtime.CompilerServices
{
  [AttributeUsage(AttributeTargets.Method)]
  internal sealed class ModuleInitializerAttribute : Attribute
  {
  }
}

namespace Tests
{
  /// <summary>Every test run gets its own data folder, set before anything reads it.</summary>
  internal static class TestSetup
  {
    public static string DataFolder { get; private set; }

    [ModuleInitializer]
    internal static void Initialize()
    {
      DataFolder = Path.Combine(Path.GetTempPath(), "security-tests-" + Guid.NewGuid().ToString("N"));
      Directory.CreateDirectory(DataFolder);
      Environment.SetEnvironmentVariable("SECURITY_DATA", DataFolder);
    }

    /// <summary>A loopback port that nothing listens on now.</summary>
    public static int FreePort()
    {
      TcpListener free = new TcpListener(IPAddress.Loopback, 0);
      free.Start();
      int port = ((IPEndPoint)free.LocalEndpoint).Port;
      free.Stop();
      return port;
    }
  }
}
