using System;
using System.Runtime.InteropServices;

namespace Helper
{
    public static class Wow64Interop
    {
        /// <summary>The redirection state Wow64DisableWow64FsRedirection hands back.</summary>
        public static IntPtr Wow64Value;

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool Wow64DisableWow64FsRedirection(ref IntPtr oldValue);

        /// <summary>Turns off WOW64 file system redirection for this thread; false where there is none.</summary>
        public static bool DisableWow64FSRedirection(ref IntPtr oldValue)
        {
            try
            {
                return Wow64DisableWow64FsRedirection(ref oldValue);
            }
            catch (TypeLoadException)
            {
                // No kernel32 (not Windows).
                return false;
            }
        }
    }
}
