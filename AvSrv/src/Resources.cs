/*
 * Holds a resource manager for this assembly, created on the first request and cached in a static
 * field, together with an optional culture that callers can get and set.
 */
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

[DebuggerNonUserCode, GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
internal sealed class Resources
{
    private static ResourceManager resourceManager;

    private static CultureInfo resourceCulture;

    internal Resources()
    {
    }

    internal static ResourceManager GetResourceManager()
    {
        if (object.ReferenceEquals(Resources.resourceManager, null))
        {
            // The base name comes from a string-table lookup, and the manager is created only
            // while the cached field is null.
            Resources.resourceManager = new ResourceManager(StringTable.GetString(1816091443), typeof(Resources).Assembly);
        }
        return Resources.resourceManager;
    }

    internal static CultureInfo GetResourceCulture()
    {
        return Resources.resourceCulture;
    }

    /// <summary>
    /// Only stores the culture; nothing in this class reads it apart from GetResourceCulture.
    /// </summary>
    internal static void SetResourceCulture(CultureInfo cultureInfo)
    {
        Resources.resourceCulture = cultureInfo;
    }
}
