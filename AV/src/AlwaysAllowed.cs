using System;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// The always allowed items (exclusions), kept in a file in the data folder, one
/// "type TAB value" line each. Global: the panel of the same name is AV.Screens.AlwaysAllowed.
/// </summary>
public sealed class AlwaysAllowed
{
	private readonly string path;

	private AlwaysAllowed(string path)
	{
		this.path = path;
	}

	public List<ExcludedItem> Items { get; } = new List<ExcludedItem>();

	/// <summary>
	/// Reads the list from the file at path, or from the data folder's file when path is null.
	/// A missing file gives an empty list.
	/// </summary>
	public static AlwaysAllowed Load(string path)
	{
		AlwaysAllowed list = new AlwaysAllowed(path ?? Path.Combine(Helper.Helper.AppData, "AlwaysAllowed.txt"));
		if (File.Exists(list.path)) {
			foreach (string line in File.ReadAllLines(list.path)) {
				string[] parts = line.Split(new[] { '\t' }, 2);
				AlwaysAllowedType type;
				if (parts.Length == 2 && Enum.TryParse(parts[0], out type)) {
					list.Items.Add(new ExcludedItem(parts[1], type));
				}
			}
		}
		return list;
	}

	/// <summary>Writes Items back to the file the list was loaded from.</summary>
	public void Save()
	{
		List<string> lines = new List<string>();
		foreach (ExcludedItem item in Items) {
			lines.Add(item.Type + "\t" + item.Value);
		}
		File.WriteAllLines(path, lines);
	}

	/// <summary>
	/// Whether a scan skips the file: it lies in an allowed folder, is an allowed file, or has an
	/// allowed file name. Paths compare without regard to case, as Windows does.
	/// </summary>
	public bool IsExcluded(string filePath)
	{
		foreach (ExcludedItem item in Items) {
			switch (item.Type) {
				case AlwaysAllowedType.Folder:
					string folder = item.Value.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
					if (filePath.StartsWith(folder, StringComparison.OrdinalIgnoreCase)) {
						return true;
					}
					break;
				case AlwaysAllowedType.File:
					if (string.Equals(filePath, item.Value, StringComparison.OrdinalIgnoreCase)) {
						return true;
					}
					break;
				case AlwaysAllowedType.ClassId:
					if (string.Equals(Path.GetFileName(filePath), item.Value, StringComparison.OrdinalIgnoreCase)) {
						return true;
					}
					break;
			}
		}
		return false;
	}
}
