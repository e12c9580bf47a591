/*
 * Tells whether the current Windows identity is in the built-in Administrators role, checking
 * again on every read of the property.
 */
using System.Security.Principal;

namespace Helper
{
    public static class Permissions
    {
        /// <summary>True when the program runs with administrator rights.</summary>
        public static bool IsUserAdministrator
        {
            get
            {
                // The identity is disposed as soon as the role check returns.
                using (WindowsIdentity identity = WindowsIdentity.GetCurrent())
                {
                    return new WindowsPrincipal(identity).IsInRole(WindowsBuiltInRole.Administrator);
                }
            }
        }
    }
}
