using System;
using System.Runtime.InteropServices;

namespace Helper
{
    public static class RoundRegionNative
    {
        /// <summary>A rectangle region with corners rounded over width by height pixels.</summary>
        [DllImport("gdi32.dll", EntryPoint = "CreateRoundRectRgn")]
        public static extern IntPtr CreateRoundRectRegion(int left, int top, int right, int bottom, int width, int height);

        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr handle);
    }
}
