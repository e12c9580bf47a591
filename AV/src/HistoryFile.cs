using System;
using System.Collections.Generic;
using AvSrvEngine;

/// <summary>
/// One record of the scan history: when, which scan, how many files, and the detections with
/// the actions taken.
/// </summary>
public sealed class HistoryFile
{
	public DateTime Date { get; set; }

	public ScanTypes ScanType { get; set; }

	public int FilesScanned { get; set; }

	public List<FileStatusData> Detections { get; } = new List<FileStatusData>();

	/// <summary>The file the record is kept in; set by History.</summary>
	internal string FileName { get; set; }
}
