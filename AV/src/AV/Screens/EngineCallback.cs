namespace AV.Screens
{
	/// <summary>
	/// Receives a message of the protection service on the main window's thread (see MessageHook).
	/// </summary>
	public delegate void EngineCallback(string message);
}
