// Stand-in for the scan-engine SDK binding (SavapiNET.Savapi). The engine's definitions are a text
// file of "sha256 threat-name" lines; scanning a file hashes it and looks the hash up. On-access
// protection is only an on/off state here (the real one needs a filter driver).
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;

namespace SavapiNET
{
  public static class Savapi
  {
    public const string DefinitionsFileName = "definitions.txt";

    private static Dictionary<string, string> definitions;

    public static bool IsInitialized { get; private set; }

    public static bool IsOnAccessInitialized { get; private set; }

    /// <summary>On-access (real-time) protection switched on.</summary>
    public static bool OnAccessEnabled { get; set; } = true;

    /// <summary>Entry count and the start of the definitions file's hash, so it changes with the file.</summary>
    public static string DefinitionsVersion { get; private set; }

    /// <summary>Loads the definitions file from the folder. Missing: E_DB_CANNOT_BE_READ; malformed: E_CORRUPT_DB.</summary>
    public static void Initialize(string definitionsFolder)
    {
      byte[] data;
      try
      {
        data = File.ReadAllBytes(Path.Combine(definitionsFolder, DefinitionsFileName));
      }
      catch (Exception)
      {
        throw new SavapiException(Status.E_DB_CANNOT_BE_READ);
      }
      var entries = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
      foreach (string line in new StreamReader(new MemoryStream(data)).ReadToEnd().Split('\n'))
      {
        string entry = line.Trim();
        if (entry.Length == 0 || entry.StartsWith("#"))
          continue;
        int space = entry.IndexOf(' ');
        if (space != 64 || !IsHex(entry.Substring(0, 64)))
          throw new SavapiException(Status.E_CORRUPT_DB);
        entries[entry.Substring(0, 64)] = entry.Substring(65).Trim();
      }
      if (entries.Count == 0)
        throw new SavapiException(Status.E_CORRUPT_DB);
      definitions = entries;
      DefinitionsVersion = $"{entries.Count}.{Hash(new MemoryStream(data)).Substring(0, 8)}";
      IsInitialized = true;
    }

    public static void InitializeOnAccess()
    {
      if (!IsInitialized)
        throw new SavapiException(Status.E_NOT_INITIALIZED);
      IsOnAccessInitialized = true;
    }

    public static void Uninitialize()
    {
      IsInitialized = IsOnAccessInitialized = false;
      definitions = null;
      DefinitionsVersion = null;
    }

    /// <summary>Returns the threat's name, or null when the file is clean.</summary>
    public static string ScanFile(string path)
    {
      Dictionary<string, string> current = definitions;
      if (!IsInitialized || current == null)
        throw new SavapiException(Status.E_NOT_INITIALIZED);
      using (FileStream file = File.OpenRead(path))
        return current.TryGetValue(Hash(file), out string name) ? name : null;
    }

    private static string Hash(Stream data)
    {
      using (SHA256 sha = SHA256.Create())
        return BitConverter.ToString(sha.ComputeHash(data)).Replace("-", string.Empty).ToLowerInvariant();
    }

    private static bool IsHex(string text)
    {
      foreach (char c in text)
        if (!Uri.IsHexDigit(c))
          return false;
      return true;
    }
  }
}
