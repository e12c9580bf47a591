using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using AvSrvEngine;

/// <summary>
/// The scan history: one record file per scan in the history folder (first lines date, scan type
/// and files scanned, then one "action TAB threat type TAB threat name TAB path" line per
/// detection). Global: the panel of the same name is AV.Screens.History.
/// </summary>
public sealed class History
{
	private readonly string directory;

	/// <summary>Opens the history kept in directory, creating the folder if it is missing.</summary>
	public History(string directory)
	{
		this.directory = directory;
		Directory.CreateDirectory(directory);
	}

	/// <summary>The records, newest first.</summary>
	public List<HistoryFile> Items
	{
		get {
			List<HistoryFile> items = new List<HistoryFile>();
			foreach (string file in Directory.GetFiles(directory, "*.scan")) {
				string[] lines = File.ReadAllLines(file);
				HistoryFile record = new HistoryFile {
					FileName = file,
					Date = DateTime.Parse(lines[0], CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind),
					ScanType = (ScanTypes)Enum.Parse(typeof(ScanTypes), lines[1]),
					FilesScanned = int.Parse(lines[2], CultureInfo.InvariantCulture)
				};
				for (int i = 3; i < lines.Length; i++) {
					string[] parts = lines[i].Split(new[] { '\t' }, 4);
					FileStatusData detection = new FileStatusData(parts[3], parts[2]);
					detection.MalwareInfo.Type = parts[1];
					detection.Action = (SavapiHelper.CleanAction)Enum.Parse(typeof(SavapiHelper.CleanAction), parts[0]);
					record.Detections.Add(detection);
				}
				items.Add(record);
			}
			items.Sort((a, b) => b.Date.CompareTo(a.Date));
			return items;
		}
	}

	/// <summary>Writes the record of a finished scan.</summary>
	public void Add(HistoryFile record)
	{
		record.FileName = Path.Combine(directory, record.Date.ToString("yyyyMMdd-HHmmss-fff", CultureInfo.InvariantCulture) + ".scan");
		List<string> lines = new List<string> {
			record.Date.ToString("o", CultureInfo.InvariantCulture),
			record.ScanType.ToString(),
			record.FilesScanned.ToString(CultureInfo.InvariantCulture)
		};
		foreach (FileStatusData detection in record.Detections) {
			lines.Add(detection.Action + "\t" + detection.MalwareInfo.Type + "\t" + detection.MalwareInfo.Name + "\t" + detection.FileDetails.Name);
		}
		File.WriteAllLines(record.FileName, lines);
	}

	/// <summary>
	/// Retention as DaysToKeepHistoryItems means it: 0 deletes the whole history, otherwise the
	/// records older than that many days go.
	/// </summary>
	public void ApplyRetention(int daysToKeep)
	{
		DateTime limit = DateTime.Now.AddDays(-daysToKeep);
		foreach (HistoryFile record in Items) {
			if (daysToKeep == 0 || record.Date < limit) {
				File.Delete(record.FileName);
			}
		}
	}
}
