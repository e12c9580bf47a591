using AvSrvEngine;

/// <summary>The service's own log entry point; writes to the engine's service log.</summary>
internal static class Logger
{
    internal static void Write(string message, string details)
    {
        AvServiceEng.Log.Write(message + ": " + details, true);
    }
}
