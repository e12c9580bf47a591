/// <summary>
/// What an always allowed item names: a folder, a file path, or a bare file name (ClassId).
/// </summary>
public enum AlwaysAllowedType
{
	Folder,
	File,
	ClassId
}
