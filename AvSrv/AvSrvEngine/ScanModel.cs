/*
 * Defines the kinds of scan run and scan, and FileStatusData, a detection that pairs a file path
 * with a threat name and a clean action.
 */
using System;

namespace AvSrvEngine
{
  public enum RunTypes
  {
    RunBySchedule,
    RunByUser,
    RunBySystem,
    Scan,
    DefinedTouchedFolders,
    DuringFix
  }

  public enum ScanTypes
  {
    Active,
    Full,
    HyperScan,
    CuredArea,
    UserDefine,
    Custom,
    Recommended,
    Quick
  }

  /// <summary>A detection in one file; equal when the file path is the same.</summary>
  public class FileStatusData
  {
    public FileStatusData(string path, string threatName)
    {
      FileDetails = new FileData { Name = path };
      MalwareInfo = new MalwareData { Name = threatName };
    }

    public MalwareData MalwareInfo { get; }

    public FileData FileDetails { get; }

    public SavapiHelper.CleanAction Action { get; set; }

    /// <summary>
    /// Only the path counts, compared without regard to case, so two detections of one path are
    /// equal even with different threats.
    /// </summary>
    public override bool Equals(object obj)
    {
      return obj is FileStatusData other && string.Equals(FileDetails.Name, other.FileDetails.Name, StringComparison.OrdinalIgnoreCase);
    }

    public override int GetHashCode()
    {
      // Uses the same case-insensitive comparer as Equals, so equal items hash alike; a null path
      // hashes as the empty string.
      return StringComparer.OrdinalIgnoreCase.GetHashCode(FileDetails.Name ?? string.Empty);
    }

    public class MalwareData
    {
      public string Type { get; set; }

      public string Name { get; set; }
    }

    public class FileData
    {
      public string Name { get; set; }
    }
  }
}
