// These namespaces are only named by `using` directives of first-commit files (ScanLabels.cs,
// QuarantineRetentionDialog.cs, UpdateStatusView.cs); nothing in them is used. A namespace
// exists only with a type in it, so each holds one empty internal type.

namespace Savapi.NET
{
	internal static class NamespaceMarker { }
}

namespace Helper.RegistryWatcher
{
	internal static class NamespaceMarker { }
}

namespace AV.Common.Controls
{
	internal static class NamespaceMarker { }
}

namespace AV.ScreenShowManager.Localization
{
	internal static class NamespaceMarker { }
}
