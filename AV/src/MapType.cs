/// <summary>
/// Translation type of the Win32 MapVirtualKey function.
/// </summary>
public enum MapType : uint
{
	MAPVK_VK_TO_VSC = 0
}
